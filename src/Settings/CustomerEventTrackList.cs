/*
 * Gives the shared code-list screen a table of customer events to follow up. The constructor
 * describes the grid's five fields, and the three overrides send loading, saving and deleting to
 * the remote client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The customers' events to follow up (Müşteri Olay Takip Listesi): customer, kind of event, date, done mark and note.</summary>
    public class CustomerEventTrackList : CodeListForm<CustomerEventTrack>
    {
        /// <summary>
        /// The two lookups are lambdas, so the customer list and the event settings are fetched
        /// from the server each time the base invokes them, not when the form is built.
        /// </summary>
        public CustomerEventTrackList() : base("CustomerEventTrack", "Müşteri Olay Takip Listesi", null,
            new CodeField("CustomerId", "Müşteri", true) { LookupSource = () => BelteTixMain.rClient.GetCustomerlist(), DisplayMember = "Name" },
            new CodeField("EventSettingId", "Olay", true) { LookupSource = () => BelteTixMain.rClient.GetCustomerEventSettings(), DisplayMember = "Name" },
            new CodeField("EventDate", "Tarih", true),
            new CodeField("Done", "Yapıldı"),
            new CodeField("Remark", "Açıklama"))
        {
        }

        /// <summary>
        /// Returns the server's rows as they come.
        /// </summary>
        protected override List<CustomerEventTrack> LoadRows() => BelteTixMain.rClient.GetCustomerEventTracks();
        protected override returnMessage SaveRow(CustomerEventTrack row) => BelteTixMain.rClient.UpdateCustomerEventTrack(row);
        /// <summary>
        /// Only the row's RecId goes to the server; saving sends the whole row.
        /// </summary>
        protected override returnMessage DeleteRow(CustomerEventTrack row) => BelteTixMain.rClient.DeleteCustomerEventTrack(row.RecId);
    }
}
