/*
 * Applies two bulk date edits to the rows selected in gridView2, each only after the user
 * confirms: moving transfer dates and moving flight dates. The constructor binds the form's lookup
 * sources to lists held on BelteTixMain plus two lists fetched from the server, then calls
 * FlightSourceRefresh. DateChange turns the current filter controls into query arguments and then
 * works in one of two modes chosen by musteri: whole selected transfers, or only the passengers
 * selected in gridView3. Regular transfers are moved with ChangeReservationflight and re-fetched
 * into TransferInfoList, while only-transfer rows are loaded, edited per passenger and saved with
 * UpdateOnlyTransfer. FlightDateChange writes the new flight date onto each selected row and saves
 * it one row at a time.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using Sedna.Library.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraMap;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Binds every lookup binding source before the form is shown, so the grid editors have
        /// their value lists ready when the first data arrives.
        /// </summary>
        public TransferOperationList()
        {
            // Runs first, because the binding sources and controls assigned below are set up by
            // this call; setting DataSource before it would act on controls that are not ready
            // yet.
            InitializeComponent();

            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            Regionsource.DataSource = BelteTixMain.regionList;
            SubRegionSource.DataSource = BelteTixMain.SubregionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            // Fetched from the server on each construction rather than taken from a shared list,
            // and kept in a field as well as bound.
            ServiceTypeList = BelteTixMain.rClient.GetServiceTypeList();
            serviceTypeBindingSource.DataSource = ServiceTypeList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            vehicleCompanyBindingSource.DataSource = BelteTixMain.VehicleCompanyList;

            CountryList = BelteTixMain. CountryList;
            countryBindingSource.DataSource = CountryList;

            // Fetches the full route planning list again and keeps only entries with RouteType ==
            // 1; ToList makes the filter run once here, so the binding source holds a fixed list
            // rather than a query.
            BreakPointbindingSource.DataSource = BelteTixMain.rClient.GetRoutePlanningList().Where(p => p.RouteType == 1).ToList();
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;

            // Called only after all sources are bound.
            FlightSourceRefresh();
        }

        /// <summary>
        /// DateChange updates this list by RecId: it replaces entries, removes them or appends new
        /// ones, then refreshes gridControlVoucher1 so the grid shows the result.
        /// </summary>
        public List<TransferInfo> TransferInfoList = new List<TransferInfo>();
        List<int?> Araclar = new List<int?>();
        List<int> SelectedFlights = new List<int>();
        List<TransferInfo> Arr = new List<TransferInfo>();
        List<SednaColors> colorList = new List<SednaColors>();
        List<TransferInfo> Dep = new List<TransferInfo>();
        bool depar = false;
        byte Harf = 65;
        List<ExchangeRate> kurlar = new List<ExchangeRate>();
        /// <summary>
        /// Selects DateChange's mode: false moves whole transfers, true moves only the passengers
        /// selected in gridView3; DateChange sets it back to false after a confirmed change.
        /// </summary>
        bool musteri = false;
        List<FlightInfo> oInfo = new List<FlightInfo>();
        List<TransferInfo> olist = new List<TransferInfo>();
        CodeCaptioner oTool = new CodeCaptioner();
        List<ReservationDetailCustomer> rezCusList = new List<ReservationDetailCustomer>();
        List<ServiceType> ServiceTypeList = new List<ServiceType>();
        List<Country> CountryList = new List<Country>();
        public bool closePopUp = false;
        List<FenriroTourVehicle> FenriroTourvehicleList = new List<FenriroTourVehicle>();
        int updateflightId = 0;
        bool ucus = false;
        bool bulusma = false;
        int x = 3;
        List<string> sunWebIds = new List<string>();
        int y = 3;
        private DateTime pDate = new DateTime(1, 1, 1);
        private IContainer components = null;
        /// <summary>
        /// Moves the transfer date of the selected transfers, or of selected passengers, to
        /// dateedit's date. The filter values are collected first because every re-fetch of a
        /// changed record passes the same arguments as the list query. A selected row already
        /// assigned to a vehicle (TourVehicleId &gt; 0) stops the whole method with a message.
        /// </summary>
        public void DateChange(DevExpress.XtraEditors.DateEdit dateedit)
        {
            List<int> serviceTypeList = new List<int>();
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                serviceTypeList = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();

            }
            // Service types chosen in ServicelookUpEdit1; in passenger mode a non-empty list
            // filters the re-fetched records.
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
            DateTime res = new DateTime(1, 1, 1);
            // TransferType comes from the pair of radio groups. With radioGroup1 at 0,
            // ServisradioGroup2 index 1, 2 and 0 give 1, 3 and 5; with radioGroup1 at 1 they give
            // 2, 4 and 6. For example, 1 and 2 give 4. Any other combination keeps the starting
            // value 1.
            byte TransferType = 1;
            if (radioGroup1.SelectedIndex == 0)
            {
                if (ServisradioGroup2.SelectedIndex == 1) TransferType = 1;
                if (ServisradioGroup2.SelectedIndex == 2) TransferType = 3;
                if (ServisradioGroup2.SelectedIndex == 0) TransferType = 5;
            }

            if (radioGroup1.SelectedIndex == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1) TransferType = 2;
                if (ServisradioGroup2.SelectedIndex == 2) TransferType = 4;
                if (ServisradioGroup2.SelectedIndex == 0) TransferType = 6;
            }

            // subregionId and regionId stay 0 in this method and are passed to every re-fetch
            // unchanged.
            int countryId = Convert.ToInt32(OperatorLookup.EditValue);
            int subregionId = 0;
            int regionId = 0;
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            string Operatorler = "";
            byte OnlyTransfer = 0;
            // Combo index 0, 1 and 2 map to 1, 2 and 3; with no selection OnlyTransfer stays 0.
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0) OnlyTransfer = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1) OnlyTransfer = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) OnlyTransfer = 3;

            // When searchLookUpEdit1 gives no vehicle type, the value from lookUpEdit2 is used and
            // made negative, so the sign shows which control supplied it. For example, 7 from
            // lookUpEdit2 is sent as -7, and 0 stays 0.
            int VehicleTypeId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            if (VehicleTypeId == 0)
            {
                VehicleTypeId = Convert.ToInt32(lookUpEdit2.EditValue);

                if (VehicleTypeId > 0) VehicleTypeId *= -1;
            }
            // Builds a comma-separated list of the RecIds of the operators in the chosen market;
            // operators 3 and 8 give "3,8". With no market chosen, Operatorler stays empty.
            if (MarketId != 0)
            {
                List<int> Or = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                Or.ForEach(p =>
                {
                    Operatorler += p + ",";
                });
                Operatorler = Operatorler.TrimEnd(',');
            }
            // With no date chosen, or if the user answers No, nothing is changed, but the focus,
            // popup and read-only steps at the end still run.
            if (dateedit.EditValue != null)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Transfer Tarihi Değiştirilecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // The same direction index is passed to GetTransferCustomers in both modes.
                    int ci = Convert.ToInt32(radioGroup1.SelectedIndex);
                    // Whole-transfer mode, first pass: regular transfers (OnlyTansfer null or 0).
                    // Every selected row is checked and collected before the server call, so a row
                    // on a vehicle returns before anything is sent.
                    if (!musteri)
                    {
                        var iki = gridView2.GetSelectedRows();
                        List<TransferOperationInfo> tsucik = new List<TransferOperationInfo>();
                        foreach (int row in iki)
                        {
                            var detay = (TransferInfo)gridView2.GetRow(row);
                            if (detay != null)
                            {
                                if (detay.TourVehicleId > 0)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Önce Mevcut Kaydı Araçtan Çıkarınız"));
                                    return;
                                }
                            }
                            // GetValueOrDefault treats a null OnlyTansfer as 0, so such rows count
                            // as regular transfers. Each customer the server returns becomes one
                            // TransferOperationInfo, with its Sira as RecId and the transfer's
                            // hotel and operator.
                            if (detay != null && detay.OnlyTansfer.GetValueOrDefault() == 0)
                            {
                                detay.CustomerDetail = new List<TransferCustomers>();
                                var cusToplam = BelteTixMain.rClient.GetTransferCustomers(detay.RecId, ci);
                                if (cusToplam != null)
                                {
                                    foreach (var item in cusToplam)
                                    {
                                        TransferOperationInfo torder = new TransferOperationInfo();
                                        torder.HotelId = detay.HotelId.Value;
                                        torder.OperatorId = detay.OperatorId;
                                        torder.RecId = item.Sira;
                                        tsucik.Add(torder);

                                    }
                                }
                            }
                        }
                        // 1 for radioGroup1 index 0 (or any index other than 1), 2 for index 1;
                        // passed to ChangeReservationflight as the direction.
                        byte xyz = 1;
                        if (radioGroup1.SelectedIndex == 1)
                        {
                            xyz = 2;
                        }

                        // The server returns the ids of the transfer records affected by the move;
                        // each id is merged back into TransferInfoList.
                        List<int> ids = BelteTixMain.rClient.ChangeReservationflight(tsucik, xyz, 0, dateedit.DateTime);
                        foreach (var item in ids)
                        {
                            // -1 means the id is not in the list yet, for example a record created
                            // by the move, so it is fetched and appended instead.
                            int index = TransferInfoList.FindIndex(p => p.RecId == item);
                            if (index != -1)
                            {
                                // Fetches the record by its id (item) with a 1900–2099 date range
                                // and the current filter arguments; FirstOrDefault takes the first
                                // match or null.
                                var detay = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 01, 01), new DateTime(2099, 12, 31), 0, "", TransferType, 0, 0, 0, res, item, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), countryId, subregionId, regionId, Operatorler, DateTime.Today, OnlyTransfer, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), VehicleTypeId, 0, 0, -1, 0, false).FirstOrDefault();
                                if (detay != null)
                                {
                                    TransferInfoList[index] = detay;
                                }
                                else
                                {
                                    // When the re-fetch returns nothing, the entry is dropped from
                                    // the list instead of keeping stale data.
                                    TransferInfoList.RemoveAt(index);
                                }
                            }
                            else
                            {
                                var detay = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 01, 01), new DateTime(2099, 12, 31), 0, "", TransferType, 0, 0, 0, res, item, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), countryId, subregionId, regionId, Operatorler, DateTime.Today, OnlyTransfer, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), VehicleTypeId, 0, 0, -1, 0, false).FirstOrDefault();
                                if (detay != null)
                                {
                                    TransferInfoList.Add(detay);
                                }
                            }
                        }
                        // Refreshed once, after all ids have been merged.
                        gridControlVoucher1.RefreshDataSource();
                    }
                    // Whole-transfer mode, second pass: only-transfer rows (OnlyTansfer == 1).
                    // These rows are saved per only-transfer record instead of through
                    // ChangeReservationflight.
                    if (!musteri)
                    {
                        var iki = gridView2.GetSelectedRows();
                        List<TransferOperationInfo> tsucik = new List<TransferOperationInfo>();
                        foreach (int row in iki)
                        {
                            var detay = (TransferInfo)gridView2.GetRow(row);
                            if (detay != null)
                            {
                                if (detay.TourVehicleId > 0)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Önce Mevcut Kaydı Araçtan Çıkarınız"));
                                    return;
                                }
                            }
                            if (detay != null && detay.OnlyTansfer == 1)
                            {
                                // GroupBy on the id itself removes duplicates, so each
                                // only-transfer is loaded and saved once; ids 5, 5, 9 become 5, 9.
                                List<int> otransferid = BelteTixMain.rClient.GetOnlyTransferId(detay.RecId, radioGroup1.SelectedIndex).GroupBy(p => p).Select(c => c.Key).ToList();
                                foreach (var ot in otransferid)
                                {
                                    BelteTix.Data.OnlyTransfer o = BelteTixMain.rClient.GetOnlyTransferService1(ot);
                                    // The customer list is kept as loaded, or replaced with an
                                    // empty one when missing, so the FindIndex calls below can
                                    // match the transfer's passengers.
                                    o.OnlyTransferCustomers = o.OnlyTransferCustomers ?? new List<OnlyTransferCustomer>();
                                    var cusToplam = BelteTixMain.rClient.GetTransferCustomers(detay.RecId, ci);
                                    // Direction 0 writes ArrTransferDate on each customer whose
                                    // RecId matches a returned Sira; customers with no match are
                                    // left unchanged.
                                    if (radioGroup1.SelectedIndex == 0)
                                        foreach (var item in cusToplam)
                                        {
                                            if (item != null)
                                            {
                                                int incd = o.OnlyTransferCustomers.FindIndex(p => p.RecId == item.Sira);
                                                if (incd != -1)
                                                {
                                                    o.State = BelteTix.Data.State.Update;
                                                    o.OnlyTransferCustomers[incd].State = BelteTix.Data.State.Update;
                                                    o.OnlyTransferCustomers[incd].ArrTransferDate = dateedit.DateTime;
                                                }
                                            }
                                        }
                                    // Direction 1 writes DepTransferDate in the same way.
                                    if (radioGroup1.SelectedIndex == 1)
                                        foreach (var item in cusToplam)
                                        {
                                            if (item != null)
                                            {
                                                int incd = o.OnlyTransferCustomers.FindIndex(p => p.RecId == item.Sira);
                                                if (incd != -1)
                                                {
                                                    o.State = BelteTix.Data.State.Update;
                                                    o.OnlyTransferCustomers[incd].State = BelteTix.Data.State.Update;
                                                    o.OnlyTransferCustomers[incd].DepTransferDate = dateedit.DateTime;
                                                }
                                            }
                                        }
                                    // Saved only when at least one customer matched, since State
                                    // is set to Update only inside a match.
                                    if (o.State == BelteTix.Data.State.Update)
                                    {
                                        returnMessage rur = BelteTixMain.rClient.UpdateOnlyTransfer(o);
                                        // A non-zero ErrorType shows the server message and leaves
                                        // the method; only-transfers not yet handled are skipped,
                                        // and so are the button click and the end steps.
                                        if (rur.ErrorType != 0)
                                        {
                                            MessageBox.Show(rur.Message);
                                            gridView2.Focus();
                                            return;
                                        }
                                    }
                                }
                                // Clicked once for each only-transfer row, after all of that row's
                                // only-transfers are saved.
                                simpleButton1.PerformClick();
                            }
                        }
                    }

                    // Passenger mode: the passengers selected in gridView3 (iki) are applied to
                    // every transfer selected in gridView2 (dort).
                    if (musteri)
                    {

                        var iki = gridView3.GetSelectedRows();
                        var dort = gridView2.GetSelectedRows();
                        foreach (int xx in dort)
                        {
                            // The row is read through the focused row, so each selected transfer
                            // becomes focused in turn while the loop runs.
                            gridView2.FocusedRowHandle = xx;
                            TransferInfo d = (TransferInfo)gridView2.GetFocusedRow();
                            if (d != null)
                            {
                                if (d.TourVehicleId > 0)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Önce Mevcut Kaydı Araçtan Çıkarınız"));
                                    return;
                                }
                            }

                            // Only-transfer rows: customers are matched against the selected
                            // gridView3 rows by Sira, not against the server's customer list.
                            if (d != null)
                                if (d.OnlyTansfer == 1)
                                {
                                    List<int> otransferid = BelteTixMain.rClient.GetOnlyTransferId(d.RecId, radioGroup1.SelectedIndex).GroupBy(p => p).Select(c => c.Key).ToList();
                                    foreach (var ot in otransferid)
                                    {
                                        BelteTix.Data.OnlyTransfer o = BelteTixMain.rClient.GetOnlyTransferService1(ot);
                                        // Direction 0 moves the arrival date, direction 1 the
                                        // departure date, for each matched customer.
                                        if (radioGroup1.SelectedIndex == 0)
                                            foreach (int item in iki)
                                            {
                                                var cusgrid = (TransferCustomers)gridView3.GetRow(item);
                                                if (cusgrid != null)
                                                {
                                                    int b = o.OnlyTransferCustomers.FindIndex(p => p.RecId == cusgrid.Sira);
                                                    if (b != -1)
                                                    {
                                                        o.State = BelteTix.Data.State.Update;
                                                        o.OnlyTransferCustomers[b].State = BelteTix.Data.State.Update;
                                                        o.OnlyTransferCustomers[b].ArrTransferDate = dateedit.DateTime;
                                                    }
                                                }
                                            }
                                        if (radioGroup1.SelectedIndex == 1)
                                            foreach (int item in iki)
                                            {
                                                var cusgrid = (TransferCustomers)gridView3.GetRow(item);
                                                if (cusgrid != null)
                                                {
                                                    int b = o.OnlyTransferCustomers.FindIndex(p => p.RecId == cusgrid.Sira);
                                                    if (b != -1)
                                                    {
                                                        o.State = BelteTix.Data.State.Update;
                                                        o.OnlyTransferCustomers[b].State = BelteTix.Data.State.Update;
                                                        o.OnlyTransferCustomers[b].DepTransferDate = dateedit.DateTime;
                                                    }
                                                }
                                            }
                                        // As in whole-transfer mode, a record is saved only if a
                                        // passenger matched, and a server error ends the method.
                                        if (o.State == BelteTix.Data.State.Update)
                                        {
                                            returnMessage rur = BelteTixMain.rClient.UpdateOnlyTransfer(o);
                                            if (rur.ErrorType != 0)
                                            {
                                                MessageBox.Show(rur.Message);
                                                gridView2.Focus();
                                                return;
                                            }
                                        }

                                    }
                                    simpleButton1.PerformClick();
                        }

                                // Regular transfers in passenger mode; a null OnlyTansfer counts
                                // as regular.
                                if (d != null)
                                    if (d.OnlyTansfer == 0 || d.OnlyTansfer == null)
                                    {
                                        // Built from the selected passengers only, each carrying
                                        // the current transfer's operator and hotel.
                                        List<TransferOperationInfo> tsucik = new List<TransferOperationInfo>();
                                        foreach (var row in iki)
                                        {
                                            // A selected passenger row that returns null is
                                            // skipped.
                                            TransferCustomers onlyCus = (TransferCustomers)gridView3.GetRow(row);
                                            if (onlyCus == null) continue;

                                            TransferOperationInfo torder = new TransferOperationInfo();
                                            torder.RecId = onlyCus.Sira;
                                            torder.OperatorId = d.OperatorId;
                                            torder.HotelId = d.HotelId.Value;
                                            tsucik.Add(torder);
                                        }
                                        byte xyz = 1;
                                        if (radioGroup1.SelectedIndex == 1)
                                        {
                                            xyz = 2;
                                        }

                                        List<int> ids = BelteTixMain.rClient.ChangeReservationflight(tsucik, xyz, 0, dateedit.DateTime);
                                        foreach (var item in ids)
                                        {
                                            int index = TransferInfoList.FindIndex(p => p.RecId == item);
                                            if (index != -1)
                                            {
                                                // With service types chosen, a re-fetched record is
                                                // kept only if its ServiceType is in stypes; a null
                                                // ServiceType counts as 0. With stypes 2 and 5, a
                                                // record of type 3 is not kept and its entry is
                                                // removed.
                                                if (stypes.Count > 0)
                                                {
                                                    var detay = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 01, 01), new DateTime(2099, 12, 31), 0, "", TransferType, 0, 0, 0, res, item, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), countryId, subregionId, regionId, Operatorler, DateTime.Today, OnlyTransfer, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), VehicleTypeId, 0, 0, -1, 0, false).Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).FirstOrDefault();
                                                    if (detay != null)
                                                    {
                                                        TransferInfoList[index] = detay;
                                                    }
                                                    else
                                                    {
                                                        TransferInfoList.RemoveAt(index);
                                                    }
                                                }
                                                else
                                                {
                                                    var detay = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 01, 01), new DateTime(2099, 12, 31), 0, "", TransferType, 0, 0, 0, res, item, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), countryId, subregionId, regionId, Operatorler, DateTime.Today, OnlyTransfer, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), VehicleTypeId, 0, 0, -1, 0, false).FirstOrDefault();
                                                    if (detay != null)
                                                    {
                                                        TransferInfoList[index] = detay;
                                                    }
                                                    else
                                                    {
                                                        TransferInfoList.RemoveAt(index);
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // Ids not yet in the list are appended only if the
                                                // re-fetch, after the same service-type filter,
                                                // returns a record.
                                                if (stypes.Count > 0)
                                                {
                                                    var detay = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 01, 01), new DateTime(2099, 12, 31), 0, "", TransferType, 0, 0, 0, res, item, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), countryId, subregionId, regionId, Operatorler, DateTime.Today, OnlyTransfer, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), VehicleTypeId, 0, 0, -1, 0, false).Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).FirstOrDefault();
                                                    if (detay != null)
                                                    {
                                                        TransferInfoList.Add(detay);
                                                    }
                                                }
                                                else
                                                {
                                                    var detay = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 01, 01), new DateTime(2099, 12, 31), 0, "", TransferType, 0, 0, 0, res, item, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), countryId, subregionId, regionId, Operatorler, DateTime.Today, OnlyTransfer, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), VehicleTypeId, 0, 0, -1, 0, false).FirstOrDefault();
                                                    if (detay != null)
                                                    {
                                                        TransferInfoList.Add(detay);
                                                    }
                                                }
                                            }
                                        }
                                        // Refreshed once per regular transfer, after its ids have
                                        // been merged.
                                        gridControlVoucher1.RefreshDataSource();
                                    }
                            // Advances the focus after each selected transfer is handled.
                            gridView2.MoveNext();
                            }
                        }
                    
                    // Resets the mode only after a confirmed change, so the next call moves whole
                    // transfers unless musteri is set again.
                    musteri = false;
                    gridView2.MoveNext();
                }
            }
            // Reached after a cancel or a finished change, but not after any of the early returns
            // above.
            gridView2.Focus();
            MusteripopupContainerControl1.Hide();
            readonlyyap(true);
        }

        /// <summary>
        /// Sets the flight date on every selected gridView2 row to dateedit's date after
        /// confirmation. Unlike DateChange, it does not check vehicle assignment and does not
        /// re-fetch anything.
        /// </summary>
        public void FlightDateChange(DevExpress.XtraEditors.DateEdit dateedit)
        {
            if (dateedit.EditValue != null)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Uçak Tarihi Değiştirilecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // The new date is written onto each row object in place, then sent to the
                    // server one row at a time; null rows are skipped.
                    var iki = gridView2.GetSelectedRows();
                    foreach (int row in iki)
                    {
                        var detay = (TransferInfo)gridView2.GetRow(row);
                        if (detay == null) continue;
                        detay.FlightDate = dateedit.DateTime;
                        var m = BelteTixMain.rClient.UpdateTransferInfoFlightDate(detay);
                    }
                    // One refresh after all rows, so the grid shows the changed flight dates.
                    gridControlVoucher1.RefreshDataSource();
                }
            }
        }
    }
}
