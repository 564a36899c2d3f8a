/*
 * Applies the matches made on this form to the reservations in ORez and saves them, all within one
 * toolbar click handler. It validates order numbers and the selection markers BoardCostId,
 * BuyAmount and Seperate, then checks locks, marks unselected customers for deletion, overwrites
 * each detail from the OTextdetail row sharing its voucher and order number, and adds OTextdetail
 * rows with BoardCostId 1 as inserted details. After the markers are zeroed and countries set,
 * each reservation goes to BelteTixMain.rClient.UpdateReservation over up to three passes.
 * Failures gather in Aktarilmayanlar for export, and when the last save succeeds the form also
 * closes.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TextIntegrationMatch : XtraForm
    {
        /// <summary>
        /// Every validation failure returns before any reservation is touched. After the validation
        /// block the handler changes the ORez entities in place, so the exception path near the end
        /// leaves them partly rewritten.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Collects what GetObject returns for details whose matched text row names a different
            // hotel. These are appended to the reservation whose RecId equals their ReservationId,
            // just before saving.
            List<ReservationDetail> _extraDetails = new List<ReservationDetail>();
            // Becomes 1 once any detail in any reservation has BoardCostId 1. If it stays 0,
            // nothing was selected and the handler stops at the check after this loop.
            int BuyAmountControl = 0;
            // Declared inside the reservation loop, so an OrderNumber must be unique within one
            // reservation. Value throws if OrderNumber is null.
            foreach (Reservation item in ORez)
            {
                List<int> ListReserVationOrderNumberNotDublicate = new List<int>();
                foreach (ReservationDetail deItem in item.ReservationDetails)
                {
                    // A repeated OrderNumber in one reservation aborts the whole click before
                    // anything changes, because details are later paired with text rows by
                    // OrderNumber.
                    if (ListReserVationOrderNumberNotDublicate.Contains(deItem.OrderNumber.Value))
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Sıralamayı Kontrol Ediniz", false));
                        return;
                    }
                    else ListReserVationOrderNumberNotDublicate.Add(deItem.OrderNumber.Value);
                    if (deItem.BoardCostId == 1) BuyAmountControl = 1;
                    // Holds the Seperate values already seen among this detail's customers. It is
                    // rebuilt for every detail, so the same Seperate may appear in different
                    // details.
                    List<int> notSeperateControl = new List<int>();
                    List<ReservationDetailCustomer> listRD = deItem.ReservationDetailCustomers.
                        Where(p => p.BuyAmount == 0.00).ToList();
                    // The question is asked once for each detail that has customers with BuyAmount
                    // 0, so several prompts can appear. No cancels the click and Yes only
                    // continues. The deletion itself happens later, and only in details with
                    // BoardCostId 1.
                    if (listRD.Count > 0)
                    {
                        if (MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçim Yapılmamış Müşteriler var." + Environment.NewLine + "Seçim Yapılmayan Müşteriler Silinecek", false)
                            , "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    foreach (var rDC in deItem.ReservationDetailCustomers)
                    {
                        // The first customer with a given Seperate is recorded whatever its
                        // BuyAmount, and a later one with the same Seperate and BuyAmount 1 is
                        // rejected. Example: Seperate 5 with BuyAmount 0 followed by Seperate 5
                        // with BuyAmount 1 fails on the second. Seperate.Value throws if Seperate
                        // is null.
                        if (notSeperateControl.Contains(rDC.Seperate.Value) && rDC.BuyAmount == 1)
                        {
                            MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Müşterileri yanlış eşlediniz", false));
                            return;
                        }
                        else
                        {
                            notSeperateControl.Add(rDC.Seperate.Value);
                        }
                    }
                }
            }
            if (BuyAmountControl == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçim Yapmadınız", false));
                return;
            }
            // Both bars run from 0 to the number of reservations. The save loop steps them once
            // per reservation attempt, so a retried reservation steps them again.
            progressBarControl1.Properties.Maximum = ORez.Count();
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.EditValue = 0;

            progressBarControl2.Properties.Maximum = ORez.Count();
            progressBarControl2.Properties.Minimum = 0;
            progressBarControl2.EditValue = 0;

            foreach (Reservation item in ORez)
            {
                // Reset for each reservation. Only a true result from IsReservationLock makes it
                // true, so a detail whose three checks all throw counts as unlocked.
                bool kil = false;

                foreach (ReservationDetail de in item.ReservationDetails)
                {
                    // An exception counts as one of the three lock checks for this detail.
                    while (true)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            try
                            {
                                kil = BelteTixMain.rClient.IsReservationLock(de.RecId);
                                if (kil) break;
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        // Leaves the while after a single run of the three checks, so the while
                        // never repeats.
                        break;
                    }

                    // A locked reservation gets this remark and is added to the not-transferred
                    // list, and its remaining details are not checked. Its State is set to
                    // Unchanged, but the reset further down sets it to Update. It still goes
                    // through the steps below, and the save loop skips it by matching this remark.
                    if (kil)
                    {
                        item.Remark = "Rezervasyon Kilitli";
                        item.State = State.Unchanged;
                        Aktarilmayanlar.Add(item);
                        break;
                    }
                }

                // In details with BoardCostId 1, each customer with BuyAmount 0 is set to Delete,
                // together with its Customer and with the reservation customer that has the same
                // CustomerId. That reservation customer must exist, because otherwise FindIndex
                // returns -1 and the list indexer throws.
                foreach (var deitem in item.ReservationDetails.Where(p => p.BoardCostId == 1).ToList())
                {
                    foreach (ReservationDetailCustomer ed in
                        deitem.ReservationDetailCustomers.Where(p => p.BuyAmount == 0.00).ToList())
                    {
                        ed.State = State.Delete;

                        ed.Customer.State = State.Delete;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == ed.CustomerId)].State = State.Delete;
                        item.ReservationCustomers[item.ReservationCustomers.FindIndex(p => p.CustomerId == ed.CustomerId)].Customer.State = State.Delete;
                    }
                }

                // The next loop sets each existing detail to Update in either branch, replacing
                // the Unchanged state given here.
                foreach (var deitem in item.ReservationDetails)
                {
                    if (deitem.BoardCostId == 0)
                    {
                        deitem.State = State.Unchanged;
                    }
                }
            }

            foreach (Reservation item in ORez)
            {
                foreach (ReservationDetail deitem in item.ReservationDetails)
                {
                    // A text row matches a detail when its Remark equals the reservation's Voucher
                    // and its OrderNumber equals the detail's. Rows with BoardCostId 1 or
                    // OrderNumber 0 are never matched here. Example: voucher V with details
                    // ordered 1 and 2 picks the BoardCostId 0 rows with Remark V and OrderNumber 1
                    // and 2.
                    ReservationDetail extraDetail = OTextdetail.Where(p => p.OrderNumber > 0 && p.BoardCostId == 0 && item.Voucher == p.Remark).
                        FirstOrDefault(p => p.OrderNumber == deitem.OrderNumber);
                    // GetObject is called before deitem's fields are overwritten below, so the
                    // detail it receives still carries its old hotel.
                    if (extraDetail != null && extraDetail.HotelId != deitem.HotelId)
                    {
                        ReservationDetail _extraDetail = new ReservationDetail();
                        _extraDetail = GetObject(deitem);
                        _extraDetails.Add(_extraDetail);
                    }
                    // Type 2 marks a detail filled from a matched text row. Its hotel, board, room
                    // type and date fields, on both the buy and sale side, take the text row's
                    // values.
                    if (extraDetail != null)
                    {
                        deitem.State = State.Update;
                        deitem.ReservationType = 2;
                        deitem.HotelId = extraDetail.HotelId;
                        deitem.AccommodationType = extraDetail.AccommodationType;
                        deitem.Adult = extraDetail.Adult;
                        deitem.Child = extraDetail.Child;
                        deitem.Baby = extraDetail.Baby;
                        deitem.BoardId = extraDetail.BoardId;
                        deitem.BuyBoardId = extraDetail.BoardId;
                        deitem.BuyCheckinDate = extraDetail.CheckinDate;
                        deitem.BuyCheckOutDate = extraDetail.CheckOutDate;
                        deitem.BuyHotelId = extraDetail.HotelId;
                        deitem.BuyRoomTypeId = extraDetail.RoomTypeId;

                        deitem.SaleBoardId = extraDetail.BoardId;
                        deitem.CheckinDate = extraDetail.CheckinDate;
                        deitem.CheckOutDate = extraDetail.CheckOutDate;
                        deitem.SaleBoardId = extraDetail.BoardId;
                        deitem.RoomNumber = extraDetail.RoomNumber;
                        deitem.SaleCheckinDate = extraDetail.CheckinDate;
                        deitem.SaleCheckOutDate = extraDetail.CheckOutDate;
                        deitem.SaleRoomTypeId = extraDetail.RoomTypeId;
                        deitem.SaleHotelId = extraDetail.HotelId;

                        List<int?> Customerdel = extraDetail.ReservationDetailCustomers.Where(c => c.Seperate != 0)
               .Select(p => p.Seperate).ToList();
                        // Text-side customers whose Seperate is not used by any of this detail's
                        // customers are added as new customers. Example: text values 1, 2 and 3
                        // with detail values 1 and 0 give customerSeperates {1}, so the text
                        // customers with 2 and 3 are added. A null Seperate passes the != 0
                        // filter, because the comparison is lifted.
                        List<int?> customerSeperates = deitem.ReservationDetailCustomers.Where(c => c.Seperate != 0)
                .Select(p => p.Seperate).ToList();
                        List<ReservationDetailCustomer> ListCustomer = extraDetail.ReservationDetailCustomers.Where(p => customerSeperates.Contains(p.Seperate) == false).ToList();
                        // Each added customer copies its transfer and price fields from CusDetail,
                        // the first reservation customer, and from CusRel, the first detail
                        // customer. Both lists must therefore be non-empty whenever ListCustomer
                        // has entries.
                        ReservationCustomer CusDetail = item.ReservationCustomers.Select(cl => cl).FirstOrDefault();
                        ReservationDetailCustomer CusRel = deitem.ReservationDetailCustomers.Select(cl => cl).FirstOrDefault();
                        foreach (ReservationDetailCustomer redcus in ListCustomer)
                        {
                            // The added detail customer keeps the text row's CustomerId and names
                            // and is linked to deitem through ReservationDetailId. Its Customer
                            // takes RecId from CustomerId.Value, which throws on a null
                            // CustomerId.
                            ReservationDetailCustomer newCus = new ReservationDetailCustomer()
                            {
                                ArrTransferPrice = CusRel.ArrTransferPrice,
                                BuyAmount = CusRel.BuyAmount,
                                BuyPacketExt = CusRel.BuyPacketExt,
                                CustomerId = redcus.CustomerId,
                                DepTransferPrice = CusRel.DepTransferPrice,
                                Customer = new Customer()
                                {
                                    FirstName = redcus.Customer.FirstName,
                                    LastName = redcus.Customer.LastName,
                                    BirthDate = redcus.Customer.BirthDate,
                                    Age = redcus.Customer.Age,
                                    RecId = redcus.CustomerId.Value,
                                    Authority = redcus.Customer.Authority,
                                    CalcAge = redcus.Customer.CalcAge,
                                    State = State.Insert,
                                    Titler = redcus.Customer.Titler
                                },
                                RecId = 0,
                                ReservationDetailId = deitem.RecId,
                                SaleAmount = CusRel.SaleAmount,
                                SalePacketExt = CusRel.SalePacketExt,
                                Seperate = CusRel.Seperate,
                                SrcFlightId = CusRel.SrcFlightId,
                                SrcHotelId = CusRel.SrcHotelId,
                                SrcRegionId = CusRel.SrcRegionId,
                                SrcTransfer = CusRel.SrcTransfer,
                                SrcTransferDate = CusRel.SrcTransferDate,
                                SrcTransferType = CusRel.SrcTransferType,
                                State = State.Insert,
                                TransferArrId = CusRel.TransferArrId,
                                TransferDepId = CusRel.TransferDepId,
                                TrgFlightId = CusRel.TrgFlightId,
                                TrgHotelId = CusRel.TrgHotelId,
                                TrgRegionId = CusRel.TrgRegionId,
                                TrgTransfer = CusRel.TrgTransfer,
                                TrgTransferDate = CusRel.TrgTransferDate,
                                TrgTransferType = CusRel.TrgTransferType

                            };
                            // The paired reservation customer carries the same CustomerId. Its
                            // ArrTransfer and DepTransfer come from the first reservation
                            // customer's SrcTransfer and TrgTransfer.
                            ReservationCustomer newReCus = new ReservationCustomer()
                            {
                                CustomerId = redcus.CustomerId,
                                Customer = new Customer()
                                {
                                    FirstName = redcus.Customer.FirstName,
                                    LastName = redcus.Customer.LastName,
                                    BirthDate = redcus.Customer.BirthDate,
                                    Age = redcus.Customer.Age,
                                    Titler = redcus.Customer.Titler,
                                    Authority = redcus.Customer.Authority,
                                    CalcAge = redcus.Customer.CalcAge,
                                    State = State.Insert,
                                    RecId = redcus.CustomerId.Value
                                },
                                RecId = 0,
                                ArrId = CusDetail.ArrId,
                                ArrTransfer = CusDetail.SrcTransfer,
                                DepTransfer = CusDetail.TrgTransfer,
                                DepId = CusDetail.DepId,
                                ReservationId = CusDetail.ReservationId,
                                SrcFlightId = CusDetail.SrcFlightId,
                                SrcHotelId = CusDetail.SrcHotelId,
                                SrcRegionId = CusDetail.SrcRegionId,
                                SrcTransfer = CusDetail.SrcTransfer,
                                SrcTransferDate = CusDetail.SrcTransferDate,
                                SrcTransferType = CusDetail.SrcTransferType,
                                State = State.Insert,
                                TrgFlightId = CusDetail.TrgFlightId,
                                TrgHotelId = CusDetail.TrgHotelId,
                                TrgRegionId = CusDetail.TrgRegionId,
                                TrgTransfer = CusDetail.TrgTransfer,
                                TrgTransferDate = CusDetail.TrgTransferDate,
                                TrgTransferType = CusDetail.TrgTransferType
                            };

                            // Both records are added so that the reservation-level and
                            // detail-level customer lists stay paired by CustomerId, which the
                            // save loop uses to find transfer dates.
                            item.ReservationCustomers.Add(newReCus);
                            deitem.ReservationDetailCustomers.Add(newCus);
                        }
                    }
                    else
                    {
                        // A detail with no matching text row gets type 3, the only value kept when
                        // ReservationType is reset to 2 further down.
                        deitem.State = State.Update;
                        deitem.ReservationType = 3;
                    }
                }
                // Gives temporary negative ids to customers created from new text rows. The first
                // is int.MinValue + 10000 + 1 = -2147473647, the next -2147473646, and so on. The
                // counter restarts for each reservation, so ids are distinct only within one
                // reservation, and each id links a new detail customer to its reservation
                // customer.
                int Cuscount = int.MinValue;
                Cuscount = Cuscount + 10000;
                // Each text row with this voucher and BoardCostId 1 becomes an inserted detail
                // that GetNewObject builds from the reservation's first detail, so the reservation
                // needs at least one detail. The text row's hotel, room, board, pax and dates then
                // override the copied values.
                foreach (ReservationDetail RdNew in OTextdetail.Where(p => p.BoardCostId == 1 && item.Voucher == p.Remark).ToList())
                {
                    ReservationDetail newDe = GetNewObject(item.ReservationDetails[0]);
                    newDe.State = State.Insert;
                    newDe.RecId = 0;
                    newDe.Reservation = new Reservation();

                    newDe.ReservationId = item.RecId;
                    newDe.ReservationType = 2;
                    newDe.RoomNumber = RdNew.RoomNumber;
                    newDe.RoomTypeId = RdNew.RoomTypeId;

                    newDe.SaleBoardId = RdNew.BoardId;
                    newDe.AccommodationType = RdNew.AccommodationType;
                    newDe.ReservationType = 2;
                    newDe.HotelId = RdNew.HotelId;
                    newDe.AccommodationType = RdNew.AccommodationType;
                    newDe.Adult = RdNew.Adult;
                    newDe.Child = RdNew.Child;
                    newDe.Baby = RdNew.Baby;
                    newDe.BoardId = RdNew.BoardId;
                    newDe.BuyBoardId = RdNew.BoardId;
                    newDe.BuyCheckinDate = RdNew.CheckinDate;
                    newDe.BuyCheckOutDate = RdNew.CheckOutDate;
                    newDe.BuyHotelId = RdNew.HotelId;
                    newDe.BuyRoomTypeId = RdNew.RoomTypeId;

                    newDe.SaleBoardId = RdNew.BoardId;
                    // BuySaleDate is the only field taken from the reservation's first detail
                    // rather than from the text row.
                    newDe.BuySaleDate = item.ReservationDetails[0].BuySaleDate;
                    newDe.CheckinDate = RdNew.CheckinDate;
                    newDe.CheckOutDate = RdNew.CheckOutDate;
                    newDe.SaleBoardId = RdNew.BoardId;
                    newDe.RoomNumber = RdNew.RoomNumber;
                    newDe.SaleCheckinDate = RdNew.CheckinDate;
                    newDe.SaleCheckOutDate = RdNew.CheckOutDate;
                    newDe.SaleRoomTypeId = RdNew.RoomTypeId;
                    newDe.SaleHotelId = RdNew.HotelId;
                    // The text row's first customer supplies the transfer, price and link fields
                    // for every customer added from this row, so the row must have at least one
                    // customer. Names and SrcHotelId come from each customer itself.
                    ReservationDetailCustomer CustomerControl = RdNew.ReservationDetailCustomers[0];
                    foreach (ReservationDetailCustomer redcus in RdNew.ReservationDetailCustomers)
                    {
                        Cuscount += 1;
                        ReservationDetailCustomer newRelCus = new ReservationDetailCustomer()
                        {
                            TransferDepId = CustomerControl.TransferDepId,
                            TransferArrId = CustomerControl.TransferArrId,
                            CustomerId = Cuscount,
                            Customer = new Customer()
                            {
                                FirstName = redcus.Customer.FirstName,
                                LastName = redcus.Customer.LastName,
                                Titler = redcus.Customer.Titler,
                                CalcAge = redcus.Customer.CalcAge,
                                BirthDate = redcus.Customer.BirthDate,
                                State = State.Insert,
                                RecId = Cuscount
                            },
                            ReservationDetailId = CustomerControl.ReservationDetailId,
                            State = State.Insert,
                            SaleAmount = CustomerControl.SaleAmount,
                            SalePacketExt = CustomerControl.SalePacketExt,
                            ReservationDetail = CustomerControl.ReservationDetail,
                            TrgTransfer = CustomerControl.TrgTransfer,
                            SrcTransfer = CustomerControl.SrcTransfer,
                            ArrTransferPrice = CustomerControl.ArrTransferPrice,
                            BuyAmount = CustomerControl.BuyAmount,
                            BuyPacketExt = CustomerControl.BuyPacketExt,
                            DepTransferPrice = CustomerControl.DepTransferPrice,
                            RecId = 0,
                            Seperate = 0,
                            SrcFlightId = CustomerControl.SrcFlightId,
                            SrcHotelId = redcus.SrcHotelId,
                            SrcRegionId = CustomerControl.SrcRegionId,
                            SrcTransferDate = CustomerControl.SrcTransferDate,
                            SrcTransferType = CustomerControl.SrcTransferType,
                            TrgFlightId = CustomerControl.TrgFlightId,
                            TrgHotelId = CustomerControl.TrgHotelId,
                            TrgRegionId = CustomerControl.TrgRegionId,
                            TrgTransferDate = CustomerControl.TrgTransferDate,
                            TrgTransferType = CustomerControl.TrgTransferType
                        };
                        ReservationCustomer newCus = new ReservationCustomer()
                        {
                            DepId = CustomerControl.TransferDepId,
                            ArrId = CustomerControl.TransferArrId,
                            CustomerId = Cuscount,
                            Customer = new Customer()
                            {
                                FirstName = redcus.Customer.FirstName,
                                LastName = redcus.Customer.LastName,
                                Titler = redcus.Customer.Titler,
                                CalcAge = redcus.Customer.CalcAge,
                                BirthDate = redcus.Customer.BirthDate,
                                State = State.Insert,
                                RecId = Cuscount
                            },
                            State = State.Insert,
                            ReservationId = item.RecId,
                            TrgTransfer = CustomerControl.TrgTransfer,
                            SrcTransfer = CustomerControl.SrcTransfer,
                            RecId = 0,
                            SrcFlightId = CustomerControl.SrcFlightId,
                            SrcHotelId = redcus.SrcHotelId,
                            SrcRegionId = CustomerControl.SrcRegionId,
                            SrcTransferDate = CustomerControl.SrcTransferDate,
                            SrcTransferType = CustomerControl.SrcTransferType,
                            TrgFlightId = CustomerControl.TrgFlightId,
                            TrgHotelId = CustomerControl.TrgHotelId,
                            TrgRegionId = CustomerControl.TrgRegionId,
                            TrgTransferDate = CustomerControl.TrgTransferDate,
                            ArrTransfer = CustomerControl.SrcTransfer,
                            DepTransfer = CustomerControl.TrgTransfer
                        };
                        item.ReservationCustomers.Add(newCus);
                        newDe.ReservationDetailCustomers.Add(newRelCus);
                    }
                    newDe.ReservationType = 2;
                    // Appended after the matching loop has finished with item.ReservationDetails,
                    // so the new detail is never matched against text rows.
                    item.ReservationDetails.Add(newDe);
                }
            }
            // Every reservation, locked ones included, is set to Update. Their Remark still keeps
            // locked reservations from being saved.
            ORez.ForEach(p => p.State = State.Update);
            foreach (Reservation item in ORez)
            {
                // Details still Unchanged become Update, and details not marked 3 become type 2.
                // BoardCostId, Seperate and BuyAmount are then zeroed on all details and detail
                // customers, including those set to Delete, so the matching markers are cleared
                // before saving.
                item.ReservationDetails.Where(c => c.State == State.Unchanged).ToList().ForEach(p => p.State = State.Update);
                item.ReservationDetails.Where(c => c.ReservationType != 3).ToList().ForEach(p => p.ReservationType = 2);
                item.ReservationDetails.ForEach(p => p.BoardCostId = 0);
                foreach (ReservationDetail dr in item.ReservationDetails)
                {
                    foreach (ReservationDetailCustomer x in dr.ReservationDetailCustomers)
                    {
                        x.Seperate = 0;
                        x.BuyAmount = 0;
                    }
                }
            }
            // err holds only the most recent save result. Both the retry decision and the final
            // choice between export and close read it.
            returnMessage err = new returnMessage();
            err.ErrorType = 0;
            foreach (Reservation item in ORez)
            {
                // The GetObject results are appended only now, so the marker reset above does not
                // touch them.
                List<ReservationDetail> updateExtra = _extraDetails.Where(p => p.ReservationId == item.RecId).ToList();
                if (updateExtra.Count > 0) item.ReservationDetails.AddRange(updateExtra);
                // The operator whose RecId equals OperatorId must be in operatorList, because
                // FirstOrDefault otherwise returns null and reading CountryId throws. Its
                // CountryId becomes the Country of every customer in the reservation.
                int? MerkezUlkeId = BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId).FirstOrDefault().CountryId;
                foreach (var deitem in item.ReservationCustomers)
                {
                    deitem.Customer.Country = MerkezUlkeId;
                    // This detail-customer update sits inside the reservation-customer loop. It
                    // therefore repeats once per reservation customer and does not run at all when
                    // ReservationCustomers is empty.
                    foreach (ReservationDetail rdetail in item.ReservationDetails)
                    {
                        foreach (ReservationDetailCustomer red in rdetail.ReservationDetailCustomers)
                        {
                            red.Customer.Country = MerkezUlkeId;
                        }
                    }
                }
            }
            // SonVoucher keeps the voucher of the last reservation sent and is used to label
            // failures. Kaydedilenler holds the reservations saved successfully, which later
            // passes skip.
            string SonVoucher = "";
            List<Reservation> Kaydedilenler = new List<Reservation>();
            // An exception stops the save and is shown to the user.
            while (true)
            {
                try
                {
                    // Up to three passes over every reservation not yet saved. A pass is repeated only when the
                    // last reservation processed in it failed, because err holds only that last
                    // result.
                    for (int i = 0; i < 3; i++)
                    {
                        foreach (Reservation item in ORez)
                        {
                            if (Kaydedilenler.Contains(item)) continue;
                            // Details are renumbered 1, 2, 3 in list order on every attempt, so
                            // inserted and appended details follow the existing ones.
                            short siraNo = 1;
                            foreach (ReservationDetail deitem in item.ReservationDetails)
                            {
                                // Operator and hotel confirmation default to 5 when Confirme is
                                // null. An operator or hotel not found in its list makes
                                // FirstOrDefault return null and throws, and the catch below then
                                // reports the error and ends the handler.
                                deitem.OpConfirme = BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault())
                                    .FirstOrDefault().Confirme.HasValue ?
                                        BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).FirstOrDefault().Confirme.GetValueOrDefault() : (byte)5;

                                deitem.HtConfirme = BelteTixMain.hotelList.Where(p => p.RecId == deitem.HotelId.GetValueOrDefault())
                                    .FirstOrDefault().Confirme.HasValue ?
                                        BelteTixMain.hotelList.Where(p => p.RecId == deitem.HotelId.GetValueOrDefault()).FirstOrDefault().Confirme.GetValueOrDefault() : (byte)5;
                                deitem.OrderNumber = siraNo;
                                siraNo = (short)(siraNo + 1);
                                // Each detail customer gets the form's FlightId in both
                                // directions, transfer flags of 1, and transfer dates from its
                                // detail's check-in and check-out. Its transfer types are the
                                // operator's TransferType, or 5 when that is null.
                                foreach (ReservationDetailCustomer RdCus in deitem.ReservationDetailCustomers)
                                {
                                    RdCus.SrcTransferType = (int)(BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                        FirstOrDefault().TransferType.HasValue ? BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                                    RdCus.TrgTransferType = (int)(BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                        FirstOrDefault().TransferType.HasValue ? BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                                    RdCus.SrcFlightId = FlightId;
                                    RdCus.TrgFlightId = FlightId;
                                    RdCus.SrcTransfer = 1;
                                    RdCus.TrgTransfer = 1;
                                    RdCus.SrcTransferDate = deitem.CheckinDate;
                                    RdCus.TrgTransferDate = deitem.CheckOutDate;
                                    RdCus.SrcTransferType = (int)(BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                        FirstOrDefault().TransferType.HasValue ? BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                                    RdCus.TrgTransferType= (int)(BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                        FirstOrDefault().TransferType.HasValue ? BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                                }
                            }

                            // Reservation customers get the same flight, flags and transfer types.
                            // Their transfer dates come from the first detail, in list order, that
                            // holds a detail customer with the same CustomerId, and they stay
                            // unchanged when no detail does.
                            foreach (ReservationCustomer rc in item.ReservationCustomers)
                            {
                                rc.SrcTransferType = (int)(
                                    BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                    FirstOrDefault().TransferType.HasValue ?
                                        BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                                rc.TrgTransferType = (int)(
                                    BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                    FirstOrDefault().TransferType.HasValue ?
                                    BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                                rc.SrcTransfer = 1;
                                rc.TrgTransfer = 1;
                                rc.SrcFlightId = FlightId;
                                rc.TrgFlightId = FlightId;
                                foreach (ReservationDetail rd in item.ReservationDetails)
                                {
                                    ReservationDetailCustomer relCus = rd.ReservationDetailCustomers.
                                        Where(p => p.CustomerId == rc.CustomerId).FirstOrDefault();
                                    if (relCus != null)
                                    {
                                        rc.SrcTransferDate = rd.CheckinDate;
                                        rc.TrgTransferDate = rd.CheckOutDate;
                                        break;
                                    }
                                }
                                rc.SrcTransferType = (int)(
                                    BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                    FirstOrDefault().TransferType.HasValue ?
                                        BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                                rc.TrgTransferType = (int)(
                                    BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                                    FirstOrDefault().TransferType.HasValue ?
                                    BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).
                            FirstOrDefault().TransferType.GetValueOrDefault() : 5);
                            }

                            // Refresh and Update repaint the bars while this handler holds the UI
                            // thread.
                            progressBarControl1.PerformStep();
                            progressBarControl1.Refresh();
                            progressBarControl1.Update();
                            
                            progressBarControl2.PerformStep();
                            progressBarControl2.Refresh();
                            progressBarControl2.Update();

                            // Locked reservations are never sent and never added to Kaydedilenler,
                            // so each pass visits them again. They reset err to success, so a
                            // locked reservation at the end of the list ends a pass without a
                            // retry.
                            if (item.Remark == "Rezervasyon Kilitli") err.ErrorType = 0;
                            else
                            {
                                SonVoucher = item.Voucher;
                                // On failure, an entry with the voucher and the returned message
                                // is added to Aktarilmayanlar. The reservation stays out of
                                // Kaydedilenler, so any further pass sends it again.
                                err = BelteTixMain.rClient.UpdateReservation(item);
                                if (err.ErrorType != 0)
                                {
                                    Reservation _item = new Reservation();
                                    _item.Voucher = SonVoucher;
                                    _item.Remark = err.Message;
                                    Aktarilmayanlar.Add(_item);
                                }
                                else Kaydedilenler.Add(item);
                            }
                        }
                        // Example: with reservations A, B and C, where B fails and C succeeds, err
                        // shows success and the loop stops, leaving B unsaved with one entry. If C
                        // fails instead, this adds a second entry for C. The next pass then
                        // resends C together with any other reservation not yet in Kaydedilenler.
                        if (err.ErrorType == 0) break;
                        else
                        {
                            Reservation _item = new Reservation();
                            _item.Voucher = SonVoucher;
                            _item.Remark = err.Message;
                            Aktarilmayanlar.Add(_item);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the save loop, including those from the lookups above,
                    // shows its message and ends the handler. Reservations already saved stay
                    // saved, and the failure list is not exported.
                    MessageBox.Show(ex.Message);
                    return;
                }
                // Leaves the while after one run, so the try block never loops back.
                break;
            }
            // The outcome depends only on err, the last reservation's result. A failure exports
            // the list and keeps this form open. Success exports any failed or locked reservations
            // and then closes the form.
            if (err.ErrorType != 0)
            {
                if (Aktarilmayanlar.Count > 0)
                {
                    // Each entry's Voucher and Remark are projected into fr<string, string> values
                    // bound to gridControl5, which Export2AnyDocument writes out as xls.
                    var all = Aktarilmayanlar.Select(cl => new fr<string, string>(cl.Voucher, cl.Remark)).ToList();
                    gridControl5.DataSource = all;
                    this.Export2AnyDocument("xls", gridControl5);
                }
            }
            else
            {
                if (Aktarilmayanlar.Count > 0)
                {
                    var all = Aktarilmayanlar.Select(cl => new fr<string, string>(cl.Voucher, cl.Remark)).ToList();
                    gridControl5.DataSource = all;
                    this.Export2AnyDocument("xls", gridControl5);
                }

                // A form named TextIntegrationForm must be open. Otherwise the lookup returns null
                // and setting cancel throws before this form can close.
                TextIntegrationForm frm = (TextIntegrationForm)Application.OpenForms["TextIntegrationForm"];
                frm.cancel = false;
                this.Close();
            }
        }
    }
}
