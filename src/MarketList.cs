/*
 * Binds the market table to the generic code-list screen, with reads, saves and deletes all going
 * through BelteTixMain.rClient, and Publish overwriting the shared BelteTixMain.MarketList with
 * the list it is given.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The markets (Market) that contracts and operators are sold in.</summary>
    public class MarketList : CodeListForm<Market>
    {
        public MarketList() : base("Markets", "Market", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("Remark", "Açıklama"))
        {
        }

        protected override List<Market> LoadRows() => BelteTixMain.rClient.GetMarketlist();
        protected override returnMessage SaveRow(Market row) => BelteTixMain.rClient.UpdateMarket(row);
        /// <summary>
        /// Deleting sends only the row's RecId, while saving sends the whole row.
        /// </summary>
        protected override returnMessage DeleteRow(Market row) => BelteTixMain.rClient.DeleteMarket(row.RecId);
        protected override void Publish(List<Market> fresh) => BelteTixMain.MarketList = fresh;
    }
}
