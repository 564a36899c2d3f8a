// Stand-in for Microsoft.Office.Interop.Excel.Sheets (Workbook.Worksheets / Workbook.Sheets).
using System;
using System.Collections;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets : IEnumerable
    {
        internal Sheets(Workbook wb)
        {
            Parent = wb;
        }

        internal List<Worksheet> Items { get; } = new List<Worksheet>();

        public Workbook Parent { get; }

        public Application Application => Parent.Application;

        public int Count => Items.Count;

        /// <summary>A sheet by its 1-based position or by its name.</summary>
        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public dynamic this[object Index] => get_Item(Index);

        /// <summary>Item[Index], the same as this[Index].</summary>
        public Sheets Item => this;

        public dynamic get_Item(object Index) => Items[Position(Index, Items.Count, i => Items[i].Name) - 1];

        /// <summary>Adds Count new sheets before Before, after After, or before the active sheet; the last added becomes active.</summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Type is ignored, so only worksheets are added, while Excel can also add chart sheets
            // through this argument.
            int at;
            if (Before is Worksheet b) at = Items.IndexOf(b);
            else if (After is Worksheet a) at = Items.IndexOf(a) + 1;
            else at = Items.IndexOf((Worksheet)Parent.ActiveSheet);
            if (at < 0) at = Items.Count;
            Worksheet added = null;
            lock (Shown.Gate)
            {
                for (int n = Args.Int(Count, 1); n > 0; n--)
                {
                    var xl = Parent.Book.Worksheets.Add(FreeName(), at + 1);
                    added = new Worksheet(Parent, xl);
                    Items.Insert(at, added);
                }
                Renumber();
            }
            Parent.ActiveSheet = added;
            Parent.Touch();
            return added;
        }

        public IEnumerator GetEnumerator() => Items.ToArray().GetEnumerator();

        internal void Attach(IXLWorksheet xl) => Items.Add(new Worksheet(Parent, xl));

        internal void Remove(Worksheet ws)
        {
            Items.Remove(ws);
            Renumber();
            if (Parent.ActiveSheet == ws && Items.Count > 0)
                Parent.ActiveSheet = Items[0];
        }

        private void Renumber()
        {
            for (int i = 0; i < Items.Count; i++)
                Items[i].Sheet.Position = i + 1;
        }

        private string FreeName()
        {
            for (int n = Items.Count + 1; ; n++)
            {
                string name = "Sheet" + n;
                if (!Parent.Book.Worksheets.Contains(name))
                    return name;
            }
        }

        /// <summary>Turns Excel's index argument (1-based number or name) into a 1-based position.</summary>
        internal static int Position(object index, int count, Func<int, string> nameAt)
        {
            if (index is string name)
            {
                for (int i = 0; i < count; i++)
                    if (string.Equals(nameAt(i), name, StringComparison.OrdinalIgnoreCase))
                        return i + 1;
                throw new System.Runtime.InteropServices.COMException("Invalid index: no sheet or workbook named '" + name + "'.");
            }
            int pos = Convert.ToInt32(index);
            if (pos < 1 || pos > count)
                throw new System.Runtime.InteropServices.COMException("Invalid index " + pos + " (there are " + count + ").");
            return pos;
        }
    }
}
