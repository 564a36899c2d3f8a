using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The product plan templates (Ürün Şablonu): each row is one step of the template of its code: hotel, room, board and nights, or a tour, with the arrival and departure transfers.</summary>
    public class ProductPlanTemplateList : CodeListForm<ProductPlanTemplateDetail>
    {
        public ProductPlanTemplateList() : base("ProductTemlpates", "Ürün Şablonu", null,
            new CodeField("TemplateCode", "Şablon Kodu", true),
            new CodeField("HotelId", "Otel") { LookupSource = () => BelteTixMain.hotelList, DisplayMember = "HotelName" },
            new CodeField("HotelRoomTypeId", "Oda Tipi") { LookupSource = () => BelteTixMain.RoomTypeList, DisplayMember = "Remark" },
            new CodeField("BoardId", "Pansiyon") { LookupSource = () => BelteTixMain.BoardList, DisplayMember = "Remark" },
            new CodeField("StayDay", "Gece"),
            new CodeField("TourId", "Tur") { LookupSource = () => BelteTixMain.tourList, DisplayMember = "TourName" },
            new CodeField("OperationType", "Operasyon Tipi"),
            new CodeField("ArrTransfer", "Geliş Transferi"),
            new CodeField("DepTransfer", "Dönüş Transferi"))
        {
        }

        protected override List<ProductPlanTemplateDetail> LoadRows() => BelteTixMain.rClient.GetProductTemplateDetails();
        protected override returnMessage SaveRow(ProductPlanTemplateDetail row) => BelteTixMain.rClient.UpdateProductTemplateDetail(row);
        protected override returnMessage DeleteRow(ProductPlanTemplateDetail row) => BelteTixMain.rClient.DeleteProductTemplateDetail(row.RecId);
    }
}
