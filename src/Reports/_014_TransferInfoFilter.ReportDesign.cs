/*
 * Lets the user pick a saved report layout, open it in the DevExpress end-user designer, refresh
 * the layout list from the server, choose hotels and guide groups, and send reports by fax or
 * mail. Duzelt creates a design form, hooks DesignPanelLoaded, picks a report class from kategori
 * (and from the format radio for kategori 10), optionally loads the chosen layout through
 * ReportTool, and shows the designer modally. The load handler then points the panel's FileName
 * under BelteTixMain.reportPath, so a save in the designer writes to that file. Shared form state
 * includes kategori, oReportList (rebuilt by Yenile with a "Default" entry of recId 0), the
 * selected layout id in reportFileLookUpEdit, the hotel selection in Secimlist and selectedHotels,
 * and the guideMail, email and fax fields used when sending. otomatikmailgonder exports a report
 * to a temporary PDF, sends it through MAPI and reports the outcome as a status string.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System;
using System.Collections.Generic;
using System.Linq;
namespace BelteTix.Reports
{
    public partial class _014_TransferInfoFilter : XtraForm
    {
        /// <summary>
        /// Runs once the designer has loaded the report opened in Duzelt, and sets the panel's
        /// FileName so a save targets BelteTixMain.reportPath. With a saved layout selected, it
        /// uses that record's trimmed fileName. Otherwise it uses the report's Name without its
        /// first character plus ".repx", so a Name of "_Abc" gives "Abc.repx". It also restores the
        /// default cursor, which Duzelt set to the wait cursor.
        /// </summary>
        void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel oDesignPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            // An id of 0 is the "Default" entry that Yenile appends, meaning no saved layout file
            // is chosen.
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                oDesignPanel.FileName = string.Format("{0}\\{1}", BelteTixMain.reportPath, cOdaTipi.fileName.Trim());
            }
            else
            {
                oDesignPanel.FileName = string.Format("{0}\\{1}.repx", BelteTixMain.reportPath, oDesignPanel.Report.Name.Substring(1, oDesignPanel.Report.Name.Length - 1));
                oDesignPanel.Refresh();
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Opens the end-user designer for the report class that matches kategori: 28, 25, 24 and
        /// 14 each map to one class, and 10 maps to one of two classes picked by rdFormatSelection.
        /// Any other kategori value, including 38 set by checkEdit1, opens no designer and only
        /// disposes the form. Each branch follows the same steps: create the report, load the
        /// selected layout if the id is non-zero, open the report, show the designer modally, then
        /// close the active report.
        /// </summary>
        private void Duzelt(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            #region Designer
            XRDesignForm designForm = new XRDesignForm();
            mdiController = designForm.DesignMdiController;
            // The handler is attached before OpenReport so that it fires for the report opened
            // below and sets its save path.
            mdiController.DesignPanelLoaded += new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
            if (kategori == 28)
            {
                _026_TransferFollowReport oReport = new _026_TransferFollowReport();
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    // When LoadDesignLayout returns false, the method returns at once and the
                    // designer is never shown.
                    if (!ReportTool.LoadDesignLayout(this, oReport, cOdaTipi, designForm))
                        return;
                }
                mdiController.OpenReport(oReport);
                designForm.ShowDialog();
                // ShowDialog blocks until the designer closes, so this closes whatever report is
                // still active in the panel afterwards.
                if (mdiController.ActiveDesignPanel != null)
                {
                    mdiController.ActiveDesignPanel.CloseReport();
                }
            }
            if (kategori == 25)
            {
                _025TransferFlightList oReport = new _025TransferFlightList();
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    if (!ReportTool.LoadDesignLayout(this, oReport, cOdaTipi, designForm))
                        return;
                }
                mdiController.OpenReport(oReport);
                designForm.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                {
                    mdiController.ActiveDesignPanel.CloseReport();
                }
            }
            if (kategori == 24)
            {
                _024_TransferIcmalList oReport = new _024_TransferIcmalList();
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    if (!ReportTool.LoadDesignLayout(this, oReport, cOdaTipi, designForm))
                        return;
                }
                mdiController.OpenReport(oReport);
                designForm.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                {
                    mdiController.ActiveDesignPanel.CloseReport();
                }
            }
            if (kategori == 14)
            {
                _014_TransferListreport oReport = new _014_TransferListreport();
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    if (!ReportTool.LoadDesignLayout(this, oReport, cOdaTipi, designForm))
                        return;
                }
                mdiController.OpenReport(oReport);
                designForm.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                {
                    mdiController.ActiveDesignPanel.CloseReport();
                }
            }
            if (kategori == 10)
            {
                // Index 0 selects the first transfer-info layout and index 1 selects Format2; any
                // other index opens nothing.
                if (rdFormatSelection.SelectedIndex == 0)
                {
                    _010_TransfeInfoReportList oReport = new _010_TransfeInfoReportList();
                    if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                    {
                        int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                        BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                        if (!ReportTool.LoadDesignLayout(this, oReport, cOdaTipi, designForm))
                            return;
                    }
                    mdiController.OpenReport(oReport);
                    designForm.ShowDialog();
                    if (mdiController.ActiveDesignPanel != null)
                    {
                        mdiController.ActiveDesignPanel.CloseReport();
                    }
                }
                if (rdFormatSelection.SelectedIndex == 1)
                {
                    _010_TransfeInfoReportListFormat2 oReport = new _010_TransfeInfoReportListFormat2();
                    if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                    {
                        int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                        BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                        if (!ReportTool.LoadDesignLayout(this, oReport, cOdaTipi, designForm))
                            return;
                    }
                    mdiController.OpenReport(oReport);
                    designForm.ShowDialog();
                    if (mdiController.ActiveDesignPanel != null)
                    {
                        mdiController.ActiveDesignPanel.CloseReport();
                    }
                }
            }
            #endregion
            // Runs after all branches, so the same design form is disposed whichever report was
            // edited.
            designForm.Dispose();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Syncs the report files for kategori, reloads the layout list from the server, and
        /// appends the built-in "Default" entry. Only records with deleted == 0 are bound, ordered
        /// by ascending recId, so the Default entry (recId 0) comes before positive ids.
        /// </summary>
        private void Yenile(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            marqueeProgressBarControl1.Visible = true;
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            // This entry has recId 0, so selecting it makes reportFileLookUpEdit's value 0, which
            // LoadReport and Duzelt treat as "no saved layout".
            oReportList.Add(new BelteTix.Data.ReportInfo { deleted = 0, fileName = "Default", hash = "", recId = Convert.ToInt32(0), updateDate = DateTime.Today });
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            marqueeProgressBarControl1.Visible = false;
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        #region Faks Gönder
        /// <summary>
        /// Passes the fax number and mail address to FaxSendEdit's Show overload, sets the report
        /// and this form as the opener, then shows the fax form modally.
        /// </summary>
        private void FaksSend(DevExpress.XtraReports.UI.XtraReport report, string Fax, string email)
        {
            FaxSendEdit cFaxSend = new FaxSendEdit();
            cFaxSend.Show(Fax, email);
            cFaxSend.report = report;
            cFaxSend.AcanForm = this;
            cFaxSend.ShowDialog();
        }
        #endregion

        #region Mail Gönder
        /// <summary>
        /// For any kategori other than 10, it opens the mail dialog with only the report, address
        /// and subject. For kategori 10, it also supplies a body, shows simpleButton10, and builds
        /// the CC list from the form's checkboxes.
        /// </summary>
        private void mailgonder(DevExpress.XtraReports.UI.XtraReport report, string email, string Konu)
        {
            if (kategori != 10)
            {
                MailInfoEdit oMailInfoEdit = new MailInfoEdit() { oReport = report, Mail = email, Konu = Konu, Owner = this.Owner, AcanForm = this };
                oMailInfoEdit.ShowDialog();
            }
            else
            {
                // The fixed Turkish text is the default body, and any text in the notes memo
                // replaces it.
                string Body = "Alınış Saat Listesi Ektedir.";
                if (!string.IsNullOrEmpty(NotesmemoEdit1.Text)) { Body = NotesmemoEdit1.Text; }
                MailInfoEdit oMailInfoEdit = new MailInfoEdit() { oReport = report, Mail = email, Konu = Konu, Owner = this.Owner, AcanForm = this, Body = Body };
                oMailInfoEdit.simpleButton10.Visible = true;
                // CC joins the typed CC and the guide mail with ";". For example, with both boxes
                // checked, "a@x" and "g@y" give "a@x;g@y"; with only the guide box checked, the
                // result is "g@y".
                if (ce_CC.Checked && !string.IsNullOrEmpty(te_CCMail.Text)) oMailInfoEdit.CC = te_CCMail.Text.Trim();
                if (ce_guide.Checked && !string.IsNullOrEmpty(guideMail))
                {
                    if (ce_CC.Checked && !string.IsNullOrEmpty(te_CCMail.Text))
                    {
                        oMailInfoEdit.CC = oMailInfoEdit.CC + ";" + guideMail;
                    }
                    else
                    {
                        oMailInfoEdit.CC = guideMail;
                    }
                }
                oMailInfoEdit.ShowDialog();
            }
        }
        #endregion

        #region Rapor Dosyabilgileri
        /// <summary>
        /// Replaces the report's layout with the saved file for the selected id. A value of 0, or
        /// an id with no matching record, leaves the report's built-in layout unchanged.
        /// oTool.checkReport is called on the record before the file is read from reportPath.
        /// </summary>
        private void LoadReport(DevExpress.XtraReports.UI.XtraReport orep)
        {
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                BelteTix.Data.ReportInfo cOdaTipi = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                if (cOdaTipi != null)
                {
                    oTool.checkReport(cOdaTipi);
                    orep.LoadLayout(string.Format("{0}\\{1}", BelteTixMain.reportPath, cOdaTipi.fileName.Trim()));
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies the chosen hotel's Emal and Fax2 into the email and fax fields. If the value is
        /// null or no hotel matches, the fields keep their previous values.
        /// </summary>
        private void searchLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (searchLookUpEdit1.EditValue != null)
            {
                BelteTix.Data.Hotel oHotel = BelteTixMain.hotelList.Where(p => p.RecId == Convert.ToInt32(searchLookUpEdit1.EditValue)).FirstOrDefault();
                if (oHotel != null)
                {
                    email = oHotel.Emal;
                    fax = oHotel.Fax2;
                }
            }
        }

        /// <summary>
        /// Toggles kategori between 38 (checked) and 14 (unchecked); Duzelt and mailgonder both
        /// branch on this value.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                kategori = 38;
            }
            else
            {
                kategori = 14;
            }
        }
        /// <summary>
        /// Builds one XRTableCell with the given text, borders, font, alignment, background and
        /// width, and returns it without adding it to any row.
        /// </summary>
        public DevExpress.XtraReports.UI.XRTableCell GetCell(string value, DevExpress.XtraPrinting.BorderSide border, System.Drawing.Font font, DevExpress.XtraPrinting.TextAlignment TextAlignment, System.Drawing.Color BackColor, float WidthF)
        {
            DevExpress.XtraReports.UI.XRTableCell cell = new DevExpress.XtraReports.UI.XRTableCell
            {
                Text = value,
                Borders = border,
                Font = font,
                TextAlignment = TextAlignment,
                BackColor = BackColor,
                WidthF = WidthF
            };
            return cell;
        }
        #region Transfer Bilgisi Raporları için Dil Dönüştürme
        /// <summary>
        /// Overwrites the header texts of the Format2 layout according to the language code. An
        /// unrecognised code changes nothing, and any cell a branch does not set keeps its designed
        /// text. Only the Rus branch sets the voucher header, and the Tur branch leaves the name
        /// header as designed.
        /// </summary>
        private void changeLanguage(_010_TransfeInfoReportListFormat2 Info2, string Lang)
        {
            if (Lang == "Tur")
            {
                // rdTransferTypeSelection index 0 picks the arrival wording, and any other index
                // picks the return wording.
                Info2.TuruxrLabel2.Text = rdTransferTypeSelection.SelectedIndex == 0 ? "GELİŞ UÇUŞ BİLGİSİ" : "DÖNÜŞ UÇUŞ BİLGİSİ";
                Info2.HavaxrTableCell24.Text = "HAVA ALANI";
                Info2.DatexrTableCell32.Text = "TARİH";
                Info2.UcusxrTableCell34.Text = "UÇUŞ NO";
                Info2.SaatxrTableCell28.Text = "UÇUŞ SAATİ";
                Info2.AlinisxrTableCell35.Text = "ALINIŞ SAATİ";
            }
            if (Lang == "Eng")
            {
                Info2.TuruxrLabel2.Text = rdTransferTypeSelection.SelectedIndex == 0 ? "ARRIVAL FLIGHT INFORMATION" : "RETURN FLIGHT INFORMATION";
                Info2.HavaxrTableCell24.Text = "FROM";
                Info2.DatexrTableCell32.Text = "DATE OF TRANSFER";
                Info2.UcusxrTableCell34.Text = "FLIGHT NUMBER";
                Info2.SaatxrTableCell28.Text = "FLIGHT TIME";
                Info2.AlinisxrTableCell35.Text = "HOTEL PICK UP TIME";
                Info2.NamexrTableCell33.Text = "NAME";
            }
            if (Lang == "Ger")
            {
                Info2.TuruxrLabel2.Text = rdTransferTypeSelection.SelectedIndex == 0 ? "ANREISE INFORMATION" : "ABREISE INFORMATION";
                Info2.HavaxrTableCell24.Text = "ABFLUG NACH";
                Info2.DatexrTableCell32.Text = "DATUM";
                Info2.UcusxrTableCell34.Text = "FLUG NR";
                Info2.SaatxrTableCell28.Text = "ABFLUGZEIT";
                Info2.AlinisxrTableCell35.Text = "ABHOLZEIT";
                Info2.NamexrTableCell33.Text = "PERSONEN";
            }
            if (Lang == "Rus")
            {
                Info2.TuruxrLabel2.Text = rdTransferTypeSelection.SelectedIndex == 0 ? "Прилет INFORMATION" : "ИНФОРМАЦИЯ О ВЫЛЕТЕ";
                Info2.HavaxrTableCell24.Text = "АЭРОПОРТ ВЫЛЕТА ";
                Info2.DatexrTableCell32.Text = "ДАТА ВЫЛЕТА";
                Info2.UcusxrTableCell34.Text = "НОМЕР РЕЙСА";
                Info2.SaatxrTableCell28.Text = "ВРЕМЯ ВЫЛЕТА";
                Info2.AlinisxrTableCell35.Text = "ОТЕЛЬ ВРЕМЯ";
                Info2.NamexrTableCell33.Text = "ФИО";
                Info2.VoucherxrTableCell22.Text = "НОМЕР ВАУЧЕРА";
            }
            if (Lang == "Fle")
            {
                // Unlike the other languages, the Fle title is fixed and does not depend on the
                // transfer-type selection.
                Info2.TuruxrLabel2.Text = "UW TERUGREIS";
                Info2.HavaxrTableCell24.Text = "BESTEMMING";
                Info2.DatexrTableCell32.Text = "DATUM VAN TERUGREIS";
                Info2.UcusxrTableCell34.Text = "VLUCHT NUMMER";
                Info2.SaatxrTableCell28.Text = "VERTREK";
                Info2.AlinisxrTableCell35.Text = "NAAM HOTEL";
                Info2.NamexrTableCell33.Text = "PERSONEN";
            }
        }
        #endregion

        private void radioGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the agency note picker modally with select set to true.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            AgencyNoteForm cAgencyNote = new AgencyNoteForm();
            cAgencyNote.select = true;
            cAgencyNote.ShowDialog();
        }
        /// <summary>
        /// Public entry that fills the notes memo; for kategori 10, mailgonder uses that text as
        /// the mail body.
        /// </summary>
        public void SetText(string note)
        {
            NotesmemoEdit1.Text = note;
        }

        /// <summary>
        /// Keeps the two logo options mutually exclusive: checking this box clears the
        /// operator-logo box, and checkEditOpLogo_CheckedChanged does the reverse.
        /// </summary>
        private void LogocheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (LogocheckEdit1.Checked)
            {
                checkEditOpLogo.Checked = false;
            }
        }

        /// <summary>
        /// Raises the hotel multi-select popup above overlapping controls, opens it, and puts the
        /// focus in its search box.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            popupContainerEdit1.BringToFront();
            popupContainerEdit1.ShowPopup();
            searchControl1.Focus();
        }

        /// <summary>
        /// The Delete button clears the lookup's value and sends the hotel popup editor behind the
        /// other controls.
        /// </summary>
        private void searchLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                if (sender.GetType() == typeof(SearchLookUpEdit))
                {
                    ((SearchLookUpEdit)sender).EditValue = null;
                    popupContainerEdit1.SendToBack();
                }
            }
        }

        /// <summary>
        /// EndEdit commits any pending checkbox edit in the grid, so Sec reflects the last click
        /// before the selection is read.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            bs1.EndEdit();
            // selectedHotels is rebuilt on every confirm, so an empty selection leaves an empty
            // list.
            selectedHotels = new List<int>();
            var Secilenler = Secimlist.Where(c => c.Sec == true).ToList();
            if (Secilenler.Count > 0)
            {
                selectedHotels = Secilenler.Select(c => c.id).ToList();
            }
            popupContainerEdit1.Text = "";
            // The popup text lists the chosen hotel codes, each followed by a comma; codes A and B
            // give "A,B,".
            foreach (var item in Secilenler)
            {
                popupContainerEdit1.Text += item.Kod + ",";
            }
            popupContainerEdit1.ClosePopup();
        }

        /// <summary>
        /// Delete resets the hotel selection. It rebuilds Secimlist from hotelList with every row
        /// unchecked and sorted by hotel code, rebinds the grid, fixes a narrow Sec column, and
        /// hides the id column.
        /// </summary>
        private void popupContainerEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                selectedHotels = new List<int>();
                popupContainerEdit1.Text = "";
                popupContainerEdit1.SendToBack();
                Secimlist = BelteTixMain.hotelList.Select(cl => new secim() { Sec = false, id = cl.RecId, Kod = cl.HotelCode, Ad = cl.HotelName }).OrderBy(f => f.Kod).ToList();
                bs1.DataSource = Secimlist;
                gridControl1.DataSource = Secimlist;
                gridView6.Columns["Sec"].Width = 10;
                gridView6.Columns["Sec"].OptionsColumn.AllowSize = false;
                gridView6.Columns["id"].Visible = false;
            }
        }
        #region Otomatik Mail Gönderme
        /// <summary>
        /// Returns "OK" on success, "Mail Adresi Boş" when ToAdress is empty, or "Gönderilemedi"
        /// when any step throws or MAPI reports an error.
        /// </summary>
        private string otomatikmailgonder(XtraReport oReport, string ToAdress, string CcAdress, string Subject, string Body)
        {
            string retur = "OK";
            try
            {
                // The file is named from the current time in the form MMddyyyyHHmmss.pdf: month,
                // day, hour, minute and second are padded to two digits, and the year is written
                // in full.
                string tarih1 = Convert.ToString(DateTime.Now.Month).PadLeft(2, '0') + Convert.ToString(DateTime.Now.Day).PadLeft(2, '0') + Convert.ToString(DateTime.Now.Year) + Convert.ToString(DateTime.Now.Hour).PadLeft(2, '0') + Convert.ToString(DateTime.Now.Minute).PadLeft(2, '0') + Convert.ToString(DateTime.Now.Second).PadLeft(2, '0') + ".pdf";
                string path = System.IO.Path.GetTempPath();
                string path_and_file = path + tarih1;

                oReport.ExportToPdf(path_and_file);

                // Addresses are split on ","; if ";" is also present, the semicolon split replaces
                // it, so "a,b;c" becomes "a,b" and "c". With no separator the array stays empty
                // and the whole string is added as one recipient. The parts are not trimmed.
                string[] mails = new string[0];
                MAPI mapi = new MAPI();
                if (!string.IsNullOrEmpty(ToAdress))
                {
                    if (ToAdress.Contains(","))
                    {
                        mails = ToAdress.Split(',');
                    }
                    if (ToAdress.Contains(";"))
                    {
                        mails = ToAdress.Split(';');
                    }
                    if (mails.Count() > 0)
                    {
                        foreach (var item in mails)
                        {
                            mapi.AddRecipientTo(item);
                        }
                    }
                    else
                    {
                        mapi.AddRecipientTo(ToAdress);
                    }
                    // The form's CC and guide addresses are added only inside the non-empty To
                    // branch; the CcAdress parameter is added afterwards.
                    if (ce_CC.Checked && !string.IsNullOrEmpty(te_CCMail.Text))
                    {
                        mapi.AddRecipientCC(te_CCMail.Text.Trim());
                    }
                    if (ce_guide.Checked && !string.IsNullOrEmpty(guideMail))
                    {
                        mapi.AddRecipientCC(guideMail.Trim());
                    }
                }
                else
                {
                    retur = "Mail Adresi Boş";
                    return retur;
                }
                if (!string.IsNullOrEmpty(CcAdress))
                {
                    mapi.AddRecipientCC(CcAdress);
                }
                if (!string.IsNullOrEmpty(path_and_file))
                {
                    mapi.AddAttachment(path_and_file);
                }
                try
                {
                    // A null Subject is sent as an empty string, and a null Body is replaced by
                    // the PDF's path.
                    mapi.SendMailDirect(Subject ?? "", Body ?? path_and_file);
                    // An empty error string, or one containing "OK [0]", counts as success; any
                    // other text yields "Gönderilemedi".
                    string errror = mapi.GetLastError();
                    if (!string.IsNullOrEmpty(errror))
                    {
                        if (!errror.Contains("OK [0]"))
                        {
                            retur = "Gönderilemedi";
                            return retur;
                        }
                    }
                }
                catch
                {
                    retur = "Gönderilemedi";
                    return retur;
                }

            }
            catch
            {
                retur = "Gönderilemedi";
                return retur;
            }
            return retur;
        }
        #endregion

        /// <summary>
        /// Mirror of LogocheckEdit1_CheckedChanged: checking the operator logo clears the other
        /// logo option.
        /// </summary>
        private void checkEditOpLogo_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditOpLogo.Checked)
            {
                LogocheckEdit1.Checked = false;
            }
        }

        /// <summary>
        /// The Delete button clears the group lookup and hides it, so it stays hidden until
        /// groupcontrolgrid finds groups again.
        /// </summary>
        private void guidegruplookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                ((DevExpress.XtraEditors.LookUpEdit)sender).Visible = false;
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // Loads the form groups named "Rehber" into the guide group lookup and its paired
            // search lookup.
            groupcontrolgrid(formGroupBindingSource4, "Rehber", guidegruplookUpEdit, searchLookUpEdit7);
        }
        /// <summary>
        /// Binds the form group list for the given group name. If any groups exist, it shows,
        /// raises and opens the group lookup and clears the paired search lookup. With an empty
        /// list, both controls are left as they were.
        /// </summary>
        public void groupcontrolgrid(System.Windows.Forms.BindingSource oBindingSource, string group, DevExpress.XtraEditors.LookUpEdit OGroupLookUpEdit, DevExpress.XtraEditors.GridLookUpEdit oSearchLookUpEdit)
        {
            oBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList(group);
            if (oBindingSource.Count > 0)
            {
                OGroupLookUpEdit.Visible = true;
                OGroupLookUpEdit.BringToFront();
                OGroupLookUpEdit.ShowPopup();
                oSearchLookUpEdit.EditValue = null;
            }
        }
    }
}
