/*
 * Pairs the lines and guests of two sets of reservation rows and copies matched values from one
 * set onto the other. gridView1 and gridView3 hold the ReservationDetail lines and guests that
 * receive values, and gridView2 and gridView4 hold the lines and guests read from. Buttons, a
 * double-click and the Return key write values into the focused target rows. Setting gridColumn20
 * on a gridView1 row raises its CellValueChanged, which checks the voucher and then sets colRecId1
 * on each guest row by position. That in turn raises gridView3's handler, which copies names,
 * title, age and birth date onto the guest and onto the matching customer in ORez. GetNewObject
 * and GetObject build unsaved copies of a ReservationDetail.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix
{
    public partial class TextIntegrationMatch : XtraForm
    {
        /// <summary>
        /// Builds an unsaved copy of a reservation line. d is cast with as, so an argument that is
        /// not a ReservationDetail leaves dr null and the first property read throws.
        /// Reference-typed properties such as Hotel or Reservation are assigned, not cloned, so the
        /// copy shares those objects with the source. HotelRoomType, InvoiceCalcControls,
        /// ReservationB2BMarkup, ReservationPackets and ResDailyDetails are set to null. Unlike
        /// GetObject, it leaves AccommodationType1 unset and copies no guests.
        /// </summary>
        public ReservationDetail GetNewObject(object d)
        {
            ReservationDetail dr = d as ReservationDetail;
            // RecId starts at 0 and State at New, and ReservationType is fixed at 3 whatever value
            // the source line holds.
            ReservationDetail res = new ReservationDetail
            {
                ReservationDetailCustomers = new List<ReservationDetailCustomer>(),
                State = State.New,
                RecId = 0,
                AccommodationType = dr.AccommodationType,
                AccommodationTypeId = dr.AccommodationTypeId,
                Adult = dr.Adult,
                Amount = dr.Amount,
                Authority = dr.Authority,
                B2bSalePrice = dr.B2bSalePrice,
                B2bUserCode = dr.B2bUserCode,
                Baby = dr.Baby,
                Balloon = dr.Balloon,
                BoardCostId = dr.BoardCostId,
                BoardId = dr.BoardId,
                BuyAccommodationType = dr.BuyAccommodationType,
                Board = dr.Board,
                BuyAmount = dr.BuyAmount,
                BuyBoardId = dr.BuyBoardId,
                BuyCheckinDate = dr.BuyCheckinDate,
                BuyCheckOutDate = dr.BuyCheckOutDate,
                BuyHotelId = dr.BuyHotelId,
                BuyInvContractId = dr.BuyInvContractId,
                BuyInvContractId2 = dr.BuyInvContractId2,
                BuyInvoice = dr.BuyInvoice,
                BuyRoomTypeId = dr.BuyRoomTypeId,
                BuySaleDate = dr.BuySaleDate,
                CheckinDate = dr.CheckinDate,
                CheckOutDate = dr.CheckOutDate,
                Child = dr.Child,
                Code1 = dr.Code1,
                Code2 = dr.Code2,
                Code3 = dr.Code3,
                ContractId = dr.ContractId,
                ContractId2 = dr.ContractId2,
                Guaranty = dr.Guaranty,
                HoneyMoon = dr.HoneyMoon,
                Hotel = dr.Hotel,
                HotelId = dr.HotelId,
                HotelRemark = dr.HotelRemark,
                HotelRoomType = null,
                HtConfirme = dr.HtConfirme,
                HtConfirmeDate = dr.HtConfirmeDate,
                InvoiceCalcControls = null,
                InvoicePurchase = dr.InvoicePurchase,
                InvoiceSale = dr.InvoiceSale,
                OpConfirme = dr.OpConfirme,
                OpConfirmeDate = dr.OpConfirmeDate,
                OperatorRemark = dr.OperatorRemark,
                OrderNumber = dr.OrderNumber,
                PacketRemark = dr.PacketRemark,
                PrintState = dr.PrintState,
                Quata = dr.Quata,
                RecordDate = dr.RecordDate,
                RecordSource = dr.RecordSource,
                RecordUser = dr.RecordUser,
                Remark = dr.Remark,
                Reservation = dr.Reservation,
                ReservationB2BMarkup = null,
                ReservationId = dr.ReservationId,
                ReservationPackets = null,
                ResDailyDetails = null,
                ReservationStatus = dr.ReservationStatus,
                ReservationType = 3,
                RoomNumber = dr.RoomNumber,
                RoomTypeId = dr.RoomTypeId,
                SaleAccommodationType = dr.SaleAccommodationType,
                SaleBoardId = dr.SaleBoardId,
                SaleCheckinDate = dr.SaleCheckinDate,
                SaleCheckOutDate = dr.SaleCheckOutDate,
                SaleContractId = dr.SaleContractId,
                SaleContractId2 = dr.SaleContractId2,
                SaleDate = dr.SaleDate,
                SaleHotelId = dr.SaleHotelId,
                SaleInvContractId = dr.SaleInvContractId,
                SaleInvContractId2 = dr.SaleInvContractId2,
                SaleInvoice = dr.SaleInvoice,
                SalePacketRemark = dr.SalePacketRemark,
                SaleRoomTypeId = dr.SaleRoomTypeId,
                TransferRemark = dr.TransferRemark,
                TransferType = dr.TransferType,
                UpdateDate = dr.UpdateDate,
                UpdateUser = dr.UpdateUser,
                WebHotelRemark = dr.WebHotelRemark
            };
            // The guest list is empty, so a caller that needs guests on the copy has to add them
            // itself.
            return res;
        }
        /// <summary>
        /// Same field copy as GetNewObject, plus AccommodationType1, and it also copies every guest
        /// of the source line onto the new line. A null d or source guest list makes this throw,
        /// either at the first property read or at the foreach.
        /// </summary>
        public ReservationDetail GetObject(object d)
        {
            ReservationDetail dr = d as ReservationDetail;
            ReservationDetail res = new ReservationDetail
            {
                AccommodationType = dr.AccommodationType,
                ReservationDetailCustomers = new List<ReservationDetailCustomer>(),
                State = State.New,
                RecId = 0,
                AccommodationType1 = dr.AccommodationType1,
                AccommodationTypeId = dr.AccommodationTypeId,
                Adult = dr.Adult,
                Amount = dr.Amount,
                Authority = dr.Authority,
                B2bSalePrice = dr.B2bSalePrice,
                B2bUserCode = dr.B2bUserCode,
                Baby = dr.Baby,
                Balloon = dr.Balloon,
                BoardCostId = dr.BoardCostId,
                BoardId = dr.BoardId,
                BuyAccommodationType = dr.BuyAccommodationType,
                Board = dr.Board,
                BuyAmount = dr.BuyAmount,
                BuyBoardId = dr.BuyBoardId,
                BuyCheckinDate = dr.BuyCheckinDate,
                BuyCheckOutDate = dr.BuyCheckOutDate,
                BuyHotelId = dr.BuyHotelId,
                BuyInvContractId = dr.BuyInvContractId,
                BuyInvContractId2 = dr.BuyInvContractId2,
                BuyInvoice = dr.BuyInvoice,
                BuyRoomTypeId = dr.BuyRoomTypeId,
                BuySaleDate = dr.BuySaleDate,
                CheckinDate = dr.CheckinDate,
                CheckOutDate = dr.CheckOutDate,
                Child = dr.Child,
                Code1 = dr.Code1,
                Code2 = dr.Code2,
                Code3 = dr.Code3,
                ContractId = dr.ContractId,
                ContractId2 = dr.ContractId2,
                Guaranty = dr.Guaranty,
                HoneyMoon = dr.HoneyMoon,
                Hotel = dr.Hotel,
                HotelId = dr.HotelId,
                HotelRemark = dr.HotelRemark,
                HotelRoomType = null,
                HtConfirme = dr.HtConfirme,
                HtConfirmeDate = dr.HtConfirmeDate,
                InvoiceCalcControls = null,
                InvoicePurchase = dr.InvoicePurchase,
                InvoiceSale = dr.InvoiceSale,
                OpConfirme = dr.OpConfirme,
                OpConfirmeDate = dr.OpConfirmeDate,
                OperatorRemark = dr.OperatorRemark,
                OrderNumber = dr.OrderNumber,
                PacketRemark = dr.PacketRemark,
                PrintState = dr.PrintState,
                Quata = dr.Quata,
                RecordDate = dr.RecordDate,
                RecordSource = dr.RecordSource,
                RecordUser = dr.RecordUser,
                Remark = dr.Remark,
                Reservation = dr.Reservation,
                ReservationB2BMarkup = null,
                ReservationId = dr.ReservationId,
                ReservationPackets = null,
                ResDailyDetails = null,
                ReservationStatus = dr.ReservationStatus,
                ReservationType = 3,
                RoomNumber = dr.RoomNumber,
                RoomTypeId = dr.RoomTypeId,
                SaleAccommodationType = dr.SaleAccommodationType,
                SaleBoardId = dr.SaleBoardId,
                SaleCheckinDate = dr.SaleCheckinDate,
                SaleCheckOutDate = dr.SaleCheckOutDate,
                SaleContractId = dr.SaleContractId,
                SaleContractId2 = dr.SaleContractId2,
                SaleDate = dr.SaleDate,
                SaleHotelId = dr.SaleHotelId,
                SaleInvContractId = dr.SaleInvContractId,
                SaleInvContractId2 = dr.SaleInvContractId2,
                SaleInvoice = dr.SaleInvoice,
                SalePacketRemark = dr.SalePacketRemark,
                SaleRoomTypeId = dr.SaleRoomTypeId,
                TransferRemark = dr.TransferRemark,
                TransferType = dr.TransferType,
                UpdateDate = dr.UpdateDate,
                UpdateUser = dr.UpdateUser,
                WebHotelRemark = dr.WebHotelRemark
            };
            // Each copy carries CustomerId but no Customer object. The source guest's own RecId
            // and ReservationDetailId are not carried over, so the copies link only to res.
            foreach (var citem in dr.ReservationDetailCustomers)
            {
                // Each copied guest points to the new line res. ReservationDetailId takes
                // res.RecId, which is still 0 here, so the link holds by object reference until
                // the line gets a key.
                ReservationDetailCustomer guestCopy = new ReservationDetailCustomer
                {
                    CustomerId = citem.CustomerId,
                    State = State.New,
                    RecId = 0,
                    ArrTransferPrice = citem.ArrTransferPrice,
                    BuyAmount = citem.BuyAmount,
                    BuyPacketExt = citem.BuyPacketExt,
                    DepTransferPrice = citem.DepTransferPrice,
                    ReservationDetail = res,
                    ReservationDetailId = res.RecId,
                    SaleAmount = citem.SaleAmount,
                    SalePacketExt = citem.SalePacketExt,
                    Seperate = citem.Seperate,
                    SrcFlightId = citem.SrcFlightId,
                    SrcHotelId = citem.SrcHotelId,
                    SrcRegionId = citem.SrcRegionId,
                    SrcTransfer = citem.SrcTransfer,
                    SrcTransferDate = citem.SrcTransferDate,
                    SrcTransferType = citem.SrcTransferType,
                    TransferArrId = citem.TransferArrId,
                    TransferDepId = citem.TransferDepId,
                    TrgFlightId = citem.TrgFlightId,
                    TrgHotelId = citem.TrgHotelId,
                    TrgRegionId = citem.TrgRegionId,
                    TrgTransfer = citem.TrgTransfer,
                    TrgTransferDate = citem.TrgTransferDate,
                    TrgTransferType = citem.TrgTransferType
                };
                // Guests are appended in the source list's order, so the row positions that later
                // matching relies on stay the same.
                res.ReservationDetailCustomers.Add(guestCopy);
            }
            return res;
        }

        private void gridView4_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Acts only on edits to colRecId1 in the guest grid. A value of 1 copies identity fields
        /// from the guest that is focused in gridView4 onto the edited gridView3 guest. It then
        /// finds the line that owns that guest across ORez, and then the reservation that owns that
        /// line, and writes the same fields onto that reservation's customer entry. Any other value
        /// only resets the column colour.
        /// </summary>
        private void gridView3_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The source guest is the focused gridView4 row, not a row looked up from e.
            // gridView1_CellValueChanged and gridView3_DoubleClick focus the matching rows in both
            // grids before setting the cell, so source and target line up by position.
            ReservationDetailCustomer detaycust = (ReservationDetailCustomer)gridView4.GetFocusedRow();
            ReservationDetailCustomer odet = (ReservationDetailCustomer)gridView3.GetRow(e.RowHandle);
            if (e.Column == colRecId1)
            {
                // Convert.ToInt32 turns a null value into 0, so a cleared cell falls into the else
                // branch.
                if (Convert.ToInt32(e.Value) == 1)
                {
                    odet.Seperate = detaycust.Seperate;
                    odet.Customer.FirstName = detaycust.Customer.FirstName;
                    odet.Customer.LastName = detaycust.Customer.LastName;
                    odet.Customer.Titler = detaycust.Customer.Titler;
                    odet.Customer.Age = detaycust.Customer.Age;
                    odet.Customer.BirthDate = detaycust.Customer.BirthDate;
                    // BuyAmount 1 is the mark that gridView1_FocusedRowChanged counts as a chosen
                    // guest.
                    odet.BuyAmount = 1;
                    odet.Customer.State = State.Modified;
                    odet.Customer.CalcAge = 1;
                    // The placeholder survives only if ORez has no items. The first loop pass
                    // replaces it with the FirstOrDefault result, which is null when nothing
                    // matches.
                    ReservationDetail ownerDetail = new ReservationDetail();
                    foreach (var item in ORez)
                    {
                        // The guest's ReservationDetailId is looked up against each reservation's
                        // lines in turn. The break keeps the first hit, because a later
                        // reservation without the line would otherwise overwrite ownerDetail with
                        // null.
                        ownerDetail = item.ReservationDetails.Where(p => p.RecId == odet.ReservationDetailId).FirstOrDefault();
                        if (ownerDetail != null)
                        {
                            break;
                        }
                    }

                    // When no owning line was found, the null test makes the filter yield nothing,
                    // so only the guest row itself is updated. ToList materialises the matches
                    // before their customers are changed.
                    foreach (var item in ORez.Where(p => ownerDetail != null && p.RecId == ownerDetail.ReservationId).ToList())
                    {
                        // FindIndex is evaluated again on each of these lines and gives the same
                        // index each time. If the reservation has no customer with this
                        // CustomerId, it returns -1 and the indexer throws
                        // ArgumentOutOfRangeException.
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].Customer.FirstName = detaycust.Customer.FirstName;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].Customer.LastName = detaycust.Customer.LastName;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].Customer.Titler = detaycust.Customer.Titler;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].Customer.Age = detaycust.Customer.Age;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].Customer.BirthDate = detaycust.Customer.BirthDate;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].Customer.State = State.Modified;
                        // Both the reservation's customer entry and its Customer are marked
                        // Modified, not just one of them.
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].State = State.Modified;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == odet.CustomerId)].Customer.CalcAge = 1;
                    }
                    gridControl3.RefreshDataSource();

                    // AppearanceCell belongs to the column, so the colour applies to every cell in
                    // colRecId1, not only the edited row.
                    e.Column.AppearanceCell.BackColor = Color.Orange;
                }
                else
                {
                    e.Column.AppearanceCell.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Acts only on edits to gridColumn20 of the target lines. On 1, the edited line is checked
        /// against the focused gridView2 line by comparing its reservation's Voucher with that
        /// line's Remark. Then every guest pair is matched by position.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ReservationDetail detay = (ReservationDetail)gridView2.GetFocusedRow();
            ReservationDetail odet = (ReservationDetail)gridView1.GetRow(e.RowHandle);
            if (e.Column == gridColumn20)
            {
                if (Convert.ToInt32(e.Value) == 1)
                {
                    // On a match, the order number is taken from the gridView2 line. This means
                    // the paired gridView2 row must already be focused, which is why the buttons
                    // move both grids together.
                    if (odet.Reservation.Voucher == detay.Remark)
                    {
                        odet.OrderNumber = detay.OrderNumber;
                        gridControl1.RefreshDataSource();
                        e.Column.AppearanceCell.BackColor = Color.Orange;
                    }
                    else
                    {
                        // On a mismatch, OrderNumber and BoardCostId are reset to 0 and a message
                        // is shown. The guest matching below still runs.
                        odet.OrderNumber = 0;
                        odet.BoardCostId = 0;
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yanlış Voucher Eşlediniz"));
                        gridControl1.RefreshDataSource();
                    }

                    // The count is taken from gridView3 only. Both guest grids are focused on the
                    // same index i because gridView3_CellValueChanged reads its source from
                    // gridView4's focused row. A pair where either row is null is skipped.
                    int guestRowCount = gridView3.RowCount;
                    for (int i = 0; i < guestRowCount; i++)
                    {
                        gridView3.FocusedRowHandle = i;
                        gridView4.FocusedRowHandle = i;
                        ReservationDetailCustomer targetGuest = (ReservationDetailCustomer)gridView3.GetRow(i);
                        ReservationDetailCustomer sourceGuest = (ReservationDetailCustomer)gridView4.GetRow(i);
                        if (targetGuest != null && sourceGuest != null)
                        {
                            // All four fields must be equal. For example, a pair with the same
                            // first name, last name and birth date but Age 30 against 31 gets 0.
                            // Each SetFocusedRowCellValue call raises gridView3_CellValueChanged
                            // for that row.
                            if (targetGuest.Customer.FirstName == sourceGuest.Customer.FirstName
                                        && targetGuest.Customer.LastName == sourceGuest.Customer.LastName
                                        && targetGuest.Customer.BirthDate == sourceGuest.Customer.BirthDate
                                        && targetGuest.Customer.Age == sourceGuest.Customer.Age)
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
                else
                {
                    e.Column.AppearanceCell.BackColor = Color.Transparent;
                }
            }
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pairs all lines by position, but only when both grids have the same row count. Otherwise
        /// it just moves both grids to their first rows. For each pair it writes the order number
        /// and then sets gridColumn20 to 1, which runs the voucher check and the guest matching
        /// above.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            gridView1.MoveFirst();
            gridView2.MoveFirst();
            if (gridView1.RowCount == gridView2.RowCount)
            {
                // Rows are read with handle i but written through the focused row, so this relies
                // on MoveFirst and MoveNext keeping the focus on handle i in both grids.
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    ReservationDetail importedDetail = (ReservationDetail)gridView2.GetRow(i);
                    ReservationDetail odet = (ReservationDetail)gridView1.GetRow(i);
                    // When the two lines have a different number of guests, the gridView2 line's
                    // SalePacketRemark is set to "0", and matching still goes ahead.
                    if (importedDetail.ReservationDetailCustomers.Count != odet.ReservationDetailCustomers.Count)
                    {
                        importedDetail.SalePacketRemark = "0";
                    }
                    // The order number is written before gridColumn20. The gridColumn20 handler
                    // then keeps this value on a voucher match or resets it to 0 on a mismatch.
                    gridView1.SetFocusedRowCellValue(colOrderNumber, importedDetail.OrderNumber);
                    gridView1.SetFocusedRowCellValue(gridColumn20, 1);
                    gridView1.MoveNext();
                    gridView2.MoveNext();
                }
            }
            // Both grids are put back on their first rows once the pass ends.
            gridView1.MoveFirst();
            gridView2.MoveFirst();
        }

        /// <summary>
        /// Same pairing as one pass of simpleButton1's loop, for the focused pair only, and then it
        /// steps both grids forward together so they stay paired.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            ReservationDetail importedDetail = (ReservationDetail)gridView2.GetFocusedRow();
            ReservationDetail odet = (ReservationDetail)gridView1.GetFocusedRow();
            if (importedDetail.ReservationDetailCustomers.Count != odet.ReservationDetailCustomers.Count)
            {
                importedDetail.SalePacketRemark = "0";
            }
            gridView1.SetFocusedRowCellValue(colOrderNumber, importedDetail.OrderNumber);
            gridView1.SetFocusedRowCellValue(gridColumn20, 1);
            gridView1.MoveNext();
            gridView2.MoveNext();
        }

        /// <summary>
        /// Same pairing as simpleButton2 for the focused pair, but it steps both grids back one row
        /// instead of forward.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            ReservationDetail importedDetail = (ReservationDetail)gridView2.GetFocusedRow();
            ReservationDetail odet = (ReservationDetail)gridView1.GetFocusedRow();
            if (importedDetail.ReservationDetailCustomers.Count != odet.ReservationDetailCustomers.Count)
            {
                importedDetail.SalePacketRemark = "0";
            }
            gridView1.SetFocusedRowCellValue(colOrderNumber, importedDetail.OrderNumber);
            gridView1.SetFocusedRowCellValue(gridColumn20, 1);
            gridView1.MovePrev();
            gridView2.MovePrev();
        }

        /// <summary>
        /// Confirms one guest by hand. It compares the focused target line's colOrderNumber with
        /// the focused gridView2 line's gridColumn10 and shows both values on simpleButton7 and
        /// simpleButton8. Null cells convert to 0, so 5 against 5 matches, while 5 against an empty
        /// cell (0) shows the message.
        /// </summary>
        private void gridView3_DoubleClick(object sender, EventArgs e)
        {
            int existingOrderNumber = Convert.ToInt32(gridView1.GetFocusedRowCellValue(colOrderNumber));
            int importedOrderNumber = Convert.ToInt32(gridView2.GetFocusedRowCellValue(gridColumn10));
            simpleButton7.Text = existingOrderNumber.ToString();
            simpleButton8.Text = importedOrderNumber.ToString();
            if (existingOrderNumber != importedOrderNumber)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Sıra No Aynı Değil"));
            }
            else
            {
                // Setting colRecId1 to 1 copies the focused gridView4 guest onto this one. Both
                // guest grids then advance together so that the next double-click pairs the next
                // positions.
                gridView3.SetFocusedRowCellValue(colRecId1, 1);
                gridView3.CloseEditor();
                gridView3.MoveNext();
                gridView4.MoveNext();
            }
        }

        /// <summary>
        /// Delegates to barButtonItem1, so this button does whatever that bar item's click handler
        /// does.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            barButtonItem1.PerformClick();
        }

        /// <summary>
        /// The Return key runs the same order-number check and guest confirmation as
        /// gridView3_DoubleClick. A change to one of the two copies has to be repeated in the
        /// other.
        /// </summary>
        private void gridView3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                int existingOrderNumber = Convert.ToInt32(gridView1.GetFocusedRowCellValue(colOrderNumber));
                int importedOrderNumber = Convert.ToInt32(gridView2.GetFocusedRowCellValue(gridColumn10));
                simpleButton7.Text = existingOrderNumber.ToString();
                simpleButton8.Text = importedOrderNumber.ToString();
                if (existingOrderNumber != importedOrderNumber)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Sıra No Aynı Değil"));
                }
                else
                {
                    gridView3.SetFocusedRowCellValue(colRecId1, 1);
                    gridView3.CloseEditor();
                    gridView3.MoveNext();
                    gridView4.MoveNext();
                }
            }
        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            // Only minimises the form and leaves its state and data as they are.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Counts guests of the newly focused target line whose BuyAmount is 1, which is the mark
        /// set when a guest is matched. With none, it shows a message and assigns
        /// e.FocusedRowHandle, the handle that was just focused, back to the view.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ReservationDetail detayDetay = (ReservationDetail)gridView1.GetFocusedRow();
            int chosenGuestCount = detayDetay.ReservationDetailCustomers.Where(p => p.BuyAmount == 1).ToList().Count;
            if (chosenGuestCount == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Müşteri Seçmediniz"));
                gridView1.FocusedRowHandle = e.FocusedRowHandle;
            }
        }

        private void TextIntegrationMatch_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void gridControl1_Click(object sender, EventArgs e)
        {

        }
    }
}
