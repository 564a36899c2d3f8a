/*
 * Keeps dated hotel balance amounts in the shared code-list screen. Hotel and currency are chosen
 * from lists already held in BelteTixMain, and rows go through the remote client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The hotel balances (Otel Balans): the amounts booked on each hotel's balance, by day and
    /// currency.</summary>
    public class HotelBalanceList : CodeListForm<HotelBalance>
    {
        /// <summary>
        /// These lookups read BelteTixMain.hotelList and currencyList when the lambda runs. If
        /// either list is replaced, the next call sees the new one, and the server is not asked
        /// again.
        /// </summary>
        public HotelBalanceList() : base("HotelBalanceList", "Otel Balans", null,
            new CodeField("HotelId", "Otel", true) { LookupSource = () => BelteTixMain.hotelList, DisplayMember = "HotelName" },
            new CodeField("BalanceDate", "Tarih", true),
            new CodeField("Amount", "Tutar", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" },
            new CodeField("Remark", "Açıklama"))
        {
        }

        protected override List<HotelBalance> LoadRows() => BelteTixMain.rClient.GetHotelBalanceList();
        protected override returnMessage SaveRow(HotelBalance row) => BelteTixMain.rClient.UpdateHotelBalance(row);
        /// <summary>
        /// Only RecId goes to the server.
        /// </summary>
        protected override returnMessage DeleteRow(HotelBalance row) => BelteTixMain.rClient.DeleteHotelBalance(row.RecId);
    }
}
