/*
 * Manages a grid of transfer bookings in gridView4. It colours rows by their change and deletion
 * state, restores deleted bookings, sets and clears the lock on selected bookings, and opens or
 * closes the CSV panel and an import window. Each row action reads the selected OnlyTransferInfo
 * rows and checks BelteTixMain.SecControl against the row's Authority. It then fetches the full
 * OnlyTransfer by RecId through BelteTixMain.rClient, changes it, marks it State.Update and sends
 * it back with UpdateOnlyTransfer. The grid row's own flag changes only when that call returns an
 * error type other than Business, and a final RefreshDataSource lets the CustomDrawCell handler
 * recolour the rows.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Closes the CSV panel that barButtonItem55 opens and clears its date, while CsvOpId and
        /// isFenriroImport keep whatever values they had.
        /// </summary>
        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            CsvTheDate.EditValue = null;
            panelControlCsv.Visible = false;
        }

        private void gridView4_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            OnlyTransferInfo onlyTransferInfo = (OnlyTransferInfo)gridView4.GetRow(e.RowHandle);
            if (onlyTransferInfo != null && onlyTransferInfo.IsChanged)
            { e.Appearance.BackColor = Color.LightSeaGreen; }
            // Deleted is tested after IsChanged, so a row that is both changed and has Deleted ==
            // 1 ends up red rather than green.
            if (onlyTransferInfo != null && onlyTransferInfo.Deleted == 1)
            { e.Appearance.BackColor = Color.Red; }
        }
        private void barButtonItem51_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The confirmation is asked once for the whole selection, and only when the grid has
            // rows.
            if (gridView4.RowCount > 0)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Geri Almayı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                int[] rows = gridView4.GetSelectedRows();
                // Each selected row is saved on its own, so with three rows selected where the
                // second gets a Business error, the first and third are restored and only the
                // second keeps Deleted set in the grid.
                for (int i = 0; i < rows.Length; i++)
                {
                    OnlyTransferInfo onlyTransferInfo = (OnlyTransferInfo)gridView4.GetRow(rows[i]);
                    // A null row, a non-blank permission message or a locked booking returns from
                    // the whole handler, so earlier rows stay restored, later ones are not tried,
                    // and the refresh and selection clearing at the end are not reached.
                    if (onlyTransferInfo == null) return;
                    // Restoring is checked with islemTipi.Iptal, and any non-blank text SecControl
                    // returns is shown as the reason.
                    string mtext = BelteTixMain.SecControl(formName, onlyTransferInfo.Authority, islemTipi.Iptal).ToString().Trim();
                    if (mtext.Length > 0)
                    { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, mtext), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    // This check reads Lock, whereas the lock and unlock buttons read and write
                    // ResLock.
                    if (onlyTransferInfo.Lock)
                    { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Rezervasyon kitli"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    // The full record is fetched by RecId before editing, and every entry in
                    // OnlyTransferCustomers is also marked State.Update with Deleted = 0 so the
                    // customers are restored along with the booking.
                    OnlyTransfer onlyTransfer = BelteTixMain.rClient.GetOnlyTransferService1(onlyTransferInfo.RecId);
                    onlyTransfer.State = BelteTix.Data.State.Update;
                    onlyTransfer.Deleted = 0;
                    onlyTransfer.OnlyTransferCustomers.ForEach(r => { r.State = BelteTix.Data.State.Update; r.Deleted = 0; });
                    returnMessage rm = BelteTixMain.rClient.UpdateOnlyTransfer(onlyTransfer);
                    // Only errorTypes.Business is treated as failure, so any other error type
                    // counts as success and clears Deleted on the grid row.
                    if (rm.ErrorType == errorTypes.Business)
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rm.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        onlyTransferInfo.Deleted = 0;
                }
                // Repainting lets gridView4_CustomDrawCell drop the red colour from restored rows.
                gridControl4.RefreshDataSource();
                gridView4.ClearSelection();
            }
        }
        private void barButtonItem52_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each click creates a new import window and attaches it as an MDI child of the open
            // form registered under "MainForm".
            Import.OnlyTransferTempForm OnlyTransferTempForm1 = new Import.OnlyTransferTempForm();
            OnlyTransferTempForm1.MdiParent = (MainForm)System.Windows.Forms.Application.OpenForms["MainForm"];
            OnlyTransferTempForm1.Show();
        }
        private void barButtonItem54_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] rows = gridView4.GetSelectedRows();
            // The wait form is shown only if it is not already visible, and each exit path below
            // closes it again.
            if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
            for (int i = 0; i < rows.Length; i++)
            {
                try
                {
                    OnlyTransferInfo onlyTransferInfo = (OnlyTransferInfo)gridView4.GetRow(rows[i]);
                    if (onlyTransferInfo == null)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                        return;
                    }
                    // Locking needs the islemTipi.Duzeltme right for the row's Authority, and a
                    // non-blank message ends the whole loop without the final refresh.
                    string mtext = BelteTixMain.SecControl(formName, onlyTransferInfo.Authority, islemTipi.Duzeltme).ToString().Trim();
                    if (mtext.Length > 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, mtext), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Rows whose ResLock is already true are skipped without a service call, so
                    // locking the same selection twice sends nothing for rows that are already
                    // locked.
                    if (!onlyTransferInfo.ResLock)
                    {
                        // The grid flag changes only after the fetch and update succeed. If either
                        // throws, the catch below reports it and the flag stays as it was.
                        OnlyTransfer onlyTransfer = BelteTixMain.rClient.GetOnlyTransferService1(onlyTransferInfo.RecId);
                        onlyTransfer.State = BelteTix.Data.State.Update;
                        onlyTransfer.Lock = true;
                        returnMessage rm = BelteTixMain.rClient.UpdateOnlyTransfer(onlyTransfer);
                        if (rm.ErrorType == errorTypes.Business)
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rm.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            onlyTransferInfo.ResLock = true;
                    }
                }
                catch (Exception ex)
                {
                    // An exception affects only the current row: the wait form is closed while the
                    // message shows, then reopened, and the loop moves on. With three rows where
                    // the second throws, the first and third are still locked.
                    if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, ex.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                }
            }
            // The refresh runs only when the loop finishes without an early return, and it
            // repaints the rows whose ResLock changed.
            if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            gridControl4.RefreshDataSource();
            gridView4.ClearSelection();
        }
        private void barButtonItem53_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Works like the lock handler, with the same permission check and per-row error
            // handling, but it acts only on rows whose ResLock is true and writes Lock = false.
            int[] rows = gridView4.GetSelectedRows();
            if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
            for (int i = 0; i < rows.Length; i++)
            {
                try
                {
                    OnlyTransferInfo onlyTransferInfo = (OnlyTransferInfo)gridView4.GetRow(rows[i]);
                    if (onlyTransferInfo == null)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                        return;
                    }
                    string mtext = BelteTixMain.SecControl(formName, onlyTransferInfo.Authority, islemTipi.Duzeltme).ToString().Trim();
                    if (mtext.Length > 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, mtext), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (onlyTransferInfo.ResLock)
                    {
                        // As with locking, the grid flag is cleared only after the service call
                        // succeeds and stays as it was if it throws.
                        OnlyTransfer onlyTransfer = BelteTixMain.rClient.GetOnlyTransferService1(onlyTransferInfo.RecId);
                        onlyTransfer.State = BelteTix.Data.State.Update;
                        onlyTransfer.Lock = false;
                        returnMessage rm = BelteTixMain.rClient.UpdateOnlyTransfer(onlyTransfer);
                        if (rm.ErrorType == errorTypes.Business)
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rm.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            onlyTransferInfo.ResLock = false;
                    }
                }
                catch (Exception ex)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, ex.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The wait form is reopened here so the rows that remain are still processed
                    // under it.
                    if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                }
            }
            if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            gridControl4.RefreshDataSource();
            gridView4.ClearSelection();
        }
        /// <summary>
        /// Opens the shared CSV panel with isFenriroImport set, hiding the date field and
        /// labelControl5 and clearing CsvOpId so no operator value from an earlier use remains.
        /// simpleButton2 later hides the panel but leaves the flag set.
        /// </summary>
        private void barButtonItem55_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            isFenriroImport = true;
            labelControl5.Visible = false;
            CsvTheDate.Visible = false;
            CsvOpId.EditValue = null;
            panelControlCsv.Visible = true;
            panelControlCsv.BringToFront();
        }
    }
}
