/*
 * Binds the customer list to the server client. Rows load from GetCustomerlist, saves go to
 * UpdateCustomer, deletes send only the RecId, and the fresh rows replace
 * BelteTixMain.Customerlist.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The customers (Müşteri): title, name, birth date, passport, country and contact.</summary>
    public class CustomerList : CodeListForm<Customer>
    {
        /// <summary>
        /// Unlike the country and currency lists, null is passed as the key field name. The Country
        /// lookup reads BelteTixMain.CountryList through a lambda on each call, so it gets the list
        /// Country_List last published, shown by CountryCode.
        /// </summary>
        public CustomerList() : base("Customers", "Müşteri", null,
            new CodeField("Titler", "Ünvan"),
            new CodeField("FirstName", "Adı", true),
            new CodeField("LastName", "Soyadı", true),
            new CodeField("BirthDate", "Doğum Tarihi"),
            new CodeField("PassNo", "Pasaport No"),
            new CodeField("Country", "Ülke") { LookupSource = () => BelteTixMain.CountryList, DisplayMember = "CountryCode" },
            new CodeField("Phone", "Telefon"),
            new CodeField("Email", "E-Posta"))
        {
        }

        protected override List<Customer> LoadRows() => BelteTixMain.rClient.GetCustomerlist();
        protected override returnMessage SaveRow(Customer row) => BelteTixMain.rClient.UpdateCustomer(row);
        protected override returnMessage DeleteRow(Customer row) => BelteTixMain.rClient.DeleteCustomer(row.RecId);
        protected override void Publish(List<Customer> fresh) => BelteTixMain.Customerlist = fresh;
    }
}
