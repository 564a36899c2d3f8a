using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>
    /// The hotel proforma the proforma filter (_018_ProformaFilter) prints, on the buy or the sale side:
    /// the stays (BelteTix.Data.ProformaReport rows) by hotel, each with its voucher, operator, room,
    /// board, dates, head counts and guests, and under it its service lines, the sums of each currency,
    /// the per-currency totals with their local value and the payment plan; at the end the grand total
    /// table of all stays by currency (xrTable7 under its caption xrLabel1), whose rows the filter adds
    /// under the header row that names the total columns. The filter's chosen sections (param, the
    /// option ids "0, 1, 2, ...") say which parts print: 0 the hotel heading, 1 the guests, 2 the service
    /// lines, 3 the sums of each currency, 4 the line remarks; the payment plan (6) and the currency
    /// totals (10) print when the filter filled them.
    /// </summary>
    public abstract class ProformaListReport : ListReport
    {
        public XRTable xrTable7;
        public XRLabel xrLabel1 = new XRLabel { Name = "xrLabel1", Text = "Genel Toplam", Font = new Font("Tahoma", 9f, FontStyle.Bold), SizeF = new SizeF(300f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 26f) };
        protected readonly GroupHeaderBand HotelHeader;
        protected readonly XRLabel GuestsLabel = new XRLabel { Name = "guestsLabel", SizeF = new SizeF(650f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 20f) };
        protected readonly XRLabel RemarkLabel = new XRLabel { Name = "remarkLabel", SizeF = new SizeF(650f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 20f) };
        protected readonly DetailReportBand Services, Totals, DetailTotals, Payments;
        readonly string title;
        public string param;

        protected ProformaListReport(string title, params string[] totalColumns) : base(title)
        {
            this.title = title;
            HotelHeader = Group("HotelName", "Otel");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör", weight: 1.5);
            Column("RoomType", "Oda");
            Column("Board", "Pansiyon");
            Column("CheckinDate", "Giriş", "dd.MM.yyyy");
            Column("CheckoutDate", "Çıkış", "dd.MM.yyyy");
            Column("Adult", "Yetişkin", "n0");
            Column("Child", "Çocuk", "n0");
            GuestsLabel.ExpressionBindings.Add(new ExpressionBinding("Text", "'Misafirler: ' + [Guests]"));
            Detail.Controls.Add(GuestsLabel);
            Detail.HeightF = 40f;

            Services = Lines("ProformaDetailList", 0, ("ServiceTypeCode", "Hizmet", null), ("PacketName", "Paket", null), ("Total", "Tutar", "n2"), ("CurencyCode", "Döviz", null));
            RemarkLabel.DataBindings.Add("Text", null, "Remark");
            Services.Bands[0].Controls.Add(RemarkLabel);
            Services.Bands[0].HeightF = 40f;
            Totals = Lines("ProformaTotal", 1, ("CurencyCode", "Döviz", null), ("Konaklama", "Konaklama", "n2"), ("Transfer", "Transfer", "n2"), ("Extra", "Extra", "n2"),
                ("HotelExtra", "Otel Extra", "n2"), ("AccDiscount", "Konaklama İnd.", "n2"), ("TrfDiscount", "Transfer İnd.", "n2"), ("Handing", "Handling", "n2"));
            DetailTotals = Lines("ProformaDetTotals", 2, ("Currency", "Döviz", null), ("Amount", "Toplam", "n2"));
            Payments = Lines("ProformaPaymentList", 3, ("PaymentType", "", null), ("Type", "Ödeme", null), ("PayDate", "Tarih", "dd.MM.yyyy"), ("Percent", "%", "n0"), ("Amount", "Tutar", "n2"), ("Currency", "Döviz", null));

            xrTable7 = new XRTable { Name = "xrTable7", Font = new Font("Tahoma", 8f), SizeF = new SizeF(650f, 20f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 46f) };
            var header = new XRTableRow { Name = "xrTableRow7", HeightF = 20f, WidthF = 650f };
            foreach (var caption in totalColumns)
                header.Cells.Add(new XRTableCell { Text = caption, WidthF = 650f / totalColumns.Length, TextAlignment = TextAlignment.MiddleRight });
            xrTable7.Rows.Add(header);
            ReportFooter.Controls.AddRange(new XRControl[] { xrLabel1, xrTable7 });
            ReportFooter.HeightF = 70f;
            // The table grows by the rows the filter added under its header.
            ReportFooter.BeforePrint += (s, e) => xrTable7.HeightF = 20f * xrTable7.Rows.Count;
            BeforePrint += (s, e) => ShowSections();
        }

        void ShowSections()
        {
            if (param == null) return;
            var shown = param.Split(',').Select(v => v.Trim()).ToList();
            HotelHeader.Visible = shown.Contains("0");
            GuestsLabel.Visible = shown.Contains("1");
            foreach (var band in Services.Bands) band.Visible = shown.Contains("2");
            foreach (var band in Totals.Bands) band.Visible = shown.Contains("3");
            RemarkLabel.Visible = shown.Contains("4");
        }

        /// <summary>The side the proforma is of ("Alış", "Satış"), shown in the title.</summary>
        public string Tipi
        {
            get => tipi;
            set { tipi = value; TitleLabel.Text = title + " - " + value; }
        }
        string tipi;

        /// <summary>The grand totals are printed at the bottom of the last page.</summary>
        public bool ShowTotalAtBottom
        {
            get => ReportFooter.PrintAtBottom;
            set => ReportFooter.PrintAtBottom = value;
        }
    }
}
