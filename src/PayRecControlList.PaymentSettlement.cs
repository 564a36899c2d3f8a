/*
 * Lets the user settle payments and collections against a grid of PayRecControl rows (gridView4),
 * with the same commands worded as payment or collection depending on radioGroup1. A double-click
 * or context-menu action runs odemetahsilat, which checks the "InvoiceCalcControl"/"Genel"
 * authority entry before opening either a single-row edit dialog or a group dialog built from the
 * selected rows. LockAndControl and LockAndControlPayment send the selected RecIds to rClient,
 * update the matching oInvoiceList entries and rebind the invoice grid. PayRecDelete removes the
 * collect-payment records for the document number typed in FaturatextEdit13. Load and FormClosing
 * restore and save the grid and layout under the form's Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraPivotGrid;
using BelteTix.Framework;
using System.Drawing;
using Renlator.Library;
using BelteTix.Integrations;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    public partial class PayRecControlList : DevExpress.XtraEditors.XtraForm
    {
        #region Variables
        #endregion

        #region Events
        /// <summary>
        /// Paints a message, passed through kelimeKontrol, into the empty grid area; nothing is
        /// drawn while the form-level flag `first` is true.
        /// </summary>
        private void gridView4_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            if (!first)
            {
                string Kelime;
                DevExpress.XtraGrid.Views.Base.ColumnView View = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
                System.Data.DataView dataView = View.DataSource as System.Data.DataView;
                Kelime = BelteTixMain.kelimeKontrol(Name, "Kriterlere Uyan Kayıt Bulunamadı");
                Font f = new Font("Tahoma", 10.0f);
                // Example: bounds (0, 0, 800, 600) give a text box at (0, 25) sized 785 by 585, so
                // the text starts 25 pixels below the top edge.
                var sf = new Rectangle(e.Bounds.Left, e.Bounds.Top + 25, e.Bounds.Width - 15, e.Bounds.Height - 15);
                e.Graphics.DrawString(Kelime, f, Brushes.Black, sf);
                // The font is created on every paint, so it is disposed here right after drawing.
                f.Dispose();
            }
        }
        private void gridView4_DoubleClick(object sender, EventArgs e)
        {
            // Passes kapamatipi 0, so one selected row opens the single-row dialog and two or more
            // open the group dialog.
            odemetahsilat(0);
        }
        private void gridView4_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (View == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = View.CalcHitInfo(new Point(e.X, e.Y));

            // Acts only on a right-click that lands on a row; other clicks leave the selection and
            // the menu alone.
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0 && info.InRow)
            {


                var FocusedRowHandle = gridView4.FocusedRowHandle;
                int[] selectedRows = gridView4.GetSelectedRows();
                // With exactly one row selected, that row is swapped for the focused row and the
                // hit row handle is replaced, so the menu acts on the focused row rather than on
                // the row under the cursor.
                if (selectedRows.Count() == 1)
                {
                    gridView4.UnselectRow(selectedRows[0]);
                    gridView4.SelectRow(FocusedRowHandle);
                    selectedRows = gridView4.GetSelectedRows();
                    info.RowHandle = FocusedRowHandle;

                }
                // With nothing selected, the focused row is selected so the menu commands have at
                // least one row to work on.
                if (selectedRows.Count() == 0)
                {
                    gridView4.SelectRow(FocusedRowHandle);
                    selectedRows = gridView4.GetSelectedRows();
                    info.RowHandle = FocusedRowHandle;
                }

                // With two or more rows selected, info.RowHandle still holds the clicked row and
                // focus moves there; otherwise it resets focus to the row that was already
                // focused.
                View.FocusedRowHandle = info.RowHandle;

                // Index 0 is the payment mode (see radioGroup1_SelectedIndexChanged): it shows
                // barButtonItem28 and hides barButtonItem26, and every other index does the
                // opposite, so exactly one of the two is visible.
                if (radioGroup1.SelectedIndex == 0)
                {
                    barButtonItem28.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem26.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else
                {

                    barButtonItem26.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButtonItem28.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }


                // Control.MousePosition is in screen coordinates, which ShowPopup expects, unlike
                // the control-relative e.X and e.Y used for the hit test.
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }
        /// <summary>
        /// Sends the selected rows' Lock state to the server through rClient.LockAndControlInvoice
        /// and mirrors the result in oInvoiceList.
        /// </summary>
        private void LockAndControl(bool Lock, bool control, bool payment = false)
        {

            int[] selectedRows = gridView4.GetSelectedRows();

            List<int> inCListLock = new List<int>();
            List<int> inCListunLock = new List<int>();
            // Nothing is sent when Lock is false; the method then only rebinds Invoicelist.
            if (Lock)
            {
                foreach (var item in selectedRows)
                {
                    BelteTix.Data.PayRecControl irow = (BelteTix.Data.PayRecControl)gridView4.GetRow(item);

                    // Each row goes to exactly one list based on its current Lock: unlocked rows
                    // go to the lock list and locked rows to the unlock list.
                    if (!irow.Lock) inCListLock.Add(irow.RecId);
                    if (irow.Lock) inCListunLock.Add(irow.RecId);

                    if (inCListLock.Count > 0)
                    {
                        // The lock list is sent with 1 as the fourth argument and the unlock list
                        // with 0; these calls sit inside the row loop, so they run once for each
                        // selected row.
                        returnMessage rm = BelteTixMain.rClient.LockAndControlInvoice(inCListLock, Lock, false, 1, BelteTixMain.bizimUser.UserCode,false,payment);
                        // Any result other than ErrorTypes.Normal shows the server message and
                        // returns before the rebind at the end, so the grid is not refreshed.
                        if (rm.ErrorType != ErrorTypes.Normal)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(rm.Message);
                            return;
                        }
                        foreach (var item2 in inCListLock)
                        {

                            // FindIndex returns -1 when no entry has this RecId, and indexing with
                            // -1 throws, so every selected RecId must also be in oInvoiceList.
                            oInvoiceList[oInvoiceList.FindIndex(p => p.RecId == item2)].Lock = true; ;

                        }
                    }
                    if (inCListunLock.Count > 0)
                    {
                        returnMessage rm = BelteTixMain.rClient.LockAndControlInvoice(inCListunLock, Lock, false, 0, BelteTixMain.bizimUser.UserCode,false,payment);
                        if (rm.ErrorType != ErrorTypes.Normal)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(rm.Message);
                            return;
                        }

                        foreach (var item2 in inCListunLock)
                        {
                            oInvoiceList[oInvoiceList.FindIndex(p => p.RecId == item2)].Lock = false;
                        }
                    }
                }
            }
            // Rebinding and RefreshDataSource make gridlnvoice10 show the Lock flags changed
            // above.
            Invoicelist.DataSource = oInvoiceList;
            gridlnvoice10.RefreshDataSource();
        }
        /// <summary>
        /// Same flow as LockAndControl, but it reads and writes PaymentLock instead of Lock.
        /// </summary>
        private void LockAndControlPayment(bool Lock, bool control, bool payment = false)
        {

            int[] selectedRows = gridView4.GetSelectedRows();

            List<int> inCListLock = new List<int>();
            List<int> inCListunLock = new List<int>();
            if (Lock)
            {
                foreach (var item in selectedRows)
                {

                    BelteTix.Data.PayRecControl irow = (BelteTix.Data.PayRecControl)gridView4.GetRow(item);
                    // GetValueOrDefault treats a null PaymentLock as unlocked, so such rows go to
                    // the lock list.
                    if (!irow.PaymentLock.GetValueOrDefault()) inCListLock.Add(irow.RecId);
                    if (irow.PaymentLock.GetValueOrDefault()) inCListunLock.Add(irow.RecId);

                    if (inCListLock.Count > 0)
                    {
                        returnMessage rm = BelteTixMain.rClient.LockAndControlInvoice(inCListLock, Lock, false, 1, BelteTixMain.bizimUser.UserCode,false,payment);
                        if (rm.ErrorType != ErrorTypes.Normal)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(rm.Message);
                            return;
                        }
                        foreach (var item2 in inCListLock)
                        {

                            // Only the local copy changes here; the server state was set by the
                            // call above.
                            oInvoiceList[oInvoiceList.FindIndex(p => p.RecId == item2)].PaymentLock = true; ;

                        }
                    }
                    if (inCListunLock.Count > 0)
                    {
                        returnMessage rm = BelteTixMain.rClient.LockAndControlInvoice(inCListunLock, Lock, false, 0, BelteTixMain.bizimUser.UserCode, false, payment);
                        if (rm.ErrorType != ErrorTypes.Normal)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(rm.Message);
                            return;
                        }

                        foreach (var item2 in inCListunLock)
                        {
                            oInvoiceList[oInvoiceList.FindIndex(p => p.RecId == item2)].PaymentLock = false;
                        }
                    }
                }
            }
            Invoicelist.DataSource = oInvoiceList;
            gridlnvoice10.RefreshDataSource();
        }
        /// <summary>
        /// Entry point for settling the selection: runs the authority check, then OdTahKapat.
        /// </summary>
        private void odemetahsilat(int kapamatipi)
        {

            // Takes the first authority entry for form "InvoiceCalcControl" with Remark "Genel";
            // if there is none, the check is skipped and OdTahKapat runs without it.
            var x = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "InvoiceCalcControl" && cl.Remark == "Genel").Select(cl => new { PK = cl.RecId }).FirstOrDefault();

            if (x != null)
            {
                int UstRecId = x.PK;

                // SecControl is asked about the islemTipi.Fatura operation; a non-blank result is
                // a warning text that blocks the action and is shown after passing through
                // kelimeKontrol.
                string uyari = BelteTixMain.SecControl("InvoiceCalcControl", UstRecId, islemTipi.Fatura).ToString().Trim();
                if (uyari.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, uyari), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            OdTahKapat(kapamatipi);
        }
        /// <summary>
        /// Opens the settlement dialog for the selected rows; kapamatipi picks the dialog and
        /// becomes the group dialog's matchType.
        /// </summary>
        private void OdTahKapat(int kapamatipi)
        {
            bool Lock = false;
            int[] selectedRows = gridView4.GetSelectedRows();
            // Lock becomes true if any selected row has PaymentLock true; null counts as false.
            // The flag is passed to whichever dialog opens.
            foreach (var item in selectedRows)
            {
                BelteTix.Data.PayRecControl oPayRec = (BelteTix.Data.PayRecControl)this.gridView4.GetRow(item);
                if (oPayRec != null)
                {
                    if (oPayRec.PaymentLock == true)
                    {
                        Lock = true;
                        break;
                    }
                }

            }
            // With no selected rows no dialog opens.
            if (gridView4.GetSelectedRows().ToList().Count > 0)
            {

                // The single-row dialog reads the focused row, not the selected row, so the two
                // are expected to match.
                if (gridView4.GetSelectedRows().ToList().Count == 1 && kapamatipi == 0)
                {
                    var frm = new CollectPaymentEdit();
                    BelteTix.Data.PayRecControl FaturaRecControl = (BelteTix.Data.PayRecControl)this.gridView4.GetFocusedRow();

                    frm.CollectPaymentId = FaturaRecControl.RecId;
                    frm.CurrencyId = (int)FaturaRecControl.CurrencyId;
                    // BuySale is read through .Value, so it must not be null here; DvzRate takes
                    // the row's CurrencyAmount.
                    frm.ColPay = FaturaRecControl.BuySale.Value;
                    frm.Lock = Lock;
                    frm.DvzRate = FaturaRecControl.CurrencyAmount;
                    frm.ShowDialog();
                }
                // This branch runs for two or more selected rows, or for any selection when
                // kapamatipi is 1; one row with kapamatipi 0 never reaches it.
                if (gridView4.GetSelectedRows().ToList().Count > 1 || kapamatipi == 1)
                {
                     
                   
                    List<BelteTix.Data.PayRecControl> faturaIdleri = new List<BelteTix.Data.PayRecControl>();

                    foreach (var item in selectedRows)
                    {

                        BelteTix.Data.PayRecControl oPayRec = (BelteTix.Data.PayRecControl)this.gridView4.GetRow(item);
                        faturaIdleri.Add(oPayRec);

                    }
                    // Groups count distinct HotelIds; for example, rows with hotels 5, 5 and 7
                    // give 2 groups.
                    var groups = faturaIdleri.GroupBy(cl => new { cl.HotelId }).Select(g => new { g.Key.HotelId }).ToList();

                    if (radioGroup1.SelectedIndex == 0)
                    {
                        // Only in payment mode (index 0): rows from more than one hotel are
                        // refused unless RenlatorParamater.PayRecControlMultiRow is set;
                        // collection mode allows mixed hotels.
                        if (groups.Count > 1 && !BelteTixMain.RenlatorParamater.PayRecControlMultiRow)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Farklı Oteller Seçtiniz"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    // A row with CurrencyAmount 0 is taken as not yet calculated and blocks the
                    // whole group.
                    BelteTix.Data.PayRecControl dvzOlmayanlar = faturaIdleri.Where(p => p.CurrencyAmount == 0).FirstOrDefault();
                    if (dvzOlmayanlar != null)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Hesaplatılmamış Fatutalar Var"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // CollectPaymentId and ColPay come from the focused row, while fatutaIdleri
                    // gets every selected row in selection order.
                    var frm = new CollectPaymentEditGroup();
                    BelteTix.Data.PayRecControl FaturaRecControl = (BelteTix.Data.PayRecControl)this.gridView4.GetFocusedRow();


                    frm.CollectPaymentId = FaturaRecControl.RecId;
                    frm.Lock = Lock;
                    frm.ColPay = FaturaRecControl.BuySale.Value;
                    frm.matchType = kapamatipi;
                    foreach (var item in selectedRows)
                    {

                        BelteTix.Data.PayRecControl oPayRec = (BelteTix.Data.PayRecControl)this.gridView4.GetRow(item);
                        frm.fatutaIdleri.Add(oPayRec);


                    }
                    frm.ColPay = FaturaRecControl.BuySale.Value;
                    frm.Lock = Lock;
                    frm.ShowDialog();
                }
            }

        }

        private void OperatorsearchLookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The editor's Delete button clears the value to null and leaves the other buttons
            // alone.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.SearchLookUpEdit)(sender)).EditValue = null;
            }
        }
        /// <summary>
        /// Deletes the collect-payment records of the selected rows whose DocumentNo matches
        /// FaturatextEdit13, after the authority, lock and confirmation checks all pass.
        /// </summary>
        private void PayRecDelete()
        {
            // A blank document number stops the delete at once, before any other check.
            if (FaturatextEdit13.Text.ToString().Trim().Length == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Evrak Numarası Giriniz"));
                return;
            }

            // Same authority lookup as odemetahsilat, but asks SecControl about islemTipi.Iptal.
            var x = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "InvoiceCalcControl" && cl.Remark == "Genel").Select(cl => new { PK = cl.RecId }).FirstOrDefault();

            if (x != null)
            {
                int UstRecId = x.PK;

                string uyari = BelteTixMain.SecControl("InvoiceCalcControl", UstRecId, islemTipi.Iptal).ToString().Trim();
                if (uyari.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, uyari), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The first lock check runs before the confirmation prompt, so a locked row blocks the
            // delete without asking.
            int[] selectedRows = gridView4.GetSelectedRows();
            foreach (var item in selectedRows)
            {
                BelteTix.Data.PayRecControl oPayRec = (BelteTix.Data.PayRecControl)this.gridView4.GetRow(item);
                if (oPayRec != null)
                {
                    if (oPayRec.PaymentLock == true)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fatura Kilitli"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

            }
            // Only the No answer cancels; YesNo offers no other choice.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Faturalar Silinecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
           

            // The wait form is shown only if it is not already visible, and every exit below
            // closes it again.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
               
            }
            // The selection is read again and checked again for PaymentLock before anything is
            // deleted.
            selectedRows = gridView4.GetSelectedRows();
            foreach (var item in selectedRows)
            {
                BelteTix.Data.PayRecControl oPayRec = (BelteTix.Data.PayRecControl)this.gridView4.GetRow(item);
                 
                if (oPayRec.PaymentLock == true)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kilitli Faturaları Silemessiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


            }
            // A row whose DocumentNo (null read as "") differs from the text of EditValue is
            // skipped without a message.
            foreach (var item in selectedRows)
            {
                BelteTix.Data.PayRecControl oPayRec = (BelteTix.Data.PayRecControl)this.gridView4.GetRow(item);
                if ((oPayRec.DocumentNo ?? "") != Convert.ToString(FaturatextEdit13.EditValue))
                {
                    continue;
                }

                // Fetches the row's collect-payment list by RecId, BuySale and DocumentNo, leaving
                // out entries of type ECollectPaymentType.DocumentControl, and marks the rest
                // State.Deleted.
                List<CollectPayment> oCollList = BelteTixMain.rClient.GetCollectPaymentList(oPayRec.RecId, (int)oPayRec.BuySale, oPayRec.DocumentNo).Where(p => p.ProcessType != (int)ECollectPaymentType.DocumentControl).ToList();
                oCollList.ForEach(p => p.State = State.Deleted);
                // The marked list is sent with 0 as the second argument; rows are sent one at a
                // time, so a failure stops the loop after earlier rows' updates have already been
                // sent.
                BelteTix.Framework.returnMessage rMessage = BelteTixMain.rClient.UpdateCollectPaymentList(oCollList, 0);
                // On error the wait form is closed, the message shown and the selected row
                // refreshed before returning.
                if (rMessage.ErrorType != ErrorTypes.Normal)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(rMessage.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RefReshSelectedRow();
                    return;
                }




            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // RefReshSelectedRow also runs after success so the grid shows the changed rows.
            RefReshSelectedRow();
        }

        private void searchLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.SearchLookUpEdit)(sender)).EditValue = null;
            }
        }
        /// <summary>
        /// Switches the wording of buttons and the tab: index 0 uses payment (Ödeme) and any other
        /// index uses collection (Tahsilat).
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup1.SelectedIndex == 0)
            {

                barButtonItem2.Caption = "Ödeme";
                barButtonItem21.Caption = "Toplu Ödeme";
                barButtonItem10.Caption = "Ödeme";
                barButtonItem3.Caption = "Toplu Ödeme";
                barButtonItem14.Caption = "Ödeme Sil";
                barButtonItem15.Caption = "Ödeme Sil";
                xtraTabPage2.Text = "Ödeme";
                bbi_Import.Caption = "Prime Ödeme Excel";
                bbi_RenlatorImport.Caption = "Renlator Ödeme Excel";
                bbi_ServiceCalc.Caption = "Servis Bazlı Ödeme";

            }
            else
            {
                barButtonItem2.Caption = "Tahsilat";
                barButtonItem21.Caption = "Toplu Tahsilat";
                barButtonItem10.Caption = "Tahsilat";
                barButtonItem3.Caption = "Toplu Tahsilat";
                barButtonItem14.Caption = "Tahsilat Sil";
                barButtonItem15.Caption = "Tahsilat Sil";
                xtraTabPage2.Text = "Tahsilat";
                bbi_Import.Caption = "Pirme Tahsilat Excel";
                bbi_RenlatorImport.Caption = "Renlator Tahsilat Excel";
                bbi_ServiceCalc.Caption = "Servis Bazlı Tahsilat";

            }

        }
        #endregion

        #region Form Events
        /// <summary>
        /// Saves the grid and layout under the form's Name, the same key that Load reads them back
        /// from.
        /// </summary>
        private void ResInvoiceControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, gridlnvoice10);
            BelteTixMain.savelayout(Name, layoutControlPay0001);
        }
        /// <summary>
        /// Escape closes the form; F5 reloads the data through Getir inside the shared wait form.
        /// </summary>
        private void ResInvoiceControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.F5)
            {
                // The wait form is shown only if it is not already visible and is closed after
                // Getir returns.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                Getir();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

            }



        }
        /// <summary>
        /// Fills lookup lists, restores the saved grid and layout, and sets the default filter
        /// texts.
        /// </summary>
        private void ResInvoiceControl_Load(object sender, EventArgs e)
        {
            // Appends 13 packet types: EB, KB and DAY have RecIds 1 to 3 and PacketStyle 0, and
            // the ten from NA to BON all share RecId 4 and differ only by Remark and PacketStyle 1
            // to 10.
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 1, Remark = "EB", PacketStyle = 0 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "KB", PacketStyle = 0 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 3, Remark = "DAY", PacketStyle = 0 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "NA", PacketStyle = 1 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "LS", PacketStyle = 2 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "HM", PacketStyle = 3 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "SN", PacketStyle = 4 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "CAKS", PacketStyle = 5 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "OP", PacketStyle = 6 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "TEB", PacketStyle = 7 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "EX", PacketStyle = 8 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "DP", PacketStyle = 9 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "BON", PacketStyle = 10 });
            // Starts with the same payment wording that radioGroup1_SelectedIndexChanged sets for
            // index 0.
            bbi_Import.Caption = "Prime Ödeme Excel";
            bbi_RenlatorImport.Caption = "Renlator Ödeme Excel";
            BelteTixMain.loadGrid(Name, gridlnvoice10);
            // AddDefaultLayout runs before loadlayout, under the same form Name that FormClosing
            // saves with.
            BelteTixMain.AddDefaultLayout((DevExpress.XtraLayout.LayoutControl)layoutControlPay0001, Name);
            BelteTixMain.loadlayout(Name, layoutControlPay0001);
            // Each filter combo gets three items, the last being "Tümü" (all), and its Text is set
            // to that same kelimeKontrol result so it matches an item.
            EbDurumcomboBoxEdit.Properties.Items.Clear();
            EbDurumcomboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "EBli")));
            EbDurumcomboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "EBsiz")));
            EbDurumcomboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü")));
            EbDurumcomboBoxEdit.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü");
            comboBoxEdit1.Properties.Items.Clear();
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Muhasebeleşen")));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Muhasebeleşmeyen")));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü")));
            comboBoxEdit1.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü");
            comboBoxEdit2.Properties.Items.Clear();
            comboBoxEdit2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Yapılan")));
            comboBoxEdit2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Yapılmayan")));
            comboBoxEdit2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü")));
            comboBoxEdit2.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü");
            // Relabels only the first two items of checkedComboBoxRezType, which must already hold
            // at least two items or the indexer throws.
            checkedComboBoxRezType.Properties.Items[0].Description = BelteTixMain.kelimeKontrol(this.Name, "İptal Olmayanlar");
            checkedComboBoxRezType.Properties.Items[1].Description = BelteTixMain.kelimeKontrol(this.Name, "İptaller");

        }


        #endregion
    }
}
