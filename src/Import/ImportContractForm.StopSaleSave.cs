/*
 * Copies the stop sale focused in gv_StopSale from the source side (sourceStopSales, or client
 * when it is not cached) into a ResStopSale saved through BelteTixMain.rClient. Hotel, room and
 * board ids are translated through the form's definitionMatches list. SaveStopSale first checks
 * that the row is matched and that no target room type is mapped twice, then asks the user to
 * confirm. It records Sending, then Success or Failed, in the integration status table around the
 * save, and on success opens the saved stop for editing. The toolbar handler opens an already
 * transferred stop directly, and the lookup handler clears a search lookup editor when its Delete
 * button is pressed.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;
using System.Windows.Forms;
using BelteTix.WebApiClient;
using BelteTix.Integrations;
using DevExpress.XtraEditors.Repository;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        void SaveStopSale()
        {
            // The focused grid row drives the whole transfer, so with no focused row nothing
            // happens.
            StopSaleInfo sInfo = (StopSaleInfo)gv_StopSale.GetFocusedRow();

            if (sInfo == null)
                return;

            // Only rows whose IntegrationStatus is 1 go on, and the user gets a message from
            // kelimeKontrol.
            if (sInfo.IntegrationStatus != 1)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Çaprazlaması eksik"));
                return;
            }

            string errorStr = "";

            // The duplicate check only covers room matches whose parent is this row's hotel. For
            // example, three matches with MatchingIds 5, 5 and 7 give a count of 3 but only 2
            // distinct keys, so the error is raised and nothing is sent.
            List<DefinitionMatch> linkedRoom = definitionMatches.Where(p => p.MatchType == MatchType.Room && p.MatchingParentId == sInfo.HotelId).ToList();
            List<int> differentrooms = linkedRoom.GroupBy(p => p.MatchingId).Select(s => s.Key).ToList();
            if (linkedRoom.Count() > differentrooms.Count())
            {
                errorStr += "-" + sInfo.RecId + " nolu stop oda Çaprazlamalarında mükerrer oda tipi seçilmiş \r\n";
            }

            if (!string.IsNullOrEmpty(errorStr))
            {
                XtraMessageBox.Show(errorStr);
                return;
            }

            // Any answer other than No, including closing the dialog, continues the transfer.
            DialogResult result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçilen stop aktarılacak.Devam edilsin mi?"),
             "Dikkat", MessageBoxButtons.YesNo);

            if (result == DialogResult.No)
                return;

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }


            // The cached source list is tried first, and client.GetStopSale fetches the stop only
            // when the cache has no row with this RecId.
            ResStopSale sourceStop = sourceStopSales.Where(p => p.RecId == sInfo.RecId).FirstOrDefault();

            if (sourceStop == null)
                sourceStop = client.GetStopSale(sInfo.RecId);


            errorMessages = new List<returnMessage>();

            // The row is flagged as Sending before the save, and the status update after
            // UpdateStopSale returns always overwrites that flag with Success or Failed.
            ContractIntegrationRequest request = new ContractIntegrationRequest() { Contracts = new List<int> { sInfo.RecId }, SendStatus = PacketSendStatus.Sending, OperatorId = loginResponse.RecId };
            client.UpdateStopSaleIntStatusTable(request);

            // New rows get negative temporary ids counting up from int.MinValue, so they never
            // clash with saved positive ids. A new stop takes int.MinValue itself, which is why
            // the operator-row check below treats RecId <= 0 as new.
            int recordId = int.MinValue;

            List<Authority> authorityList = BelteTixMain.AuthorityList.Where(p => p.Code == "Genel").ToList();

            // FirstOrDefault yields 0 when the source hotel has no Hotel match, and only a new
            // stop receives this value.
            int hotelId = definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == sInfo.HotelId).Select(s => s.MatchingId).FirstOrDefault();


            // A target stop already linked to this source RecId is updated in place, and otherwise
            // a new one is built with empty child lists so that the Add calls below have lists to
            // append to.
            ResStopSale stop = BelteTixMain.rClient.GetStopSaleBySourceId(sInfo.RecId);

            if (stop != null)
            {
                stop.State = State.Updated;
                stop.UpdateDate = DateTime.Now;
                stop.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                stop = new ResStopSale();
                stop.State = State.Added;
                stop.Authority = authorityList.FirstOrDefault(r => r.FormName == "StopSale").RecId;
                stop.SourceId = sInfo.RecId;
                stop.HotelId = hotelId;
                stop.RecId = recordId;

                stop.StopSaleMarkets = new List<StopSaleMarket>();
                stop.StopSaleOperatorDifs = new List<StopSaleOperatorDif>();
                stop.StopSaleOperatorLists = new List<StopSaleOperatorList>();
                stop.StopSaleOperators = new List<StopSaleOperator>();
                stop.StopSaleOpGroups = new List<StopSaleOpGroup>();
                stop.StopSaleRooms = new List<StopSaleRoom>();
                stop.StopSaleBoards = new List<StopSaleBoard>();

                stop.RecordSource = 0;
            }

            // After this increment the child rows take ids from int.MinValue + 1 upward, leaving
            // int.MinValue to the new stop itself.
            recordId++;
            stop.Remark = sourceStop.Remark;
            stop.Active = sourceStop.Active;
            stop.Authority = sourceStop.Authority;
            stop.BeginDate = sourceStop.BeginDate;
            stop.Code1 = sourceStop.Code1;
            stop.Code2 = sourceStop.Code2;
            stop.Code3 = sourceStop.Code3;
            stop.DeclareDate = sourceStop.DeclareDate;
            stop.EndDate = sourceStop.EndDate;
            stop.IsCheckinStop = sourceStop.IsCheckinStop;
            stop.StopType = sourceStop.StopType;
            stop.Remark = sourceStop.Remark;


            stop.RoomNumber = sourceStop.RoomNumber;
            stop.RoomRemark = sourceStop.RoomRemark;
            stop.SaleRoomNumber = sourceStop.SaleRoomNumber;
            stop.SaveDate = sourceStop.SaveDate;
            foreach (StopSaleRoom item in sourceStop.StopSaleRooms)
            {

                // A source room type with no positive match maps to 0, and the lookup on the next
                // line then searches the target rooms for RoomTypeId 0.
                int roomId = definitionMatches.Where(p => p.MatchType == MatchType.Room
                && p.SourceId == item.RoomTypeId
                && p.MatchingId > 0).Select(s => s.MatchingId).FirstOrDefault();

                StopSaleRoom room = stop.StopSaleRooms.FirstOrDefault(r => r.RoomTypeId == roomId);
                if (room == null)
                {
                    room = new StopSaleRoom()
                    {
                        RecId = recordId,
                        State = State.Added,
                        RoomTypeId = roomId,
                        Accommodation = 0,
                        AccommodationRemark = ""
                    };
                }
                else
                {
                    // An existing room keeps its row, but every accommodation it already has is
                    // flagged Deleted, so after the save it holds only the accommodations copied
                    // from the source room.
                    room.State = State.Updated;
                    room.StopSaleRoomAccAccomodations.ForEach(r => r.State = State.Deleted);
                }
                recordId++;

                foreach (var roomAcc in item.StopSaleRoomAccAccomodations)
                {
                    StopSaleRoomAccAccomodation acc = new StopSaleRoomAccAccomodation
                    {
                        RecId = recordId,
                        State = State.Added,
                        Accomodation = roomAcc.Accomodation

                    };
                    room.StopSaleRoomAccAccomodations.Add(acc);
                }
                recordId++;

                // Updated rooms are already in stop.StopSaleRooms, so only newly created rooms are
                // appended here.
                if (room.State != State.Updated)
                    stop.StopSaleRooms.Add(room);
            }

            // Only a stop that has not been saved yet gets the form's operatorId as both an
            // operator row and an operator list row, and OperatorRemark holds that operator's
            // code. An updated stop keeps the operator rows it already has.
            if (stop.RecId <= 0)
            {
                StopSaleOperator stopOperator = new StopSaleOperator()
                {
                    RecId = recordId,
                    State = State.Added,
                    StopSaleId = stop.RecId,
                    OperatorId = operatorId
                };
                recordId++;
                StopSaleOperatorList stopOperatorList = new StopSaleOperatorList()
                {
                    RecId = recordId,
                    State = State.Added,
                    StopSaleId = stop.RecId,
                    OperatorId = operatorId
                };
                recordId++;
                stop.StopSaleOperators.Add(stopOperator);
                stop.StopSaleOperatorLists.Add(stopOperatorList);

                stop.OperatorRemark = BelteTixMain.operatorList.Where(p => p.RecId == operatorId).Select(s => s.OperatorCode).FirstOrDefault();
            }
            // Boards are fully replaced. Every existing board is flagged Deleted and BoardRemark
            // is rebuilt from the source boards.
            stop.StopSaleBoards.ForEach(r => r.State = State.Deleted);
            stop.BoardRemark = "";

            foreach (StopSaleBoard item in sourceStop.StopSaleBoards)
            {

                int boardId = definitionMatches.Where(p => p.MatchType == MatchType.Board
                && p.SourceId == item.BoardId
                && p.MatchingId > 0)
                                .Select(s => s.MatchingId).FirstOrDefault();

                StopSaleBoard board = new StopSaleBoard()
                {
                    State = State.Added,
                    BoardId = boardId,
                    StopId = stop.RecId
                };

                // Each mapped board code is appended with a trailing comma. For example, codes AI
                // and BB give "AI,BB,", and the TrimEnd below turns this into "AI,BB".
                stop.BoardRemark += BelteTixMain.BoardList.Where(p => p.RecId == boardId).Select(s => s.Code).FirstOrDefault() + ",";
                stop.StopSaleBoards.Add(board);

            }
            stop.BoardRemark = stop.BoardRemark.TrimEnd(',');

            // The whole object graph goes in one call, and each row's State flag (Added, Updated
            // or Deleted) tells the service what to do with it.
            returnMessage returnMessage = BelteTixMain.rClient.UpdateStopSale(stop);

            // The wait form is closed before any message box is shown, so the message is not
            // hidden behind it.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // A failed save shows the service's message and records Failed. Nothing on the grid
            // row changes.
            if (returnMessage.ErrorType != ErrorType.Success)
            {

                XtraMessageBox.Show(returnMessage.Message);
                request = new ContractIntegrationRequest() { Contracts = new List<int> { sInfo.RecId }, SendStatus = PacketSendStatus.Failed, OperatorId = loginResponse.RecId };


            }
            else
            {
                // Marks the grid row as transferred, so a repeated save passes the IntegrationStatus
                // check at the start of SaveStopSale.
                sInfo.IntegrationStatus = 1;
                sInfo.SourceId = sInfo.RecId;
                request = new ContractIntegrationRequest() { Contracts = new List<int> { sInfo.RecId }, SendStatus = PacketSendStatus.Success, OperatorId = loginResponse.RecId };

            }
            // This second status write replaces the Sending status written before the save.
            client.UpdateStopSaleIntStatusTable(request);

            // After a successful transfer, SecControl is asked about edit rights for the stop's
            // Authority. A non-empty remark is shown and the edit form stays closed, but the save
            // itself has already happened.
            if (returnMessage.ErrorType == ErrorType.Success)
            {
               string secRemark =BelteTixMain. SecControl("StopSale", stop.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (secRemark.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, secRemark), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                ResStopSaleEdit form = new ResStopSaleEdit();
                // The form opens on the RecId that UpdateStopSale returned, which for a new stop
                // is its saved id rather than the temporary negative one.
                form.Show(islemTipi.Duzeltme, returnMessage.RecId, this);
            }
        }
      
		/// <summary>
		/// Opens the local stop already created from the focused source row. If no stop has been
		/// transferred for that row, nothing happens.
		/// </summary>
		private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			StopSaleInfo sInfo = (StopSaleInfo)gv_StopSale.GetFocusedRow();
			if (sInfo == null) return;

            ResStopSale stop = BelteTixMain.rClient.GetStopSaleBySourceId(sInfo.RecId);
            if (stop != null)
            {
      
                // This is the same SecControl edit-rights check that SaveStopSale runs after a
                // successful save.
                string secRemark = BelteTixMain.SecControl("StopSale", stop.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (secRemark.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, secRemark), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
             

                ResStopSaleEdit form = new ResStopSaleEdit();
                form.Show(islemTipi.Duzeltme, stop.RecId, this);
            }
		}
        /// <summary>
        /// Only the Delete button clears the editor's value, and every other button kind is ignored
        /// here.
        /// </summary>
        private void sle_subregion_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((SearchLookUpEdit)sender).EditValue = null;

            }
        }
    }
}
