/*
 * Shows the messages exchanged with customers in the shared code-list screen. The constructor
 * lists the fields, and the overrides route load, save and delete calls to the remote client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The messages exchanged with customers over the messaging line (WhatsUp Takip Listesi): customer, number, text, date and answered mark.</summary>
    public class CustomerMessageList : CodeListForm<CustomerMessage>
    {
        /// <summary>
        /// The customer lookup calls the server each time the lambda runs. The phone number is a
        /// separate field, not taken from the chosen customer.
        /// </summary>
        public CustomerMessageList() : base("CustomerMessage", "WhatsUp Takip Listesi", null,
            new CodeField("CustomerId", "Müşteri", true) { LookupSource = () => BelteTixMain.rClient.GetCustomerlist(), DisplayMember = "Name" },
            new CodeField("Phone", "Telefon", true),
            new CodeField("Message", "Mesaj", true),
            new CodeField("MessageDate", "Tarih", true),
            new CodeField("Answered", "Cevaplandı"))
        {
        }

        protected override List<CustomerMessage> LoadRows() => BelteTixMain.rClient.GetCustomerMessages();
        protected override returnMessage SaveRow(CustomerMessage row) => BelteTixMain.rClient.UpdateCustomerMessage(row);
        /// <summary>
        /// Deletion is by RecId alone.
        /// </summary>
        protected override returnMessage DeleteRow(CustomerMessage row) => BelteTixMain.rClient.DeleteCustomerMessage(row.RecId);
    }
}
