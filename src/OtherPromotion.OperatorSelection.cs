/*
 * Event handlers for the operator, hotel and price tabs of the promotion form, all reading and
 * writing state the partial class shares. The market, operator, operator-group and exclusion views
 * (marketView, opView, operatorGroupView, haricView) hold Check flags; ReturnOperatorList turns
 * those flags into operator ids, and RefreshOperatorList turns the ids into usedOperator rows.
 * hotelInfo is refilled by LoadHotels and kept in step with popupContainerEdit1's comma-separated
 * text by the popup handlers. grdName is set on right-click and later read by the bulk check menu.
 * The oOp child lists are fetched from rClient on first entry to the operator tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraRichEdit;
using System.Net.Mail;
using DevExpress.XtraTab;
using DevExpress.XtraReports.UI;
using Renlator.Library;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using BelteTix.Samo.Data;
using DevExpress.XtraMap;

namespace BelteTix
{
    public partial class OtherPromotion : XtraForm
    {
        /// <summary>
        /// SelectedPageChanging runs before the new page is shown, so the list is rebuilt before
        /// the user sees it. The page is matched by its Name string, so renaming the tab page stops
        /// the refresh.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page.Name == "xtraTabPage5")
            {
                RefreshOperatorList();
            }
        }
        /// <summary>
        /// Rebuilds usedOperator from scratch each time the page opens, so it always reflects the
        /// current checks. Ids missing from BelteTixMain.operatorList are dropped without a row.
        /// </summary>
        private void RefreshOperatorList()
        {
            // The ids come from the current checks in the market, operator, group and exclusion
            // views; see ReturnOperatorList.
            var operatorIds = ReturnOperatorList();
            usedOperator.Clear();
            foreach (var item in operatorIds)
            {
                // This is a linear search of the cached operator list for each id, so the cost
                // grows with both lists.
                BelteTix.Data.Operator gr = BelteTixMain.operatorList.Where(r => r.RecId == item).FirstOrDefault();
                if (gr != null)
                {
                    // New rows start unchecked, and Remark repeats the operator code. Null group
                    // or market ids become 0.
                    usedOperator.Add(new OperatorView()
                    {
                        Check = false,
                        Code = gr.OperatorCode,
                        RecId = gr.RecId,
                        Remark = gr.OperatorCode,
                        GroupId = gr.OperatorGroupId.GetValueOrDefault(),
                        MarketId = gr.MarketId.GetValueOrDefault()
                    });
                }
            }
            // The same usedOperator instance is bound again and the grid is refreshed, so the
            // cleared and refilled contents appear at once.
            SpoOperatorSource.DataSource = usedOperator;
            gridControl11.RefreshDataSource();
        }
        /// <summary>
        /// Builds the union of four sources and then removes the exclusions. The sources are
        /// operators in checked markets, directly checked operators, and operators in checked
        /// groups. The exclusions are the checked rows of haricView. Example: market 3 holds
        /// operators 10 and 11, operator 11 is also checked directly, group 2 holds operator 12,
        /// and operator 11 is excluded. The list is first [10,11,11,12] and is returned as [10,12].
        /// Ids are not de-duplicated otherwise.
        /// </summary>
        private List<int> ReturnOperatorList()
        {
            List<int> secilenler = new List<int>();
            List<int> result = new List<int>();
            List<int> IDListe = new List<int>();
            List<int> secilenlerGr = new List<int>();
            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }
            // A null MarketId is read as 0 here, so such operators match only if a checked market
            // has id 0. With no market checked, secilenler is empty and nothing is added.
            IDListe = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            result.AddRange(IDListe);
            if (opView.Any(r => r.Check))
            {
                IDListe = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                result.AddRange(IDListe);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }
            // Group membership works like the market step above: a null OperatorGroupId compares
            // as 0.
            IDListe = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            result.AddRange(IDListe);
            if (haricView.Any(r => r.Check))
            {
                IDListe = haricView.Where(r => r.Check).Select(r => r.RecId).ToList();
                for (int i = 0; i < IDListe.Count; i++)
                {
                    if (result.Contains(IDListe[i]))
                    {
                        // RemoveAll drops every copy of the excluded id, including copies added by
                        // more than one source. The Contains check only skips ids that are not
                        // present.
                        result.RemoveAll(x => x == IDListe[i]);
                    }
                }
            }
            return result;
        }
        private void gridView5_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // The new row is read through GetFocusedRow and cast to DataRowView, so this grid has
            // to be bound to a DataView. The price and the six child columns start at 0 instead of
            // DBNull.
            DataRowView v = (DataRowView)gridView5.GetFocusedRow();
            v["Price"] = 0;
            v["Child1"] = 0;
            v["Child2"] = 0;
            v["Child3"] = 0;
            v["Child4"] = 0;
            v["Child5"] = 0;
            v["Child6"] = 0;
        }

        private void gridView5_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page == tabOperator)
            {
                // The "Operatör" form groups are fetched once. After that the list is non-empty
                // and the cached copy is reused.
                if (!oFormGrp.Any())
                {
                    oFormGrp = BelteTixMain.rClient.GetFormGroupList("Operatör");
                    FormGroupSource.DataSource = oFormGrp;
                }
                bool dl = false;
                // Each child list is downloaded only when it is still empty and the promotion is
                // already saved (RecId > 0). Unsaved promotions skip every fetch.
                if (!oOp.PacketMarkets.Any() && oOp.RecId > 0)
                {
                    oOp.PacketMarkets = BelteTixMain.rClient.GetPacketMarkets(oOp.RecId);
                    dl = true;
                }
                if (!oOp.PacketOperatorGroups.Any() && oOp.RecId > 0)
                {
                    oOp.PacketOperatorGroups = BelteTixMain.rClient.GetPacketOperatorGroups(oOp.RecId);
                    dl = true;
                }
                if (!oOp.PacketOperators.Any() && oOp.RecId > 0)
                {
                    oOp.PacketOperators = BelteTixMain.rClient.GetPacketOperators(oOp.RecId);
                    dl = true;
                }
                if (!oOp.PackettOperatorDifs.Any() && oOp.RecId > 0)
                {
                    oOp.PackettOperatorDifs = BelteTixMain.rClient.GetPacketOperatorDif(oOp.RecId);
                    dl = true;
                }
                // PrepareOperators runs at most once per form instance, and only when at least one
                // list was just downloaded. isTabChanged blocks later runs even if other lists
                // download afterwards.
                if (dl && !this.isTabChanged)
                {
                    isTabChanged = true;
                    PrepareOperators();
                    dl = false;
                }
            }
            if (e.Page == this.xtraTabPage3 && oOp.RecId > 0)
            {
                // Unlike the operator data, the main packet elements are fetched again on every
                // visit to this tab.
                mainElementBindingSource.DataSource = BelteTixMain.rClient.GetMainPacketElements(oOp.RecId);
            }
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue is treated as 0, meaning no group, and is ignored.
            if ((int)(((LookUpEdit)this.lookUpEdit1).EditValue ?? 0) != 0)
            {
                int grpId = (int)(((LookUpEdit)this.lookUpEdit1).EditValue ?? 0);
                int idx = oFormGrp.FindIndex(r => r.RecId == grpId);
                if (idx > -1)
                {
                    if (oFormGrp[idx].FormGroupDetails.Any())
                    {
                        List<int> idler = oFormGrp[idx].FormGroupDetails.Select(r => r.FormId.Value).ToList();
                        // Operators in the chosen group's FormGroupDetails are only checked, never
                        // unchecked. Choosing a second group adds to the current selection.
                        opView.Where(r => idler.Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                        gridControl9.RefreshDataSource();
                    }
                }
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (gridView7.RowCount > 0)
            {
                // A negative handle, such as the new-item row or a group row, is not deleted.
                if (gridView7.FocusedRowHandle >= 0)
                {
                    gridView7.DeleteRow(gridView7.FocusedRowHandle);
                }
            }
        }

        private void gridView7_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            PacketAccAdultPrice dtl = (PacketAccAdultPrice)gridView7.GetFocusedRow();
            if (e.Column == colAdult)
            {
            }
        }

        private void gridView7_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Each failed rule appends its own line to ErrorText and marks the row invalid, so one
            // row can report several problems together.
            e.ErrorText = "";
            gridView7.ClearColumnErrors();
            PacketAccAdultPrice detay = gridView7.GetRow(e.RowHandle) as PacketAccAdultPrice;
            if (detay != null)
            {
                if (detay.Price == 0)
                {
                    e.ErrorText += " Oda tutarı boş geçilemez...\r\n";
                    gridView7.SetColumnError(colPrice, e.ErrorText);
                    e.Valid = false;
                }
                // Adult is nullable here: a null Adult compares as not equal to 0 in this check.
                if (detay.Adult != 0 && oOp.AdultAge > 0)
                {
                    e.ErrorText += " Yaş indiriminde Yetişkin seçimi Tüm Yetişkinler olmalı...\r\n";
                    gridView7.SetColumnError(colAdult, e.ErrorText);
                    e.Valid = false;
                }
                if (oOp.AdultAge > 0 && oOp.RoomPaxPercent > 0)
                {
                    e.ErrorText += " Yaş indiriminde Yüzde indiriymiyle tutar indirimi aynı anda olamaz...\r\n";
                    gridView7.SetColumnError(colAdult, e.ErrorText);
                    e.Valid = false;
                }
                // Consistency between rows: a row with Adult 0 conflicts with any row whose Adult
                // is above 0, and the reverse. Example: with rows [Adult 0, Adult 2], validating
                // the Adult 2 row fails because a row with 0 exists. Validating the Adult 0 row
                // fails because the list has more than one row and one of them has Adult 2. The
                // check reads the whole PacketAccAdultPrices list, which can include the row being
                // validated.
                if (oOp.PacketAccAdultPrices.Any())
                {
                    if (oOp.PacketAccAdultPrices.Count > 1)
                    {
                        if (detay.Adult.GetValueOrDefault() == 0 && oOp.PacketAccAdultPrices.Any(r => r.Adult > 0))
                        {
                            e.ErrorText += "Konaklama girişinde tutarsızlık var...\r\n";
                            gridView7.SetColumnError(colAdult, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                    if (detay.Adult > 0 && oOp.PacketAccAdultPrices.Any(r => r.Adult == 0))
                    {
                        e.ErrorText += "Konaklama girişinde tutarsızlık var...\r\n";
                        gridView7.SetColumnError(colAdult, e.ErrorText);
                        e.Valid = false;
                    }
                }
            }
        }

        private void gridView7_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's built-in error dialog. The row stays invalid and
            // keeps focus while the form shows its own message, with the text passed through
            // kelimeKontrol together with the form name.
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void radioGroup2_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// hotelType follows radioGroup4's index: 0 for regions, 1 for hotels, 2 for form groups.
        /// Each source is mapped into the same TransferRegionInfo shape so one grid can show all
        /// three. With loadData set, entries saved on oOp are pre-checked. For regions and hotels,
        /// their codes are also written to the popup text, for example "ANT,ALA".
        /// </summary>
        private void LoadHotels(int hotelType, bool loadData)
        {
            hotelInfo.Clear();
            switch (hotelType)
            {
                // bölge
                case 0:
                    BelteTixMain.regionList.ForEach(r => hotelInfo.Add(new TransferRegionInfo { Code = r.RegionCode, Name = r.RegionName, RecId = r.RecId }));
                    if (loadData)
                    {
                        hotelInfo.Where(r => oOp.PacketHotelRegions.Any(s => s.RegionId == r.RecId)).ToList().ForEach(r => r.Check = true);
                        // Setting SelectedIndex can raise radioGroup4_SelectedIndexChanged, which
                        // reloads without checks when isloadHotel is true. The order of these two
                        // steps against that flag matters.
                        radioGroup4.SelectedIndex = 0;
                        string vknList = string.Empty;
                        foreach (var item in oOp.PacketHotelRegions)
                        {
                            var grw = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == item.RegionId);
                            // Saved ids with no match in the cached list add no code to the popup
                            // text.
                            if (grw != null)
                                vknList += grw.RegionCode + ",";
                        }
                        if (!string.IsNullOrEmpty(vknList))
                            this.popupContainerEdit1.Text = vknList.TrimEnd(new[] { ',' });
                    }
                    break;
                case 1:
                    //otel
                    BelteTixMain.hotelList.ForEach(r => hotelInfo.Add(new TransferRegionInfo { Code = r.HotelCode, Name = r.HotelName, RecId = r.RecId }));
                    if (loadData)
                    {
                        hotelInfo.Where(r => oOp.PacketHotels.Any(s => s.HotelId == r.RecId)).ToList().ForEach(r => r.Check = true);
                        radioGroup4.SelectedIndex = 1;
                        string vknList = string.Empty;
                        foreach (var item in oOp.PacketHotels)
                        {
                            var grw = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == item.HotelId);
                            if (grw != null)
                                vknList += grw.HotelCode + ",";
                        }
                        if (!string.IsNullOrEmpty(vknList))
                            this.popupContainerEdit1.Text = vknList.TrimEnd(new[] { ',' });
                    }
                    break;
                case 2:
                    // liste
                    FormGroupList.ForEach(r => hotelInfo.Add(new TransferRegionInfo { Code = r.GroupCode, Name = r.GroupName, RecId = r.RecId }));
                    // For form groups, only the check flags are restored. The popup text is not
                    // rebuilt here.
                    if (loadData)
                    {
                        hotelInfo.Where(r => oOp.PacketHotelFormGroups.Any(s => s.GroupId == r.RecId)).ToList().ForEach(r => r.Check = true);
                        radioGroup4.SelectedIndex = 2;

                    }
                    break;
            }
            gridControl4.RefreshDataSource();
        }
        private void radioGroup4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A user switch of type reloads the list with no checks and no saved data.
            if (isloadHotel)
                LoadHotels(radioGroup4.SelectedIndex, false);
        }
        /// <summary>
        /// Before the popup opens, the check flags are synced from the edit text. Any pending cell
        /// edit is closed first, then all rows are cleared and every comma-separated code is looked
        /// up. String.Split always returns at least one element, so the reset always runs. Codes
        /// are compared exactly, so "ANT, ALA" checks only ANT because " ALA" keeps its space.
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((sender as PopupContainerEdit).EditValue != null)
            {
                this.gridView8.CloseEditor();
                string[] conMarkets = (sender as PopupContainerEdit).EditValue.ToString().Split(new char[] { ',' });
                if (conMarkets.Length > 0)
                {
                    hotelInfo.ForEach(r => r.Check = false);
                }
                gridControl4.RefreshDataSource();
                foreach (var conMar in conMarkets)
                {
                    int market1 = hotelInfo.FindIndex(r => r.Code == conMar);
                    if (market1 > -1)
                    {
                        hotelInfo[market1].Check = true;
                    }
                }
            }
            else
            {
                hotelInfo.ForEach(r => r.Check = false);
                gridControl4.RefreshDataSource();
            }
        }
        /// <summary>
        /// When the popup closes, the edit value is rebuilt from checked codes in hotelInfo order.
        /// Example: ANT and ALA checked gives "ANT,ALA". Nothing checked gives an empty string.
        /// </summary>
        private void popupContainerEdit1_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            List<string> selectedKeys = hotelInfo.Where(r => r.Check).Select(r => r.Code).ToList();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string item in selectedKeys)
            {
                sb.Append(item);
                sb.Append(",");
            }
            e.Value = sb.ToString().TrimEnd(new char[] { ',' });
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            this.popupContainerEdit1.ClosePopup();
        }

        private void repositoryItemCheckEdit2_CheckStateChanged(object sender, EventArgs e)
        {
            // Closing the editor posts the toggled value to the row object at once, so Check is
            // current when the popup result is read.
            this.gridView8.CloseEditor();
        }

        private void gridView9_MouseDown(object sender, MouseEventArgs e)
        {
            SetPopupGrid(sender, e);
        }
        /// <summary>
        /// Only a right-click that lands on a data row shows the menu. grdName records which view
        /// was clicked so SelectOrUncelect knows which list to change, and the clicked row is
        /// focused first.
        /// </summary>
        private void SetPopupGrid(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView gr = sender as GridView;
            if (gr == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gr.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0 && info.InRow)
            {
                grdName = gr.Name;
                gr.FocusedRowHandle = info.RowHandle;
                popupMenu2.ShowPopup(Control.MousePosition);
            }
        }
        /// <summary>
        /// Only the views named gridView9, gridView19 and gridView27 are handled. Any other grdName
        /// leaves every list unchanged.
        /// </summary>
        private void SelectOrUncelect(bool val)
        {
            if (grdName == "gridView9")
            {
                marketView.ForEach(r => r.Check = val);
                gridControl16.RefreshDataSource();
            }
            if (grdName == "gridView19")
            {
                opView.ForEach(r => r.Check = val);
                gridControl9.RefreshDataSource();
            }
            if (grdName == "gridView27")
            {
                operatorGroupView.ForEach(r => r.Check = val);
                gridControl17.RefreshDataSource();
            }
        }
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(true);
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectOrUncelect(false);
        }

        /// <summary>
        /// Checking a market also checks its direct children, the markets whose ParentId equals its
        /// id. Grandchildren are not reached here, and unchecking a market leaves its children
        /// checked.
        /// </summary>
        private void gridView9_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                if (Convert.ToBoolean(e.Value))
                {
                    int marketId = Convert.ToInt32(gridView9.GetRowCellValue(e.RowHandle, "MarketId"));
                    if (marketId > 0)
                    {
                        var childs = BelteTixMain.MarketList.Where(c => c.ParentId == marketId).ToList();
                        if (childs.Any())
                        {
                            foreach (var item in marketView)
                            {
                                if (childs.Any(c => c.RecId == item.MarketId))
                                {
                                    item.Check = true;
                                    // SelectRow can raise gridView9_SelectionChanged, which
                                    // rewrites every market's Check from the grid's row selection.
                                    gridView9.SelectRow(e.RowHandle);
                                }
                            }
                        }
                    }
                    gridControl16.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Check is made to follow the row selection: all flags are cleared, then each selected row
        /// is set through SetRowCellValue. That call raises gridView9_CellValueChanged, so the
        /// children of each selected market are checked as well.
        /// </summary>
        private void gridView9_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int[] selRows = gridView9.GetSelectedRows();
            marketView.ForEach(c => c.Check = false);
            for (int i = 0; i < selRows.Count(); i++)
            {
                gridView9.SetRowCellValue(selRows[i], "Check", true);
            }
            gridControl16.RefreshDataSource();
        }
    }
}
