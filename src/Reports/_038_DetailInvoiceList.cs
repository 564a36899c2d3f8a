/*
 * Builds a landscape DevExpress report whose body is a single pivot grid over DetailInvoice rows.
 * The constructor lays out the bands and controls, then localizes them. Just before printing, the
 * pivot grid is bound to whatever data source the caller gave the report, and its columns are
 * fitted to that data. The first company's logo is also loaded into the report header at that
 * point. Rows are grouped by main code, region name, hotel name and currency, with the numeric
 * invoice fields in the data area.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using BelteTix.Data;
using DevExpress.XtraPrinting;

namespace BelteTix.Reports {
	/// <summary>
	/// Summary description for _038_DetailInvoiceList.
	/// </summary>
	public class _038_DetailInvoiceList :DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
		/// <summary>
		/// The Detail band has zero height and no controls, so rows reach the page only through
		/// this grid, which sits alone in GroupHeader1.
		/// </summary>
		private DevExpress.XtraReports.UI.XRPivotGrid xrPivotGrid1;
		/// <summary>
		/// Typed to DetailInvoice, giving the report and grid a schema before real data arrives.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// Each field's FieldName is a DetailInvoice property. The row-area order is MainCode 0,
        /// RegionName 1, HotelName 2 and CurencyCode 3, with currency sorted descending. Data-area
        /// fields print with format n2, so 1234.5 shows as 1,234.50 with the culture's separators.
        /// HotelCode, MainRemark, RegionCode, SubCode and SubRemark get no Area here.
        /// </summary>
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldAccommodation1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldAgeOffer1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldBonus1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldChildAction1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldCurencyCode1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldDayPromotion1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldEarlyBooking1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldExtra1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldExtraPrice1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldHoneyMoon1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldHotelCode1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldHotelName1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldKatalogKatkiPayi1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldKickBack1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldLongStay1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldMainCode1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldMainRemark1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldMarketingKatkiPayi1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldNormalAction1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldOperasyonKatkiPayi1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldOtherDayPromotion1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldOtherPromotion1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldRegionCode1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldRegionName1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldRehberlikKatkiPayi1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldReklamKatkiPayi1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldSpecialRoomComission1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldSpo1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldSubCode1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldSubRemark1;
        private DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField fieldTurboEb1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		/// <summary>
		/// Owns bindingSource1 and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;

		public _038_DetailInvoiceList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent so the bands and controls reached through this
            // already exist.
            BelteTixMain.ReportLocalize(this, BelteTixMain.Reportlanguage);
		}
        /// <summary>
        /// Wired to BeforePrint, so it runs after the caller has set DataSource and before layout.
        /// </summary>
        private void _038_DetailInvoiceList_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            // The grid was bound to bindingSource1 in the designer, so caller data reaches the
            // grid only through this copy.
            xrPivotGrid1.DataSource = this.DataSource;
            // Called after rebinding so column widths are measured on the actual rows rather than
            // the empty design-time source.
            xrPivotGrid1.BestFit();

            // An empty company list, a null logo or bytes that are not an image throw here; the
            // catch leaves the picture blank and printing continues.
            try {
                // The stream stays open because Image.FromStream needs it for the image's
                // lifetime.
                MemoryStream imageStream = new MemoryStream(BelteTixMain.companyList[0].CompanyLogo);
                xrPictureBox1.Image = Image.FromStream(imageStream);
            }
            catch {
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always runs so the base report frees its own bands and controls.
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPivotGrid1 = new DevExpress.XtraReports.UI.XRPivotGrid();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.fieldAccommodation1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldAgeOffer1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldBonus1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldChildAction1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldCurencyCode1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldDayPromotion1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldEarlyBooking1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldExtra1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldExtraPrice1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldHoneyMoon1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldHotelCode1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldHotelName1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldKatalogKatkiPayi1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldKickBack1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldLongStay1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldMainCode1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldMainRemark1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldMarketingKatkiPayi1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldNormalAction1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldOperasyonKatkiPayi1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldOtherDayPromotion1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldOtherPromotion1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldRegionCode1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldRegionName1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldRehberlikKatkiPayi1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldReklamKatkiPayi1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldSpecialRoomComission1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldSpo1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldSubCode1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldSubRemark1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.fieldTurboEb1 = new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPivotGrid1
            // 
            this.xrPivotGrid1.Appearance.Cell.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.CustomTotalCell.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.FieldHeader.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.FieldValue.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.FieldValueGrandTotal.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.FieldValueTotal.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.FilterSeparator.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.GrandTotalCell.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.HeaderGroupLine.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.Lines.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.Appearance.TotalCell.Font = new System.Drawing.Font("Tahoma", 7F);
            this.xrPivotGrid1.DataSource = this.bindingSource1;
            this.xrPivotGrid1.Fields.AddRange(new DevExpress.XtraReports.UI.PivotGrid.XRPivotGridField[] {
            this.fieldAccommodation1,
            this.fieldAgeOffer1,
            this.fieldBonus1,
            this.fieldChildAction1,
            this.fieldCurencyCode1,
            this.fieldDayPromotion1,
            this.fieldEarlyBooking1,
            this.fieldExtra1,
            this.fieldExtraPrice1,
            this.fieldHoneyMoon1,
            this.fieldHotelCode1,
            this.fieldHotelName1,
            this.fieldKatalogKatkiPayi1,
            this.fieldKickBack1,
            this.fieldLongStay1,
            this.fieldMainCode1,
            this.fieldMainRemark1,
            this.fieldMarketingKatkiPayi1,
            this.fieldNormalAction1,
            this.fieldOperasyonKatkiPayi1,
            this.fieldOtherDayPromotion1,
            this.fieldOtherPromotion1,
            this.fieldRegionCode1,
            this.fieldRegionName1,
            this.fieldRehberlikKatkiPayi1,
            this.fieldReklamKatkiPayi1,
            this.fieldSpecialRoomComission1,
            this.fieldSpo1,
            this.fieldSubCode1,
            this.fieldSubRemark1,
            this.fieldTurboEb1});
            this.xrPivotGrid1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPivotGrid1.Name = "xrPivotGrid1";
            this.xrPivotGrid1.OptionsChartDataSource.UpdateDelay = 300;
            this.xrPivotGrid1.OptionsPrint.PrintColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.xrPivotGrid1.OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.xrPivotGrid1.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.xrPivotGrid1.OptionsPrint.PrintHeadersOnEveryPage = true;
            this.xrPivotGrid1.OptionsPrint.PrintRowHeaders = DevExpress.Utils.DefaultBoolean.True;
            this.xrPivotGrid1.SizeF = new System.Drawing.SizeF(1852F, 50F);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(BelteTix.Data.DetailInvoice);
            // 
            // fieldAccommodation1
            // 
            this.fieldAccommodation1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAccommodation1.AreaIndex = 0;
            this.fieldAccommodation1.Caption = "Acc";
            this.fieldAccommodation1.CellFormat.FormatString = "n2";
            this.fieldAccommodation1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldAccommodation1.FieldName = "Accommodation";
            this.fieldAccommodation1.Name = "fieldAccommodation1";
            this.fieldAccommodation1.Width = 64;
            // 
            // fieldAgeOffer1
            // 
            this.fieldAgeOffer1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldAgeOffer1.AreaIndex = 5;
            this.fieldAgeOffer1.Caption = "Age";
            this.fieldAgeOffer1.CellFormat.FormatString = "n2";
            this.fieldAgeOffer1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldAgeOffer1.FieldName = "AgeOffer";
            this.fieldAgeOffer1.Name = "fieldAgeOffer1";
            this.fieldAgeOffer1.Width = 56;
            // 
            // fieldBonus1
            // 
            this.fieldBonus1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldBonus1.AreaIndex = 6;
            this.fieldBonus1.Caption = "Bonus";
            this.fieldBonus1.CellFormat.FormatString = "n2";
            this.fieldBonus1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldBonus1.FieldName = "Bonus";
            this.fieldBonus1.Name = "fieldBonus1";
            this.fieldBonus1.Width = 58;
            // 
            // fieldChildAction1
            // 
            this.fieldChildAction1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldChildAction1.AreaIndex = 7;
            this.fieldChildAction1.Caption = "Child";
            this.fieldChildAction1.CellFormat.FormatString = "n2";
            this.fieldChildAction1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldChildAction1.FieldName = "ChildAction";
            this.fieldChildAction1.Name = "fieldChildAction1";
            this.fieldChildAction1.Width = 51;
            // 
            // fieldCurencyCode1
            // 
            this.fieldCurencyCode1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldCurencyCode1.AreaIndex = 3;
            this.fieldCurencyCode1.Caption = "Curr";
            this.fieldCurencyCode1.CellFormat.FormatString = "n2";
            this.fieldCurencyCode1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldCurencyCode1.FieldName = "CurencyCode";
            this.fieldCurencyCode1.Name = "fieldCurencyCode1";
            this.fieldCurencyCode1.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.fieldCurencyCode1.Width = 40;
            // 
            // fieldDayPromotion1
            // 
            this.fieldDayPromotion1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldDayPromotion1.AreaIndex = 4;
            this.fieldDayPromotion1.Caption = "Day";
            this.fieldDayPromotion1.CellFormat.FormatString = "n2";
            this.fieldDayPromotion1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldDayPromotion1.FieldName = "DayPromotion";
            this.fieldDayPromotion1.Name = "fieldDayPromotion1";
            this.fieldDayPromotion1.Width = 54;
            // 
            // fieldEarlyBooking1
            // 
            this.fieldEarlyBooking1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldEarlyBooking1.AreaIndex = 2;
            this.fieldEarlyBooking1.Caption = "Eb";
            this.fieldEarlyBooking1.CellFormat.FormatString = "n2";
            this.fieldEarlyBooking1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldEarlyBooking1.FieldName = "EarlyBooking";
            this.fieldEarlyBooking1.Name = "fieldEarlyBooking1";
            this.fieldEarlyBooking1.Width = 49;
            // 
            // fieldExtra1
            // 
            this.fieldExtra1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldExtra1.AreaIndex = 8;
            this.fieldExtra1.Caption = "Extra";
            this.fieldExtra1.CellFormat.FormatString = "n2";
            this.fieldExtra1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldExtra1.FieldName = "Extra";
            this.fieldExtra1.Name = "fieldExtra1";
            this.fieldExtra1.Width = 55;
            // 
            // fieldExtraPrice1
            // 
            this.fieldExtraPrice1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldExtraPrice1.AreaIndex = 10;
            this.fieldExtraPrice1.Caption = "Extra.P";
            this.fieldExtraPrice1.CellFormat.FormatString = "n2";
            this.fieldExtraPrice1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldExtraPrice1.FieldName = "ExtraPrice";
            this.fieldExtraPrice1.Name = "fieldExtraPrice1";
            this.fieldExtraPrice1.Width = 58;
            // 
            // fieldHoneyMoon1
            // 
            this.fieldHoneyMoon1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldHoneyMoon1.AreaIndex = 11;
            this.fieldHoneyMoon1.Caption = "Honey M";
            this.fieldHoneyMoon1.CellFormat.FormatString = "n2";
            this.fieldHoneyMoon1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldHoneyMoon1.FieldName = "HoneyMoon";
            this.fieldHoneyMoon1.Name = "fieldHoneyMoon1";
            this.fieldHoneyMoon1.Width = 59;
            // 
            // fieldHotelCode1
            // 
            this.fieldHotelCode1.AreaIndex = 0;
            this.fieldHotelCode1.Caption = "Hotel Code";
            this.fieldHotelCode1.FieldName = "HotelCode";
            this.fieldHotelCode1.Name = "fieldHotelCode1";
            // 
            // fieldHotelName1
            // 
            this.fieldHotelName1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldHotelName1.AreaIndex = 2;
            this.fieldHotelName1.Caption = "Hotel";
            this.fieldHotelName1.FieldName = "HotelName";
            this.fieldHotelName1.Name = "fieldHotelName1";
            this.fieldHotelName1.Width = 200;
            // 
            // fieldKatalogKatkiPayi1
            // 
            this.fieldKatalogKatkiPayi1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldKatalogKatkiPayi1.AreaIndex = 12;
            this.fieldKatalogKatkiPayi1.Caption = "Katalog Kp";
            this.fieldKatalogKatkiPayi1.CellFormat.FormatString = "n2";
            this.fieldKatalogKatkiPayi1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldKatalogKatkiPayi1.FieldName = "KatalogKatkiPayi";
            this.fieldKatalogKatkiPayi1.Name = "fieldKatalogKatkiPayi1";
            this.fieldKatalogKatkiPayi1.Width = 63;
            // 
            // fieldKickBack1
            // 
            this.fieldKickBack1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldKickBack1.AreaIndex = 3;
            this.fieldKickBack1.Caption = "Kb";
            this.fieldKickBack1.CellFormat.FormatString = "n2";
            this.fieldKickBack1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldKickBack1.FieldName = "KickBack";
            this.fieldKickBack1.Name = "fieldKickBack1";
            this.fieldKickBack1.Width = 53;
            // 
            // fieldLongStay1
            // 
            this.fieldLongStay1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldLongStay1.AreaIndex = 19;
            this.fieldLongStay1.Caption = "Ls";
            this.fieldLongStay1.CellFormat.FormatString = "n2";
            this.fieldLongStay1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldLongStay1.FieldName = "LongStay";
            this.fieldLongStay1.Name = "fieldLongStay1";
            this.fieldLongStay1.Width = 51;
            // 
            // fieldMainCode1
            // 
            this.fieldMainCode1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldMainCode1.AreaIndex = 0;
            this.fieldMainCode1.Caption = "Main Reg";
            this.fieldMainCode1.FieldName = "MainCode";
            this.fieldMainCode1.Name = "fieldMainCode1";
            this.fieldMainCode1.Width = 75;
            // 
            // fieldMainRemark1
            // 
            this.fieldMainRemark1.AreaIndex = 1;
            this.fieldMainRemark1.Caption = "Main Remark";
            this.fieldMainRemark1.FieldName = "MainRemark";
            this.fieldMainRemark1.Name = "fieldMainRemark1";
            // 
            // fieldMarketingKatkiPayi1
            // 
            this.fieldMarketingKatkiPayi1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldMarketingKatkiPayi1.AreaIndex = 14;
            this.fieldMarketingKatkiPayi1.Caption = "Marketing Kp";
            this.fieldMarketingKatkiPayi1.CellFormat.FormatString = "n2";
            this.fieldMarketingKatkiPayi1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldMarketingKatkiPayi1.FieldName = "MarketingKatkiPayi";
            this.fieldMarketingKatkiPayi1.Name = "fieldMarketingKatkiPayi1";
            this.fieldMarketingKatkiPayi1.Width = 76;
            // 
            // fieldNormalAction1
            // 
            this.fieldNormalAction1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldNormalAction1.AreaIndex = 17;
            this.fieldNormalAction1.Caption = "Normal A";
            this.fieldNormalAction1.CellFormat.FormatString = "n2";
            this.fieldNormalAction1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldNormalAction1.FieldName = "NormalAction";
            this.fieldNormalAction1.Name = "fieldNormalAction1";
            this.fieldNormalAction1.Width = 61;
            // 
            // fieldOperasyonKatkiPayi1
            // 
            this.fieldOperasyonKatkiPayi1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldOperasyonKatkiPayi1.AreaIndex = 15;
            this.fieldOperasyonKatkiPayi1.Caption = "Operasyon Kp";
            this.fieldOperasyonKatkiPayi1.CellFormat.FormatString = "n2";
            this.fieldOperasyonKatkiPayi1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldOperasyonKatkiPayi1.FieldName = "OperasyonKatkiPayi";
            this.fieldOperasyonKatkiPayi1.Name = "fieldOperasyonKatkiPayi1";
            this.fieldOperasyonKatkiPayi1.Width = 80;
            // 
            // fieldOtherDayPromotion1
            // 
            this.fieldOtherDayPromotion1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldOtherDayPromotion1.AreaIndex = 16;
            this.fieldOtherDayPromotion1.Caption = "Other Day";
            this.fieldOtherDayPromotion1.CellFormat.FormatString = "n2";
            this.fieldOtherDayPromotion1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldOtherDayPromotion1.FieldName = "OtherDayPromotion";
            this.fieldOtherDayPromotion1.Name = "fieldOtherDayPromotion1";
            this.fieldOtherDayPromotion1.Width = 65;
            // 
            // fieldOtherPromotion1
            // 
            this.fieldOtherPromotion1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldOtherPromotion1.AreaIndex = 18;
            this.fieldOtherPromotion1.Caption = "Other P";
            this.fieldOtherPromotion1.CellFormat.FormatString = "n2";
            this.fieldOtherPromotion1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldOtherPromotion1.FieldName = "OtherPromotion";
            this.fieldOtherPromotion1.Name = "fieldOtherPromotion1";
            this.fieldOtherPromotion1.Width = 49;
            // 
            // fieldRegionCode1
            // 
            this.fieldRegionCode1.AreaIndex = 2;
            this.fieldRegionCode1.Caption = "Region Code";
            this.fieldRegionCode1.FieldName = "RegionCode";
            this.fieldRegionCode1.Name = "fieldRegionCode1";
            // 
            // fieldRegionName1
            // 
            this.fieldRegionName1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldRegionName1.AreaIndex = 1;
            this.fieldRegionName1.Caption = "Region Name";
            this.fieldRegionName1.FieldName = "RegionName";
            this.fieldRegionName1.Name = "fieldRegionName1";
            // 
            // fieldRehberlikKatkiPayi1
            // 
            this.fieldRehberlikKatkiPayi1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldRehberlikKatkiPayi1.AreaIndex = 21;
            this.fieldRehberlikKatkiPayi1.Caption = "Rehberlik Kp";
            this.fieldRehberlikKatkiPayi1.CellFormat.FormatString = "n2";
            this.fieldRehberlikKatkiPayi1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldRehberlikKatkiPayi1.FieldName = "RehberlikKatkiPayi";
            this.fieldRehberlikKatkiPayi1.Name = "fieldRehberlikKatkiPayi1";
            this.fieldRehberlikKatkiPayi1.Width = 78;
            // 
            // fieldReklamKatkiPayi1
            // 
            this.fieldReklamKatkiPayi1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldReklamKatkiPayi1.AreaIndex = 9;
            this.fieldReklamKatkiPayi1.Caption = "Reklam Kp";
            this.fieldReklamKatkiPayi1.CellFormat.FormatString = "n2";
            this.fieldReklamKatkiPayi1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldReklamKatkiPayi1.FieldName = "ReklamKatkiPayi";
            this.fieldReklamKatkiPayi1.Name = "fieldReklamKatkiPayi1";
            this.fieldReklamKatkiPayi1.Width = 61;
            // 
            // fieldSpecialRoomComission1
            // 
            this.fieldSpecialRoomComission1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldSpecialRoomComission1.AreaIndex = 20;
            this.fieldSpecialRoomComission1.Caption = "Special Room C";
            this.fieldSpecialRoomComission1.CellFormat.FormatString = "n2";
            this.fieldSpecialRoomComission1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldSpecialRoomComission1.FieldName = "SpecialRoomComission";
            this.fieldSpecialRoomComission1.Name = "fieldSpecialRoomComission1";
            this.fieldSpecialRoomComission1.Width = 89;
            // 
            // fieldSpo1
            // 
            this.fieldSpo1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldSpo1.AreaIndex = 1;
            this.fieldSpo1.Caption = "Spo";
            this.fieldSpo1.CellFormat.FormatString = "n2";
            this.fieldSpo1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldSpo1.FieldName = "Spo";
            this.fieldSpo1.Name = "fieldSpo1";
            this.fieldSpo1.Width = 55;
            // 
            // fieldSubCode1
            // 
            this.fieldSubCode1.AreaIndex = 3;
            this.fieldSubCode1.Caption = "Sub Code";
            this.fieldSubCode1.FieldName = "SubCode";
            this.fieldSubCode1.Name = "fieldSubCode1";
            // 
            // fieldSubRemark1
            // 
            this.fieldSubRemark1.AreaIndex = 4;
            this.fieldSubRemark1.Caption = "Sub Remark";
            this.fieldSubRemark1.FieldName = "SubRemark";
            this.fieldSubRemark1.Name = "fieldSubRemark1";
            // 
            // fieldTurboEb1
            // 
            this.fieldTurboEb1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldTurboEb1.AreaIndex = 13;
            this.fieldTurboEb1.Caption = "Turbo Eb";
            this.fieldTurboEb1.CellFormat.FormatString = "n2";
            this.fieldTurboEb1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldTurboEb1.FieldName = "TurboEb";
            this.fieldTurboEb1.Name = "fieldTurboEb1";
            this.fieldTurboEb1.Width = 57;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 29F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(150F, 77.5F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.Format = "{0:dd.MM.yyyy HH:mm}";
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(1384.305F, 21.5F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(170.8203F, 23F);
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(1455.125F, 44.5F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(1844F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "DETAYLI FATURA LİSTESİ";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrPictureBox1,
            this.xrPageInfo2,
            this.xrPageInfo1});
            this.ReportHeader.HeightF = 77.5F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo3});
            this.PageFooter.HeightF = 23F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo3
            // 
            this.xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(1455.125F, 0F);
            this.xrPageInfo3.Name = "xrPageInfo3";
            this.xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo3.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrPageInfo3.StylePriority.UseTextAlignment = false;
            this.xrPageInfo3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReportFooter
            // 
            this.ReportFooter.HeightF = 0F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPivotGrid1});
            this.GroupHeader1.HeightF = 50F;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // _038_DetailInvoiceList
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.ReportHeader,
            this.PageFooter,
            this.ReportFooter,
            this.GroupHeader1});
            this.DataSource = this.bindingSource1;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(20, 26, 29, 100);
            this.PageHeight = 827;
            this.PageWidth = 1900;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Version = "11.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._038_DetailInvoiceList_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
          }
		#endregion
	}
}
