using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The quick ticket entries (Hızlı Bilet Girişi): each entry holds the tickets written
    /// in one go. New, Edit and View open the quick ticket entry (TicketOwnerEdit) of a new or the
    /// focused entry through the main window, which keeps one editor per entry. Deleting marks the
    /// entry deleted, and only when none of its tickets is live.</summary>
    public class TicketOwnerList : CodeListForm<TicketOwner>
    {
        public TicketOwnerList() : base("TicketOwners", "Hızlı Bilet Girişi", null,
            new CodeField("Remark", "Açıklama", true))
        {
        }

        /// <summary>Reads the entries again; the ticket entry editor calls it after a save.</summary>
        public void datayenile() => RefreshRows();

        protected override void Edit(TicketOwner row, islemTipi action) =>
            ((MainForm)MdiParent).OpenTicketForm(row.RecId.ToString(), action, 0, 0);

        protected override List<TicketOwner> LoadRows() => BelteTixMain.rClient.GetTicketOwnerlist();
        protected override returnMessage SaveRow(TicketOwner row) => BelteTixMain.rClient.UpdateTicketOwner(row, formName);
        protected override returnMessage DeleteRow(TicketOwner row) => BelteTixMain.rClient.DeleteTicketOwner(row.RecId);
    }
}
