// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms suite): the application-wide look and
// feel. Skins are not painted; the chosen skin name is kept so that it can be saved and restored.

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>The look and feel shared by every control.</summary>
    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = "DevExpress Style";
    }
}
