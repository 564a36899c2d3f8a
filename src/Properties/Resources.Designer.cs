// The program's own resources (Properties/Resources.resx): placeholder art and the texts the code reads.
namespace BelteTix.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("BelteTix.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        static Bitmap Image(string name) => (Bitmap)ResourceManager.GetObject(name, Culture);

        internal static Bitmap accept => Image("accept");
        internal static Bitmap action_refresh => Image("action_refresh");
        internal static Bitmap action_refresh_blue => Image("action_refresh_blue");
        internal static Bitmap add => Image("add");
        internal static Bitmap Adobe_PDF_Document_icon => Image("Adobe_PDF_Document_icon");
        internal static Bitmap alert => Image("alert");
        internal static Bitmap application_link => Image("application_link");
        internal static Bitmap arrow_right => Image("arrow_right");
        internal static Bitmap arrow_undo => Image("arrow_undo");
        internal static Bitmap calculator2 => Image("calculator2");
        internal static Bitmap cancel => Image("cancel");
        internal static Bitmap cross => Image("cross");
        internal static Bitmap delete => Image("delete");
        internal static Bitmap edit => Image("edit");
        internal static Bitmap edit1 => Image("edit1");
        internal static Bitmap Excel_icon => Image("Excel_icon");
        internal static Bitmap LockBlue => Image("LockBlue");
        internal static Bitmap mail => Image("mail");
        internal static Bitmap red_lock_icon => Image("red_lock_icon");
        internal static Bitmap report => Image("report");
        internal static Bitmap report_edit => Image("report_edit");
        internal static Bitmap wand => Image("wand");
        internal static Bitmap yellow_lock_icon => Image("yellow_lock_icon");

        /// <summary>The wait text the price calculation shows.</summary>
        internal static string CalculatingPrices => ResourceManager.GetString("CalculatingPrices", Culture);
    }
}
