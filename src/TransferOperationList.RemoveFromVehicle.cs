/*
 * Removes selected transfer rows from their vehicles, opens a vehicle editor for selected rows,
 * and formats Excel ranges. secileniCikart walks the selected rows of gridView2, reloads each
 * row's vehicle through rClient, subtracts the row's passengers, may choose a vehicle and route
 * for the passengers left, then saves the vehicle and the deleted rows together and refreshes.
 * SecilenleriEkle gathers the selected rows into a modal TransferVehicleEdit. SetColums writes one
 * value and its formatting into an Interop Range. The first two methods share gridView2,
 * radioGroup1 and the form's TransferInfoList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each row is saved on its own, inside the loop, so rows handled before a failed save stay
        /// saved.
        /// </summary>
        private void secileniCikart()
        {
            // Answering No returns before the selection is read or the wait form is shown; both
            // captions pass through kelimeKontrol with the form's Name.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araçtan Çıkarılacak Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            var x = gridView2.GetSelectedRows();
            // An empty selection returns here, before the wait form is opened.
            if (x.Count() == 0) return;
            // Every exit after this point closes the wait form, both the error return and the
            // normal end.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();
            // list grows across the loop, so each save and Refresh call receives every row marked
            // for deletion so far.
            var list = new List<TransferInfo>();
            foreach (var item in x)
            {
                var row = (TransferInfo)gridView2.GetRow(item);
                // Rows without a vehicle are skipped.
                if (row == null || row.TourVehicleId == null)
                    continue;
                if (row != null)
                {
                    // The vehicle is read from the server rather than the grid, so the lock and
                    // UETDS checks use its stored flags.
                    var tourVehicle = BelteTixMain.rClient.GetTransferVehicle(row.TourVehicleId.Value);
                    if (tourVehicle == null)
                        continue;
                    // A locked vehicle, or one with UETDSActive, only shows a warning; that row is
                    // not changed and the loop moves on.
                    if (tourVehicle.Lock == true)
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç kilitli işlem yapamassınız ") + tourVehicle.RecId, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else if (tourVehicle != null && tourVehicle.UETDSActive == true)
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç UETDS sistemine bildirildi."), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        var det = (TransferInfo)gridView2.GetRow(item);
                        if (det == null)
                            continue;
                        det.State = State.Delete;
                        list.Add(det);
                        // Counts are taken from the matching TransferInfoList entry; for a vehicle
                        // with Adult 5 and a row with Adult 2, the vehicle keeps Adult 3.
                        var y = TransferInfoList.Where(p => p.RecId == det.RecId).FirstOrDefault();
                        tourVehicle.Adult = tourVehicle.Adult - y.Adult;
                        tourVehicle.Child = tourVehicle.Child - y.Child;
                        tourVehicle.Baby = tourVehicle.Baby - y.Baby;

                        // Pax counts adults and children only; babies are left out of capacity
                        // matching. The row being removed is left out of this total.
                        var Pax = TransferInfoList.Where(p => p.TourVehicleId == tourVehicle.RecId && p.RecId != det.RecId).Sum(b => b.Adult + b.Child);
                        // With a voucher entered, Pax is recounted from a server query instead of
                        // the local list.
                        if (!string.IsNullOrEmpty(VouchertextEdit1.Text))
                        {
                            // com comes from both radio groups: with radioGroup1 at 0,
                            // ServisradioGroup2 indexes 1, 2, 0 give 1, 3, 5; with radioGroup1 at
                            // 1 they give 2, 4, 6; any other case keeps 1.
                            byte com = 1;
                            if (radioGroup1.SelectedIndex == 0)
                            {
                                if (ServisradioGroup2.SelectedIndex == 1)
                                    com = 1;
                                if (ServisradioGroup2.SelectedIndex == 2)
                                    com = 3;
                                if (ServisradioGroup2.SelectedIndex == 0)
                                    com = 5;
                            }
                            if (radioGroup1.SelectedIndex == 1)
                            {
                                if (ServisradioGroup2.SelectedIndex == 1)
                                    com = 2;
                                if (ServisradioGroup2.SelectedIndex == 2)
                                    com = 4;
                                if (ServisradioGroup2.SelectedIndex == 0)
                                    com = 6;
                            }
                            // The query is narrowed by com, the DutyBegin and DutyEnd texts and
                            // this vehicle's RecId; the removed row is excluded on the next line.
                            var TInfoList = BelteTixMain.rClient.GetTransferInfoList(new DateTime(2000, 1, 1), new DateTime(2099, 1, 1), 0, "", com, 0, 0, 0, new DateTime(1900, 1, 1), 0, 0, 0, "", 0, 0, 0, "", new DateTime(1900, 1, 1), 0, false, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), 0, tourVehicle.RecId, 0, -1, 0);
                            Pax = TInfoList.Where(p => p.TourVehicleId == tourVehicle.RecId && p.RecId != det.RecId).Sum(b => b.Adult + b.Child);
                        }

                        var carList = BelteTixMain.VehicleList.Where(c => c.UseAtOperation == true).ToList();
                        // A vehicle is only chosen when none is assigned, VehicleId being null or
                        // 0; an assigned vehicle is kept whatever Pax becomes.
                        if (carList != null && tourVehicle.VehicleId.GetValueOrDefault() == 0)
                        {
                            if (carList.Count > 0)
                            {
                                // Capacity bounds are inclusive: Pax 3 matches a type with
                                // MinCapacity 1 and MaxCapacity 4, and also one with MinCapacity
                                // 3.
                                var typeList = BelteTixMain.VehicleTypeList.Where(p => p.MinCapacity <= Pax && p.MaxCapacity >= Pax).Select(s => s.RecId).ToList();
                                // The first usable vehicle in VehicleList order whose type fits
                                // wins; if none fits, VehicleId stays empty.
                                var vehicle = carList.Where(c => typeList.Contains(c.VehicleTypeId.GetValueOrDefault())).FirstOrDefault();

                                if (vehicle != null)
                                {
                                    tourVehicle.VehicleId = vehicle.RecId;
                                    if (Convert.ToInt32(tourVehicle.VehicleId) != 0)
                                    {
                                        // OperationCode is copied from the chosen vehicle's Code.
                                        var stock_car = BelteTixMain.VehicleList.Where(p => p.RecId == tourVehicle.VehicleId).FirstOrDefault();
                                        tourVehicle.OperationCode = stock_car.Code;
                                    }
                                }
                            }
                        }
                        tourVehicle.State = State.Update;
                        // A route is only recomputed when at least one route plan has a
                        // StartRegion above 0; an exception here leaves RouteId as it was and the
                        // save still goes ahead.
                        if (BelteTixMain.RoutePlanningList.Any(p => p.StartRegion > 0))
                        {
                            try
                            {
                                // radioGroup1 index 0 takes the arrival branch; any other index
                                // takes the return branch.
                                byte direction = (byte)radioGroup1.SelectedIndex;
                                List<TransferInfo> TList = new List<TransferInfo>();
                                TList.AddRange(TransferInfoList.Where(p => p.TourVehicleId == tourVehicle.RecId).ToList());
                                // Only the rows still on the vehicle count, so removing the last
                                // row gives an empty TList, flightId 0, and no route change.
                                TList.RemoveAll(p => p.RecId == det.RecId);
                                if (direction == 0)
                                {
                                    //Girişde ilk misafirin uçuşundan başlayalım
                                    var flightId = TList.Where(p => p.FlightId != null).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                                    // If no remaining row has a flight, RouteId is left unchanged.
                                    if (flightId > 0)
                                    {
                                        var startRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.ToId.GetValueOrDefault()).FirstOrDefault();
                                        if (startRegionId > 0)
                                        {
                                            //son misafirin ulaştığı otel
                                            var lastHotelId = TList.OrderBy(p => p.ArrivalNummer).Select(s => s.HotelId.GetValueOrDefault()).LastOrDefault();
                                            // The last hotel is the one on the row with the
                                            // highest ArrivalNummer among the remaining rows.
                                            if (lastHotelId > 0)
                                            {
                                                var hotel = BelteTixMain.hotelList.Where(p => p.RecId == lastHotelId).FirstOrDefault();
                                                // The route must start at the flight's ToId region
                                                // and end at that hotel's TransferRegion; the first
                                                // match is used.
                                                var direction2 = BelteTixMain.RoutePlanningList.Where(p => p.StartRegion == startRegionId && p.EndRegion == hotel.TransferRegion).FirstOrDefault();
                                                if (direction2 != null)
                                                {
                                                    tourVehicle.RouteId = direction2.RecId;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    var flightId = TList.Where(p => p.FlightId != null).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                                    if (flightId > 0)
                                    {
                                        // On the return branch the flight's FromId is the route's
                                        // end region.
                                        var startRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.FromId.GetValueOrDefault()).FirstOrDefault();
                                        if (startRegionId > 0)
                                        {
                                            //ilk misafirin dönüş otel
                                            var firstHotelId = TList.OrderBy(p => p.LineNummer).Select(s => s.HotelId.GetValueOrDefault()).FirstOrDefault();
                                            // The first hotel is the one on the row with the
                                            // lowest LineNummer.
                                            if (firstHotelId > 0)
                                            {
                                                var hotel = BelteTixMain.hotelList.Where(p => p.RecId == firstHotelId).FirstOrDefault();
                                                // Start and end are swapped relative to the arrival
                                                // branch: from the hotel's TransferRegion to the
                                                // flight's FromId region.
                                                var direction2 = BelteTixMain.RoutePlanningList.Where(p => p.EndRegion == startRegionId && p.StartRegion == hotel.TransferRegion).FirstOrDefault();
                                                if (direction2 != null)
                                                {
                                                    tourVehicle.RouteId = direction2.RecId;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                        // The vehicle, with its updated counts, vehicle, code and route, is sent
                        // together with every row marked Delete so far.
                        var rm = BelteTixMain.rClient.UptateTransferVehicle(tourVehicle, list);
                        // A nonzero ErrorType stops the whole loop, so later selected rows are not
                        // processed.
                        if (rm.ErrorType != 0)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rm.Message));
                            // On a failed save the grids are refreshed and the wait form is closed
                            // before returning.
                            gridControlVoucher1.RefreshDataSource();
                            gridControlMusteri9.RefreshDataSource();
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                                BelteTixMain.Splash.CloseWaitForm();
                            return;
                        }
                        // Refresh receives the RecIds of every row removed so far.
                        Refresh(list.Select(p => p.RecId).ToList());
                    }
                }
            }
            // Runs after every selected row is handled, including when all were skipped.
            gridControlVoucher1.RefreshDataSource();
            gridControlMusteri9.RefreshDataSource();
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
        }
        /// <summary>
        /// Nothing is saved here; the selected rows and their totals are handed to a
        /// TransferVehicleEdit dialog.
        /// </summary>
        private void SecilenleriEkle()
        {
            var x = gridView2.GetSelectedRows();
            var list = new List<TransferInfo>();
            var acTourInfo = new TransferInfo();
            TransferVehicleEdit TransferInfoEdit = new TransferVehicleEdit();
            // The dialog starts from an empty TourVehicle.
            TransferInfoEdit.oTourVehicle = new TourVehicle();
            // acTourInfo is still new at this point, so the date is set again from the selected
            // rows once they are read.
            TransferInfoEdit.TransferDate = Convert.ToDateTime(acTourInfo.TransferDate);
            // yon takes radioGroup1's index, the same direction setting secileniCikart uses.
            TransferInfoEdit.yon = (byte)radioGroup1.SelectedIndex;

            // With no selection the dialog is never shown.
            if (x.Count() > 0)
            {
                foreach (var item in x)
                {
                    // A handle with no data row, such as a group row, is skipped, so acTourInfo
                    // stays the last selected data row.
                    if (gridView2.GetRow(item) == null)
                        continue;
                    acTourInfo = (TransferInfo)gridView2.GetRow(item);
                    // Each row is marked for insert and its TourVehicleId set to 0.
                    acTourInfo.State = State.Insert;
                    acTourInfo.TourVehicleId = 0;
                    list.Add(acTourInfo);
                }
                // If every selected handle was a group row, list is empty, the totals are 0, and
                // the dialog still opens.
                TransferInfoEdit.TransferDate = Convert.ToDateTime(acTourInfo.TransferDate);
                // Totals are plain sums: rows with 2 and 3 adults give Adult 5.
                TransferInfoEdit.Adult = list.Sum(p => p.Adult);
                TransferInfoEdit.Child = list.Sum(p => p.Child);
                TransferInfoEdit.Baby = list.Sum(p => p.Baby);
                TransferInfoEdit.TransferInfoList = list;
                TransferInfoEdit.islem = islemTipi.Duzeltme;
                TransferInfoEdit.Ekle = false;
                // The meeting time comes from dtTransferBegin, not from the rows.
                TransferInfoEdit.meetingTime = Convert.ToDateTime(dtTransferBegin.DateTime);
                // The dialog is modal, and the grids are not refreshed after it closes.
                TransferInfoEdit.ShowDialog();
            }
        }
        /// <summary>
        /// Formats a single Interop Range: value, merge, width, font, alignment, border and fill.
        /// </summary>
        private void SetColums(string Value2, Range rg, bool Merge, int FontSize, bool Bold, System.Drawing.Color Interior, string Locasyon, System.Drawing.Color FontColor, int ColumnWidth)
        {
            rg.Value2 = Value2;
            // MergeCells is set on every call; the Merge flag only adds the explicit Merge call.
            rg.MergeCells = true;
            if (Merge)
            {
                rg.Merge(Type.Missing);
            }
            rg.ColumnWidth = ColumnWidth;
            rg.Font.Bold = Bold;
            rg.Font.Size = FontSize;
            // Locasyon "C", "R" or "L" sets center, right or left alignment; any other value
            // leaves the alignment untouched.
            if (Locasyon == "C")
            {
                rg.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            }
            if (Locasyon == "R")
            {
                rg.HorizontalAlignment = XlHAlign.xlHAlignRight;
            }
            if (Locasyon == "L")
            {
                rg.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            }
            rg.Font.Color = FontColor;
            rg.Borders.Color = Color.Black;
            // White counts as no fill, so the Interior color is only set for other colors.
            if (Interior != Color.White)
            {
                rg.Interior.Color = Interior;
            }
        }
    }
}
