/*
 * Runs the row actions of the vehicle management grid. These are a right-click popup whose lock
 * and unlock items follow the user's rights, SMS to one or many drivers, region codes drawn into
 * two columns, Excel export, a filter reset and a bulk driver change. The bulk SMS path groups the
 * selected rows by driver and builds one numbered text per driver from the lookup lists in
 * BelteTixMain. It sends that text through RestClient and stores the result as each row's Sms flag
 * through rClient. The driver change edits the bound TourVehicle rows in place, and any write to
 * the server is followed by a grid refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using BelteTix.Integrations;
using Renlator.Library;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleManagementList : XtraForm
    {
        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;

            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));

            // The menu opens only on a right click that lands on a data row; clicks on headers,
            // empty space or other buttons do nothing.
            if (e.Button == MouseButtons.Right && info.InRow)
            {

                // A UseGroupRight of 0 or null means the user's own UserRights list decides; any
                // other value uses the rights of the user's group instead. Both branches check the
                // same two rights: ActionId 29 for Lockbutton and ActionId 30 for Unlockbutton.
                if (BelteTixMain.bizimUser.UseGroupRight == 0 || BelteTixMain.bizimUser.UseGroupRight == null)
                {
                    // A right counts only if its trimmed FormName equals this form's name and
                    // Authorized is 1. A missing entry hides the button, and so does an entry with
                    // any other Authorized value.
                    if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 29 && cl.Authorized == 1).Count() == 0)
                    {
                        Lockbutton.Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        Lockbutton.Visibility = BarItemVisibility.Always;
                    }
                    if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 30 && cl.Authorized == 1).Count() == 0)
                    {
                        Unlockbutton.Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        Unlockbutton.Visibility = BarItemVisibility.Always;
                    }
                    
                }
                else
                {
                    if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 29 && cl.Authorized == 1).Count() == 0)
                    {
                        Lockbutton.Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        Lockbutton.Visibility = BarItemVisibility.Always;
                    }
                    if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 30 && cl.Authorized == 1).Count() == 0)
                    {
                        Unlockbutton.Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        Unlockbutton.Visibility = BarItemVisibility.Always;
                    }

                }

                // Visibility is reset on every right click, before the popup opens, so a change to
                // the rights takes effect on the next click.
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void VehicleManagementList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hands the form name and the grid to BelteTixMain.saveGrid when the form closes.
            BelteTixMain.saveGrid(Name, gridControl1);
        }

        private void SMSSend_ItemClick(object sender, ItemClickEventArgs e)
        {
            string Phone = "";
            string mesaj = "";
            // A DBNull driver leaves both Phone and the message empty, but the SMS dialog still
            // opens so the text can be typed by hand.
            if (!Convert.IsDBNull(gridView1.GetFocusedRowCellValue(colDriverId)))
            {
                // Unlike the bulk path, this phone number is passed on as stored, without cleaning
                // or a length check.
                Phone = BelteTixMain.DriverList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetFocusedRowCellValue(colDriverId))).Select(s => s.Phone).FirstOrDefault();
                // The message fields are joined by commas in this order: meeting time, meeting
                // place remark, guide name, route remark, row remark, then Code3. A lookup with no
                // match adds nothing, which leaves two commas side by side.
                mesaj += Convert.ToDateTime(gridView1.GetFocusedRowCellValue(colMeetingTime) ?? "01.01.1900 00:00").ToString("dd.MM.yyyy HH:mm");
                mesaj = mesaj + ",";
                mesaj += BelteTixMain.MeetingPlaceList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetFocusedRowCellValue(colMeetingPlaceId) ?? 0)).Select(s => s.Remark).FirstOrDefault();
                mesaj = mesaj + ",";
                mesaj += BelteTixMain.guideList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetFocusedRowCellValue(colGuideId) ?? 0)).Select(s => s.GuideName).FirstOrDefault();
                mesaj = mesaj + ",";
                mesaj += BelteTixMain.RoutePlanningList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetFocusedRowCellValue(colRouteId) ?? 0)).Select(s => s.Remark).FirstOrDefault();
                mesaj = mesaj + ",";
                mesaj += (gridView1.GetFocusedRowCellValue(colRemark) ?? "").ToString();
                mesaj = mesaj + ",";
                mesaj += (gridView1.GetFocusedRowCellValue(colCode3) ?? "").ToString();
            }
            // The text is cut to 480 characters; a 600-character message keeps its first 480.
            if (mesaj.Length > 480)
                mesaj = mesaj.Substring(0, 480);
            
            SMSForm sForm = new SMSForm();
            sForm.textEdit1.Text = Phone;
            sForm.textBox1.Text = mesaj;
            // The handler is attached before ShowDialog, so the grid refreshes whenever the dialog
            // closes, sent or not.
            sForm.FormClosing += SForm_FormClosing;
            sForm.RecId = Convert.ToInt32(gridView1.GetFocusedRowCellValue(colRecId) ?? 0);
            sForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            sForm.Dispose();
        }

        private void SForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            gridView1.RefreshData();
        }

        private void AllSMS_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView1.SelectedRowsCount > 0)
            {
                Cursor = Cursors.WaitCursor;
                // BeginSort and EndSort make the view re-sort once. EndSort sits in finally so the
                // view leaves sort mode even if setting the column fails. The sort runs before
                // GetSelectedRows is read, so the row handles come from the order by MeetingTime.
                gridView1.BeginSort();
                try
                {
                    gridView1.ClearSorting();
                    gridView1.Columns["MeetingTime"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
                finally
                {
                    gridView1.EndSort();
                }
                // dids holds the drivers already sent to. Each driver gets one message that covers
                // all of their selected rows, and later rows of the same driver are skipped.
                List<Int32> dids = new List<int>();
                foreach (int dr in gridView1.GetSelectedRows())
                {
                    
                    // Rows with no driver (null gives 0) are skipped entirely.
                    Int32 driver = Convert.ToInt32(gridView1.GetRowCellValue(dr, colDriverId) ?? 0);
                    if (driver > 0)
                    {
                        List<Int32> recs = new List<int>();
                        if (dids.Contains(driver))
                        {
                            continue;
                        }
                        Int32 says = 1;
                        string smsin = "";
                        string smsin2 = "";
                        string Phone = "";
                        // A driver is skipped when the phone is missing, empty after cleaning,
                        // shorter than 10 digits, or when the last ten digits do not start with 5.
                        // For example, "0 (555) 000 11 22" cleans to "05550001122", is cut to
                        // "5550001122" and is kept. Skipped drivers are never added to dids.
                        Phone = BelteTixMain.DriverList.Where(p => p.RecId == driver).Select(s => s.Phone).FirstOrDefault();

                        if (string.IsNullOrEmpty(Phone))
                        {
                            continue;
                        }
                        Phone = CleanPhone(Phone);
                        if (string.IsNullOrEmpty(Phone))
                        {
                            continue;
                        }
                        if (Phone.Length <10)
                        {
                            continue;
                        }
                        Phone = Phone.Substring(Phone.Length-10,10);
                        if (Phone.Substring(0, 1) != "5")
                            continue;
                        // A second pass over all selected rows collects every row of this driver.
                        // Each row adds " N.is " and then the same six comma-separated fields as
                        // the single SMS. The fields of one row run straight into the numbered
                        // prefix of the next.
                        foreach (int dr1 in gridView1.GetSelectedRows())
                        {
                            if (Convert.ToInt32(gridView1.GetRowCellValue(dr1, colDriverId) ?? 0) == driver)
                            {
                                smsin += " ";
                                smsin += says.ToString();
                                smsin += ".is ";
                                smsin += Convert.ToDateTime(gridView1.GetRowCellValue(dr1, colMeetingTime) ?? "01.01.1900 00:00").ToString("dd.MM.yyyy HH:mm");
                                smsin = smsin + ",";
                                smsin += BelteTixMain.MeetingPlaceList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetRowCellValue(dr1, colMeetingPlaceId) ?? 0)).Select(s => s.Remark).FirstOrDefault();
                                smsin = smsin + ",";
                                smsin += BelteTixMain.guideList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetRowCellValue(dr1, colGuideId) ?? 0)).Select(s => s.GuideName).FirstOrDefault();
                                smsin = smsin + ",";
                                smsin += BelteTixMain.RoutePlanningList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetRowCellValue(dr1, colRouteId) ?? 0)).Select(s => s.Remark).FirstOrDefault();
                                smsin = smsin + ",";
                                smsin += (gridView1.GetRowCellValue(dr1, colRemark) ?? "").ToString();
                                smsin = smsin + ",";
                                smsin += (gridView1.GetRowCellValue(dr1, colCode3) ?? "").ToString();
                                // recs gathers the RecIds of the rows in this message, so the send
                                // result can be written to each of them.
                                recs.Add(Convert.ToInt32(gridView1.GetRowCellValue(dr1, colRecId)));
                                says++;
                            }
                        }
                        says = 0;
                        dids.Add(driver);
                        
                        if (smsin.Length > 480)
                        {
                            // The overflow part starts at index 480; text beyond 960 characters
                            // is not split again and goes whole into the second message.
                            smsin2 = smsin.Substring(480, smsin.Length - 480);
                            smsin = smsin.Substring(0, 480);
                        }
                        RestClient cl = new RestClient("https://www.postaguvercini.com");
                        // latinchar runs on each part just before it is sent.
                        smsin = latinchar(smsin);
                        string res = cl.SendSms(Phone,smsin,BelteTixMain.RenlatorParamater.SMSUser.Trim(),BelteTixMain.RenlatorParamater.SMSPassword.Trim());
                        if (smsin2.Length>0)
                        {
                            smsin2 = latinchar(smsin2);
                            string res2 = cl.SendSms(Phone, smsin2, BelteTixMain.RenlatorParamater.SMSUser.Trim(), BelteTixMain.RenlatorParamater.SMSPassword.Trim());
                        }
                        // Only the first reply decides the Sms flag; the reply to the second
                        // message is not checked. A null reply or one shorter than eight
                        // characters counts as not sent.
                        if (res != null && res.StartsWith("errno=0&"))
                        {
                            foreach(int i in recs)
                            {
                                // Each record is fetched again by RecId and marked Modified before
                                // the update, so the grid row object is not the one sent. The
                                // returned message is not inspected.
                                TourVehicle vehicle = BelteTixMain.rClient.GetTourVehicle(i);
                                vehicle.State = State.Modified;
                                vehicle.Sms = 1;
                                returnMessage message = BelteTixMain.rClient.UpdateVehicleManagement(vehicle);
                            }
                        }
                        else
                        {
                            foreach (int i in recs)
                            {
                                TourVehicle vehicle = BelteTixMain.rClient.GetTourVehicle(i);
                                vehicle.State = State.Modified;
                                vehicle.Sms = 0;
                                returnMessage message = BelteTixMain.rClient.UpdateVehicleManagement(vehicle);
                            }

                        }
                    }
                }
                
            }
            // These steps also run when no row is selected: the grid refreshes, the cursor is
            // reset and the completion message, passed through kelimeKontrol, is shown.
            gridView1.RefreshData();
            Cursor = Cursors.Default;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem tamamlandı", false));
            
        }

        string CleanPhone(string phone)
        {
            // Removes every character that is not a digit, so "+90 555-000" becomes "90555000".
            Regex digitsOnly = new Regex(@"[^\d]");
            return digitsOnly.Replace(phone, "");
        }

        public string latinchar(string turkishchar)
        {
            string latinChar = "";
            // Only uppercase letters are replaced; lowercase ç, ı, ö, ş, ğ and ü pass through
            // unchanged.
            latinChar = turkishchar.Replace("Ç", "C").Replace("İ", "I").Replace("Ö", "O").Replace("Ş", "S").Replace("Ğ", "G").Replace("Ü", "U");
            return latinChar;
        }
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // colRouteId2 and colRecId1 share the same logic. The cell value is a route RecId, and
            // the first RouteDetails entry of that route supplies a TransferRegionId. The
            // RegionCode of that region from regionlist becomes the displayed text.
            if (e.Column == colRouteId2)
            {
                if (!Convert.IsDBNull(e.CellValue))
                {
                    // Routes with no details are excluded. An unknown route makes FirstOrDefault
                    // return a null int?, which falls to the empty text below.
                    int? regionid = routelist.Where(p=>p.RecId == Convert.ToInt32(e.CellValue) && p.RouteDetails.Count>0).Select(s=>s.RouteDetails[0].TransferRegionId).FirstOrDefault();
                    if (regionid.HasValue)
                    {
                        e.DisplayText = regionlist.Where(p => p.RecId == regionid).Select(s => s.RegionCode).FirstOrDefault().ToString();
                    }
                    else
                    {
                        e.DisplayText = "";
                    }
                    
                }
            }
            if (e.Column == colRecId1)
            {
                if (!Convert.IsDBNull(e.CellValue))
                {
                    int? market = routelist.Where(p => p.RecId == Convert.ToInt32(e.CellValue) && p.RouteDetails.Count > 0).Select(s => s.RouteDetails[0].TransferRegionId).FirstOrDefault();
                    if (market.HasValue)
                    {
                        e.DisplayText = regionlist.Where(p => p.RecId == market).Select(s => s.RegionCode).FirstOrDefault().ToString();
                    }
                    else
                    {
                        e.DisplayText = "";
                    }

                }
            }
        }

        private void exportexcelbtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Export goes ahead only after ExportExcelTool.IsExcelInstall reports true. Otherwise
            // a localized error box is shown and nothing is exported.
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                this.Export2AnyDocument("xls", gridControl1);
        }

        private void filtretemizle_Click(object sender, EventArgs e)
        {
            BeginDateEditor.EditValue = null;
            EndDateEditor.EditValue = null;
            VehicleCompanyCBox.EditValue = null;
            VehicleCompanyCBox.SetEditValue("");
            // The passenger range resets to 0 through 999.
            PaxSpinEdit.EditValue = 0;
            PaxSpinEdit2.EditValue = 999;
            regionlookup.EditValue = null;
            regionlookup.SetEditValue("");
            bolgelookup.EditValue = null;
            bolgelookup.SetEditValue("");
            mainregionlookup.EditValue = null;
            // The record type goes back to index 2, and its text is set to match that entry.
            RecordTypeCBox.SelectedIndex = 2;
            RecordTypeCBox.Text = "Tümü";
            vehicletypelookup.EditValue = null;
            vehicletypelookup.SetEditValue("");
            VehicleComboBoxEdit.EditValue = null;
            VehicleComboBoxEdit.SetEditValue("");
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            panelControlDriver.Visible = false;
        }

        private void ChangeDriver_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the driver panel with the previous choice cleared, so an earlier selection
            // cannot be applied by mistake.
            panelControlDriver.Visible = true;
            DriverSelect.EditValue = null;
            DriverSelect.Text = string.Empty;
        }

        private void ChangeDriverBtn_Click(object sender, EventArgs e)
        {
            // With no driver chosen, the button does nothing and the panel stays open.
            if (Convert.IsDBNull(DriverSelect.EditValue) || DriverSelect.EditValue == null)
            {
                return;
            }

            DialogResult result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili kayıtlarda şöför değiştirilsin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                panelControlDriver.Visible = false;
                return;
            }
            
            panelControlDriver.Visible = false;
            if (gridView1.SelectedRowsCount > 0)
            {

                foreach (int dr in gridView1.GetSelectedRows())
                {

                    // The grid row is the TourVehicle object itself; a change the server refuses
                    // is taken back on the row and named with the server's message.
                    TourVehicle vehicleVizard = (TourVehicle)gridView1.GetRow(dr);
                    // Locked rows and rows whose UETDSActive is true are skipped, each with its
                    // own message box. A large selection can therefore raise many prompts.
                    if (vehicleVizard.Lock == true)
                    {
                        XtraMessageBox.Show(vehicleVizard.RecId + "--Araç kilitli");
                        continue;
                    }
                    if (vehicleVizard.UETDSActive == true)
                    {
                        XtraMessageBox.Show(vehicleVizard.RecId + "--Kimlik bildirim yapılmış");
                        continue;
                    }
                    // The old driver and state are kept so this row can be restored if the update
                    // fails.
                    var oldDriverId = vehicleVizard.DriverId;
                    var oldState = vehicleVizard.State;
                    vehicleVizard.DriverId = Convert.ToInt32(DriverSelect.EditValue);
                    vehicleVizard.State = State.Modified;
                    returnMessage message = BelteTixMain.rClient.UpdateVehicleManagement(vehicleVizard);
                    // Any nonzero ErrorType counts as a failure.
                    if (message.ErrorType != 0)
                    {
                        vehicleVizard.DriverId = oldDriverId;
                        vehicleVizard.State = oldState;
                        XtraMessageBox.Show(vehicleVizard.RecId + "--" + message.Message);
                    }

                }
                // RefreshDataSource redraws the changed drivers, because the rows were edited
                // directly on the bound objects.
                gridControl1.RefreshDataSource();
            }
            
        }
    }
}
