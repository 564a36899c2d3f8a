/*
 * Runs bulk actions on the rows selected in the shop grid: cancelling shop records, setting the
 * in-shop and checked states, rebuilding a row's product lines, and reloading rows from the
 * server. Each action reads rows from bandedGridView1, calls BelteTixMain.rClient, and then edits
 * the matching entries of ShopCalcControlList, which ShopRefreshAll binds to the grid again. Rows
 * are matched between the grid, the list and the server by the pair TicketCustomerId and RecId.
 * The cancel path ends in ShopRefreshAll, which swaps in fresh server rows, rebuilds the
 * oOldTicketShopCustomer snapshot through getold, and hides rows whose TicketShopCustomerId is
 * zero.
 */
#region Kütüphaneler
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
#endregion

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cancels the shop records of the selected rows in three stages once the user answers Yes.
        /// First it runs a server check on the collected TicketShopCustomerId values, with optional
        /// commission deletion. Then it marks each record and its CustomerShoppings deleted. Last
        /// it reloads the touched rows. Every exit closes the wait form. An exception in the first
        /// two stages is shown and ends the method; one in the reload is swallowed.
        /// </summary>
        private void SecilenleriSil()
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false),
               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                List<ShopCalcControl> orefreshList = new List<ShopCalcControl>();
                // Handles are read once and reused by both passes, so both passes walk the same
                // rows.
                int[] nRowHandles = bandedGridView1.GetSelectedRows();

                List<int> odeleteList = new List<int>();
                try
                {

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();

                    foreach (int nRow in nRowHandles)
                    {
                        ShopCalcControl p = (ShopCalcControl)bandedGridView1.GetRow(nRow);
                        if (p != null)
                        {
                            // Every non-null row is kept for the final reload, even one with a
                            // zero TicketShopCustomerId that is not sent to the server.
                            orefreshList.Add(p);
                            if (p.TicketShopCustomerId != 0)
                                odeleteList.Add(p.TicketShopCustomerId);

                            // Focus moves to each row in turn, so the last selected row ends up
                            // focused, and ShopRefreshAll later reads this focus.
                            bandedGridView1.FocusedRowHandle = nRow;
                        }
                    }
                    // With no nonzero ids the server check is skipped, and the deletion pass below
                    // still runs.
                    if (odeleteList.Count > 0)
                    {
                        List<int> oendValue = new List<int>();

                        // oendValue is passed in empty and is not read here afterwards. A nonzero
                        // ErrorType leads to the second question, which asks whether commissions
                        // on these products may be deleted.
                        returnMessage o = BelteTixMain.rClient.deleteProductControl(odeleteList, oendValue);
                        if (o.ErrorType != 0)
                        {
                            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Komisyon Hesaplanmış Ürünler Mevcut, Komisyonlar silinecek onaylıyor Musunuz?", false),
                                BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.CloseWaitForm();
                                // Answering No stops the whole cancellation before any record is
                                // marked deleted.
                                return;

                            }
                            else
                            {
                                // Commissions are deleted before the shop records below are marked
                                // deleted. A failure here is shown, and the cancellation stops
                                // before the second pass.
                                returnMessage r = BelteTixMain.rClient.DeleteShopingCommissions(odeleteList);
                                if (r.ErrorType != 0)
                                {
                                    XtraMessageBox.Show(r.Message);
                                    if (BelteTixMain.Splash.IsSplashFormVisible)
                                        BelteTixMain.Splash.CloseWaitForm();
                                    return;
                                }
                            }
                        }

                        // The visibility check turns the second close below into a no-op once this
                        // close has run.
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();
                    }

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                }
                catch (Exception ex)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    MessageBox.Show(ex.Message);
                    return;
                }

                // The first stage closed the wait form, so it is shown again for the deletion
                // pass.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.ShowWaitForm();
                try
                {

                    foreach (int nRow in nRowHandles)
                    {
                        ShopCalcControl p = (ShopCalcControl)bandedGridView1.GetRow(nRow);
                        if (p != null)
                        {

                            // The cast (int)p.RecId throws on a null RecId. The catch below then
                            // reports the error and stops before the reload.
                            TicketShopCustomer oSelected = BelteTixMain.rClient.GetTicketShopCustomer(p.TicketCustomerId, (int)p.RecId);
                            if (oSelected != null)
                            {
                                // A fetched record with RecId zero is left as it is and is not
                                // sent back.
                                if (oSelected.RecId != 0)
                                {


                                    if (oSelected.CustomerShoppings.Count > 0)
                                    {
                                        foreach (CustomerShopping CStmp in oSelected.CustomerShoppings)
                                        {

                                            // Each child line is flagged deleted and pointed at
                                            // its parent's RecId before the parent is sent.
                                            // UpdateTicketShopCustomer therefore receives the
                                            // record with its lines, all in deleted state.
                                            CStmp.State = State.Deleted;
                                            CStmp.TicketShopCustomerId = oSelected.RecId;
                                        }
                                    }
                                    oSelected.State = State.Deleted;
                                    BelteTixMain.rClient.UpdateTicketShopCustomer(oSelected);
                                    // Every list entry whose RecId equals the fetched record's
                                    // RecId is cleared, its RecId included, so the grid no longer
                                    // links it to the cancelled record. Example: a row with RecId
                                    // 15 that has two product lines in the list gets both entries
                                    // reset to 0.
                                    foreach (ShopCalcControl tmpShopCalcControl in ShopCalcControlList)
                                    {
                                        if (oSelected.RecId == tmpShopCalcControl.RecId)
                                        {
                                            tmpShopCalcControl.TicketShopCustomerId = 0;
                                            tmpShopCalcControl.Amount = 0;
                                            tmpShopCalcControl.CsCurrencyId = 0;
                                            tmpShopCalcControl.RecId = 0;
                                            tmpShopCalcControl.Amount = 0;
                                        }
                                    }
                                    // The grid row and the fetched object are zeroed as well.
                                    // oSelected is not sent to the server again after this.
                                    p.TicketShopCustomerId = 0;
                                    p.Amount = 0;
                                    p.CsCurrencyId = 0;
                                    oSelected.RecId = 0;
                                    oSelected.CurrencyId = 0;
                                    oSelected.Amount = 0;
                                }
                            }
                        }
                    }

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                }
                catch (Exception ex)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    MessageBox.Show(ex.Message);
                    return;
                }
                try
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                    // An exception from the reload only closes the wait form, because the deletion
                    // pass has already run by then.
                    ShopRefreshAll(orefreshList);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();


                }
                catch
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();

                }
            }
        }

        /// <summary>
        /// Rebuilds the list entries of the focused row from its TicketShopCustomer on the server.
        /// The first CustomerShoppings line goes into the existing entry and each further line into
        /// a copied entry. When there are no lines, the duplicate entries for the row are cut down
        /// to one. The focused row needs a non-null RecId and an entry in ShopCalcControlList with
        /// the same TicketCustomerId and RecId; otherwise .Value or the index -1 throws. The list
        /// is then sorted by RecId and the grid refreshed.
        /// </summary>
        public void guncelle()
        {
            ShopCalcControl oSelected = (ShopCalcControl)bandedGridView1.GetFocusedRow();
            ShopCalcControl tmpShopCalcControl = new ShopCalcControl();
            tmpShopCalcControl = ShopCalcControlList.Where(p => p.TicketCustomerId == oSelected.TicketCustomerId && p.RecId == oSelected.RecId.Value).FirstOrDefault();


            TicketShopCustomer tmpCTicketShopCustomer = BelteTixMain.rClient.GetTicketShopCustomer(oSelected.TicketCustomerId, oSelected.RecId.Value);
            int focus = ShopCalcControlList.FindIndex(p => p.RecId == oSelected.RecId.Value && p.TicketCustomerId == oSelected.TicketCustomerId);
            // This is set before the branch, so the entry gets the record's RecId even when the
            // record has no lines.
            ShopCalcControlList[focus].TicketShopCustomerId = tmpCTicketShopCustomer.RecId;
            bool fst = true;
            if (tmpCTicketShopCustomer.CustomerShoppings.Count > 0)
            {
                foreach (CustomerShopping CStmp in tmpCTicketShopCustomer.CustomerShoppings)
                {
                    // fst is true only for the first line; every later line adds a row.
                    if (fst == true)
                    {
                        ShopCalcControlList[focus].TicketShopCustomerId = tmpCTicketShopCustomer.RecId;
                        ShopCalcControlList[focus].ProductId = CStmp.ProductId;
                        ShopCalcControlList[focus].ProductAmount = CStmp.Amount;
                        ShopCalcControlList[focus].CsCurrencyId = CStmp.CurrencyId;
                        fst = false;
                    }
                    else
                    {
                        // Each extra line gets its own copy of the focused row, which is changed
                        // and added to the list, so the existing row keeps the first line.
                        tmpShopCalcControl = SatirKopyala(ShopCalcControlList[focus]);
                        tmpShopCalcControl.TicketShopCustomerId = tmpCTicketShopCustomer.RecId;
                        tmpShopCalcControl.ProductId = CStmp.ProductId;
                        tmpShopCalcControl.ProductAmount = CStmp.Amount;
                        tmpShopCalcControl.CsCurrencyId = CStmp.CurrencyId;
                        ShopCalcControlList.Add(tmpShopCalcControl);

                    }
                }
            }
            else
            {
                List<ShopCalcControl> oList = ShopCalcControlList.Where(p => p.TicketCustomerId == oSelected.TicketCustomerId && p.RecId == oSelected.RecId).ToList();
                if (oList.Count > 0)
                {
                    foreach (ShopCalcControl oorj in oList)
                    {

                        // Every item except the first removes one match, so Count-1 rows are
                        // removed and one row is left.
                        if (oorj != oList[0])
                        {
                            // FindIndex returns the first entry with these keys, not oorj itself,
                            // so removals take entries from the front of the group and the last
                            // match in list order is the one kept. Example: matches at indices 4,
                            // 5 and 6 lead to two RemoveAt(4) calls, which leave the entry that
                            // was at index 6.
                            int f = ShopCalcControlList.FindIndex(p => p.RecId == oorj.RecId && p.TicketCustomerId == oorj.TicketCustomerId);
                            ShopCalcControlList.RemoveAt(f);
                        }
                    }
                }
            }

            // The sorted result is copied back into the same ShopCalcControlList instance.
            List<ShopCalcControl> siraliListe = ShopCalcControlList.OrderBy(p => p.RecId).ToList();
            // OrderBy is stable, so copies added at the end are placed after the earlier entries
            // with the same RecId and keep their line order.
            ShopCalcControlList.Clear();
            ShopCalcControlList.AddRange(siraliListe);
            // The list was changed in place, so RefreshDataSource is what makes the grid read it
            // again.
            gridControl1.RefreshDataSource();

        }
        /// <summary>
        /// Sends Cstatus as the in-shop state of the selected rows, or of the focused row when none
        /// is selected, and skips rows with a zero TicketShopCustomerId. Values 1 and 0 also fill
        /// or clear the head-count cells. Any value is stored in InShop of the row and of every
        /// list entry that shares its keys, and 0 also zeroes Amount and TscAmount. A server error
        /// shows its message and stops the loop; rows handled before it keep their changes.
        /// </summary>
        private void IntoShop(short Cstatus)
        {
            int[] nRowHandles = bandedGridView1.GetSelectedRows();
            if (nRowHandles.Count() == 0)
            {
                // With nothing selected, the focused row is selected so that the loop has one
                // handle to work on.
                bandedGridView1.SelectRow(bandedGridView1.FocusedRowHandle);
                nRowHandles = bandedGridView1.GetSelectedRows();
            }
            foreach (int nRow in nRowHandles)
            {
                ShopCalcControl Secilen = (ShopCalcControl)bandedGridView1.GetRow(nRow);
                if (Secilen != null)
                {
                    bandedGridView1.FocusedRowHandle = nRow;
                    bandedGridView1.SelectRow(nRow);
                    if (Secilen.TicketShopCustomerId != 0)
                    {
                        // The server update is sent before the local cells are changed. The cells
                        // are set only if the update succeeds, and a failure is reported
                        // afterwards.
                        returnMessage dataResult = BelteTixMain.rClient.UpdateShopInShop(Int32.Parse(Secilen.TicketShopCustomerId.ToString()), Cstatus);
                        if (dataResult.ErrorType == 0 && Cstatus == 1)
                        {
                            // With checkEdit3 checked, the row's own Adult, Child, Baby and Teen
                            // counts go into the cells. Otherwise one head is counted from Titler,
                            // and a null Titler counts as "Mr". Contains is case-sensitive and
                            // matches substrings, so "Mrs" also sets the adult cell, and a title
                            // holding both "Chd" and "Inf" sets two cells.
                            if (checkEdit3.Checked)
                            {
                                bandedGridView1.SetRowCellValue(nRow, colShopAdult, Secilen.Adult);
                                bandedGridView1.SetRowCellValue(nRow, colShopChild, Secilen.Child);
                                bandedGridView1.SetRowCellValue(nRow, colShopInfant, Secilen.Baby);
                                bandedGridView1.SetRowCellValue(nRow, colShopTeen, Secilen.Teen);

                            }
                            else
                            {
                                if ((Secilen.Titler ?? "Mr").Contains("Mr") || (Secilen.Titler ?? "Mr").Contains("Grp"))
                                {
                                    bandedGridView1.SetRowCellValue(nRow, colShopAdult, 1);

                                }
                                if ((Secilen.Titler ?? "Mr").Contains("Chd"))
                                {
                                    bandedGridView1.SetRowCellValue(nRow, colShopChild, 1);
                                }
                                if ((Secilen.Titler ?? "Mr").Contains("Inf"))
                                {
                                    bandedGridView1.SetRowCellValue(nRow, colShopInfant, 1);

                                }
                            }
                        }
                        // Status 0 clears the cells that status 1 fills, by the same checkbox and
                        // title rules.
                        if (dataResult.ErrorType == 0 && Cstatus == 0)
                        {
                            if (checkEdit3.Checked)
                            {

                                bandedGridView1.SetRowCellValue(nRow, colShopAdult, 0);
                                bandedGridView1.SetRowCellValue(nRow, colShopChild, 0);
                                bandedGridView1.SetRowCellValue(nRow, colShopInfant, 0);
                                bandedGridView1.SetRowCellValue(nRow, colShopTeen, 0);
                            }
                            else
                            {
                                if ((Secilen.Titler ?? "Mr").Contains("Mr") || (Secilen.Titler ?? "Mr").Contains("Grp"))
                                {
                                    bandedGridView1.SetRowCellValue(nRow, colShopAdult, 0);
                                }
                                if ((Secilen.Titler ?? "Mr").Contains("Chd"))
                                {
                                    bandedGridView1.SetRowCellValue(nRow, colShopChild, 0);
                                }
                                if ((Secilen.Titler ?? "Mr").Contains("Inf"))
                                {
                                    bandedGridView1.SetRowCellValue(nRow, colShopInfant, 0);
                                }
                            }
                        }

                        if (dataResult.ErrorType != 0)
                        {
                            MessageBox.Show(dataResult.Message);
                            // break leaves the remaining selected rows untouched, and this row
                            // keeps its InShop value and its selection.
                            break;

                        }
                        else
                        {
                            // Entries that share the row's TicketCustomerId and RecId include the
                            // copies that guncelle adds for extra lines. When there are several,
                            // focus starts at the first one's list index and walks count
                            // consecutive indices, using each index as a grid row handle. This
                            // relies on the matching entries being adjacent and on row handles
                            // matching list positions.
                            List<ShopCalcControl> olist = ShopCalcControlList.Where(p => p.TicketCustomerId == Secilen.TicketCustomerId && p.RecId == Secilen.RecId).ToList();
                            if (olist.Count > 1)
                            {
                                int focus = 0;
                                focus = ShopCalcControlList.FindIndex(p => p.TicketCustomerId == olist[0].TicketCustomerId && p.RecId == olist[0].RecId);
                                int count = olist.Count;
                                for (int i = 0; i < count; i++)
                                {
                                    bandedGridView1.SelectRow(focus);
                                    // UpdateCurrentRow acts on the focused row, so focus is moved
                                    // to each index before that entry is changed.
                                    bandedGridView1.FocusedRowHandle = focus;
                                    ShopCalcControlList[focus].InShop = Cstatus;
                                    if (Cstatus == 0)
                                    {
                                        ShopCalcControlList[focus].Amount = 0;
                                        ShopCalcControlList[focus].TscAmount = 0;
                                    }
                                    bandedGridView1.UpdateCurrentRow();
                                    bandedGridView1.UnselectRow(focus);
                                    focus++;
                                }
                            }
                        }
                        // The selected row itself is updated last. If it belongs to the group
                        // above, it receives the same values a second time.
                        Secilen.InShop = Cstatus;
                        if (Cstatus == 0)
                        {
                            Secilen.Amount = 0;
                            Secilen.TscAmount = 0;

                        }
                        bandedGridView1.UpdateCurrentRow();
                        bandedGridView1.UnselectRow(nRow);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the selected rows the same way IntoShop does, but sends Cstatus through
        /// UpdateShopControl and only stores it in Control, with no cell or amount changes. The
        /// server call comes before any local change, and an error stops the loop at that row. The
        /// click handlers pass 1 and 0.
        /// </summary>
        private void CheckSelects(short Cstatus)
        {
            int[] nRowHandles = bandedGridView1.GetSelectedRows();
            if (nRowHandles.Count() == 0)
            {
                bandedGridView1.SelectRow(bandedGridView1.FocusedRowHandle);
                nRowHandles = bandedGridView1.GetSelectedRows();
            }
            foreach (int nRow in nRowHandles)
            {
                ShopCalcControl Secilen = (ShopCalcControl)bandedGridView1.GetRow(nRow);
                if (Secilen != null)
                {
                    bandedGridView1.FocusedRowHandle = nRow;
                    bandedGridView1.SelectRow(nRow);
                    if (Secilen.TicketShopCustomerId != 0)
                    {
                        returnMessage dataResult = BelteTixMain.rClient.UpdateShopControl(Int32.Parse(Secilen.TicketShopCustomerId.ToString()), Cstatus);

                        if (dataResult.ErrorType != 0)
                        {
                            MessageBox.Show(dataResult.Message);
                            break;

                        }
                        else
                        {

                            // Entries that share the row's keys are updated through consecutive
                            // list indices used as row handles, under the same adjacency
                            // assumption as in IntoShop.
                            List<ShopCalcControl> olist = ShopCalcControlList.Where(p => p.TicketCustomerId == Secilen.TicketCustomerId && p.RecId == Secilen.RecId).ToList();
                            if (olist.Count > 1)
                            {
                                int focus = 0;
                                focus = ShopCalcControlList.FindIndex(p => p.TicketCustomerId == olist[0].TicketCustomerId && p.RecId == olist[0].RecId);
                                int count = olist.Count;
                                for (int i = 0; i < count; i++)
                                {
                                    bandedGridView1.SelectRow(focus);
                                    bandedGridView1.FocusedRowHandle = focus;
                                    ShopCalcControlList[focus].Control = Cstatus;
                                    bandedGridView1.UpdateCurrentRow();
                                    bandedGridView1.UnselectRow(focus);
                                    focus++;
                                }
                            }
                        }
                        Secilen.Control = Cstatus;
                        bandedGridView1.UpdateCurrentRow();
                        bandedGridView1.UnselectRow(nRow);
                    }
                }
            }
        }

        /// <summary>
        /// Totals are recalculated after the cancellation even when it was declined or failed,
        /// since SecilenleriSil returns normally in every case.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SecilenleriSil();
            gettotal();

        }

        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CheckSelects(1); //Yapıldı

        }

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CheckSelects(0); //Yapılmadı
        }

        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens TicketSearch modally with this form as its Owner and AcanForm. ShowDialog
            // blocks until it closes.
            TicketSearch TicketSearch = new TicketSearch();
            TicketSearch.Owner = this;
            TicketSearch.AcanForm = this;
            TicketSearch.ShowDialog();
        }
        /// <summary>
        /// Replaces the list entries of each given row with fresh rows from GetShopCalcControl,
        /// then binds the grid again and restores focus. Rows are matched by TicketCustomerId and
        /// RecId, and a null RecId makes .Value throw. After all rows, a filter hides entries whose
        /// TicketShopCustomerId is zero, such as those that SecilenleriSil clears.
        /// </summary>
        public void ShopRefreshAll(List<ShopCalcControl> oshop)
        {
            List<ShopCalcControl> oldShopCalcControl = new List<ShopCalcControl>();
            foreach (ShopCalcControl Secilen in oshop)
            {
                oldShopCalcControl = ShopCalcControlList.Where(p => p.TicketCustomerId == Secilen.TicketCustomerId && p.RecId == Secilen.RecId).ToList();

                // The focused handle is read before the list changes, so the same position can be
                // focused again after the rebind.
                int focus = bandedGridView1.FocusedRowHandle;
                bandedGridView1.SelectRow(focus);
                foreach (ShopCalcControl oorj in oldShopCalcControl)
                {
                    // All entries in the group share the keys, so each of them triggers the same
                    // fetch, and the last replacement stands.
                    List<ShopCalcControl> oldTicket = BelteTixMain.rClient.GetShopCalcControl(oorj.TicketCustomerId, Int32.Parse(oorj.RecId.Value.ToString()), false);

                    if (oldTicket.Any())
                    {
                        // The fresh rows go in where the first old entry with their keys was. The
                        // removed group and the inserted rows can differ in size, which shifts
                        // later indices. InsertRange needs an index of 0 or more, so the fetched
                        // keys must already be in the list.
                        int fc = ShopCalcControlList.FindIndex(p => p.TicketCustomerId == oldTicket[0].TicketCustomerId && p.RecId == oldTicket[0].RecId);
                        ShopCalcControlList.RemoveAll(p => p.TicketCustomerId == oldTicket[0].TicketCustomerId && p.RecId == oldTicket[0].RecId);
                        ShopCalcControlList.InsertRange(fc, oldTicket);
                    }
                }
                // The binding source is pointed at the same list again and the grid refreshed
                // inside the loop, once per given row, and the getold snapshot is rebuilt each
                // time.
                shopCalcControlBindingSource.DataSource = ShopCalcControlList;
                gridControl1.RefreshDataSource();
                bandedGridView1.FocusedRowHandle = focus;
                bandedGridView1.SelectRow(focus);
                getold();
            }
            // From here on, grid rows with TicketShopCustomerId 0 are hidden.
            DevExpress.XtraGrid.Columns.ColumnFilterInfo columnFilterInfo2 = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.AutoFilter, "TicketShopCustomerId <> 0");
            this.bandedGridView1.ActiveFilter.Add(this.bandedGridView1.Columns["colTicketShopCustomerId"], columnFilterInfo2);
        }

        /// <summary>
        /// Rebuilds oOldTicketShopCustomer as a snapshot holding TicketShopCustomerId and Amount
        /// for each list entry, in list order. The snapshot uses new objects, so later edits to the
        /// list do not change it. All other fields of the snapshot objects keep their defaults.
        /// </summary>
        private void getold()
        {
            oOldTicketShopCustomer.Clear();
            foreach (ShopCalcControl tmpTicket in ShopCalcControlList)
            {
                ShopCalcControl TStmp = new ShopCalcControl();
                TStmp.TicketShopCustomerId = tmpTicket.TicketShopCustomerId;
                TStmp.Amount = tmpTicket.Amount;
                oOldTicketShopCustomer.Add(TStmp);
            }
        }

        /// <summary>
        /// Copies every public property that can be read and written and takes no index into a new
        /// object. The copy is shallow: reference values are shared with the source, and fields
        /// that are not properties are not copied. guncelle uses it so that a new line starts with
        /// all of the row's data, including its TicketCustomerId and RecId keys.
        /// </summary>
        private static ShopCalcControl SatirKopyala(ShopCalcControl kaynak)
        {
            ShopCalcControl kopya = new ShopCalcControl();
            foreach (var pi in typeof(ShopCalcControl).GetProperties())
            {
                if (pi.CanRead && pi.CanWrite && pi.GetIndexParameters().Length == 0)
                    pi.SetValue(kopya, pi.GetValue(kaynak, null), null);
            }
            return kopya;
        }
    }
}
