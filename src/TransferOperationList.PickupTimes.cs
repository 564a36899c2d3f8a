/*
 * Recalculates pickup times for every transfer on the vehicles behind the rows selected in
 * gridView2, working backward from the earliest flight time. The handler checks the mode and
 * parameters, asks for confirmation, and collects one row per distinct TourVehicleId. For each
 * vehicle it reloads all its transfers from rClient and walks them from the highest LineNummer
 * down, subtracting airport, inter-region and hotel-to-hotel durations. It saves the vehicle's
 * rows only if every needed duration was found. A wait form stays open during the work and is
 * closed on every exit path, including errors.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraMap;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs only when radioGroup1 is on index 1 and both duration parameters are non-zero.
        /// Otherwise it shows a message and returns without changing anything.
        /// </summary>
        private void barButtonItem70_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (radioGroup1.SelectedIndex != 1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Sadece dönüş operasyonunda kullanılabilir!"));
                    return;
                }
                // Both parameters are subtracted in the calculation below. A zero value would
                // silently produce pickup times with no airport or hotel gap, so the handler stops
                // here instead.
                if (BelteTixMain.RenlatorParamater.TrRegionHotelsDuration == 0 || BelteTixMain.RenlatorParamater.ReachAirportDuration == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Parametrelerde tanım eksik!"));
                    return;
                }
                // With no selected rows the handler does nothing and shows no message.
                if (gridView2.GetSelectedRows().Any())
                {
                    var question = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçilen satırların Depar Saati güncellenecek.Onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo);
                    if (question == DialogResult.No)
                        return;

                    // The wait form is shown only when it is not already open, so repeated clicks
                    // do not stack it.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    List<TransferInfo> selecteds = new List<TransferInfo>();
                    foreach (int i in gridView2.GetSelectedRows())
                    {
                        TransferInfo transfer = (TransferInfo)gridView2.GetRow(i);

                        if (transfer == null) continue;
                        if (transfer.TourVehicleId == null || transfer.TourVehicleId == 0) continue;
                        // Only the first selected row per vehicle is kept. Each vehicle's full
                        // transfer list is reloaded from the server later, so one row is enough to
                        // identify it.
                        if (selecteds.Any(p => p.TourVehicleId == transfer.TourVehicleId)) continue;

                        selecteds.Add(transfer);
                    }
                    // If no selected row had a vehicle, the wait form is closed below and nothing
                    // is saved or refreshed.
                    if (selecteds.Count > 0)
                    {
                        //// Karayolu tanımları alınıyor
                        List<RegionsDuration> regionsDurations = BelteTixMain.rClient.GetRegionsDurationList();
                        // Maps ServisradioGroup2 index 0, 1 and 2 to filter values 6, 2 and 4. Any
                        // other index leaves the value at 0.
                        byte servisType = 0;
                        if (ServisradioGroup2.SelectedIndex == 1) servisType = 2;
                        if (ServisradioGroup2.SelectedIndex == 2) servisType = 4;
                        if (ServisradioGroup2.SelectedIndex == 0) servisType = 6;
                        bool updated = false;
                        foreach (TransferInfo transfer in selecteds)
                        {
                            // The wait form is re-shown at the start of each vehicle in case an
                            // error branch closed it.
                            if (!BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.ShowWaitForm();
                            }
                            // Loads every transfer on this vehicle for the chosen service filter.
                            // It is then ordered by descending LineNummer, so index 0 is the stop
                            // handled first in the backward walk.
                            var transfers = BelteTixMain.rClient.GetTransferInfoList(new DateTime(), new DateTime(), 0, "", servisType, tourVehicleId: transfer.TourVehicleId.GetValueOrDefault());
                            transfers = transfers.OrderByDescending(p => p.LineNummer).ToList();
                            // A vehicle with no returned transfers is skipped and nothing is saved
                            // for it.
                            if (transfers.Count == 0) continue;
                            // The earliest flight time among the vehicle's transfers is the
                            // anchor; only its hour and minute are used, and when no row has a
                            // flight time it falls back to midnight of DateTime's default date.
                            var firstTransfer = transfers.OrderBy(p => p.FlightTime == null).ThenBy(p => p.FlightTime).ToList().FirstOrDefault().FlightTime ?? new DateTime();
                            //// iniş aktarması olabileceği için sıralıyor
                            transfers = transfers.OrderByDescending(p => p.LineNummer).ToList();
                            // The date comes from the highest-LineNummer row's own PickUpTime,
                            // while the hour and minute come from the flight anchor. If that row
                            // has no pickup time, the date becomes DateTime's default date.
                            var pickupTime = transfers[0].PickUpTime ?? new DateTime();
                            //// iniş aktarması olabileceği için saat değiştiriliyor
                            pickupTime = new DateTime(pickupTime.Year, pickupTime.Month, pickupTime.Day, firstTransfer.Hour, firstTransfer.Minute, 0);
                            //// Hesaplama bu saate göre yapılıyor
                            int currentRegion = 0;
                            // Set to false when a duration lookup fails. That blocks saving for
                            // this vehicle only, and the handler moves on to the next vehicle.
                            bool durationsAviable = true;
                            for (int i = 0; i < transfers.Count; i++)
                            {
                                // Example: flight 14:30, ReachAirportDuration 120 and
                                // airport-to-region 45 give the first row 11:45. A next row in the
                                // same region at another hotel, with TrRegionHotelsDuration 10,
                                // gets 11:35. A row after that in a new region 20 minutes away,
                                // also at another hotel, gets 11:15.
                                var current = transfers[i];

                                //// Başlangıç
                                if (i == 0)
                                {
                                    currentRegion = current.Region.GetValueOrDefault();
                                    pickupTime = pickupTime.AddMinutes(BelteTixMain.RenlatorParamater.ReachAirportDuration * -1);
                                    // A duration record matches the airport/region pair in either
                                    // direction, so one record serves both ways. If several
                                    // records match, the first one is used.
                                    var first = regionsDurations.Where(p => (p.FromRegion == current.FromAirport.GetValueOrDefault() && p.ToRegion == current.Region.GetValueOrDefault()) ||
                                    (p.ToRegion == current.FromAirport.GetValueOrDefault() && p.FromRegion == current.Region.GetValueOrDefault())).FirstOrDefault();
                                    if (first == null)
                                    {
                                        if (BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.CloseWaitForm();
                                        }
                                        // The message is prefixed with the vehicle id so the user
                                        // can tell which vehicle lacks an airport duration.
                                        XtraMessageBox.Show(current.TourVehicleId.GetValueOrDefault() + " Havalimanı süre tanımları eksik");

                                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.ShowWaitForm();
                                        }
                                        durationsAviable = false;
                                        // Breaking leaves the remaining rows untouched. Rows
                                        // already given a time stay changed in memory, but because
                                        // durationsAviable is now false none of them are sent to
                                        // the server.
                                        break;
                                    }
                                    pickupTime = pickupTime.AddMinutes(first.Duration * -1);
                                    current.PickUpTime = pickupTime;
                                    continue;
                                }
                                //// Başlangıç

                                //// Aynı bölge bir önceki ile karşılaştırma
                                if (currentRegion == current.Region.GetValueOrDefault())
                                {
                                    // A row at the same hotel as the previous row gets the same
                                    // pickup time, since no minutes are subtracted.
                                    if (current.HotelId != transfers[i - 1].HotelId)
                                    {
                                        pickupTime = pickupTime.AddMinutes(BelteTixMain.RenlatorParamater.TrRegionHotelsDuration * -1);
                                    }
                                }
                                else
                                {
                                    // The lookup between the previous region and this row's region
                                    // is symmetric, like the airport lookup.
                                    var duration = regionsDurations.Where(p => (p.FromRegion == current.Region.GetValueOrDefault() && p.ToRegion == currentRegion) ||
                                    (p.ToRegion == current.Region.GetValueOrDefault() && p.FromRegion == currentRegion)).FirstOrDefault();

                                    if (duration == null)
                                    {
                                        if (BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.CloseWaitForm();
                                        }
                                        XtraMessageBox.Show(current.TourVehicleId.GetValueOrDefault() + " Bölge süre tanımları eksik");
                                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.ShowWaitForm();
                                        }
                                        durationsAviable = false;
                                        break;
                                    }
                                    // Even across regions, consecutive rows at the same hotel
                                    // share one time.
                                    if (current.HotelId != transfers[i - 1].HotelId)
                                    {
                                        pickupTime = pickupTime.AddMinutes(duration.Duration * -1);
                                    }
                                    // The region is advanced whether or not minutes were
                                    // subtracted, so the next comparison is against this row's
                                    // region.
                                    currentRegion = current.Region.GetValueOrDefault();
                                }
                                //// Aynı bölge bir önceki ile karşılaştırma

                                current.PickUpTime = pickupTime;
                            }
                            if (durationsAviable)
                            {
                                /// Saat guncelleniyor
                                foreach (TransferInfo i in transfers)
                                {
                                    // Every row of the vehicle is sent, including those whose time
                                    // did not change. updated records that at least one save call
                                    // was made.
                                    BelteTixMain.rClient.UpdateTransferInfo(i);
                                    updated = true;
                                }
                            }
                        }
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        // This message is shown even when no vehicle was saved. The grid is
                        // reloaded through simpleButton1 only when something was updated.
                        DevExpress.XtraEditors.XtraMessageBox.Show("İşlem tamamlandı.Ekran güncellenecektir.");
                        if (updated)
                        {
                            simpleButton1.PerformClick();
                        }
                    }
                    // Closes the wait form when no usable vehicle was selected, because the block
                    // above did not run in that case.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
            }
            catch (Exception ex)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // Any exception from the server calls or the calculation ends the whole run here.
                // Vehicles saved before the failure keep their new times.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }
    }
}
