using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The transfer prices (Transfer Fiyatları), bought and sold: New, Edit and View open the price
    /// card (TransferPriceEdit) on the focused row's side, which calls Yenile after a save.</summary>
    public partial class TransferPriceList : CodeListForm<TransferPrice>
    {
        public TransferPriceList() : base("TransferPrice", "Transfer Fiyatları", null,
            new CodeField("BuySale", "Alış/Satış") { LookupSource = () => Sides, DisplayMember = "Remark" },
            new CodeField("ValidBegin", "Başlangıç", true),
            new CodeField("ValidEnd", "Bitiş"),
            new CodeField("DepartureRegionRemark", "Nereden"),
            new CodeField("ArrivalRegionRemark", "Nereye"),
            new CodeField("OperatorRemark", "Operatörler"),
            new CodeField("MarketRemark", "Marketler"))
        {
        }

        static List<ContractRemarkId> Sides => new List<ContractRemarkId>
        {
            new ContractRemarkId { RecId = 0, Remark = "Alış" },
            new ContractRemarkId { RecId = 1, Remark = "Satış" },
        };

        protected override List<TransferPrice> LoadRows() => BelteTixMain.rClient.GetTransferPriceList(0).Concat(BelteTixMain.rClient.GetTransferPriceList(1)).ToList();
        protected override returnMessage SaveRow(TransferPrice row) => BelteTixMain.rClient.UpdateTransferPrice(row);
        protected override returnMessage DeleteRow(TransferPrice row) => BelteTixMain.rClient.DeleteTransferPrice(row.RecId);
        protected override void Edit(TransferPrice row, islemTipi action) => OpenTransferPriceEdit(action, row.RecId, FocusedRow?.BuySale ?? 0);

        /// <summary>Opens the price card (TransferPriceList.Edit.cs, which enters the build with TransferPriceEdit).</summary>
        partial void OpenTransferPriceEdit(islemTipi action, int recId, byte buySale);

        /// <summary>Reads the prices again (the price card calls it after a save).</summary>
        public void Yenile() => RefreshRows();
    }
}
