/*
 * Toolbar handlers for the reservation grid. For each selected row, one handler builds a
 * ReservationChangedDetail from local data, fetches the server's change detail for that
 * reservation, and shows the field differences in a ResCalcErros window. Another asks for
 * confirmation, sends a status change for each selected reservation through service, and removes
 * those rows from the grid. The other handlers clear the loaded lists and restart timer1, or open
 * and close the panelControl2 filter panel. All of them work on gridView1's current selection and
 * on lookup lists held as statics on BelteTixMain, which must already be loaded for names and
 * codes to resolve.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Drawing;
using BelteTix.Data;
using BelteTix.Integrations.Contracts;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the local view of each selected reservation, compares it with the server copy,
        /// and opens one differences window per row that has changes. When recr.Type is 34, each
        /// row is read straight from the grid and looked up by voucher. Otherwise each row is first
        /// matched to a loaded entry in Reservations and looked up by that room's SourceId.
        /// </summary>
        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Row handles are taken before Secilenler is cleared, so the clear does not affect
            // which rows are processed.
            var rowHandles = gridView1.GetSelectedRows();
            Secilenler.Clear();
            if (rowHandles.Count() > 0)
            {
                if (recr.Type == 34)
                {
                    foreach (var item in rowHandles)
                    {
                        // Each row has its own try/catch. A null Adult or Child (.Value), or a row
                        // with no RezervasyonMusteri entries ([0]), throws here, shows the message
                        // and moves on to the next row.
                        try
                        {
                            var tr = (TextRezervasyon)gridView1.GetRow(item);
                            var updatedReservation = BelteTixMain.rClient.GetReservationChangeDetailVoucher(tr.VoucherNumber);
                            // A null server result ends the whole handler, so any selected rows
                            // after this one are not processed.
                            if (updatedReservation == null)
                                return;
                            var newData = new ReservationChangedDetail
                            {
                                Adult = tr.Adult.Value,
                                Child = tr.Child.Value,
                                Board = tr.RezervasyonMusteri[0].CrossBoardId,
                                CheckinDate = tr.CheckInDate.GetValueOrDefault(),
                                CheckOutDate = tr.CheckOutDate.GetValueOrDefault(),
                                HotelId = tr.RezervasyonMusteri[0].CrossHotelId,
                                Room = tr.RezervasyonMusteri[0].CrossRoomTypeId,
                                Voucher = tr.VoucherNumber
                            };
                            // The hotel, room type and board lookups only fill names and codes
                            // when a match exists. Otherwise HotelName, RoomCode or BoardCode stay
                            // at their defaults and take part in the comparison that way.
                            var newhotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == tr.RezervasyonMusteri[0].CrossHotelId);
                            if (newhotel != null)
                            {
                                newData.HotelName = newhotel.HotelName;

                                var hotelRoom = newhotel.HotelRoomTypes.FirstOrDefault(r => r.RecId == newData.Room);
                                if (hotelRoom != null)
                                {
                                    var roomType = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.RecId == hotelRoom.RoomTypeId);
                                    if (roomType != null)
                                    {
                                        newData.RoomCode = roomType.Code;
                                    }
                                }
                            }
                            var newboard = BelteTixMain.BoardList.FirstOrDefault(r => r.RecId == newData.Board);
                            if (newboard != null)
                            {
                                newData.BoardCode = newboard.Code;
                            }

                            // These start empty, so without a matching operator every customer is
                            // compared with empty flight codes and an empty transfer type. A
                            // missing ServiceType or FlightList match makes them null instead.
                            var transferType = "";
                            var arrFlight = "";
                            var depFlight = "";

                            var op = BelteTixMain.operatorList.Where(p => p.RecId == tr.OperatorId).FirstOrDefault();
                            if (op != null)
                            {
                                transferType = BelteTixMain.ServiceType.Where(p => p.RecId == op.TransferType).Select(s => s.Code).FirstOrDefault();
                                arrFlight = BelteTixMain.FlightList.Where(p => p.RecId == op.ArrivalFlight).Select(s => s.FlightCode).FirstOrDefault();
                                depFlight = BelteTixMain.FlightList.Where(p => p.RecId == op.DepartureFlight).Select(s => s.FlightCode).FirstOrDefault();
                            }
                            // Every customer gets the same dates, flights and transfer flags. The
                            // row's own ArrTransferType or DepTransferType wins, and the
                            // operator's service code is used only when the row value is null.
                            newData.Customers = tr.RezervasyonMusteri.Select(r => new CustomerChangeDetail
                            {
                                Title = r.Titler,
                                FirstName = r.FirstName,
                                LastName = r.LastName,
                                ArrivalDate = newData.CheckinDate,
                                DepartureDate = newData.CheckOutDate,
                                ArrivalFlightCode = arrFlight,
                                DepartureFlightCode = depFlight,
                                ArrivalTransferType = tr.ArrTransferType ?? transferType,
                                DepartureTransferType = tr.DepTransferType ?? transferType,
                                HasArrivalTransfer = true,
                                HasDepartureTransfer = true
                            }).ToList();

                            // The reservation-level differences become the base list, and the
                            // per-customer differences are appended to it.
                            var ModifyData = updatedReservation.CompareWith(newData);

                            #region KİŞİ BAZINDA

                            // Customers are paired by position after sorting both lists by first
                            // name, then last name. With 3 old and 2 new customers, indexes 0 and
                            // 1 are compared and index 2 is skipped by the bound check. New
                            // customers beyond the old count are never compared.
                            var oldCustomers = updatedReservation.Customers.OrderBy(r => r.FirstName).ThenBy(r => r.LastName).ToList();
                            var newCustomers = newData.Customers.OrderBy(r => r.FirstName).ThenBy(r => r.LastName).ToList();
                            for (int i = 0; i < oldCustomers.Count; i++)
                            {
                                if (i <= newCustomers.Count - 1)
                                {
                                    var cus = oldCustomers[i].CompareWith(newCustomers[i]);
                                    if (cus.Any())
                                    {
                                        ModifyData.AddRange(cus);
                                    }
                                }
                            }

                            #endregion

                            if (ModifyData.Any())
                            {
                                // Grouping on name, new value and old value removes repeats. If
                                // two customers show the same arrival flight change from A to B,
                                // only one entry is listed.
                                var modefyedProp = ModifyData.GroupBy(r => new { r.Name, r.NewValue, r.OldValue }).Select(gr => new FieldLogDetail { Name = gr.Key.Name, NewValue = gr.Key.NewValue, OldValue = gr.Key.OldValue }).ToList();
                                ResCalcErros rce = new ResCalcErros();
                                rce.Owner = this;
                                rce.Data = modefyedProp;
                                // Show is non-blocking, so several selected rows with changes open
                                // several windows at once.
                                rce.Show(null, "Değişiklikler");
                            }
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message,
                                    BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }
                }
                else
                {
                    // This branch has no try/catch, so an exception from a cast, a .Value or a
                    // service call ends the handler for all remaining rows.
                    foreach (var item in rowHandles)
                    {
                        var tr = (TextRezervasyon)gridView1.GetRow(item);
                        // Rows with no matching reservation or room are skipped.
                        var reservation = Reservations.FirstOrDefault(r => r.Voucher == tr.VoucherNumber && r.Rooms.Any(s => s.RecId == tr.RecId));
                        if (reservation == null)
                            continue;
                        // Titles and birth dates from the grid are written into the loaded
                        // reservation's customers, matched by Id. Customers with no matching Id
                        // are left unchanged. These edits stay on the in-memory objects after the
                        // comparison.
                        foreach (var customer in tr.RezervasyonMusteri)
                        {
                            var cus = reservation.Customers.FirstOrDefault(r => r.Id == customer.Id);
                            if (cus != null)
                            {
                                cus.Title = customer.Titler;
                                cus.BirthDate = customer.BirthDate;
                            }
                        }
                        var room = reservation.Rooms.FirstOrDefault(r => r.RecId == tr.RecId);
                        if (room == null)
                            continue;
                        // Adult and Child are copied onto the room before newData reads them back
                        // with a short cast, so the grid's counts are what get compared.
                        room.Adult = tr.Adult.Value;
                        room.Child = tr.Child.Value;
                        var updatedReservation = BelteTixMain.rClient.GetReservationChangeDetail(room.SourceId);
                        // A null server result stops the loop, so later selected rows are not
                        // compared.
                        if (updatedReservation == null)
                            break;
                        var newData = new ReservationChangedDetail()
                        {
                            Adult = (short)room.Adult,
                            Child = (short)room.Child,
                            Board = room.BoardId,
                            CheckinDate = room.CheckinDate,
                            CheckOutDate = room.CheckoutDate,
                            HotelId = room.HotelId,
                            Room = room.RoomId,
                            Voucher = room.Voucher
                        };
                        var newhotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == room.HotelId);
                        if (newhotel != null)
                        {
                            newData.HotelName = newhotel.HotelName;

                            var hotelRoom = newhotel.HotelRoomTypes.FirstOrDefault(r => r.RecId == room.RoomId);
                            if (hotelRoom != null)
                            {
                                var roomType = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.RecId == hotelRoom.RoomTypeId);
                                if (roomType != null)
                                {
                                    newData.RoomCode = roomType.Code;
                                }
                            }
                        }
                        var newboard = BelteTixMain.BoardList.FirstOrDefault(r => r.RecId == room.BoardId);
                        if (newboard != null)
                        {
                            newData.BoardCode = newboard.Code;
                        }
                        // Unlike the other branch, flights, transfer types and transfer flags come
                        // from each room customer rather than from an operator.
                        newData.Customers = room.Customers.Select(r => new CustomerChangeDetail
                        {
                            Title = r.Title,
                            FirstName = r.FirstName,
                            LastName = r.LastName,
                            ArrivalDate = room.CheckinDate,
                            DepartureDate = room.CheckoutDate,
                            ArrivalFlightCode = r.ArrivalFlight,
                            DepartureFlightCode = r.DepartureFlight,
                            ArrivalTransferType = r.ArrivalTransferType,
                            DepartureTransferType = r.DepartureTransferType,
                            HasArrivalTransfer = r.HasArrivalTransfer,
                            HasDepartureTransfer = r.HasDepartureTransfer
                        }).ToList();

                        // From here on the steps match the other branch: reservation-level
                        // differences, then customers paired by sorted position, then grouping
                        // before display.
                        var ModifyData = updatedReservation.CompareWith(newData);

                        #region KİŞİ BAZINDA

                        var oldCustomers = updatedReservation.Customers.OrderBy(r => r.FirstName).ThenBy(r => r.LastName).ToList();
                        var newCustomers = newData.Customers.OrderBy(r => r.FirstName).ThenBy(r => r.LastName).ToList();
                        for (int i = 0; i < oldCustomers.Count; i++)
                        {
                            if (i <= newCustomers.Count - 1)
                            {
                                var cus = oldCustomers[i].CompareWith(newCustomers[i]);
                                if (cus.Any())
                                {
                                    ModifyData.AddRange(cus);
                                }
                            }
                        }

                        #endregion

                        if (ModifyData.Any())
                        {
                            var modefyedProp = ModifyData.GroupBy(r => new { r.Name, r.NewValue, r.OldValue }).Select(gr => new FieldLogDetail { Name = gr.Key.Name, NewValue = gr.Key.NewValue, OldValue = gr.Key.OldValue }).ToList();
                            ResCalcErros rce = new ResCalcErros();
                            rce.Owner = this;
                            rce.Data = modefyedProp;
                            rce.Show(null, "Değişiklikler");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a status change to 2 for each selected row that matches a loaded reservation, then
        /// removes all selected rows from the grid.
        /// </summary>
        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Secilenler is cleared before the confirmation, so it is empty even when the user
            // answers No.
            var rowHandles = gridView1.GetSelectedRows();
            Secilenler.Clear();
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Kayıtlar Listeden Kaldırlacaktır. Onaylıyor Musunuz?", false),
                                    BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            if (rowHandles.Count() > 0)
            {
                foreach (var item in rowHandles)
                {
                    var tr = (TextRezervasyon)gridView1.GetRow(item);
                    var reservation = Reservations.FirstOrDefault(r => r.Voucher == tr.VoucherNumber && r.Rooms.Any(s => s.RecId == tr.RecId));
                    if (reservation != null)
                    {
                        // Status is set on the in-memory object before the call, so it stays at 2
                        // even when the service reports an error.
                        reservation.Status = 2;
                        var message = service.ChangeReservationStatus(reservation);
                        // A non-empty Description is shown as an error for that row only, and the
                        // loop carries on with the next row.
                        if (!String.IsNullOrEmpty(message.Description))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, message.Description, false),
                                    BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı", false),
                                    BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // All selected rows are deleted from the grid, including those with no matching
                // reservation and those whose service call returned a message.
                gridView1.DeleteSelectedRows();
                // Re-assigning RezervasyonList and refreshing makes the grid show the list after
                // the deletion.
                rezervasyonBindingSource.DataSource = RezervasyonList;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Empties the five working collections, then restarts timer1. Stop followed by Start
        /// restarts the countdown, so the next tick comes one full interval after the click.
        /// </summary>
        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            olist1.Clear();
            RezervasyonList.Clear();
            Adalar.Clear();
            riList.Clear();
            dtlist.Clear();
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Opens the filter panel with every editor reset: the pax count goes to 0 and the date,
        /// hotel and room-type editors go to null.
        /// </summary>
        private void barButtonItem16_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            panelControl2.Visible = true;
            panelControl2.BringToFront();

            PaxSpinEdit.EditValue = 0;
            ControlDate1.EditValue = null;
            ControlDate2.EditValue = null;
            HotelControlLookUp.EditValue = null;
            RoomTypeControlCombo.EditValue = null;
            SalesDate1.EditValue = null;
            SalesDate2.EditValue = null;

            // Focus is set after the reset so the user starts on the first date editor.
            ControlDate1.Focus();

            // Puts the panel's top-left corner one panel width left of the horizontal middle and
            // one panel height above the upper third. For a 1200×900 client area and a 400×200
            // panel, that gives (600−400, 300−200) = (200, 100). A panel wider than half the
            // client area gets a negative x.
            Point loc = new Point(this.ClientSize.Width / 2 - panelControl2.Width,
                   this.ClientSize.Height / 3 - panelControl2.Height);

            panelControl2.Location = loc;
        }

        /// <summary>
        /// Only hides the panel. The editor values stay until the next opening resets them.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            panelControl2.Visible = false;
        }
    }
}
