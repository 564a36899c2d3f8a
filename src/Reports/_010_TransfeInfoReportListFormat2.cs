using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The flight information letter (_014_TransferInfoFilter, category 10, second format): under a
    /// heading of the transfer's kind (TuruxrLabel2), the transfers with their airport, day, flight, flight time
    /// and hotel pick-up time, and under each its guests (CustomerDetail) by voucher and name; the filter puts
    /// the captions in the report's language (changeLanguage).</summary>
    public class _010_TransfeInfoReportListFormat2 : ListReport
    {
        public XRLabel TuruxrLabel2 = new XRLabel { Name = "TuruxrLabel2", Font = new Font("Tahoma", 10f, FontStyle.Bold), SizeF = new SizeF(400f, 20f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 40f), Text = "GELİŞ UÇUŞ BİLGİSİ" };
        public XRTableCell HavaxrTableCell24, DatexrTableCell32, UcusxrTableCell34, SaatxrTableCell28, AlinisxrTableCell35, NamexrTableCell33, VoucherxrTableCell22;

        public _010_TransfeInfoReportListFormat2() : base("Transfer Bilgisi")
        {
            Parameter("Remark", "Not");
            ReportHeader.Controls.Add(TuruxrLabel2);
            ReportHeader.HeightF = 65f;
            Column("AirPortName", "HAVA ALANI");
            Column("TransferDate", "TARİH", "dd.MM.yyyy");
            Column("FlightCode", "UÇUŞ NO");
            Column("FlishtTime", "UÇUŞ SAATİ");
            Column("PickUpTime", "ALINIŞ SAATİ", "HH:mm");
            Lines("CustomerDetail", 0, ("Voucher", "VOUCHER", null), ("Name", "İSİM", null));
            var name = All(this).OfType<XRTableCell>().First(c => c.Name == "CustomerDetailName");
            name.DataBindings.Clear();
            name.ExpressionBindings.Add(new ExpressionBinding("Text", "[FirstName] + ' ' + [LastName]"));
            HavaxrTableCell24 = Caption("AirPortName");
            DatexrTableCell32 = Caption("TransferDate");
            UcusxrTableCell34 = Caption("FlightCode");
            SaatxrTableCell28 = Caption("FlishtTime");
            AlinisxrTableCell35 = Caption("PickUpTime");
            VoucherxrTableCell22 = Caption("Voucher");
            NamexrTableCell33 = Caption("Name");
        }
    }
}
