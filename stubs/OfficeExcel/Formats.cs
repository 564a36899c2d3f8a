// Stand-in for Microsoft.Office.Interop.Excel.Font, Interior, Borders and Border: the formatting
// objects of a Range, writing into the ClosedXML styles of its cells. Colours may be given as
// System.Drawing.Color or as Excel's OLE colour number (red + green*256 + blue*65536).
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// Every getter reads only the range's first cell, so a range with mixed formatting reports
        /// that cell's setting. Excel gives null for a mixed range.
        /// </summary>
        private IXLFont First => range.FirstStyle.Font;

        public dynamic Bold
        {
            get => First.Bold;
            set => range.ApplyStyle(s => s.Font.Bold = Convert.ToBoolean(value));
        }

        public dynamic Italic
        {
            get => First.Italic;
            set => range.ApplyStyle(s => s.Font.Italic = Convert.ToBoolean(value));
        }

        public dynamic Underline
        {
            // Reading gives true or false here, where Excel gives an XlUnderlineStyle number.
            // Writing any number other than -4142, the double underline (-4119) among them, gives
            // a single underline.
            get => First.Underline != XLFontUnderlineValues.None;
            set => range.ApplyStyle(s => s.Font.Underline = Underlined(value) ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None);
        }

        public dynamic Strikethrough
        {
            get => First.Strikethrough;
            set => range.ApplyStyle(s => s.Font.Strikethrough = Convert.ToBoolean(value));
        }

        public dynamic Size
        {
            get => First.FontSize;
            set => range.ApplyStyle(s => s.Font.FontSize = Convert.ToDouble(value));
        }

        public dynamic Name
        {
            get => First.FontName;
            set => range.ApplyStyle(s => s.Font.FontName = Convert.ToString(value));
        }

        public dynamic Color
        {
            get => Colors.ToOle(First.FontColor);
            set => range.ApplyStyle(s => s.Font.FontColor = Colors.From(value));
        }

        public dynamic ColorIndex
        {
            // A font colour that was not set by palette number reads as 0 here. Excel gives the
            // nearest palette number instead.
            get => First.FontColor.ColorType == XLColorType.Indexed ? First.FontColor.Indexed : 0;
            set => range.ApplyStyle(s => s.Font.FontColor = Colors.FromIndex(value) ?? XLColor.Black);
        }

        private static bool Underlined(object value) => value is bool b ? b : Convert.ToInt32(value) != -4142;
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public dynamic Color
        {
            get => Colors.ToOle(range.FirstStyle.Fill.BackgroundColor);
            set => range.ApplyStyle(s => s.Fill.BackgroundColor = Colors.From(value));
        }

        /// <summary>A palette number, or xlColorIndexNone (-4142) for no fill.</summary>
        public dynamic ColorIndex
        {
            // A fill set as an RGB colour also reads as -4142 (no fill) here. Excel gives the
            // nearest palette number for it.
            get => range.FirstStyle.Fill.BackgroundColor.ColorType == XLColorType.Indexed ? range.FirstStyle.Fill.BackgroundColor.Indexed : -4142;
            set => range.ApplyStyle(s =>
            {
                var c = Colors.FromIndex(value);
                if (c == null) s.Fill.PatternType = XLFillPatternValues.None;
                else s.Fill.BackgroundColor = c;
            });
        }

        public dynamic Pattern
        {
            // Every pattern other than none reads as 1 (solid), and every number other than -4142
            // sets a solid fill. Excel keeps and reports each pattern it is given.
            get => range.FirstStyle.Fill.PatternType == XLFillPatternValues.None ? -4142 : 1;
            set => range.ApplyStyle(s => s.Fill.PatternType = Convert.ToInt32(value) == -4142 ? XLFillPatternValues.None : XLFillPatternValues.Solid);
        }
    }

    /// <summary>All border lines of a range at once (its four edges and the lines inside), or one by index.</summary>
    public class Borders
    {
        private static readonly XlBordersIndex[] All =
        {
            XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlEdgeRight,
            XlBordersIndex.xlInsideVertical, XlBordersIndex.xlInsideHorizontal
        };

        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex Index] => new Border(range, Index);

        public int Count => All.Length;

        public dynamic Color
        {
            get => this[XlBordersIndex.xlEdgeTop].Color;
            set { foreach (var b in All) this[b].Color = value; }
        }

        public dynamic ColorIndex
        {
            get => this[XlBordersIndex.xlEdgeTop].ColorIndex;
            set { foreach (var b in All) this[b].ColorIndex = value; }
        }

        public dynamic LineStyle
        {
            get => this[XlBordersIndex.xlEdgeTop].LineStyle;
            set { foreach (var b in All) this[b].LineStyle = value; }
        }

        public dynamic Weight
        {
            get => this[XlBordersIndex.xlEdgeTop].Weight;
            set { foreach (var b in All) this[b].Weight = value; }
        }

        public dynamic Value
        {
            get => LineStyle;
            set => LineStyle = value;
        }
    }

    /// <summary>One border line of a range: an edge, the lines between its rows or columns, or a diagonal.</summary>
    public class Border
    {
        private readonly Range range;
        private readonly XlBordersIndex index;

        internal Border(Range range, XlBordersIndex index)
        {
            this.range = range;
            this.index = index;
        }

        public dynamic LineStyle
        {
            get => Lines.LineStyle(Current);
            set => Set(Lines.Style(Convert.ToInt32(value), Lines.Weight(Current)), null);
        }

        public dynamic Weight
        {
            get => Lines.Weight(Current);
            set => Set(Lines.Style(Lines.LineStyle(Current) == (int)XlLineStyle.xlLineStyleNone ? (int)XlLineStyle.xlContinuous : Lines.LineStyle(Current), Convert.ToInt32(value)), null);
        }

        public dynamic Color
        {
            get => Colors.ToOle(CurrentColor);
            set => Set(null, Colors.From(value));
        }

        public dynamic ColorIndex
        {
            get => CurrentColor.ColorType == XLColorType.Indexed ? CurrentColor.Indexed : -4105;
            set => Set(null, Colors.FromIndex(value) ?? XLColor.Black);
        }

        private XLBorderStyleValues Current
        {
            get
            {
                var target = Edge(out var side);
                return target == null ? XLBorderStyleValues.None : Get(target.FirstCell().Style.Border, side);
            }
        }

        private XLColor CurrentColor
        {
            get
            {
                var target = Edge(out var side) ?? range.XL;
                return GetColor(target.FirstCell().Style.Border, side);
            }
        }

        /// <summary>The cells whose border side ("L", "R", "T", "B", diagonal "U"/"D") makes this line, or null when the range has none.</summary>
        private IXLRange Edge(out string side)
        {
            int r1 = range.Row, c1 = range.Column, r2 = range.LastRow, c2 = range.LastColumn;
            var ws = range.Sheet;
            switch (index)
            {
                case XlBordersIndex.xlEdgeLeft: side = "L"; return ws.Range(r1, c1, r2, c1);
                case XlBordersIndex.xlEdgeRight: side = "R"; return ws.Range(r1, c2, r2, c2);
                case XlBordersIndex.xlEdgeTop: side = "T"; return ws.Range(r1, c1, r1, c2);
                case XlBordersIndex.xlEdgeBottom: side = "B"; return ws.Range(r2, c1, r2, c2);
                case XlBordersIndex.xlInsideVertical: side = "R"; return c2 > c1 ? ws.Range(r1, c1, r2, c2 - 1) : null;
                case XlBordersIndex.xlInsideHorizontal: side = "B"; return r2 > r1 ? ws.Range(r1, c1, r2 - 1, c2) : null;
                case XlBordersIndex.xlDiagonalUp: side = "U"; return ws.Range(r1, c1, r2, c2);
                default: side = "D"; return ws.Range(r1, c1, r2, c2);
            }
        }

        /// <summary>Sets the line style and/or colour; a colour on a missing line draws a thin line.</summary>
        private void Set(XLBorderStyleValues? style, XLColor color)
        {
            if (range.IsWhole)
            {
                // a whole sheet, row or column: every cell gets the side (and the diagonal) itself
                Edge(out var whole);
                range.ApplyStyle(s => Put(s.Border, whole, style, color));
                return;
            }
            range.Edit(() => SetEdges(style, color));
        }

        private void SetEdges(XLBorderStyleValues? style, XLColor color)
        {
            var target = Edge(out var side);
            if (target == null)
                return;
            Put(target.Style.Border, side, style, color);
            // a line between two rows or columns is both cells' side, as Excel shows it
            int r1 = range.Row, c1 = range.Column, r2 = range.LastRow, c2 = range.LastColumn;
            if (index == XlBordersIndex.xlInsideHorizontal)
                Put(range.Sheet.Range(r1 + 1, c1, r2, c2).Style.Border, "T", style, color);
            if (index == XlBordersIndex.xlInsideVertical)
                Put(range.Sheet.Range(r1, c1 + 1, r2, c2).Style.Border, "L", style, color);
        }

        private static void Put(IXLBorder b, string side, XLBorderStyleValues? style, XLColor color)
        {
            var line = style ?? (Get(b, side) == XLBorderStyleValues.None ? XLBorderStyleValues.Thin : Get(b, side));
            switch (side)
            {
                case "L": b.LeftBorder = line; if (color != null) b.LeftBorderColor = color; break;
                case "R": b.RightBorder = line; if (color != null) b.RightBorderColor = color; break;
                case "T": b.TopBorder = line; if (color != null) b.TopBorderColor = color; break;
                case "B": b.BottomBorder = line; if (color != null) b.BottomBorderColor = color; break;
                default:
                    b.DiagonalBorder = line;
                    if (side == "U") b.DiagonalUp = true; else b.DiagonalDown = true;
                    if (color != null) b.DiagonalBorderColor = color;
                    break;
            }
        }

        private static XLBorderStyleValues Get(IXLBorder b, string side)
        {
            switch (side)
            {
                case "L": return b.LeftBorder;
                case "R": return b.RightBorder;
                case "T": return b.TopBorder;
                case "B": return b.BottomBorder;
                default: return b.DiagonalBorder;
            }
        }

        private static XLColor GetColor(IXLBorder b, string side)
        {
            switch (side)
            {
                case "L": return b.LeftBorderColor;
                case "R": return b.RightBorderColor;
                case "T": return b.TopBorderColor;
                case "B": return b.BottomBorderColor;
                default: return b.DiagonalBorderColor;
            }
        }
    }

    /// <summary>Excel's line style and weight numbers and ClosedXML's border styles.</summary>
    internal static class Lines
    {
        public static XLBorderStyleValues Style(int lineStyle, int weight)
        {
            bool medium = weight == (int)XlBorderWeight.xlMedium || weight == (int)XlBorderWeight.xlThick;
            switch (lineStyle)
            {
                case (int)XlLineStyle.xlLineStyleNone: return XLBorderStyleValues.None;
                case (int)XlLineStyle.xlDash: return medium ? XLBorderStyleValues.MediumDashed : XLBorderStyleValues.Dashed;
                case (int)XlLineStyle.xlDot: return XLBorderStyleValues.Dotted;
                case (int)XlLineStyle.xlDouble: return XLBorderStyleValues.Double;
                case (int)XlLineStyle.xlDashDot: return medium ? XLBorderStyleValues.MediumDashDot : XLBorderStyleValues.DashDot;
                case (int)XlLineStyle.xlDashDotDot: return medium ? XLBorderStyleValues.MediumDashDotDot : XLBorderStyleValues.DashDotDot;
                case (int)XlLineStyle.xlSlantDashDot: return XLBorderStyleValues.SlantDashDot;
            }
            switch (weight)
            {
                case (int)XlBorderWeight.xlHairline: return XLBorderStyleValues.Hair;
                case (int)XlBorderWeight.xlMedium: return XLBorderStyleValues.Medium;
                case (int)XlBorderWeight.xlThick: return XLBorderStyleValues.Thick;
                default: return XLBorderStyleValues.Thin;
            }
        }

        public static int LineStyle(XLBorderStyleValues v)
        {
            switch (v)
            {
                case XLBorderStyleValues.None: return (int)XlLineStyle.xlLineStyleNone;
                case XLBorderStyleValues.Dashed: case XLBorderStyleValues.MediumDashed: return (int)XlLineStyle.xlDash;
                case XLBorderStyleValues.Dotted: return (int)XlLineStyle.xlDot;
                case XLBorderStyleValues.Double: return (int)XlLineStyle.xlDouble;
                case XLBorderStyleValues.DashDot: case XLBorderStyleValues.MediumDashDot: return (int)XlLineStyle.xlDashDot;
                case XLBorderStyleValues.DashDotDot: case XLBorderStyleValues.MediumDashDotDot: return (int)XlLineStyle.xlDashDotDot;
                case XLBorderStyleValues.SlantDashDot: return (int)XlLineStyle.xlSlantDashDot;
                default: return (int)XlLineStyle.xlContinuous;
            }
        }

        public static int Weight(XLBorderStyleValues v)
        {
            switch (v)
            {
                case XLBorderStyleValues.Hair: return (int)XlBorderWeight.xlHairline;
                case XLBorderStyleValues.Medium: case XLBorderStyleValues.MediumDashed:
                case XLBorderStyleValues.MediumDashDot: case XLBorderStyleValues.MediumDashDotDot:
                    return (int)XlBorderWeight.xlMedium;
                case XLBorderStyleValues.Thick: return (int)XlBorderWeight.xlThick;
                default: return (int)XlBorderWeight.xlThin;
            }
        }
    }

    internal static class Colors
    {
        /// <summary>A System.Drawing.Color, or an OLE colour number (red + green*256 + blue*65536).</summary>
        public static XLColor From(object value)
        {
            if (value is System.Drawing.Color c)
                return XLColor.FromArgb(c.R, c.G, c.B);
            int ole = Convert.ToInt32(value);
            return XLColor.FromArgb(ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
        }

        /// <summary>Excel's palette numbers 1-56; none / automatic give null.</summary>
        public static XLColor FromIndex(object value)
        {
            int i = Convert.ToInt32(value);
            return i >= 1 && i <= 56 ? XLColor.FromIndex(i + 7) : null;
        }

        public static double ToOle(XLColor color)
        {
            // Theme, indexed and missing colours all read as 0 (black) here. Excel reports the RGB
            // value those colours actually show.
            if (color == null || color.ColorType != XLColorType.Color)
                return 0;
            var c = color.Color;
            return c.R + c.G * 256 + c.B * 65536;
        }
    }
}
