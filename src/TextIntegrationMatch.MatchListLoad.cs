/*
 * Pairs existing reservation details with records read from a text import and flags the pairs that
 * agree, so they can be reviewed side by side in four grids. On load, the system details of ORez
 * (all except ReservationType 3) go into one binding source with their flags cleared. Each
 * TextOrez record becomes a new ReservationDetail in OTextdetail, and a nested comparison sets
 * BoardCostId to 1 on system details that match a text detail. A second pass walks gridView1 and
 * gridView2 row by row, compares customers in gridView3 and gridView4, and writes 1 or 0 into
 * colRecId1. The gridView2 handler lets the user toggle a text row's flag afterwards.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    public partial class TextIntegrationMatch : DevExpress.XtraEditors.XtraForm
    {
        private void TextIntegrationMatch_Load(object sender, EventArgs e)
        {
            repositoryItemProgressBar1.Maximum = ORez.Count();// aktarım sayısınca progbar
            repositoryItemProgressBar1.Minimum = 0;// progbarın min hazır durumda max kadar dolacak

           
            // The first flight returned supplies FlightId; when the list is empty, FlightId keeps
            // the value it already had.
            var flight = BelteTixMain.rClient.GetFlightList("??", 0);
            if (flight.Count > 0)
            {
                FlightId = flight[0].RecId;
            }


            #region Sistem Listesi
            // Hotel ids from both sides are collected so that one room-type request covers every
            // hotel on the form; the list may hold duplicates.
            List<int?> hotelsel = new List<int?>();

            foreach (var item in ORez)
            {
                // Details with ReservationType 3 are left out here and in the matching pass below,
                // so they never appear on the system side.
                foreach (var reDetail in item.ReservationDetails.Where(p => p.ReservationType != 3).ToList())
                {
                   
                    reservationDetailBindingSource.Add(reDetail);
                    // HotelId is nullable, and the cast throws InvalidOperationException when a
                    // detail has none, so every listed detail needs a hotel.
                    hotelsel.Add((int)reDetail.HotelId);
                    // BoardCostId is used as a 0/1 match flag on this form. Clearing it, along
                    // with each customer's Seperate and BuyAmount, makes every system detail start
                    // unmatched before the comparison below, and the customers are marked
                    // Modified.
                    reDetail.BoardCostId = 0;
                    foreach (var item2 in reDetail.ReservationDetailCustomers)
                    {
                        item2.State = State.Modified;
                        item2.Seperate =0;
                        item2.BuyAmount = 0;
                    }
                }

            }
            #endregion

            #region Text Listesi

            foreach (var item in TextOrez)
            {
                // Only the first customer of each text record contributes a hotel id.
                // RezervasyonMusteri must hold at least one entry, or the index throws here and in
                // the build loop below.
                hotelsel.Add(item.RezervasyonMusteri[0].CrossHotelId);
            }
            RoomSource.DataSource = BelteTixMain.rClient.GetHotelRoomTypelistAll(hotelsel);

            // order counts across all text records, not per voucher. The third record in TextOrez
            // gets OrderNumber 3 whatever its voucher, and a system detail must carry the same
            // number to match it.
            short order = 1;
            foreach (var item in TextOrez)
            {
                var AllRez = TextOrez.Where(p => p.VoucherNumber == item.VoucherNumber).ToList();

                ReservationDetail detailre = new ReservationDetail();
                // When the number of records sharing this voucher equals the record's RoomNumber,
                // each record stands for one room. For example, three records with the same
                // voucher and RoomNumber 3 each get RoomNumber 1, while two such records keep 3.
                if (AllRez.Count == item.RoomNumber)
                {
                    detailre.RoomNumber = 1;
                }
                else
                {
                    detailre.RoomNumber = item.RoomNumber;
                }
                detailre.BoardCostId = 0;
                detailre.HotelId = item.RezervasyonMusteri[0].CrossHotelId;
                detailre.BoardId = item.RezervasyonMusteri[0].CrossBoardId;
                // AccommodationType is filled from the adult count, so the later match on
                // AccommodationType compares the system value with this number.
                detailre.AccommodationType = (byte?)item.Adult;
                detailre.Adult = (short?)item.Adult;
                detailre.Child = (short?)item.Child;
                detailre.Baby = (short?)item.Baby;
                detailre.CheckinDate = item.CheckInDate;
                detailre.CheckOutDate = item.CheckOutDate;
                detailre.BuySaleDate = item.SatisTarihi;
                // Remark carries the text voucher number, and both matching passes compare it with
                // the system reservation's Voucher.
                detailre.Remark = item.VoucherNumber;
                detailre.RoomTypeId = item.RezervasyonMusteri[0].CrossRoomTypeId;
                detailre.OrderNumber = order;

                // A Turu value other than these three leaves ReservationType unset, so that record
                // cannot equal a system detail of type 1, 2 or 3.
                if (item.Turu == "Yeni") detailre.ReservationType = 1;
                if (item.Turu == "Değişiklik") detailre.ReservationType = 2;
                if (item.Turu == "İptal") detailre.ReservationType = 3;

                detailre.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                // Customers get temporary ids counting up from int.MinValue: the first customer of
                // a record gets int.MinValue and the second int.MinValue + 1. The counter restarts
                // for each record, so ids repeat across records, while Seperate numbers the
                // customers 1, 2, 3 within a record.
                int id = int.MinValue;
                int seperate = 1;
                foreach (var item2 in item.RezervasyonMusteri)
                {

                    ReservationDetailCustomer Detailcus = new ReservationDetailCustomer();
                    Detailcus.CustomerId = id;
                    Detailcus.BuyAmount = 0;
                    Detailcus.Customer = new Customer();
                    Detailcus.Customer.RecId = id;
                    Detailcus.Customer.FirstName = item2.FirstName;
                    Detailcus.Customer.LastName = item2.LastName;
                    Detailcus.Customer.Titler =item2.Titler;
                    Detailcus.Customer.Age = (byte?)item2.Age;
                    Detailcus.Customer.BirthDate = item2.BirthDate;
                    Detailcus.SrcRegionId = 0;
                    Detailcus.Seperate = seperate;
                    seperate++;
                    detailre.ReservationDetailCustomers.Add(Detailcus);

                    id++;
                }

                OTextdetail.Add(detailre);
                order += 1;
            }
            #endregion

            
            // A system detail and a text detail pair up only when voucher, hotel, order number,
            // reservation type, room type, accommodation type, adult, child and baby counts, room
            // count and board all agree. On a match the system detail's flag becomes 1 and the
            // text detail's flag is set to 0.
            foreach (var item in ORez)
            {

                foreach (var reDetail in item.ReservationDetails.Where(p => p.ReservationType != 3).ToList())
                {
       
                    // Only text details whose Remark equals this reservation's voucher are tried
                    // against the detail.
                    foreach (var itemDetail in OTextdetail.Where(p=>p.Remark== item.Voucher).ToList())
                    {
                        if (reDetail.HotelId == itemDetail.HotelId) {
                            if (reDetail.OrderNumber == itemDetail.OrderNumber)
                            {
                                if (reDetail.ReservationType ==itemDetail.ReservationType) {

                                   if(reDetail.RoomTypeId ==itemDetail.RoomTypeId && reDetail.AccommodationType == itemDetail.AccommodationType)
                                    {
                                        if (reDetail.Adult == itemDetail.Adult)
                                        {
                                            if (reDetail.Child == itemDetail.Child)
                                            {
                                                if (reDetail.RoomNumber == itemDetail.RoomNumber)
                                                {
                                                    if (reDetail.Baby == itemDetail.Baby)
                                                    {
                                                        if (reDetail.BoardId == itemDetail.BoardId)
                                                        {
                                                            if (reDetail.Reservation.Voucher == itemDetail.Remark)
                                                            {

                                                                itemDetail.BoardCostId = 0;
                                                                reDetail.BoardCostId = 1;
                                                                reDetail.OrderNumber = itemDetail.OrderNumber;

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    



                }



            }

            // Text details are bound only now, after their flags and order numbers are set, and
            // all four grids are refreshed to show both lists.
            reservationDetailBindingSource1.DataSource = OTextdetail;
            gridControl1.RefreshDataSource();
            gridControl2.RefreshDataSource();
            gridControl3.RefreshDataSource();
            gridControl4.RefreshDataSource();

            // Cell handlers are attached before the row-by-row pass, but FocusedRowChanged is
            // attached only after it, so moving focus during the pass does not raise
            // gridView1_FocusedRowChanged.
            gridView1.CellValueChanged += gridView1_CellValueChanged;
            gridView2.CellValueChanged += gridView2_CellValueChanged;
            gridView3.CellValueChanged += gridView3_CellValueChanged;
            gridView4.CellValueChanged += gridView4_CellValueChanged;



            // Rows are paired by position: row i of gridView1 is compared only with row i of
            // gridView2, so each system detail is checked here only against the text detail shown
            // at the same index.
            int rowCount = gridView1.RowCount;
            for (int i = 0; i < rowCount; i++)
            {
                gridView1.FocusedRowHandle = i;
                gridView2.FocusedRowHandle = i;
                var CurrentEntityGridView1 = (ReservationDetail)gridView1.GetRow(i);
                var CurrentEntityGridView2 = (ReservationDetail)gridView2.GetRow(i);
                // A null row on either side skips that position entirely.
                if (CurrentEntityGridView1 != null && CurrentEntityGridView2 != null)
                {
                    // The customer views are reset to their first row before their rows are read.
                    gridView3.FocusedRowHandle = 0;
                    gridView4.FocusedRowHandle = 0;

                    // This is the same set of tests as the matching pass above, applied to the
                    // rows at this position, and customers are compared only when all of it holds.
                    if (CurrentEntityGridView1.Reservation.Voucher == CurrentEntityGridView2.Remark)
                    {
                        if (CurrentEntityGridView1.HotelId == CurrentEntityGridView2.HotelId)
                        {
                            if (CurrentEntityGridView1.OrderNumber == CurrentEntityGridView2.OrderNumber)
                            {
                                if (CurrentEntityGridView1.ReservationType == CurrentEntityGridView2.ReservationType)
                                {
                                    if (CurrentEntityGridView1.RoomTypeId == CurrentEntityGridView2.RoomTypeId && CurrentEntityGridView1.AccommodationType == CurrentEntityGridView2.AccommodationType)
                                    {
                                        if (CurrentEntityGridView1.Adult == CurrentEntityGridView2.Adult)
                                        {
                                            if (CurrentEntityGridView1.Child == CurrentEntityGridView2.Child)
                                            {
                                                if (CurrentEntityGridView1.RoomNumber == CurrentEntityGridView2.RoomNumber)
                                                {
                                                    if (CurrentEntityGridView1.Baby == CurrentEntityGridView2.Baby)
                                                    {
                                                        if (CurrentEntityGridView1.BoardId == CurrentEntityGridView2.BoardId)
                                                        {
                                                            if (CurrentEntityGridView1.Reservation.Voucher == CurrentEntityGridView2.Remark)
                                                            {

                                                                CurrentEntityGridView2.BoardCostId = 0;
                                                                CurrentEntityGridView1.BoardCostId = 1;
                                                                CurrentEntityGridView1.OrderNumber = CurrentEntityGridView2.OrderNumber;

                                                                // Customers are also paired by position, row j
                                                                // against row j. A pair whose first name, last name,
                                                                // birth date and age all agree gets 1 in colRecId1
                                                                // on gridView3, and any other pair gets 0.
                                                                for (int j = 0, n = gridView3.RowCount; j < n; j++)
                                                                {
                                                                    gridView3.FocusedRowHandle = j;
                                                                    gridView4.FocusedRowHandle = j;
                                                                    ReservationDetailCustomer Currentre = (ReservationDetailCustomer)gridView3.GetRow(j);
                                                                    ReservationDetailCustomer CurrentText = (ReservationDetailCustomer)gridView4.GetRow(j);
                                                                    if (Currentre != null && CurrentText != null)
                                                                    {


                                                                        if (Currentre.Customer.FirstName == CurrentText.Customer.FirstName && Currentre.Customer.LastName == CurrentText.Customer.LastName && Currentre.Customer.BirthDate == CurrentText.Customer.BirthDate && Currentre.Customer.Age == CurrentText.Customer.Age)
                                                                        {
                                                                            gridView3.SetFocusedRowCellValue(colRecId1, 1);
                                                                        }
                                                                        else
                                                                        {
                                                                            gridView3.SetFocusedRowCellValue(colRecId1, 0);
                                                                        }
                                                                    }

                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the vouchers at this position differ, the system detail's flag and
                        // OrderNumber go to 0, which clears a match set by the earlier pass. When
                        // the vouchers agree but a later test fails, the row is left as it was.
                        CurrentEntityGridView1.BoardCostId = 0;
                        CurrentEntityGridView1.OrderNumber = 0;
                    }
                }

            }
            gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;

        }

        /// <summary>
        /// Handles edits of gridColumn21 on the text grid. A value converting to 1 sets the focused
        /// text detail's flag and every customer's BuyAmount to 1, and anything else sets them to
        /// 0. OrderNumber goes to 0 either way, and all four grids are refreshed so the change
        /// shows.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The focused row is used rather than e.RowHandle, so the edited cell is taken to be
            // on the focused row.
            ReservationDetail Currentre = (ReservationDetail)gridView2.GetFocusedRow();

            if (e.Column == gridColumn21)
            {

                // Convert.ToInt32 turns a checked value of true into 1, and false or null into 0.
                if ((Convert.ToInt32(e.Value)) == 1)
                {
                    Currentre.BoardCostId = 1;
                    Currentre.OrderNumber = 0;
                    Currentre.ReservationDetailCustomers.ForEach(p =>p.BuyAmount =  1);
                    gridControl1.RefreshDataSource();
                    gridControl2.RefreshDataSource();
                    gridControl3.RefreshDataSource();
                    gridControl4.RefreshDataSource();
                }
                else
                {
                    Currentre.BoardCostId = 0;
                    Currentre.OrderNumber = 0;
                    Currentre.ReservationDetailCustomers.ForEach(p => p.BuyAmount = 0);

                    gridControl1.RefreshDataSource();

                    gridControl2.RefreshDataSource();
                    gridControl3.RefreshDataSource();
                    gridControl4.RefreshDataSource();
                }
                
            }





        }

        /// <summary>
        /// Closing the editors posts a pending check-box value at once, so the CellValueChanged
        /// handlers see it without waiting for the cell to lose focus.
        /// </summary>
        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            gridView1.CloseEditor();
            gridView2.CloseEditor();
            gridView3.CloseEditor();
            gridView4.CloseEditor();
        }
    }
}
