/*
 * The form loads an operator's cross-definition mappings (hotels, boards, room types, regions and
 * related lists) and lets the user edit them in grids. On load it passes the group captions
 * through kelimeKontrol, and for type 13 it may fill the SourceHotels, SourceBoards and
 * SourceRooms lists from a contract service. It also hides layout parts depending on IsTicket. The
 * list button fetches the definitions from rClient, turns null lists into empty ones, can narrow
 * them to hotels of a chosen main region, and loads room types for the hotels involved. The grid
 * handlers seed new rows with the operator, the working period dates and the CrossType set by that
 * button. They mark edited rows for update and copy a chosen source record's Name into the
 * operator code.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations.Configs;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.WebSockets;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using BelteTix.Integrations;
using BelteTix.Integrations.Services;
namespace BelteTix
{
    public partial class CrossDefination : XtraForm
    {
        private void CrossDefination_Load(object sender, EventArgs e)
        {
            // Each caption is passed with the form's Name to kelimeKontrol and replaced by what it
            // returns.
            layoutControlGroup2.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup2.Text);
            layoutControlGroup4.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup4.Text);
            layoutControlGroup5.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup5.Text);
            layoutControlGroup6.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup6.Text);
            layoutControlGroup7.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup7.Text);
            layoutControlGroup8.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup8.Text);
            layoutControlGroup9.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup9.Text);
            layoutControlGroup10.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup10.Text);
            layoutControlGroup11.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup11.Text);
            layoutControlGroup12.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup12.Text);
            layoutControlGroup13.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup13.Text);
            layoutControlGroup14.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup14.Text);

            // Contract code lists load only for type 13 when an integration user has configs and
            // permission for this operator. Only the first config is checked, and its Config text
            // must contain "DataSource": it holds the contract database's connection values as JSON.
            if (MainObject != null && MainObject.Type == 13)
            {
                // Takes the first integration user that has at least one service config and a
                // permission whose OperatorId equals the main object's OperatorRecId; it is null
                // when none matches.
                var user = BelteTixMain.IntegrationUsers.FirstOrDefault(r=>r.IntegrationServiceConfigs.Any() && r.IntegrationOperatorPermissions.Any(s=>s.OperatorId == MainObject.OperatorRecId));
                if (user != null)
                {
                    // Each config is mapped to an IntegrationConfig, with a null OperatorId
                    // becoming 0, but only the first result is used below.
                    var ff = user.IntegrationServiceConfigs.Select(r => new IntegrationConfig
                    {
                        BaseUrl = r.Address, Username = r.Username, Password = r.Password,
                        AppName = r.Name, Config = r.Config, OperatorId = r.OperatorId.GetValueOrDefault(), ConfiqId = r.IntegrationUser.RecId,
                        Email = r.IntegrationUser.Email, Description = r.IntegrationUser.Description1, FilePath = r.IntegrationUser.FilePath,
                        FileUrl = r.IntegrationUser.FileUrl
                    }).ToList();
                    var configs = ff.FirstOrDefault();
                    if (configs != null && !string.IsNullOrEmpty(configs.Config) && configs.Config.Contains("DataSource"))
                    {
                        // The service is kept in the service field, and each list goes both to a
                        // Source field and to a binding source. The SourceHotels and SourceBoards
                        // fields are read later by the CellValueChanged handlers; when this branch
                        // does not run, they are not assigned here.
                        var config = Newtonsoft.Json.JsonConvert.DeserializeObject<ZenbeTorIntegrationConfig>(configs.Config);
                        service = new ZenbeTorContractService(config);
                        HotelCrossSource.DataSource = SourceHotels = service.GetHotels();
                        BoardCrossSource.DataSource = SourceBoards = service.GetBoards();
                        RoomCrossSource.DataSource = SourceRooms = service.GetRooms();
                    }
                }
            }
            
            if (IsOnlyTransfer)
            {
                OperatorlookUpEdit2.EditValue = MainOperatorId;
            }

            // Ticket mode hides two items and six groups and preselects the main operator; the
            // other mode hides groups 12 and 13 instead.
            if (IsTicket)
            {
                layoutControlItem2.Visibility = LayoutVisibility.Never;
                layoutControlItem3.Visibility = LayoutVisibility.Never;
                
                layoutControlGroup4.Visibility = LayoutVisibility.Never;
                layoutControlGroup5.Visibility = LayoutVisibility.Never;
                layoutControlGroup6.Visibility = LayoutVisibility.Never;
                layoutControlGroup7.Visibility = LayoutVisibility.Never;
                layoutControlGroup8.Visibility = LayoutVisibility.Never;
                layoutControlGroup10.Visibility = LayoutVisibility.Never;

                OperatorlookUpEdit2.EditValue = MainOperatorId;
            }
            else
            {
                layoutControlGroup13.Visibility = LayoutVisibility.Never;
                layoutControlGroup13.Visibility = LayoutVisibility.Never;
                layoutControlGroup12.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Loads the cross definitions for the selected operator, optionally limited to the hotels
        /// of the main region picked in searchLookUpEdit1.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // An empty region selection becomes 0, so Convert.ToInt32 succeeds and 0 means no
            // region filter.
            if (Convert.ToString(searchLookUpEdit1.EditValue)=="")
            {
                searchLookUpEdit1.EditValue = 0;
            }
            int BolgeId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            List<int> Ids = new List<int>();
            // Chain from main region to regions to hotels: for example, main region 5, whose
            // regions are 12 and 13, gives every hotel whose Region is 12 or 13. If no hotel
            // matches, Ids stays empty and the filter below is skipped, so all rows are shown.
            if (BolgeId >0)
            {
                 var bgId= BelteTixMain.MainregionList.Where(p => p.RecId ==BolgeId).Select(c => c.RecId).ToList();
                var region = BelteTixMain.regionList.Where(p => bgId.Contains(p.MainRegionId)).ToList().Select(c => c.RecId).ToList();
                Ids = BelteTixMain.hotelList.Where(p => region.Contains(p.Region)).ToList().Select(c => c.RecId).ToList();
            }
           

            // The wait form opened here is closed on every path below: on the operator error, on
            // success and in the catch.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            if (string.IsNullOrEmpty(Convert.ToString(OperatorlookUpEdit2.EditValue)))
            {
                OperatorlookUpEdit2.EditValue = 0;
            }



           

            int mainOperator = Convert.ToInt32(OperatorlookUpEdit2.EditValue);
            int oldOperator = 0;

            // Operator 0 is rejected only outside ticket mode; in ticket mode the request is sent
            // with operator 0.
            if (mainOperator == 0 && !IsTicket)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Operatör Seçiniz"));
               
            }
            else
            {


                try
                {
                    // CrossType is 0 normally and 1 in ticket mode; it is sent to the server and
                    // later copied into new hotel operator rows by gridView1_InitNewRow.
                    CrossType = 0;
                    if (IsTicket)
                    {
                        CrossType = 1;
                    }
                
                    // Only the first element of the returned list is used. An empty or null result
                    // makes the indexing throw, and the catch shows the exception message.
                    CrossDeffList = BelteTixMain.rClient.GetCrossDefList(0, mainOperator, oldOperator, CrossType);
                    // Null lists are replaced by empty ones so the LINQ calls below and the grid
                    // bindings have a list to work on.
                    if (CrossDeffList[0].CrossRegionList == null) CrossDeffList[0].CrossRegionList = new List<CrossRegion>();
                    if (CrossDeffList[0].CrossHotelOperatorList == null) CrossDeffList[0].CrossHotelOperatorList = new List<CrossHotelOperator>();
                    if (CrossDeffList[0].CrossRoomTypeList == null) CrossDeffList[0].CrossRoomTypeList = new List<CrossRoomType>();
                    if (CrossDeffList[0].CrossSeasonList == null) CrossDeffList[0].CrossSeasonList = new List<CrossSeason>();
                    if (CrossDeffList[0].CrossCurrencyList == null) CrossDeffList[0].CrossCurrencyList = new List<CrossCurrency>();
                    if (CrossDeffList[0].CrossGuideList == null) CrossDeffList[0].CrossGuideList = new List<CrossGuide>();
                    if (CrossDeffList[0].CrossTourList == null) CrossDeffList[0].CrossTourList = new List<CrossTour>();
                    if (Ids.Count >0)
                    {
                        // Boards and hotel operator rows are kept only when their HotelRecId is in
                        // Ids, while room types are matched on OperatorGroupId against the same
                        // ids. A null list becomes an empty one.
                        CrossDeffList[0].CrossBoardList = CrossDeffList[0].CrossBoardList == null ? CrossDeffList[0].CrossBoardList=new List<CrossBoard>(): CrossDeffList[0].CrossBoardList.Where(p => Ids.Contains(p.HotelRecId)).ToList();
                        CrossDeffList[0].CrossHotelOperatorList = CrossDeffList[0].CrossHotelOperatorList == null? CrossDeffList[0].CrossHotelOperatorList = new List<CrossHotelOperator>(): CrossDeffList[0].CrossHotelOperatorList.Where(p => Ids.Contains(p.HotelRecId)).ToList();
                        CrossDeffList[0].CrossRoomTypeList = CrossDeffList[0].CrossRoomTypeList == null? CrossDeffList[0].CrossRoomTypeList=new List<CrossRoomType>(): CrossDeffList[0].CrossRoomTypeList.Where(p => Ids.Contains(p.OperatorGroupId.GetValueOrDefault())).ToList();
                        if (CrossDeffList[0].CrossRegionList == null) CrossDeffList[0].CrossRegionList = new List<CrossRegion>();
                    }
                    // Room types without a HotelRoomType are dropped, because the grouping below
                    // and the cell editor handler read HotelRoomType.HotelId.
                    CrossDeffList[0].CrossRoomTypeList = CrossDeffList[0].CrossRoomTypeList.Where(p => p.HotelRoomType != null).ToList();
                    CrossDeffbindingSource1.DataSource = CrossDeffList;

                    List<int?> rt = new List<int?>();
                    // Gives the distinct hotel ids of the remaining room types: rows for hotels 7,
                    // 7 and 9 give [7, 9]. When there are none, HotelRoomTypeList is not reloaded
                    // and keeps its earlier value.
                    rt = CrossDeffList[0].CrossRoomTypeList.GroupBy(cl => new { HotelId = cl.HotelRoomType.HotelId })
                          .Select(g => new { HotelId = g.Key.HotelId }).ToList().Select(p => p.HotelId).ToList();
                    if (rt.Count > 0)
                    {
                        HotelRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelistAll(rt);
                        hotelRoomTypeBindingSource.DataSource = HotelRoomTypeList;
                    }
                    
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
                catch (Exception ex)
                {
                    // The message is shown before the wait form is closed, and CrossDeffList may
                    // already hold the new list if the failure came after the fetch.
                    XtraMessageBox.Show(ex.Message);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
                
            }
        }

        /// <summary>
        /// For the room type column, the focused row gets an editor bound only to its hotel's room
        /// types, and other rows get the editor listing all of them. A hotel's room types are
        /// fetched on first use and merged into HotelRoomTypeList.
        /// </summary>
        private void gridView3_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == colHotelRoomTypeRecId)
            {
                CrossRoomType oRow = (CrossRoomType)gridView3.GetRow(e.RowHandle);
                if (oRow == null)
                {
                    return;
                }

                if (e.RowHandle == gridView3.FocusedRowHandle)
                {
                    // A hotel id of 0 or null skips loading and leaves hotelRoomTypeBindingSource1
                    // as it was, but the focused row still gets repositoryItemGridLookUpEdit1.
                    if (oRow.HotelRoomType.HotelId.GetValueOrDefault() != 0)
                    {
                        // Reads HotelRoomTypeList, which is assigned by the list button only when
                        // at least one hotel id was found.
                        if (HotelRoomTypeList.Where(p => p.HotelId == oRow.HotelRoomType.HotelId).Count() == 0)
                        {
                            List<HotelRoomType> re = BelteTixMain.rClient.GetHotelRoomTypelist((int)oRow.HotelRoomType.HotelId);
                            foreach (var item in re)
                            {
                                // Only RecIds that are not already present are added, so fetching
                                // the same hotel's types again adds no duplicates.
                                HotelRoomType h = HotelRoomTypeList.Where(p => p.RecId == item.RecId).FirstOrDefault();
                                if (h == null)
                                {
                                    HotelRoomTypeList.Add(item);
                                }


                            }

                        }
                        // The full list is rebound, and the focused-row editor gets a filtered
                        // copy holding only this hotel's types.
                        hotelRoomTypeBindingSource.DataSource = HotelRoomTypeList;
                        hotelRoomTypeBindingSource1.DataSource = HotelRoomTypeList.Where(p => p.HotelId == oRow.HotelRoomType.HotelId).ToList();
                    }
                    e.RepositoryItem = repositoryItemGridLookUpEdit1;
                }
                else
                {
                    e.RepositoryItem = AllrepositoryItemGridLookUpEdit2;
                }
            }
        }

        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // A new hotel operator row starts in Create state with RecId 0, the selected operator,
            // season 0, and both the stay dates and the sales dates set to the working period.
            CrossHotelOperator cross = (CrossHotelOperator)gridView1.GetRow(e.RowHandle);

            cross.State = State.Create;
            cross.RecId = 0;
            cross.OperatorRecId = Convert.ToInt32(OperatorlookUpEdit2.EditValue);
            cross.Season = 0;
            cross.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            cross.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            cross.SalesBegin = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            cross.SalesEnd = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            cross.CrossType = CrossType;
        }

        private void gridView3_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            CrossRoomType cross = (CrossRoomType)gridView3.GetRow(e.RowHandle);
            // HotelRoomType is created if missing, because the editor handler and the list filter
            // dereference it.
            if (cross.HotelRoomType == null)
            {
                cross.HotelRoomType = new HotelRoomType();
            }
            cross.State = State.Create;
            cross.RecId = 0;
            cross.OperatorRecId = Convert.ToInt32(OperatorlookUpEdit2.EditValue);
            cross.Season = 0;
            cross.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            cross.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            cross.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            cross.SalesBegin = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            cross.SalesEnd = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
        }

        private void gridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Board rows are seeded the same way as hotel operator rows, without setting
            // CrossType.
            CrossBoard cross = (CrossBoard)gridView2.GetRow(e.RowHandle);

            cross.State = State.Create;
            cross.RecId = 0;
            cross.OperatorRecId = Convert.ToInt32(OperatorlookUpEdit2.EditValue);
            cross.Season = 0;
            cross.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            cross.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            cross.SalesBegin = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            cross.SalesEnd = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var cross = (CrossHotelOperator)gridView1.GetRow(e.RowHandle);
            // Rows in Create state keep that state, so a new row that is edited is still treated
            // as new rather than as an update.
            if (cross.State != State.Create)
            {
                cross.State = State.Update;
            }

            // When SourceId is edited, it is parsed as an int, and a positive id copies the
            // matching source hotel's Name into OperatorHotelCode. If nothing matches, the code is
            // unchanged. A non-numeric SourceId makes Convert.ToInt32 throw, and there is no catch
            // in this handler.
            if (e.Column == colSourceId && !string.IsNullOrEmpty(cross.SourceId))
            {
                int id = Convert.ToInt32(cross.SourceId);
                if (id > 0)
                {
                    var s = SourceHotels.FirstOrDefault(r => r.Id == id);
                    if (s != null) cross.OperatorHotelCode = s.Name;
                }
                   
            }
        }

        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var cross = (CrossBoard)gridView2.GetRow(e.RowHandle);
            // Any exception is swallowed by the empty catch: a non-numeric id, an unset
            // SourceBoards or no matching board. The state change has already happened by then,
            // and OperatorBoardCode stays unchanged.
            try
            {
                if (cross.State != State.Create)
                {
                    cross.State = State.Update;
                }

                if (e.Column == colSourceId1 && !string.IsNullOrEmpty(cross.SourceId))
                {
                    int id = Convert.ToInt32(cross.SourceId);
                    if (id > 0)
                    {
                        var s =SourceBoards.FirstOrDefault(r => r.Id == id);
                        // When no board has this id, s is null and the resulting exception ends in
                        // the empty catch.
                        cross.OperatorBoardCode = s.Name;
                    }
                }
            }
            catch
            {

            }
        }
    }
}
