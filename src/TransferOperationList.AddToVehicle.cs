  /*
   * Assigns the transfer rows selected in gridView2 to a target tour vehicle and saves the result
   * through BelteTixMain.rClient. First it rejects the operation if the target vehicle or any
   * selected row's current vehicle is locked, or if a selected row has TransferType 3 or 4. It
   * then asks for confirmation when the service types are mixed. If the target has no vehicle, it
   * picks one whose type capacity fits the passenger total, and it may set a route from the flight
   * and hotel regions. After a successful update it deletes the selected rows' former tour
   * vehicles that are no longer in use, then refreshes the grids.
   */
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using BelteTix.Data;
  using BelteTix.Framework;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraBars;
  using DevExpress.XtraNavBar;
  using System.Data.OleDb;
  using System.Data;
  using System.Drawing.Drawing2D;
  using HtmlAgilityPack;
  using System.Linq.Expressions;
  using System.Threading;
  using DevExpress.XtraGrid.Views.Base;
  using BelteTix.WebApiClient;
  using Newtonsoft.Json;
  using DevExpress.XtraPrinting;
  using DevExpress.XtraEditors.Controls;
  using BelteTix.Integrations;
  using DevExpress.XtraGrid.Views.Layout;
  using System.Diagnostics.Eventing.Reader;
  
  namespace BelteTix
  {
      public partial class TransferOperationList : XtraForm
      {
          public void SecilenlereEkle(TourVehicle ovehicle)
          {
              // Passenger total used to choose a vehicle type by capacity.
              int Pax = 0;
              var LastList = new List<TransferInfo>();
              // Transfers already on the target vehicle; they count toward Pax and route detection
              // but are not resent in the update.
              var OldvehicleTransfers = TransferInfoList.Where(p => p.TourVehicleId == ovehicle.RecId).ToList();
              // Collects the vehicles that selected rows are leaving, so that emptied ones can be
              // deleted after the update.
              List<TourVehicle> TourVehicleList = new List<TourVehicle>();
  
              if (OldvehicleTransfers.Count > 0)
              {
                  LastList.AddRange(OldvehicleTransfers);
              }
  
              if (ovehicle.Lock == true)
              {
                  XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kilitli Araçlar var. İşlem yapamassınız", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  return;
              }
              int[] selectedHandles = gridView2.GetSelectedRows();
              bool drivevehlock = false;
              // A row whose current vehicle is locked only sets a flag and is skipped, so every
              // locked row is found before the single abort after the loop; a TransferType 3 or 4
              // row aborts at once.
              foreach (int selectedHandle in selectedHandles)
              {
                  TransferInfo row = (TransferInfo)gridView2.GetRow(selectedHandle);
                  if (row != null)
                  {
                      var temptransfervehicle = BelteTixMain.rClient.GetTransferVehicle(row.TourVehicleId.GetValueOrDefault());
                      if (temptransfervehicle != null && temptransfervehicle.Lock == true)
                      {
                          drivevehlock = true;
                          continue;
                      }
                      if (row.TransferType == 3 || row.TransferType == 4)
                      {
                          XtraMessageBox.Show("Transfersizlere Araç Ataması Yapılamaz");
                          return;
                      }
                      if (temptransfervehicle != null)
                          TourVehicleList.Add(temptransfervehicle);
                      // Marking State.Insert here does not depend on the later success of the
                      // update; these row objects stay marked even if the method returns early.
                      row.State = State.Insert;
                      LastList.Add(row);
                  }
              }
              if (drivevehlock)
              {
                  XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kilitli Araçlar var. İşlem yapamassınız", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  return;
              }
              // Counts adults plus children over existing and selected rows, e.g. rows of 2+1 and
              // 3+0 give Pax 6.
              Pax = LastList.Sum(p => p.Adult + p.Child);
              // Only rows with ServiceType above zero count, so rows of types 1, 1 and 2 give two
              // groups and trigger the Yes/No prompt.
              var TransferType = LastList.Where(cl => cl.ServiceType > 0).GroupBy(cl => new { cl.ServiceType }).Select(g => new { TransferType = g.Key.ServiceType }).ToList();
              if (TransferType.Count > 1)
              {
                  if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Transfer Türleri Farklı. Devam Etmek İstiyor Musunuz ?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                  {
                      return;
                  }
              }
              // Reloads the target vehicle from the service before changing it, so the edits start
              // from the stored record rather than the passed object.
              ovehicle = BelteTixMain.rClient.GetTransferVehicle(ovehicle.RecId);
              var Vehicles = BelteTixMain.VehicleList.Where(c => c.UseAtOperation == true).ToList();
              // A vehicle is only auto-picked when none is assigned. It takes the first
              // UseAtOperation vehicle whose type satisfies MinCapacity <= Pax <= MaxCapacity, so
              // with Pax 6 a type of 4–8 qualifies and one of 8–14 does not.
              if (ovehicle.VehicleId.GetValueOrDefault() == 0)
              {
                  if (Vehicles != null)
                  {
                      if (Vehicles.Count > 0)
                      {
                          var typeList = BelteTixMain.VehicleTypeList.Where(p => p.MinCapacity <= Pax && p.MaxCapacity >= Pax).Select(s => s.RecId).ToList();
                          var vehicle = Vehicles.Where(c => typeList.Contains(c.VehicleTypeId.GetValueOrDefault())).FirstOrDefault();
                          if (vehicle != null)
                          {
                              ovehicle.VehicleId = vehicle.RecId;
                              if (Convert.ToInt32(ovehicle.VehicleId) != 0)
                              {
                                  var plaka = BelteTixMain.VehicleList.Where(p => p.RecId == ovehicle.VehicleId).FirstOrDefault();
                                  // OperationCode is copied from the chosen vehicle's Code.
                                  ovehicle.OperationCode = plaka.Code;
                              }
                          }
                      }
                  }
              }
  
              if (ovehicle != null)
              {
                  // Rebuilds the payload from the selected rows alone, now pointing at the target,
                  // so existing transfers on the vehicle are not resubmitted.
                  LastList.Clear();
                  foreach (int selectedHandle in selectedHandles)
                  {
                      TransferInfo row = (TransferInfo)gridView2.GetRow(selectedHandle);
                      if (row != null)
                      {
                          row.State = State.Insert;
                          row.TourVehicleId = ovehicle.RecId;
                          LastList.Add(row);
                      }
                  }
  
                  ovehicle.State = State.Update;
                  // The wait form is shown only if not already visible and is closed after the
                  // update call, regardless of its result.
                  if (!BelteTixMain.Splash.IsSplashFormVisible)
                  {
                      BelteTixMain.Splash.ShowWaitForm();
                  }
                  // Route detection runs only when at least one route plan has a start region, and
                  // it considers the old and the newly added transfers together.
                  if (BelteTixMain.RoutePlanningList.Any(p => p.StartRegion > 0))
                  {
                      try
                      {
                          // Radio index 0 takes the flight's ToId as the route start and a hotel
                          // region as the end; any other index takes the flight's FromId as the
                          // route end and a hotel region as the start.
                          byte routeType = (byte)this.radioGroup1.SelectedIndex;
                          List<TransferInfo> controlList = new List<TransferInfo>();
                          controlList.AddRange(OldvehicleTransfers);
                          controlList.AddRange(LastList);
                          if (routeType == 0)
                          {
                              // Uses the first row that has a flight; the other rows' flights are
                              // not compared.
                              var flightId = controlList.Where(p => p.FlightId.HasValue).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                              if (flightId > 0)
                              {
                                  var startRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.ToId.GetValueOrDefault()).FirstOrDefault();
                                  if (startRegionId > 0)
                                  {
                                      // Orders by ArrivalNummer and takes the last row's hotel, so
                                      // the hotel at the end of that order supplies the route's
                                      // end region.
                                      var htl = controlList.OrderBy(p => p.ArrivalNummer).Select(s => s.HotelId.GetValueOrDefault()).LastOrDefault();
                                      if (htl > 0)
                                      {
                                          var hotel = BelteTixMain.hotelList.Where(p => p.RecId == htl).FirstOrDefault();
                                          // RouteId is set only when a plan matches both regions
                                          // exactly; otherwise the vehicle keeps its current
                                          // route.
                                          var rPlan = BelteTixMain.RoutePlanningList.Where(p => p.StartRegion == startRegionId && p.EndRegion == hotel.TransferRegion).FirstOrDefault();
                                          if (rPlan != null)
                                          {
                                              ovehicle.RouteId = rPlan.RecId;
                                          }
                                      }
                                  }
                              }
                          }
                          else
                          {
                              var flightId = controlList.Where(p => p.FlightId.HasValue).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                              if (flightId > 0)
                              {
                                  var startRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.FromId.GetValueOrDefault()).FirstOrDefault();
                                  if (startRegionId > 0)
                                  {
                                      // Orders by LineNummer and takes the first row's hotel,
                                      // whose transfer region becomes the route's start.
                                      var htl = controlList.OrderBy(p => p.LineNummer).Select(s => s.HotelId.GetValueOrDefault()).FirstOrDefault();
                                      if (htl > 0)
                                      {
                                          var hotel = BelteTixMain.hotelList.Where(p => p.RecId == htl).FirstOrDefault();
                                          var rPlan = BelteTixMain.RoutePlanningList.Where(p => p.EndRegion == startRegionId && p.StartRegion == hotel.TransferRegion).FirstOrDefault();
                                          if (rPlan != null)
                                          {
                                              ovehicle.RouteId = rPlan.RecId;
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
                  // Sends the updated vehicle together with the reassigned rows in one call; the
                  // returned ErrorType decides between showing the message and doing the cleanup.
                  var returnData = BelteTixMain.rClient.UptateTransferVehicle(ovehicle, LastList);
                  if (BelteTixMain.Splash.IsSplashFormVisible)
                  {
                      BelteTixMain.Splash.CloseWaitForm();
                  }
                  if (returnData.ErrorType != enumResultErrorType.None)
                  {
                      MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, returnData.Message, false));
                  }
                  else
                  {
                      if (TourVehicleList.Any())
                      {
                          var tourids = TourVehicleList.Select(r => r.RecId).ToList();
                          // Asks which of the former vehicles still have transfers after the
                          // reassignment; only the ones not listed are deleted.
                          var usedvehicles = BelteTixMain.rClient.GetUsedTourVehicleForTransfer(tourids);
                          List<int> VehicleList = new List<int>();
                          foreach (var temp in TourVehicleList)
                          {
                              if (usedvehicles.Contains(temp.RecId)) continue;
                              // Several selected rows can come from the same former vehicle, so
                              // VehicleList keeps each one from being deleted twice.
                              if (VehicleList.Contains(temp.RecId)) { continue; }
                              temp.State = State.Delete;
                              var retVehicle = BelteTixMain.rClient.UpdateTourVehicle(temp);
                              VehicleList.Add(temp.RecId);
                          }
                      }
                      // Refreshes using the IDs of the reassigned rows, then rebinds the grids so
                      // they show the new assignments.
                      Refresh(LastList.Select(p => p.RecId).ToList());
                      gridControlVoucher1.RefreshDataSource();
                      gridControlMusteri9.RefreshDataSource();
                      gridControlVoucher1.Refresh();
                      gridControlVoucher1.RefreshDataSource();
                  }
              }
          }
  
  
      }
  }
