/*
 * Saves the special-price edits for one reservation detail. It reloads the reservation from the
 * service and merges the edited invoice rows into it, then sends the whole reservation back in one
 * update call. Buy and sale sides are handled the same way: room rows with a private price reset
 * the header totals, rebuild the daily rows and split the totals over the "Mr" customers. Packet
 * or discount pricing comes from GetSpecialPrice, and the extra-price rows it returns are held
 * back and merged into existing ServiceType 3 rows after the main loop. Form state shared with the
 * rest of the class drives the choices: DetailId, orginalInvoice, buyPacket, salePacket,
 * allowSaleContract, the due-date editors and OperatorId.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ResSpecialPrice : XtraForm
    {
        /// <summary>
        /// oInvoice holds the edited invoice rows from the form, and dailyDetail holds the edited
        /// daily rows, which are only read when a room row has DailyPrice set and no packet or
        /// discount applies. Errors from the service are shown in a message box rather than
        /// returned. A wait cursor is set first and put back to the default at the end.
        /// </summary>
        private void SaveChanges(List<InvoiceCalcControl> oInvoice, List<ResDailyDetail> dailyDetail)
        {
            this.Cursor = Cursors.WaitCursor;
            // All changes are applied to this freshly loaded copy and not to the form's objects.
            // The one exception is unmatched new rows, where the form's own object is appended at
            // the end of the loop.
            ReservationDetail res = BelteTixMain.rClient.GetReservationDetail(DetailId);
            // When the service returns null, nothing is saved and the method only restores the
            // cursor.
            if (res != null)
            {
                // Set when a row without a private price differs from the original room row on the
                // same side. After the update, this flag triggers a default price recalculation
                // through ReservationPrices.
                bool priceId = false;
                // Rows with a null CustomerId are dropped here, because a lifted comparison of
                // null > 0 is false in C#.
                List<int> customerList = res.ReservationDetailCustomers.Where(r => r.CustomerId > 0).Select(r => r.CustomerId.GetValueOrDefault()).ToList();
                List<Customer> customerInformation = new List<Customer>();
                // Skipping the call for an empty list leaves customerInformation empty. No
                // customer then matches, the age lists stay empty and no customer receives a price
                // share.
                if (customerList.Any())
                {
                    customerInformation = BelteTixMain.rClient.GetReservationByCustomer(customerList);
                }

                returnMessage result;
                int buyNight = 0;
                int saleNight = 0;
                // The stay length is counted in whole days, for example a check-in on the 10th and
                // a check-out on the 13th give 3. The buy and sale check-in and check-out dates
                // must all have values, because .Value on an empty nullable throws.
                buyNight = (short)(res.BuyCheckOutDate.Value - res.BuyCheckinDate.Value).Days;
                saleNight = (short)(res.SaleCheckOutDate.Value - res.SaleCheckinDate.Value).Days;
                // The header is marked for update so the service writes back changes to totals,
                // due dates and B2B price.
                res.State = State.Update;
                // This list is shared by both sides and is reassigned from buyPacket or salePacket
                // just before each GetSpecialPrice call.
                List<int> packetInfo = new List<int>();
                List<short> adultAges = new List<short>();
                List<short> childAges = new List<short>();
                // Builds the adult and child age lists that GetSpecialPrice receives on both
                // sides. Customers whose title starts with neither "Mr" nor "Chd" are in neither
                // list.
                foreach (ReservationDetailCustomer cItem in res.ReservationDetailCustomers)
                {
                    Customer customer = customerInformation.FirstOrDefault(r => r.RecId == cItem.CustomerId);
                    // The match is a StartsWith test, so any title that begins with "Mr", such as
                    // "Mrs", lands in the adult list.
                    if (customer != null && customer.Titler.StartsWith("Mr"))
                    {
                        short age = 0;
                        if (!customer.BirthDate.HasValue && !customer.Age.HasValue)
                            age = 0;

                        // A birth date takes precedence and is turned into an age at the
                        // reservation's check-in date through AgeCalc. A stored Age is used only
                        // when there is no birth date, and the age is 0 when both are missing. For
                        // example, no birth date and Age 7 gives 7.
                        if (customer.BirthDate.HasValue)
                            age = (short)BelteTixMain.AgeCalc(res.CheckinDate.Value, customer.BirthDate.Value);

                        if (!customer.BirthDate.HasValue && customer.Age.HasValue)
                            age = customer.Age.GetValueOrDefault();

                        adultAges.Add(age);
                    }

                    if (customer != null && customer.Titler.StartsWith("Chd"))
                    {
                        short age = 0;
                        if (!customer.BirthDate.HasValue && !customer.Age.HasValue)
                            age = 0;

                        // Children follow the same rule as adults: the birth date wins over the
                        // stored Age, and the age falls back to 0.
                        if (customer.BirthDate.HasValue)
                            age = (short)BelteTixMain.AgeCalc(res.CheckinDate.Value, customer.BirthDate.Value);

                        if (!customer.BirthDate.HasValue && customer.Age.HasValue)
                            age = customer.Age.GetValueOrDefault();

                        childAges.Add(age);
                    }
                }

                // Collects the ServiceType 3 extra-price rows produced by special pricing. They
                // are merged only after every edited row is processed, so each one can update an
                // existing extra row instead of creating a duplicate.
                List<InvoiceCalcControl> tbl = new List<InvoiceCalcControl>();
                foreach (InvoiceCalcControl item in oInvoice)
                {
                    // Edited rows are matched to loaded rows by RecId. A row with no match takes
                    // the else branch further down and can only be added as a new row.
                    int findinfo = res.InvoiceCalcControls.FindIndex(r => r.RecId == item.RecId);
                    if (findinfo > -1)
                    {
                        // The test runs over oInvoice and not over the current row. If any locked
                        // room row exists on a side, every edited row on that side, room or not,
                        // is left untouched.
                        if (oInvoice.Any(r => r.BuySale == item.BuySale && r.ServiceType == 1 && r.Lock == true))
                            continue;
                        // GetValueOrDefault treats a null PrivatePrice as 0 here. In the checks
                        // below, however, a null PrivatePrice equals neither 0 nor 1 and falls to
                        // the reset branch.
                        if (item.PrivatePrice.GetValueOrDefault() == 0)
                        {
                            // For example, if the original room row had PrivatePrice 1 and the
                            // edited row now has 0, the values differ and a default price
                            // recalculation is requested after saving.
                            if (orginalInvoice.Any(r => r.ServiceType == 1 && r.BuySale == item.BuySale
                                                           && r.PrivatePrice != item.PrivatePrice ))
                            {
                                priceId = true;
                            }
                        }
                        // A non-private row with ServiceType 4 or higher is removed. A non-private
                        // row with a lower ServiceType is reset instead, in the final else branch.
                        if (item.PrivatePrice == 0 && item.ServiceType >= 4)
                        {
                            res.InvoiceCalcControls[findinfo].State = State.Delete;
                        }
                        else if (item.PrivatePrice == 1)
                        {
                            res.InvoiceCalcControls[findinfo].Amount = item.Amount;
                            res.InvoiceCalcControls[findinfo].PrivatePrice = item.PrivatePrice;
                            res.InvoiceCalcControls[findinfo].PaymentType = item.PaymentType;
                            res.InvoiceCalcControls[findinfo].DailyPrice = item.DailyPrice;
                            res.InvoiceCalcControls[findinfo].RoundTrip = item.RoundTrip;
                            res.InvoiceCalcControls[findinfo].BuySale = item.BuySale;
                            res.InvoiceCalcControls[findinfo].ExtraPriceId = item.ExtraPriceId;
                            res.InvoiceCalcControls[findinfo].CurrencyId = item.CurrencyId;
                            res.InvoiceCalcControls[findinfo].Remark = item.Remark;
                            res.InvoiceCalcControls[findinfo].CurrencyAmount = item.CurrencyAmount;
                            res.InvoiceCalcControls[findinfo].DiscountPercent = item.DiscountPercent;
                            // Due dates are taken from the form editors only when a private-price
                            // row exists on that side. A null editor value keeps the stored date.
                            if (item.BuySale == 0)
                            {
                                if (BuyDueDate.EditValue != null)
                                {
                                    res.BuyDueDate = Convert.ToDateTime(BuyDueDate.EditValue);
                                }
                            }

                            if (item.BuySale == 1)
                            {
                                if (SaleDueDate.EditValue != null)
                                {
                                    res.SaleDueDate = Convert.ToDateTime(SaleDueDate.EditValue);
                                }
                            }                          
                            
                            // Only rows that already exist in storage are switched to Update. Rows
                            // with RecId 0 or below keep the State they were loaded with.
                            if (res.InvoiceCalcControls[findinfo].RecId > 0)
                            {
                                res.InvoiceCalcControls[findinfo].State = State.Update;
                            }
                            // Buy-side room pricing is recalculated only when allowSaleContract is
                            // false. The matching sale-side block further down has no such
                            // condition.
                            if (allowSaleContract==false && item.ServiceType==1&& item.PrivatePrice == 1 && item.BuySale == 0)
                            {
                                // PaymentType 1 means the amount is per night, so a rate of 100
                                // over 3 nights gives a BuyAmount of 300. Any other payment type
                                // takes the amount as the total.
                                if (item.PaymentType == 1)
                                {
                                    res.BuyAmount = item.Amount * buyNight;
                                    res.State = State.Update;
                                }
                                else
                                {
                                    res.BuyAmount = item.Amount;
                                    res.State = State.Update;
                                }

                                // Counts the reservation customers whose customer record has a
                                // title starting with "Mr". The buy total is split over this
                                // number further down.
                                int adultAgesCount = res.ReservationDetailCustomers.Count(r => customerInformation.Any(s => s.Titler.StartsWith("Mr")
                                                                                                                                                                    && s.RecId == r.CustomerId));
                                // Every existing buy daily row is marked for deletion first, so
                                // the rows added below fully replace them. Rows that are later
                                // matched by RecId in the daily-price branch get their State set
                                // again and are not deleted.
                                res.ResDailyDetails.Where(r => r.BuySale == 0).ToList().ForEach(r => r.State = State.Delete);                               
                                // A checked buy packet or a discount sends the price through the
                                // service. Otherwise the daily rows are built locally.
                                if (buyPacket.Any(r => r.Check) || item.DiscountPercent > 0)
                                {
                                    packetInfo = buyPacket.Where(r => r.Check).Select(r => r.RecId).ToList();
                                    // GetSpecialPrice receives a per-night amount. A per-night
                                    // rate is passed as is, while a total is divided by the
                                    // nights, for example 300 over 3 nights gives 100.
                                    double localAmount = 0;
                                    if (item.PaymentType == 1)
                                    {
                                        localAmount = item.Amount.GetValueOrDefault(0);
                                    }
                                    else
                                    {
                                        localAmount = item.Amount.GetValueOrDefault() / buyNight;
                                    }

                                    List<PriceListDetail> detail = new List<PriceListDetail>();
                                    // With DailyPrice 1, the contract's day-by-day prices from
                                    // CreateContractPriceForCalculate are passed for the buy side.
                                    // Otherwise an empty detail list is sent.
                                    if (item.DailyPrice.GetValueOrDefault() == 1)
                                    {
                                        detail = CreateContractPriceForCalculate(item.BuySale.GetValueOrDefault());
                                    }
                                    else
                                    {
                                        detail = new List<PriceListDetail>();
                                    }

                                    // The service call uses the buy-side dates together with the
                                    // packet ids, the age lists and the discount. Its result
                                    // supplies the total in Price and the per-day rows in Detail.
                                    PriceList sprice =
                                        BelteTixMain.rClient.GetSpecialPrice(res.BuyCheckinDate.Value, res.BuyCheckOutDate.Value, localAmount, detail, packetInfo, adultAges, childAges, item.DiscountPercent);
                                    // The result is converted back to the row's payment type. For
                                    // example, a Price of 330 over 3 nights stores 110 on a
                                    // per-night row and 330 on a total row, while BuyAmount gets
                                    // 330 either way.
                                    if (item.PaymentType == 1)
                                    {
                                        localAmount = sprice.Price.GetValueOrDefault(0) / buyNight;
                                    }
                                    else
                                    {
                                        localAmount = sprice.Price.GetValueOrDefault(0);
                                    }
                                    // All day rows flagged Extra 1 are summed into a single
                                    // buy-side ServiceType 3 row, with the contract taken from the
                                    // first extra row. The row is queued in tbl rather than added
                                    // directly so the merge loop after this one can reuse an
                                    // existing extra row.
                                    if (sprice != null && sprice.Detail.Any(r => r.Extra == 1))
                                    {
                                        double? extraPriceAmount = sprice.Detail.Where(r => r.Extra == 1).Sum(r => r.Amount);
                                        int contractId = sprice.Detail.Where(r => r.Extra == 1).FirstOrDefault().ContractId;
                                        InvoiceCalcControl newInvoice = new InvoiceCalcControl();
                                        newInvoice.Amount = extraPriceAmount.GetValueOrDefault(0);
                                        newInvoice.BuySale = 0;
                                        newInvoice.ServiceType = 3;
                                        newInvoice.CurrencyId = item.CurrencyId;
                                        newInvoice.PaymentType = 2;
                                        newInvoice.ResDetailId = item.ResDetailId;
                                        newInvoice.ContractId = contractId;
                                        newInvoice.PrivatePrice = 0;
                                        newInvoice.RoundTrip = 3;
                                        newInvoice.HandingFeeId = 0;
                                        newInvoice.State = State.Insert;
                                        tbl.Add(newInvoice);
                                    }

                                    // The invoice row keeps the per-night or total figure, while
                                    // the header BuyAmount always gets the full price the service
                                    // returned.
                                    res.InvoiceCalcControls[findinfo].Amount = localAmount;
                                    res.BuyAmount = sprice.Price;
                                    res.InvoiceCalcControls[findinfo].PacketSelected = true;
                                    // Each returned day row, extras included, becomes a new buy
                                    // daily row. Its contract comes from the reservation's
                                    // ContractId and not from the detail row.
                                    foreach (PriceListDetail detailprice in sprice.Detail)
                                    {
                                        ResDailyDetail newdetailprice = new ResDailyDetail();
                                        newdetailprice.BuySale = 0;
                                        newdetailprice.ContractId = res.ContractId.Value;
                                        newdetailprice.PacketId = detailprice.PacketId.GetValueOrDefault(0);
                                        newdetailprice.State = State.Insert;
                                        newdetailprice.Rate = 0;
                                        newdetailprice.StayDay = detailprice.StayDay;
                                        newdetailprice.CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                        newdetailprice.Amount = detailprice.Amount;
                                        newdetailprice.LoacalAmount = detailprice.Amount;
                                        newdetailprice.StayDate = detailprice.StayDate;
                                        newdetailprice.Extra = (int)detailprice.Extra;
                                        res.ResDailyDetails.Add(newdetailprice);
                                    }
                                }
                                else
                                {
                                    // Without a packet or discount there is no service call. The
                                    // daily rows come either from an even split or from the rows
                                    // edited in the form.
                                    res.InvoiceCalcControls[findinfo].PacketSelected = false;
                                    if (item.DailyPrice.GetValueOrDefault() == 0)
                                    {
                                        // Starting one day before check-in makes day 1 fall on the
                                        // check-in date. For example, a BuyAmount of 300 over 3
                                        // nights from the 10th gives rows on the 10th, 11th and
                                        // 12th at 100 each.
                                        DateTime dateDay = res.BuyCheckinDate.Value.AddDays(-1);
                                        for (short day = 1; day <= buyNight; day++)
                                        {
                                            ResDailyDetail daydetail = new ResDailyDetail();
                                            daydetail.BuySale = 0;
                                            daydetail.ContractId = res.ContractId.Value;
                                            daydetail.PacketId = 0;
                                            daydetail.State = State.Insert;
                                            daydetail.Rate = 0;
                                            daydetail.StayDay = day;
                                            daydetail.CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                            daydetail.Amount = res.BuyAmount / buyNight;
                                            daydetail.LoacalAmount = res.BuyAmount / buyNight;
                                            daydetail.StayDate = dateDay.AddDays(day);
                                            daydetail.Extra = 0;
                                            res.ResDailyDetails.Add(daydetail);
                                        }
                                    }
                                    else
                                    {
                                        // Only buy-side edited rows without a packet are used.
                                        // Each one either overwrites the loaded row with the same
                                        // RecId or is appended as a new insert.
                                        List<ResDailyDetail> buylist = dailyDetail.Where(r => r.BuySale == 0 && r.PacketId == 0).ToList();
                                        foreach (ResDailyDetail it in buylist)
                                        {
                                            var findindex = res.ResDailyDetails.FindIndex(r => r.BuySale == 0 && r.RecId == it.RecId);
                                            if (findindex > -1)
                                            {
                                                res.ResDailyDetails[findindex].Amount = it.Amount;
                                                res.ResDailyDetails[findindex].LoacalAmount = it.Amount;
                                                res.ResDailyDetails[findindex].CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                                // Overwriting a matched row also cancels the Delete
                                                // set earlier. It becomes Update when it already
                                                // exists in storage and Insert otherwise.
                                                res.ResDailyDetails[findindex].State = it.RecId > 0 ? State.Update : State.Insert;
                                            }
                                            else
                                            {
                                                ResDailyDetail daydetail = new ResDailyDetail();
                                                daydetail.BuySale = 0;
                                                daydetail.ContractId = res.ContractId.Value;
                                                daydetail.PacketId = 0;
                                                daydetail.State = State.Insert;
                                                daydetail.Rate = 0;
                                                daydetail.StayDay = it.StayDay;
                                                daydetail.CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                                daydetail.Amount = it.Amount;
                                                daydetail.LoacalAmount = it.Amount;
                                                daydetail.StayDate = it.StayDate;
                                                daydetail.Extra = it.Extra;
                                                res.ResDailyDetails.Add(daydetail);
                                            }
                                        }
                                    }
                                }

                                // Every customer's buy share is cleared and marked for update, and
                                // then only "Mr" customers receive an equal part of BuyAmount. For
                                // example, 300 shared by 2 adults gives 150 each. With no adults
                                // the divisor is 1, but no customer then qualifies for a share.
                                foreach (ReservationDetailCustomer it in res.ReservationDetailCustomers)
                                {
                                    it.State = State.Update;
                                    it.BuyAmount = 0;
                                    Customer customer = customerInformation.FirstOrDefault(r => r.RecId == it.CustomerId);
                                    if (customer != null && customer.Titler.StartsWith("Mr"))
                                    {
                                        it.BuyAmount = res.BuyAmount / (adultAgesCount == 0 ? 1 : adultAgesCount);
                                    }
                                }
                            }

                            // The sale-side block mirrors the buy side but works with saleNight,
                            // the sale dates, SaleContractId, salePacket, res.Amount and
                            // SaleAmount, and it ends by recomputing the B2B sale price.
                            if (item.ServiceType == 1&& item.PrivatePrice == 1 && item.BuySale == 1)
                            {
                                if (item.PaymentType == 1)
                                {
                                    // A per-night sale rate is multiplied by saleNight, for
                                    // example 120 over 3 nights gives 360. Any other payment type
                                    // keeps the amount as the total.
                                    res.Amount = item.Amount * saleNight;
                                    res.State = State.Update;
                                }
                                else
                                {
                                    res.Amount = item.Amount;
                                    res.State = State.Update;
                                }

                                int adultAgesCount = res.ReservationDetailCustomers.Count(r => customerInformation.Any(s => s.Titler.StartsWith("Mr")
                                                                                                                                                                    && s.RecId == r.CustomerId));
                                // Existing sale daily rows are marked for deletion before the new
                                // ones are appended.
                                res.ResDailyDetails.Where(r => r.BuySale == 1).ToList().ForEach(r => r.State = State.Delete);                               
                                if (salePacket.Any(r => r.Check) || item.DiscountPercent > 0)
                                {
                                    packetInfo = salePacket.Where(r => r.Check).Select(r => r.RecId).ToList();
                                    double localAmount = 0;
                                    if (item.PaymentType == 1)
                                    {
                                        localAmount = item.Amount.GetValueOrDefault();
                                    }
                                    else
                                    {
                                        // GetSpecialPrice takes a per-night figure, so a sale
                                        // total is divided by saleNight first.
                                        localAmount = item.Amount.GetValueOrDefault() / saleNight;
                                    }

                                    List<PriceListDetail> detail = new List<PriceListDetail>();
                                    if (item.DailyPrice.GetValueOrDefault() == 1)
                                    {
                                        detail = CreateContractPriceForCalculate(item.BuySale.GetValueOrDefault());
                                    }
                                    else
                                    {
                                        detail = new List<PriceListDetail>();
                                    }

                                    // The sale-side service call uses the sale check-in and
                                    // check-out dates with the checked sale packets.
                                    PriceList sprice =
                                        BelteTixMain.rClient.GetSpecialPrice(res.SaleCheckinDate.Value, res.SaleCheckOutDate.Value, localAmount, detail, packetInfo, adultAges, childAges, item.DiscountPercent);
                                    if (item.PaymentType == 1)
                                    {
                                        localAmount = sprice.Price.GetValueOrDefault(0) / saleNight;
                                    }
                                    else
                                    {
                                        localAmount = sprice.Price.GetValueOrDefault(0);
                                    }
                                    // Sale-side extras are summed into one queued ServiceType 3
                                    // row with BuySale 1, and it is merged after the loop like the
                                    // buy-side extras.
                                    if (sprice != null && sprice.Detail.Any(r => r.Extra == 1))
                                    {
                                        double? extraPriceAmount = sprice.Detail.Where(r => r.Extra == 1).Sum(r => r.Amount);
                                        int contractId = sprice.Detail.Where(r => r.Extra == 1).FirstOrDefault().ContractId;
                                        InvoiceCalcControl newInvoice = new InvoiceCalcControl();
                                        newInvoice.Amount = extraPriceAmount.GetValueOrDefault(0);
                                        newInvoice.BuySale = 1;
                                        newInvoice.ServiceType = 3;
                                        newInvoice.CurrencyId = item.CurrencyId;
                                        newInvoice.PaymentType = 2;
                                        newInvoice.ResDetailId = item.ResDetailId;
                                        newInvoice.ContractId = contractId;
                                        newInvoice.PrivatePrice = 0;
                                        newInvoice.RoundTrip = 3;
                                        newInvoice.HandingFeeId = 0;
                                        newInvoice.State = State.Insert;
                                        tbl.Add(newInvoice);
                                    }

                                    res.InvoiceCalcControls[findinfo].PacketSelected = true;
                                    res.InvoiceCalcControls[findinfo].Amount = localAmount;
                                    // The header sale Amount takes the full returned price, while
                                    // the invoice row keeps the per-night or total figure.
                                    res.Amount = sprice.Price;
                                    foreach (PriceListDetail detailprice in sprice.Detail)
                                    {
                                        ResDailyDetail newdetailprice = new ResDailyDetail();
                                        newdetailprice.BuySale = 1;
                                        newdetailprice.ContractId = res.SaleContractId.Value;
                                        newdetailprice.PacketId = detailprice.PacketId.GetValueOrDefault(0);
                                        newdetailprice.State = State.Insert;
                                        newdetailprice.Rate = 0;
                                        newdetailprice.StayDay = detailprice.StayDay;
                                        newdetailprice.CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                        newdetailprice.Amount = detailprice.Amount;
                                        newdetailprice.LoacalAmount = detailprice.Amount;
                                        newdetailprice.StayDate = detailprice.StayDate;
                                        newdetailprice.Extra = (int)detailprice.Extra;
                                        res.ResDailyDetails.Add(newdetailprice);
                                    }
                                }
                                else
                                {
                                    res.InvoiceCalcControls[findinfo].PacketSelected = false;
                                    if (item.DailyPrice.GetValueOrDefault() == 0)
                                    {
                                        // Starting one day before check-in makes day 1 land on the
                                        // sale check-in date, and res.Amount is split evenly
                                        // across saleNight rows.
                                        DateTime dateDay = res.SaleCheckinDate.Value.AddDays(-1);
                                        for (short day = 1; day <= saleNight; day++)
                                        {
                                            ResDailyDetail daydetail = new ResDailyDetail();
                                            daydetail.BuySale = 1;
                                            daydetail.ContractId = res.SaleContractId.Value;
                                            daydetail.PacketId = 0;
                                            daydetail.State = State.Insert;
                                            daydetail.Rate = 0;
                                            daydetail.StayDay = day;
                                            daydetail.CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                            daydetail.Amount = res.Amount / saleNight;
                                            daydetail.LoacalAmount = res.Amount / saleNight;
                                            daydetail.StayDate = dateDay.AddDays(day);
                                            res.ResDailyDetails.Add(daydetail);
                                        }
                                    }
                                    else
                                    {
                                        // Sale-side edited rows without a packet overwrite the
                                        // matching loaded rows by RecId or are appended as
                                        // inserts.
                                        List<ResDailyDetail> buylist = dailyDetail.Where(r => r.BuySale == 1 && r.PacketId == 0).ToList();
                                        foreach (ResDailyDetail it in buylist)
                                        {
                                            var findindex = res.ResDailyDetails.FindIndex(r => r.BuySale == 1 && r.RecId == it.RecId);
                                            if (findindex > -1)
                                            {
                                                res.ResDailyDetails[findindex].Amount = it.Amount;
                                                res.ResDailyDetails[findindex].LoacalAmount = it.Amount;
                                                res.ResDailyDetails[findindex].CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                                res.ResDailyDetails[findindex].State = it.RecId > 0 ? State.Update : State.Insert;
                                            }
                                            else
                                            {
                                                ResDailyDetail daydetail = new ResDailyDetail();
                                                daydetail.BuySale = 1;
                                                daydetail.ContractId = res.SaleContractId.Value;
                                                daydetail.PacketId = 0;
                                                daydetail.State = State.Insert;
                                                daydetail.Rate = 0;
                                                daydetail.StayDay = it.StayDay;
                                                daydetail.CurrencyId = item.CurrencyId.GetValueOrDefault(0);
                                                daydetail.Amount = it.Amount;
                                                daydetail.LoacalAmount = it.Amount;
                                                daydetail.StayDate = it.StayDate;
                                                daydetail.Extra = it.Extra;
                                                res.ResDailyDetails.Add(daydetail);
                                            }
                                        }
                                    }
                                }

                                // Sale shares are cleared for every customer and then res.Amount
                                // is split equally among the "Mr" customers only.
                                foreach (ReservationDetailCustomer it in res.ReservationDetailCustomers)
                                {
                                    it.State = State.Update;
                                    it.SaleAmount = 0;
                                    Customer customer = customerInformation.FirstOrDefault(r => r.RecId == it.CustomerId);
                                    if (customer != null && customer.Titler.StartsWith("Mr"))
                                    {
                                        it.SaleAmount = res.Amount / (adultAgesCount == 0 ? 1 : adultAgesCount);
                                    }
                                }

                                // The B2B price starts equal to the sale amount and, when markups
                                // exist, is adjusted from the first markup entry only. For
                                // example, an Amount of 1000 with 10 percent and a fixed 50 gives
                                // 1150. With 0 percent and a fixed 20 it gives 1020.
                                res.B2bSalePrice = res.Amount;
                                if (res.ReservationB2BMarkup.Any())
                                {
                                    double percent = res.ReservationB2BMarkup[0].Percent.GetValueOrDefault(0);
                                    double b2bAmount = res.ReservationB2BMarkup[0].Amount.GetValueOrDefault(0);
                                    if (percent != 0)
                                    {
                                        res.B2bSalePrice = (res.Amount + ((res.Amount * percent) / 100)) + b2bAmount;
                                    }

                                    if (percent == 0 && b2bAmount != 0)
                                    {
                                        res.B2bSalePrice = res.Amount + b2bAmount;
                                    }

                                    if (percent == 0 && b2bAmount == 0)
                                    {
                                        res.B2bSalePrice = res.Amount;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when PrivatePrice is null, or is 0 with a ServiceType below
                            // 4. The row goes back to a non-private state with PaymentType 2, no
                            // packet and no discount.
                            res.InvoiceCalcControls[findinfo].PaymentType = 2;
                            res.InvoiceCalcControls[findinfo].PacketSelected = false;
                            res.InvoiceCalcControls[findinfo].DiscountPercent = 0;
                            res.InvoiceCalcControls[findinfo].PrivatePrice = 0;
                            if (res.InvoiceCalcControls[findinfo].RecId > 0)
                            {
                                res.InvoiceCalcControls[findinfo].State = State.Update;
                            }
                        }
                    }
                    else
                    {
                        // Only unmatched rows with a private price are added, and all other
                        // unmatched rows are dropped. Unlike matched rows, they set only the
                        // header totals, with no daily rows, packet pricing or customer shares.
                        if (item.PrivatePrice == 1)
                        {
                            if (item.ServiceType == 1 && item.PrivatePrice == 1 && item.BuySale == 0)
                            {
                                res.BuyAmount = item.Amount;
                                if (item.PaymentType == 1)
                                {
                                    // A per-night rate is again multiplied by the buy nights, so
                                    // the assignment just above is always overwritten.
                                    res.BuyAmount = item.Amount * buyNight;
                                }
                                else
                                {
                                    res.BuyAmount = item.Amount;
                                }
                            }

                            if (item.ServiceType == 1 && item.PrivatePrice == 1 && item.BuySale == 1)
                            {
                                res.Amount = item.Amount;
                                if (item.PaymentType == 1)
                                {
                                    res.Amount = item.Amount * saleNight;
                                }
                                else
                                {
                                    res.Amount = item.Amount;
                                }

                                // The B2B price uses the same first-markup rule as for matched
                                // sale rows: percent plus fixed amount, a fixed amount alone, or
                                // the bare sale amount.
                                res.B2bSalePrice = res.Amount;
                                if (res.ReservationB2BMarkup.Any())
                                {
                                    double percent = res.ReservationB2BMarkup[0].Percent.GetValueOrDefault(0);
                                    double b2bAmount = res.ReservationB2BMarkup[0].Amount.GetValueOrDefault(0);
                                    if (percent != 0)
                                    {
                                        res.B2bSalePrice = (res.Amount + ((res.Amount * percent) / 100)) + b2bAmount;
                                    }

                                    if (percent == 0 && b2bAmount != 0)
                                    {
                                        res.B2bSalePrice = res.Amount + b2bAmount;
                                    }

                                    if (percent == 0 && b2bAmount == 0)
                                    {
                                        res.B2bSalePrice = res.Amount;
                                    }
                                }
                            }

                            // Rows without a stored RecId, including a null one, are marked Insert
                            // before the form's own object is appended.
                            if (!(item.RecId > 0))
                            {
                                item.State = State.Insert;
                            }

                            res.InvoiceCalcControls.Add(item);
                        }
                    }
                }

                // Each queued extra row updates the first existing ServiceType 3 row on the same
                // side. For example, queued buy extras of 40 overwrite that row's amount with 40
                // and mark it Update. When no such row exists, the queued row is added as an
                // insert.
                foreach (InvoiceCalcControl item in tbl)
                {
                    InvoiceCalcControl findinfo = res.InvoiceCalcControls.FirstOrDefault(r => r.ServiceType == 3 && r.BuySale == item.BuySale);
                    if (findinfo != null)
                    {
                        findinfo.Amount = item.Amount;
                        findinfo.ContractId = item.ContractId;
                        findinfo.CurrencyId = item.CurrencyId;
                        findinfo.PaymentType = 2;
                        findinfo.ResDetailId = item.ResDetailId;
                        findinfo.PrivatePrice = 0;
                        findinfo.RoundTrip = 3;
                        findinfo.HandingFeeId = 0;
                        findinfo.CurrencyAmount = item.CurrencyAmount;
                        findinfo.State = State.Update;
                    }
                    else
                    {
                        res.InvoiceCalcControls.Add(item);
                    }
                }

                // The reservation, with every State set above, is sent in a single update call.
                result = BelteTixMain.rClient.UpdateReservationDetail(res);
                // A nonzero ErrorType shows the service message passed through kelimeKontrol, but
                // the method still goes on to the price recalculation step.
                if (result.ErrorType != 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // When a private price was removed, the default price calculation is run with the
                // header amounts as they stand after the merge, an empty voucher and the form's
                // OperatorId.
                if (priceId)
                {
                    InvoiceCalcRow calc = new InvoiceCalcRow();
                    calc.RecId = res.RecId;
                    calc.RecordDate = res.RecordDate.Value;
                    calc.BuyAmount = res.BuyAmount;
                    calc.SaleAmount = res.Amount;                    
                    calc.OperatorId = OperatorId;
                    calc.Voucher = "";
                    BelteTixMain.rClient.ReservationPrices(calc, PriceCalculationType.DefaultPrice);
                }                
            }
            // The cursor is restored both after saving and when no reservation was found.
            this.Cursor = Cursors.Default;
        }
    }
}
