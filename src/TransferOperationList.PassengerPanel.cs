/*
 * Handles toolbar buttons of the transfer operation form for the passenger popup, vehicle
 * focusing, vehicle recalculation and grid export. The popup handler toggles
 * MusteripopupContainerControl1. When opening, it loads passengers for the selected or focused
 * gridView2 rows through BelteTixMain.rClient, adds display text from each row, numbers the
 * passengers and binds them to gridControlMusteri9; when closing, it only hides the popup.
 * Passenger lists for rows whose OnlyTansfer is not 1 are cached on the TransferInfo object, while
 * rows with OnlyTansfer == 1 are fetched again on every opening. barButtonItem14 reuses the popup
 * handler, and barButtonItem15 recalculates vehicles per selected transfer, stopping at the first
 * server error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Layout;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Toggles the passenger popup. Opening builds the passenger list and shows the popup over
        /// gridControlVoucher1. Closing only hides it and calls readonlyyap(true).
        /// </summary>
        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The popup's current visibility picks the direction: hidden means build and show,
            // visible means hide.
            if (MusteripopupContainerControl1.Visible == false)
            {
                // With two or more selected rows, the passengers of all of them are merged into
                // one list. With one or no selected row, the focused row is used instead.
                if (gridView2.GetSelectedRows().Count() > 1)
                {
                    // barButtonItem9 is shown only in the merged case; the single-row case below
                    // hides it.
                    barButtonItem9.Visibility = BarItemVisibility.Always;
                    // trf only holds the merged list. It is not a grid row, and nothing else on it
                    // is set.
                    TransferInfo trf = new TransferInfo();
                    trf.CustomerDetail = new List<TransferCustomers>();
                    // Passengers are appended transfer by transfer, in the order of this handle
                    // array.
                    int[] rowHandles = gridView2.GetSelectedRows();
                    for (var r = 0; r < rowHandles.Length; r++)
                    {
                        int x = rowHandles[r];
                        // Handles for which GetRow gives null are skipped, so they add no
                        // passengers.
                        TransferInfo transfer = (TransferInfo)(gridView2.GetRow(x));
                        if (transfer == null) continue;
                        // The region id comes from the transfer's HotelId in the cached hotel
                        // list. FirstOrDefault gives 0 when the hotel is not found, which leaves
                        // trRegin empty.
                        int regin = BelteTixMain.hotelList.Where(p => p.RecId == transfer.HotelId).Select(s => s.TransferRegion).FirstOrDefault();
                        string trRegin = "";
                        // Only a positive region id is looked up. If no region matches,
                        // FirstOrDefault leaves trRegin null.
                        if (regin > 0)
                        {
                            trRegin = BelteTixMain.regionList.Where(p => p.RecId == regin).Select(s => s.RegionName).FirstOrDefault();
                        }
                        // Par is the radioGroup1 index and is passed to the server calls
                        // unchanged. It also picks the terminal: 0 uses ToAirport, any other value
                        // uses FromAirport.
                        var Par = Convert.ToInt32(radioGroup1.SelectedIndex);

                        // A null row is skipped before the hotel lookup above, so transfer is set
                        // here.
                        if (transfer != null)
                        {
                            // Rows with OnlyTansfer == 1 are fetched again on every opening, and
                            // the new list replaces whatever was on the row. The popup therefore
                            // shows the server's records, not objects from an earlier opening.
                            if (transfer.OnlyTansfer == 1)
                            {
                                // This empty list is overwritten right after by the mapped server
                                // result.
                                if (transfer.CustomerDetail == null)
                                {
                                    transfer.CustomerDetail = new List<TransferCustomers>();
                                }
                                // The server records are mapped straight into TransferCustomers.
                                // Sira is read with .Value, so each record must carry a Sira
                                // value.
                                var Custo = BelteTixMain.rClient.GetOnlyTransferCustomers(transfer.RecId, Par);
                                // Both ReservationId and ReservationDetailId take OnlyTransferId,
                                // Seperate is fixed at 0 and OnlyTransfer is set. Hotels, remarks,
                                // plate and guide are copied as the grid's display text for this
                                // row handle. ETDSCode is looked up in CountryList by country id,
                                // using 0 when Country is null. The list keeps the server's order.
                                transfer.CustomerDetail = Custo.Select(cl => new TransferCustomers()
                                {
                                    Address1 = cl.Address1,
                                    Country = cl.Country,
                                    Address2 = cl.Address2,
                                    Age = cl.Age,
                                    BirthDate = cl.BirthDate,
                                    Code1 = cl.Code1,
                                    Code2 = cl.Code2,
                                    Code3 = cl.Code3,

                                    CustomerId = cl.CustomerId,
                                    Fax = cl.Fax,

                                    FirstName = cl.FirstName,
                                    LastName = cl.LastName,
                                    MobilPhone = cl.MobilPhone,

                                    PassNo = cl.PassNo,
                                    PassSerialNo = cl.PassSerialNo,
                                    Phone = cl.Phone,
                                    Seperate = 0,
                                    ReservationDetailId = cl.OnlyTransferId,
                                    Sira = cl.Sira.Value,

                                    TcNo = cl.TcNo,
                                    Titler = cl.Titler,
                                    TransferRemark = cl.TransferRemark,

                                    Voucher = cl.Voucher,
                                    ReservationId = cl.OnlyTransferId,
                                    ETDSCode = CountryList.Where(p => p.RecId == cl.Country.GetValueOrDefault()).Select(s => s.ETDSCode).FirstOrDefault(),
                                    Seat = cl.Seat,
                                    ExtraService = cl.ExtraService,
                                    VoucherRemark = cl.VoucherRemark,
                                    Operator = cl.Operator,
                                    TransferDate = transfer.TransferDate,

                                    Flight = transfer.FlightCode,

                                    DepHotel = gridView2.GetRowCellDisplayText(x, "FromHotelId").ToString(),
                                    ArrHotel = gridView2.GetRowCellDisplayText(x, "HotelId").ToString(),
                                    TransferType = gridView2.GetRowCellDisplayText(x, "ServiceType").ToString(),

                                    FlightTime = gridView2.GetRowCellDisplayText(x, "FlightTime").ToString(),

                                    OperationRemark = gridView2.GetRowCellDisplayText(x, "Remark").ToString(),

                                    GroupCode = gridView2.GetRowCellDisplayText(x, "GroupCode").ToString(),

                                    VehicleRemark = gridView2.GetRowCellDisplayText(x, "VehicleRemark").ToString(),

                                    Plate = gridView2.GetRowCellDisplayText(x, colPlate).ToString(),
                                    TrGuide = gridView2.GetRowCellDisplayText(x, colGuideName).ToString(),
                                    TrGuideCode = gridView2.GetRowCellDisplayText(x, colGuideCode).ToString(),
                                    IsCame = cl.IsCame,
                                    Comment = cl.Comment,
                                    IsCameDate = cl.IsCameDate,
                                    PhoneNumber = cl.PhoneNumber,
                                    NoShow = cl.NoShow,
                                    ArrTrfRegion = trRegin,
                                    FlightDate = transfer.FlightDate,
                                    Terminal = Par == 0 ? transfer.ToAirport : transfer.FromAirport,
                                    OnlyTransfer = true,
                                    CIPSend=cl.CIPSend

                                }).ToList();

                            }
                            else
                            {
                                // Other rows are fetched only while CustomerDetail is null. After
                                // the first opening the list stays on the TransferInfo object, and
                                // later openings reuse it, including any changes made to those
                                // passenger objects.
                                if (transfer.CustomerDetail == null)
                                {
                                    // The empty list is assigned before the call. If the server
                                    // returns null, the row keeps an empty list and is not queried
                                    // again on later openings.
                                    transfer.CustomerDetail = new List<TransferCustomers>();

                                    var Custo = BelteTixMain.rClient.GetTransferCustomers(transfer.RecId, Par);
                                    if (Custo != null)
                                    {
                                        // The mapping differs from the OnlyTansfer branch in a few
                                        // ways. Reservation ids, Seperate and orderno come from
                                        // the server record, and Seat, Flight, VoucherRemark and
                                        // OnlyTransfer are not set. The list is sorted by Sira.
                                        transfer.CustomerDetail = Custo.Select(cl => new TransferCustomers()
                                        {
                                            Address1 = cl.Address1,
                                            Address2 = cl.Address2,
                                            Country = cl.Country,
                                            Age = cl.Age,
                                            BirthDate = cl.BirthDate,
                                            Code1 = cl.Code1,
                                            Code2 = cl.Code2,
                                            Code3 = cl.Code3,
                                            orderno = cl.orderno,
                                            CustomerId = cl.CustomerId,
                                            Fax = cl.Fax,

                                            FirstName = cl.FirstName,
                                            LastName = cl.LastName,
                                            MobilPhone = cl.MobilPhone,

                                            PassNo = cl.PassNo,
                                            PassSerialNo = cl.PassSerialNo,
                                            Phone = cl.Phone,
                                            Seperate = cl.Seperate,
                                            Operator = cl.Operator,

                                            ReservationDetailId = cl.ReservationDetailId,
                                            Sira = cl.Sira,

                                            TcNo = cl.TcNo,
                                            Titler = cl.Titler,
                                            TransferRemark = cl.TransferRemark,

                                            TransferDate = transfer.TransferDate,

                                            Voucher = cl.Voucher,
                                            ReservationId = cl.ReservationId,
                                            ETDSCode = CountryList.Where(p => p.RecId == cl.Country.GetValueOrDefault()).Select(s => s.ETDSCode).FirstOrDefault(),

                                            TrGuideCode = gridView2.GetRowCellDisplayText(x, colGuideCode).ToString(),
                                            IsCame = cl.IsCame,
                                            DepHotel = gridView2.GetRowCellDisplayText(x, "FromHotelId").ToString(),
                                            ArrHotel = gridView2.GetRowCellDisplayText(x, "HotelId").ToString(),
                                            TransferType = gridView2.GetRowCellDisplayText(x, "ServiceType").ToString(),

                                            FlightTime = gridView2.GetRowCellDisplayText(x, "FlightTime").ToString(),

                                            OperationRemark = gridView2.GetRowCellDisplayText(x, "Remark").ToString(),

                                            GroupCode = gridView2.GetRowCellDisplayText(x, "GroupCode").ToString(),

                                            VehicleRemark = gridView2.GetRowCellDisplayText(x, "VehicleRemark").ToString(),

                                            Plate = gridView2.GetRowCellDisplayText(x, colPlate).ToString(),
                                            TrGuide = gridView2.GetRowCellDisplayText(x, colGuideName).ToString(),
                                            Comment = cl.Comment,
                                            IsCameDate = cl.IsCameDate,
                                            PhoneNumber = cl.PhoneNumber,
                                            ExtraService = cl.ExtraService,
                                            NoShow = cl.NoShow,
                                            ArrTrfRegion = trRegin,
                                            FlightDate = transfer.FlightDate,
                                            Terminal = Par == 0 ? transfer.ToAirport : transfer.FromAirport,
                                            CIPSend=cl.CIPSend
                                        }).OrderBy(v => v.Sira).ToList();
                                    }
                                }
                            }
                            // Numbering restarts at 1 for each transfer, so orderno repeats in the
                            // merged list. For example, two transfers with 3 and 2 passengers give
                            // 1,2,3,1,2. Any orderno taken from the server is overwritten.
                            int orderNo = 1;
                            foreach (var item in transfer.CustomerDetail)
                            {
                                item.orderno = orderNo;
                                orderNo++;
                            }
                            // The merged list holds the same passenger objects as each row's
                            // CustomerDetail, so changes made in the popup also reach the list
                            // cached on each transfer.
                            trf.CustomerDetail.AddRange(transfer.CustomerDetail);
                        }
                    }
                    // The orderno column is moved to the first position before binding.
                    colorderno.VisibleIndex = 0;
                    // Binding the holder's list shows the passengers of every selected transfer
                    // together in one grid.
                    gridControlMusteri9.DataSource = trf.CustomerDetail;
                    gridControlMusteri9.RefreshDataSource();

                    // closePopUp is true when the popup holds a merged list and false when it
                    // holds a single transfer's list.
                    closePopUp = true;
                    // gridView3 is made editable whether one transfer or several are shown.
                    gridView3.OptionsBehavior.Editable = true;
                }
                else
                {
                    barButtonItem9.Visibility = BarItemVisibility.Never;
                    // If no row is focused, nothing is bound here. The popup below is still shown,
                    // with whatever gridControlMusteri9 held before.
                    TransferInfo transfer = (TransferInfo)(gridView2.GetFocusedRow());
                    var Par = Convert.ToInt32(radioGroup1.SelectedIndex);
                    if (transfer != null)
                    {
                        // These are the same two branches as in the merged loop, but cell texts
                        // are read from the focused row. ArrTrfRegion is left unset because this
                        // path makes no region lookup.
                        if (transfer.OnlyTansfer == 1)
                        {
                            if (transfer.CustomerDetail == null)
                            {
                                transfer.CustomerDetail = new List<TransferCustomers>();
                            }
                            // This row is refetched on every opening, and Sira must have a value
                            // on each record because it is read with .Value.
                            var Custo = BelteTixMain.rClient.GetOnlyTransferCustomers(transfer.RecId, Par);
                            transfer.CustomerDetail = Custo.Select(cl => new TransferCustomers()
                            {
                                Address1 = cl.Address1,
                                Country = cl.Country,
                                Address2 = cl.Address2,
                                Age = cl.Age,
                                BirthDate = cl.BirthDate,
                                Code1 = cl.Code1,
                                Code2 = cl.Code2,
                                Code3 = cl.Code3,

                                CustomerId = cl.CustomerId,
                                Fax = cl.Fax,

                                FirstName = cl.FirstName,
                                LastName = cl.LastName,
                                MobilPhone = cl.MobilPhone,

                                PassNo = cl.PassNo,
                                PassSerialNo = cl.PassSerialNo,
                                Phone = cl.Phone,
                                Seperate = 0,
                                ReservationDetailId = cl.OnlyTransferId,
                                Sira = cl.Sira.Value,

                                TcNo = cl.TcNo,
                                Titler = cl.Titler,
                                TransferRemark = cl.TransferRemark,

                                Voucher = cl.Voucher,
                                ReservationId = cl.OnlyTransferId,
                                ETDSCode = CountryList.Where(p => p.RecId == cl.Country.GetValueOrDefault()).Select(s => s.ETDSCode).FirstOrDefault(),
                                Seat = cl.Seat,
                                ExtraService = cl.ExtraService,
                                VoucherRemark = cl.VoucherRemark,
                                Operator = cl.Operator,
                                TransferDate = transfer.TransferDate,

                                Flight = transfer.FlightCode,

                                DepHotel = gridView2.GetFocusedRowCellDisplayText("FromHotelId").ToString(),
                                ArrHotel = gridView2.GetFocusedRowCellDisplayText("HotelId").ToString(),
                                TransferType = gridView2.GetFocusedRowCellDisplayText("ServiceType").ToString(),

                                FlightTime = gridView2.GetFocusedRowCellDisplayText("FlightTime").ToString(),

                                OperationRemark = gridView2.GetFocusedRowCellDisplayText("Remark").ToString(),

                                GroupCode = gridView2.GetFocusedRowCellDisplayText("GroupCode").ToString(),

                                VehicleRemark = gridView2.GetFocusedRowCellDisplayText("VehicleRemark").ToString(),

                                Plate = gridView2.GetFocusedRowCellDisplayText(colPlate).ToString(),
                                TrGuide = gridView2.GetFocusedRowCellDisplayText(colGuideName).ToString(),
                                TrGuideCode = gridView2.GetFocusedRowCellDisplayText(colGuideCode).ToString(),
                                IsCame = cl.IsCame,
                                Comment = cl.Comment,
                                IsCameDate = cl.IsCameDate,
                                PhoneNumber = cl.PhoneNumber,
                                NoShow = cl.NoShow,
                                FlightDate = transfer.FlightDate,
                                Terminal = Par == 0 ? transfer.ToAirport : transfer.FromAirport,
                                OnlyTransfer = true,
                                CIPSend=cl.CIPSend

                            }).ToList();
                        }
                        else
                        {
                            // The row is fetched only while CustomerDetail is null; later openings
                            // reuse the cached list.
                            if (transfer.CustomerDetail == null)
                            {
                                // Assigning the empty list first keeps a null server result from
                                // causing repeated queries.
                                transfer.CustomerDetail = new List<TransferCustomers>();

                                var Custo = BelteTixMain.rClient.GetTransferCustomers(transfer.RecId, Par);
                                if (Custo != null)
                                {
                                    // The result is sorted by Sira, so the numbering that follows
                                    // matches the Sira order.
                                    transfer.CustomerDetail = Custo.Select(cl => new TransferCustomers()
                                    {
                                        Address1 = cl.Address1,
                                        Address2 = cl.Address2,
                                        Country = cl.Country,
                                        Age = cl.Age,
                                        BirthDate = cl.BirthDate,
                                        Code1 = cl.Code1,
                                        Code2 = cl.Code2,
                                        Code3 = cl.Code3,
                                        orderno = cl.orderno,
                                        CustomerId = cl.CustomerId,
                                        Fax = cl.Fax,

                                        FirstName = cl.FirstName,
                                        LastName = cl.LastName,
                                        MobilPhone = cl.MobilPhone,

                                        PassNo = cl.PassNo,
                                        PassSerialNo = cl.PassSerialNo,
                                        Phone = cl.Phone,
                                        Seperate = cl.Seperate,
                                        Operator = cl.Operator,

                                        ReservationDetailId = cl.ReservationDetailId,
                                        Sira = cl.Sira,

                                        TcNo = cl.TcNo,
                                        Titler = cl.Titler,
                                        TransferRemark = cl.TransferRemark,

                                        TransferDate = transfer.TransferDate,

                                        Voucher = cl.Voucher,
                                        ReservationId = cl.ReservationId,
                                        ETDSCode = CountryList.Where(p => p.RecId == cl.Country.GetValueOrDefault()).Select(s => s.ETDSCode).FirstOrDefault(),

                                        TrGuideCode = gridView2.GetFocusedRowCellDisplayText(colGuideCode).ToString(),
                                        IsCame = cl.IsCame,
                                        DepHotel = gridView2.GetFocusedRowCellDisplayText("FromHotelId").ToString(),
                                        ArrHotel = gridView2.GetFocusedRowCellDisplayText("HotelId").ToString(),
                                        TransferType = gridView2.GetFocusedRowCellDisplayText("ServiceType").ToString(),

                                        FlightTime = gridView2.GetFocusedRowCellDisplayText("FlightTime").ToString(),

                                        OperationRemark = gridView2.GetFocusedRowCellDisplayText("Remark").ToString(),

                                        GroupCode = gridView2.GetFocusedRowCellDisplayText("GroupCode").ToString(),

                                        VehicleRemark = gridView2.GetFocusedRowCellDisplayText("VehicleRemark").ToString(),

                                        Plate = gridView2.GetFocusedRowCellDisplayText(colPlate).ToString(),
                                        TrGuide = gridView2.GetFocusedRowCellDisplayText(colGuideName).ToString(),
                                        Comment = cl.Comment,
                                        IsCameDate = cl.IsCameDate,
                                        PhoneNumber = cl.PhoneNumber,
                                        ExtraService = cl.ExtraService,
                                        NoShow = cl.NoShow,
                                        FlightDate = transfer.FlightDate,
                                        Terminal = Par == 0 ? transfer.ToAirport : transfer.FromAirport,
                                        CIPSend=cl.CIPSend
                                    }).OrderBy(v => v.Sira).ToList();
                                }
                            }
                        }
                        // Passengers are numbered from 1 in list order, which for
                        // reservation-based rows is the Sira order.
                        int orderNo = 1;
                        foreach (var item in transfer.CustomerDetail)
                        {
                            item.orderno = orderNo;
                            orderNo++;
                        }
                        colorderno.VisibleIndex = 0;
                        // The transfer's own list is bound directly, so edits in the popup act on
                        // the objects cached on that row.
                        gridControlMusteri9.DataSource = transfer.CustomerDetail;
                        gridControlMusteri9.RefreshDataSource();
                        // closePopUp false marks that the popup holds a single transfer's list.
                        closePopUp = false;
                        gridView3.OptionsBehavior.Editable = true;
                    }
                }


                // The popup takes the size and position of gridControlVoucher1 so that it covers
                // that grid.
                MusteripopupContainerControl1.Size = gridControlVoucher1.Size;
                MusteripopupContainerControl1.Location = gridControlVoucher1.Location;
                MusteripopupContainerControl1.Show();
                // readonlyyap(false) goes with Show here and readonlyyap(true) goes with Hide
                // below, so each pair must stay together.
                readonlyyap(false);
            }


            else if (MusteripopupContainerControl1.Visible == true)
            {
                MusteripopupContainerControl1.Hide();
                readonlyyap(true);
            }

        }

        /// <summary>
        /// Runs barButtonItem11's click first, then focuses and selects, in gridView10, the tour
        /// vehicle assigned to the transfer focused in gridView2.
        /// </summary>
        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // barButtonItem11 runs before the focused transfer is read, so the row read next is
            // whatever gridView2 has focused after that handler.
            barButtonItem11.PerformClick();
            TransferInfo SecilenTransfer = (TransferInfo)gridView2.GetFocusedRow();
            if (SecilenTransfer != null)
            {
                // A null or zero TourVehicleId means no vehicle is assigned, and nothing is
                // focused.
                if (SecilenTransfer.TourVehicleId.GetValueOrDefault() != 0)
                {
                    // The list index is converted to a row handle, so sorting and filtering in
                    // gridView10 are respected. A vehicle missing or filtered out is not focused.
                    int vehicleHandle = gridView10.GetRowHandle(FenriroTourvehicleList.FindIndex(p => p.RecId == SecilenTransfer.TourVehicleId));
                    if (gridView10.IsValidRowHandle(vehicleHandle))
                    {
                        gridView10.FocusedRowHandle = vehicleHandle;
                        // The vehicle row is both focused and selected, so it becomes current and
                        // highlighted.
                        gridView10.SelectRow(vehicleHandle);
                    }

                }
            }


        }

        /// <summary>
        /// Does the same as barButtonItem12 by raising its click, which toggles the passenger
        /// popup.
        /// </summary>
        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem12.PerformClick();
        }

        /// <summary>
        /// Recalculates the tour vehicle of every entry in secilenlerinfo, with one server call per
        /// entry, then calls Guncelle for that entry alone. If several entries share a vehicle,
        /// that vehicle is recalculated once per entry.
        /// </summary>
        private void barButtonItem15_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (var item in secilenlerinfo)
            {
                // Se holds only this item's RecId, so each Guncelle call covers one transfer.
                List<int> Se = new List<int>();
                Se.Add(item.RecId);
                // Entries whose TourVehicleId is null or 0 are skipped.
                if (item.TourVehicleId.GetValueOrDefault() != 0)
                {
                    // cType maps radioGroup1 index 0 to 1 and index 1 to 2. Any other index,
                    // including -1 when nothing is selected, leaves it at 0.
                    int cType = 0;
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        cType = 1;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        cType = 2;
                    }
                    // The vehicle id, false and cType are passed unchanged, and the reply's
                    // ErrorType decides what happens next.
                    returnMessage rm = BelteTixMain.rClient.CalcTransferVehicleByParam(item.TourVehicleId.GetValueOrDefault(), false, cType);
                    // A nonzero ErrorType shows the message and ends the whole handler. Entries
                    // handled earlier stay recalculated, and later entries are not processed.
                    if (rm.ErrorType != 0)
                    {
                        XtraMessageBox.Show(rm.Message);
                        return;
                    }
                    else
                    {
                        // Guncelle runs with islemTipi.Duzeltme only after a successful
                        // recalculation of this entry's vehicle.
                        Guncelle(islemTipi.Duzeltme, item.TourVehicleId.GetValueOrDefault(), Se);
                    }

                }
            }
        }

        /// <summary>
        /// Exports gridControlVoucher1 to an xls document only when ExportExcelTool reports Excel
        /// as installed. Otherwise it shows a warning box instead.
        /// </summary>
        private void barButtonItem16_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                // The text and caption both go through BelteTixMain.kelimeKontrol with the form's
                // name before they are shown.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The "xls" format string chooses the export type for the same grid.
                this.Export2AnyDocument("xls", gridControlVoucher1);
            }
        }

        /// <summary>
        /// Exports gridControlVoucher1 to PDF, with no Excel check.
        /// </summary>
        private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The "pdf" format string chooses the export type.
            this.Export2AnyDocument("pdf", gridControlVoucher1);
        }

        /// <summary>
        /// Exports gridControlVoucher1 to a doc file, with no install check.
        /// </summary>
        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The "doc" format string chooses the export type.
            this.Export2AnyDocument("doc", gridControlVoucher1);
        }
    }
}
