/*
 * Lets the user act on the selected date cells of the quota grid: saving a salable-room count or
 * free-sale mark per cell, sending quota blockades, or building a stop-sale record for one
 * operator over the selected span. Two bar buttons open the salable-room panel, reset its input to
 * 0 and set FreeSale, clearing blokade; the panel's confirm handler reads those flags and the
 * selection, calls the remote client, then re-runs the search to reload the grid. Each grid column
 * whose field name is all digits stands for one day, parsed as two-digit day, month and year. The
 * createStop field, when true, turns off the prompts, past-date check and refresh in
 * createStopForOthers.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Helpers.StopSale;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.DXErrorProvider;
using BelteTix.Helpers;
using Renlator.Library;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Framework;
using Newtonsoft.Json;
using DevExpress.XtraBars;

namespace BelteTix.Reports
{
    public partial class QuotaControlForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds one ResStopSale for the chosen hotel and operator covering the selected room
        /// types between the first and last selected date columns, saves it through
        /// StopSaleService, and then asks the remote client to update salable rooms for that span.
        /// With createStop true it skips the past-date check, both confirmations, message boxes and
        /// the grid refresh.
        /// </summary>
        public void createStopForOthers()
        {
            List<GridCell> cells =bandedGridView1.GetSelectedCells().ToList();

            // Nothing is saved when no cell is selected.
            if (cells.Count() == 0) return;
            // Sorting by visible column position makes the first cell the earliest date column and
            // the last cell the latest, which the begin and end dates below rely on.
            cells = cells.OrderBy(p => p.Column.VisibleIndex).ToList();
            int RowHandle = -1;
            List<int> RoomTypeIdList = new List<int>();
            foreach (GridCell GC in cells)
            {
                // Because cells are sorted by column, rows can interleave; this check only skips
                // consecutive cells of the same row, and the Contains test below keeps each room
                // type id once.
                if (RowHandle == -1 || RowHandle != GC.RowHandle)//Sýra Deðiþir Ýse
                {
                    RowHandle = GC.RowHandle;
                    int RoomTypeId = Convert.ToInt32(bandedGridView1.GetRowCellValue(RowHandle, "RoomTypeId"));
                    if (!RoomTypeIdList.Contains(RoomTypeId))
                        RoomTypeIdList.Add(RoomTypeId);
                    string value = bandedGridView1.GetRowCellValue(RowHandle, GC.Column.FieldName).ToString();
                }
            }

            string BeginDate = cells.Select(p => p.Column.FieldName).First();

            // The field name holds six digits read as day (positions 0–1), month (2–3) and
            // two-digit year (4–5), with "20" put in front of the year.
            DateTime BD = new DateTime(Convert.ToInt32("20" + BeginDate.Substring(4, 2)), Convert.ToInt32(BeginDate.Substring(2, 2)), Convert.ToInt32(BeginDate.Substring(0, 2)));
            // A begin date before today is refused, but only when createStop is false.
            if (BD < DateTime.Today && !createStop)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Geçmiş tarihli stop girilemez"));
                return;
            }
            // Answering No to the confirmation ends the method before anything is built or saved.
            if (createStop == false && DevExpress.XtraEditors.XtraMessageBox.Show("Seçili tarihlere stop kaydedilsin mi?", BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            string EndDate = cells.Select(p => p.Column.FieldName).Last();

            DateTime ED = new DateTime(Convert.ToInt32("20" + EndDate.Substring(4, 2)), Convert.ToInt32(EndDate.Substring(2, 2)), Convert.ToInt32(EndDate.Substring(0, 2)));
            // This is null when the picked operator is not in operatorList. The method then
            // returns without saving.
            Operator OP = BelteTixMain.operatorList.Where(p => p.RecId == Convert.ToInt32(OperatorSearchLookUpEdit.EditValue)).FirstOrDefault();
            if (OP == null) return;
            // The stop is built in memory with State.Added on the parent and every child so that
            // SaveChanges treats all of them as new records.
            ResStopSale Stop = new ResStopSale();
            Stop.Active = 1;
            Stop.Authority = BelteTixMain.yetki("StopSale").FirstOrDefault().RecId;
            Stop.BeginDate = BD;
            Stop.DeclareDate = DateTime.Now;
            Stop.EndDate = ED;
            Stop.HotelId = Convert.ToInt32(HotelSearchLookUpEdit.EditValue);
            Stop.IsCheckinStop = false;
            Stop.MinStayDay = 0;
            // Each child below copies this same RecId into its StopSaleId, tying the children to
            // this parent before it is saved.
            Stop.RecId = int.MinValue;
            Stop.OnlineStatus = 0;
            Stop.RecordSource = 0;
            Stop.RoomNumber = 0;
            Stop.SaleRoomNumber = 0;
            Stop.RecordUser = BelteTixMain.bizimUser.UserCode;
            Stop.SaveDate = Stop.DeclareDate;
            Stop.State = State.Added;
            Stop.StopSaleMarkets = new List<StopSaleMarket>();
            Stop.StopSaleOperatorDifs = new List<StopSaleOperatorDif>();
            Stop.StopSaleOperatorLists = new List<StopSaleOperatorList>();
            Stop.StopSaleOperators = new List<StopSaleOperator>();
            Stop.StopSaleBoards = new List<StopSaleBoard>();
            // The chosen operator is written both into StopSaleOperators and into
            // StopSaleOperatorLists.
            StopSaleOperator OperatorList = new StopSaleOperator();
            OperatorList.State = State.Added;
            Stop.NucleusStatus = 1;
            OperatorList.OperatorId = OP.RecId;
            OperatorList.StopSaleId = Stop.RecId;
            Stop.StopSaleOperators.Add(OperatorList);

            StopSaleOperatorList OperatorGroupList = new StopSaleOperatorList();
            OperatorGroupList.State = State.Added;
            OperatorGroupList.OperatorId = OP.RecId;
            OperatorGroupList.StopSaleId = Stop.RecId;
            Stop.StopSaleOperatorLists.Add(OperatorGroupList);
            Stop.StopSaleOpGroups = new List<StopSaleOpGroup>();
            Stop.StopSaleRooms = new List<StopSaleRoom>();
            Stop.StopType = 0;

            StopSaleService ss = new StopSaleService();

            ss.MarketView = new List<OperatorView>();
            ss.OperatorGroupView = new List<OperatorView>();
            ss.OperatorView = new List<OperatorView>();
            ss.BoardView = new List<OperatorView>();
            // Every board the hotel reports for the begin date is passed to the service as
            // checked.
            List<Board> hBoards = BelteTixMain.rClient.GetHotelBoardList(Stop.HotelId.GetValueOrDefault(), BD);

            foreach (Board b in hBoards)
            {
                ss.BoardView.Add(new OperatorView() { Check = true, Code = b.Code, RecId = b.RecId });
            }



            // Only the chosen operator is listed, with its market and group ids defaulting to 0
            // when missing.
            ss.OperatorView.Add(new OperatorView() { Check = true, Code = OP.OperatorCode, RecId = OP.RecId, MarketId = OP.MarketId.GetValueOrDefault(), GroupId = OP.OperatorGroupId.GetValueOrDefault() });
            ss.HaricOperatorView = new List<OperatorView>();
            ss.RoomTypes = new List<RoomTypeHotelForStop>();
            ss.ActionType = islemTipi.Yeni;

            List<HotelRoomType> ht = BelteTixMain.rClient.GetHotelRoomTypelist(Stop.HotelId.GetValueOrDefault());
            // One StopSaleRoom with Accommodation 0 is added per distinct room type id collected
            // from the selected rows.
            foreach (int id in RoomTypeIdList)
            {
                StopSaleRoom Room = new StopSaleRoom();
                Room.RoomTypeId = id;
                Room.StopSaleId = Stop.RecId;
                Room.State = State.Added;
                Room.Accommodation = 0;
                Stop.StopSaleRooms.Add(Room);
            }
            // Every room type of the hotel is passed to the service; those with a matching
            // StopSaleRoom are checked and carry its accommodation details, the rest are unchecked
            // with an empty accommodation list.
            foreach (HotelRoomType oType in ht)
            {
                RoomTypeHotelForStop r = new RoomTypeHotelForStop();
                string ClassRoom = BelteTixMain.RoomTypeList.Where(cl => cl.RecId == oType.RoomTypeId).Select(cl => cl.Code).FirstOrDefault();
                StopSaleRoom Room = Stop.StopSaleRooms.Where(cl => cl.RoomTypeId == oType.RecId).FirstOrDefault();
                if (Room == null)
                {
                    r.Check = false;//Seçilidi Ýþareti Koyulacak
                    r.AccType = 0;//AccType Accommodation Stop larýn iliþkin gerekli Bilgiler
                    r.RoomRemark = oType.Remark;
                    r.RecId = oType.RecId;
                    r.Code = ClassRoom;
                    r.Accommodation = new List<AccommodationForStop>();
                    r.AccommodationType = string.Empty;
                }
                else
                {
                    r.Check = true;//Seçilidi Ýþareti Koyulacak
                    r.AccType = Room.Accommodation.GetValueOrDefault();//AccType Accommodation Stop larýn iliþkin gerekli Bilgiler
                    r.RecId = oType.RecId;
                    r.Code = ClassRoom;
                    r.RoomRemark = oType.Remark;
                    r.AccommodationType = string.Empty;
                    Room.StopSaleRoomAccAccomodations.ForEach(p => r.Accommodation.Add(new AccommodationForStop()
                    {
                        RecId = p.RecId,
                        Adult = p.Accomodation.Value,
                        RoomId = p.RoomId
                    }));
                    r.AccommodationType = string.Empty;
                    // For each adult type whose Adults value appears among the accommodations, its
                    // Remark is appended with a comma; remarks "A" and "B" give "A,B," and the
                    // TrimEnd below turns that into "A,B".
                    foreach (AdultType it in BelteTixMain.AdultTypeList)
                    {
                        if (r.Accommodation.Any(p => p.Adult == it.Adults))
                        {
                            r.AccommodationType += it.Remark + ",";
                        }
                    }
                    r.AccommodationType = r.AccommodationType.TrimEnd(',');
                }
                ss.RoomTypes.Add(r);
            }
            // The service raises this when stops already exist in the range; setting StopProsses
            // on a No answer halts the save, and when createStop is true no question is asked and
            // the save goes on.
            ss.StopSaleInformation += (m, obj) =>
            {
                if (createStop == false && DevExpress.XtraEditors.XtraMessageBox.Show("Tarihler Arasında Otele StopSale Girilmiş (" + m + ") Devam etmek istiyormusunuz?", BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    obj.StopProsses = true;
                }
            };
            // SaveChanges returns the errors and descriptions produced while saving the stop.
            NotificationForWeb resultDates = ss.SaveChanges(Stop);

            string WebMessageError = string.Empty;
            // Errors and descriptions are joined, one per line, into a single message that is
            // shown only when createStop is false.
            foreach (WebMessage Wm in resultDates.Errors) WebMessageError += Wm.Description + "\n";
            foreach (WebMessage Wm in resultDates.Descriptions) WebMessageError += Wm.Description + "\n";

            if (!string.IsNullOrEmpty(WebMessageError))
                if (createStop == false)
                    XtraMessageBox.Show(WebMessageError, BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            // This update runs whether or not the save returned messages, using the same dates,
            // hotel, operator and room type ids.
            BelteTixMain.rClient.UpdateStopSaleSalableRoomAfterStop(BD, ED, Convert.ToInt32(HotelSearchLookUpEdit.EditValue), OP.RecId, RoomTypeIdList);
            if (createStop == false)
                SearchButton.PerformClick();
        }

        /// <summary>
        /// Closes the salable-room panel without saving.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            panelControlSalableRoom.Visible = false;
        }

        /// <summary>
        /// Opens the panel for entering salable rooms, starting at 0, with free sale and blockade
        /// both off.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            panelControlSalableRoom.Visible = true;
            Txt_SalableRoom.EditValue = 0;
            Txt_SalableRoom.Focus();
            FreeSale = false;
            blokade = false;
        }

        /// <summary>
        /// Confirms the panel: with blokade set it sends one quota blockade per selected date cell,
        /// otherwise it saves a salable-room record per cell, then in both cases reloads the grid.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (blokade)
            {
                panelControlSalableRoom.Visible = false;
                // Only columns whose field name is made of digits are date columns, so cells in
                // other columns are left out.
                List<GridCell> cells = bandedGridView1.GetSelectedCells().Where(p => p.Column.FieldName.All(char.IsDigit)).ToList();
                if (cells.Count() == 0) return;

                // The wait form is opened only if not already showing, and later closed only if
                // showing.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                cells = cells.OrderBy(p => p.Column.VisibleIndex).ToList();
                List<QuotaOpenSaleObject> Blokade = new List<QuotaOpenSaleObject>();
                // Each selected cell becomes one QuotaOpenSaleObject for its row's room type and
                // its column's date, all carrying the same quota typed into the panel.
                foreach (GridCell GC in cells)
                {
                    QuotaOpenSaleObject q = new QuotaOpenSaleObject();
                    q.RoomTypeId = Convert.ToInt32(bandedGridView1.GetRowCellValue(GC.RowHandle, "RoomTypeId"));
                    q.HotelId = Convert.ToInt32(HotelSearchLookUpEdit.EditValue);
                    q.OperatorId = Convert.ToInt32(OperatorSearchLookUpEdit.EditValue);
                    string Date = GC.Column.FieldName;
                    q.OpenDate = new DateTime(Convert.ToInt32("20" + Date.Substring(4, 2)), Convert.ToInt32(Date.Substring(2, 2)), Convert.ToInt32(Date.Substring(0, 2)));
                    q.Quota = Convert.ToInt32(Txt_SalableRoom.Text);
                    Blokade.Add(q);
                }

                // All blockade entries go to the server in a single call.
                BelteTix.Framework.returnMessage rm = BelteTixMain.rClient.UpdateQuotaBlokade(Blokade);

                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                SearchButton.PerformClick();
            }
            else
            {
                panelControlSalableRoom.Visible = false;
                List<GridCell> cells = bandedGridView1.GetSelectedCells().Where(p => p.Column.FieldName.All(char.IsDigit)).ToList();
                if (cells.Count() == 0) return;
                cells = cells.OrderBy(p => p.Column.VisibleIndex).ToList();
                createStop = false;

                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                if (createStop == true)
                {
                    createStopForOthers();
                    string BeginDate = cells.Select(p => p.Column.FieldName).First();

                    DateTime BD = new DateTime(Convert.ToInt32("20" + BeginDate.Substring(4, 2)), Convert.ToInt32(BeginDate.Substring(2, 2)), Convert.ToInt32(BeginDate.Substring(0, 2)));

                    BeginDate = cells.Select(p => p.Column.FieldName).Last();
                    DateTime ED = new DateTime(Convert.ToInt32("20" + BeginDate.Substring(4, 2)), Convert.ToInt32(BeginDate.Substring(2, 2)), Convert.ToInt32(BeginDate.Substring(0, 2)));
                    string StopType = "";
                    if (searchLookUpEdit1.EditValue != null && !string.IsNullOrEmpty(searchLookUpEdit1.Text)) StopType = searchLookUpEdit1.EditValue.ToString();
                    int RoomTypeId = 0;
                    if (searchLookUpEdit3.EditValue != null && !string.IsNullOrEmpty(searchLookUpEdit3.Text)) RoomTypeId = Convert.ToInt32(searchLookUpEdit3.EditValue);
                    list = BelteTixMain.rClient.GetQuotaControlList(BD, ED, Convert.ToInt32(OperatorSearchLookUpEdit.EditValue), Convert.ToInt32(HotelSearchLookUpEdit.EditValue), BalonSelection.EditValue.ToString(), StopType, RoomTypeId);
                }
                this.Cursor = Cursors.WaitCursor;
                DateTime dtNow = DateTime.Now;
                List<int> ids = new List<int>();
                int failedCount = 0;
                foreach (GridCell GC in cells)
                {
                    try
                    {
                        // A cell shows two numbers separated by "/"; for "3/10" values[0] is "3",
                        // stored as ResRoom, and values[1] is "10", stored as Quota.
                        string Value = bandedGridView1.GetRowCellValue(GC.RowHandle, GC.Column.FieldName).ToString();
                        string[] values = Value.Split('/');
                        StopSaleSalableRoom ssr = new StopSaleSalableRoom();
                        ssr.State = State.Added;
                        ssr.HotelId = Convert.ToInt32(HotelSearchLookUpEdit.EditValue);
                        ssr.OperatorId = Convert.ToInt32(OperatorSearchLookUpEdit.EditValue);
                        ssr.Quota = Convert.ToInt32(values[1]);
                        // In free-sale mode ResRoom is not set; otherwise it comes from the cell's
                        // first number.
                        if (FreeSale)
                        {
                            ssr.FreeSale = true;
                            ssr.NucleusStatus = 1;
                        }
                        else
                        {
                            ssr.ResRoom = Convert.ToInt32(values[0]);
                            ssr.FreeSale = false;
                            ssr.NucleusStatus = 1;
                        }

                        ssr.RecordDate = dtNow;
                        ssr.RecordUser = BelteTixMain.bizimUser.UserCode;
                        ssr.SalableRoom = Convert.ToInt32(Txt_SalableRoom.EditValue);
                        string Date = GC.Column.FieldName;
                        ssr.SoldDate = new DateTime(Convert.ToInt32("20" + Date.Substring(4, 2)), Convert.ToInt32(Date.Substring(2, 2)), Convert.ToInt32(Date.Substring(0, 2)));
                        ssr.RoomTypeId = Convert.ToInt32(bandedGridView1.GetRowCellValue(GC.RowHandle, "RoomTypeId"));
                        // StopId is taken from the loaded quota list row with the same room type
                        // and date, or the default of isStop when no row matches.
                        ssr.StopId = list.Where(p => p.RoomTypeId == ssr.RoomTypeId && p.QuotaDate == ssr.SoldDate).Select(s => s.isStop).FirstOrDefault();
                        BelteTix.Framework.returnMessage sonuc = BelteTixMain.rClient.UpdateStopSaleSalableRoom(ssr);

                        // Only records the server accepts with ErrorType 0 have their ids kept for
                        // the follow-up update below.
                        if (sonuc.ErrorType == 0)
                        {
                            ids.Add(sonuc.RecId);
                        }
                    }
                    catch
                    {
                        // A cell that fails to parse or save is counted and skipped so the
                        // remaining cells are still processed.
                        failedCount++;
                        continue;
                    }
                }
                // The saved ids are sent once more with mode 1 for normal entries or mode 2 for
                // free-sale entries; nothing is sent when no cell succeeded.
                if (ids.Count() > 0 && !FreeSale) BelteTixMain.rClient.UpdateNucleusSalableRoom(ids, false, 1);
                if (ids.Count() > 0 && FreeSale) BelteTixMain.rClient.UpdateNucleusSalableRoom(ids, false, 2);
                // FreeSale is cleared so the next panel use starts in normal mode unless the
                // free-sale button sets it again.
                FreeSale = false;
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                this.Cursor = Cursors.Default;
                // The user is told how many cells failed, and the grid is reloaded either way.
                if (failedCount > 0)
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bazı hücreler kaydedilemedi") + ": " + failedCount, BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                SearchButton.PerformClick();
            }

        }

        /// <summary>
        /// On a new hotel, loads the hotel and binds its non-passive room types to bindingSource3,
        /// then clears searchLookUpEdit1.
        /// </summary>
        private void HotelSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // An empty or database-null value leaves the current room types untouched.
            if (HotelSearchLookUpEdit.EditValue != null && !Convert.IsDBNull(HotelSearchLookUpEdit.EditValue))
            {
                int HotelId = Convert.ToInt32(HotelSearchLookUpEdit.EditValue);

                // Ids of 0 or below are ignored and trigger no remote call.
                if (HotelId > 0)
                {
                    Hotel h = BelteTixMain.rClient.GetHotel(HotelId);
                    bindingSource3.DataSource = h.HotelRoomTypes.Where(p => p.Passive == false).ToList();

                    searchLookUpEdit1.Refresh();
                    searchLookUpEdit1.EditValue = null;
                }
            }
        }

        /// <summary>
        /// F5 repeats the search by clicking the search button.
        /// </summary>
        private void QuotaControlForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                SearchButton.PerformClick();
        }

        /// <summary>
        /// Asks the server to fetch the agency codes, showing the wait form during the call.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            BelteTix.Framework.returnMessage rm = BelteTixMain.rClient.GetNucleusAgencyCodes();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }



            // ErrorType 0 counts as success; any other value shows the message returned by the
            // server.
            if (rm.ErrorType == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("İşlem Başarılı!");
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(rm.Message);
            }
        }

        /// <summary>
        /// Opens the salable-room panel like barButtonItem5_ItemClick but with FreeSale set, so the
        /// confirm handler marks each cell as free sale.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            panelControlSalableRoom.Visible = true;
            Txt_SalableRoom.EditValue = 0;
            Txt_SalableRoom.Focus();
            FreeSale = true;
            blokade = false;
        }
    }

}
