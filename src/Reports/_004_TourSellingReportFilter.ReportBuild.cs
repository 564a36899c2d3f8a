/*
 * Builds and previews one of two tour reports from the filter controls on this form, and saves
 * each filter control's value to the current user's registry. Getir reads the lookups, date edits,
 * radio group and check boxes, then branches on kategori. For 4 it calls GetSellingTourReport and
 * may fold the rows into per-region, currency and tour totals. For 40 it calls GetTourTicketList.
 * Either branch may load a saved layout chosen in barEditItem1, set the hidden "Logo" parameter
 * and open a ReportPreview. SetRegedit writes the value of a supported editor under its own name
 * suffixed with kategori, through SaveRegValue.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using BelteTix.Data;
using BelteTix.Integrations;
using BelteTix.WebApiClient;
using Renlator.Library;
using BelteTix.Data;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class _004_TourSellingReportFilter : XtraForm
    {
        /// <summary>
        /// Writes one named value under HKCU\Software\BelteTix. The value's .NET type decides the
        /// registry type, so strings become REG_SZ and boxed Int32 values become DWORD. The key is
        /// opened writable and is released by the using block.
        /// </summary>
        private void SaveRegValue(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + "BelteTix", true))
            {
                key.SetValue(name, value);
            }
        }
        /// <summary>
        /// Persists one filter control's value under HKCU\Software\BelteTix, keyed by the control's
        /// Name plus "_" plus kategori, so the sales report (4) and the quotation report (40) keep
        /// separate saved choices. The control type is matched exactly, so a subclass of any listed
        /// editor is not saved.
        /// </summary>
        void SetRegedit(object owner)
        {
            //Kayıtlar yapılıyoooruuukk

            if (owner.GetType() == typeof(RadioGroup))
            {
                // SelectedIndex is -1 when no item is chosen. That case is stored as "0", the same
                // as picking the first item.
                if (((RadioGroup)owner).SelectedIndex != -1)
                {
                    SaveRegValue(((Control)((RadioGroup)owner)).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex.ToString());
                }
                else
                {
                    SaveRegValue(((Control)((RadioGroup)owner)).Name + "_" + kategori.ToString(), "0");
                }
            }
            if (owner.GetType() == typeof(LookUpEdit))
            {

                // A non-null EditValue is written as-is here. Unlike the GridLookUpEdit and BarEditItem
                // branches, it is not converted to a string first.
                SaveRegValue(((Control)((LookUpEdit)owner)).Name + "_" + kategori.ToString(), ((LookUpEdit)owner).EditValue ?? "");
            }
            // A checked box is stored as "1" and an unchecked one as "0".
            if (owner.GetType() == typeof(CheckEdit))
            {
                if (((CheckEdit)owner).Checked)
                {
                    SaveRegValue(((Control)((CheckEdit)owner)).Name + "_" + kategori.ToString(), "1");
                }
                else
                {
                    SaveRegValue(((Control)((CheckEdit)owner)).Name + "_" + kategori.ToString(), "0");
                }
            }
            // A null EditValue is stored as an empty string. Any other value is passed to the
            // registry in its own type.
            if (owner.GetType() == typeof(SearchLookUpEdit))
            {
                SaveRegValue(((Control)((SearchLookUpEdit)owner)).Name + "_" + kategori.ToString(), ((SearchLookUpEdit)owner).EditValue ?? "");
            }

            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                SaveRegValue(((Control)((CheckedComboBoxEdit)owner)).Name + "_" + kategori.ToString(), ((CheckedComboBoxEdit)owner).EditValue ?? "");
            }
            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                // Convert.ToString turns a null EditValue into "", so this branch always stores a
                // string.
                SaveRegValue(((Control)((GridLookUpEdit)owner)).Name + "_" + kategori.ToString(), Convert.ToString(((GridLookUpEdit)owner).EditValue));
            }
            if (owner.GetType() == typeof(BarEditItem))
            {
                // A null EditValue is replaced with "0" on the bar item itself. The visible editor
                // therefore also shows 0 after saving, not just the stored value.
                if (((BarEditItem)owner).EditValue == null)
                {
                    ((BarEditItem)owner).EditValue = "0";
                }
                SaveRegValue(((BarItem)((BarEditItem)owner)).Name + "_" + kategori.ToString(), Convert.ToString(((BarEditItem)owner).EditValue) ?? "0");
            }
        }

        /// <summary>
        /// Builds and shows the report for the current kategori. Each branch runs the same steps:
        /// read filters, fetch rows, bind them, load a layout, set parameters, then preview.
        /// Failures are caught and shown as a message box.
        /// </summary>
        void Getir()
        {
            // An unset kategori (0) defaults to 4, so the tour sales branch runs.
            if (kategori == 0)
                kategori = 4;

            // Normalises the layout selector to 0 when it is null, empty, or holds a bare object
            // whose string form is "System.Object". The later Convert.ToInt32 check then skips
            // loading a saved layout instead of failing on such a value.
            if (barEditItem1.EditValue == null || Convert.ToString(barEditItem1.EditValue) == "System.Object" || Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }

            if (kategori == 4)
            {

                // The marquee bar is shown while the service call runs. It is hidden again on
                // success before the preview opens, and on failure in the catch block.
                marqueeProgressBarControl1.Visible = true;
                _004_TourSellingReport xrep = new _004_TourSellingReport();
                try
                {

                    // ItemIndex below 0 means no row is selected in the lookup, and 0 is sent for
                    // that filter. Otherwise the selected key is converted to int.
                    int tour = TourLookupEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(TourLookupEdit.EditValue);
                    int subregion = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);

                    int tourgrp = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
                    int bolgegrp = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
                    int hotelgrp = OtelGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(OtelGrplookUpEdit1.EditValue);
                    int operatorgrp = OperatorGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(OperatorGrplookUpEdit1.EditValue);

                    // Indices 0, 1 and 2 map directly to Cancels. Any other index, such as -1,
                    // leaves Cancels at whatever value it already held.
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        Cancels = 0;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        Cancels = 1;
                    }
                    if (radioGroup1.SelectedIndex == 2)
                    {
                        Cancels = 2;
                    }
                    // Convert.ToInt32 returns 0 for a null EditValue, so an empty seller or chief
                    // lookup is sent as 0.
                    int satan = Convert.ToInt32(SatansearchLookUpEdit1.EditValue);
                    int sef = Convert.ToInt32(SefsearchLookUpEdit2.EditValue);

                    DateTime tourdatebegin = TourDateBegin.DateTime;
                    DateTime tourdateend = TourDateEnd.DateTime;
                    DateTime bilettdatebegin = BiletdateBegin.DateTime;
                    DateTime biletdateend = BiletdateEnd.DateTime;
                    int OperatorId = Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0);
                    int HotelId = Convert.ToInt32(HotellookUpEdit1.EditValue ?? 0);
                    int Curr = Convert.ToInt32(CurrlookUpEdit1.EditValue ?? 0);
                    // The lookup's value wins when it is non-empty; otherwise the free-text box is
                    // used. For example, with an empty lookup and "ABC" typed in the text box,
                    // country is "ABC". The same rule applies to city and region.
                    string country = string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)) ? code1TextEdit.Text ?? "" : Convert.ToString(code1LookUpEdit.EditValue ?? "");
                    string city = string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)) ? code2TextEdit.Text ?? "" : Convert.ToString(code2LookUpEdit.EditValue ?? "");
                    string region = string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)) ? code3TextEdit.Text ?? "" : Convert.ToString(code3LookUpEdit.EditValue ?? "");

                    // The last argument is the checked combo's EditValue as a string, or "" when
                    // nothing is checked.
                    TourSellingReport = BelteTixMain.rClient.GetSellingTourReport(OperatorId, HotelId, tour, tourdatebegin, tourdateend, bilettdatebegin, biletdateend, subregion, Curr, country, city, region,
                        tourgrp, bolgegrp, operatorgrp, hotelgrp, Cancels, satan, sef, ((checkedComboBoxEdit2.EditValue) ?? "").ToString());
                    // When checkEdit1 is unchecked, the detail rows are collapsed per (Bolge,
                    // CurrencyCode, TourName). Counts and amounts are summed, and guide and
                    // operator names are blanked. For example, two rows with the same region,
                    // currency and tour holding Adult 3 and 2 become one row with Adult 5.
                    if (!checkEdit1.Checked)
                    {
                        TourSellingReport = TourSellingReport.GroupBy(cl => new
                        {
                            cl.Bolge,
                            cl.CurrencyCode,
                            cl.TourName

                        }).Select(g => new TourGuideSell
                        {
                            Adult = g.Sum(p => p.Adult),
                            TourName = g.Key.TourName,
                            GuideName = "",
                            Deleted = 0,
                            CurrencyCode = g.Key.CurrencyCode,
                            Bolge = g.Key.Bolge,
                            OperatorName = "",
                            Baby = g.Sum(p => (int?)p.Baby ?? 0),
                            CancelAdult = g.Sum(p => p.CancelAdult),
                            CancelBaby = g.Sum(p => p.CancelBaby),
                            CancelChild = g.Sum(p => p.CancelChild),
                            Child = g.Sum(p => p.Child),
                            iade = g.Sum(p => p.iade),
                            Komisyon = g.Sum(p => p.Komisyon),
                            Netprice = g.Sum(p => p.Netprice),
                            Tahsilat = g.Sum(p => p.Tahsilat),
                            TourPrice = g.Sum(p => p.TourPrice),
                           


                        }).ToList();
                        // The grouped rows carry no per-guide detail, so the report hides this
                        // cell. The detailed branch shows it again, because the report object is
                        // new on every call.
                        xrep.xrTableCell25.Visible = false;
                    }
                    else
                    {
                        xrep.xrTableCell25.Visible = true;
                    }
                    xrep.DataSource = TourSellingReport;
                    // A nonzero selector value is a recId in oReportList. The matching entry goes
                    // through oTool.checkReport, and its trimmed fileName under reportPath is
                    // loaded as the layout.
                    if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                    {
                        int reportId = Convert.ToInt32(barEditItem1.EditValue);
                        ReportInfo checkInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                        oTool.checkReport(checkInfo);
                        xrep.LoadLayout(BelteTixMain.reportPath + "\\" + checkInfo.fileName.Trim());

                    }



                    // A DateTime of year 1, month 1, day 1 is treated as an unset date edit. If
                    // either end is set, the "tur" parameter gets both ends as short dates joined
                    // by " - ". An unset end then shows as that minimum date. This runs after the
                    // layout load, so the parameter filled is the one in the report that is shown.
                    if (tourdatebegin != new DateTime(1, 1, 1) || tourdateend != new DateTime(1, 1, 1))
                    {
                        foreach (DevExpress.XtraReports.Parameters.Parameter para in xrep.Parameters)
                        {
                            if (para.Name == "tur")
                            {
                                para.Value = tourdatebegin.ToShortDateString() + " - " + tourdateend.ToShortDateString();
                            }
                        }
                    }



                    // Same rule for the ticket sale dates, which fill the "satis" parameter.
                    if (bilettdatebegin != new DateTime(1, 1, 1) || biletdateend != new DateTime(1, 1, 1))
                    {
                        foreach (DevExpress.XtraReports.Parameters.Parameter para in xrep.Parameters)
                        {
                            if (para.Name == "satis")
                            {
                                para.Value = bilettdatebegin.ToShortDateString() + " - " + biletdateend.ToShortDateString();

                            }
                        }
                    }
                    marqueeProgressBarControl1.Visible = false;
                    ReportPreview ReportPreviewForm = new ReportPreview();
                    // The preview is owned by this form's owner, not by this filter form.
                    ReportPreviewForm.Owner = this.Owner;

                    // A checked logo box adds a hidden "Logo" parameter with value 1 for the
                    // layout to read.
                    if (LogocheckEdit1.Checked == true)
                    {
                        DevExpress.XtraReports.Parameters.Parameter param = new DevExpress.XtraReports.Parameters.Parameter();
                        param.Name = "Logo";
                        param.Value = 1;
                        param.Visible = false;
                        xrep.Parameters.Add(param);
                    }
                    else
                    {
                        // Only a "Logo" parameter from the loaded layout is removed, so the "tur"
                        // and "satis" date ranges filled in above are kept.
                        DevExpress.XtraReports.Parameters.Parameter logoParam = xrep.Parameters["Logo"];
                        if (logoParam != null)
                            xrep.Parameters.Remove(logoParam);
                    }

                    // The preview title comes from kelimeKontrol, given this form's Name and the
                    // default title text.
                    ReportPreviewForm.Show(xrep, BelteTixMain.kelimeKontrol(this.Name, "Tur Satış Raporu", false));


                }
                catch (Exception ex)
                {
                    // Any failure from reading filters, the service call or the layout load ends
                    // here. The report is not shown, and only the exception message reaches the
                    // user.
                    marqueeProgressBarControl1.Visible = false;
                    MessageBox.Show(ex.Message);
                }

            }

            // Separate check, not else-if. kategori is not changed inside the first branch, so at
            // most one branch runs per call.
            if (kategori == 40)
            {

                marqueeProgressBarControl1.Visible = true;
                _040_TourCotasyonReport xrep = new _040_TourCotasyonReport();
                try
                {

                    int tour = TourLookupEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(TourLookupEdit.EditValue);
                    int subregion = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);

                    int tourgrp = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
                    int bolgegrp = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
                    int hotelgrp = OtelGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(OtelGrplookUpEdit1.EditValue);
                    int operatorgrp = OperatorGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(OperatorGrplookUpEdit1.EditValue);

                    if (radioGroup1.SelectedIndex == 0)
                    {
                        Cancels = 0;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        Cancels = 1;
                    }
                    if (radioGroup1.SelectedIndex == 2)
                    {
                        Cancels = 2;
                    }
                    int satan = Convert.ToInt32(SatansearchLookUpEdit1.EditValue);
                    int sef = Convert.ToInt32(SefsearchLookUpEdit2.EditValue);
                    // The guide filter is read only for this report. A null value becomes 0.
                    int guideId = Convert.ToInt32(turguideFilter.EditValue);

                    DateTime tourdatebegin = TourDateBegin.DateTime;
                    DateTime tourdateend = TourDateEnd.DateTime;
                    DateTime bilettdatebegin = BiletdateBegin.DateTime;
                    DateTime biletdateend = BiletdateEnd.DateTime;
                    int OperatorId = Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0);
                    int HotelId = Convert.ToInt32(HotellookUpEdit1.EditValue ?? 0);
                    int Curr = Convert.ToInt32(CurrlookUpEdit1.EditValue ?? 0);
                    string country = string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)) ? code1TextEdit.Text ?? "" : Convert.ToString(code1LookUpEdit.EditValue ?? "");
                    string city = string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)) ? code2TextEdit.Text ?? "" : Convert.ToString(code2LookUpEdit.EditValue ?? "");
                    string region = string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)) ? code3TextEdit.Text ?? "" : Convert.ToString(code3LookUpEdit.EditValue ?? "");
                    // Unlike branch 4, this call receives checkEdit1 and checkEdit2 as flags. No
                    // grouping is done on the client, and no date-range parameters are filled
                    // afterwards.
                    TourCostReport = BelteTixMain.rClient.GetTourTicketList(bilettdatebegin, biletdateend, tourdatebegin, tourdateend, tour, tourgrp,
                    satan, sef, country, city, region,subregion, HotelId, hotelgrp, OperatorId, operatorgrp,Curr,  checkEdit1.Checked, ((checkedComboBoxEdit2.EditValue) ?? "").ToString(), checkEdit2.Checked, guideId
                        );


                    // The rows are bound first, then the saved layout is loaded by the same recId
                    // lookup as in the sales branch.
                    xrep.DataSource = TourCostReport;
                    if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                    {
                        int reportId = Convert.ToInt32(barEditItem1.EditValue);
                        ReportInfo checkInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                        oTool.checkReport(checkInfo);
                        xrep.LoadLayout(BelteTixMain.reportPath + "\\" + checkInfo.fileName.Trim());

                    }
                    marqueeProgressBarControl1.Visible = false;
                    ReportPreview ReportPreviewForm = new ReportPreview();
                    ReportPreviewForm.Owner = this.Owner;

                    // The logo handling matches the sales branch when checked. The unchecked path
                    // differs, as the comment below it explains.
                    if (LogocheckEdit1.Checked == true)
                    {
                        DevExpress.XtraReports.Parameters.Parameter param = new DevExpress.XtraReports.Parameters.Parameter();
                        param.Name = "Logo";
                        param.Value = 1;
                        param.Visible = false;
                        xrep.Parameters.Add(param);
                    }
                    else
                    {
                        // Clearing removes all parameters when no logo is
                        // wanted.
                        xrep.Parameters.Clear();
                    }

                    ReportPreviewForm.Show(xrep, BelteTixMain.kelimeKontrol(this.Name, "Tur Kotasyon Raporu", false));


                }
                catch (Exception ex)
                {
                    // As in the sales branch, the progress bar is hidden and only the exception
                    // message is shown.
                    marqueeProgressBarControl1.Visible = false;
                    MessageBox.Show(ex.Message);
                }

            }




        }
    }
}
