/*
 * Fetches a filtered report's rows and delivers them when the bar button is clicked. After reading
 * the filter editors and saving three choices to the registry, it branches on the kategori field:
 * 38 builds a detail invoice list, 36 a proforma list, and any other value a hotel income list,
 * all fetched through BelteTixMain.rClient. The fields mail, fax and excel, set before the click,
 * are checked in that order to mail or fax one report per hotel, export a spreadsheet, or else
 * open a ReportPreview. mail2 picks a mail dialog over a direct send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using HtmlAgilityPack;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Diagnostics;
using DevExpress.XtraEditors.Controls;
namespace BelteTix.Reports
{
    public partial class _020_HotelIncomeFilter : XtraForm
    {
        /// <summary>
        /// Editor values are read fresh on each click. The registry write and the id parsing run
        /// before the try block, so an exception there does not reach the message box in the catch
        /// at the end. Only the server fetch and the report work are covered by that catch.
        /// </summary>
        private void barButtonItem3_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The chosen language is copied to the shared BelteTixMain.Reportlanguage first,
            // before any report object in this handler is created, so it already holds this
            // click's choice when the reports below are built.
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);
            SetRegedit(checkedComboBoxEdit2);

            // Convert.ToDateTime on a DateTime returns the same value. The pairs are begin and end
            // bounds for check-in, check-out, record, sale and stay dates. The checks below treat
            // DateTime(1, 1, 1), which equals DateTime.MinValue, as a bound that was left empty.
            DateTime CheckindateBeg = Convert.ToDateTime(ciBegdateEdit1.DateTime);
            DateTime CheckindateEnd = Convert.ToDateTime(ciEnddateEdit2.DateTime);
            DateTime checkoutbeg = Convert.ToDateTime(cobegdateEdit3.DateTime);
            DateTime checkoutend = Convert.ToDateTime(coenddateEdit4.DateTime);
            DateTime recBeg = Convert.ToDateTime(RecBegdate.DateTime);
            DateTime recEnd = Convert.ToDateTime(RecEndDate.DateTime);
            DateTime salebeg = Convert.ToDateTime(SaledateEdit1.DateTime);
            DateTime saleEnd = Convert.ToDateTime(SaleEnddateEdit2.DateTime);

            DateTime StayBeg = Convert.ToDateTime(StayDateBegin.DateTime);
            DateTime StayEnd = Convert.ToDateTime(StayDateEnd.DateTime);
            // Sale end is moved to the last second of its day so that rows stamped later on that
            // day still fall inside the range: a picked end of 00:00 becomes 23:59:59 on the same
            // day. The empty MinValue bound is left alone, because moving it would make it unequal
            // to DateTime(1, 1, 1). Check-in, check-out and stay end dates are not widened this
            // way.
            if (saleEnd != new DateTime(1, 1, 1))
            {
                saleEnd = new DateTime(saleEnd.Year, saleEnd.Month, saleEnd.Day, 23, 59, 59);
            }
            // rs turns the three-way choice in checkedComboBoxEdit4 into a comma list. Index 0
            // gives "0,1", index 1 gives "1" and index 2 gives "0". Any other index, such as -1
            // when nothing is chosen, leaves it empty. In this handler it is passed only to
            // GetHotelIncomeList, so categories 38 and 36 ignore this choice.
            string rs = "";
            if (checkedComboBoxEdit4.SelectedIndex == 0)
            {
                rs = "0,1";
            }
            if (checkedComboBoxEdit4.SelectedIndex == 1)
            {
                rs = "1";
            }
            if (checkedComboBoxEdit4.SelectedIndex == 2)
            {
                rs = "0";
            }
            // An empty report choice is replaced by 0. The registry write below calls
            // EditValue.ToString(), which needs a non-null value. Every later
            // Convert.ToInt32(barEditItem1.EditValue) check then reads 0, so no saved layout is
            // loaded and each report keeps its own class layout.
            if(String.IsNullOrEmpty(Convert.ToString(barEditItem1.EditValue)))
            {
                barEditItem1.EditValue = 0;
            }
            // Settings are saved per user under HKCU\Software\BelteTix, with each name followed
            // by the category number, so each report category keeps its own report choice,
            // language and column selection. OpenSubKey returns null when the key does not exist,
            // and SetValue then throws before the try block starts.
            using (RegistryKey anahtarWrite = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true))
            {
                anahtarWrite.SetValue(barEditItem1.Name + kategori.ToString(), barEditItem1.EditValue.ToString());
                // The language value is stored with ToString, so it must not be null at this
                // point. The column choice goes through Convert.ToString, which stores an empty
                // string when nothing is ticked. The column choice key joins the control name and
                // the category with an underscore, unlike the report key above it.
                anahtarWrite.SetValue("DefaultLang_" + kategori.ToString(), LangbarEditItem1.EditValue.ToString());
                anahtarWrite.SetValue(checkedComboBoxEdit3.Name + "_" + kategori.ToString(), Convert.ToString(checkedComboBoxEdit3.EditValue));
            }
            // Record end gets the same end-of-day widening as sale end, again only when a date was
            // picked. It runs after the registry write, which does not use it.
            if (recEnd != new DateTime(1, 1, 1))
            {
                recEnd = new DateTime(recEnd.Year, recEnd.Month, recEnd.Day, 23, 59, 59);
            }
            // Voucher range bounds are passed on as raw text. No trimming or number check is done
            // here, so an empty box sends an empty string.
            string akstext = VBegtextEdit1.Text;
            string aksend = VEndtextEdit2.Text;
            string sub = "";
            string Marcomboboxtext = "";

            int OperatorIdbasic = 0;
            int OtelId = 0;
            int OtelMarketId = 0;
            // The multi-select editors are passed on as their raw comma-separated EditValue text.
            // Convert.ToString turns a null value into an empty string rather than throwing.
            string comboboxtext = Convert.ToString(checkedComboBoxEdit1.EditValue);
            string HotelAksConfirm = Convert.ToString(statulookUpEdit18.EditValue);
            string ConfirmText = Convert.ToString(checkedComboBoxEdit2.EditValue);
            string HotelConfirm = Convert.ToString(HotelConfirmelookUpEdit7.EditValue);
            string OperatorConfirm = Convert.ToString(OperatorcheckedComboBoxEdit3.EditValue);
            string RegionConfirm = Convert.ToString(RegioncheckedComboBoxEdit3.EditValue);
            // A null region or sub-region id becomes "0" before the conversion, so the id is 0
            // when nothing is picked.
            int SubRegion = Convert.ToInt32(SubRegionGrouplookUpEdit2.EditValue ?? "0");
            int Bolge = Convert.ToInt32(TransBolgeGrouplookUpEdit1.EditValue ?? "0");
            // The split and rejoin give back the same text once the trailing comma is trimmed
            // below: "3,7" becomes "3,7," and then "3,7". Spaces around items are kept, so "3, 7"
            // stays "3, 7".
            if (!string.IsNullOrEmpty(Convert.ToString(OperatorGrouplookUpEdit1.EditValue)))
            {
                var oper = Convert.ToString(OperatorGrouplookUpEdit1.EditValue).Split(',');
                foreach (var item in oper)
                {
                    sub += item + ",";
                }
            }
            // Formatext follows the same split, rejoin and trim steps as sub, and stays empty when
            // no form is ticked.
            string Formatext = "";
            if (!string.IsNullOrEmpty(Convert.ToString(FormcheckedComboBoxEdit4.EditValue)))
            {
                var form = Convert.ToString(FormcheckedComboBoxEdit4.EditValue).Split(',');
                foreach (var item in form)
                {
                    Formatext += item + ",";
                }
            }
            // An empty market string is set back to null on the control itself, so the form shows
            // no selection. The IsNullOrEmpty check below gives the same result for either value.
            if (Convert.ToString(MarketsearchLookUpEdit1.EditValue) == "")
            {
                MarketsearchLookUpEdit1.EditValue = null;
            }

            if (!string.IsNullOrEmpty(Convert.ToString(MarketsearchLookUpEdit1.EditValue)))
            {
                var mar = Convert.ToString(MarketsearchLookUpEdit1.EditValue).Split(',');
                foreach (var item in mar)
                {
                    Marcomboboxtext += item + ",";
                }
            }

            // Single-choice ids stay 0 when their editor is empty. A filled value is converted
            // with Convert.ToInt32, which accepts both boxed numbers and numeric strings such as
            // "42".
            if (!string.IsNullOrEmpty(Convert.ToString(OperatorsearchLookUpEdit1.EditValue)))
            {
                OperatorIdbasic = Convert.ToInt32(OperatorsearchLookUpEdit1.EditValue);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(OtelsearchLookUpEdit1.EditValue)))
            {
                OtelId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(OtelGrouplookUpEdit1.EditValue)))
            {
                OtelMarketId = Convert.ToInt32(OtelGrouplookUpEdit1.EditValue ?? 0);
            }

            // Trimming every trailing comma finishes the rebuild of each list: "5,9," becomes
            // "5,9", and a list that was never filled stays an empty string.
            sub = sub.TrimEnd(',');
            Marcomboboxtext = Marcomboboxtext.TrimEnd(',');
            Formatext = Formatext.TrimEnd(',');

            // Everything from here on, including the server call and all report building, is
            // covered by the catch at the end. That catch hides the progress bar and shows only
            // the exception message.
            try
            {

                // This preview window object is shared by the category 38 and 36 paths, and each
                // path sets its Owner before use. The hotel income preview replaces it with a
                // fresh instance.
                ReportPreview printTool = new ReportPreview();
                // The marquee bar stays visible during the fetch. Every exit path below, including
                // the catch, hides it again.
                marqueeProgressBarControl1.Visible = true;

                // Category 38, the detail invoice list. Each category block ends in a return, so
                // the hotel income code after the two blocks runs only for other category values.
                if (kategori == 38)
                {
                    // The last argument casts radioGroup1's index to byte. Under C#'s default
                    // unchecked conversion, an index of -1, meaning no item chosen, arrives as
                    // 255. The rows come back as one list covering all hotels.
                    List<DetailInvoice> DetailInvoicelist = BelteTixMain.rClient.GetDetailInvoiceList(akstext, aksend,
                            OtelId, OtelMarketId, OperatorIdbasic, sub,
                            Marcomboboxtext, Formatext, CheckindateBeg, CheckindateEnd, checkoutbeg,
                            checkoutend, recBeg, recEnd, HotelAksConfirm, comboboxtext, HotelConfirm, ConfirmText,
                            RegionConfirm, ShowCustomercheckEdit1.Checked, Convert.ToString(TrcheckedComboBoxEdit3.EditValue ?? ""), Convert.ToString(CompcheckedComboBoxEdit4.EditValue ?? ""),
                            salebeg, saleEnd, OperatorConfirm, Bolge, SubRegion, StayBeg, StayEnd, (byte)radioGroup1.SelectedIndex);
                    // The full-list report is what the spreadsheet and preview paths use, while
                    // the mail and fax paths build a fresh report per hotel. No saved layout is
                    // loaded on this instance, so the category 38 preview and export use the
                    // report class's own layout.
                    _038_DetailInvoiceList dReport = new _038_DetailInvoiceList();
                    dReport.DataSource = DetailInvoicelist;
                    // The flag is cleared on entry, so a later click takes the normal path even if
                    // sending throws partway through.
                    if (mail)
                    {
                        mail = false;
                        // GroupBy keeps the first-seen order of distinct hotel names. Rows for
                        // hotels A, B, A give the list [A, B], so each hotel gets at most one
                        // report.
                        List<string> hotel = DetailInvoicelist.GroupBy(p => p.HotelName).Select(c => c.Key).ToList();
                        marqueeProgressBarControl1.Visible = true;
                        Int32 tot = hotel.Count();
                        foreach (var item in hotel)
                        {
                            // When Gondermeden_Sor is set, each hotel is confirmed first.
                            // Answering No skips that hotel and moves to the next one without any
                            // further message.
                            if (Gondermeden_Sor)
                            {
                                if (XtraMessageBox.Show(item + " " + BelteTixMain.kelimeKontrol(this.Name, "Gönderilecek?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    continue;
                                }
                            }
                            // A new report per hotel keeps one hotel's data source and loaded
                            // layout from carrying into the next.
                            dReport = new _038_DetailInvoiceList();
                            // The hotel record is matched by exact name in BelteTixMain.hotelList,
                            // and the first match is used when names repeat. Its Emal and Email2
                            // fields supply the addresses below.
                            BelteTix.Data.Hotel otel = BelteTixMain.hotelList.Where(p => p.HotelName == item).FirstOrDefault();
                            // A hotel with neither address gets a notice naming it and is skipped.
                            // A hotel with only one of the two fields filled is still sent to.
                            if ((otel.Email2 ?? "") == "" && (otel.Emal ?? "") == "")
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Email Adresi Bulunamadı\r\n") + otel.HotelName);
                                continue;
                            }
                            // The filter builds a new list of this hotel's rows, and
                            // DetailInvoicelist itself is left unchanged for the hotels after it.
                            dReport.DataSource = DetailInvoicelist.Where(p => p.HotelName == item).ToList();
                            // A non-zero report id selects a saved layout. The matching ReportInfo
                            // is found by recId in oReportList and passed to oTool.checkReport.
                            // Its fileName, with surrounding spaces trimmed, is then joined to
                            // BelteTixMain.reportPath with a backslash, so a file name " inv "
                            // under path P loads P\inv.
                            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                            {
                                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                                ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                                oTool.checkReport(revir);
                                dReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                            }
                            printTool.Owner = this.Owner;

                            // mail2 chooses how each hotel's report leaves. When true, a
                            // MailInfoEdit dialog opens per hotel with subject, addresses and
                            // report filled in. When false, the report is exported to PDF and sent
                            // straight through the MAPI class.
                            if (mail2)
                            {
                                MailInfoEdit frm = new MailInfoEdit();
                                frm.Konu = BelteTixMain.kelimeKontrol(this.Name, "Detaylı Fatura Listesi");
                                // The address text is built from Emal and then Email2, each split
                                // on commas and rejoined. Emal "p,q" and Email2 "r" give "p,q,r"
                                // after the trailing comma is trimmed.
                                frm.Mail = "";
                                if (!string.IsNullOrEmpty(otel.Emal))
                                {
                                    var mal1 = otel.Emal.Split(',');
                                    foreach (var item4 in mal1)
                                    {
                                        frm.Mail += item4 + ",";
                                    }
                                }
                                if (!string.IsNullOrEmpty(otel.Email2))
                                {
                                    var mal12 = otel.Email2.Split(',');
                                    foreach (var item4 in mal12)
                                    {
                                        frm.Mail += item4 + ",";
                                    }
                                }
                                frm.Mail = frm.Mail.TrimEnd(',');
                                frm.oReport = dReport;
                                // An empty DetailId list goes with the report. ShowDialog blocks
                                // until the dialog closes, so hotels are handled one at a time.
                                frm.DetailId = new List<int>();
                                frm.ShowDialog();
                            }
                            // The two checks on mail2 make the dialog and the direct send
                            // alternatives for each hotel.
                            if (!mail2)
                            {
                                // The PDF name is the current local time as month, day, four-digit
                                // year, hour from 0 to 23, minute and second, with every part but
                                // the year padded to two digits, followed by ".pdf".
                                string uzanti = System.DateTime.Now.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Day.ToString().PadLeft(2, '0') + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Hour.ToString().PadLeft(2, '0') + System.DateTime.Now.Minute.ToString().PadLeft(2, '0') + System.DateTime.Now.Second.ToString().PadLeft(2, '0') + ".pdf";
                                // Path.GetTempPath returns the temp folder with a trailing
                                // separator, so plain concatenation gives a full file path.
                                string tempFolder = Path.GetTempPath();
                                string filepathSave = tempFolder + uzanti;
                                // The per-hotel report, with any loaded layout, is written to that
                                // file before the MAPI message is built, so the attachment path
                                // names a finished file.
                                dReport.ExportToPdf(filepathSave);
                                // The PDF is attached, then every address from Emal and Email2 is
                                // added as a To recipient. Addresses are used exactly as the comma
                                // split yields them, without trimming.
                                MAPI mapi = new MAPI();
                                mapi.AddAttachment(filepathSave);
                                if (!string.IsNullOrEmpty(otel.Emal))
                                {
                                    string[] emailadd = otel.Emal.Split(',');
                                    foreach (string add in emailadd)
                                    {
                                        mapi.AddRecipientTo(add);
                                    }
                                }
                                if (!string.IsNullOrEmpty(otel.Email2))
                                {
                                    string[] emailadd = otel.Email2.Split(',');
                                    foreach (string add in emailadd)
                                    {
                                        mapi.AddRecipientTo(add);
                                    }
                                }

                                try
                                {
                                    // The subject comes from kelimeKontrol with the form name. The
                                    // second argument is Title2 of the first entry in
                                    // BelteTixMain.companyList, or an empty string when Title2 is
                                    // null.
                                    mapi.SendMailDirect(BelteTixMain.kelimeKontrol(this.Name, "Detaylı Fatura Listesi"), (BelteTixMain.companyList.FirstOrDefault().Title2 ?? ""));
                                }
                                catch (Exception x)
                                {
                                    // A failed send shows the exception's stack trace, with source
                                    // file details where available, instead of its message. The
                                    // loop then goes on to the next hotel.
                                    System.Diagnostics.StackTrace strk = new System.Diagnostics.StackTrace(x, true);
                                    XtraMessageBox.Show(strk.ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        // After the loop a completion notice is shown and mail2 is cleared, so it
                        // has to be set again before the next dialog run. The return skips the
                        // spreadsheet and preview paths.
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mail2 = false;
                        marqueeProgressBarControl1.Visible = false;
                        return;
                    }
                    // Fax branch. Unlike the mail branch, it does not check addresses up front. A
                    // hotel without a fax number is passed over silently, because its FaxSendEdit
                    // is created and filled but never shown.
                    if (fax)
                    {
                        fax = false;
                        List<string> hotel = DetailInvoicelist.GroupBy(p => p.HotelName).Select(c => c.Key).ToList();
                        marqueeProgressBarControl1.Visible = true;
                        // tot starts at the number of hotels and counts down in the dialog titles.
                        // It drops only when a dialog is shown, so with three hotels where the
                        // second has no fax number, the titles end in (3) and (2).
                        Int32 tot = hotel.Count();
                        foreach (var item in hotel)
                        {
                            if (Gondermeden_Sor)
                            {
                                if (XtraMessageBox.Show(item + " " + BelteTixMain.kelimeKontrol(this.Name, "Gönderilecek?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    continue;
                                }
                            }
                            dReport = new _038_DetailInvoiceList();
                            BelteTix.Data.Hotel otel = BelteTixMain.hotelList.Where(p => p.HotelName == item).FirstOrDefault();
                            dReport.DataSource = DetailInvoicelist.Where(p => p.HotelName == item).ToList();

                            // Layout loading uses the same recId lookup as the mail branch and
                            // again runs after the per-hotel data source is set.
                            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                            {
                                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                                ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                                oTool.checkReport(revir);
                                dReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                            }
                            printTool.Owner = this.Owner;

                            // fax mesajı
                            FaxSendEdit frm = new FaxSendEdit();
                            frm.AcanForm = this;
                            frm.report = dReport;
                            frm.DetailIds = new List<int>();
                            if (!String.IsNullOrEmpty(otel.Fax))
                            {
                                // The fax number and the hotel's Emal, or an empty string, are
                                // handed to the dialog first. Text then names the hotel with the
                                // countdown, Owner is set, and ShowDialog blocks until the user
                                // closes it.
                                frm.Show(otel.Fax, otel.Emal ?? "");
                                // The post-decrement shows the current count before lowering it:
                                // with tot at 3, the title reads the hotel name followed by "(3)"
                                // and tot becomes 2.
                                frm.Text = item + "(" + tot-- + ")";
                                frm.Owner = this.Owner;
                                frm.ShowDialog();
                            }
                        }
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The fax branch also clears mail2, so a mail2 value set before a fax run
                        // does not last past it.
                        mail2 = false;
                        marqueeProgressBarControl1.Visible = false;
                        return;
                    }
                    // The category 38 spreadsheet export reads the full-list report's data source,
                    // which is the DetailInvoicelist assigned above. The projection keeps a fixed
                    // set of DetailInvoice properties rather than every field of the row.
                    if (excel)
                    {
                        List<DetailInvoice> col = dReport.DataSource as List<DetailInvoice>;
                        marqueeProgressBarControl1.Visible = false;
                        var excelList = col.Select(cl => new
                        {
                            cl.MainCode,
                            cl.MainRemark,
                            cl.SubCode,
                            cl.SubRemark,
                            cl.RegionCode,
                            cl.RegionName,
                            cl.HotelCode,
                            cl.HotelName,
                            cl.CurencyCode,
                            cl.Accommodation,
                            cl.Spo,
                            cl.KickBack,
                            cl.ExtraPrice,
                            cl.Extra,
                            cl.EarlyBooking,
                            cl.AgeOffer,
                            cl.Bonus,
                            cl.ChildAction,
                            cl.DayPromotion,
                            cl.HoneyMoon,
                            cl.KatalogKatkiPayi,
                            cl.LongStay,
                            cl.MarketingKatkiPayi,
                            cl.NormalAction,
                            cl.OperasyonKatkiPayi,
                            cl.OtherDayPromotion,
                            cl.OtherPromotion,
                            cl.RehberlikKatkiPayi,
                            cl.ReklamKatkiPayi,
                            cl.SpecialRoomComission,
                            cl.TurboEb
                        }).ToList();
                        // The projected rows go to ExportExcelTool.ExportDocument with this form
                        // and the "xls" format name. The flag is then cleared and the method
                        // returns without a preview.
                        ExportExcelTool.ExportDocument(this, excelList, "xls");
                        excel = false;
                        return;
                    }
                    // With no delivery flag set, the whole list opens in the shared preview window
                    // under a fixed title that is not passed through kelimeKontrol.
                    printTool.Owner = this.Owner;
                    printTool.Show(dReport, "Detaylı Fatura Listesi");
                    marqueeProgressBarControl1.Visible = false;
                    return;
                }

                // Category 36, the proforma list. The same filter values as category 38 go to
                // GetProformaList. Here the saved layout is loaded before the data source is
                // assigned, the reverse of the category 38 per-hotel paths.
                if (kategori == 36)
                {
                    List<ProformaObject> Proformalist = BelteTixMain.rClient.GetProformaList(akstext, aksend,
                            OtelId, OtelMarketId, OperatorIdbasic, sub,
                            Marcomboboxtext, Formatext, CheckindateBeg, CheckindateEnd, checkoutbeg,
                            checkoutend, recBeg, recEnd, HotelAksConfirm, comboboxtext, HotelConfirm, ConfirmText,
                            RegionConfirm, ShowCustomercheckEdit1.Checked, Convert.ToString(TrcheckedComboBoxEdit3.EditValue ?? ""), Convert.ToString(CompcheckedComboBoxEdit4.EditValue ?? ""),
                            salebeg, saleEnd, OperatorConfirm, Bolge, SubRegion, StayBeg, StayEnd, (byte)radioGroup1.SelectedIndex);
                    _036_ProformaListReport pReport = new _036_ProformaListReport();
                    if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                    {
                        int reportId = Convert.ToInt32(barEditItem1.EditValue);
                        ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                        oTool.checkReport(revir);
                        pReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                    }
                    pReport.DataSource = Proformalist;
                    // A ticked checkEdit1 adds a page break after each group footer. When it is
                    // unticked nothing is set, so the new report keeps its class default.
                    if (checkEdit1.Checked)
                    {
                        pReport.GroupFooter1.PageBreak = PageBreak.AfterBand;
                    }
                    // The header, page note and report note memos are copied into three labels of
                    // the full-list report. The spreadsheet path below ignores them because it
                    // exports only the data source.
                    pReport.PageHeagerxrLabel3.Text = BasmemoEdit1.Text;
                    pReport.PageFooterxrLabel3.Text = PageNotememoEdit2.Text;
                    pReport.ReportFooterxrLabel3.Text = ReportNotememoEdit1.Text;
                    // The proforma mail branch follows the same per-hotel steps as category 38:
                    // confirm, skip hotels without addresses, build the report, then open the
                    // dialog or send directly.
                    if (mail)
                    {
                        mail = false;
                        // Hotel names come from the proforma rows, so a hotel appears here only
                        // when the query returned at least one row for it.
                        List<string> hotel = Proformalist.GroupBy(p => p.HotelName).Select(c => c.Key).ToList();
                        marqueeProgressBarControl1.Visible = true;
                        Int32 tot = hotel.Count();
                        foreach (var item in hotel)
                        {
                            if (Gondermeden_Sor)
                            {
                                if (XtraMessageBox.Show(item + " " + BelteTixMain.kelimeKontrol(this.Name, "Gönderilecek?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    continue;
                                }
                            }
                            // The per-hotel report is new, so the three note texts are copied
                            // again. They are set after LoadLayout, so a loaded layout does not
                            // replace them.
                            pReport = new _036_ProformaListReport();
                            BelteTix.Data.Hotel otel = BelteTixMain.hotelList.Where(p => p.HotelName == item).FirstOrDefault();
                            if ((otel.Email2 ?? "") == "" && (otel.Emal ?? "") == "")
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Email Adresi Bulunamadı\r\n") + otel.HotelName);
                                continue;
                            }
                            // Each per-hotel report gets a new list holding only that hotel's
                            // rows, matched by exact name.
                            pReport.DataSource = Proformalist.Where(p => p.HotelName == item).ToList();
                            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                            {
                                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                                ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                                oTool.checkReport(revir);
                                pReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                            }
                            pReport.PageHeagerxrLabel3.Text = BasmemoEdit1.Text;
                            pReport.PageFooterxrLabel3.Text = PageNotememoEdit2.Text;
                            pReport.ReportFooterxrLabel3.Text = ReportNotememoEdit1.Text;
                            printTool.Owner = this.Owner;

                            // Here mail2 is tested once with if and else. The category 38 and
                            // hotel income branches use two separate checks with the same outcome.
                            if (mail2)
                            {
                                MailInfoEdit frm = new MailInfoEdit();
                                // The proforma mail dialog uses the proforma title as its
                                // subject, the same as the direct send below.
                                frm.Konu = BelteTixMain.kelimeKontrol(this.Name, "Otel Proforma Listesi");
                                frm.Mail = "";
                                if (!string.IsNullOrEmpty(otel.Emal))
                                {
                                    var mal1 = otel.Emal.Split(',');
                                    foreach (var item4 in mal1)
                                    {
                                        frm.Mail += item4 + ",";
                                    }
                                }
                                if (!string.IsNullOrEmpty(otel.Email2))
                                {
                                    var mal12 = otel.Email2.Split(',');
                                    foreach (var item4 in mal12)
                                    {
                                        frm.Mail += item4 + ",";
                                    }
                                }
                                frm.Mail = frm.Mail.TrimEnd(',');
                                frm.oReport = pReport;
                                frm.DetailId = new List<int>();
                                frm.ShowDialog();
                            }
                            else
                            {
                                // The PDF gets a timestamp name in the temp folder, built the same
                                // way as in the category 38 direct send.
                                string uzanti = System.DateTime.Now.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Day.ToString().PadLeft(2, '0') + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Hour.ToString().PadLeft(2, '0') + System.DateTime.Now.Minute.ToString().PadLeft(2, '0') + System.DateTime.Now.Second.ToString().PadLeft(2, '0') + ".pdf";
                                string tempFolder = Path.GetTempPath();
                                string filepathSave = tempFolder + uzanti;
                                pReport.ExportToPdf(filepathSave);
                                MAPI mapi = new MAPI();
                                mapi.AddAttachment(filepathSave);
                                if (!string.IsNullOrEmpty(otel.Emal))
                                {
                                    string[] emailadd = otel.Emal.Split(',');
                                    foreach (string add in emailadd)
                                    {
                                        mapi.AddRecipientTo(add);
                                    }
                                }
                                if (!string.IsNullOrEmpty(otel.Email2))
                                {
                                    string[] emailadd = otel.Email2.Split(',');
                                    foreach (string add in emailadd)
                                    {
                                        mapi.AddRecipientTo(add);
                                    }
                                }

                                // A send failure for one hotel is reported with its stack trace
                                // and does not stop the remaining hotels.
                                try
                                {
                                    mapi.SendMailDirect(BelteTixMain.kelimeKontrol(this.Name, "Otel Proforma Listesi"), (BelteTixMain.companyList.FirstOrDefault().Title2 ?? ""));
                                }
                                catch (Exception x)
                                {
                                    System.Diagnostics.StackTrace strk = new System.Diagnostics.StackTrace(x, true);
                                    XtraMessageBox.Show(strk.ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mail2 = false;
                        marqueeProgressBarControl1.Visible = false;
                        return;
                    }
                    // The proforma fax branch mirrors the category 38 one, but also copies the
                    // three memo texts into each per-hotel report after its layout load.
                    if (fax)
                    {
                        fax = false;
                        List<string> hotel = Proformalist.GroupBy(p => p.HotelName).Select(c => c.Key).ToList();
                        marqueeProgressBarControl1.Visible = true;
                        Int32 tot = hotel.Count();
                        foreach (var item in hotel)
                        {
                            if (Gondermeden_Sor)
                            {
                                if (XtraMessageBox.Show(item + " " + BelteTixMain.kelimeKontrol(this.Name, "Gönderilecek?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    continue;
                                }
                            }
                            pReport = new _036_ProformaListReport();
                            BelteTix.Data.Hotel otel = BelteTixMain.hotelList.Where(p => p.HotelName == item).FirstOrDefault();
                            pReport.DataSource = Proformalist.Where(p => p.HotelName == item).ToList();

                            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                            {
                                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                                ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                                oTool.checkReport(revir);
                                pReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                            }
                            pReport.PageHeagerxrLabel3.Text = BasmemoEdit1.Text;
                            pReport.PageFooterxrLabel3.Text = PageNotememoEdit2.Text;
                            pReport.ReportFooterxrLabel3.Text = ReportNotememoEdit1.Text;
                            printTool.Owner = this.Owner;

                            // fax mesajı
                            FaxSendEdit frm = new FaxSendEdit();
                            frm.AcanForm = this;
                            frm.report = pReport;
                            frm.DetailIds = new List<int>();
                            // Only hotels with a fax number get a dialog and use up a countdown
                            // number.
                            if (!String.IsNullOrEmpty(otel.Fax))
                            {
                                frm.Show(otel.Fax, otel.Emal ?? "");
                                frm.Text = item + "(" + tot-- + ")";
                                frm.Owner = this.Owner;
                                frm.ShowDialog();
                            }
                        }
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mail2 = false;
                        marqueeProgressBarControl1.Visible = false;
                        return;
                    }
                    // The proforma spreadsheet passes pReport.DataSource, which is the full
                    // Proformalist object with all of its properties, unlike the projected
                    // category 38 export.
                    if (excel)
                    {
                        marqueeProgressBarControl1.Visible = false;
                        ExportExcelTool.ExportDocument(this, pReport.DataSource, "xls");
                        excel = false;
                        return;
                    }
                    printTool.Owner = this.Owner;
                    // The proforma preview title is a fixed string. The report carries the saved
                    // layout, notes and page-break choice set above.
                    printTool.Show(pReport, "Proforma Listesi");
                    marqueeProgressBarControl1.Visible = false;
                    return;
                }

                // From here on the category is neither 38 nor 36, so the hotel income list is
                // built. Each code filter starts empty, takes the text box value when it is
                // filled, and is then replaced by the lookup value when that is filled. Text "A1"
                // with lookup "B2" gives "B2", while text "A1" with an empty lookup keeps "A1".
                // operatorcode21 has only the text source.
                string marketcode = "";
                string hotelcode = "";
                string RegionCode = "";
                string operatorcode21 = "";
                if (!string.IsNullOrEmpty(code1TextEdit.Text))
                {
                    marketcode = code1TextEdit.Text;
                }
                if (!string.IsNullOrEmpty(code2TextEdit.Text))
                {
                    hotelcode = code2TextEdit.Text;
                }
                if (!string.IsNullOrEmpty(code3TextEdit.Text))
                {
                    RegionCode = code3TextEdit.Text;
                }
                if (!string.IsNullOrEmpty(textGroupName.Text))
                {
                    operatorcode21 = textGroupName.Text;
                }
                if (!string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
                {
                    marketcode = Convert.ToString(code1LookUpEdit.EditValue);
                }
                if (!string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
                {
                    hotelcode = Convert.ToString(code2LookUpEdit.EditValue);
                }
                if (!string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
                {
                    RegionCode = Convert.ToString(code3LookUpEdit.EditValue);
                }
                marqueeProgressBarControl1.Visible = true;
                // The income query adds rs, the checkedComboBoxEdit5 list, the four code filters,
                // five free text boxes, the KontenjancomboBoxEdit1 index and comboEB's index to
                // the shared filter values. Convert.ToByte is checked, so an index of -1, meaning
                // nothing selected, throws OverflowException, which the catch at the end reports.
                List<HotelIncome> HotelIncomelist = BelteTixMain.rClient.GetHotelIncomeList(akstext, aksend,
                        OtelId, OtelMarketId, OperatorIdbasic, sub,
                        Marcomboboxtext, Formatext, CheckindateBeg, CheckindateEnd, checkoutbeg,
                        checkoutend, recBeg, recEnd, HotelAksConfirm, comboboxtext, HotelConfirm, ConfirmText,
                        RegionConfirm, ShowCustomercheckEdit1.Checked, Convert.ToString(TrcheckedComboBoxEdit3.EditValue ?? ""), Convert.ToString(CompcheckedComboBoxEdit4.EditValue ?? ""),
                        salebeg, saleEnd, OperatorConfirm, Bolge, SubRegion, StayBeg, StayEnd, rs,
                        Convert.ToString(checkedComboBoxEdit5.EditValue ?? ""), marketcode, hotelcode, RegionCode,
                        textEdit1.Text, textEdit2.Text, textEdit3.Text, textEdit4.Text, textEdit5.Text, Convert.ToByte(KontenjancomboBoxEdit1.SelectedIndex), operatorcode21, comboEB.SelectedIndex);
                // checkedComboBoxEdit3 holds the ticked column tokens, the same value saved to the
                // registry above. The split is not trimmed here, but every check below trims each
                // token, so " 2" matches "2". An empty choice splits into a single empty token
                // that matches nothing, so every optional column group is hidden.
                string operatortext = Convert.ToString(checkedComboBoxEdit3.EditValue);
                var operatorlist = operatortext.Split(',');
                _020_HotelIncomeList oReport = new _020_HotelIncomeList();
                // Income mail branch. It follows the same per-hotel flow as the other mail
                // branches, and adds per-hotel column hiding and a page-break setting.
                if (mail)
                {
                    mail = false;
                    List<string> hotel = HotelIncomelist.GroupBy(p => p.HotelName).Select(c => c.Key).ToList();
                    marqueeProgressBarControl1.Visible = true;
                    Int32 tot = hotel.Count();
                    foreach (var item in hotel)
                    {

                        if (Gondermeden_Sor)
                        {
                            if (XtraMessageBox.Show(item + " " + BelteTixMain.kelimeKontrol(this.Name, "Gönderilecek?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                continue;
                            }
                        }
                        // A new report per hotel matters here also because the column hiding below
                        // changes widths and visibility on the instance. Reusing one instance
                        // would carry those changes and the data source into the next hotel's
                        // report.
                        oReport = new _020_HotelIncomeList();
                        BelteTix.Data.Hotel otel = BelteTixMain.hotelList.Where(p => p.HotelName == item).FirstOrDefault();
                        if ((otel.Email2 ?? "") == "" && (otel.Emal ?? "") == "")
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Email Adresi Bulunamadı\r\n") + otel.HotelName);
                            continue;
                        }
                        // The per-hotel list holds the same HotelIncome objects as
                        // HotelIncomelist, since ToList copies references. The field blanking
                        // below changes those objects, so it shows in this report even though the
                        // data source was set first.
                        oReport.DataSource = HotelIncomelist.Where(p => p.HotelName == item). ToList();
                        if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                        {
                            int reportId = Convert.ToInt32(barEditItem1.EditValue);
                            ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                            oTool.checkReport(revir);
                            oReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                        }

                        // Each token check hides a column group when its token is not ticked: the
                        // cell text is cleared and its width set to 0 in both xrTable1 and
                        // xrTable2, and the matching row fields are blanked. The hiding runs after
                        // LoadLayout, so it applies on top of a saved layout. With the choice
                        // "0,2,14", those three tokens keep their groups and every other tested
                        // token hides its own.
                        if (operatorlist.Where(p => p.Trim() == "0").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[0].Text = "";
                            oReport.xrTable1.Rows[0].Cells[0].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[0].Text = "";
                            oReport.xrTable2.Rows[0].Cells[0].WidthF = 1;

                            // Only rows whose HotelName equals the current hotel are cleared here.
                            // Rows of other hotels keep their OperatorName until their own pass.
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.OperatorName = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "1").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[1].Text = "";
                            oReport.xrTable1.Rows[0].Cells[1].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[1].Text = "";
                            oReport.xrTable2.Rows[0].Cells[1].WidthF = 0;


                            oReport.xrTable1.Rows[0].Cells[1].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[1].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Voucher = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "2").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[2].Text = "";
                            oReport.xrTable1.Rows[0].Cells[2].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[2].Text = "";
                            oReport.xrTable2.Rows[0].Cells[2].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[2].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[2].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.CheckinDate = null);
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.CheckOutDate = null);
                        }
                        // Token "3" is never tested, so ticking it changes nothing. Token "4" maps
                        // to cell 3 of both tables and sets StayDay to null.
                        if (operatorlist.Where(p => p.Trim() == "4").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[3].Text = "";
                            oReport.xrTable1.Rows[0].Cells[3].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[3].Text = "";
                            oReport.xrTable2.Rows[0].Cells[3].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[3].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[3].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.StayDay = null);
                        }
                        // Token "5" hides cell 4 and clears RoomType and RoomNumber. Token "6"
                        // below clears the same two fields, so those fields are cleared when
                        // either token is unticked.
                        if (operatorlist.Where(p => p.Trim() == "5").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[4].Text = "";
                            oReport.xrTable1.Rows[0].Cells[4].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[4].Text = "";
                            oReport.xrTable2.Rows[0].Cells[4].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[4].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[4].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomType = null);
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomNumber = null);
                        }
                        // From token "6" on, the xrTable2 cell index runs two ahead of xrTable1's:
                        // token 6 hides xrTable1 cell 6 with xrTable2 cell 8, and the offset holds
                        // up to token "11", which pairs cell 11 with cell 13.
                        if (operatorlist.Where(p => p.Trim() == "6").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[6].Text = "";
                            oReport.xrTable1.Rows[0].Cells[6].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[8].Text = "";
                            oReport.xrTable2.Rows[0].Cells[8].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[6].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[8].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomType = null);
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomNumber = null);
                        }
                        // Tokens "7" to "10" each hide one cell pair and clear one field in turn:
                        // BuySaleDate is set to null, while Tip, Star and Confirme are set to
                        // empty strings.
                        if (operatorlist.Where(p => p.Trim() == "7").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[7].Text = "";
                            oReport.xrTable1.Rows[0].Cells[7].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[9].Text = "";
                            oReport.xrTable2.Rows[0].Cells[9].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[7].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[9].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.BuySaleDate = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "8").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[8].Text = "";
                            oReport.xrTable1.Rows[0].Cells[8].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[10].Text = "";
                            oReport.xrTable2.Rows[0].Cells[10].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[8].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[10].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Tip = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "9").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[9].Text = "";
                            oReport.xrTable1.Rows[0].Cells[9].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[11].Text = "";
                            oReport.xrTable2.Rows[0].Cells[11].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[9].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[11].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Star = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "10").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[10].Text = "";
                            oReport.xrTable1.Rows[0].Cells[10].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[12].Text = "";
                            oReport.xrTable2.Rows[0].Cells[12].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[10].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[12].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Confirme = "");
                        }
                        // Token "11" hides the eleventh cell pair and clears BoardCode and
                        // BoardName.
                        if (operatorlist.Where(p => p.Trim() == "11").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[11].Text = "";
                            oReport.xrTable1.Rows[0].Cells[11].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[13].Text = "";
                            oReport.xrTable2.Rows[0].Cells[13].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[11].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[13].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.BoardCode = "");
                            HotelIncomelist.ForEach(p => p.BoardName = "");
                        }
                        // Tokens "12" and "13" hide no cells. They only set HotelRemark and Remark
                        // to null, so those values are gone from the rows handed to the report.
                        if (operatorlist.Where(p => p.Trim() == "12").Count() == 0)
                        {
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.HotelRemark = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "13").Count() == 0)
                        {
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Remark = null);
                        }
                        // Token "14" hides xrTable1 cell 5 together with xrTable2 cells 5, 6 and
                        // 7, and it clears no row field.
                        if (operatorlist.Where(p => p.Trim() == "14").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[5].Text = "";
                            oReport.xrTable1.Rows[0].Cells[5].WidthF = 0;
                            oReport.xrTable1.Rows[0].Cells[5].Visible = false;

                            oReport.xrTable2.Rows[0].Cells[5].Text = "";
                            oReport.xrTable2.Rows[0].Cells[5].WidthF = 0;
                            oReport.xrTable2.Rows[0].Cells[5].Visible = false;

                            oReport.xrTable2.Rows[0].Cells[6].Text = "";
                            oReport.xrTable2.Rows[0].Cells[6].WidthF = 0;
                            oReport.xrTable2.Rows[0].Cells[6].Visible = false;

                            oReport.xrTable2.Rows[0].Cells[7].Text = "";
                            oReport.xrTable2.Rows[0].Cells[7].WidthF = 0;
                            oReport.xrTable2.Rows[0].Cells[7].Visible = false;
                        }
                        // Here the page break is set in both directions, so each new report gets
                        // an explicit value either way.
                        if (checkEdit1.Checked)
                        {
                            oReport.GroupFooter1.PageBreak = PageBreak.AfterBand;
                        }
                        else
                        {
                            oReport.GroupFooter1.PageBreak = PageBreak.None;
                        }
                        // ShowCustomer on the report takes the same checkbox value that was sent
                        // to the server as a filter argument.
                        oReport.ShowCustomer = (bool)ShowCustomercheckEdit1.Checked;
                        // The marquee bar is hidden per hotel before any dialog opens, so it is
                        // not left running behind the mail form.
                        marqueeProgressBarControl1.Visible = false;
                        printTool.Owner = this.Owner;

                        if (mail2)
                        {
                            MailInfoEdit frm = new MailInfoEdit();
                            // The dialog subject is the income list title, the same text used as
                            // the direct-send subject below.
                            frm.Konu = BelteTixMain.kelimeKontrol(this.Name, "Otel Giriş Listesi");
                            frm.Mail = "";
                            if (!string.IsNullOrEmpty(otel.Emal))
                            {
                                var mal1 = otel.Emal.Split(',');

                                foreach (var item4 in mal1)
                                {
                                    frm.Mail += item4 + ",";
                                }
                            }
                            if (!string.IsNullOrEmpty(otel.Email2))
                            {
                                var mal12 = otel.Email2.Split(',');
                                foreach (var item4 in mal12)
                                {
                                    frm.Mail += item4 + ",";
                                }
                            }
                            frm.Mail = frm.Mail.TrimEnd(',');
                            frm.oReport = oReport;
                            frm.DetailId = new List<int>();
                            frm.ShowDialog();

                        }
                        // Direct send uses the same PDF naming, attachment and recipient steps as
                        // the other categories, with the income list title as the subject.
                        if (!mail2)
                        {
                            string uzanti = System.DateTime.Now.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Day.ToString().PadLeft(2, '0') + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Hour.ToString().PadLeft(2, '0') + System.DateTime.Now.Minute.ToString().PadLeft(2, '0') + System.DateTime.Now.Second.ToString().PadLeft(2, '0') + ".pdf";
                            string tempFolder = Path.GetTempPath();
                            string filepathSave = tempFolder + uzanti;
                            oReport.ExportToPdf(filepathSave);
                            MAPI mapi = new MAPI();
                            mapi.AddAttachment(filepathSave);
                            if (!string.IsNullOrEmpty(otel.Emal))
                            {
                                string[] emailadd = otel.Emal.Split(',');
                                foreach (string add in emailadd)
                                {
                                    mapi.AddRecipientTo(add);
                                }
                            }
                            if (!string.IsNullOrEmpty(otel.Email2))
                            {
                                string[] emailadd = otel.Email2.Split(',');
                                foreach (string add in emailadd)
                                {
                                    mapi.AddRecipientTo(add);
                                }
                            }

                            try
                            {
                                mapi.SendMailDirect(BelteTixMain.kelimeKontrol(this.Name, "Otel Giriş Listesi"), (BelteTixMain.companyList.FirstOrDefault().Title2 ?? ""));
                            }
                            catch (Exception x)
                            {
                                System.Diagnostics.StackTrace strk = new System.Diagnostics.StackTrace(x, true);
                                XtraMessageBox.Show(strk.ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }



                    }
                    // The completion notice follows the loop unconditionally, so it appears even
                    // when every hotel was skipped or failed to send.
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mail2 = false;
                    marqueeProgressBarControl1.Visible = false;
                    return;
                }
                // Income fax branch. Each per-hotel report gets the same column hiding and
                // page-break handling as in the income mail branch before the fax dialog opens.
                if (fax)
                {
                    fax = false;
                    List<string> hotel = HotelIncomelist.GroupBy(p => p.HotelName).Select(c => c.Key).ToList();
                    marqueeProgressBarControl1.Visible = true;
                    Int32 tot = hotel.Count();
                    foreach (var item in hotel)
                    {

                        if (Gondermeden_Sor)
                        {
                            if (XtraMessageBox.Show(item + " " + BelteTixMain.kelimeKontrol(this.Name, "Gönderilecek?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                continue;
                            }
                        }
                        oReport = new _020_HotelIncomeList();
                        BelteTix.Data.Hotel otel = BelteTixMain.hotelList.Where(p => p.HotelName == item).FirstOrDefault();
                        // The data source is assigned before the layout load and the column
                        // hiding, the same order as in the income mail branch.
                        oReport.DataSource = HotelIncomelist.Where(p => p.HotelName == item).ToList();

                        if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                        {
                            int reportId = Convert.ToInt32(barEditItem1.EditValue);
                            ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                            oTool.checkReport(revir);
                            oReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                        }

                        if (operatorlist.Where(p => p.Trim() == "0").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[0].Text = "";
                            oReport.xrTable1.Rows[0].Cells[0].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[0].Text = "";
                            oReport.xrTable2.Rows[0].Cells[0].WidthF = 1;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.OperatorName = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "1").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[1].Text = "";
                            oReport.xrTable1.Rows[0].Cells[1].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[1].Text = "";
                            oReport.xrTable2.Rows[0].Cells[1].WidthF = 0;


                            oReport.xrTable1.Rows[0].Cells[1].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[1].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Voucher = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "2").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[2].Text = "";
                            oReport.xrTable1.Rows[0].Cells[2].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[2].Text = "";
                            oReport.xrTable2.Rows[0].Cells[2].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[2].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[2].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.CheckinDate = null);
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.CheckOutDate = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "4").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[3].Text = "";
                            oReport.xrTable1.Rows[0].Cells[3].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[3].Text = "";
                            oReport.xrTable2.Rows[0].Cells[3].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[3].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[3].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.StayDay = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "5").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[4].Text = "";
                            oReport.xrTable1.Rows[0].Cells[4].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[4].Text = "";
                            oReport.xrTable2.Rows[0].Cells[4].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[4].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[4].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomType = null);
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomNumber = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "6").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[6].Text = "";
                            oReport.xrTable1.Rows[0].Cells[6].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[8].Text = "";
                            oReport.xrTable2.Rows[0].Cells[8].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[6].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[8].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomType = null);
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.RoomNumber = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "7").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[7].Text = "";
                            oReport.xrTable1.Rows[0].Cells[7].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[9].Text = "";
                            oReport.xrTable2.Rows[0].Cells[9].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[7].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[9].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.BuySaleDate = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "8").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[8].Text = "";
                            oReport.xrTable1.Rows[0].Cells[8].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[10].Text = "";
                            oReport.xrTable2.Rows[0].Cells[10].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[8].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[10].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Tip = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "9").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[9].Text = "";
                            oReport.xrTable1.Rows[0].Cells[9].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[11].Text = "";
                            oReport.xrTable2.Rows[0].Cells[11].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[9].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[11].Visible = false;

                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Star = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "10").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[10].Text = "";
                            oReport.xrTable1.Rows[0].Cells[10].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[12].Text = "";
                            oReport.xrTable2.Rows[0].Cells[12].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[10].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[12].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Confirme = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "11").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[11].Text = "";
                            oReport.xrTable1.Rows[0].Cells[11].WidthF = 0;

                            oReport.xrTable2.Rows[0].Cells[13].Text = "";
                            oReport.xrTable2.Rows[0].Cells[13].WidthF = 0;

                            oReport.xrTable1.Rows[0].Cells[11].Visible = false;
                            oReport.xrTable2.Rows[0].Cells[13].Visible = false;
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.BoardCode = "");
                            HotelIncomelist.ForEach(p => p.BoardName = "");
                        }
                        if (operatorlist.Where(p => p.Trim() == "12").Count() == 0)
                        {
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.HotelRemark = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "13").Count() == 0)
                        {
                            HotelIncomelist.Where(p => p.HotelName == item).ToList().ForEach(p => p.Remark = null);
                        }
                        if (operatorlist.Where(p => p.Trim() == "14").Count() == 0)
                        {
                            oReport.xrTable1.Rows[0].Cells[5].Text = "";
                            oReport.xrTable1.Rows[0].Cells[5].WidthF = 0;
                            oReport.xrTable1.Rows[0].Cells[5].Visible = false;

                            oReport.xrTable2.Rows[0].Cells[5].Text = "";
                            oReport.xrTable2.Rows[0].Cells[5].WidthF = 0;
                            oReport.xrTable2.Rows[0].Cells[5].Visible = false;

                            oReport.xrTable2.Rows[0].Cells[6].Text = "";
                            oReport.xrTable2.Rows[0].Cells[6].WidthF = 0;
                            oReport.xrTable2.Rows[0].Cells[6].Visible = false;

                            oReport.xrTable2.Rows[0].Cells[7].Text = "";
                            oReport.xrTable2.Rows[0].Cells[7].WidthF = 0;
                            oReport.xrTable2.Rows[0].Cells[7].Visible = false;
                        }

                        if (checkEdit1.Checked)
                        {
                            oReport.GroupFooter1.PageBreak = PageBreak.AfterBand;
                        }
                        else
                        {
                            oReport.GroupFooter1.PageBreak = PageBreak.None;
                        }
                        oReport.ShowCustomer = (bool)ShowCustomercheckEdit1.Checked;
                        marqueeProgressBarControl1.Visible = false;
                        printTool.Owner = this.Owner;

                        // fax mesajı
                        FaxSendEdit frm = new FaxSendEdit();
                        frm.AcanForm = this;
                        frm.report = oReport;
                        frm.DetailIds = new List<int>();
                        // As in the other fax branches, a hotel without a fax number is left out
                        // silently and leaves the countdown unchanged.
                        if (!String.IsNullOrEmpty(otel.Fax))
                        {
                            frm.Show(otel.Fax, otel.Emal ?? "");
                            frm.Text = item + "(" + tot-- + ")";
                            frm.Owner = this.Owner;
                            frm.ShowDialog();
                        }


                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mail2 = false;
                    marqueeProgressBarControl1.Visible = false;
                    return;
                }

                // Preview and spreadsheet path: a fresh report over the whole income list, with
                // the saved layout loaded when a report id is chosen.
                oReport = new _020_HotelIncomeList();
                oReport.DataSource = HotelIncomelist;


                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(barEditItem1.EditValue);
                    ReportInfo revir = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    oTool.checkReport(revir);
                    oReport.LoadLayout(BelteTixMain.reportPath + "\\" + revir.fileName.Trim());
                }
                // Here the column tokens are applied to every row with List.ForEach rather than to
                // one hotel's rows, since one report covers all hotels.
                if (operatorlist.Where(p => p.Trim() == "0").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[0].Text = "";
                    oReport.xrTable1.Rows[0].Cells[0].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[0].Text = "";
                    oReport.xrTable2.Rows[0].Cells[0].WidthF = 1;

                    HotelIncomelist.ForEach(p => p.OperatorName = "");
                }
                if (operatorlist.Where(p => p.Trim() == "1").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[1].Text = "";
                    oReport.xrTable1.Rows[0].Cells[1].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[1].Text = "";
                    oReport.xrTable2.Rows[0].Cells[1].WidthF = 0;


                    oReport.xrTable1.Rows[0].Cells[1].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[1].Visible = false;

                    HotelIncomelist.ForEach(p => p.Voucher = "");
                }
                // Token "2" nulls both CheckinDate and CheckOutDate on every row, so one token
                // covers a pair of fields.
                if (operatorlist.Where(p => p.Trim() == "2").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[2].Text = "";
                    oReport.xrTable1.Rows[0].Cells[2].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[2].Text = "";
                    oReport.xrTable2.Rows[0].Cells[2].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[2].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[2].Visible = false;
                    HotelIncomelist.ForEach(p => p.CheckinDate = null);
                    HotelIncomelist.ForEach(p => p.CheckOutDate = null);
                }
                if (operatorlist.Where(p => p.Trim() == "4").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[3].Text = "";
                    oReport.xrTable1.Rows[0].Cells[3].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[3].Text = "";
                    oReport.xrTable2.Rows[0].Cells[3].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[3].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[3].Visible = false;

                    HotelIncomelist.ForEach(p => p.StayDay = null);
                }
                if (operatorlist.Where(p => p.Trim() == "5").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[4].Text = "";
                    oReport.xrTable1.Rows[0].Cells[4].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[4].Text = "";
                    oReport.xrTable2.Rows[0].Cells[4].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[4].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[4].Visible = false;

                    HotelIncomelist.ForEach(p => p.RoomType = null);
                    HotelIncomelist.ForEach(p => p.RoomNumber = null);
                }
                if (operatorlist.Where(p => p.Trim() == "6").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[6].Text = "";
                    oReport.xrTable1.Rows[0].Cells[6].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[8].Text = "";
                    oReport.xrTable2.Rows[0].Cells[8].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[6].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[8].Visible = false;

                    HotelIncomelist.ForEach(p => p.RoomType = null);
                    HotelIncomelist.ForEach(p => p.RoomNumber = null);
                }
                if (operatorlist.Where(p => p.Trim() == "7").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[7].Text = "";
                    oReport.xrTable1.Rows[0].Cells[7].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[9].Text = "";
                    oReport.xrTable2.Rows[0].Cells[9].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[7].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[9].Visible = false;
                    HotelIncomelist.ForEach(p => p.BuySaleDate = null);
                }
                if (operatorlist.Where(p => p.Trim() == "8").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[8].Text = "";
                    oReport.xrTable1.Rows[0].Cells[8].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[10].Text = "";
                    oReport.xrTable2.Rows[0].Cells[10].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[8].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[10].Visible = false;
                    HotelIncomelist.ForEach(p => p.Tip = "");
                }
                if (operatorlist.Where(p => p.Trim() == "9").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[9].Text = "";
                    oReport.xrTable1.Rows[0].Cells[9].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[11].Text = "";
                    oReport.xrTable2.Rows[0].Cells[11].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[9].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[11].Visible = false;

                    HotelIncomelist.ForEach(p => p.Star = "");
                }
                if (operatorlist.Where(p => p.Trim() == "10").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[10].Text = "";
                    oReport.xrTable1.Rows[0].Cells[10].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[12].Text = "";
                    oReport.xrTable2.Rows[0].Cells[12].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[10].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[12].Visible = false;
                    HotelIncomelist.ForEach(p => p.Confirme = "");
                }
                if (operatorlist.Where(p => p.Trim() == "11").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[11].Text = "";
                    oReport.xrTable1.Rows[0].Cells[11].WidthF = 0;

                    oReport.xrTable2.Rows[0].Cells[13].Text = "";
                    oReport.xrTable2.Rows[0].Cells[13].WidthF = 0;

                    oReport.xrTable1.Rows[0].Cells[11].Visible = false;
                    oReport.xrTable2.Rows[0].Cells[13].Visible = false;
                    HotelIncomelist.ForEach(p => p.BoardCode = "");
                    HotelIncomelist.ForEach(p => p.BoardName = "");
                }
                if (operatorlist.Where(p => p.Trim() == "12").Count() == 0)
                {
                    HotelIncomelist.ForEach(p => p.HotelRemark = null);
                }
                if (operatorlist.Where(p => p.Trim() == "13").Count() == 0)
                {
                    HotelIncomelist.ForEach(p => p.Remark = null);
                }
                // As in the per-hotel reports, token "14" only hides cells and leaves every row
                // field as fetched.
                if (operatorlist.Where(p => p.Trim() == "14").Count() == 0)
                {
                    oReport.xrTable1.Rows[0].Cells[5].Text = "";
                    oReport.xrTable1.Rows[0].Cells[5].WidthF = 0;
                    oReport.xrTable1.Rows[0].Cells[5].Visible = false;

                    oReport.xrTable2.Rows[0].Cells[5].Text = "";
                    oReport.xrTable2.Rows[0].Cells[5].WidthF = 0;
                    oReport.xrTable2.Rows[0].Cells[5].Visible = false;

                    oReport.xrTable2.Rows[0].Cells[6].Text = "";
                    oReport.xrTable2.Rows[0].Cells[6].WidthF = 0;
                    oReport.xrTable2.Rows[0].Cells[6].Visible = false;

                    oReport.xrTable2.Rows[0].Cells[7].Text = "";
                    oReport.xrTable2.Rows[0].Cells[7].WidthF = 0;
                    oReport.xrTable2.Rows[0].Cells[7].Visible = false;
                }

                // Page breaks after each group footer follow checkEdit1, set explicitly either way
                // as in the per-hotel reports.
                if (checkEdit1.Checked)
                {
                    oReport.GroupFooter1.PageBreak = PageBreak.AfterBand;
                }
                else
                {
                    oReport.GroupFooter1.PageBreak = PageBreak.None;
                }
                oReport.ShowCustomer = (bool)ShowCustomercheckEdit1.Checked;
                marqueeProgressBarControl1.Visible = false;
                // A new preview window replaces the one created at the start of the try block. The
                // three note memos then go into this report's own labels, ReportxrLabel24,
                // PagexrLabel24 and BaslikxrLabel24, after the layout load.
                printTool = new ReportPreview();
                printTool.Owner = this.Owner;
                oReport.ReportxrLabel24.Text = ReportNotememoEdit1.Text;
                oReport.PagexrLabel24.Text = PageNotememoEdit2.Text;
                oReport.BaslikxrLabel24.Text = BasmemoEdit1.Text;

                // The spreadsheet gets oReport.DataSource, which is the whole HotelIncomelist
                // after blanking, so the fields of unticked tokens arrive empty or null in the
                // file. The preview is not opened.
                if (excel)
                {
                    marqueeProgressBarControl1.Visible = false;

                    ExportExcelTool.ExportDocument(this, oReport.DataSource, "xls");
                    excel = false;
                    return;
                }

                // With no flag set, the report opens in the preview under a title from
                // kelimeKontrol, unlike the fixed titles of the other two categories.
                printTool.Show(oReport, BelteTixMain.kelimeKontrol(this.Name, "Otel Giriş Listesi"));
            }
            catch (Exception kir)
            {
                // Any exception in the try block hides the progress bar and shows only the
                // exception message. Unlike the send failures above, no stack trace is shown.
                marqueeProgressBarControl1.Visible = false;
                MessageBox.Show(kir.Message);
            }
        }
    }
}
