/*
 * Lets the user edit special-price invoice rows on a reservation, with daily prices and packet
 * choices edited in popups. Rows in gridView3 are InvoiceCalcControl objects checked by row
 * validation against the reservation's comp flags and any locked room row. Daily prices go through
 * TempList, which is shared between opening and closing the first popup. Opening fills it from
 * DailyDetail or with one blank entry per night. Applying merges it back and sets the row's
 * average amount, and cancelling just clears it. While either popup is open gridControl4 is
 * disabled, and each closing button enables it again.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.Utils;
using DevExpress.Utils.Menu;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraBars;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.Data.Filtering;

using BelteTix.Data;
using BelteTix.Framework ;
using BelteTix;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;




#endregion 

namespace BelteTix
{
    public partial class ResSpecialPrice : XtraForm
    {
        public int DetailId { get; set; }
        public int? ReservationId { get; set; }
        #region gridView3

        /// <summary>
        /// Errors build up in e.ErrorText, so each SetColumnError gets all the messages found so
        /// far, not just its own. Column errors are cleared first so earlier failures do not stay
        /// on the row.
        /// </summary>
        private void gridView3_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView3.ClearColumnErrors();
            InvoiceCalcControl ota = (InvoiceCalcControl)gridView3.GetRow(e.RowHandle);
            if (ota != null)
            {
                bool ioControl = false;
                if (ota.BuySale == null)
                {
                    e.ErrorText += " Alış/Satış seçilmedi...\r\n";
                    gridView3.SetColumnError(colBuySale, e.ErrorText);
                    e.Valid = false;
                }

                // A row is refused when its side (0 buy, 1 sale) is marked comp with value 1 on
                // the reservation detail. The flag is only applied at the end, so its message
                // comes last.
                if (ota.BuySale == 0 && ReservationDetail.BuyHotelComp == 1)
                {
                    ioControl = true;
                }

              

                if (ota.BuySale == 1 && ReservationDetail.SaleHotelComp == 1)
                {
                    ioControl = true;
                }

                if (ota.PrivatePrice == 1)
                {
                    // A missing or zero amount is only an error for private-price rows whose
                    // ServiceType is above 2.
                    if (ota.Amount.GetValueOrDefault(0) == 0 &&
                        ota.ServiceType > 2)
                    {
                        e.ErrorText += " Tutar boş geçilemez...\r\n";
                        gridView3.SetColumnError(colLocalAmount, e.ErrorText);
                        e.Valid = false;
                    }
                }

                // A CurrencyId that is null counts as zero, so it fails the same way as an
                // explicit 0.
                if (ota.PrivatePrice == 1 && ota.ServiceType >= 1 && ota.CurrencyId.GetValueOrDefault() == 0)
                {
                    e.ErrorText += " Döviz cinsi giriniz...\r\n";
                    gridView3.SetColumnError(colCurrencyId, e.ErrorText);
                    e.Valid = false;
                }

                if (ota.ServiceType == 4 || ota.ServiceType == 6 || ota.ServiceType == 7)
                {
                    if (ota.ExtraPriceId.GetValueOrDefault() == 0)
                    {
                        e.ErrorText += " Ekstra / İndirim Seçilmedi...\r\n";
                        gridView3.SetColumnError(colExtraPriceId, e.ErrorText);
                        e.Valid = false;
                    }
                }

                // If any row on the same side has ServiceType 1 and Lock true, every row except
                // ServiceType 2 fails. This holds for each row validated, not only new ones.
                if (ota.ServiceType != 2)
                {
                    if (oInvoice.Any(r => r.BuySale == ota.BuySale && r.ServiceType == 1 && r.Lock == true))
                    {
                        e.ErrorText += " Rezervasyon Kitlenmiş yeni satır giremessiniz \r\n";
                        gridView3.SetColumnError(colServiceType, e.ErrorText);
                        e.Valid = false;
                    }
                }

                if (ioControl)
                {
                    e.ErrorText += " Rezervasyon comp yeni satır giremessiniz \r\n";
                    gridView3.SetColumnError(colServiceType, e.ErrorText);
                    e.Valid = false;
                }
            }

        }

        private void gridView3_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction stops the grid's own error prompt, so the user sees only this message box.
            // Both the accumulated text and the caption are passed through kelimeKontrol before
            // display.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText, false ), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata", false ), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        /// <summary>
        /// Opens the daily-price popup for the focused row and fills TempList for it to edit.
        /// Existing entries for the row's side are reused. Otherwise one blank entry is made for
        /// each of the Day nights.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            InvoiceCalcControl focusedRow = (InvoiceCalcControl)gridView3.GetFocusedRow();
            gridControl4.Enabled = false;
            popupContainerControl1.Show();
            popupContainerControl1.Left = 230;
            if (DailyDetail.Any(r=>r.BuySale == focusedRow.BuySale))
            {
                // Packet IDs are gathered from all DailyDetail entries, whichever side they belong
                // to.
                List<int> pckIds = DailyDetail.Where(r => r.PacketId > 0).Select(r => r.PacketId.Value).ToList();
                List<int> spoIds =new List<int>();  
                if(pckIds.Any())
                {
                    spoIds = BelteTixMain.rClient.GetDailyDetailSpoes(pckIds);
                }
                else
                {
                    spoIds =new List<int>();
                }

                // Keeps entries on the focused row's side that have no packet (PacketId 0), or
                // whose packet ID is in the list the service returned.
                TempList = DailyDetail.Where(r => r.BuySale == focusedRow.BuySale && 
                (r.PacketId==0 || spoIds.Contains(r.PacketId.Value))).ToList();
            }
            else
            {
                // Example: with Day 3, each blank entry gets the next baslangicId as RecId, which
                // then goes up by one. StayDate runs CheckinDate, +1, +2 and StayDay runs 1, 2, 3.
                // Currency and contract come from the focused row.
                for (byte i = 0; i < Day; i++)
                {
                    ResDailyDetail oDD = new ResDailyDetail();
                    oDD.RecId = baslangicId;
                    oDD.State = State.add;
                    oDD.Amount = 0;
                    oDD.BuySale = (short)focusedRow.BuySale;
                    oDD.StayDate = CheckinDate.AddDays(i);
                    oDD.StayDay = (short)(i + 1);
                    oDD.Rate = 0;
                    oDD.Extra = 0;
                    oDD.PacketId = 0;
                    oDD.CurrencyId = focusedRow.CurrencyId;
                    oDD.ContractId = focusedRow.ContractId;
                    TempList.Add(oDD);
                    baslangicId++;
                }

            }

            resDailyDetailBindingSource.DataSource = TempList;
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// A right click opens popupMenu1 only on private-price, unlocked ServiceType 1 rows.
        /// </summary>
        private void gridView3_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            view.Focus();
            if (view == null) return;
            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            InvoiceCalcControl focusedRow = (InvoiceCalcControl)view.GetRow(info.RowHandle);
            if (focusedRow == null) return;
            if (e.Button == MouseButtons.Right && info.InRow &&
                focusedRow.PrivatePrice == 1 &&
                focusedRow.Lock != true &&
                focusedRow.ServiceType==1)
            {
                // The clicked row is focused before the menu shows, because the menu handlers act
                // on GetFocusedRow.
                view.FocusedRowHandle = info.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        #region ResSpecialPrice

        /// <summary>
        /// Cancel for the daily-price popup: the edits in TempList are thrown away and DailyDetail
        /// is left as it was.
        /// </summary>
        private void simpleButton31_Click(object sender, EventArgs e)
        {
            gridControl4.Enabled = true;
            popupContainerControl1.Hide();
            TempList.Clear();
        }

        /// <summary>
        /// Applies the daily-price popup: each TempList entry is merged into DailyDetail by RecId,
        /// then the row's amount is set from the entries.
        /// </summary>
        private void simpleButton32_Click(object sender, EventArgs e)
        {
            gridControl4.Enabled = true;
            popupContainerControl1.Hide();
            InvoiceCalcControl focusedRow = (InvoiceCalcControl)gridView3.GetFocusedRow();
            foreach (ResDailyDetail it in TempList)
            {
                int index=DailyDetail.FindIndex(r => r.RecId == it.RecId);
                if (index> -1 )
                {
                    // Only a matched entry with a positive RecId is marked update. Matches with
                    // RecId zero or below keep their current state and only take the new Amount.
                    if (it.RecId > 0)
                    {
                        DailyDetail[index].State = State.update;
                    }
                    DailyDetail[index].Amount = it.Amount;
                }
                else
                {
                    DailyDetail.Add(it);
                }
            }
            focusedRow.DailyPrice = 1;
            focusedRow.PaymentType = 1;
            // Amount is the sum divided by Day. Example: nightly amounts 100, 120 and 140 over Day
            // 3 give 360 / 3 = 120.
            focusedRow.Amount =  (double)(TempList.Sum(r => r.Amount) / Day);
            // TempList is cleared after the merge. Entries added to DailyDetail above are the same
            // objects, so they stay in that list.
            TempList.Clear();
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            InvoiceCalcControl focusedRow = (InvoiceCalcControl)gridView3.GetFocusedRow();
            // Only the DailyPrice flag is reset. The entries in DailyDetail and the row's Amount
            // are left as they are.
            focusedRow.DailyPrice = 0;
        }

        /// <summary>
        /// Shows the Remark of the matching extraPrices entry in place of the raw ExtraPriceId.
        /// This only happens when the row's ServiceType cell is not empty.
        /// </summary>
        private void gridView3_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colExtraPriceId)
	        {
                 if (e.Value != null)
                {

                    if (e.Value.ToString().Trim() != "")
                    {
                        object st = gridView3.GetListSourceRowCellValue(e.ListSourceRowIndex, colServiceType);
                        if (st != null && !String.IsNullOrEmpty(st.ToString()))
                        {
                            // If no entry has this RecId, FirstOrDefault gives null as the display
                            // text. The cast needs the cell value to be a boxed int.
                            e.DisplayText = extraPrices.Where(r => r.RecId ==(int)e.Value).Select(r => r.Remark).FirstOrDefault();
                        }
                    }

                }
	        }
        }

        /// <summary>
        /// Opens the packet chooser for a private-price row. Buy rows (0) show buyPacket and sale
        /// rows (1) show salePacket. Any other BuySale value leaves the previous data source in
        /// place.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            InvoiceCalcControl focusedRow = (InvoiceCalcControl)gridView3.GetFocusedRow();
            if (focusedRow != null && focusedRow.PrivatePrice == 1)
            {
                popupContainerControl2.Left = 250;

                if (focusedRow.BuySale == 0)
                {

                    grdPacketChouse.DataSource = buyPacket;
                }
                if (focusedRow.BuySale == 1)
                {

                    grdPacketChouse.DataSource = salePacket;
                }
                gridControl4.Enabled = false;
                popupContainerControl2.Show();
            }
        }

        /// <summary>
        /// Both buttons on the packet popup close it and enable the invoice grid again.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            gridControl4.Enabled = true;
            popupContainerControl2.Hide();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            gridControl4.Enabled = true;
            popupContainerControl2.Hide();
            InvoiceCalcControl focusedRow = (InvoiceCalcControl)gridView3.GetFocusedRow();
        }

        /// <summary>
        /// On Escape, nothing happens unless the view has column errors. In that case the errors
        /// are cleared and an unsaved row is removed.
        /// </summary>
        private void gridView3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                GridView view = sender as GridView;

                if (!gridView3.IsNewItemRow(gridView3.FocusedRowHandle))
                {
                    if (view.HasColumnErrors)
                    {
                        view.ClearColumnErrors();
                        InvoiceCalcControl oota = ((GridView)view).GetFocusedRow() as InvoiceCalcControl;
                        if (oota != null)
                        {
                            // An existing row is deleted only if RecId is zero or below, which
                            // means it was never saved. Its State is then set to fresh.
                            if (oota.RecId <= 0)
                            {
                                gridView3.DeleteRow(gridView3.FocusedRowHandle);
                                oota.State = State.fresh;
                            }
                        }
                        view.UpdateCurrentRow();
                    }
                }
                else
                {
                    // The new item row is deleted whatever its RecId is.
                    if (view.HasColumnErrors)
                    {
                        view.ClearColumnErrors();
                        InvoiceCalcControl oota = ((GridView)view).GetFocusedRow() as InvoiceCalcControl;
                        if (oota != null)
                        {
                            gridView3.DeleteRow(gridView3.FocusedRowHandle);
                            oota.State = State.fresh;
                        }
                        view.UpdateCurrentRow();
                    }
                }

            }
        }

        private void ResSpecialPrice_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
        }

        /// <summary>
        /// Opens the change log for the focused row, keyed by the InvoiceCalcControl type name and
        /// the row's RecId.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            InvoiceCalcControl focusedRow = (InvoiceCalcControl)gridView3.GetFocusedRow();

            if (focusedRow != null)
            {
                LogList rp = new LogList();
                rp.TableName = (typeof(InvoiceCalcControl)).Name;
                rp.RecId = focusedRow.RecId;
                rp.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// release its own resources.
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
