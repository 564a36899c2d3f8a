/*
 * Exports the grid picked in a menu to a temporary file and opens it, lets the user reorder a
 * ticket's shop rows by dragging them, and checks several locks before a tour-date change for the
 * focused ticket. The menu handlers store a caption in barSubItemGridSecim, and Export2AnyDocument
 * compares that caption with translated grid names. Dragging runs MouseDown, then MouseMove, which
 * starts DoDragDrop with the stored GridHitInfo, then DragOver and DragDrop, which pass row
 * handles to MoveRow. downHitInfo is the state the two mouse handlers share. MoveRow renumbers
 * OrderNumber on the focused ticket's TicketShops and marks changed rows for saving.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Writes the grid chosen in barSubItemGridSecim to a temp file whose extension is Docum,
        /// then opens that file through the shell. Docum is compared exactly with "xls", "xlsx",
        /// "pdf" and "doc". Any other value, or a caption that matches no grid name, writes
        /// nothing. Any exception from exporting or opening is shown as a message instead of being
        /// thrown.
        /// </summary>
        private void Export2AnyDocument(string Docum)
        {
            string Dizin;
            string KayitYolu;
            string YaziDizin;
            // Stays empty until a format branch runs, so an error with an unknown format shows a
            // message that starts with " Açılamadı.".
            String TurDosyaAdi = "";
            try
            {
                // The name is month, day, four-digit year, hour, minute and second, with every
                // part except the year padded to two digits, followed by the extension. Month 3
                // and day 5 give a name starting "0305". With one-second resolution, two exports
                // of the same format in the same second share one path.
                Dizin = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() +
                                 DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
                // GetTempPath ends with a directory separator, so plain concatenation forms the
                // full path.
                YaziDizin = Path.GetTempPath();
                KayitYolu = YaziDizin + Dizin;
                if (Docum == "xls")
                {
                    // The six tests are separate ifs with no else, and each one calls
                    // kelimeKontrol again to translate the grid label. A menu caption must equal
                    // one of these translated labels, or nothing is exported.
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Turlar", false)) { gridControl1.ExportToXls(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Biletler", false)) { gridControl3.ExportToXls(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Mağazalar", false)) { gridControl6.ExportToXls(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Masraflar", false)) { gridControl5.ExportToXls(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Komisyonlar", false)) { gridControl2.ExportToXls(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Müşteriler", false)) { gridControl4.ExportToXls(KayitYolu); }
                    TurDosyaAdi = "Excel Dosyası";
                }
                if (Docum == "xlsx")
                {
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Turlar", false)) { gridControl1.ExportToXlsx(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Biletler", false)) { gridControl3.ExportToXlsx(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Mağazalar", false)) { gridControl6.ExportToXlsx(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Masraflar", false)) { gridControl5.ExportToXlsx(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Komisyonlar", false)) { gridControl2.ExportToXlsx(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Müşteriler", false)) { gridControl4.ExportToXlsx(KayitYolu); }
                    TurDosyaAdi = "Excel Dosyası";
                }
                if (Docum == "pdf")
                {
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Turlar", false)) { gridControl1.ExportToPdf(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Biletler", false)) { gridControl3.ExportToPdf(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Mağazalar", false)) { gridControl6.ExportToPdf(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Masraflar", false)) { gridControl5.ExportToPdf(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Komisyonlar", false)) { gridControl2.ExportToPdf(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Müşteriler", false)) { gridControl4.ExportToPdf(KayitYolu); }
                    TurDosyaAdi = "Pdf Dosyası";
                }
                // The "doc" choice writes the grid's HTML export under a .doc name and calls it a
                // Word file in messages.
                if (Docum == "doc")
                {
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Turlar", false)) { gridControl1.ExportToHtml(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Biletler", false)) { gridControl3.ExportToHtml(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Mağazalar", false)) { gridControl6.ExportToHtml(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Masraflar", false)) { gridControl5.ExportToHtml(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Komisyonlar", false)) { gridControl2.ExportToHtml(KayitYolu); }
                    if (barSubItemGridSecim.Caption == BelteTixMain.kelimeKontrol(this.Name, "Müşteriler", false)) { gridControl4.ExportToHtml(KayitYolu); }
                    TurDosyaAdi = "Word Dosyası";
                }
                // The Open verb hands the file to the program associated with its extension. The
                // using block disposes only the Process object, not the program it started.
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    p.StartInfo.FileName = @KayitYolu;
                    p.StartInfo.Verb = "Open";
                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                // Catches export failures as well as a failed launch, such as a path that was
                // never written.
                DevExpress.XtraEditors.XtraMessageBox.Show(TurDosyaAdi + " Açılamadı. " + ex.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }


        #region Menuler
        /// <summary>
        /// Each menu handler copies its own caption into barSubItemGridSecim, which
        /// Export2AnyDocument reads to pick the grid. Only the clicked item's glyph is set here; no
        /// other item's glyph is changed.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemGridSecim.Caption = barButtonItem8.Caption;
            barButtonItem8.Glyph = BelteTix.Properties.Resources.accept;
        }

        /// <summary>
        /// Same pattern as the other menu items: the caption text itself is the selection key.
        /// </summary>
        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemGridSecim.Caption = barButtonItem13.Caption;
            barButtonItem13.Glyph = BelteTix.Properties.Resources.accept;
        }

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemGridSecim.Caption = barButtonItem11.Caption;
            barButtonItem11.Glyph = BelteTix.Properties.Resources.accept;
        }

        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemGridSecim.Caption = barButtonItem10.Caption;
            barButtonItem10.Glyph = BelteTix.Properties.Resources.accept;
        }

        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemGridSecim.Caption = barButtonItem12.Caption;
            barButtonItem12.Glyph = BelteTix.Properties.Resources.accept;
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemGridSecim.Caption = barButtonItem9.Caption;
            barButtonItem9.Glyph = BelteTix.Properties.Resources.accept;
        }
        #endregion


        #region Grid6 sürükle bırak

        /// <summary>
        /// Moves the shop at sourceRow to the place of targetRow by rewriting OrderNumber values,
        /// not by moving objects. Row handles are read in gridView7, while the renumbering walks
        /// the focused ticket's TicketShops, so the order numbers are what link the two. Items
        /// marked ToDelete keep their numbers and are skipped.
        /// </summary>
        private void MoveRow(int sourceRow, int targetRow)
        {
            // With no focused ticket there is no TicketShops collection to renumber.
            if (bandedGridView1.FocusedRowHandle < 0)
            {
                return;
            }
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
            // Dropping a row on itself changes nothing.
            if (sourceRow == targetRow)
                return;
            GridView gridView = gridView7;
            TicketShop oTargetTicketShop = (TicketShop)gridView7.GetRow(targetRow);
            TicketShop oSourceTicketShop = (TicketShop)gridView.GetRow(sourceRow);
            int iSourceOrderNumber = 0;
            int iTargetOrderNumber = 0;
            // Both numbers are read before any item is renumbered, so changes to the source and
            // target items do not shift the range being processed.
            iSourceOrderNumber = Convert.ToInt32(oSourceTicketShop.OrderNumber);
            iTargetOrderNumber = Convert.ToInt32(oTargetTicketShop.OrderNumber);
            // Moving down: with orders 1 to 5, dragging order 2 onto order 4 turns 3 and 4 into 2
            // and 3 and the dragged item into 4. The numbers are again 1 to 5, with the dragged
            // item fourth.
            if (iSourceOrderNumber < iTargetOrderNumber)
            {
                foreach (var item in oTicket.TicketShops)
                {
                    int timeNumber = 0;
                    if (item.State == BelteTix.Data.State.ToDelete) continue;
                    timeNumber = Convert.ToInt32(item.OrderNumber);
                    // Only items in the range (source, target] and any item holding the source
                    // number are touched. Every item with the source number, not only the dragged
                    // one, is sent to the target number.
                    if ((timeNumber > iSourceOrderNumber && timeNumber <= iTargetOrderNumber) || timeNumber == iSourceOrderNumber)
                    {
                        // Items after the source, up to and including the target, move up one
                        // place to fill the gap.
                        if (timeNumber > iSourceOrderNumber && !(timeNumber > iTargetOrderNumber))
                        {
                            timeNumber = timeNumber - 1;
                        }
                        else
                        {
                            if (timeNumber == iSourceOrderNumber)
                            {
                                timeNumber = iTargetOrderNumber;
                            }
                        }
                        // Only touched items are flagged, so items outside the range keep their
                        // state. The state of New items and of a New ticket is left as it is.
                        if (item.State != BelteTix.Data.State.New)
                        {
                            item.State = BelteTix.Data.State.ToModify;
                        }
                        if (oTicket.State != State.New)
                        {
                            oTicket.State = BelteTix.Data.State.ToModify;
                        }
                        item.OrderNumber = timeNumber;
                    }
                }
            }
            // Moving up: dragging order 4 onto order 2 turns 2 and 3 into 3 and 4 and the dragged
            // item into 2. The two ifs exclude each other, and equal numbers match neither, which
            // leaves everything unchanged.
            if (iTargetOrderNumber < iSourceOrderNumber)
            {
                foreach (var item in oTicket.TicketShops)
                {
                    int timeNumber = 0;
                    if (item.State == BelteTix.Data.State.ToDelete) continue;
                    timeNumber = Convert.ToInt32(item.OrderNumber);
                    // The range here is [target, source), the mirror of the downward case.
                    if ((timeNumber >= iTargetOrderNumber && timeNumber < iSourceOrderNumber) || timeNumber == iSourceOrderNumber)
                    {
                        if (timeNumber < iSourceOrderNumber && !(timeNumber < iTargetOrderNumber))
                        {
                            timeNumber = timeNumber + 1;
                        }
                        else
                        {
                            if (timeNumber == iSourceOrderNumber)
                            {
                                timeNumber = iTargetOrderNumber;
                            }
                        }
                        if (item.State != BelteTix.Data.State.New)
                        {
                            item.State = BelteTix.Data.State.ToModify;
                        }
                        if (oTicket.State != State.New)
                        {
                            oTicket.State = BelteTix.Data.State.ToModify;
                        }
                        item.OrderNumber = timeNumber;
                    }
                }
            }
            // Sorting on OrderNumber and refreshing makes the grid read the changed numbers back
            // and show the rows in their new order.
            gridView7.Columns["OrderNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridView7.RefreshData();

        }

        /// <summary>
        /// Allows a Move only when the drag carries a GridHitInfo, the type gridView7_MouseMove
        /// passes to DoDragDrop. The pointer must also be over a row other than the dragged one,
        /// and not over the new-item row. Other drag data leaves Effect unchanged.
        /// </summary>
        private void gridControl6_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)))
            {
                var hitInfo = e.Data.GetData(typeof(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)) as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
                if (hitInfo == null) return;
                var grid = sender as DevExpress.XtraGrid.GridControl;
                var view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // e.X and e.Y are screen coordinates, so they are converted to the grid's client
                // space before the hit test.
                var targetHitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                if (targetHitInfo.InRow && targetHitInfo.RowHandle != hitInfo.RowHandle && targetHitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Relies on DragOver having allowed the drop, so the data is expected to hold a
        /// GridHitInfo. The drop point is hit-tested as in DragOver, and both row handles go to
        /// MoveRow.
        /// </summary>
        private void gridControl6_DragDrop(object sender, DragEventArgs e)
        {
            var grid = sender as DevExpress.XtraGrid.GridControl;
            var view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            var hitInfo = e.Data.GetData(typeof(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)) as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
            var targetHitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
            int sourceRow = hitInfo.RowHandle;
            int targetRow = targetHitInfo.RowHandle;
            MoveRow(sourceRow, targetRow);
        }

        #endregion Grid6 sürükle bırak
        #region GridView7

        /// <summary>
        /// Records where a plain left-button press landed on a data row, which makes a drag
        /// possible. Negative handles, such as group or special rows, are not recorded.
        /// </summary>
        void gridView7_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Cleared before the modifier check, so a press with Ctrl, Shift or Alt held cancels
            // any earlier pending drag.
            downHitInfo = null;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None) return;
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                downHitInfo = hitInfo;
        }

        /// <summary>
        /// Starts a drag only once the pointer, with the left button still down, leaves a rectangle
        /// of SystemInformation.DragSize centred on the press point. Small movements during a click
        /// therefore start no drag.
        /// </summary>
        void gridView7_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // With a 4-by-4 drag size and a press at (100, 50), the rectangle spans x 98 to
                // 101 and y 48 to 51, so moving to x 102 starts the drag.
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if(!dragRect.Contains(new Point(e.X,e.Y))) {
                    // DoDragDrop blocks until the drop or cancel, so DragOver, DragDrop and
                    // MoveRow have run before downHitInfo is cleared. Clearing it stops a second
                    // drag during the same press, and Handled keeps the grid from also processing
                    // this move.
                    gridView.GridControl.DoDragDrop(downHitInfo, DragDropEffects.All);
                    downHitInfo = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        #endregion GridView7

        /// <summary>
        /// Checks several locks before the user can move the focused ticket to another tour date. A
        /// locked charge, a locked ticket, a collected ticket, or shops the server refuses to clear
        /// each stop the flow with a message. Nothing happens without a current tour date or a
        /// focused ticket, and for a ticket in the New state nothing follows the charge check.
        /// </summary>
        private void simpleButton5_Click_1(object sender, EventArgs e)
        {
            if (CurrentTourDate != null)
            {
                Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
                if (oTicket != null)
                {
                    Ticket oItem2 = (Ticket)bandedGridView1.GetFocusedRow();
                    // Charges are checked only for tickets with a positive RecId.
                    if (oItem2.RecId > 0)
                    {
                        int lockPlus = oItem2.TicketCharges.Where(c => c.Lock == 1).ToList().Count;
                        if (lockPlus > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Esnafı Kilitli", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    if (oTicket.State != BelteTix.Data.State.New)
                    {
                        // When the Lock cell is null, the lock and collection checks are skipped
                        // and the flow goes straight to the server call.
                        if (bandedGridView1.GetFocusedRowCellValue(colLock) != null)
                        {
                            int locked = (int)bandedGridView1.GetFocusedRowCellValue(colLock);
                            // Only the value 1 counts as locked; any other value leads to the
                            // collection check on the server.
                            if (locked == 1)
                            {
                                System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Kilitli", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else
                            {
                                bool isCollected = BelteTixMain.rClient.IsCollected(oTicket.RecId);
                                if (isCollected)
                                {
                                    System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Biletin Tahsilatı Yapılmış", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                        // Every TicketShop RecId is sent, including items marked ToDelete or New,
                        // because no state filter is applied.
                        List<int> ListTicketShopRecId = oTicket.TicketShops.Select(p => p.RecId).ToList();
                        returnMessage response = BelteTixMain.rClient.DeleteTicketShopCustomerAll(ListTicketShopRecId);
                        // ErrorType 0 lets the flow continue. Types 2 and 3 put a translated
                        // explanation before the server message, and any other value shows the
                        // server message alone. Every non-zero type returns before the dialog.
                        if (response.ErrorType != 2 && response.ErrorType != 3 && response.ErrorType != 0)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(response.Message);
                            return;
                        }
                        if (response.ErrorType == 2)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Mağazaya Girilmiş Alışverişler Mevcut ", false) + "\n" + response.Message);
                            return;
                        }
                        if (response.ErrorType == 3)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Ayakbastı Hesaplanmış Kayıtlar Mevcut ", false) + "\n" + response.Message);
                            return;
                        }
                        // Reached only when the server call reported 0. The dialog gets the tour
                        // from tourList whose RecId equals the ticket's TourDate1.TourId, or the
                        // default if none matches, plus the current tour date. It opens modally
                        // with this form as owner and as AcanForm.
                        ChangeTicketTourDate ticketForm = new ChangeTicketTourDate();
                        ticketForm.tur = BelteTixMain.tourList.FirstOrDefault(c => c.RecId == oTicket.TourDate1.TourId.Value);
                        ticketForm.Owner = this;
                        ticketForm.AcanForm = this;
                        ticketForm.ODate = CurrentTourDate;
                        ticketForm.ShowDialog();
                    }
                }
            }
        }
    }
}
