/*
 * Lists the B2C web members with title, name, birth date, email and phone as columns. The three
 * overrides pass loading, saving and deleting to the service client. Deleting sends only the row's
 * RecId, while saving sends the whole row.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The members of the B2C web site (B2C Üyeleri): title, name, birth date and contact.</summary>
    public class SubscriberList : CodeListForm<WebCustomer>
    {
        public SubscriberList() : base("Subscribers", "B2C Üyeleri", null,
            new CodeField("Title", "Ünvan"),
            new CodeField("FirstName", "Adı", true),
            new CodeField("LastName", "Soyadı", true),
            new CodeField("BirthDate", "Doğum Tarihi"),
            new CodeField("Email", "E-Posta", true),
            new CodeField("Phone", "Telefon"))
        {
        }

        protected override List<WebCustomer> LoadRows() => BelteTixMain.rClient.GetSubscriberList();
        protected override returnMessage SaveRow(WebCustomer row) => BelteTixMain.rClient.UpdateSubscriber(row);
        protected override returnMessage DeleteRow(WebCustomer row) => BelteTixMain.rClient.DeleteSubscriber(row.RecId);
    }
}
