/*
 * Lists dated contacts with customers in the shared code-list screen. Rows are read, saved and
 * deleted through the remote client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The contacts with customers (Müşteri Takip Listesi): customer, date, subject and note.</summary>
    public class CustomerTrackingList : CodeListForm<CustomerTracking>
    {
        /// <summary>
        /// The customer lookup is a lambda, so the server is asked for customers when the base
        /// calls it. The other three fields are plain values.
        /// </summary>
        public CustomerTrackingList() : base("CustomerTracking", "Müşteri Takip Listesi", null,
            new CodeField("CustomerId", "Müşteri", true) { LookupSource = () => BelteTixMain.rClient.GetCustomerlist(), DisplayMember = "Name" },
            new CodeField("TrackDate", "Tarih", true),
            new CodeField("Subject", "Konu", true),
            new CodeField("Remark", "Açıklama"))
        {
        }

        protected override List<CustomerTracking> LoadRows() => BelteTixMain.rClient.GetCustomerTrackings();
        protected override returnMessage SaveRow(CustomerTracking row) => BelteTixMain.rClient.UpdateCustomerTracking(row);
        /// <summary>
        /// Only RecId is sent when a row is deleted.
        /// </summary>
        protected override returnMessage DeleteRow(CustomerTracking row) => BelteTixMain.rClient.DeleteCustomerTracking(row.RecId);
    }
}
