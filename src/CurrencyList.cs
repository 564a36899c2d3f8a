/*
 * Binds the currency code list to the server client. Rows load from GetCurrencylist, saves go to
 * UpdateCurrency, and deletes send only the row's RecId.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The currencies (Döviz Cinsi); one of them is the base currency.</summary>
    public class CurrencyList : CodeListForm<Currency>
    {
        /// <summary>
        /// The key string CurencyCode repeats the first field's name exactly, with its spelling as
        /// given.
        /// </summary>
        public CurrencyList() : base("Currencies", "Döviz Cinsi", "CurencyCode",
            new CodeField("CurencyCode", "Kod", true),
            new CodeField("CurrencyName", "Adı", true),
            new CodeField("Code3", "Kod 3"),
            new CodeField("IsBase", "Ana Döviz"),
            new CodeField("ManualUpdate", "Elle Güncellenir"))
        {
        }

        protected override List<Currency> LoadRows() => BelteTixMain.rClient.GetCurrencylist();
        protected override returnMessage SaveRow(Currency row) => BelteTixMain.rClient.UpdateCurrency(row);
        protected override returnMessage DeleteRow(Currency row) => BelteTixMain.rClient.DeleteCurrency(row.RecId);
        /// <summary>
        /// The list passed in replaces BelteTixMain.currencyList as a whole; it is not merged into
        /// the old list.
        /// </summary>
        protected override void Publish(List<Currency> fresh) => BelteTixMain.currencyList = fresh;
    }
}
