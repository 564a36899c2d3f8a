using System.Drawing;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The room order slip sent to the hotel (_016_RoomOrderFilter): the stays of a reservation
    /// by voucher, with their operator and state; the filter's note in NotesLaberTxt; a footer after
    /// each reservation (RezFooter1) or after each stay (DetayFooter2), which the filter shows, hides
    /// and breaks pages on.</summary>
    public class _016_RoomOrderReceipt : ListReport
    {
        public XRLabel NotesLaberTxt = new XRLabel { Name = "NotesLaberTxt", SizeF = new SizeF(650f, 36f), Multiline = true, Text = "" };
        public GroupFooterBand RezFooter1 = new GroupFooterBand { Name = "RezFooter1", Level = 0, HeightF = 10f };
        public GroupFooterBand DetayFooter2 = new GroupFooterBand { Name = "DetayFooter2", Level = 1, HeightF = 10f };

        public _016_RoomOrderReceipt() : base("Oda Talep Fişi")
        {
            Group("Voucher", "Voucher");
            Group("DetailRecId", "Rezervasyon Satırı");
            Bands.AddRange(new Band[] { RezFooter1, DetayFooter2 });
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör", weight: 2);
            Column("RezType", "Durum");
            NotesLaberTxt.LocationFloat = new DevExpress.Utils.PointFloat(0f, 25f);
            ReportFooter.Controls.Add(NotesLaberTxt);
            ReportFooter.HeightF = 65f;
        }
    }
}
