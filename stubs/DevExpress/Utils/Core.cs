// Stand-in for DevExpress.Utils (DevExpress WinForms suite): the shared appearance, format and
// image types that editors, grids, bars and reports all use. Plain classes over System.Drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is turned into display text: a format string applied as String.Format does.</summary>
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return Convert.ToString(value);
            var f = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            return string.Format(f, value);
        }
    }

    public enum WordWrap { Default, Wrap, NoWrap }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<(HorzAlignment, VertAlignment, WordWrap), StringFormat> formats =
            new System.Collections.Concurrent.ConcurrentDictionary<(HorzAlignment, VertAlignment, WordWrap), StringFormat>();

        /// <summary>A string format laid out as these options say; one shared instance per layout (its callers measure
        /// labels and never dispose it), so no format is left to the finalizer, which frees it off the UI thread.</summary>
        public StringFormat GetStringFormat() => formats.GetOrAdd((HAlignment, VAlignment, WordWrap), k => NewStringFormat());

        StringFormat NewStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }
    }

    /// <summary>Colours and font of an element; designer files set them, painting code reads them.</summary>
    public partial class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        Font font;
        /// <summary>The element's font; the default font of controls until one is set.</summary>
        public Font Font { get => font ?? System.Windows.Forms.Control.DefaultFont; set => font = value; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public void Assign(AppearanceObject other)
        {
            if (other == null) return;
            BackColor = other.BackColor; BackColor2 = other.BackColor2; ForeColor = other.ForeColor;
            BorderColor = other.BorderColor; Font = other.Font;
        }

        public void Reset() { BackColor = BackColor2 = ForeColor = BorderColor = Color.Empty; Font = null; }
    }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public partial class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>A list of images shown by bars, buttons and grids.</summary>
    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        /// <summary>The designer's batch of settings: nothing waits for its end.</summary>
        public void BeginInit() { }
        public void EndInit() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        /// <summary>The designer's serialized image list; the images themselves are missing art, so
        /// whatever the resources hold is kept and the key names set later describe the slots.</summary>
        public ImageCollectionStreamer ImageStream { get; set; }
    }

    /// <summary>The images of an ImageCollection with their key names.</summary>
    public partial class ImageCollectionImages : List<Image>
    {
        readonly List<string> keys = new List<string>();

        /// <summary>Names slot <paramref name="index"/>; slots beyond the loaded images stay empty (null).</summary>
        public void SetKeyName(int index, string name)
        {
            while (keys.Count <= index) keys.Add(null);
            keys[index] = name;
        }
    }

    /// <summary>The designer's serialized form of an ImageCollection's images.</summary>
    [Serializable]
    public partial class ImageCollectionStreamer { }

    public partial class SuperToolTip { }
    public partial class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
    }
}
