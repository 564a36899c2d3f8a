/*
 * Edits special exchange rates, each a currency with a begin date, an end date and a rate. Saving
 * first checks the period order and only then goes to the remote client. Loading asks for the
 * rates through a filter built with no values set.
 */
using System;
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The special exchange rates (Döviz Kurları) of a currency for a period, that the
    /// reservation lists use instead of the bank's rate inside that period.</summary>
    public class CurrencyRateList : CodeListForm<SpecialExchangeRate>
    {
        public CurrencyRateList() : base("CurrencyRateList", "Özel Döviz Kurları", null,
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Rate", "Kur", true),
            new CodeField("BankBuy", "Açıklama"))
        {
        }

        protected override List<SpecialExchangeRate> LoadRows() => BelteTixMain.rClient.GetCurrencyRates(new CurrencyRateFilter());

        protected override returnMessage SaveRow(SpecialExchangeRate row)
        {
            // A period that ends before it starts is refused with an error of type 3 and never
            // reaches the client. Equal dates pass, so a period that begins and ends on the same
            // day is accepted.
            if (row.EndDate < row.BeginDate)
                return new returnMessage { ErrorType = 3, Message = "Bitiş tarihi başlangıç tarihinden önce olamaz" };
            return BelteTixMain.rClient.UpdateCurrencyRate(row);
        }

        protected override returnMessage DeleteRow(SpecialExchangeRate row) => BelteTixMain.rClient.DeleteCurrencyRate(row.RecId);
    }
}
