using System.Drawing;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The hotel arrivals list (_020_HotelIncomeFilter, category 20): the stays (BelteTix.Data.HotelIncome rows)
    /// by hotel, a page per hotel when the filter asks. The caption row (xrTable1) and the row of each stay (xrTable2)
    /// hold the columns in the order the filter's column choice numbers them: operator, voucher, check-in, nights, room
    /// number, the guests (adults, children, babies under one caption), room type, sale date, type, star, confirmation
    /// and board; the filter blanks the ones not chosen. The header, page and report notes are the filter's texts.</summary>
    public class _020_HotelIncomeList : ListReport
    {
        public XRTable xrTable1, xrTable2;
        public GroupHeaderBand GroupHeader1;
        public GroupFooterBand GroupFooter1 = new GroupFooterBand { Name = "GroupFooter1", HeightF = 10f };
        public XRLabel BaslikxrLabel24 = Note("BaslikxrLabel24"), PagexrLabel24 = Note("PagexrLabel24"), ReportxrLabel24 = Note("ReportxrLabel24");
        readonly XRLabel remarks = new XRLabel { Name = "remarkLabel", SizeF = new SizeF(650f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 20f) };

        /// <summary>The stay's remarks are printed under it.</summary>
        public bool ShowCustomer { get; set; }

        public _020_HotelIncomeList() : base("Otel Giriş Listesi")
        {
            GroupHeader1 = Group("HotelName", "Otel");
            Bands.Add(GroupFooter1);
            xrTable1 = Row("xrTable1", 8f, FontStyle.Bold, "Operatör", "Voucher", "Giriş", "Gece", "Oda No", "Kişi", "Oda Tipi", "Satış Tarihi", "Tip", "Yıldız", "Konfirme", "Pansiyon");
            xrTable2 = Row("xrTable2", 8f, FontStyle.Regular, new string[14]);
            var fields = new[] { ("OperatorName", ""), ("Voucher", ""), ("CheckinDate", "{0:dd.MM.yyyy}"), ("StayDay", ""), ("RoomNumber", ""), ("Adult", ""), ("Child", ""), ("Baby", ""),
                ("RoomTypeName", ""), ("BuySaleDate", "{0:dd.MM.yyyy}"), ("Tip", ""), ("Star", ""), ("Confirme", ""), ("BoardCode", "") };
            for (int i = 0; i < fields.Length; i++)
                xrTable2.Rows[0].Cells[i].DataBindings.Add("Text", null, fields[i].Item1, fields[i].Item2);
            PageHeader.Controls.Add(xrTable1);
            Detail.Controls.AddRange(new XRControl[] { xrTable2, remarks });
            remarks.DataBindings.Add("Text", null, "Remark");
            Detail.BeforePrint += (s, e) => remarks.Visible = ShowCustomer;
            Detail.HeightF = 40f;
            BaslikxrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(0f, 28f);
            ReportHeader.Controls.Add(BaslikxrLabel24);
            var pageFooter = new PageFooterBand { Name = "PageFooter", HeightF = 20f };
            pageFooter.Controls.Add(PagexrLabel24);
            Bands.Add(pageFooter);
            ReportFooter.Controls.Add(ReportxrLabel24);
        }

        static XRLabel Note(string name) => new XRLabel { Name = name, SizeF = new SizeF(650f, 18f) };

        static XRTable Row(string name, float size, FontStyle style, params string[] texts)
        {
            var row = new XRTableRow { Name = name + "Row" };
            foreach (var t in texts)
                row.Cells.Add(new XRTableCell { Text = t ?? "", WidthF = 650f / texts.Length });
            var table = new XRTable { Name = name, Font = new Font("Tahoma", size, style), SizeF = new SizeF(650f, 20f) };
            table.Rows.Add(row);
            return table;
        }
    }

    /// <summary>The hotel proforma list (_020_HotelIncomeFilter, category 36): the stays (BelteTix.Data.ProformaObject
    /// rows) by hotel with their amounts, a page per hotel when the filter asks; the header, page and report notes are
    /// the filter's texts.</summary>
    public class _036_ProformaListReport : ListReport
    {
        public GroupFooterBand GroupFooter1 = new GroupFooterBand { Name = "GroupFooter1", HeightF = 10f };
        public XRLabel PageHeagerxrLabel3 = new XRLabel { Name = "PageHeagerxrLabel3", SizeF = new SizeF(650f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 28f) };
        public XRLabel PageFooterxrLabel3 = new XRLabel { Name = "PageFooterxrLabel3", SizeF = new SizeF(650f, 18f) };
        public XRLabel ReportFooterxrLabel3 = new XRLabel { Name = "ReportFooterxrLabel3", SizeF = new SizeF(650f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 22f) };

        public _036_ProformaListReport() : base("Otel Proforma Listesi")
        {
            Group("HotelName", "Otel");
            Bands.Add(GroupFooter1);
            Column("Voucher", "Voucher");
            Column("CheckinDate", "Giriş", "dd.MM.yyyy");
            Column("CheckOutDate", "Çıkış", "dd.MM.yyyy");
            Column("Adult", "Yetişkin", "n0", total: true);
            Column("Child", "Çocuk", "n0", total: true);
            Column("BuyAmount", "Alış", "n2", total: true);
            Column("Amount", "Satış", "n2", total: true);
            ReportHeader.Controls.Add(PageHeagerxrLabel3);
            var pageFooter = new PageFooterBand { Name = "PageFooter", HeightF = 20f };
            pageFooter.Controls.Add(PageFooterxrLabel3);
            Bands.Add(pageFooter);
            ReportFooter.Controls.Add(ReportFooterxrLabel3);
            ReportFooter.HeightF = 44f;
        }
    }
}
