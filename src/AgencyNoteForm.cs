using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;

namespace BelteTix
{
    /// <summary>The agency notes (Acenta Notları): texts kept under a code that the report filters put
    /// on their lists. Opened by a filter with select set, Select (Seç) hands the
    /// focused note to the filter that asked for it (its SetText) and closes.</summary>
    public class AgencyNoteForm : CodeListForm<AgencyNote>
    {
        /// <summary>Opened to choose a note for a filter.</summary>
        public bool select { get; set; }

        protected internal readonly BarButtonItem selectItem = new BarButtonItem { Caption = "Seç" };
        readonly Form asker;

        public AgencyNoteForm() : base("AgencyNotes", "Acenta Notları", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Note", "Not", true))
        {
            // The filter that opens the notes to choose one is the last opened form that takes a note.
            asker = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().GetMethod("SetText", new[] { typeof(string) }) != null);
            barManager1.Items.Add(selectItem);
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(selectItem));
            selectItem.ItemClick += (s, e) => Choose();
            Load += (s, e) => selectItem.Visibility = select ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>Hands the focused note to the filter that asked for it and closes.</summary>
        public void Choose()
        {
            var note = FocusedRow;
            if (note == null || asker == null) return;
            asker.GetType().GetMethod("SetText", new[] { typeof(string) }).Invoke(asker, new object[] { note.Note });
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override List<AgencyNote> LoadRows() => BelteTixMain.rClient.GetAgencyNoteList();
        protected override returnMessage SaveRow(AgencyNote row) => BelteTixMain.rClient.UpdateAgencyNote(row);
        protected override returnMessage DeleteRow(AgencyNote row) => BelteTixMain.rClient.DeleteAgencyNote(row.RecId);
    }
}
