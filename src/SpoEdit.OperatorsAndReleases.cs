/*
 * Drives the operator and release tabs of the offer editor. Operators are picked through checked
 * rows in marketView, opView and operatorGroupView, and haricView removes them again.
 * ReturnOperatorList merges these into operator ids, and RefreshOperatorList shows the result when
 * xtraTabPage5 is being selected. When tabRelease opens, room-type selection lists are rebuilt
 * from oSpo.PacketSpoRoomTypes, which are fetched from rClient if a saved offer has none loaded.
 * Releases are then added per period of a chosen room type. A right-click on a grid row stores the
 * grid name in grdName, and SelectOrUncelect reads it to check or uncheck a whole list.
 */
namespace BelteTix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraBars;
    using DevExpress.XtraNavBar;
    using BelteTix.Data;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraTab;

    public partial class SpoEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Event

        #region Operator

        /// <summary>
        /// Acts only when the box becomes checked. It gathers the operatorList entries whose
        /// MarketId equals the focused row's RecId. If a checked opView row shares one of their
        /// markets, or a checked operatorGroupView row has one of their groups, a warning is shown
        /// and the box is unchecked again.
        /// </summary>
        private void repositoryItemCheckEdit18_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckEdit).Checked)
            {
                 // No focused row means no checks and the box stays checked.
                 var deger = gridView9.GetFocusedRow() as OperatorView;
                 if (deger != null)
                 {
                     bool marketExist = false;
                     bool OperatorExist = false;
                        var conPMar = BelteTixMain.operatorList.Where(r => r.MarketId == deger.RecId).ToList();
                        foreach (var conMar in conPMar)
                        {

                            var varmi = opView.Any(r => r.MarketId == conMar.MarketId && r.Check == true);
                            if (varmi)
                            {
                               
                                marketExist = true;
                            }

                             // A null OperatorGroupId is compared as 0, so a checked group row
                             // with GroupId 0 matches operators that have no group.
                             varmi = operatorGroupView.Any(r => r.GroupId == (conMar.OperatorGroupId ?? 0) && r.Check == true);
                            if (varmi)
                            {
                               
                                OperatorExist = true;
                            }
                            
                        }

                      
                        // The two tests are independent, so both warnings can appear in turn.
                        // Setting Checked to false raises this handler again, but the unchecked
                        // path does nothing.
                        if (marketExist)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat")
                          , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            (sender as CheckEdit).Checked = false;
           
                        }


                        if (OperatorExist)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat")
                         , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            (sender as CheckEdit).Checked = false;
                        }
                 }
            }
            
        }

        private void repositoryItemCheckEdit18_CheckStateChanged(object sender, EventArgs e)
        {
            // CloseEditor posts the edited check value into the bound row, so code reading Check
            // sees the new state.
            gridView9.CloseEditor();
        }

        #region Past
        /// <summary>
        /// Rebuilds the read-only list of operators the offer applies to. Ids missing from
        /// BelteTixMain.operatorList are skipped. Each row starts unchecked, with the operator code
        /// as its Remark.
        /// </summary>
        private void RefreshOperatorList()
        {
            // The id list can hold the same id several times, for example an operator picked both
            // directly and through its market, and each copy adds another row.
            var tempOper = ReturnOperatorList();
            usedOperator.Clear();
            foreach (var it in tempOper)
            {
                // Ids that match no operatorList entry are dropped here.
                var oper = BelteTixMain.operatorList.Where(r => r.RecId == it).FirstOrDefault();
                if (oper != null)
                {
                    usedOperator.Add(new OperatorView() { Check = false, Code = oper.OperatorCode, RecId = oper.RecId, Remark = oper.OperatorCode, GroupId = oper.OperatorGroupId ?? 0, MarketId = oper.MarketId ?? 0 });
                    
                }
            }
            // Reassigning the source and refreshing makes the grid show the freshly rebuilt list
            // instead of stale rows.
            SpoOperatorSource.DataSource = usedOperator;
            gridControl11.RefreshDataSource();
        }

        /// <summary>
        /// Appends operator ids in three passes: operators of checked markets, directly checked
        /// operators, then operators of checked groups. No duplicates are removed. Every copy of an
        /// id checked in haricView is then deleted. Example: market 5 gives 10 and 11, opView adds
        /// 11, a group adds 12, haricView checks 11, so [10,11,11,12] becomes [10,12].
        /// </summary>
        private List<int> ReturnOperatorList()
        {
            var operList = new List<int>();

            var secilenler = new List<int>();
            var tempList = new List<int>();
            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }

            // A null MarketId counts as 0. With no market checked, secilenler is empty and this
            // pass adds nothing.
            tempList = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId ?? 0)).Select(r => r.RecId).ToList();
            operList.AddRange(tempList);



            if (opView.Any(r => r.Check))
            {
                tempList = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                operList.AddRange(tempList);
            }

            var secilenlerGr = new List<int>();
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }

            // A null OperatorGroupId counts as 0, so a checked group with GroupId 0 pulls in every
            // ungrouped operator.
            tempList = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId ?? 0)).Select(r => r.RecId).ToList();
            operList.AddRange(tempList);

            if (haricView.Any(r => r.Check))
            {
                var silinenidler = haricView.Where(r => r.Check).Select(r => r.RecId).ToList();

                for (int i = 0; i < silinenidler.Count; i++)
                {
                    if (operList.Contains(silinenidler[i]))
                    {
                        // RemoveAll drops every occurrence, not just the first.
                        operList.RemoveAll(x => x == silinenidler[i]);
                    }
                }
            }
            return operList;
        }

        #endregion
        #endregion
        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Runs while the page is changing, so the list is rebuilt before xtraTabPage5 becomes
            // visible.
            if (e.Page.Name == "xtraTabPage5")
            {
                RefreshOperatorList();
            }
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue becomes 0 and nothing is changed.
            var opGrpId = (int)(lookUpEdit1.EditValue ?? 0);
            if (opGrpId != 0)
            {
               
                // Finds the chosen form group in oFormGrp and checks every opView row whose RecId
                // is one of its FormIds. Rows already checked stay checked, so choosing another
                // group adds to the selection rather than replacing it.
                var index = oFormGrp.FindIndex(r => r.RecId == opGrpId);
                if (index > -1)
                {
                    if (oFormGrp[index].FormGroupDetails.Any())
                    {
                        var idler = oFormGrp[index].FormGroupDetails.Select(r => r.FormId.Value).ToList();
                        opView.Where(r => idler.Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                        gridControl9.RefreshDataSource();
                      
                    }
                }

            }

        }

        #endregion

        public bool PriceLook { get; set; }

        public bool ShowCombination { get; set; }


        private void simpleButton12_Click(object sender, EventArgs e)
        {
            
        }


        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page.Name == "tabRelease")
            {
                // Only a saved offer (RecId above 0) binds its release list here; otherwise
                // ReleaseSource keeps its current source.
                if (oSpo .RecId>0)
                {
                    ReleaseSource.DataSource = oSpo.PacketReleases;
                }

                // The selection lists are emptied on every visit so they match the current room
                // types. CntRoom is cleared here but not refilled.
                oRoomRelase.Clear();
                RlsCopyRoom.Clear();
                CntRoom.Clear();
                oRoom.Clear();

                // Room types are loaded from the service only when none are loaded and the offer
                // is saved. The splash form is shown around the call unless it is already visible.
                if (!oSpo.PacketSpoRoomTypes.Any()&&oSpo.RecId>0)
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();

                    oSpo.PacketSpoRoomTypes = BelteTixMain.rClient.GetPacketSpoRoomType(oSpo.RecId);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    
                    spoRoomTypesBindingSource.DataSource = oSpo.PacketSpoRoomTypes;
                }

                foreach (var item in oSpo.PacketSpoRoomTypes.ToList())
                {
                    // Each room type gets the same row in three lists: its PacketSpoRoomType
                    // RecId, unchecked, and the room type code from RoomTypeList as Remark.
                    var rtCode = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.RecId == item.HotelRoomType.RoomTypeId.Value);
                    oRoomRelase.Add(new ContractEdit.MarketSelection() { RecId = item.RecId, Check = false, Remark = rtCode.Code });
                    RlsCopyRoom.Add(new ContractEdit.MarketSelection() { RecId = item.RecId, Check = false, Remark = rtCode.Code });
                    oRoom.Add(new ContractEdit.MarketSelection() { RecId = item.RecId, Check = false, Remark = rtCode.Code });
                }

                var idler = oSpo.PacketSpoRoomTypes.Select(r => r.HotelRoomType.RoomTypeId.Value).ToArray();
                // ReleseRoomSource gets only those RoomTypeList entries used by this offer.
                ReleseRoomSource.DataSource = BelteTixMain.RoomTypeList.Where( rs => idler.Contains(rs.RecId)).ToList();

                gridControl8.DataSource = RlsCopyRoom;
                gridControl6.DataSource = oRoom;
            }
         

            // For each checked market, every data row of gridView9 whose MarketId equals the
            // market's RecId is checked and selected. Group rows are skipped.
            if (e.Page == tabOperator)
            {
               

                var teskop = marketView.Where(c => c.Check == true).ToList();

                foreach (var conMarket in teskop)
                {
                    for (int i = 0; i < gridView9.RowCount; i++)
                    {
                        if (!gridView9.IsGroupRow(i))
                        {
                            // A null cell converts to 0.
                            var deger = Convert.ToInt32(gridView9.GetRowCellValue(i, "MarketId"));
                            if (deger == conMarket.RecId)
                            {
                                gridView9.SetRowCellValue(i, "Check", true);
                                gridView9.SelectRow(i);
             
                            }
                           
                        }

                    }

                }
            }

           
        }

        private void simpleButton14_Click(object sender, EventArgs e)
        {
            // The popup closes only when at least one room is checked.
            if (RlsCopyRoom.Where(r => r.Check == true).Any())
            {
                popupContainerEdit1.ClosePopup();
            }
        }

        /// <summary>
        /// Joins the Remarks of checked rooms with commas, for example "DBL,SGL", and is empty when
        /// none is checked. This text becomes popupContainerEdit1.Text, which simpleButton13_Click
        /// stores as RoomRemark.
        /// </summary>
        private void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            var varmi = RlsCopyRoom.Where(r => r.Check == true).Select(r => r.Remark).ToList();
            string rtmnt = string.Empty;
            foreach (var it in varmi)
            {
                rtmnt += it + ",";
            }
            e.Value = rtmnt.TrimEnd(',');
        }

        private void simpleButton13_Click(object sender, EventArgs e)
        {
            // A null EditValue becomes 0, and the click does nothing.
            var roomId = (int)(lookUpEdit4.EditValue ?? 0);
            if (roomId > 0)
            {
                if (oSpo.PacketSpoRoomTypes.Any())
                {
                    // Only the first room type of the offer with this RoomTypeId supplies the
                    // periods.
                    var index = oSpo.PacketSpoRoomTypes.FindIndex(r => r.HotelRoomType.RoomTypeId == roomId);
                    if (index > -1)
                    {
                        var per = oSpo.PacketSpoRoomTypes[index].PacketPeriods;
                        // A release overlaps a period if it begins inside it, ends inside it, or
                        // spans it. Example: period 1–10 and release 5–15 overlap because 5 falls
                        // inside. Only releases whose RoomRemark equals the current room text
                        // count, and one overlap blocks adding for every period.
                        var kontrol = (oSpo.PacketReleases.Where(r => per.Any(rs => (
                                                  r.BeginDate >= rs.BeginDate
                                                  && r.BeginDate <= rs.EndDate) ||
                                                  (r.EndDate >= rs.BeginDate
                                                  && r.EndDate <= rs.EndDate) ||
                                                  ((r.BeginDate <= rs.BeginDate
                                                  && r.EndDate >= rs.EndDate))))).Where(r => r.RoomRemark == popupContainerEdit1.Text).Any();
                        if (!kontrol)
                        {
                            // Adds one new release per period, copying its dates. RecId is 0,
                            // State is New, DayNumber is 0, and the rooms list is empty.
                            foreach (var conPerd in per)
                            {
                                var pakRe = new PacketRelease();
                                pakRe.State = State.New;
                                pakRe.RecId = 0;
                                pakRe.BeginDate = conPerd.BeginDate;
                                pakRe.EndDate = conPerd.EndDate;
                                pakRe.PacketReleaseRooms = new List<PacketReleaseRoom>();
                                pakRe.PacketId = oSpo.RecId;
                                pakRe.DayNumber = 0;
                                pakRe.RoomRemark = popupContainerEdit1.Text;
                                oSpo.PacketReleases.Add(pakRe);
                            }
                            // The grid is refreshed so the appended releases appear.
                            gridControl5.RefreshDataSource();
                        }
                        else
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "şuanki işlemi kapsayan bir relase sisteme önceden girilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat")
                         , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Commas inside a Remark are replaced by spaces so the joined text can be split on commas
        /// again in QueryPopUp. Example: Remarks "DBL" and "A,B" give "DBL,A B".
        /// </summary>
        private void repositoryItemPopupContainerEdit3_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            var stB = new StringBuilder();
            var varmi = (oRoom.Where(r => r.Check == true)).ToList();
            foreach (var it in varmi)
            {
                stB.Append(it.Remark.Replace(",", " "));
                stB.Append(",");
            }
            e.Value = stB.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Restores the popup's checks from the cell text: all rooms are unchecked, then each
        /// comma-separated piece checks the room whose Remark equals it exactly. An empty cell
        /// leaves everything unchecked.
        /// </summary>
        private void repositoryItemPopupContainerEdit3_QueryPopUp(object sender, CancelEventArgs e)
        {
            if ((sender as PopupContainerEdit).EditValue != null)
            {
                var dPlii = (sender as PopupContainerEdit).EditValue.ToString().Split(',');
                if (dPlii.Length > 0)
                {
                    oRoom.ForEach(r => r.Check = false);
                }
                gridControl6.RefreshDataSource();
                foreach (var conMar in dPlii)
                {
                    var inde = oRoom.FindIndex(r => r.Remark == conMar);
                    if (inde > -1)
                    {
                        oRoom[inde].Check = true;
                    }
                }
            }
            else
            {
                oRoom.ForEach(r => r.Check = false);
                gridControl6.RefreshDataSource();
            }

        }

        /// <summary>
        /// An empty date cell converts to DateTime.MinValue (0001-01-01), which is read as missing.
        /// Messages are appended to ErrorText, so with both dates missing the begin column's error
        /// shows both texts.
        /// </summary>
        private void gridView14_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView14.ClearColumnErrors();
            var end = Convert.ToDateTime(gridView14.GetRowCellValue(e.RowHandle, colEndDate1));
            var begin = Convert.ToDateTime(gridView14.GetRowCellValue(e.RowHandle, colBeginDate1));

            if (end == new DateTime(0001, 1, 1))
            {
                e.ErrorText += "Bitiş tarihi Giriniz...\r\n";
                gridView14.SetColumnError(colEndDate1, e.ErrorText);
                e.Valid = false;
            }
            if (begin == new DateTime(0001, 1, 1))
            {
                e.ErrorText += "Başlangıc tarihi Giriniz...\r\n";
                gridView14.SetColumnError(colBeginDate1, e.ErrorText);
                e.Valid = false;
            }
        }

        private void gridView14_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error dialog and keeps the invalid row, and the
            // message box below shows ErrorText instead.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata")
                          , MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void gridView14_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // Fills in the focused new release with an empty room list, this offer's RecId and
            // State.New.
            var deger = (PacketRelease)gridView14.GetFocusedRow();
            if (deger != null)
            {

                deger.PacketReleaseRooms = new List<PacketReleaseRoom>();
                deger.PacketId = oSpo.RecId;
                deger.State = State.New;


                
            }
        }

        private void simpleButton12_Click_1(object sender, EventArgs e)
        {
            if (gridView14.RowCount > 0)
            {
                // Only non-negative handles are data rows. Group rows and the new-item row have
                // negative handles and are not deleted.
                if (gridView14.FocusedRowHandle >= 0)
                {
                    gridView14.DeleteRow(gridView14.FocusedRowHandle);
                }
            }
        }

        private void repositoryItemCheckEdit3_CheckedChanged(object sender, EventArgs e)
        {
            // Posts the edited check value into gridView15's row straight away.
            gridView15.CloseEditor();
        }

        /// <summary>
        /// Closes the popup of gridView14's active cell editor.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            (gridView14.ActiveEditor as PopupContainerEdit).ClosePopup();
        }

        private void gridView9_MouseDown(object sender, MouseEventArgs e)
        {
            SetPopupGrid(sender, e);
        }


        /// <summary>
        /// Reacts only to a right-click on a row. It stores the grid's name for SelectOrUncelect,
        /// focuses the clicked row and shows popupMenu2 at the cursor. Items 4 and 5 are shown
        /// normally, and only item 6 when isGolfTab is true.
        /// </summary>
        private void SetPopupGrid(object sender, MouseEventArgs e, bool isGolfTab = false)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (view == null) return;


            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

            // Check for right-click.
            if ((e.Button & MouseButtons.Right) != 0 && hitInfo.InRow)
            {
                grdName = view.Name;
                view.FocusedRowHandle = hitInfo.RowHandle;
                barButtonItem4.Visibility = BarItemVisibility.Always;
                barButtonItem5.Visibility = BarItemVisibility.Always;
                barButtonItem6.Visibility = BarItemVisibility.Never;
                if (isGolfTab)
                {
                    barButtonItem4.Visibility = BarItemVisibility.Never;
                    barButtonItem5.Visibility = BarItemVisibility.Never;
                    barButtonItem6.Visibility = BarItemVisibility.Always;
                }
                popupMenu2.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// The grid named in grdName picks the list: gridView9 for marketView, gridView19 for
        /// opView, gridView27 for operatorGroupView. Any other name changes nothing. Every row of
        /// the list gets val, and its grid is refreshed.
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


        /// <summary>
        /// Checks every row of the list tied to the last right-clicked grid; barButtonItem5 below
        /// unchecks them.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectOrUncelect(true);
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectOrUncelect(false);
        }

        public ProductType ProductType { get; set; }
    }
}
