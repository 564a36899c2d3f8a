/*
 * Binds the B2B tour packet records to the shared code-list form. The constructor gives the base
 * the form name, the title, "Code" and one column per packet field, and the three overrides send
 * reads, saves and deletes through BelteTixMain.rClient.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Tours.TourForms
{
    /// <summary>The tour packets sold to B2B agencies (Tur Paket Tanım): code, name, the tours' ids, dates, price and sale mark.</summary>
    public class B2BTourPacketList : CodeListForm<B2BTourPacket>
    {
        public B2BTourPacketList() : base("B2BTourPacketList", "Tur Paket Tanım", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("TourIds", "Turlar", true),
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Price", "Fiyat", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" },
            new CodeField("OnSale", "Satışta"))
        {
        }

        protected override List<B2BTourPacket> LoadRows() => BelteTixMain.rClient.GetB2BTourPackets();
        protected override returnMessage SaveRow(B2BTourPacket row) => BelteTixMain.rClient.UpdateB2BTourPacket(row);
        /// <summary>
        /// Deletion sends only the row's RecId to the server.
        /// </summary>
        protected override returnMessage DeleteRow(B2BTourPacket row) => BelteTixMain.rClient.DeleteB2BTourPacket(row.RecId);
    }
}
