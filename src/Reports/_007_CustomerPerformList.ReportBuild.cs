/*
 * Builds and previews one of four guide and store performance reports from the filters on this
 * form. A single click handler reads every lookup and date filter, then uses the value of
 * barEditItem1 to pick which report to build. Each branch creates a new report object and writes
 * the date ranges into its header cells. It then fetches rows from BelteTixMain.rClient, using
 * connection settings read from the application config, and computes any summary cells. Last, it
 * binds the rows, adds or clears the Logo parameter and opens the report in a ReportPreview window
 * owned by this form's owner.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class _007_CustomerPerformList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs when the button is clicked. The chosen report is fetched and built synchronously on
        /// the UI thread, so the form stays busy until the service call returns.
        /// </summary>
        private void simpleButton1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // The language is stored on the shared BelteTixMain before any report object is
            // created below.
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);

            // Each lookup with nothing selected has a null EditValue, which becomes 0 here. The
            // thirteen ids are passed in this exact order to every service call below.
            int SellUserID = Convert.ToInt32(SellGuideLookUpEdit.EditValue ?? 0);
            int tourId = Convert.ToInt32(TourLookupEdit.EditValue ?? 0);
            int tourGroupId = Convert.ToInt32(TurGrouplookUpEdit1.EditValue ?? 0);
            int packetTourId = Convert.ToInt32(PacketlookUpEdit1.EditValue ?? 0);
            int bolgeId = Convert.ToInt32(TourTypelookUpEdit1.EditValue ?? 0);
            int hotelId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue ?? 0);
            int hotelGroupId = Convert.ToInt32(HotelGrouplookUpEdit1.EditValue ?? 0);
            int operaturId = Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0);
            int operaturGroupId = Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0);
            int tourandtravelId = Convert.ToInt32(subRegionLookUpEdit.EditValue ?? 0);
            int tourandtravelGroupId = Convert.ToInt32(BolgeGrplookUpEdit1.EditValue ?? 0);
            int tourandtravelSellId = Convert.ToInt32(SellRegionlookUpEdit2.EditValue ?? 0);
            int tourandtravelSellGroupId = Convert.ToInt32(SellRegionGrouplookUpEdit3.EditValue ?? 0);
            // DateTime is read straight from each date editor. An editor left blank gives its
            // DateTime default rather than null, so every range is always sent.
            DateTime ciDate1 = cidateEdit1.DateTime;
            DateTime ciDate2 = cidateEdit2.DateTime;
            DateTime coDate1 = codateEdit1.DateTime;
            DateTime coDate2 = codateEdit2.DateTime;
            DateTime tourDate1, tourDate2;
            DateTime sellDate1 = SelDate1dateEdit6.DateTime;
            DateTime sellDate2 = SellDate2dateEdit5.DateTime;
            // The tour dates are read here like the others. Only the hotel report prints them in
            // its header, but every query receives them.
            tourDate1 = tddateEdit1.DateTime;
            tourDate2 = tddateEdit2.DateTime;

            List<string> codes = new List<string>();
            string code1;
            // A value chosen in the lookup wins over typed text. For example, an empty lookup and
            // "ABC" typed in the text box give "ABC", while a lookup value gives that value
            // whatever the text box holds.
            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
            {
                code1 = code1TextEdit.Text ?? "";
            }
            else
            {
                code1 = Convert.ToString(code1LookUpEdit.EditValue ?? "");
            }
            string code2;
            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
            {
                code2 = code2TextEdit.Text ?? "";
            }
            else
            {
                code2 = Convert.ToString(code2LookUpEdit.EditValue ?? "");
            }
            string code3;
            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
            {
                code3 = code3TextEdit.Text ?? "";
            }
            else
            {
                code3 = Convert.ToString(code3LookUpEdit.EditValue ?? "");
            }
            // The list holds code1, code2 and code3 in positions 0, 1 and 2. Empty entries are
            // kept, so it always has three items.
            codes.Add(code1);
            codes.Add(code2);
            codes.Add(code3);
            #region Rehber Performans Raporu

            // The value of barEditItem1 selects the report: 0 guide, 1 guide hotel, 2 guide flight
            // occupancy and 3 store shopping. A null value counts as 0, and a value outside 0 to 3
            // matches no branch, so nothing is shown.
            if (Convert.ToInt32(barEditItem1.EditValue ?? 0) == 0)
            {
                // The header shows the year of the first check-in date only, the check-in range
                // and the sale range.
                _007_GuidePerfomReport xRep = new _007_GuidePerfomReport();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.yearxrTableCell45).Text = ciDate1.Year.ToString();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.GirisxrTableCell44).Text = ciDate1.ToShortDateString() + "-" + ciDate2.ToShortDateString();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.TourxrTableCell46).Text = sellDate1.ToShortDateString() + "-" + sellDate2.ToShortDateString();

                // The last five arguments are the PerformanceReport* connection settings and
                // seciliServis. A missing config key is passed as null.
                List<BelteTix.Data.GuidePerform> guidePerformances = BelteTixMain.rClient.GetGuidePerform(SellUserID, tourId, tourGroupId, packetTourId, bolgeId,
                   hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, ciDate1, ciDate2, coDate1, coDate2, tourDate1, tourDate2, sellDate1, sellDate2, ConfigurationManager.AppSettings["PerformanceReportServer"], ConfigurationManager.AppSettings["PerformanceReportDatabase"], ConfigurationManager.AppSettings["PerformanceReportUser"], ConfigurationManager.AppSettings["PerformanceReportPassword"], seciliServis);
                // The totals step gets the list and the report before the list is bound as
                // DataSource.
                calctotalsReh(guidePerformances, xRep);
                xRep.DataSource = guidePerformances;
                marqueeProgressBarControl1.Visible = true;
                try
                {
                    marqueeProgressBarControl1.Visible = false;
                    // Each click creates a new preview window. It takes this form's Owner rather
                    // than this form as its owner.
                    ReportPreview rp = new ReportPreview();
                    rp.Owner = this.Owner;
                    // The report object is new on every click, so the hidden Logo parameter with
                    // value 1 is added at most once per report.
                    if (LogocheckEdit1.Checked)
                    {
                        DevExpress.XtraReports.Parameters.Parameter parameter1 = new DevExpress.XtraReports.Parameters.Parameter();
                        parameter1.Name = "Logo";
                        parameter1.Value = 1;
                        parameter1.Visible = false;
                        xRep.Parameters.Add(parameter1);
                    }
                    else
                    {
                        // Clear removes every parameter on the report, including any the report
                        // defined itself, and not only Logo.
                        xRep.Parameters.Clear();
                    }
                    // The window title comes from kelimeKontrol, which is given this form's Name
                    // and a report label.
                    rp.Show(xRep,BelteTixMain.kelimeKontrol(Name,"Rehber Performans",false));
                }
                catch (Exception ex)
                {
                    marqueeProgressBarControl1.Visible = false;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            #endregion
            #region Rehber Otel Performans Raporu

            if (Convert.ToInt32(barEditItem1.EditValue ?? 0) == 1)
            {
                // Unlike the guide report, this header's third cell shows the tour date range
                // rather than the sale range.
                _007_GuidePerfomHotelReport xRep = new _007_GuidePerfomHotelReport();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.yearxrTableCell45).Text = ciDate1.Year.ToString();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.GirisxrTableCell44).Text = ciDate1.ToShortDateString() + "-" + ciDate2.ToShortDateString();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.TourxrTableCell46).Text =tourDate1.ToShortDateString() + "-" + tourDate2.ToShortDateString();
                // This query reads the HotelPerformanceReport* settings, while the other three
                // reports read the PerformanceReport* settings.
                List<BelteTix.Data.GuidePerformHotel> guidePerformances = BelteTixMain.rClient.GetGuidePerformHotel(SellUserID, tourId, tourGroupId, packetTourId, bolgeId,
                   hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, ciDate1, ciDate2, coDate1, coDate2, tourDate1, tourDate2, sellDate1, sellDate2, ConfigurationManager.AppSettings["HotelPerformanceReportServer"], ConfigurationManager.AppSettings["HotelPerformanceReportDatabase"], ConfigurationManager.AppSettings["HotelPerformanceReportUser"], ConfigurationManager.AppSettings["HotelPerformanceReportPassword"], seciliServis);
                // calctotals is given the hotel rows and report before binding, just as the guide
                // branch calls calctotalsReh.
                calctotals(guidePerformances, xRep);
                xRep.DataSource = guidePerformances;
                marqueeProgressBarControl1.Visible = true;
                try
                {
                    marqueeProgressBarControl1.Visible = false;
                    ReportPreview rp = new ReportPreview();
                    rp.Owner = this.Owner;
                    if (LogocheckEdit1.Checked)
                    {
                        DevExpress.XtraReports.Parameters.Parameter parameter1 = new DevExpress.XtraReports.Parameters.Parameter();
                        parameter1.Name = "Logo";
                        parameter1.Value = 1;
                        parameter1.Visible = false;
                        xRep.Parameters.Add(parameter1);
                    }
                    else
                    {
                        xRep.Parameters.Clear();
                    }
                    rp.Show(xRep, BelteTixMain.kelimeKontrol(Name, "Rehber Performans Otel", false));
                }
                catch (Exception ex)
                {
                    marqueeProgressBarControl1.Visible = false;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            #endregion

            #region Rehber Uçak Doluluk Performans Raporu

            if (Convert.ToInt32(barEditItem1.EditValue ?? 0) == 2)
            {
                // The year goes into a label here, not a table cell, and still comes only from the
                // first check-in date.
                _007_GuideFlyPerReport xRep = new _007_GuideFlyPerReport();
                xRep.YearxrLabel2.Text = ciDate1.Year.ToString();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.cixrTableCell1).Text = ciDate1.ToShortDateString() + "-" + ciDate2.ToShortDateString();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.SellxrTableCell3).Text = sellDate1.ToShortDateString() + "-" + sellDate2.ToShortDateString();

                List<BelteTix.Data.GuideFlyRep> guidePerformances = BelteTixMain.rClient.GetGuideFlyRep(SellUserID, tourId, tourGroupId, packetTourId, bolgeId,
                   hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, ciDate1, ciDate2, coDate1, coDate2, tourDate1, tourDate2, sellDate1, sellDate2, ConfigurationManager.AppSettings["PerformanceReportServer"], ConfigurationManager.AppSettings["PerformanceReportDatabase"], ConfigurationManager.AppSettings["PerformanceReportUser"], ConfigurationManager.AppSettings["PerformanceReportPassword"], seciliServis);

                // With no rows the user sees a message and the handler returns, so no preview
                // opens.
                if (guidePerformances.Count() == 0)
                {
                    XtraMessageBox.Show("Kriterlere Uygun Kayıt Bulunamadı");
                    return;
                }
                // These five sums feed the footer percentages. Sum skips null values.
                double? sumATotal = guidePerformances.Sum(p => p.ATotal);
                double? sumTotal = guidePerformances.Sum(p => p.TotalPax);
                double? sumIsrYpax = guidePerformances.Sum(p => p.ISRPax);
                double? sumISTPax = guidePerformances.Sum(p => p.ISTPax);
                double? sumCYPax = guidePerformances.Sum(p => p.CYPPax);

                // The guard keeps a zero total out of the divisions. When it fails, the four
                // footer cells keep their designer text.
                if (sumATotal > 0)
                {
                    // Each value is a share of the ATotal sum. For example, 30 ISR pax out of 120
                    // gives 25. Math.Round to 0 places uses banker's rounding, so 12.5 prints as
                    // 12.
                    double? IsrYperc = (sumIsrYpax / sumATotal) * 100;
                    double? IstYperc = (sumISTPax / sumATotal) * 100;
                    double? CypYperc = (sumCYPax / sumATotal) * 100;

                    // The average is computed in decimal. For example, a TotalPax sum of 90 over
                    // 120 gives 75.
                    decimal? Avperc = ((decimal?)sumTotal / (decimal?)sumATotal) * 100;

                    ((DevExpress.XtraReports.UI.XRTableCell)xRep.ISRxrTableCell36).Text = Math.Round((decimal)IsrYperc, 0).ToString();
                    ((DevExpress.XtraReports.UI.XRTableCell)xRep.ISTxrTableCell36).Text = Math.Round((decimal)IstYperc, 0).ToString();
                    ((DevExpress.XtraReports.UI.XRTableCell)xRep.CypxrTableCell36).Text = Math.Round((decimal)CypYperc, 0).ToString();
                    ((DevExpress.XtraReports.UI.XRTableCell)xRep.AvxrTableCell36).Text = Math.Round((decimal)Avperc, 0).ToString();
                }
                // The rows are bound after the footer text is set. Footer cells that were skipped
                // still show whatever the designer set.
                xRep.DataSource = guidePerformances;
                marqueeProgressBarControl1.Visible = true;
                try
                {
                    marqueeProgressBarControl1.Visible = false;
                    ReportPreview rp = new ReportPreview();
                    rp.Owner = this.Owner;
                    if (LogocheckEdit1.Checked)
                    {
                        DevExpress.XtraReports.Parameters.Parameter parameter1 = new DevExpress.XtraReports.Parameters.Parameter();
                        parameter1.Name = "Logo";
                        parameter1.Value = 1;
                        parameter1.Visible = false;
                        xRep.Parameters.Add(parameter1);
                    }
                    else
                    {
                        xRep.Parameters.Clear();
                    }
                    rp.Show(xRep, BelteTixMain.kelimeKontrol(Name, "Rehber Performans Uçak", false));
                }
                catch (Exception ex)
                {
                    marqueeProgressBarControl1.Visible = false;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            #endregion

            #region Mağaza Alışveriş Raporu

            if (Convert.ToInt32(barEditItem1.EditValue ?? 0) == 3)
            {
                // The store report has no year cell. Its header shows only the check-in and sale
                // ranges.
                _007_StoreShopRep xRep = new _007_StoreShopRep();

                ((DevExpress.XtraReports.UI.XRTableCell)xRep.cixrTableCell1).Text = ciDate1.ToShortDateString() + "-" + ciDate2.ToShortDateString();
                ((DevExpress.XtraReports.UI.XRTableCell)xRep.selldatexrTableCell2).Text = SelDate1dateEdit6.DateTime.ToShortDateString() + "-" + SellDate2dateEdit5.DateTime.ToShortDateString();

                // This call takes no seciliServis argument, unlike the other three reports.
                List<BelteTix.Data.StoreShopRep> guidePerformances = BelteTixMain.rClient.GetStoreShopRep(SellUserID, tourId, tourGroupId, packetTourId, bolgeId,
                   hotelId, hotelGroupId, operaturId, operaturGroupId, tourandtravelId, tourandtravelGroupId, tourandtravelSellId, tourandtravelSellGroupId, ciDate1, ciDate2, coDate1, coDate2, tourDate1, tourDate2, sellDate1, sellDate2, ConfigurationManager.AppSettings["PerformanceReportServer"], ConfigurationManager.AppSettings["PerformanceReportDatabase"], ConfigurationManager.AppSettings["PerformanceReportUser"], ConfigurationManager.AppSettings["PerformanceReportPassword"]);


                // An empty result shows a message and skips everything else, including the
                // preview.
                if (guidePerformances.Count() == 0)
                {
                    XtraMessageBox.Show("Kriterlere Uygun Kayıt Bulunamadı");
                }
                else
                {
                    double? ATot = guidePerformances.Sum(p => p.ATotal);
                    // All summary cells depend on a positive ATotal sum. When it is zero, the rows
                    // are still bound and shown, but the summary cells stay unchanged.
                    if (ATot > 0 && ATot!=null)
                    {
                        double? STot = guidePerformances.Sum(p => p.STotal);
                        decimal? Rev = guidePerformances.Sum(p => p.Revenue);
                        int? YetE = guidePerformances.Sum(p => p.LGroup);
                        int? YetG = guidePerformances.Sum(p => p.Lind);
                        int? YetO = guidePerformances.Sum(p => p.LOtels);
                        int? YetJ = guidePerformances.Sum(p => p.JGroup);
                        int? YetJE = guidePerformances.Sum(p => p.Jind);
                        int? YetJO = guidePerformances.Sum(p => p.JOtels);
                        int? YetT = guidePerformances.Sum(p => p.Adult);
                        int? YetTE = guidePerformances.Sum(p => p.TGroup);
                        int? YetTG = guidePerformances.Sum(p => p.Tind);



                        // SOM is the STotal share of ATotal in percent. For example, 45 out of 90
                        // gives 50.00.
                        double? SOM = Convert.ToDouble((Convert.ToDouble(STot) / Convert.ToDouble(ATot)) * 100);
                        // RevOrt is revenue per unit of ATotal, not a percentage. For example,
                        // 1800 over 90 gives 20.00.
                        double? RevOrt = Convert.ToDouble(Convert.ToDouble(Rev) / Convert.ToDouble(ATot));

                        // All the shares below are percentages of the Adult sum. For example, 12
                        // out of 80 gives 15.00. With an Adult sum of zero, the double result is
                        // NaN or infinity, and those cells keep their designer text.
                        double? YET2E = Convert.ToDouble((Convert.ToDouble(YetE) / Convert.ToDouble(YetT)) * 100);
                        double? YET2G = Convert.ToDouble((Convert.ToDouble(YetG) / Convert.ToDouble(YetT)) * 100);
                        double? YET2O = Convert.ToDouble((Convert.ToDouble(YetO) / Convert.ToDouble(YetT)) * 100);
                        double? YETJE = Convert.ToDouble((Convert.ToDouble(YetJ) / Convert.ToDouble(YetT)) * 100);
                        double? YETJE2 = Convert.ToDouble((Convert.ToDouble(YetJE) / Convert.ToDouble(YetT)) * 100);
                        double? YETJO = Convert.ToDouble((Convert.ToDouble(YetJO) / Convert.ToDouble(YetT)) * 100);
                        double? YETTGrp = Convert.ToDouble((Convert.ToDouble(YetTE) / Convert.ToDouble(YetT)) * 100);
                        double? YETTind = Convert.ToDouble((Convert.ToDouble(YetTG) / Convert.ToDouble(YetT)) * 100);

                        ((DevExpress.XtraReports.UI.XRTableCell)xRep.ort1xrTableCell67).Text = Math.Round((decimal)SOM, 2).ToString();
                        ((DevExpress.XtraReports.UI.XRTableCell)xRep.PPxrTableCell67).Text = Math.Round((decimal)RevOrt, 2).ToString();
                        // Only the Adult shares are guarded here. SOM and RevOrt were already
                        // written under the ATotal check.
                        if (YetT > 0)
                        {
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtL0xrTableCell67).Text = Math.Round((decimal)YET2E, 2).ToString();
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtL1xrTableCell67).Text = Math.Round((decimal)YET2G, 2).ToString();
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtL2xrTableCell67).Text = Math.Round((decimal)YET2O, 2).ToString();
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtJxrTableCell67).Text = Math.Round((decimal)YETJE, 2).ToString();
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtJ1xrTableCell67).Text = Math.Round((decimal)YETJE2, 2).ToString();
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtJ2xrTableCell67).Text = Math.Round((decimal)YETJO, 2).ToString();
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtT0xrTableCell67).Text = Math.Round((decimal)YETTGrp, 2).ToString();
                            ((DevExpress.XtraReports.UI.XRTableCell)xRep.OrtT1xrTableCell67).Text = Math.Round((decimal)YETTind, 2).ToString();
                        }
                    }
                    // Binding happens whether or not the summary block ran, so rows with a zero
                    // ATotal sum still reach the preview.
                    xRep.DataSource = guidePerformances;
                    marqueeProgressBarControl1.Visible = true;
                    try
                    {
                        marqueeProgressBarControl1.Visible = false;
                        ReportPreview rp = new ReportPreview();
                        rp.Owner = this.Owner;
                        if (LogocheckEdit1.Checked)
                        {
                            DevExpress.XtraReports.Parameters.Parameter parameter1 = new DevExpress.XtraReports.Parameters.Parameter();
                            parameter1.Name = "Logo";
                            parameter1.Value = 1;
                            parameter1.Visible = false;
                            xRep.Parameters.Add(parameter1);
                        }
                        else
                        {
                            xRep.Parameters.Clear();
                        }
                        // The title is built from the same label text that the flight report uses.
                        rp.Show(xRep, BelteTixMain.kelimeKontrol(Name, "Rehber Performans Uçak",false));
                    }
                    catch (Exception ex)
                    {
                        marqueeProgressBarControl1.Visible = false;
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            #endregion
        }
    }
}
