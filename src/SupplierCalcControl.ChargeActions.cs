using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPrinting;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class SupplierCalcControl : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens SupplierInvoiceForm for the focused row's charge. Rows whose charge has no
        /// CurrencyId open nothing. A charge whose Lock is exactly 1 opens in islemTipi.Izleme
        /// mode, and any other charge opens in islemTipi.Yeni mode.
        /// </summary>
        private void bandedGridView1_DoubleClick(object sender, EventArgs e)
        {
            ChargeInvoice oTk = (ChargeInvoice)bandedGridView1.GetFocusedRow();
            if (oTk != null)
            {
                if (oTk != null && oTk.TicketCharge.CurrencyId != null)
                {
                    // Lock is nullable, so a null Lock counts as unlocked. Only an explicit value
                    // of 1 selects Izleme.
                    if (oTk.TicketCharge.Lock != null && (int)oTk.TicketCharge.Lock == 1)
                    {
                        SupplierInvoiceForm SupplierInvoiceFormiacl = new SupplierInvoiceForm();
                        SupplierInvoiceFormiacl.Show(oTk.TicketCharge, islemTipi.Izleme);
                    }
                    else
                    {
                        SupplierInvoiceForm SupplierInvoiceFormiacl = new SupplierInvoiceForm();
                        SupplierInvoiceFormiacl.Show(oTk.TicketCharge, islemTipi.Yeni);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the toolbar in step with the focused row's lock. Convert.ToInt32 turns a null cell
        /// into 0, so unlocked and null rows both take the else branch. The else branch only ever
        /// turns buttons on. A permission-gated button keeps its earlier state, so moving from a
        /// locked row to an unlocked one with duzeltYetkili false leaves duzeltmeBarButtonItem
        /// disabled.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (Convert.ToInt32(bandedGridView1.GetRowCellValue(e.FocusedRowHandle, colTicketChargeLock)) == 1)
            {
                faturaBarButtonItem.Enabled = false;
                topluFaturaBarButtonItem.Enabled = false;
                ekleBarButtonItem.Enabled = false;
                duzeltmeBarButtonItem.Enabled = false;
                iptalBarButtonItem.Enabled = false;
                kontrolBarButtonItem.Enabled = false;
            }
            else
            {
                // The two invoice buttons need no permission flag and are re-enabled on every
                // unlocked row.
                faturaBarButtonItem.Enabled = true;
                topluFaturaBarButtonItem.Enabled = true;
                if (yeniYetkli)
                    ekleBarButtonItem.Enabled = true;
                if (duzeltYetkili)
                    duzeltmeBarButtonItem.Enabled = true;
                if (iptalYetkili)
                    iptalBarButtonItem.Enabled = true;
                if (kontrolYetkili)
                    kontrolBarButtonItem.Enabled = true;
            }
        }

        /// <summary>
        /// Ctrl+C outside edit mode copies the text built by GetSelectedValues instead of the
        /// grid's default copy. While a cell editor is open, the key is left to the editor.
        /// </summary>
        private void bandedGridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            GridView view = sender as GridView;
            if (e.Control && e.KeyCode == Keys.C && !view.IsEditing)
            {
                string clipboard = GetSelectedValues(view);
                Clipboard.SetDataObject(clipboard);
                // Marking the key handled keeps the grid from running its own copy after the
                // clipboard has been set.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Right-click on a data row first moves focus to that row and then opens the popup menu.
        /// The menu actions read the focused row, so they act on the row under the mouse. Clicks
        /// outside a row open no menu.
        /// </summary>
        private void bandedGridView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                view.FocusedRowHandle = info.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void bandedGridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // ElectSelCharge runs first so that oldselcount and the totals from toplamAl reflect
            // the selection collections it rebuilds.
            ElectSelCharge();

            oldselcount = oSelTicket.Count();
            toplamAl();
        }

        /// <summary>
        /// Opens the same SupplierInvoiceForm as the double-click handler, with the same currency
        /// and lock rules choosing the mode.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChargeInvoice oTk = (ChargeInvoice)bandedGridView1.GetFocusedRow();
            if (oTk != null)
            {
                if (oTk != null && oTk.TicketCharge.CurrencyId != null)
                {
                    if (oTk.TicketCharge.Lock != null && (int)oTk.TicketCharge.Lock == 1)
                    {
                        SupplierInvoiceForm SupplierInvoiceFormiacl = new SupplierInvoiceForm();
                        SupplierInvoiceFormiacl.Show(oTk.TicketCharge, islemTipi.Izleme);
                    }
                    else
                    {
                        SupplierInvoiceForm SupplierInvoiceFormiacl = new SupplierInvoiceForm();
                        SupplierInvoiceFormiacl.Show(oTk.TicketCharge, islemTipi.Yeni);
                    }
                }

            }
        }

        private void barButtonItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Bulk delete of the selected charges. Each row is checked and saved in turn, so rows
            // before one that fails a check are already deleted on the server when the batch
            // stops early.
            DialogResult diares = MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No returns before the wait cursor is set or any row is touched.
            if (diares == DialogResult.No)
                return;

            Cursor = Cursors.WaitCursor;

            List<ChargeInvoice> silinecekekler = new List<ChargeInvoice>();
            // Row handles come back in selection order, and each row is checked and saved before
            // the next one is read.
            int[] selRows = bandedGridView1.GetSelectedRows();
            for (int i = 0; i < selRows.Count(); i++)
            {
                ChargeInvoice tktnew = (ChargeInvoice)bandedGridView1.GetRow(selRows[i]);
                if (tktnew != null)
                {
                    // Queued for removal from the grid only after a successful update; a failed
                    // check stops the batch and the removal loop still runs.
                    // A charge that already has an invoice amount stops the whole batch, not just
                    // this row.
                    if (tktnew.TicketCharge.InvoiceAmount > 0)
                    {
                        Cursor = Cursors.Default;
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Esnafın Faturası Mevcut Silinemez"), BelteTixMain.kelimeKontrol(Name, "Uyarı"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                    List<TicketCharge> entrll = new List<TicketCharge>();
                    entrll.Add(tktnew.TicketCharge);
                    // The server is asked about this one charge only. Any entry returned means the
                    // charge is referenced elsewhere, and only the first entry's TableName is
                    // shown before the batch stops.
                    List<CanDeletedInfo> deletedInfo = BelteTixMain.rClient.GetDeletableTicketCharge(entrll.Select(c => c.RecId).ToList(), false);
                    if (deletedInfo.Count > 0)
                    {
                        Cursor = Cursors.Default;
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet masrafı kullanılmıştır :") + Environment.NewLine + deletedInfo[0].TableName.ToString());
                        break;
                    }


                    // A delete is sent as an update: the charge is flagged Deleted = 1 with
                    // State.Deleted and goes through UpdateTicketCharge rather than a separate
                    // delete call.
                    TicketCharge oTicketCharge = tktnew.TicketCharge;
                    oTicketCharge.Deleted = 1;
                    oTicketCharge.State = State.Deleted;

                    // Linked supplier invoices get the same flags so they travel in the same
                    // UpdateTicketCharge call as their charge.
                    if (oTicketCharge.SupplierInvoices.Count > 0)
                    {
                        foreach (SupplierInvoice item in oTicketCharge.SupplierInvoices)
                        {
                            item.State = State.Deleted;
                            item.Deleted = 1;
                        }
                    }

                    returnMessage retMessage = BelteTixMain.rClient.UpdateTicketCharge(oTicketCharge, this.Name);
                    // A failed update only shows a message; the loop goes on and the row stays
                    // in the list below.
                    if (retMessage.ErrorType != 0)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, retMessage.Message), BelteTixMain.kelimeKontrol(Name, "Kayıt Silinemedi..."), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        silinecekekler.Add(tktnew);
                    }
                }

            }

            for (int i = 0; i < silinecekekler.Count(); i++)
            {
                // Rows are matched by RecId, so every list entry sharing a deleted charge's RecId
                // is removed, not just one.
                oChargeInvoiceList.RemoveAll(p => p.TicketCharge.RecId == silinecekekler[i].TicketCharge.RecId);
            }

            // The grid gets a new list instance built from oChargeInvoiceList, so the removed rows
            // drop out of the view.
            gridControl99299.DataSource = oChargeInvoiceList.ToList();
            Cursor = Cursors.Default;
        }

        private void barButtonItem1_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Export2AnyDocument is given the format as a string; each export button differs only
            // in that string.
            Export2AnyDocument("xlsx");
        }

        /// <summary>
        /// Cancels the invoices of the selected charges in one server call after a Yes on the
        /// confirmation prompt. The oSelTicket.Count check runs before ElectSelCharge rebuilds the
        /// selections, so it uses the earlier state. The invoice list comes from oSelInvoice and
        /// the charge list from oSelTicket, both after the rebuild. The wait form closes whether or
        /// not the cancel succeeds.
        /// </summary>
        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Fatura İptalini Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (oSelTicket.Count > 0)
                {
                    ElectSelCharge();

                    List<SupplierInvoice> oinvoicelist = new List<SupplierInvoice>();
                    List<ChargeInvoice> ochargeinvoicelist = new List<ChargeInvoice>();
                    int? tasacak = oSelTicket.ToList()[0].Value.TicketCharge.SupplierId;
                    for (int i = 0; i < oSelInvoice.ToList().Count; i++)
                    {
                        oinvoicelist.Add(oSelInvoice.ToList()[i].Value);
                    }

                    for (int i = 0; i < oSelTicket.ToList().Count; i++)
                    {
                        ochargeinvoicelist.Add(oSelTicket.ToList()[i].Value);
                    }
                    if (ochargeinvoicelist.Count > 0)
                    {
                        returnMessage retMessage = new returnMessage();
                        // The splash is shown only if it is not already up, so an open wait form
                        // is reused.
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.ShowWaitForm();
                        }
                        // All invoices go in one CancelInvoiceGroup call. An error shows its
                        // message and refreshes nothing.
                        retMessage = BelteTixMain.rClient.CancelInvoiceGroup(oinvoicelist);
                        if (retMessage.ErrorType != 0)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(retMessage.Message);
                        }
                        else
                        {
                            // TicketRefreshGroup gets the charge list rather than the invoice
                            // list, so the rows are reloaded per charge.
                            TicketRefreshGroup(ochargeinvoicelist);
                        }
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                    }

                }


            }
        }

        /// <summary>
        /// Opens ticket search as a modal dialog with this form as both Owner and AcanForm.
        /// </summary>
        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TicketSearch TicketSearchform = new TicketSearch();
            TicketSearchform.Owner = this;
            TicketSearchform.AcanForm = this;
            TicketSearchform.ShowDialog();
        }

        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("xls");
        }

        /// <summary>
        /// Opens SupplierInvoiceChange for the selected charges that can still be changed. The
        /// button needs more than one entry in oSelTicket, and that count is checked before
        /// ElectSelCharge rebuilds it. A charge passes only if it has a SupplierInvoice, its Lock
        /// is not 1, and that invoice's Transfered is not 1; null counts as not set in both tests.
        /// For example, three selected rows with one locked and one uninvoiced send a single row to
        /// the form.
        /// </summary>
        private void barButtonItem20_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (oSelTicket.Count > 1)
            {
                ElectSelCharge();
                List<ChargeInvoice> oNewSelChargeList = new List<ChargeInvoice>();

                for (int i = 0; i < oSelTicket.ToList().Count; i++)
                {
                    if (oSelTicket.ToList()[i].Value.SupplierInvoice != null)
                    {
                        if (oSelTicket.ToList()[i].Value.TicketCharge.Lock == null || (int)oSelTicket.ToList()[i].Value.TicketCharge.Lock != 1)
                        {
                            if (oSelTicket.ToList()[i].Value.SupplierInvoice.Transfered == null || (int)oSelTicket.ToList()[i].Value.SupplierInvoice.Transfered != 1)
                            {
                                oNewSelChargeList.Add(oSelTicket.ToList()[i].Value);
                            }
                        }
                    }
                }

                // If every selected charge is filtered out, no form opens.
                if (oNewSelChargeList.Count() > 0)
                {
                    SupplierInvoiceChange SupplierInvoiceChangeiacl = new SupplierInvoiceChange();
                    SupplierInvoiceChangeiacl.AcanForm = this;
                    SupplierInvoiceChangeiacl.Show(oNewSelChargeList);
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("doc");
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("pdf");
        }

        /// <summary>
        /// Opens AddTicketCharge in islemTipi.Yeni mode, seeded with the focused row's charge and
        /// owned by this form. The focused row's Lock is not checked here.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChargeInvoice oTk = (ChargeInvoice)bandedGridView1.GetFocusedRow();
            if (oTk != null)
            {
                AddTicketCharge AddTicketChargeacl = new AddTicketCharge();
                AddTicketChargeacl.Owner = this;
                AddTicketChargeacl.Show(islemTipi.Yeni, 0, oTk.TicketCharge);
            }
        }

        /// <summary>
        /// Opens the focused charge in islemTipi.Duzeltme mode, but only when its Lock is null or
        /// not 1. Unlike barButtonItem5, no Owner is set.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChargeInvoice oTk = (ChargeInvoice)bandedGridView1.GetFocusedRow();
            if (oTk != null)
            {
                if (oTk.TicketCharge.Lock == null || (int)oTk.TicketCharge.Lock != 1)
                {
                    AddTicketCharge AddTicketChargeacl = new AddTicketCharge();
                    AddTicketChargeacl.Show(islemTipi.Duzeltme, 0, oTk.TicketCharge);
                }
            }
        }

        /// <summary>
        /// Builds a group invoice from the selected charges. The button needs more than one entry
        /// in oSelTicket, and every charge must share the first charge's SupplierId. The int?
        /// comparison treats two null ids as equal, so charges without a supplier group together.
        /// Only charges whose InvoiceAmount is null or 0 go to SupplierInvoiceGroup. The form is
        /// shown whenever the supplier check passes, even when that filtered list is empty.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (oSelTicket.Count > 1)
            {
                ElectSelCharge();
                List<ChargeInvoice> oNewSelChargeList = new List<ChargeInvoice>();
                List<TicketCharge> tcharegeList = new List<TicketCharge>();
                int? SupplierID = oSelTicket.ToList()[0].Value.TicketCharge.SupplierId;
                for (int i = 0; i < oSelTicket.ToList().Count; i++)
                {
                    if (oSelTicket.ToList()[i].Value.TicketCharge.SupplierId != SupplierID)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Farklı esnaflara toplu fatura giremezsiniz..."), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Hitting a different supplier clears oSelTicket before returning, so the
                        // selection must be rebuilt before another bulk action uses it.
                        oSelTicket.Clear();
                        return;
                    }

                    if (oSelTicket.ToList()[i].Value.TicketCharge.InvoiceAmount.GetValueOrDefault() == 0)
                    {
                        oNewSelChargeList.Add(oSelTicket.ToList()[i].Value);
                        tcharegeList.Add(oSelTicket.ToList()[i].Value.TicketCharge);
                    }


                }

                SupplierInvoiceGroup SupplierInvoiceGroupiacl = new SupplierInvoiceGroup();
                SupplierInvoiceGroupiacl.AcanForm = this;
                SupplierInvoiceGroupiacl.Show(oNewSelChargeList);
            }
        }

        /// <summary>
        /// Calls ElectSelCharge and then selects every grid row. There is no branch on the checked
        /// state, so unchecking the item also selects everything.
        /// </summary>
        private void barCheckItem1_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            ElectSelCharge();
            bandedGridView1.SelectAll();

        }
    }
}
