/*
 * Declares the tour announcement list as a CodeListForm. The constructor passes four fields, the
 * tour one shown through a lookup on tourList by TourName. The overrides map loading, saving and
 * deleting a row to the server client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The tours' announcements for the guides and sale points (Anons): tour, dates and text.</summary>
    public class TourAnnouncementList : CodeListForm<TourAnnouncement>
    {
        public TourAnnouncementList() : base("TourSaleAnnounce", "Anons", null,
            new CodeField("TourId", "Tur", true) { LookupSource = () => BelteTixMain.tourList, DisplayMember = "TourName" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Remark", "Anons", true))
        {
        }

        /// <summary>
        /// Saving sends the whole row; deleting sends only its RecId.
        /// </summary>
        protected override List<TourAnnouncement> LoadRows() => BelteTixMain.rClient.GetTourAnnouncements();
        protected override returnMessage SaveRow(TourAnnouncement row) => BelteTixMain.rClient.UpdateTourAnnouncement(row);
        protected override returnMessage DeleteRow(TourAnnouncement row) => BelteTixMain.rClient.DeleteTourAnnouncement(row.RecId);
    }
}
