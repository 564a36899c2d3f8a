// Ignore Spelling: Faks Liste

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using BelteTix.Data;

namespace BelteTix.Reports
{
    public class _041_OnlyTransferVoucher : DevExpress.XtraReports.UI.XtraReport
    {
        DevExpress.XtraReports.UI.DetailBand Detail;
        DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        DevExpress.XtraReports.UI.XRTable xrTable1;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        DevExpress.XtraReports.UI.DetailBand Detail1;
        DevExpress.XtraReports.UI.XRTable xrTable2;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        DevExpress.XtraReports.UI.XRTable xrTable3;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private System.Windows.Forms.BindingSource bindingSource1;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell29;
        private XRTable xrTable14;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell71;
        private XRTableCell UnvanxrTableCell72;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell77;
        private XRTableCell AdresxrTableCell78;
        private XRTableRow xrTableRow17;
        private XRTableCell xrTableCell74;
        private XRTableCell TelxrTableCell75;
        private XRTableCell xrTableCell75;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell80;
        private XRTableCell FaksxrTableCell81;
        private XRTableCell xrTableCell78;
        private XRTableCell VerNoxrTableCell86;
        private XRTableRow xrTableRow20;
        private XRTableCell xrTableCell83;
        private XRTableCell EmailxrTableCell84;
        private XRTableCell xrTableCell81;
        private XRTableCell VerDaxrTableCell87;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell36;
        private XRPageInfo xrPageInfo1;
        private XRTableCell xrTableCell38;
        private CalculatedField toplam;
        private XRTableCell xrTableCell40;
        public XRLabel xrLabel1;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell25;
        List<OnlyTransfer> ot = new List<OnlyTransfer>();
        List<ServiceType> srvList = BelteTixMain.rClient.GetServiceTypeList();
        private System.ComponentModel.IContainer components = null;

        public _041_OnlyTransferVoucher()
        {
            InitializeComponent();
            BelteTixMain.ReportLocalize(this, BelteTixMain.Reportlanguage);
        }
        private void _035_OnlyTransferProforma_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ot = DataSource as List<OnlyTransfer>;
            // The guest lines are the customers of the bookings the report is given.
            DetailReport.DataSource = DataSource;
            try
            {
                MemoryStream ms = new MemoryStream(BelteTixMain.companyList[0].CompanyLogo);
                xrPictureBox1.Image = Image.FromStream(ms);
                UnvanxrTableCell72.Text = BelteTixMain.companyList[0].Title1;
                AdresxrTableCell78.Text = BelteTixMain.companyList[0].Adress + " " + BelteTixMain.companyList[0].Address1 + " " + BelteTixMain.companyList[0].Address2 + " " + BelteTixMain.companyList[0].Address3;
                TelxrTableCell75.Text = BelteTixMain.companyList[0].Tel1 + " " + BelteTixMain.companyList[0].Tel2 + " " + BelteTixMain.companyList[0].Tel3;
                FaksxrTableCell81.Text = BelteTixMain.companyList[0].Fax1 + " " + BelteTixMain.companyList[0].Fax2 + " " + BelteTixMain.companyList[0].Fax3;
                EmailxrTableCell84.Text = BelteTixMain.companyList[0].Email1 + " " + BelteTixMain.companyList[0].Email2 + " " + BelteTixMain.companyList[0].Email3;
                VerDaxrTableCell87.Text = BelteTixMain.companyList[0].TaxOffice;
                VerNoxrTableCell86.Text = BelteTixMain.companyList[0].TaxNo;
            }
            catch { }
            if (ot.Count > 0)
            {
                foreach (OnlyTransferCustomer item in ot[0].OnlyTransferCustomers)
                {
                    if (item.ArrToHotelId > 0)
                    {
                        item.ArrToHotelName = BelteTixMain.hotelList.Where(p => p.RecId == item.ArrToHotelId).Select(s => s.HotelName).FirstOrDefault();
                    }
                    if (item.DepFromHotelId > 0)
                    {
                        item.DepFromHotelName = BelteTixMain.hotelList.Where(p => p.RecId == item.DepFromHotelId).Select(s => s.HotelName).FirstOrDefault();
                    }
                    if (item.ArrTransferType > 0)
                    {
                        item.Customer.Code1 = srvList.Where(p => p.RecId == item.ArrTransferType).FirstOrDefault().Code;
                    }
                    if (item.DepTransferType > 0)
                    {
                        item.Customer.Code2 = srvList.Where(p => p.RecId == item.DepTransferType).FirstOrDefault().Code;
                    }
                    if (item.ArrTransferPrice == null)
                    {
                        item.ArrTransferPrice = 0;
                    }
                    if (item.DepTransferPrice == null)
                    {
                        item.DepTransferPrice = 0;
                    }
                    if (item.DepToFlightId > 0)
                    {
                        item.DepRemark = BelteTixMain.FlightList.Where(p => p.RecId == item.DepToFlightId).Select(s => s.FlightCode).FirstOrDefault();
                    }
                    if (item.DepToHotelId > 0)
                    {
                        item.DepRemark = BelteTixMain.hotelList.Where(p => p.RecId == item.DepToHotelId).Select(s => s.HotelCode).FirstOrDefault();
                    }
                    if (item.DepToRegionId > 0)
                    {
                        item.DepRemark = BelteTixMain.regionList.Where(p => p.RecId == item.DepToRegionId).Select(s => s.RegionCode).FirstOrDefault();
                    }
                    if (item.ArrFromFlightId > 0)
                    {
                        item.ArrRemark = BelteTixMain.FlightList.Where(p => p.RecId == item.ArrFromFlightId).Select(s => s.FlightCode).FirstOrDefault();
                    }
                    if (item.ArrFromHotelId > 0)
                    {
                        item.ArrRemark = BelteTixMain.hotelList.Where(p => p.RecId == item.ArrFromHotelId).Select(s => s.HotelCode).FirstOrDefault();

                    }
                    if (item.ArrFromRegionId > 0)
                    {
                        item.ArrRemark = BelteTixMain.regionList.Where(p => p.RecId == item.ArrFromRegionId).Select(s => s.RegionCode).FirstOrDefault();
                    }
                    item.Customer.Code3 = item.Customer.Titler + " " + item.Customer.LastName + " " + item.Customer.FirstName;
                }
                Operator op = BelteTixMain.operatorList.Where(p => ot[0].OperatorId.HasValue && p.RecId == ot[0].OperatorId.Value).FirstOrDefault();
                if (op != null && op.BankId > 0)
                {
                    Bank bnk = BelteTixMain.BankList.Where(p => p.RecId == op.BankId).FirstOrDefault();
                    xrTableCell40.Text = bnk != null ? bnk.IBAN : string.Empty;
                }
            }
        }




        private void xrLabel2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }
        private void xrLabel3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            XRSummary xrSummary1 = new XRSummary();
            Detail = new DetailBand();
            xrTable2 = new XRTable();
            xrTableRow4 = new XRTableRow();
            xrTableCell4 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            xrTableCell14 = new XRTableCell();
            xrTableCell22 = new XRTableCell();
            xrTableCell31 = new XRTableCell();
            xrTableCell28 = new XRTableCell();
            xrTableCell24 = new XRTableCell();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableRow3 = new XRTableRow();
            xrTableCell5 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableRow10 = new XRTableRow();
            xrTableCell34 = new XRTableCell();
            xrTableCell36 = new XRTableCell();
            xrTableRow2 = new XRTableRow();
            xrTableCell3 = new XRTableCell();
            xrTableCell38 = new XRTableCell();
            xrTableRow7 = new XRTableRow();
            xrTableCell26 = new XRTableCell();
            xrTableCell27 = new XRTableCell();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            ReportHeader = new ReportHeaderBand();
            PageHeader = new PageHeaderBand();
            xrPageInfo1 = new XRPageInfo();
            xrLabel1 = new XRLabel();
            xrPictureBox1 = new XRPictureBox();
            DetailReport = new DetailReportBand();
            Detail1 = new DetailBand();
            xrTable3 = new XRTable();
            xrTableRow5 = new XRTableRow();
            xrTableCell29 = new XRTableCell();
            xrTableCell15 = new XRTableCell();
            xrTableCell16 = new XRTableCell();
            xrTableCell17 = new XRTableCell();
            xrTableCell18 = new XRTableCell();
            xrTableCell20 = new XRTableCell();
            xrTableCell21 = new XRTableCell();
            ReportFooter = new ReportFooterBand();
            xrTable14 = new XRTable();
            xrTableRow16 = new XRTableRow();
            xrTableCell71 = new XRTableCell();
            UnvanxrTableCell72 = new XRTableCell();
            xrTableRow18 = new XRTableRow();
            xrTableCell77 = new XRTableCell();
            AdresxrTableCell78 = new XRTableCell();
            xrTableRow17 = new XRTableRow();
            xrTableCell74 = new XRTableCell();
            TelxrTableCell75 = new XRTableCell();
            xrTableCell75 = new XRTableCell();
            xrTableCell40 = new XRTableCell();
            xrTableRow19 = new XRTableRow();
            xrTableCell80 = new XRTableCell();
            FaksxrTableCell81 = new XRTableCell();
            xrTableCell78 = new XRTableCell();
            VerNoxrTableCell86 = new XRTableCell();
            xrTableRow20 = new XRTableRow();
            xrTableCell83 = new XRTableCell();
            EmailxrTableCell84 = new XRTableCell();
            xrTableCell81 = new XRTableCell();
            VerDaxrTableCell87 = new XRTableCell();
            toplam = new CalculatedField();
            xrTableCell32 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            xrTableCell35 = new XRTableCell();
            xrTableCell30 = new XRTableCell();
            xrTableCell25 = new XRTableCell();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable2, xrTable1 });
            Detail.HeightF = 154.5833F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 125F);
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow4 });
            xrTable2.SizeF = new SizeF(1116F, 25F);
            xrTable2.StylePriority.UseBorders = false;
            xrTable2.StylePriority.UseTextAlignment = false;
            xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell4, xrTableCell11, xrTableCell7, xrTableCell12, xrTableCell10, xrTableCell13, xrTableCell14, xrTableCell22, xrTableCell31, xrTableCell28, xrTableCell24 });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 1D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.StylePriority.UseTextAlignment = false;
            xrTableCell4.Text = "Ad/Soyad";
            xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell4.Weight = 1.2856452430752257D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.StylePriority.UseTextAlignment = false;
            xrTableCell11.Text = "Yaş";
            xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell11.Weight = 0.18372628155366533D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.StylePriority.UseTextAlignment = false;
            xrTableCell7.Text = "Doğum Tarihi";
            xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell7.Weight = 0.39404401577226822D;
            // 
            // xrTableCell12
            // 
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.StylePriority.UseTextAlignment = false;
            xrTableCell12.Text = "Gidiş Tarihi";
            xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell12.Weight = 0.39404527136921885D;
            // 
            // xrTableCell10
            // 
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.StylePriority.UseTextAlignment = false;
            xrTableCell10.Text = "Arrival";
            xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell10.Weight = 0.3995390844893085D;
            // 
            // xrTableCell13
            // 
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.StylePriority.UseTextAlignment = false;
            xrTableCell13.Text = "To";
            xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell13.Weight = 0.75877689361535472D;
            // 
            // xrTableCell14
            // 
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.StylePriority.UseTextAlignment = false;
            xrTableCell14.Text = "Türü";
            xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell14.Weight = 0.35233463190565584D;
            // 
            // xrTableCell22
            // 
            xrTableCell22.Name = "xrTableCell22";
            xrTableCell22.StylePriority.UseTextAlignment = false;
            xrTableCell22.Text = "Dönüş Tarihi";
            xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell22.Weight = 0.4679248478720585D;
            // 
            // xrTableCell31
            // 
            xrTableCell31.Multiline = true;
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.StylePriority.UseTextAlignment = false;
            xrTableCell31.Text = "From";
            xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell31.Weight = 0.8652561181484111D;
            // 
            // xrTableCell28
            // 
            xrTableCell28.Multiline = true;
            xrTableCell28.Name = "xrTableCell28";
            xrTableCell28.StylePriority.UseTextAlignment = false;
            xrTableCell28.Text = "Departure";
            xrTableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell28.Weight = 0.3982500277222D;
            // 
            // xrTableCell24
            // 
            xrTableCell24.Multiline = true;
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.StylePriority.UseTextAlignment = false;
            xrTableCell24.Text = "Türü";
            xrTableCell24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell24.Weight = 0.3867352101158993D;
            // 
            // xrTable1
            // 
            xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(6.103516E-05F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1, xrTableRow3, xrTableRow10, xrTableRow2, xrTableRow7 });
            xrTable1.SizeF = new SizeF(1116F, 125F);
            xrTable1.StylePriority.UseBorders = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 1D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            xrTableCell1.Text = "Voucher :";
            xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell1.Weight = 1D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Voucher]") });
            xrTableCell2.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell2.Weight = 9.9970967508452767D;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell5, xrTableCell8, xrTableCell6 });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Weight = 1D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.Text = "Tarih :";
            xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell5.Weight = 1D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[BeginDate]") });
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.StylePriority.UseTextAlignment = false;
            xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell8.TextFormatString = "{0:dd.MM.yyyy}";
            xrTableCell8.Weight = 1D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[EndDate]") });
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.StylePriority.UseTextAlignment = false;
            xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell6.TextFormatString = "{0:dd.MM.yyyy}";
            xrTableCell6.Weight = 8.9970967508452767D;
            // 
            // xrTableRow10
            // 
            xrTableRow10.Cells.AddRange(new XRTableCell[] { xrTableCell34, xrTableCell36 });
            xrTableRow10.Name = "xrTableRow10";
            xrTableRow10.Weight = 1D;
            // 
            // xrTableCell34
            // 
            xrTableCell34.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.StylePriority.UseFont = false;
            xrTableCell34.StylePriority.UseTextAlignment = false;
            xrTableCell34.Text = "Satış Tarih :";
            xrTableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell34.Weight = 1D;
            // 
            // xrTableCell36
            // 
            xrTableCell36.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SaleDate]") });
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.StylePriority.UseTextAlignment = false;
            xrTableCell36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell36.TextFormatString = "{0:dd.MM.yyyy}";
            xrTableCell36.Weight = 9.9970967508452767D;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell3, xrTableCell38 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 1D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            xrTableCell3.Text = "Operatör :";
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell3.Weight = 0.99999999205492381D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Operator.OperatorCode]") });
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.StylePriority.UseTextAlignment = false;
            xrTableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell38.Weight = 9.9970967587903523D;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell26, xrTableCell27 });
            xrTableRow7.Name = "xrTableRow7";
            xrTableRow7.Weight = 1D;
            // 
            // xrTableCell26
            // 
            xrTableCell26.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.StylePriority.UseFont = false;
            xrTableCell26.StylePriority.UseTextAlignment = false;
            xrTableCell26.Text = "Açıklama :";
            xrTableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell26.Weight = 1D;
            // 
            // xrTableCell27
            // 
            xrTableCell27.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Remark]") });
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.StylePriority.UseTextAlignment = false;
            xrTableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell27.Weight = 9.9970967508452767D;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 0F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 1F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(OnlyTransfer);
            // 
            // ReportHeader
            // 
            ReportHeader.HeightF = 22.91667F;
            ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { xrPageInfo1, xrLabel1, xrPictureBox1 });
            PageHeader.HeightF = 90F;
            PageHeader.Name = "PageHeader";
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(997.2501F, 0F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new SizeF(118.75F, 23F);
            xrPageInfo1.TextFormatString = "{0:dd.MM.yyyy HH:mm}";
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(313.5417F, 24.04167F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new SizeF(531.25F, 23F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "ONLY TRANSFER VOUCHER";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(146.875F, 90F);
            xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new Band[] { Detail1, ReportFooter });
            DetailReport.DataMember = "OnlyTransferCustomers";
            DetailReport.DataSource = bindingSource1;
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            Detail1.Controls.AddRange(new XRControl[] { xrTable3 });
            Detail1.HeightF = 25.50011F;
            Detail1.Name = "Detail1";
            // 
            // xrTable3
            // 
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow5 });
            xrTable3.SizeF = new SizeF(1116F, 18F);
            xrTable3.StylePriority.UseTextAlignment = false;
            xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new XRTableCell[] { xrTableCell29, xrTableCell15, xrTableCell16, xrTableCell17, xrTableCell18, xrTableCell32, xrTableCell33, xrTableCell35, xrTableCell20, xrTableCell30, xrTableCell25, xrTableCell21 });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Weight = 1D;
            // 
            // xrTableCell29
            // 
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.StylePriority.UseTextAlignment = false;
            xrSummary1.FormatString = "{0:#)}";
            xrSummary1.Func = SummaryFunc.RecordNumber;
            xrSummary1.Running = SummaryRunning.Page;
            xrTableCell29.Summary = xrSummary1;
            xrTableCell29.Text = "xrTableCell29";
            xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell29.Weight = 0.14260104270703072D;
            // 
            // xrTableCell15
            // 
            xrTableCell15.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Customer.Code3]") });
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.StylePriority.UseTextAlignment = false;
            xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell15.Weight = 1.0669699366458116D;
            // 
            // xrTableCell16
            // 
            xrTableCell16.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Customer.Age]") });
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.StylePriority.UseTextAlignment = false;
            xrTableCell16.Text = "Yaş";
            xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell16.Weight = 0.17285468681450228D;
            // 
            // xrTableCell17
            // 
            xrTableCell17.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Customer.BirthDate]") });
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.StylePriority.UseTextAlignment = false;
            xrTableCell17.Text = "Doğum Tarihi";
            xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell17.TextFormatString = "{0:dd.MM.yyyy}";
            xrTableCell17.Weight = 0.37072775883710973D;
            // 
            // xrTableCell18
            // 
            xrTableCell18.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ArrTransferDate]") });
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.StylePriority.UseTextAlignment = false;
            xrTableCell18.Text = "Gidiş";
            xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell18.TextFormatString = "{0:dd.MM.yyyy}";
            xrTableCell18.Weight = 0.3707289763359991D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DepTransferDate]") });
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.StylePriority.UseTextAlignment = false;
            xrTableCell20.Text = "Dönüş";
            xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell20.TextFormatString = "{0:dd.MM.yyyy}";
            xrTableCell20.Weight = 0.4402367068734484D;
            // 
            // xrTableCell21
            // 
            xrTableCell21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Customer.Code2]") });
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.StylePriority.UseTextAlignment = false;
            xrTableCell21.Text = "Türü";
            xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell21.Weight = 0.36385115750288166D;
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new XRControl[] { xrTable14 });
            ReportFooter.HeightF = 190F;
            ReportFooter.Name = "ReportFooter";
            // 
            // xrTable14
            // 
            xrTable14.LocationFloat = new DevExpress.Utils.PointFloat(0F, 97.29163F);
            xrTable14.Name = "xrTable14";
            xrTable14.Rows.AddRange(new XRTableRow[] { xrTableRow16, xrTableRow18, xrTableRow17, xrTableRow19, xrTableRow20 });
            xrTable14.SizeF = new SizeF(768.2137F, 92.70837F);
            // 
            // xrTableRow16
            // 
            xrTableRow16.Cells.AddRange(new XRTableCell[] { xrTableCell71, UnvanxrTableCell72 });
            xrTableRow16.Name = "xrTableRow16";
            xrTableRow16.Weight = 1D;
            // 
            // xrTableCell71
            // 
            xrTableCell71.Name = "xrTableCell71";
            xrTableCell71.StylePriority.UseTextAlignment = false;
            xrTableCell71.Text = "Unvan:";
            xrTableCell71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell71.Weight = 0.20587643405470732D;
            // 
            // UnvanxrTableCell72
            // 
            UnvanxrTableCell72.Name = "UnvanxrTableCell72";
            UnvanxrTableCell72.Weight = 2.7941235659452928D;
            // 
            // xrTableRow18
            // 
            xrTableRow18.Cells.AddRange(new XRTableCell[] { xrTableCell77, AdresxrTableCell78 });
            xrTableRow18.Name = "xrTableRow18";
            xrTableRow18.Weight = 1D;
            // 
            // xrTableCell77
            // 
            xrTableCell77.Name = "xrTableCell77";
            xrTableCell77.StylePriority.UseTextAlignment = false;
            xrTableCell77.Text = "Adres:";
            xrTableCell77.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell77.Weight = 0.2058765268689513D;
            // 
            // AdresxrTableCell78
            // 
            AdresxrTableCell78.Name = "AdresxrTableCell78";
            AdresxrTableCell78.Weight = 2.7941234731310485D;
            // 
            // xrTableRow17
            // 
            xrTableRow17.Cells.AddRange(new XRTableCell[] { xrTableCell74, TelxrTableCell75, xrTableCell75, xrTableCell40 });
            xrTableRow17.Name = "xrTableRow17";
            xrTableRow17.Weight = 1D;
            // 
            // xrTableCell74
            // 
            xrTableCell74.Name = "xrTableCell74";
            xrTableCell74.StylePriority.UseTextAlignment = false;
            xrTableCell74.Text = "Telefon:";
            xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell74.Weight = 0.2058765268689513D;
            // 
            // TelxrTableCell75
            // 
            TelxrTableCell75.Name = "TelxrTableCell75";
            TelxrTableCell75.Weight = 1.3970617365655242D;
            // 
            // xrTableCell75
            // 
            xrTableCell75.Name = "xrTableCell75";
            xrTableCell75.StylePriority.UseTextAlignment = false;
            xrTableCell75.Text = "Iban:";
            xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell75.Weight = 0.34055735350933137D;
            // 
            // xrTableCell40
            // 
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.Weight = 1.0565043830561927D;
            // 
            // xrTableRow19
            // 
            xrTableRow19.Cells.AddRange(new XRTableCell[] { xrTableCell80, FaksxrTableCell81, xrTableCell78, VerNoxrTableCell86 });
            xrTableRow19.Name = "xrTableRow19";
            xrTableRow19.Weight = 1D;
            // 
            // xrTableCell80
            // 
            xrTableCell80.Name = "xrTableCell80";
            xrTableCell80.StylePriority.UseTextAlignment = false;
            xrTableCell80.Text = "Faks:";
            xrTableCell80.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell80.Weight = 0.2058765268689513D;
            // 
            // FaksxrTableCell81
            // 
            FaksxrTableCell81.Name = "FaksxrTableCell81";
            FaksxrTableCell81.Weight = 1.3970617365655242D;
            // 
            // xrTableCell78
            // 
            xrTableCell78.Name = "xrTableCell78";
            xrTableCell78.StylePriority.UseTextAlignment = false;
            xrTableCell78.Text = "Vergi No:";
            xrTableCell78.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell78.Weight = 0.34055756071477655D;
            // 
            // VerNoxrTableCell86
            // 
            VerNoxrTableCell86.Name = "VerNoxrTableCell86";
            VerNoxrTableCell86.Weight = 1.0565041758507476D;
            // 
            // xrTableRow20
            // 
            xrTableRow20.Cells.AddRange(new XRTableCell[] { xrTableCell83, EmailxrTableCell84, xrTableCell81, VerDaxrTableCell87 });
            xrTableRow20.Name = "xrTableRow20";
            xrTableRow20.Weight = 1D;
            // 
            // xrTableCell83
            // 
            xrTableCell83.Name = "xrTableCell83";
            xrTableCell83.StylePriority.UseTextAlignment = false;
            xrTableCell83.Text = "E-Mail:";
            xrTableCell83.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell83.Weight = 0.2058765268689513D;
            // 
            // EmailxrTableCell84
            // 
            EmailxrTableCell84.Name = "EmailxrTableCell84";
            EmailxrTableCell84.Weight = 1.3970617365655242D;
            // 
            // xrTableCell81
            // 
            xrTableCell81.Name = "xrTableCell81";
            xrTableCell81.StylePriority.UseTextAlignment = false;
            xrTableCell81.Text = "Vergi Dairesi:";
            xrTableCell81.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell81.Weight = 0.34055756071477655D;
            // 
            // VerDaxrTableCell87
            // 
            VerDaxrTableCell87.Name = "VerDaxrTableCell87";
            VerDaxrTableCell87.Weight = 1.0565041758507476D;
            // 
            // toplam
            // 
            toplam.DataMember = "OnlyTransferCustomers";
            toplam.Expression = "[OnlyTransferCustomers.ArrTransferPrice]+[OnlyTransferCustomers.DepTransferPrice]";
            toplam.Name = "toplam";
            // 
            // xrTableCell32
            // 
            xrTableCell32.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ArrRemark]") });
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.StylePriority.UseTextAlignment = false;
            xrTableCell32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell32.Weight = 0.37589772967054513D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ArrToHotelName]") });
            xrTableCell33.Multiline = true;
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.StylePriority.UseTextAlignment = false;
            xrTableCell33.Text = "To";
            xrTableCell33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell33.Weight = 0.71387810486552636D;
            // 
            // xrTableCell35
            // 
            xrTableCell35.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Customer].[Code1]") });
            xrTableCell35.Multiline = true;
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.StylePriority.UseTextAlignment = false;
            xrTableCell35.Text = "Türü";
            xrTableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell35.Weight = 0.33148629450821043D;
            // 
            // xrTableCell30
            // 
            xrTableCell30.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DepFromHotelName]") });
            xrTableCell30.Multiline = true;
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.StylePriority.UseTextAlignment = false;
            xrTableCell30.Text = "From";
            xrTableCell30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell30.Weight = 0.814057363124645D;
            // 
            // xrTableCell25
            // 
            xrTableCell25.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DepRemark]") });
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.StylePriority.UseTextAlignment = false;
            xrTableCell25.Text = "xrTableCell25";
            xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell25.Weight = 0.37468499281956547D;
            // 
            // _041_OnlyTransferVoucher
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, ReportHeader, PageHeader, DetailReport });
            CalculatedFields.AddRange(new CalculatedField[] { toplam });
            DataSource = bindingSource1;
            Font = new Font("Tahoma", 8F);
            Landscape = true;
            Margins = new System.Drawing.Printing.Margins(25, 28, 0, 1);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            Version = "20.2";
            BeforePrint += _035_OnlyTransferProforma_BeforePrint;
            ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable14).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }

        #endregion Designer generated code
    }
}
