/*
 * Drives the packet grid and the reservation-detail grid of the PacketList form. It handles their
 * right-click menus, cell formatting and unbound columns, the comma-separated filter popups and
 * the reset of every filter control. Right-clicking either grid shows the same popupMenu1, with a
 * different set of items visible for each grid. Switching tabs reloads the pivot report list for
 * that tab and reads a grid style value from the current user's registry key. Leaving the packet
 * tab also loads reservation details for the packets selected in bandedGridView1. The Check flags
 * on MarketView and OperatorView are shared state between the popups' QueryPopUp and
 * QueryResultValue handlers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using Microsoft.Win32;
using BelteTix.Data;
using Renlator.Library;
using BelteTix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Properties;

namespace BelteTix
{
    public partial class PacketList : DevExpress.XtraEditors.XtraForm
    {


        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // Only a right-button press that lands inside a data row opens the menu. Focusing that
            // row first makes the delegating menu items below act on the clicked row rather than
            // on the previously focused one.
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                view.FocusedRowHandle = hi.RowHandle;
                // The reservation-only item is hidden and the packet items are shown, because
                // gridView4_MouseDown flips these same items the other way on the shared
                // popupMenu1.
                barButtonItem11.Visibility = BarItemVisibility.Never;
                barButtonItem5.Visibility = BarItemVisibility.Always;
                barButtonItem6.Visibility = BarItemVisibility.Always;
                barButtonItem7.Visibility = BarItemVisibility.Always;
                barButtonItem8.Visibility = BarItemVisibility.Always;
                barButtonItem10.Visibility = BarItemVisibility.Always;
                popupMenu1.ShowPopup(MousePosition);
            }
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each of these menu items fires another bar item's click through PerformClick, so the
            // menu and that item share one handler.
            barButtonItem1.PerformClick();
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem2.PerformClick();
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem4.PerformClick();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the grid runs the same handler as barButtonItem1, the item the first
            // context-menu entry also triggers.
            barButtonItem1.PerformClick();
        }

        /// <summary>
        /// Updates an already listed packet in place. The packet is found by RecId, and a packet
        /// with no match in oList is ignored. Rebinding the source and calling RefreshDataSource
        /// makes the grid redraw with the mapped values.
        /// </summary>
        internal void PacketLoad(BelteTix.Data.Packet pkt)
        {

            int index = oList.FindIndex(r => r.RecId == pkt.RecId);
            if (index > -1)
            {
                pkt.MapTo(oList[index]);
                this.buyPacketInfoBindingSource.DataSource = oList;
                this.gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// The sender parameter holds the column to test, not the event source. Each call only acts
        /// on cells of that one column and skips the auto filter row. A cell equal to either of the
        /// two fixed dates compared below is drawn with empty text, while its underlying value is
        /// left unchanged.
        /// </summary>
        void ColumnDrawCell(RowCellCustomDrawEventArgs e, object sender)

        {
            if (e.Column == sender && !bandedGridView1.IsFilterRow(e.RowHandle))
            {
                if (Convert.ToDateTime(e.CellValue) == new DateTime(1900, 1, 1))
                {
                    e.DisplayText = "";
                }
                if (Convert.ToDateTime(e.CellValue) == new DateTime(2099, 12, 31))
                {
                    e.DisplayText = "";
                }
            }
        }


        /// <summary>
        /// Exports to "xls" from whichever grid belongs to the selected tab: gridControl1 on
        /// xtraTabPage1, otherwise gridControl4.
        /// </summary>
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                this.Export2AnyDocument("xls", gridControl1);
            }
            else
            {
                this.Export2AnyDocument("xls", gridControl4);
            }
        }

        /// <summary>
        /// Each ColumnDrawCell call ignores cells outside its own column. Calling it for all six
        /// date columns therefore blanks the fixed dates wherever they appear.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            ColumnDrawCell(e, colSalesDateBegin);
            ColumnDrawCell(e, colSalesDateEnd);

            ColumnDrawCell(e, colCheckinDateBegin);
            ColumnDrawCell(e, colCheckinDateEnd);

            ColumnDrawCell(e, colStayDateBegin);
            ColumnDrawCell(e, colStayDateEnd);

            // A zero in Amount or PacketPercent is shown as an empty cell. The test is on the
            // formatted text, so a value that formats as "0.00" or similar is not matched.
            if (e.Column.FieldName == "Amount" || e.Column.FieldName == "PacketPercent")
            {
                if (e.DisplayText == "0")
                {
                    e.DisplayText = "";
                    e.CellValue = "";
                }
            }
        }

        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Asks the service which reservations are affected by a price change on the focused
            // packet. The ReservationAffected window is opened only when that list is non-empty.
            BuyPacketInfo pkt = bandedGridView1.GetFocusedRow() as BuyPacketInfo;
            if (pkt != null)
            {

                List<ReservationDetailInfo> reslist = BelteTixMain.rClient.IsChangedReservationPrice(pkt);
                if (reslist != null && reslist.Any())
                {
                    ReservationAffected frm = new ReservationAffected();
                    frm.Owner = this;
                    frm.CalcReservation = true;
                    // A packet with no BuySale value is passed on as calculation type 0.
                    frm.CalcType = pkt.BuySale ?? 0;
                    frm.Show(reslist);
                }
            }
        }

        /// <summary>
        /// Puts every filter control back to its default state. The active, buy and sale boxes are
        /// checked, and the other checks, lookups, dates and list selections are cleared.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            chActivePacket.Checked = true;
            buyCheckEdit.Checked = true;
            saleCheckEdit.Checked = true;
            chCakisan.Checked = false;
            this.chEb.Checked = false;
            OtelGrplookUpEdit1.EditValue = 0;
            saleDateBegin.EditValue = null;
            saleDateBegin2.EditValue = null;
            saleDateEnd.EditValue = null;
            saleDateEnd2.EditValue = null;
            checkinDateBegin.EditValue = null;
            checkinDateEnd.EditValue = null;
            stayDateBegin.EditValue = null;
            stayDateEnd.EditValue = null;
            recordDateBegin.EditValue = null;
            recordDateEnd.EditValue = null;
            updateDateBegin.EditValue = null;
            updateDateEnd.EditValue = null;
            searchLookUpEdit3.EditValue = 0;
            // Clearing the Check flags in the lists alone is not enough, so the four grids are
            // refreshed to redraw them. The popup texts are also emptied so QueryPopUp does not
            // re-check old picks.
            HotelView.ForEach(r => r.Check = false);
            MarketView.ForEach(r => r.Check = false);
            OperatorView.ForEach(r => r.Check = false);
            GroupView.ForEach(r => r.Check = false);
            gridControl2.RefreshDataSource();
            gridControl21.RefreshDataSource();
            gridControl15.RefreshDataSource();
            gridControl22.RefreshDataSource();
            popupContainerEdit4.Text = string.Empty;
            popupContainerEdit5.Text = string.Empty;
            popupContainerEdit3.Text = string.Empty;
            popupContainerEdit1.Text = string.Empty;
            popupContainerEdit4.ClosePopup();
            popupContainerEdit3.ClosePopup();
            popupContainerEdit5.ClosePopup();
            popupContainerEdit1.ClosePopup();
            // Unchecks every item of the checked combo box one by one.
            for (int i = 0; i < checkedComboBoxEdit5.Properties.Items.Count; i++)
                checkedComboBoxEdit5.Properties.Items[i].CheckState = CheckState.Unchecked;

        }

        /// <summary>
        /// Rebuilds the market Check flags from the popup's comma-separated text before the list
        /// opens. For example, "A,B" clears all flags and then checks the rows whose Remark is
        /// exactly "A" or "B". Matching is exact and untrimmed, so " B" would not match "B". An
        /// empty text splits into one empty string, which clears all flags.
        /// </summary>
        private void popupContainerEdit4_QueryPopUp(object sender, CancelEventArgs e)
        {

            if ((sender as PopupContainerEdit).EditValue != null)
            {
                string[] picks = (sender as PopupContainerEdit).EditValue.ToString().Split(',');
                if (picks.Length != 0)
                {
                    MarketView.ForEach(r => r.Check = false);
                }
                gridControl21.RefreshDataSource();

                foreach (string conMar in picks)
                {
                    int partIndex = MarketView.FindIndex(r => r.Remark == conMar);
                    if (partIndex > -1)
                    {
                        MarketView[partIndex].Check = true;
                    }
                }
            }
            else
            {
                // With no value at all, every market flag is cleared.
                MarketView.ForEach(r => r.Check = false);
                gridControl21.RefreshDataSource();
            }
        }

        /// <summary>
        /// Joins the Remarks of the checked markets in list order. For example, checked "A" and "B"
        /// give "A,B,", and TrimEnd turns that into "A,B". With nothing checked, the editor value
        /// becomes an empty string.
        /// </summary>
        private void popupContainerEdit4_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            List<string> checkList = MarketView.Where(r => r.Check).Select(r => r.Remark).ToList();
            string strNames = string.Empty;

            foreach (string item in checkList)
            {
                strNames += item + ",";
            }

            e.Value = strNames.TrimEnd(',');
        }

        /// <summary>
        /// Builds the same comma-joined text from the checked GroupView rows.
        /// </summary>
        private void popupContainerEdit5_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            List<string> checkList = GroupView.Where(r => r.Check).Select(r => r.Remark).ToList();
            string strNames = string.Empty;

            foreach (string item in checkList)
            {
                strNames += item + ",";
            }

            e.Value = strNames.TrimEnd(',');
        }

        /// <summary>
        /// Applies the same parsing as the market popup to OperatorView and gridControl15.
        /// </summary>
        private void popupContainerEdit3_QueryPopUp(object sender, CancelEventArgs e)
        {

            if ((sender as PopupContainerEdit).EditValue != null)
            {
                string[] picks = (sender as PopupContainerEdit).EditValue.ToString().Split(',');
                if (picks.Length != 0)
                {
                    OperatorView.ForEach(r => r.Check = false);
                }
                gridControl15.RefreshDataSource();

                foreach (string conMar in picks)
                {
                    int partIndex = OperatorView.FindIndex(r => r.Remark == conMar);
                    if (partIndex > -1)
                    {
                        OperatorView[partIndex].Check = true;
                    }
                }
            }
            else
            {
                OperatorView.ForEach(r => r.Check = false);
                gridControl15.RefreshDataSource();
            }
        }

        /// <summary>
        /// Joins the checked operator Remarks into the editor's comma-separated value.
        /// </summary>
        private void popupContainerEdit3_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            List<string> checkList = OperatorView.Where(r => r.Check).Select(r => r.Remark).ToList();
            string strNames = string.Empty;

            foreach (string item in checkList)
            {
                strNames += item + ",";
            }

            e.Value = strNames.TrimEnd(',');
        }

        /// <summary>
        /// Closing a popup raises its QueryResultValue, which writes the checked names into the
        /// editor.
        /// </summary>
        private void simpleButton24_Click(object sender, EventArgs e)
        {
            popupContainerEdit5.ClosePopup();
        }

        private void simpleButton23_Click(object sender, EventArgs e)
        {
            popupContainerEdit4.ClosePopup();
        }

        private void simpleButton18_Click(object sender, EventArgs e)
        {
            popupContainerEdit3.ClosePopup();
        }

        /// <summary>
        /// These handlers call CloseEditor on their grid view as soon as a check box changes. That
        /// posts the new state to the row at once, so the Check flags read by QueryResultValue are
        /// already current when the popup closes.
        /// </summary>
        private void repositoryItemCheckEdit22_CheckStateChanged(object sender, EventArgs e)
        {
            gridView20.CloseEditor();
        }

        private void repositoryItemCheckEdit24_CheckStateChanged(object sender, EventArgs e)
        {
            gridView28.CloseEditor();
        }

        private void repositoryItemCheckEdit16_CheckStateChanged(object sender, EventArgs e)
        {
            gridView26.CloseEditor();
        }

        /// <summary>
        /// The same steps run for both tabs, differing only in the report category, the registry
        /// value name and the grid passed to loadGrid. Only pivot reports of that category
        /// belonging to the current user are bound.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Name == "xtraTabPage2")
            {
                category = 37;
                this.pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList();
                // Creates the form's registry key under the current user when it does not exist
                // yet, so the reads that follow find a key.
                using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package", true))
                {
                    if (pkgKey == null)
                    {
                        Registry.CurrentUser.CreateSubKey(@"Software\BelteTix\Package").Close();
                    }
                }

                int styleType = 0;

                string[] valueNames;
                using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package"))
                {
                    valueNames = pkgKey.GetValueNames();
                }
                // When the style value is missing, it is written as "0" and styleType keeps its
                // default of 0. An existing non-blank value is parsed and also shown in
                // barEditItem1.
                if (!valueNames.Contains(@"UserGridStyle"))
                {
                    using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package", true))
                    {
                        pkgKey.SetValue(@"UserGridStyle", "0");
                    }
                }
                else
                {
                    string gridStyle;
                    using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package"))
                    {
                        gridStyle = pkgKey.GetValue(@"UserGridStyle").ToString().Trim();
                    }
                    if (!string.IsNullOrEmpty(gridStyle))
                    {
                        styleType = Convert.ToInt32(gridStyle);
                        barEditItem1.EditValue = styleType;
                    }
                }

                // BelteTixMain.loadGrid is called for the reservation grid only when the style is
                // 0.
                if (styleType == 0)
                {
                    BelteTixMain.loadGrid(this.Name, gridControl4);
                }

                // Collects the RecIds of every selected packet row. With no selection the detail
                // source is not reloaded, so gridControl4 keeps whatever it showed before.
                List<int> sel = bandedGridView1.GetSelectedRows().ToList();
                List<int> packetid = new List<int>();
                foreach (int rhRow in sel)
                {
                    BuyPacketInfo pkt = (BuyPacketInfo)bandedGridView1.GetRow(rhRow);
                    packetid.Add(pkt.RecId);
                }

                if (packetid.Any())
                {

                    this.ReserDetailbindingSource.DataSource = BelteTixMain.rClient.GetReservationDetailbyPacket(packetid);
                    gridControl4.RefreshDataSource();
                }
            }
            else
            {
                // Uses category 377 and the PacketGridStyle value, with the packet grid
                // gridControl1 as the target.
                category = 377;
                this.pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList();
                using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package", true))
                {
                    if (pkgKey == null)
                    {
                        Registry.CurrentUser.CreateSubKey(@"Software\BelteTix\Package").Close();
                    }
                }

                int styleType = 0;

                string[] valueNames;
                using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package"))
                {
                    valueNames = pkgKey.GetValueNames();
                }
                if (!valueNames.Contains(@"PacketGridStyle"))
                {
                    using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package", true))
                    {
                        pkgKey.SetValue(@"PacketGridStyle", "0");
                    }
                }
                else
                {
                    string gridStyle;
                    using (RegistryKey pkgKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\Package"))
                    {
                        gridStyle = pkgKey.GetValue(@"PacketGridStyle").ToString().Trim();
                    }
                    if (!string.IsNullOrEmpty(gridStyle))
                    {
                        styleType = Convert.ToInt32(gridStyle);
                        barEditItem1.EditValue = styleType;
                    }
                }

                if (styleType == 0)
                {
                    BelteTixMain.loadGrid(this.Name, gridControl1);
                }
            }
        }

        /// <summary>
        /// The row colors below are set for every cell of the row, and later assignments override
        /// earlier ones. A balloon row is light blue, otherwise type 2 is yellow-green and type 3
        /// orange-red. A loss is drawn orange only when none of these apply. For example, Amount
        /// 100 with BuyAmount 120 and no discounts gives -20, which is orange.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            ReservationDetailInfo detail = (ReservationDetailInfo)gridView4.GetRow(e.RowHandle);
            if (detail != null)
            {
                if (e.Column.Name == "colBalloon")
                {
                    if (detail.Balloon.GetValueOrDefault() == 1)
                    {
                        e.DisplayText = "B";
                    }
                }
                if (Math.Round((detail.Amount.GetValueOrDefault(0) + detail.SaleDiscount.GetValueOrDefault(0)) - (detail.BuyAmount.GetValueOrDefault(0) + detail.BuyDiscount.GetValueOrDefault(0)), 2) < 0)
                    e.Appearance.BackColor = System.Drawing.Color.Orange;
                if (detail.ReservationType.GetValueOrDefault() == 3) e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                if (detail.ReservationType.GetValueOrDefault() == 2) e.Appearance.BackColor = System.Drawing.Color.YellowGreen;
                if (detail.Balloon.GetValueOrDefault() == 1) e.Appearance.BackColor = System.Drawing.Color.LightBlue;
                // For the colFark cell itself, a negative value is drawn orange whatever the row
                // color.
                if (e.Column == this.colFark)
                {
                    if (e.CellValue != null)
                    {
                        if ((double)(e.CellValue ?? 0) < 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
            }
        }

        private void gridView4_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The currency code is looked up by the sale contract currency id. The cell stays
            // empty when that id is null or 0, or when no currency in the list has it.
            if (e.Column == bandedGridColumn6)
            {
                if (e.Row != null)
                {
                    var detail = (ReservationDetailInfo)e.Row;
                    if (detail != null)
                    {
                        if (detail.SaleContractCurrency.GetValueOrDefault(0) > 0)
                        {
                            e.Value = BelteTixMain.currencyList.Where(r => r.RecId == detail.SaleContractCurrency.GetValueOrDefault(0)).Select(r => r.CurencyCode).FirstOrDefault();
                        }
                    }
                }
            }
            if (e.Column == this.colFark)
            {

                if (e.Row != null)
                {
                    var detail = (ReservationDetailInfo)e.Row;

                    // Two null currencies also count as equal here, so the plain sale-minus-buy
                    // difference is used.
                    if (detail.BuyContractCurrency == detail.SaleContractCurrency)
                    {
                        e.Value = Math.Round((detail.Amount.GetValueOrDefault(0) + detail.SaleDiscount.GetValueOrDefault(0)) - (detail.BuyAmount.GetValueOrDefault(0) + detail.BuyDiscount.GetValueOrDefault(0)), 2);
                    }
                    else if (detail.SaleContractCurrency.GetValueOrDefault(0) > 0 && detail.BuyContractCurrency.GetValueOrDefault(0) > 0)
                    {
                        ExchangeRate puan = oExchangeRate.Where(rs => rs.CurrId == detail.BuyContractCurrency.GetValueOrDefault(0)).FirstOrDefault();
                        ExchangeRate puan1 = oExchangeRate.Where(rs => rs.CurrId == detail.SaleContractCurrency.GetValueOrDefault(0)).FirstOrDefault();
                        // If either rate is missing, the sale rate has no selling value, or only one
                        // currency is set, no value is assigned and the cell stays empty.
                        if (puan1 != null && puan != null && puan1.Selling.GetValueOrDefault(0) != 0)
                        {
                            // The buy total is converted with the buy currency's Buying rate and
                            // then divided by the sale currency's Selling rate. For example, a buy
                            // total of 80 at 30 gives 2400, and 2400 divided by 35 is 68.57. Sale
                            // 100 minus 68.57 gives 31.43.
                            double buyValue = (double)puan.Buying.Value * (detail.BuyAmount.GetValueOrDefault(0) + detail.BuyDiscount.GetValueOrDefault(0));
                            e.Value = Math.Round((detail.Amount.GetValueOrDefault(0) + detail.SaleDiscount.GetValueOrDefault(0)) - (buyValue / (double)puan1.Selling.GetValueOrDefault(0)), 2);
                        }
                    }

                }
            }
            // Record sources 0 to 3 map to fixed labels, and any other value leaves the cell
            // empty.
            if (e.Column == colRecordSource)
            {
                if (e.Row != null)
                {
                    var detail = (ReservationDetailInfo)e.Row;
                    if (detail.RecordSource == 1)
                    {
                        e.Value = "Text Aktarım";
                    }
                    if (detail.RecordSource == 2)
                    {
                        e.Value = "B2B";
                    }
                    if (detail.RecordSource == 0)
                    {
                        e.Value = "Normal";
                    }
                    if (detail.RecordSource == 3)
                    {
                        e.Value = "Web Online";
                    }
                }

            }
        }

        /// <summary>
        /// Opens the daily detail list for the focused reservation. It passes an empty starting
        /// list together with the reservation's voucher, operator, hotel and record id.
        /// </summary>
        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {

            ReservationDetailInfo reservation = (ReservationDetailInfo)gridView4.GetFocusedRow();
            if (reservation != null)
            {
                ResDailyDetailList rdList = new ResDailyDetailList();
                rdList.Voucher = reservation.Voucher;
                rdList.Show(new List<BelteTix.Data.ResDailyDetail>(), reservation.OperatorId.Value, reservation.HotelId.Value, reservation.RecId);
            }
        }

        private void gridView4_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // This reverses the packet grid's menu setup: only barButtonItem11 is shown, so the
            // shared popupMenu1 offers just the daily-detail action for reservation rows.
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                view.FocusedRowHandle = hi.RowHandle;
                barButtonItem11.Visibility = BarItemVisibility.Always;
                barButtonItem5.Visibility = BarItemVisibility.Never;
                barButtonItem6.Visibility = BarItemVisibility.Never;
                barButtonItem7.Visibility = BarItemVisibility.Never;
                barButtonItem8.Visibility = BarItemVisibility.Never;
                barButtonItem10.Visibility = BarItemVisibility.Never;
                popupMenu1.ShowPopup(MousePosition);
            }
        }
    }
}
