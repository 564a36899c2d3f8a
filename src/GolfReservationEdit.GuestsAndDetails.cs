/*
 * Handles the guest grid (gridView4) and the golf detail grid (bandedGridView1) of the reservation
 * edit form. It prepares new rows, tracks each row's State (New, Modified, Deleted), and loads
 * room-type lists per course into the shared HotelRooms cache on demand. It also imports guests
 * from a hotel reservation found by voucher and deletes rows through one shared popup menu. Guests
 * and details are linked by CustomerId, so a guest cannot be deleted while a live detail still
 * points at them. A right-click sets IsCustomerGrid, and the popup's delete item then uses that
 * flag to choose which grid it acts on.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class GolfReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The Order column is unbound: nothing is stored, and the value comes from the row's
        /// position in the list source, so the first row shows 1 and the numbers close up again
        /// after a row is removed.
        /// </summary>
        void gridView4_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == bndOrder)
                e.Value = e.ListSourceRowIndex + 1; //Order is automatically calculated         
        }
        void gridView4_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // When this event fires, the focused row is the row being created, so its object can
            // be filled in directly.
            var oCust = (GolfCustomerDto)gridView4.GetFocusedRow();
            if (oCust != null)
            {
                // Zero means no country; only a positive CountryId from the reservation's operator
                // is copied onto the new customer.
                int? nationality = 0;
                if (oReservation.OperatorId.GetValueOrDefault() > 0)
                {
                    var Operator = BelteTixMain.operatorList.Where(r => r.RecId == oReservation.OperatorId).FirstOrDefault();
                    nationality = Operator.CountryId;

                }
                oCust.ReservationId = oReservation.RecId;
                oCust.State = State.New;
                // customerStartId gives a provisional id that the guest row and its Customer
                // share. For example, with customerStartId at 5, both ids become 5 and the counter
                // moves to 6, so the next new guest gets a distinct id.
                oCust.CustomerId = customerStartId;

                oCust.Customer = new Customer();
                oCust.Customer.RecId = customerStartId;
                oCust.Customer.State = State.New;
                oCust.Customer.PassNo = string.Empty;
                oCust.Customer.PassSerialNo = string.Empty;
                if (nationality > 0)
                    oCust.Customer.Country = nationality;


                customerStartId++;
            }
        }
        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When Save returns false, the form stays open so the user can correct the data.
            if (Save())
                this.Close();
        }
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var curHotelDetail = (GolfReservationDetail)bandedGridView1.GetFocusedRow();
            if (curHotelDetail != null)
            {
                // Rows already marked New keep that state on edit; only existing rows are switched
                // to Modified.
                if (curHotelDetail.State != State.New)
                    curHotelDetail.State = State.Modified;

                // Changing the course reloads the room-type lookup so it offers only the types of
                // the selected course.
                if (e.Column == colCourseId && curHotelDetail.CourseId > 0)
                { 
                    // HotelRooms acts as a cache across courses: the service is called only when
                    // no cached entry has a HotelId equal to this CourseId.
                    if (!HotelRooms.Any(r=>r.HotelId== curHotelDetail.CourseId))
                    {
                        var Types = BelteTixMain.rClient.GetHotelRoomTypelist(curHotelDetail.CourseId.GetValueOrDefault());
                        if (Types.Any())
                            HotelRooms.AddRange(Types);
                    }
                    HotelRoomTypeSource.DataSource = HotelRooms.Where(r => r.HotelId == curHotelDetail.CourseId).ToList();
                }
            }
        }

        private void bandedGridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var curHotelDetail = (GolfReservationDetail)bandedGridView1.GetFocusedRow();
            if (curHotelDetail != null)
            {
                curHotelDetail.ReservationId = oReservation.RecId;
                curHotelDetail.State = State.New;
            }
        }

        /// <summary>
        /// Repeats the course-based lookup filtering whenever focus moves, so the editor always
        /// lists the focused row's types. The new-item row is skipped.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (!bandedGridView1.IsNewItemRow(e.FocusedRowHandle))
            {
                var curHotelDetail = (GolfReservationDetail)bandedGridView1.GetFocusedRow();
                if (curHotelDetail != null && curHotelDetail.CourseId > 0)
                {
                    if (!HotelRooms.Any(r=>r.HotelId== curHotelDetail.CourseId))
                    {
                        var Types = BelteTixMain.rClient.GetHotelRoomTypelist(curHotelDetail.CourseId.GetValueOrDefault());
                        if (Types.Any())
                            HotelRooms.AddRange(Types);
                    }
                    HotelRoomTypeSource.DataSource = HotelRooms.Where(r => r.HotelId == curHotelDetail.CourseId).ToList();
                }
            }
        }

        /// <summary>
        /// The lookup source is filtered to one course, so other rows could lose their text.
        /// Drawing looks GameTypeId up in the full HotelRooms cache instead and shows the room
        /// type's code; if nothing matches, the default text stays.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GolfReservationDetail oCust = (GolfReservationDetail)bandedGridView1.GetRow(e.RowHandle);
            if (e.Column == colGameTypeId)
            {
                if (oCust != null)
                {
                    var Room = HotelRooms.FirstOrDefault(r => r.RecId == oCust.GameTypeId);
                    if (Room != null)
                        e.DisplayText = Room.RoomType.Code;
                }

            }
        }

        /// <summary>
        /// Both an operator and a voucher are needed before the hotel reservation is fetched;
        /// otherwise the click does nothing.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (oReservation.OperatorId.GetValueOrDefault() > 0 && !string.IsNullOrEmpty(oReservation.Voucher))
            {
                HotelReservation = new BelteTix.Data.Reservation();
                HotelReservation = BelteTixMain.rClient.GetReservationByVoucher(oReservation.Voucher, oReservation.OperatorId.GetValueOrDefault());
                if (HotelReservation != null)
                {
                    if (HotelReservation.ReservationDetails.Count > 1)
                    { 

                    }
                    // Links this golf reservation to the hotel reservation that was found. Only
                    // the first hotel detail supplies guests and their stay dates.
                    oReservation.HotelReservationId = HotelReservation.RecId;

                    var HotelDetail = HotelReservation.ReservationDetails.FirstOrDefault();
                    // The collected ids let all customer records be fetched in one service call.
                    List<int> CustomerId = new List<int>();
                    if (HotelDetail.ReservationDetailCustomers.Any())
                    {
                        foreach (var oDUcust in HotelDetail.ReservationDetailCustomers)
                        {
                            ReservationCustomers.Add(new GolfCustomerDto
                            {
                                HotelReservationDetailId= HotelDetail.RecId,
                                State = State.New,
                                CustomerId = oDUcust.CustomerId.GetValueOrDefault(),
                                CheckinDate= HotelDetail.CheckinDate,
                                CheckOutDate = HotelDetail.CheckOutDate,
                                HotelId = HotelDetail.HotelId.GetValueOrDefault()
                            });
                            CustomerId.Add(oDUcust.CustomerId.GetValueOrDefault());
                        }
                    }
                    if (CustomerId.Any())
                    {
                        var Customers = BelteTixMain.rClient.GetReservationByCustomer(CustomerId);

                        if (Customers != null)
                        {
                            if (ReservationCustomers.Any())
                            {
                                // Attaches a fetched Customer to every guest whose CustomerId was
                                // in the imported list. This includes guests already in
                                // ReservationCustomers with the same id. Guests with other ids
                                // keep their Customer.
                                foreach (var item in ReservationCustomers)
                                {
                                    var oCust = Customers.FirstOrDefault(r=>r.RecId== item.CustomerId);
                                    if (CustomerId.Contains(item.CustomerId))
                                        item.Customer = oCust;
                                }
                            }
                        }
                    }

                    // New guests were added straight to ReservationCustomers, so the grid must be
                    // refreshed to show them.
                    gridControl2.RefreshDataSource();
                }
                else
                {
                    // Shown when no reservation matches the voucher and operator.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Voucher a ait rezervasyon bulunamadı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }
        private void CustomerYenile()
        {
            // Rebinds to a filtered copy so rows flagged Deleted stay in ReservationCustomers but
            // are hidden from the grid.
            golfReservationCustomersBindingSource.DataSource = ReservationCustomers.Where(r => r.State != State.Deleted).ToList();

            gridControl2.RefreshDataSource();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            // IsCustomerGrid was set by the right-click that opened the popup, which routes the
            // delete to the grid that was clicked.
            if (IsCustomerGrid)
            {
                DeleteCustomer();
            }
            else
            {
                DeleteDetail();
            }
        }
        public void DeleteDetail()
        {
            // Deletion is refused in islemTipi.Izleme mode, on an empty grid, or when the focused
            // row is not a detail.
            if (bandedGridView1.RowCount > 0 && islem != islemTipi.Izleme && bandedGridView1.GetFocusedRow() is GolfReservationDetail)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Detay Silinecektir Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var oDetail = bandedGridView1.GetFocusedRow() as GolfReservationDetail;
                    // A row with RecId at or below zero is removed outright. A row with a positive
                    // RecId is only flagged Deleted, so it remains in GolfReservationDetails and
                    // DetailRefresh hides it.
                    if (oDetail.RecId <= 0)
                    {
                        oReservation.GolfReservationDetails.Remove(oDetail);
                    }
                    else
                    {
                        oDetail.State = State.Deleted;
                    }

                    DetailRefresh();
                }

            }
        }
        private void DetailRefresh()
        {
            // Any exception is swallowed, and the grid keeps whatever data it was showing before.
            try
            {
                var liste = oReservation.GolfReservationDetails.Where(r => r.State != State.Deleted).ToList();
                DetailBindingSource.DataSource = liste;
                gridControl1.RefreshDataSource();

            }
            catch (Exception)
            {

            }
        }
        private void DeleteCustomer()
        {
            if (gridView4.RowCount > 0)
            {
                var cs = gridView4.GetFocusedRow() as GolfCustomerDto;
                if (cs != null)
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Kişi Silinecektir Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A guest referenced by any detail not flagged Deleted cannot be removed;
                        // the user must delete those details first.
                        var Dets = oReservation.GolfReservationDetails.Where(rs => rs.State != State.Deleted && rs.CustomerId==cs.CustomerId).Any();
                        if (Dets)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili kişiye eklenmiş oda var önce Odayı silin!"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }
                        // Same rule as for details: a guest with RecId at or below zero is dropped
                        // from the list, and a guest with a positive RecId is flagged Deleted.
                        if (cs.RecId <= 0)
                        {
                            ReservationCustomers.Remove(cs);
                        }
                        else
                        {
                            cs.State = State.Deleted;
                        }
                        CustomerYenile();
                    }

                }
            }
        }

        private void gridView4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView View = sender as GridView;
            if (View == null) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = View.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            // Only a right-click on a data row outside islemTipi.Izleme mode opens the menu. The
            // row is focused first, so the delete acts on the clicked row rather than the
            // previously focused one.
            if (e.Button == MouseButtons.Right && hInfo.InRow && islem != islemTipi.Izleme)
            {
                IsCustomerGrid = true;
                View.FocusedRowHandle = hInfo.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void bandedGridView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView View = sender as GridView;
            if (View == null) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = View.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (e.Button == MouseButtons.Right && hInfo.InRow && islem != islemTipi.Izleme)
            {
                // Marks the detail grid as the popup's target for the delete item.
                IsCustomerGrid = false;
                View.FocusedRowHandle = hInfo.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        public void AddGolfDetail(List<ReservationDetailEdit.PCustomer> reservationCustomers, List<GolfReservationDetail> details)
        {
            // Only customers ticked with check take part.
            var customers = reservationCustomers.Where(r => r.check).ToList();


            // Builds one row for every pairing of a checked customer with a template detail. For
            // example, 2 checked customers and 3 details add 6 rows. Each row is made from
            // BelteTixMain.DataContractSerialization(det) and then assigned its own customer and
            // reservation, with State New.
            foreach (var cust in customers)
            {
                foreach (var det in details)
                {
                    var item2 = BelteTixMain.DataContractSerialization(det);
                    item2.CustomerId = cust.CustomerID;
                    item2.ReservationId = oReservation.RecId;
                    item2.State = State.New;
                    oReservation.GolfReservationDetails.Add(item2);
                }
            }
            DetailRefresh();

        }
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wizard receives this form's guest list and room-type cache, plus a reference to
            // this form through OpenedForm, and runs modally.
            var sHotelRoomEdit = new GolfReservationWizard();
            sHotelRoomEdit.Customers = ReservationCustomers;
            sHotelRoomEdit.HotelRooms = HotelRooms;
            sHotelRoomEdit.OpenedForm = this;
            sHotelRoomEdit.OperatorId = oReservation.OperatorId.GetValueOrDefault();
            sHotelRoomEdit.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
