/*
 * Builds the general tour report from the current filter form state and then either previews it or
 * exports its rows. Getir sets the report's grouping from the sort label, loads fresh rows,
 * replaces each row's counts with totals for its RecId, and sets the data source and an optional
 * saved layout. It then fills the per-region summary cells and the grand totals, applies the
 * footer and logo options, and hands the report to ReportPreview or ExportExcelTool depending on
 * the excel flag. Any exception hides the progress bar and shows its message.
 */
using System;
using System.Deployment.Application;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Parameters;
using Parameter = DevExpress.XtraReports.Parameters.Parameter;
using DevExpress.XtraReports.UI;
using BelteTix.WebApiClient;
using BelteTix.Data;
namespace BelteTix.Reports
{
    public partial class _002_TourGnReportFilter : DevExpress.XtraEditors.XtraForm
    {
        void Getir()
        {
            // The marquee stays visible while rows load and totals are computed, and is hidden
            // again before the preview or export and in the catch block.
            marqueeProgressBarControl1.Visible = true;
            try
            {
                // Grouping is rebuilt from scratch on every call, so fields from an earlier run
                // never pile up.
                OrePort2.GroupHeader1.GroupFields.Clear();
                // Each '+'-separated segment of the sort label adds groups by substring match, in
                // the order the segments appear. A segment such as "Tur Tarih" adds both tur and
                // turDate. An empty label splits to a single blank segment, which is skipped.
                string[] siralama = SiralamalabelControl7.Text.Split('+');
                foreach (string a in siralama)
                {
                    if (a.Trim() != "")
                    {
                        if (a.Contains("Tur"))
                        {
                            OrePort2.GroupHeader1.GroupFields.Add(tur);
                        }
                        if (a.Contains("Tarih"))
                        {
                            OrePort2.GroupHeader1.GroupFields.Add(turDate);
                        }
                        if (a.Contains("Bölge"))
                        {
                            OrePort2.GroupHeader1.GroupFields.Add(region);
                        }
                    }
                }
                GroupField recId;
                // RecId is always the innermost group. With an empty label the report still groups
                // by turDate first. A label of only spaces is not empty here, so it gets RecId
                // alone.
                if (string.IsNullOrEmpty(SiralamalabelControl7.Text))
                {
                    recId = new GroupField("RecId");
                    OrePort2.GroupHeader1.GroupFields.Add(turDate);
                    OrePort2.GroupHeader1.GroupFields.Add(recId);

                }
                else
                {
                    recId = new GroupField("RecId");
                    OrePort2.GroupHeader1.GroupFields.Add(recId);
                }

                // The old list is cleared before the variable is pointed at the freshly loaded
                // rows from ReurnTourDate.
                oTourGuideListReport.Clear();
                oTourGuideListReport = ReurnTourDate();
                // The sums for yet, coc and beb are taken from the values as loaded, before the
                // loop below overwrites them. These per-RecId sums are also reused later for the
                // grand total cells.
                var rezGroup = oTourGuideListReport.GroupBy(cl => new { cl.RecId }).Select(g => new { g.Key.RecId, Adult = g.Sum(c => c.yet), Child = g.Sum(c => c.coc), Baby = g.Sum(c => c.beb) }).ToList();
                // Every row takes its reservation's totals, since rezGroup holds one entry per
                // RecId. For example, two rows with RecId 5 and yet 2 and 1 both end up with yet
                // 3.
                foreach (var item in oTourGuideListReport)
                {
                    item.yet = rezGroup.Where(c => c.RecId == item.RecId).Sum(f => f.Adult);
                    item.coc = rezGroup.Where(c => c.RecId == item.RecId).Sum(f => f.Child);
                    item.beb = rezGroup.Where(c => c.RecId == item.RecId).Sum(f => f.Baby);
                }



                OrePort2.DataSource = oTourGuideListReport;

                // A lookup value of 0 keeps the report's built-in layout. Otherwise the matching
                // ReportInfo is checked by oTool and its file is loaded from the report folder.
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    ReportInfo info = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    oTool.checkReport(info);
                    OrePort2.LoadLayout(BelteTixMain.reportPath + "\\" + info.fileName.Trim());
                }

                // These are per-Remark totals of TAdult, TChild and TBaby summed over every row,
                // so a reservation spread over several rows adds once per row.
                var toplamAl = oTourGuideListReport.GroupBy(cl => new { cl.Remark }).Select(g => new { Bolge = g.Key.Remark, TAdult = g.Sum(p => p.TAdult), TChild = g.Sum(p => p.TChild), TBaby = g.Sum(p => p.TBaby), Tone = g.Sum(p => p.TAdult) + g.Sum(p => p.TChild) + g.Sum(p => p.TBaby) }).ToList();
                // After the overwrite above, all rows of one RecId share the same yet, coc and beb
                // values. Grouping on those fields together with Remark therefore leaves one entry
                // per reservation per Remark.
                var toplamGr = oTourGuideListReport.GroupBy(cl => new { cl.RecId, cl.yet, cl.coc, cl.beb, cl.Remark }).Select(g => new { Adult = g.Key.yet, Baby = g.Key.beb, Child = g.Key.coc, g.Key.RecId, Bolge = g.Key.Remark }).ToList();
                // Summing the deduplicated entries counts each reservation once per region. In the
                // earlier example, RecId 5 adds 3 adults, not 6.
                var TurDate = toplamGr.GroupBy(cl => new { cl.Bolge }).Select(g => new { g.Key.Bolge, Adult = g.Sum(p => p.Adult), Child = g.Sum(p => p.Child), Baby = g.Sum(p => p.Baby), Tone = g.Sum(p => p.Adult) + g.Sum(p => p.Child) + g.Sum(p => p.Baby) }).ToList();
               
                // All forty summary cells are blanked first, so a region with no rows in this run
                // shows empty rather than a value left from the previous run.
                OrePort2.KemA.Text = OrePort2.KemC.Text = OrePort2.KemB.Text = OrePort2.KemT.Text = string.Empty;
                OrePort2.BELY.Text = OrePort2.BELC.Text = OrePort2.BELB.Text = OrePort2.BELT.Text = string.Empty;
                OrePort2.ALY.Text = OrePort2.ALC.Text = OrePort2.ALB.Text = OrePort2.ALT.Text = string.Empty;
                OrePort2.KUNY.Text = OrePort2.KUNC.Text = OrePort2.KUNB.Text = OrePort2.KUNT.Text = string.Empty;
                OrePort2.SIDY.Text = OrePort2.SIDC.Text = OrePort2.SIDB.Text = OrePort2.SIDT.Text = string.Empty;
                OrePort2.KEMYT.Text = OrePort2.KEMCT.Text = OrePort2.KEMBT.Text = OrePort2.KEMTT.Text = string.Empty;
                OrePort2.BELYT.Text = OrePort2.BELCT.Text = OrePort2.BELBT.Text = OrePort2.BELTT.Text = string.Empty;
                OrePort2.ALYYT.Text = OrePort2.ALYCT.Text = OrePort2.ALYBT.Text = OrePort2.ALYTT.Text = string.Empty;
                OrePort2.KUNYT.Text = OrePort2.KUNCT.Text = OrePort2.KUNBT.Text = OrePort2.KUNTT.Text = string.Empty;
                OrePort2.SIDYT.Text = OrePort2.SIDCT.Text = OrePort2.SIDBT.Text = OrePort2.SIDTT.Text = string.Empty;
                // Rows with a null Remark are left out. Matching uses Contains, so one Remark can
                // fill several region blocks. If several Remarks contain the same keyword, the one
                // processed last overwrites the others.
                foreach (var item in toplamAl.Where(c => c.Bolge != null).ToList())
                {
                    #region KEMER
                    // In each region block the Y/A, C and B cells get the adult, child and baby
                    // totals, and the T cell gets their sum.
                    if (item.Bolge.Contains("KEMER"))
                    {
                        OrePort2.KemA.Text = item.TAdult.ToString();
                        OrePort2.KemC.Text = item.TChild.ToString();
                        OrePort2.KemB.Text = item.TBaby.ToString();
                        OrePort2.KemT.Text = (item.TAdult + item.TChild + item.TBaby).ToString();
                    }
                    #endregion
                    #region BELEK
                    if (item.Bolge.Contains("BELEK"))
                    {
                        OrePort2.BELY.Text = item.TAdult.ToString();
                        OrePort2.BELC.Text = item.TChild.ToString();
                        OrePort2.BELB.Text = item.TBaby.ToString();
                        OrePort2.BELT.Text = (item.TAdult + item.TChild + item.TBaby).ToString();
                    }
                    #endregion

                    #region ALANYA
                    if (item.Bolge.Contains("ALANYA"))
                    {
                        OrePort2.ALY.Text = item.TAdult.ToString();
                        OrePort2.ALC.Text = item.TChild.ToString();
                        OrePort2.ALB.Text = item.TBaby.ToString();
                        OrePort2.ALT.Text = (item.TAdult + item.TChild + item.TBaby).ToString();
                    }
                    #endregion
                    #region KUNDU
                    if (item.Bolge.Contains("KUNDU"))
                    {
                        OrePort2.KUNY.Text = item.TAdult.ToString();
                        OrePort2.KUNC.Text = item.TChild.ToString();
                        OrePort2.KUNB.Text = item.TBaby.ToString();
                        OrePort2.KUNT.Text = (item.TAdult + item.TChild + item.TBaby).ToString();
                    }
                    #endregion
                    #region SIDE
                    if (item.Bolge.Contains("SIDE"))
                    {
                        OrePort2.SIDY.Text = item.TAdult.ToString();
                        OrePort2.SIDC.Text = item.TChild.ToString();
                        OrePort2.SIDB.Text = item.TBaby.ToString();
                        OrePort2.SIDT.Text = (item.TAdult + item.TChild + item.TBaby).ToString();
                    }
                    #endregion


                }

                // This loop fills the second set of cells, the ones with the extra T, from the
                // per-reservation totals in TurDate. It uses the same Contains matching as the
                // loop above.
                foreach (var item in TurDate.Where(c => c.Bolge != null).ToList())
                {

                    #region KEMER
                    if (item.Bolge.Contains("KEMER"))
                    {
                        OrePort2.KEMYT.Text = item.Adult.ToString();
                        OrePort2.KEMCT.Text = item.Child.ToString();
                        OrePort2.KEMBT.Text = item.Baby.ToString();
                        OrePort2.KEMTT.Text = (item.Adult+ item.Child+ item.Baby).ToString();
                    }
                    #endregion
                    #region BELEK
                    if (item.Bolge.Contains("BELEK"))
                    {
                        OrePort2.BELYT.Text = item.Adult.ToString();
                        OrePort2.BELCT.Text = item.Child.ToString();
                        OrePort2.BELBT.Text = item.Baby.ToString();
                        OrePort2.BELTT.Text = (item.Adult + item.Child + item.Baby).ToString();
                    }
                    #endregion

                    #region ALANYA
                    if (item.Bolge.Contains("ALANYA"))
                    {
                        OrePort2.ALYYT.Text = item.Adult.ToString();
                        OrePort2.ALYCT.Text = item.Child.ToString();
                        OrePort2.ALYBT.Text = item.Baby.ToString();
                        OrePort2.ALYTT.Text = (item.Adult + item.Child + item.Baby).ToString();
                    }
                    #endregion
                    #region KUNDU
                    if (item.Bolge.Contains("KUNDU"))
                    {
                        OrePort2.KUNYT.Text = item.Adult.ToString();
                        OrePort2.KUNCT.Text = item.Child.ToString();
                        OrePort2.KUNBT.Text = item.Baby.ToString();
                        OrePort2.KUNTT.Text = (item.Adult + item.Child + item.Baby).ToString();
                    }
                    #endregion
                    #region SIDE
                    if (item.Bolge.Contains("SIDE"))
                    {
                        OrePort2.SIDYT.Text = item.Adult.ToString();
                        OrePort2.SIDCT.Text = item.Child.ToString();
                        OrePort2.SIDBT.Text = item.Baby.ToString();
                        OrePort2.SIDTT.Text = (item.Adult + item.Child + item.Baby).ToString();
                    }
                    #endregion


                }


                marqueeProgressBarControl1.Visible = false;
                // The preview form takes this form's owner rather than this form itself.
                ReportPreview frm22 = new ReportPreview();
                frm22.Owner = this.Owner;

                // The grand totals come from rezGroup and equal the sum of the counts as
                // originally loaded across all rows.
                OrePort2.yetxrTableCell37.Text = rezGroup.Sum(p => p.Adult).ToString();
                OrePort2.cocxrTableCell36.Text = rezGroup.Sum(p => p.Child).ToString();
                OrePort2.bebxrTableCell38.Text = rezGroup.Sum(p => p.Baby).ToString();


                // The checkbox hides the group footer and panel and shrinks the report footer to
                // 52. Leaving it unchecked restores both and sets the footer height to 252.
                if (Gizlechk.Checked)
                {
                    OrePort2.GroupFooter1.Visible = false;
                    OrePort2.xrPanel1.Visible = false;
                    OrePort2.ReportFooter.HeightF = 52.0F;
                }
                else
                {
                    OrePort2.GroupFooter1.Visible = true;
                    OrePort2.xrPanel1.Visible = true;
                    OrePort2.ReportFooter.HeightF = 252.0F;
                }

                // Any existing Logo parameter is removed before a new hidden one with value 1 is
                // added, so only one exists at a time. The else branch clears every parameter, not
                // just Logo.
                if (LogocheckEdit3.Checked == true)
                {
                    Parameter eski = OrePort2.Parameters["Logo"];
                    if (eski != null) OrePort2.Parameters.Remove(eski);
                    Parameter paramet = new Parameter();
                    paramet.Name = "Logo";
                    paramet.Value = 1;
                    paramet.Visible = false;
                    OrePort2.Parameters.Add(paramet);
                }
                else
                {
                    OrePort2.Parameters.Clear();
                }



                // Export sends the row list itself, not the rendered report, as "xls". The preview
                // path shows the report under a title passed through kelimeKontrol.
                if (excel == true)
                {
                    ExportExcelTool.ExportDocument(this, oTourGuideListReport, "xls");

                }
                else
                {
                    frm22.Show(OrePort2, BelteTixMain.kelimeKontrol(this.Name, "Genel Tur Raporu", false));
                    // Grouping is cleared again after the preview is shown. The next call rebuilds
                    // it at the start anyway.
                    OrePort2.GroupHeader1.GroupFields.Clear();
                }
                // The excel flag is reset only on this success path. If an exception occurs, it
                // keeps its value for the next call.
                excel = false;
            }
            catch (Exception f)
            {
                // The catch block hides the marquee and shows only the exception message. Any
                // summary cells or parameters already changed keep their new values.
                marqueeProgressBarControl1.Visible = false;
                MessageBox.Show(f.Message);
            }
        }

    }
}
