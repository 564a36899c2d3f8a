/*
 * Mails each hotel a spreadsheet of its selected buy packets and records which packets were sent.
 * It also runs the panels for opening SpoExcel and for moving packet validity dates. SendEmail
 * starts from CsvSelectDate_Click once a template is chosen. It reads the grid selection through
 * DoSelectRows into the shared selectedPackets list, groups it by hotel, and exports each group
 * through gridControl3 to an .xlsx file. Each file goes out either through Chilkat with an OAuth2
 * token or through System.Net.Mail SMTP. Sent ids go to the server in one call after every hotel
 * is tried, and failures are shown together in a text file. The validity-date buttons share the
 * begin flag and selectedPackets with simpleButton11_Click, so one of them must run before the
 * date is applied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Chilkat;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System.Net.Mail;
using System.Text;
using System.ComponentModel.Design;
using BelteTix.Framework;
using System.Data.SqlClient;
using BelteTix.Integrations;
using Renlator.Library;

namespace BelteTix
{
    public partial class PacketList : XtraForm
    {
        /// <summary>
        /// template is a RecId looked up in templates, whose Header, Body and CCEmail make up the
        /// message. Nothing at all happens when no grid row is selected. Each hotel is handled on
        /// its own: a failure at any step adds "hotel name: message" to exceptionList and moves on
        /// to the next hotel, so one bad hotel does not stop the rest.
        /// </summary>
        private void SendEmail(int template)
        {
            if (bandedGridView1.GetSelectedRows().Length > 0)
            {
                selectedPackets = new List<BuyPacketInfo>();
                DoSelectRows();
                // Only packets with BuySale 0 are kept; if none remain, the mail panel is hidden
                // and the user is asked to pick buy packets.
                selectedPackets = selectedPackets.Where(p => p.BuySale == 0).ToList();
                if (selectedPackets.Any())
                {
                    // The wait form is opened only when it is not already up; it is closed after
                    // the hotel loop, before any result is shown.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    var selTemp = templates.Where(p => p.RecId == template).FirstOrDefault();
                    // Distinct hotel ids of the kept packets, so each hotel gets one mail. Packets
                    // whose HotelId is null or not above 0 are dropped here and are neither mailed
                    // nor reported; for example hotel ids 5, 5, 8 and null give the list 5, 8.
                    var hotelIds = selectedPackets.Where(p => p.HotelId.GetValueOrDefault() > 0).GroupBy(g => g.HotelId.GetValueOrDefault()).Select(s => s.Key).ToList();
                    var exceptionList = new List<string>();
                    List<int> sendeds = new List<int>();
                    string path = "";
                    foreach (var i in hotelIds)
                    {
                        var hotel = BelteTixMain.hotelList.Where(r => r.RecId == i).FirstOrDefault();
                        // Sorting by PacketType then PacketStyle sets the row order of the
                        // spreadsheet, and this same list is the one marked as sent on success.
                        var packets = selectedPackets.Where(p => p.HotelId == i).OrderBy(s => s.PacketType).ThenBy(t => t.PacketStyle).ToList();
                        // Email2 holds the recipients; a hotel without it gets an error line and
                        // no file.
                        if (!string.IsNullOrEmpty(hotel.Email2))
                        {
                            List<ExcelDTO> exps = new List<ExcelDTO>();
                            foreach (var item in packets)
                            {
                                ExcelDTO exp = new ExcelDTO();
                                exp.Name = item.PacketName;
                                // A PacketPercent of 15 gives the text "% 15" and a null percent
                                // gives "% 0". Null sales and stay dates become the default
                                // DateTime value, while the check-in dates are passed through as
                                // they are.
                                exp.Ratio = "% " + item.PacketPercent.GetValueOrDefault().ToString();
                                exp.SalesBegin = item.SalesDateBegin.GetValueOrDefault();
                                exp.SalesEnd = item.SalesDateEnd.GetValueOrDefault();
                                exp.StayBegin = item.StayDateBegin.GetValueOrDefault();
                                exp.StayEnd = item.StayDateEnd.GetValueOrDefault();
                                exp.CheckinBegin = item.CheckinDateBegin;
                                exp.CheckinEnd = item.CheckinDateEnd;
                                exps.Add(exp);
                            }
                            // One file per hotel per day, named after the hotel and today's date,
                            // e.g. "HotelA_05_03_2024.xlsx" in the temp folder. Any older file of
                            // the same name is deleted so the export starts from a fresh file. A
                            // file that cannot be replaced or written adds a line to the error list.
                            path = Path.GetTempPath() + hotel.HotelName + "_" + DateTime.Now.ToString("dd_MM_yyyy") + ".xlsx";
                            try
                            {
                                if (File.Exists(path))
                                {
                                    File.Delete(path);
                                }
                                // gridControl3 is rebound to this hotel's rows before every
                                // export, so the file holds exactly these rows laid out by that
                                // grid's columns.
                                this.gridControl3.DataSource = exps;
                                this.gridControl3.ExportToXlsx(path);
                            }
                            catch (Exception exc)
                            {
                                exceptionList.Add(hotel.HotelName + ": " + exc.Message);
                                // This continue moves the outer loop to the next hotel, so no mail
                                // is sent for a hotel whose file could not be written.
                                continue;
                            }
                        }
                        else
                        {
                            exceptionList.Add(hotel.HotelName + ": " + BelteTixMain.kelimeKontrol(base.Name, "Email yok", false));
                            continue;
                        }
                        // If IsConnected returns false, the hotel is not mailed and only adds a line
                        // to the error list.
                        if (IsConnected())
                        {
                            try
                            {
                                // A non-empty Office365TenantId selects the Chilkat path with an
                                // OAuth2 token; otherwise plain SMTP with the stored password is
                                // used.
                                if (!string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.Office365TenantId))
                                {
                                    Chilkat.MailMan mailman = new Chilkat.MailMan();
                                    // The component must be unlocked before sending; if that
                                    // fails, LastErrorText is recorded and the hotel is skipped.
                                    bool success = mailman.UnlockComponent("CHILKAT_UNLOCK_CODE");
                                    if (success != true)
                                    {
                                        exceptionList.Add(hotel.HotelName + ": " + mailman.LastErrorText);
                                        continue;
                                    }

                                    mailman.SmtpHost = BelteTixMain.RenlatorParamater.SmtpAdress;
                                    mailman.SmtpUsername = BelteTixMain.RenlatorParamater.MailAddress;
                                    mailman.SmtpPort = 587;
                                    mailman.SmtpSsl = true;
                                    mailman.StartTLS = true;
                                    // An expires_in of 0 is treated as a failed token request, and
                                    // access_token is then written to the error list as the
                                    // message text.
                                    var tMsg = BelteTixMain.GetToken(BelteTixMain.RenlatorParamater.MailAddress, BelteTixMain.RenlatorParamater.Password, BelteTixMain.RenlatorParamater.SmtpAdress);
                                    if (tMsg.expires_in == 0)
                                    {
                                        exceptionList.Add(hotel.HotelName + ": " + tMsg.access_token);
                                        continue;
                                    }
                                    mailman.OAuth2AccessToken = tMsg.access_token;
                                    Chilkat.Email email = new Chilkat.Email();
                                    // The sender shows the mailbox address as both display name
                                    // and address.
                                    email.From = string.Format("{0} <{1}>", BelteTixMain.RenlatorParamater.MailAddress, BelteTixMain.RenlatorParamater.MailAddress);
                                    email.FromName = BelteTixMain.RenlatorParamater.MailAddress;
                                    email.Subject = selTemp.Header;
                                    email.Body = selTemp.Body;
                                    email.ClearBcc();
                                    email.ClearCC();
                                    email.ClearTo();
                                    // The file exported above for this hotel is the one attached,
                                    // since path was set in the same loop pass.
                                    email.AddFileAttachment(path);
                                    // Email2 and CCEmail are lists split on ';', and each part is
                                    // added as its own recipient with no display name.
                                    var toMails = hotel.Email2.Split(';');
                                    for (int k = 0; k < toMails.Length; k++)
                                    {
                                        email.AddTo(string.Empty, toMails[k]);
                                    }
                                    if (!string.IsNullOrEmpty(selTemp.CCEmail))
                                    {
                                        var ccMails = selTemp.CCEmail.Split(';');
                                        for (int j = 0; j < ccMails.Length; j++)
                                        {
                                            email.AddCC(string.Empty, ccMails[j]);
                                        }
                                    }
                                    success = mailman.SendEmail(email);
                                    if (success != true)
                                    {
                                        exceptionList.Add(hotel.HotelName + ": " + mailman.LastErrorText);
                                        continue;
                                    }
                                    // Packets are marked on the in-memory objects and their ids
                                    // are queued; the server is told only once, after the loop.
                                    foreach (var i2 in packets)
                                    {
                                        i2.MailSend = true;
                                        sendeds.Add(i2.RecId);
                                    }
                                }
                                else
                                {
                                    MailMessage msg = new MailMessage();
                                    SmtpClient smtpClient = new SmtpClient(BelteTixMain.RenlatorParamater.SmtpAdress);
                                    // PortNo and SslUse are read through .Value, so a null setting
                                    // throws and is recorded by the catch below as this hotel's
                                    // error.
                                    smtpClient.Port = BelteTixMain.RenlatorParamater.PortNo.Value;
                                    // Only an SslUse of 1 turns SSL on; any other value leaves it
                                    // off.
                                    if (BelteTixMain.RenlatorParamater.SslUse.Value == 1)
                                    {
                                        smtpClient.EnableSsl = true;
                                    }
                                    else
                                    {
                                        smtpClient.EnableSsl = false;
                                    }
                                    smtpClient.UseDefaultCredentials = false;
                                    msg.From = new MailAddress(BelteTixMain.RenlatorParamater.MailAddress);
                                    var toStr = hotel.Email2.Split(';');
                                    for (int k = 0; k < toStr.Length; k++)
                                    {
                                        // MailAddress throws on an empty or malformed part, such
                                        // as the empty part a trailing ';' leaves. The catch below
                                        // then records the whole hotel as failed, and nothing is
                                        // sent to it.
                                        msg.To.Add(new MailAddress(toStr[k]));
                                    }
                                    if (!string.IsNullOrEmpty(selTemp.CCEmail))
                                    {
                                        var ccStr = selTemp.CCEmail.Split(';');
                                        for (int j = 0; j < ccStr.Length; j++)
                                        {
                                            msg.CC.Add(new MailAddress(ccStr[j]));
                                        }
                                    }
                                    msg.Subject = selTemp.Header;
                                    // Only the body gets the ISO-8859-9 encoding; the subject
                                    // keeps the default encoding.
                                    msg.BodyEncoding = Encoding.GetEncoding("ISO-8859-9");
                                    msg.Body = selTemp.Body;
                                    smtpClient.UseDefaultCredentials = false;
                                    smtpClient.Credentials = new System.Net.NetworkCredential(BelteTixMain.RenlatorParamater.MailAddress, BelteTixMain.RenlatorParamater.Password);
                                    System.Net.Mail.Attachment send = new System.Net.Mail.Attachment(path);
                                    msg.Attachments.Add(send);
                                    
                                    // Send throws on failure, so the packets below are marked only
                                    // when the message was accepted. Disposing the message closes
                                    // its attachment, so a later run can delete the file.
                                    using (msg)
                                        smtpClient.Send(msg);
                                    foreach (var i2 in packets)
                                    {
                                        i2.MailSend = true;
                                        sendeds.Add(i2.RecId);
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // Any exception from either sending path lands here with its
                                // message, and this hotel's packets stay unmarked.
                                exceptionList.Add(hotel.HotelName + ": " + exc.Message);
                            }
                        }
                        else
                        {
                            exceptionList.Add(hotel.HotelName + ": " + BelteTixMain.kelimeKontrol(base.Name, "İnternet bağlantısı yok", false));
                        }
                    }
                    this.pc_Mail.Hide();
                    if (sendeds.Any())
                    {
                        // One server call updates the mail status of every sent packet id. The
                        // matching entries of oList then get MailSend set too, keeping the form's
                        // list in step with the server.
                        BelteTixMain.rClient.UpdatePacketMailStatus(sendeds);
                        oList.Where(p => sendeds.Contains(p.RecId)).ToList().ForEach(f => f.MailSend = true);
                    }
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    if (exceptionList.Any())
                    {
                        // All errors go to mailerrors.txt in the temp folder. The file is emptied
                        // first, one line is appended per error, and it is then opened with
                        // Process.Start.
                        path = Path.GetTempPath() + "\\" + "mailerrors.txt";
                        File.WriteAllText(path, "");
                        foreach (var item in exceptionList)
                        {
                            File.AppendAllText(path, item + Environment.NewLine);
                        }
                        System.Diagnostics.Process.Start(path);
                    }
                    else
                    {
                        // The completion message appears only when no hotel produced an error.
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "İşlem tamamlandı", false));
                    }
                }
                else
                {
                    this.pc_Mail.Hide();
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Alış paketleri seçiniz", false));
                }
            }
        }
        /// <summary>
        /// Closes the mail panel without sending anything.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            this.pc_Mail.Hide();
        }
        /// <summary>
        /// A template must be picked in templateSelect; its EditValue is converted to the template
        /// RecId that SendEmail looks up.
        /// </summary>
        private void CsvSelectDate_Click(object sender, EventArgs e)
        {
            if (this.templateSelect.EditValue == null || Convert.IsDBNull(this.templateSelect.EditValue))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Şablon seçiniz", false));
            }
            else
            {
                var template = Convert.ToInt32(this.templateSelect.EditValue);
                this.SendEmail(template);
            }
        }
        /// <summary>
        /// Opens SpoExcel for the selected packets with PacketType 0 only, passing their RecIds in
        /// spoIds. With no selected row, or no such packet, nothing opens. selectedPackets is left
        /// holding only those packets afterwards.
        /// </summary>
        private void barButtonItem16_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Length > 0)
            {
                selectedPackets = new List<BuyPacketInfo>();
                DoSelectRows();
                
                if (selectedPackets.Any(p => p.PacketType == 0))
                {
                    selectedPackets = selectedPackets.Where(p => p.PacketType == 0).ToList();
                    var ids = selectedPackets.Select(s => s.RecId).ToList();
                    SpoExcel excel = new SpoExcel();
                    excel.spoIds = ids;
                    excel.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Sets begin to false, so simpleButton11_Click applies the chosen date as an end date. It
        /// then shows panelControl6 with the current time as the default date, but only when the
        /// selection is not empty.
        /// </summary>
        private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            begin = false;
            DoSelectRows();
            if (selectedPackets.Count > 0)
            {
                this.panelControl6.Visible = true;
                this.panelControl6.BringToFront();
                this.dateEdit1.EditValue = DateTime.Now;
            }
        }
        /// <summary>
        /// Hides the date panel without changing any packet.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            this.panelControl6.Visible = false;
        }
        /// <summary>
        /// Rejects a null, DBNull or DateTime.MinValue date, and an empty selection, each with a
        /// message. Otherwise it sends every selected packet id, with the date and the begin flag,
        /// in one UpdatePacketValidDate call.
        /// </summary>
        private void simpleButton11_Click(object sender, EventArgs e)
        {
            if (dateEdit1.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Tarih giriniz", false));
            }
            else if (Convert.IsDBNull(dateEdit1.EditValue))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Tarih giriniz", false));
            }
            else if (Convert.ToDateTime(dateEdit1.EditValue) == new DateTime(01, 01, 0001))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Tarih giriniz", false));
            }
            else if (selectedPackets.Count == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Paket seçiniz", false));
            }
            else
            {
                PacketValidDateObject pv = new PacketValidDateObject();
                pv.PacketIds = selectedPackets.Select(s => s.RecId).ToList();
                pv.isBeginDate = begin;
                pv.ValidDate = Convert.ToDateTime(dateEdit1.EditValue);
                // The time part is replaced so the whole day counts. With begin true, a pick of
                // 14:30 becomes 00:00:00 of that day; with begin false, it becomes 23:59:59 of
                // that day.
                pv.ValidDate = begin ? new DateTime(pv.ValidDate.Year, pv.ValidDate.Month, pv.ValidDate.Day, 00, 00, 00) : new DateTime(pv.ValidDate.Year, pv.ValidDate.Month, pv.ValidDate.Day, 23, 59, 59);
                pv.UpdateUser = BelteTixMain.bizimUser.UserCode;
                returnMessage retunMessage = BelteTixMain.rClient.UpdatePacketValidDate(pv);
                // The panel closes whether or not the call succeeded; only an ErrorType above 0
                // shows the returned message.
                this.panelControl6.Visible = false;
                if (retunMessage.ErrorType > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, retunMessage.Message, false));
                }
            }
        }
        /// <summary>
        /// Sets begin to true, so the date chosen on the shared panel is applied as a start date at
        /// the day's first second.
        /// </summary>
        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            begin = true;
            DoSelectRows();
            if (selectedPackets.Count > 0)
            {
                this.panelControl6.Visible = true;
                this.panelControl6.BringToFront();
                this.dateEdit1.EditValue = DateTime.Now;
            }
        }
        /// <summary>
        /// components is disposed only on an explicit Dispose call, not from a finalizer, and the
        /// base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
