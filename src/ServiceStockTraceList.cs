using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The stock movements of the services bought from suppliers (Hizmet Stok Takibi): in positive, out negative; an outgoing movement may not take the stock below zero.</summary>
    public class ServiceStockTraceList : CodeListForm<ServiceStock>
    {
        public ServiceStockTraceList() : base("ServiceStockTraceList", "Hizmet Stok Takibi", null,
            new CodeField("ServiceId", "Hizmet", true) { LookupSource = () => BelteTixMain.ServiceList, DisplayMember = "ServiceName" },
            new CodeField("SupplierId", "Esnaf", true) { LookupSource = () => BelteTixMain.supplierList, DisplayMember = "Title1" },
            new CodeField("StockDate", "Tarih", true),
            new CodeField("Quantity", "Miktar", true),
            new CodeField("Remark", "Açıklama"))
        {
        }

        protected override List<ServiceStock> LoadRows() => BelteTixMain.rClient.GetServiceStocks();
        protected override returnMessage SaveRow(ServiceStock row) => BelteTixMain.rClient.UpdateServiceStock(row);
        protected override returnMessage DeleteRow(ServiceStock row) => BelteTixMain.rClient.DeleteServiceStock(row.RecId);
    }
}
