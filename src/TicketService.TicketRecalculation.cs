/*
 * Recalculates a filtered set of tickets through BelteTixMain.rClient and marks the ones that fail
 * in the grid; it also exports the grid, recalculates tour-vehicle pax counts, and keeps the
 * option check boxes consistent. simpleButton1_Click reads the filter editors, fetches tickets,
 * narrows them by tour group and guide type, clears the child objects' references back to their
 * ticket and passes the list to oClient_GetTicketlistBetweenDateCompleted. That method starts a
 * background task that sends each ticket once in one of three modes and records failures in
 * DicError, keyed by RecId. gridView1_CustomDrawCell reads DicError to colour those rows and show
 * the message. The fields ts and t1 tie the run to simpleButton5_Click, which cancels it, and to
 * the guard against starting a second run.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraPrinting;
using Microsoft.SqlServer.Server;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketService : DevExpress.XtraEditors.XtraForm
    {

        #region GetTicketlistBetweenDate
        /// <summary>
        /// Runs one recalculation pass over e on a pool thread. It resets the shared state first
        /// (token, lists, Ids, DicError) so nothing from an earlier run leaks into this one, then
        /// binds e to the grid and starts t1.
        /// </summary>
        void oClient_GetTicketlistBetweenDateCompleted(List<BelteTix.Data.Ticket> e)
        {
            FlushMemory();
            // A fresh source for each run, so simpleButton5_Click cancels only the token captured
            // as ct for the current run.
            ts = new CancellationTokenSource();
            oTicketList.Clear();
            oTicketList = e;
            // oTicketListTurned is a separate list filled from e, so the task enumerates its own
            // list while oTicketList is the grid's data source.
            oTicketListTurned.Clear();
            Ids.Clear();
            // An empty list only shows a warning and does not return. The task still starts, runs
            // zero iterations and shows the completion message with the bar at 0.
            if (oTicketList.Count == 0)
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt Bulunamadı.", false), BelteTixMain.kelimeKontrol(this.Name, "Uyarı", false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            oTicketListTurned.AddRange(oTicketList);

            // The bar runs from 0 to the ticket count. With 250 tickets, Maximum is 250, and
            // EditValue is set to i before i is incremented, so the bar shows the number of
            // tickets already started.
            repositoryItemProgressBar1.Maximum = oTicketListTurned.Count();
            repositoryItemProgressBar1.Step = 1;

            DicError.Clear();


            ticketBindingSource.DataSource = oTicketList;
            gridControl1.DataSource = oTicketList;
            bandedGridView1.RefreshData();
            repositoryItemProgressBar1.Step = 1;
            repositoryItemProgressBar1.PercentView = true;
            repositoryItemProgressBar1.Maximum = oTicketList.Count; ;
            repositoryItemProgressBar1.Minimum = 0;
            barEditItem1.EditValue = 0;
            // Stays 0 unless a supplier is chosen; SetCheck enables and keeps esnafLookUpEdit only
            // while SupplierInvoicecheckEdit is checked.
            int li_SupplierId = 0;
            if (esnafLookUpEdit.EditValue != null)
            {
                li_SupplierId = (int)esnafLookUpEdit.EditValue;
            }
            bandedGridView1.FocusedRowHandle = 0;
            System.Diagnostics.Stopwatch krono = new System.Diagnostics.Stopwatch();
            krono.Start();
            int i = 0;
            var ct = ts.Token;

            // Kept in t1 so simpleButton1_Click can refuse a new run while this one is Running.
            // Every control access inside goes through Invoke because the body runs off the UI
            // thread.
            t1 = Task.Factory.StartNew(() =>
            {
                Invoke(new Action(() => bandedGridView1.MoveFirst()));
                foreach (Ticket oTicket in oTicketListTurned)
                {
                    // Cancellation is checked only between tickets, so the call in progress
                    // finishes first. A cancelled run returns here without showing the elapsed
                    // time or the completion message.
                    if (ct.IsCancellationRequested)
                    {
                        return;
                    }
                    Invoke(new Action(() => barEditItem1.EditValue = i));
                    i++;
                    GC.Collect();
                   
                    // Skips a RecId already handled in this run; Ids is cleared per run. This also
                    // keeps DicError.Add from meeting a duplicate key.
                    var IsItem = Ids.Where(c => c == oTicket.RecId).ToList();
                    if (IsItem.Count > 0)
                        continue;
                    Ids.Add(oTicket.RecId);

                    // For each child collection, the object reference back to the ticket is set to
                    // null and the link is kept as the ticket's RecId in the foreign-key property
                    // before the ticket goes to rClient. TicketCustomers uses Ticket1 for the
                    // reference and Ticket for the id.
                    if (oTicket.TicketCommissions != null)
                    {
                        if (oTicket.TicketCommissions.Count > 0)
                        {
                            oTicket.TicketCommissions.ForEach(c => c.Ticket = null);
                            oTicket.TicketCommissions.ForEach(c => c.TickecId = oTicket.RecId);
                        }
                    }
                    if (oTicket.Collects != null)
                    {
                        if (oTicket.Collects.Count > 0)
                        {
                            oTicket.Collects.ForEach(c => c.Ticket = null);
                            oTicket.Collects.ForEach(c => c.TicketId = oTicket.RecId);
                        }
                    }
                    if (oTicket.TicketCustomers != null)
                    {
                        if (oTicket.TicketCustomers.Count > 0)
                        {
                            oTicket.TicketCustomers.ForEach(c => c.Ticket1 = null);
                            oTicket.TicketCustomers.ForEach(c => c.Ticket = oTicket.RecId);

                        }
                    }
                    if (oTicket.TicketCharges != null)
                    {
                        if (oTicket.TicketCharges.Count > 0)
                        {
                            oTicket.TicketCharges.ForEach(c => c.Ticket = null);
                            oTicket.TicketCharges.ForEach(c => c.TicketId = oTicket.RecId);
                        }
                    }
                    if (oTicket.TicketShops != null)
                    {
                        if (oTicket.TicketShops.Count > 0)
                        {
                            oTicket.TicketShops.ForEach(c => c.Ticket = null);
                            oTicket.TicketShops.ForEach(c => c.TicketId = oTicket.RecId);
                        }
                    }

                    #region Calc
                    // Mode priority: checkEdit2 wins over checkEdit1, and the UpdateTicket path
                    // runs only when neither is checked. Each branch handles the ticket and moves
                    // to the next.
                    if (checkEdit2.Checked)
                    {
                        returnMessage oReturnMessage = new returnMessage();
                        // CalcShopSql returns only text. Success is recognised when that text
                        // contains the literal "İşlem"; a null reply counts as empty and so
                        // becomes an error.
                        oReturnMessage.Message = BelteTixMain.rClient.CalcShopSql(oTicket.RecId);
                        if (!(oReturnMessage.Message ?? "").Contains("İşlem"))
                            oReturnMessage.ErrorType = 1;
                        if (oReturnMessage.ErrorType != 0)
                        {
                            // DicError is written through Invoke so it changes on the UI thread,
                            // where gridView1_CustomDrawCell reads it.
                            Invoke(new Action(() => DicError.Add(oTicket.RecId, oReturnMessage.Message)));
                        }
                        continue;
                    }
                    else if (checkEdit1.Checked)
                    {                                              
                        // The ticket is marked as an update before it is sent.
                        oTicket.State = BelteTix.Data.State.Update;
                        returnMessage retMsg2 = BelteTixMain.rClient.AddNewTicketCharges(oTicket);
                        if (retMsg2.ErrorType != 0)
                        {
                            Invoke(new Action(() => DicError.Add(oTicket.RecId, retMsg2.Message)));
                        }
                        
                        continue;
                    }
                    else
                    {
                        oTicket.State = BelteTix.Data.State.Update;
                        // The option flags come straight from the check boxes. li_SupplierId is
                        // the supplier captured before the task started, or 0 when none was
                        // chosen.
                        returnMessage retMsg1 = BelteTixMain.rClient.UpdateTicket(oTicket, TourPricecheckEdit.Checked, CommissioncheckEdit.Checked, SuppliercheckEdit.Checked, CollectcheckEdit.Checked, SupplierInvoicecheckEdit.Checked, li_SupplierId, false, ShopcheckEdit.Checked, "", true, true, 2);
                        if (retMsg1.ErrorType != 0)
                        {
                            Invoke(new Action(() => DicError.Add(oTicket.RecId, retMsg1.Message)));
                        }

                    }


                    #endregion

                }
                // The elapsed time covers the whole loop, including every remote call;
                // labelControl15 shows it as a TimeSpan string.
                krono.Stop();
                var saniye2 = krono.Elapsed;
                FlushMemory();

                // The final UI updates and the completion message are marshalled to the UI
                // thread; the message is owned by this form.
                Invoke(new Action(() =>
               {
                   labelControl15.Text = saniye2.ToString();
                   this.Cursor = Cursors.Default;
                   barEditItem1.EditValue =(int) oTicketListTurned.Count();
                   MessageBox.Show(this, "İşlem Tamamlandı");
               }));

            });
            // Runs only when the task faults, for example when an rClient call throws. The loop
            // stops at that ticket, the cursor is reset and the innermost exception's message is
            // shown. Tickets after it are not processed.
            t1.ContinueWith(t => Invoke(new Action(() =>
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, t.Exception.GetBaseException().Message);
            })), TaskContinuationOptions.OnlyOnFaulted);
            #endregion


        }

        /// <summary>
        /// Builds the ticket query from the filter editors and starts a recalculation run.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (t1 != null)
            {
                // Only a Running task blocks a new run; a finished, faulted or cancelled t1 does
                // not.
                if (t1.Status == TaskStatus.Running)
                {
                    return;
                }
            }
            GC.Collect();
            // At least one processing option must be checked, otherwise only a warning is shown.
            if (!checkEdit2.Checked && !TourPricecheckEdit.Checked && !SuppliercheckEdit.Checked && !CommissioncheckEdit.Checked && !CollectcheckEdit.Checked && !SupplierInvoicecheckEdit.Checked && !ShopcheckEdit.Checked && !checkEdit1.Checked)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Seçim Yapınız", false), BelteTixMain.kelimeKontrol(this.Name, "Uyarı", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            else
            {
                int Guid = 0;
                int Chief = 0;
                int li_SubRegionId = 0;
                int li_HotelSupplierId = 0;

                // A negative ItemIndex means no tour is selected, and 0 is sent as the tour id.
                int tourId = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
                if (guideLookUpEdit.EditValue != null)
                {
                    Guid = (int)guideLookUpEdit.EditValue;
                }
                if (chiefGuideLookUpEdit.EditValue != null)
                {
                    Chief = (int)chiefGuideLookUpEdit.EditValue;
                }
                if (subRegionLookUpEdit.EditValue != null)
                {
                    li_SubRegionId = (int)subRegionLookUpEdit.EditValue;
                }
                if (HotelsearchLookUpEdit.EditValue != null)
                {
                    li_HotelSupplierId = (int)HotelsearchLookUpEdit.EditValue;
                }
                // Convert.ToDateTime turns a null EditValue, as left by Salesdate_ButtonClick,
                // into DateTime.MinValue. BeginDate and EndDate are cast directly, so they must
                // hold a DateTime.
                DateTime SalesDatebeg = Convert.ToDateTime(SalesDateBegin.EditValue);
                DateTime SalesDateend = Convert.ToDateTime(SalesDateEnd.EditValue);



                List<BelteTix.Data.Ticket> li_Lists = BelteTixMain.rClient.GetTicketlistBetweenDate((DateTime)BeginDate.EditValue, (DateTime)EndDate.EditValue, tourId, li_SubRegionId, SalesDatebeg, SalesDateend, Guid, Chief, li_HotelSupplierId);

                // Keeps only tickets whose TourDate1.TourId is among the FormId values of the
                // chosen group.
                if (Convert.ToInt32(TuGrouplookUpEdit3.EditValue) > 0)
                {
                    List<int?> TourIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(TuGrouplookUpEdit3.EditValue)).FormGroupDetails.Select(c => c.FormId).ToList();
                    li_Lists = li_Lists.Where(c => TourIds.Contains(c.TourDate1.TourId)).ToList();
                }
                if (Convert.ToInt32(RehberTipilookUpEdit4.EditValue) > 0)
                {
                    // Despite its name, this list holds the RecIds of guides of the chosen type.
                    // Tickets are kept when their Guide is one of them.
                    List<int?> TourIds = BelteTixMain.guideList.Where(c => c.GuideType == Convert.ToInt32(RehberTipilookUpEdit4.EditValue)).Select(f => (int?)f.RecId).ToList();
                    li_Lists = li_Lists.Where(c => TourIds.Contains(c.Guide)).ToList();

                }

                GC.Collect();
                // An empty result does nothing here: no message, no run, and the grid keeps its
                // previous rows.
                if (li_Lists.Count > 0)
                {
                    // Same detaching of back references as in the task loop, and also covers
                    // TourVehicleTickets, which the loop does not touch.
                    foreach (var li_list in li_Lists)
                    {
                        if (li_list.TicketCharges != null)
                        {
                            li_list.TicketCharges.ForEach(c => c.Ticket = null);
                        }
                        if (li_list.TicketCommissions != null)
                        {
                            li_list.TicketCommissions.ForEach(c => c.Ticket = null);
                        }
                        if (li_list.Collects != null)
                        {
                            li_list.Collects.ForEach(c => c.Ticket = null);
                        }
                        if (li_list.TicketCustomers != null)
                        {
                            li_list.TicketCustomers.ForEach(c => c.Ticket1 = null);
                        }
                        if (li_list.TicketShops != null)
                        {
                            li_list.TicketShops.ForEach(c => c.Ticket = null);
                        }
                        if (li_list.TourVehicleTickets != null)
                        {
                            li_list.TourVehicleTickets.ForEach(c => c.Ticket = null);
                        }

                    }

                    ticketBindingSource.DataSource = li_Lists;
                    bandedGridView1.RefreshData();
                    oClient_GetTicketlistBetweenDateCompleted(li_Lists);

                }
            }


        }

        /// <summary>
        /// Paints ticket rows that failed in the last run. Only data rows are checked, since group
        /// and other special rows have negative handles.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                if (DicError.Count > 0)
                {
                    if (bandedGridView1.GetRowCellValue(e.RowHandle, colRecId1) != null)
                    {
                        // The cast assumes colRecId1 holds an int.
                        int d = (int)bandedGridView1.GetRowCellValue(e.RowHandle, colRecId1);

                        // Every cell of a failed row gets the red background; only colErrDesc also
                        // gets its text replaced by the stored message.
                        if (DicError.ContainsKey(d))
                        {
                            Color skyTurquoise = Color.IndianRed;
                            e.Appearance.BackColor = skyTurquoise;
                            if (e.Column == colErrDesc)
                            {
                                e.DisplayText = DicError[d];
                            }
                        }
                    }
                }
            }

        }

        private void TicketService_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void TicketService_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the grid layout under this form's name each time the form closes.
            BelteTixMain.saveGrid(this.Name, gridControl1);
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export2AnyDocument("xls");
        }

        private void barButtonItem2_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            Export2AnyDocument("xlsx");
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export2AnyDocument("doc");
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export2AnyDocument("pdf");
        }
        /// <summary>
        /// Exports gridControl1 to a file in the temp folder and opens it with its associated
        /// program. The name is the current month, day, four-digit year, hour, minute and second,
        /// with all parts except the year padded to two digits, then "." and Docum.
        /// </summary>
        private void Export2AnyDocument(string Docum)
        {

            string Ext = (DateTime.Now.Month.ToString().PadLeft(2, '0')) + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
            string tempDir = System.IO.Path.GetTempPath();
            string u2 = tempDir + Ext;
            // Stays empty for an extension not handled below. In that case no file is written, the
            // open fails into the catch block, and the message has no type name.
            string TypeName = "";

            try
            {
                if (Docum == "xls")
                {
                    gridControl1.ExportToXls(u2);
                    TypeName = "Excel Dosyası";
                }
                if (Docum == "xlsx")
                {
                    gridControl1.ExportToXlsx(u2);
                    TypeName = "Excel Dosyası";
                }

                if (Docum == "pdf")
                {
                    gridControl1.ExportToPdf(u2);
                    TypeName = "Pdf Dosyası";
                }
                if (Docum == "doc")
                {
                    // "doc" is written as HTML into a file with the .doc extension and opened
                    // through that extension's association.
                    gridControl1.ExportToHtml(u2);
                    TypeName = "Word Dosyası";

                }

                // Specify the file to open.
                System.Diagnostics.ProcessStartInfo ofd = new System.Diagnostics.ProcessStartInfo();


                ofd.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                // Shell execution opens the file with the program registered for its extension
                // instead of running it.
                ofd.UseShellExecute = true;

                ofd.FileName = u2;

                ofd.Verb = "Open";

                // Start the process.
                System.Diagnostics.Process.Start(ofd);

            }
            catch (Exception er)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, TypeName + " Açılamadı. " + er.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// The Delete button clears the chosen supplier, so 0 is sent as the supplier id.
        /// </summary>
        private void esnafLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            SetCheck();
        }

        private void TourPricecheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            SetCheck();
        }

        private void CommissioncheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            SetCheck();


        }

        private void SuppliercheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            SetCheck();
        }

        private void CollectcheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            SetCheck();
        }
        /// <summary>
        /// Any of the tour price, commission, supplier or collect options unchecks and disables the
        /// supplier invoice option, because those options and the invoice option are mutually
        /// exclusive here. The supplier editor is enabled only with the invoice option and is
        /// cleared otherwise. ShopcheckEdit does not take part in this rule.
        /// </summary>
        private void SetCheck()
        {
            if (TourPricecheckEdit.Checked == true || CommissioncheckEdit.Checked == true || SuppliercheckEdit.Checked == true || CollectcheckEdit.Checked == true)
            {
                SupplierInvoicecheckEdit.Checked = false;
                SupplierInvoicecheckEdit.Enabled = false;
            }
            else
                SupplierInvoicecheckEdit.Enabled = true;
            if (SupplierInvoicecheckEdit.Checked)
            {
                this.esnafLookUpEdit.Enabled = true;
            }
            else
            {
                this.esnafLookUpEdit.Enabled = false;
                this.esnafLookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Loads the tour vehicles for the chosen vehicle, tour and dates, then recalculates each
        /// one through CalcTourVehiclePeople, one id at a time, and calls WriteRemark with an empty
        /// list. Afterwards it reloads the list so the grid shows the new values.
        /// </summary>
        private void TourVehiclePaxCalc()
        {

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {

            // A null editor value becomes 0 for both the vehicle and the tour id.
            int li_VehicleId = Convert.ToInt32(lookUpEdit1.EditValue ?? 0);
            int li_TourId = Convert.ToInt32(lookUpEdit2.EditValue ?? 0);
            DateTime beging = Convert.ToDateTime(datebegin.DateTime);
            DateTime endtim = Convert.ToDateTime(dateEnd.DateTime);

            tvList = BelteTixMain.rClient.GetTourVehicleList(li_VehicleId, li_TourId, beging, endtim);
            tourVehicleBindingSource.DataSource = tvList;
            gridView1.MoveFirst();
            if (tvList != null)
            {
                if (tvList.Count > 0)
                {
                    // A failure shows its message in a box and the loop goes on with the next
                    // vehicle; grid focus moves on only after a success.
                    foreach (var params_dr in tvList)
                    {
                        List<int> remarkList = new List<int>();
                        List<int> li_Ids = new List<int>();
                        li_Ids.Add(params_dr.RecId);
                        returnMessage rt = BelteTixMain.rClient.CalcTourVehiclePeople(li_Ids);
                        BelteTixMain.rClient.WriteRemark(params_dr.RecId, remarkList);
                        if (rt.ErrorType != 0)
                        {
                            XtraMessageBox.Show(rt.Message);
                        }
                        else
                            gridView1.MoveNext();

                    }


                    // The reload casts EditValue to int?, so these editors must hold an int or
                    // null.
                    tvList = BelteTixMain.rClient.GetTourVehicleList((int?)lookUpEdit1.EditValue ?? 0, (int?)lookUpEdit2.EditValue ?? 0, Convert.ToDateTime(datebegin.DateTime), Convert.ToDateTime(dateEnd.DateTime));
                    tourVehicleBindingSource.DataSource = tvList;

                    gridView1.BestFitColumns();
                    this.Cursor = Cursors.Default;
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    // The completion message appears only when at least one vehicle was processed.
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "1-Araç Pax Sayıları\n2-Mağaza Ve Esnaflar Güncellendi", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            }
            finally
            {
                // The finally block resets the cursor and closes the wait form even when a remote
                // call throws.
                this.Cursor = Cursors.Default;
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }


        }

        /// <summary>
        /// Clearing the tour stores -1 rather than null.
        /// </summary>
        private void tourLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = -1;
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {

            // The checked combo's value is a comma-separated id list. For example, "3, 7" splits
            // into "3" and " 7", and Convert.ToInt32 accepts the surrounding spaces, giving 3 and
            // 7. An empty value splits into one empty element, so the list stays empty.
            string[] li_Turlar = TurlarcheckedComboBoxEdit.EditValue.ToString().Trim().Split(',');

            List<int?> TourIds = new List<int?>();

            if (li_Turlar[0].Trim().Length > 0)
            {
                foreach (string Ids in li_Turlar)
                {
                    TourIds.Add(Convert.ToInt32(Ids));
                }
            }

            string[] li_Bolgeler = bolgelercheckedComboBoxEdit.EditValue.ToString().Trim().Split(',');

            List<int?> RegionIds = new List<int?>();

            if (li_Bolgeler[0].Trim().Length > 0)
            {
                foreach (var Ids in li_Bolgeler)
                {
                    RegionIds.Add(Convert.ToInt32(Ids));
                }
            }

            DateTime li_BegDate = TurTarBas.DateTime;
            DateTime li_EndDate = TurTarBit.DateTime;
            int tourId = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);

            // The request is asynchronous; oClient_GetTourDateListForServiceCompleted receives the
            // result. The wait form is shown after the call is issued.
            BelteTixMain.rClient.GetTourDateListForServiceAsync(RegionIds, TourIds, li_BegDate, li_EndDate, oClient_GetTourDateListForServiceCompleted);


            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            TourVehiclePaxCalc();
        }

        /// <summary>
        /// The Combo button kind, not Delete, clears this editor.
        /// </summary>
        private void lookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                (sender as LookUpEdit).EditValue = null;
            }
        }

        /// <summary>
        /// Here too the Combo button clears the date.
        /// </summary>
        private void datebegin_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                (sender as DateEdit).EditValue = null;
            }
        }

        private void Salesdate_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DateEdit).EditValue = null;
            }
        }

        private void subRegionLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.SearchLookUpEdit).EditValue = null;
            }
        }

        private void EndDate_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking checkEdit1 unchecks and disables the tour price, commission, supplier, shop and
        /// collect options, because that mode ignores them. Unchecking it only re-enables them and
        /// leaves them unchecked.
        /// </summary>
        private void checkEdit1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                TourPricecheckEdit.Checked = false;
                CommissioncheckEdit.Checked = false;
                SuppliercheckEdit.Checked = false;
                ShopcheckEdit.Checked = false;
                CollectcheckEdit.Checked = false;
                SuppliercheckEdit.Checked = false;
                TourPricecheckEdit.Enabled = false;
                CommissioncheckEdit.Enabled = false;
                SuppliercheckEdit.Enabled = false;
                ShopcheckEdit.Enabled = false;
                CollectcheckEdit.Enabled = false;
                SuppliercheckEdit.Enabled = false;
            }
            else
            {
                TourPricecheckEdit.Enabled = true;
                CommissioncheckEdit.Enabled = true;
                SuppliercheckEdit.Enabled = true;
                ShopcheckEdit.Enabled = true;
                CollectcheckEdit.Enabled = true;
                SuppliercheckEdit.Enabled = true;
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton4_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Requests cancellation of the current run. The loop stops before its next ticket, so the
        /// remote call in progress still completes.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            ts.Cancel();
        }
    }
}
