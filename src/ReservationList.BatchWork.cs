/*
 * Runs a batch action over the reservation detail rows in CalculatedReservation on a background
 * worker, choosing the action by the form's BehaviorType: price recalculation, hotel or operator
 * confirmation, cancellation, deletion, locking or a handling fee update. Each action sends its
 * request through BelteTixMain.rClient, and some also write the new values back onto the row
 * object in the list. Failures are either added to ReservationErrors or shown in a message box.
 * The worker reads form state such as check boxes and the percent spin edit through Invoke, and it
 * reports progress with the row's position. Form fields SINPrice, SINRemark, KBUsed and KBNotu are
 * shared with the loop and carry a row's computed price and flags into its update call.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.Events;
using BelteTix.Data;
using BelteTix.Integrations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using BelteTix.Framework;
using DevExpress.XtraRichEdit;
using Renlator.Library.Extensions;
using Exception = System.Exception;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Worker body started by bgWorker. The options it reads come from form fields set before
        /// the run: BehaviorType, ActionType, PriceCalcType, HotelConfirmeValue,
        /// OperatorConfirmeValue, PercentCalc and PPCalc. Its results are the changed row objects,
        /// the server updates and the entries in ReservationErrors.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Controls such as the status captions are read and set through Invoke on the UI
            // thread.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Makes both status bar items visible before the loop starts. barStaticItem2 later
            // carries the running "position/total" caption.
            Invoke((MethodInvoker)(() =>
            {
                barStaticItem2.Visibility = BarItemVisibility.Always;
                barStaticItem1.Visibility = BarItemVisibility.Always;
            }));
            // AllowSaleContract is nullable, and null counts as false. When it is true, the buy
            // side of a price recalculation is not written back to the row (see the check in the
            // BehaviorType 2 block).
            var specialPrice = BelteTixMain.RenlatorParamater.AllowSaleContract ?? false;
            // One-based row position. It is shown in the caption and passed to ReportProgress,
            // then incremented at the end of the row's handling.
            int i = 1;

            // With an empty list nothing runs, including the kbCheck reset at the end, which sits
            // inside this block.
            if (CalculatedReservation.Any())
            {
                int maxPb = CalculatedReservation.Count;

                // The progress bar maximum equals the row count, and a step of 1 gives one unit
                // per reported row.
                Invoke((MethodInvoker)(() =>
                {
                    BelteTixMain.oProgressBar.Maximum = CalculatedReservation.Count;
                    BelteTixMain.oProgressBar.Step = 1;
                }));

                // Cleared once per run, so after the batch the list holds only this run's
                // problems. Every entry added below uses ErrorType 1 and takes the row's hotel,
                // operator and voucher, with a null id stored as 0.
                ReservationErrors.Clear();

                foreach (ReservationDetailInfo oReservation in CalculatedReservation)
                {
                    // Caption example: the third of twelve rows shows "3/12". maxPb is captured
                    // once before the loop.
                    Invoke((MethodInvoker)(() => barStaticItem2.Caption = i + "/" + maxPb));
                    // BehaviorType 2 recalculates prices. The lock test further down excludes type
                    // 2, so after this block a type 2 row goes into the else branch, where none of
                    // the other action blocks match and only progress is reported.
                    if (BehaviorType == 2)
                    {
                        // A row is priced when at least one of BuyLock and SaleLock is null or
                        // zero. Only a row whose two locks are both set to nonzero values gets the
                        // locked entry in the else branch.
                        if (oReservation != null && ((oReservation.BuyLock ?? 0) == 0 || (oReservation.SaleLock ?? 0) == 0))
                        {
                            // The request carries the row's id, record date, current buy and sale
                            // amounts, operator and voucher. RecordDate.Value and OperatorId.Value
                            // need both of those values to be present on the row.
                            InvoiceCalcRow params1 = new InvoiceCalcRow
                            {
                                RecId = oReservation.RecId,
                                RecordDate = oReservation.RecordDate.Value,
                                BuyAmount = oReservation.BuyAmount,
                                SaleAmount = oReservation.Amount,
                                OperatorId = oReservation.OperatorId.Value,
                                Voucher = oReservation.Voucher
                            };

                            // The server computes the new prices, and PriceCalcType then decides
                            // which side is applied below. A null response leaves the row
                            // unchanged and records nothing.
                            InvoiceCalcRow oResponse = BelteTixMain.rClient.ReservationPrices(params1, PriceCalcType, false);
                            if (oResponse != null)
                            {
                                string strErr = string.Empty;

                                // ErrorType 0 is handled as success. Any other value records the
                                // server's own message as the row's error entry instead.
                                if (oResponse.Message.ErrorType == 0)
                                {
                                    // strErr gathers this row's warnings. If it is non-empty at
                                    // the end, it becomes a single error entry for the row.
                                    if (oResponse.NotCalculatedDays)
                                    {
                                        strErr += "Hesaplanmayan günler var. ";
                                    }
                                    if (oResponse.CalculatedWithoutPeriod)
                                    {
                                        strErr += "Hesaplanan Günler Arasında Boşluk var. ";
                                    }

                                    // The buy side is applied only when the special price setting
                                    // is off, the response's BuySpecialPrice is not 1, and the
                                    // calculation type is Both or Buy. It writes the new buy
                                    // amount, the calculation date and user, and the stop sale
                                    // period flag.
                                    if (!specialPrice && oResponse.BuySpecialPrice != 1 && (PriceCalcType == PriceCalculationType.Both || PriceCalcType == PriceCalculationType.Buy))
                                    {
                                        oReservation.IsStopSalePeriod = oResponse.IsStopSalePeriod;
                                        oReservation.BuyAmount = oResponse.NewBuyAmount;
                                        oReservation.BuyCalcDate = oResponse.BuyCaclDate;
                                        oReservation.BuyCalcUser = oResponse.BuyCaclUser;

                                        // A null or zero buy amount, a negative buy amount, or a
                                        // buy lock reported by the server each set the row's
                                        // message text.
                                        if ((oResponse.NewBuyAmount ?? 0) == 0)
                                        {
                                            strErr = " Otel Alış Fiyatı bulunamadı. ";
                                        }
                                        if (oResponse.NewBuyAmount < 0)
                                        {
                                            strErr = " Otel Alış Fiyatı (-) de . ";
                                        }
                                        if (oResponse.BuyLock == true)
                                        {
                                            strErr = "Alış Kitli ";
                                        }
                                    }
                                    // The sale side is applied when SaleSpecialPrice is not 1 and
                                    // the type is Both or Sale. It does not depend on the special
                                    // price setting. Amount receives the new sale amount.
                                    if (oResponse.SaleSpecialPrice != 1 && (PriceCalcType == PriceCalculationType.Both || PriceCalcType == PriceCalculationType.Sale))
                                    {
                                        oReservation.IsStopSalePeriod = oResponse.IsStopSalePeriod;
                                        oReservation.Amount = oResponse.NewSaleAmount;
                                        oReservation.SaleCaclUser = oResponse.SaleCaclUser;
                                        oReservation.SaleCalcDate = oResponse.SaleCalcDate;

                                        // A null or zero sale amount and a negative sale amount
                                        // append to the message, while a sale lock reported by the
                                        // server sets it.
                                        if ((oResponse.NewSaleAmount ?? 0) == 0)
                                        {
                                            strErr += " Otel Satış Fiyatı bulunamadı. ";
                                        }
                                        if (oResponse.NewSaleAmount < 0)
                                        {
                                            strErr += " Otel Satış Fiyatı (-) de. ";
                                        }
                                        if (oResponse.SaleLock == true)
                                        {
                                            strErr = "Satış kitli ";
                                        }
                                    }
                                    // A transfer warning is added only when the response says the
                                    // transfer exists but its price is null or zero.
                                    if ((oResponse.ArrivalTransferPrice ?? 0) == 0 && oResponse.ArrivalTransfer)
                                        strErr += "Geliş Transfer Fiyatı bulunamadı.";
                                    if ((oResponse.DepartureTransferPrice ?? 0) == 0 && oResponse.DepartureTransfer)
                                        strErr += "Dönüş Transfer Fiyatı bulunamadı.";

                                    // The two transfer prices are stored together in
                                    // ArrivalTransferPrice, with null counted as 0. For example,
                                    // an arrival of 40 and a departure of 25 give 65. This line
                                    // runs whichever side was applied.
                                    oReservation.ArrivalTransferPrice = (oResponse.ArrivalTransferPrice ?? 0) + (oResponse.DepartureTransferPrice ?? 0);

                                    if (!string.IsNullOrEmpty(strErr))
                                    {
                                        ReservationErrors.Add(new ReservationPriceCalcError()
                                        {
                                            Description = strErr,
                                            HotelId = oReservation.HotelId ?? 0,
                                            OperatorId = oReservation.OperatorId ?? 0,
                                            ErrorType = 1,
                                            VoucherNo = oReservation.Voucher
                                        });
                                    }
                                }
                                else
                                {
                                    ReservationErrors.Add(new ReservationPriceCalcError()
                                    {
                                        Description = oResponse.Message.Message,
                                        HotelId = oReservation.HotelId ?? 0,
                                        OperatorId = oReservation.OperatorId ?? 0,
                                        ErrorType = 1,
                                        VoucherNo = oReservation.Voucher
                                    });
                                }
                            }
                        }
                        else
                        {
                            // Rows skipped by the lock test above get this entry instead of a
                            // price request.
                            ReservationErrors.Add(new ReservationPriceCalcError()
                            {
                                Description = "Bu Rezervasyon kilitli!",
                                HotelId = oReservation.HotelId ?? 0,
                                OperatorId = oReservation.OperatorId ?? 0,
                                ErrorType = 1,
                                VoucherNo = oReservation.Voucher
                            });
                        }
                    }

                    // For BehaviorType values below 4 other than 2, which means deletion (1) and
                    // cancellation (3), a row with BuyLock or SaleLock equal to 1 only shows a
                    // message and none of the actions below run for it. Types 4 and above ignore
                    // the locks here.
                    if ((oReservation.BuyLock == 1 || oReservation.SaleLock == 1) && BehaviorType < 4 && BehaviorType != 2)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oReservation.Voucher + ": Bu Rezervasyon için Fatura kapatma yapılmış!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // BehaviorType 5 synchronises the row's stop sale rooms and then sets the
                        // hotel confirmation value.
                        if (BehaviorType == 5)
                        {
                            if (oReservation != null)
                            {
                                // For ReservationType below 3, the old and new stop sale lists are
                                // compared so that only the differences are sent. Other types take
                                // the branch that sends every id in StopSales without consulting
                                // OldStopSale.
                                if (oReservation.ReservationType < 3)
                                {
                                    // Releases the ids that were in OldStopSale but are no longer
                                    // in StopSales. If the old list holds 3,5,7 and the new list
                                    // holds 5,9, the request carries Stops 3 and 7 with IsStopSale
                                    // left at its default. This runs only when the two strings
                                    // differ.
                                    if (!string.IsNullOrEmpty(oReservation.OldStopSale) && oReservation.OldStopSale != oReservation.StopSales)
                                    {
                                        List<int> prevStopSale = oReservation.OldStopSale.StringToList(',');

                                        if (!string.IsNullOrEmpty(oReservation.StopSales))
                                        {
                                            List<int> newList = oReservation.StopSales.StringToList(',');
                                            prevStopSale.RemoveAll(r => newList.Contains(r));
                                        }

                                        ReservationStopSaleRequest stopSales = new ReservationStopSaleRequest
                                        {
                                            Stops = prevStopSale
                                        };

                                        returnMessage sonuc1 = BelteTixMain.rClient.UpdateStopSaleRoom(stopSales);
                                    }

                                    // Adds the ids that are new. With the same example the request
                                    // carries Stops 9 and IsStopSale true. When OldStopSale is
                                    // empty, every id in StopSales is sent.
                                    if (!string.IsNullOrEmpty(oReservation.StopSales) && oReservation.OldStopSale != oReservation.StopSales)
                                    {
                                        List<int> stopSale = oReservation.StopSales.StringToList(',');

                                        if (!string.IsNullOrEmpty(oReservation.OldStopSale))
                                        {
                                            List<int> oldList = oReservation.OldStopSale.StringToList(',');
                                            stopSale.RemoveAll(r => oldList.Contains(r));
                                        }

                                        ReservationStopSaleRequest stopSales = new ReservationStopSaleRequest
                                        {
                                            Stops = stopSale,
                                            IsStopSale = true
                                        };

                                        returnMessage sonuc1 = BelteTixMain.rClient.UpdateStopSaleRoom(stopSales);
                                    }
                                }
                                else
                                {
                                    // ReservationType 3 and above: all ids in StopSales are sent
                                    // with IsStopSale not set.
                                    if (!string.IsNullOrEmpty(oReservation.StopSales))
                                    {
                                        List<int> prevStopSale = oReservation.StopSales.StringToList(',');
                                        ReservationStopSaleRequest stopSales = new ReservationStopSaleRequest()
                                        {
                                            Stops = prevStopSale
                                        };
                                        returnMessage sonuc1 =
                                            BelteTixMain.rClient.UpdateStopSaleRoom(stopSales);
                                    }
                                }

                                // With ActionType 2, a row inside a stop sale period still gets
                                // its stop sale requests above, but its confirmation is not
                                // changed.
                                if (ActionType == 2 && oReservation.IsStopSalePeriod)
                                {
                                    continue;
                                }

                                // The local row keeps its previous value in PrevHtKonfirme and
                                // receives the new value and time, so the list matches the server
                                // update that follows.
                                oReservation.PrevHtKonfirme = oReservation.HtConfirme;
                                oReservation.HtConfirme = HotelConfirmeValue;
                                oReservation.HtConfirmeDate = DateTime.Now;

                                // The hotel confirmation update uses mode 1 with price -1 and an
                                // empty remark. Type 15 uses the same mode but sends its computed
                                // price. A response with ErrorType 3 is shown in a message box.
                                returnMessage response =
                                    BelteTixMain.rClient.UpdateResDetail(oReservation.RecId,
                                        HotelConfirmeValue, 1, -1, "", false, "", false);
                                if (response.ErrorType == 3)
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, response.Message.ToString()),
                                        BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                            }
                        }

                        // BehaviorType 15 repeats the stop sale synchronisation and confirmation
                        // steps of type 5. It then computes SINPrice and SINRemark and sends them
                        // with the update.
                        if (BehaviorType == 15)
                        {
                            if (oReservation != null)
                            {
                                if (oReservation.ReservationType < 3)
                                {
                                    if (!string.IsNullOrEmpty(oReservation.OldStopSale) && oReservation.OldStopSale != oReservation.StopSales)
                                    {
                                        List<int> prevStopSale = oReservation.OldStopSale.StringToList(',');

                                        if (!string.IsNullOrEmpty(oReservation.StopSales))
                                        {
                                            List<int> newList = oReservation.StopSales.StringToList(',');
                                            prevStopSale.RemoveAll(r => newList.Contains(r));
                                        }

                                        ReservationStopSaleRequest stopSales = new ReservationStopSaleRequest
                                        {
                                            Stops = prevStopSale
                                        };

                                        returnMessage sonuc1 = BelteTixMain.rClient.UpdateStopSaleRoom(stopSales);
                                    }

                                    if (!string.IsNullOrEmpty(oReservation.StopSales) && oReservation.OldStopSale != oReservation.StopSales)
                                    {
                                        List<int> stopSale = oReservation.StopSales.StringToList(',');

                                        if (!string.IsNullOrEmpty(oReservation.OldStopSale))
                                        {
                                            List<int> oldList = oReservation.OldStopSale.StringToList(',');
                                            stopSale.RemoveAll(r => oldList.Contains(r));
                                        }

                                        ReservationStopSaleRequest stopSales = new ReservationStopSaleRequest
                                        {
                                            Stops = stopSale,
                                            IsStopSale = true
                                        };

                                        returnMessage sonuc1 = BelteTixMain.rClient.UpdateStopSaleRoom(stopSales);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(oReservation.StopSales))
                                    {
                                        List<int> prevStopSale = oReservation.StopSales.StringToList(',');
                                        ReservationStopSaleRequest stopSales = new ReservationStopSaleRequest()
                                        {
                                            Stops = prevStopSale
                                        };
                                        returnMessage sonuc1 =
                                            BelteTixMain.rClient.UpdateStopSaleRoom(stopSales);
                                    }
                                }

                                if (ActionType == 2 && oReservation.IsStopSalePeriod)
                                {
                                    continue;
                                }

                                oReservation.PrevHtKonfirme = oReservation.HtConfirme;
                                oReservation.HtConfirme = HotelConfirmeValue;
                                oReservation.HtConfirmeDate = DateTime.Now;

                                // PercentCalc discounts by a percentage. The base is the contract
                                // base prices when KontcheckEdit is checked, and otherwise the
                                // row's BuyAmount with the Percent field.
                                if (PercentCalc)
                                {
                                    double contractSalePrice = 0;
                                    // Check box state is read on the UI thread through Invoke,
                                    // which returns its value to this worker thread.
                                    if ((bool)Invoke(new Func<bool>(() => KontcheckEdit.Checked)))
                                    {
                                        var req = new ContractPriceRequest();
                                        // The full detail is fetched to choose the room type:
                                        // BuyRoomTypeId when it is positive, otherwise RoomTypeId.
                                        var resDetail = BelteTixMain.rClient.GetReservationDetail(oReservation.RecId);
                                        req.OperatorId = oReservation.OperatorId.GetValueOrDefault();
                                        req.BeginDate = Convert.ToDateTime(oReservation.CheckinDate);
                                        req.EndDate = Convert.ToDateTime(oReservation.CheckOutDate);
                                        req.HotelId = oReservation.HotelId.GetValueOrDefault();
                                        req.BoardId = oReservation.BoardId.GetValueOrDefault();
                                        req.HotelRoomTypeId = resDetail.BuyRoomTypeId.GetValueOrDefault() > 0
                                            ? resDetail.BuyRoomTypeId.GetValueOrDefault()
                                            : resDetail.RoomTypeId.GetValueOrDefault();
                                        req.Pax = (int)oReservation.Adult;
                                        req.Childs = (int)oReservation.Child;
                                        req.ContractId = oReservation.BuyInvContractId.GetValueOrDefault();
                                        req.ContractId2 = 0;
                                        req.BuySale = 0;
                                        // The contract lookup date is BuySaleDate when it is
                                        // present, otherwise SaleDate.
                                        req.SaleDate = oReservation.BuySaleDate == null
                                            ? Convert.ToDateTime(oReservation.SaleDate)
                                            : Convert.ToDateTime(oReservation.BuySaleDate);
                                        // The filter lists are sent empty. ResDetailId identifies
                                        // the row for the server.
                                        req.StdFam = new List<int>();
                                        req.Boards = new List<int>();
                                        req.RoomTypes = new List<int>();
                                        req.ChildAgeMain = new List<int>();
                                        req.ResDetailId = oReservation.RecId;
                                        req.Hotels = new List<int>();
                                        var prices = BelteTixMain.rClient.GetContractBasePrices(req);
                                        if (prices.Any())
                                        {
                                            // Daily prices are sorted by PriceDate, so index 0 is
                                            // the earliest day, and that day's AccommodationType
                                            // picks the branch.
                                            var lst = prices.OrderBy(p => p.PriceDate).ToList();
                                            var type = lst[0].AccommodationType;
                                            // AllRoom: every day takes the first day's price. With
                                            // three days and a first price of 100, the sum is 300,
                                            // and a spin edit value of 10 gives 300 - 300/100*10 =
                                            // 270.
                                            if (type == (int)AccommodationType.AllRoom)
                                            {
                                                double price = lst[0].ContractPrice.GetValueOrDefault();
                                                lst.ForEach(p => p.ContractPrice = price);
                                                var sss = lst.Sum(p => p.ContractPrice.GetValueOrDefault());
                                                // The spin edit value is read through Invoke and
                                                // converted to double. The result is rounded to 2
                                                // places with midpoints away from zero.
                                                contractSalePrice = Math.Round(
                                                    sss - (sss / 100 * Convert.ToDouble(Invoke(new Func<object>(() => TG_Percent_spinEdit.EditValue)))),
                                                    2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                // Other accommodation types sum the daily prices as
                                                // returned. For example, 100 + 110 + 120 = 330, and
                                                // 10 gives 297.
                                                var sss = lst.Sum(p => p.ContractPrice.GetValueOrDefault());
                                                contractSalePrice = Math.Round(
                                                    sss - (sss / 100 * Convert.ToDouble(Invoke(new Func<object>(() => TG_Percent_spinEdit.EditValue)))),
                                                    2, MidpointRounding.AwayFromZero);
                                            }
                                        }
                                        else
                                        {
                                            XtraMessageBox.Show(
                                                BelteTixMain.kelimeKontrol(Name, "Kontrat Fiyatı bulunamadı"));
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Without the contract option: BuyAmount minus Percent
                                        // percent of it, with no rounding. For example, 500 and 20
                                        // give 400.
                                        contractSalePrice =
                                            (double)(oReservation.BuyAmount -
                                                     (oReservation.BuyAmount / 100 * Percent));
                                    }

                                    // SINPrice and SINRemark are form fields. They are set only
                                    // when PercentCalc or PPCalc is on; otherwise whatever they
                                    // already hold is sent with the update.
                                    SINPrice = contractSalePrice;
                                    SINRemark = "% " + Percent + " indirim ile Toplam  " + SINPrice;
                                }

                                // PPCalc runs after PercentCalc, so when both are on, its price
                                // and remark replace the percent result.
                                if (PPCalc)
                                {
                                    // The night count is checkout minus check-in, with missing
                                    // dates taken as default values. A zero result is counted as
                                    // 1. For example, PPPrice 50, PP 2 and 3 nights give 300.
                                    var days = oReservation.CheckOutDate.GetValueOrDefault() -
                                               oReservation.CheckinDate.GetValueOrDefault();
                                    double gunsayisi = days.TotalDays;
                                    if (gunsayisi == 0)
                                        gunsayisi = 1;
                                    SINPrice = Math.Round(PPPrice * PP * gunsayisi, 2, MidpointRounding.AwayFromZero);
                                    SINRemark = "PP " + PPPrice + " ile Toplam " + SINPrice;
                                }

                                // Holds the total as text before any packet deduction. It is used
                                // to rewrite the remark and is also passed to the update call.
                                var myText = SINPrice.ToString();

                                // When kbCheck is ticked, a packet is looked up by the row's buy
                                // contract, sale date and check-in date.
                                if ((bool)Invoke(new Func<bool>(() => kbCheck.Checked)))
                                {
                                    var packet = BelteTixMain.rClient.GetKBPacketByContractId(oReservation.BuyInvContractId.GetValueOrDefault(), oReservation.SaleDate.GetValueOrDefault(), oReservation.CheckinDate.GetValueOrDefault());
                                    if (packet != null)
                                    {

                                        // If PacketPercent is set, the total is reduced by that
                                        // percentage, so 270 with 10 gives 243. Otherwise the flat
                                        // Amount is subtracted, with a missing value counted as 0,
                                        // so 270 and 20 give 250. Both results are rounded to 2
                                        // places.
                                        if (packet.PacketPercent != null)
                                            SINPrice = Math.Round(SINPrice - (packet.PacketPercent * (SINPrice / 100)).GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
                                        else SINPrice = Math.Round(SINPrice - packet.Amount.GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);

                                        // Every occurrence of the old total text is removed from
                                        // the remark and the new total is appended. For example,
                                        // "... Toplam  270" becomes "... Toplam  243".
                                        if (SINRemark.Contains(myText))
                                        {
                                            SINRemark = SINRemark.Replace(myText, "");
                                            SINRemark += SINPrice.ToString();
                                        }

                                        // Marks that a packet deduction was made, so the update
                                        // call can flag it.
                                        KBUsed = true;
                                    }
                                }

                                if ((bool)Invoke(new Func<bool>(() => kbNotu.Checked)))
                                {
                                    KBNotu = true;
                                }

                                returnMessage response =
                                    BelteTixMain.rClient.UpdateResDetail(oReservation.RecId, HotelConfirmeValue, 1,
                                        SINPrice, SINRemark, KBUsed, myText, KBNotu);
                                // KBUsed and KBNotu are form fields. They are reset after each
                                // update so one row's flags do not reach the next row.
                                KBUsed = false;
                                KBNotu = false;
                                if (response.ErrorType == 3)
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, response.Message.ToString()),
                                        BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                            }
                        }

                        // BehaviorType 8 sends an update in mode 3 with value and price 0. Type 9
                        // below does the same in mode 4.
                        if (BehaviorType == 8)
                        {
                            if (oReservation != null)
                            {
                                returnMessage response = BelteTixMain.rClient.UpdateResDetail(oReservation.RecId, 0, 3, 0, "", false, "", false);
                                if (response.ErrorType == 3)
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, response.Message.ToString()), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        if (BehaviorType == 9)
                        {
                            if (oReservation != null)
                            {
                                returnMessage response = BelteTixMain.rClient.UpdateResDetail(oReservation.RecId, 0, 4, 0, "", false, "", false);
                                if (response.ErrorType == 3)
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, response.Message.ToString()), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // BehaviorType 7 asks the server to update the row's handling fee.
                        // Failures are recorded in ReservationErrors rather than shown.
                        if (BehaviorType == 7)
                        {
                            if (oReservation != null)
                            {
                                returnMessage response = BelteTixMain.rClient.UpdateHandingFeeForDetail(oReservation.RecId);
                                if (response.ErrorType == 3)
                                {
                                    ReservationErrors.Add(new ReservationPriceCalcError()
                                    {
                                        Description = response.Message,
                                        HotelId = oReservation.HotelId ?? 0,
                                        OperatorId = oReservation.OperatorId ?? 0,
                                        ErrorType = 1,
                                        VoucherNo = oReservation.Voucher
                                    });
                                }
                            }
                        }

                        // BehaviorType 4 sets the operator confirmation. Before the update it may
                        // share the reservation detail and send the confirmation through the
                        // operator's integration.
                        if (BehaviorType == 4)
                        {
                            if (oReservation != null)
                            {
                                string retVal = string.Empty;

                                // The operator comes from the cached operatorList. If it is not
                                // found, a message is shown and the row is skipped.
                                var op = BelteTixMain.operatorList.FirstOrDefault(r => r.RecId == oReservation.OperatorId);
                                if (op == null)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "operator bulunamadı!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    continue;
                                }

                                // Takes the first integration user whose operator permissions
                                // include this operator. It may be null, and the later checks
                                // allow for that.
                                var integrationUser = BelteTixMain.IntegrationUsers.FirstOrDefault(r => r.IntegrationOperatorPermissions.Any(s => s.OperatorId == op.RecId));

                                // Sharing runs only for rows that have a SourceStringId and for
                                // users with ShareReservationDetail on. The provider is built from
                                // the user's first service config. A non-empty Description is
                                // shown and the row is skipped.
                                if (integrationUser != null && (integrationUser.ShareReservationDetail.GetValueOrDefault() && !string.IsNullOrEmpty(oReservation.SourceStringId)))
                                {
                                    IntegrationFactory factory = new IntegrationFactory();

                                    var configuration = integrationUser.IntegrationServiceConfigs.Select(r => new IntegrationConfig
                                    {
                                        BaseUrl = r.Address,
                                        Username = r.Username,
                                        Password = r.Password,
                                        AppName = r.Name,
                                        Config = r.Config,
                                        OperatorId = r.OperatorId ?? 0,
                                        ConfiqId = r.IntegrationUser.RecId,
                                        Email = r.IntegrationUser.Email,
                                        Description = r.IntegrationUser.Description1,
                                        FilePath = r.IntegrationUser.FilePath,
                                        FileUrl = r.IntegrationUser.FileUrl
                                    }).ToList();

                                    // The factory is given the service client before the provider
                                    // is created.
                                    factory.Client = BelteTixMain.rClient;

                                    var integration =
                                        factory.CreateReservationProvider(configuration.FirstOrDefault());

                                    var response = integration.ShareReservationDetail(oReservation.Voucher, op.RecId);

                                    if (!string.IsNullOrEmpty(response.Description))
                                    {
                                        XtraMessageBox.Show(response.Description, BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }
                                }

                                // The confirmation is sent only for rows with a SourceStringId,
                                // when OperatorConfirmeValue is 2 or less, and for a user with
                                // SendConfirmeInformation on.
                                if (!string.IsNullOrEmpty(oReservation.SourceStringId) && OperatorConfirmeValue <= 2 &&
                                    integrationUser != null &&
                                    (integrationUser.SendConfirmeInformation.GetValueOrDefault()))
                                {
                                    if (!integrationUser.IntegrationServiceConfigs.Any())
                                    {
                                        XtraMessageBox.Show(
                                            BelteTixMain.kelimeKontrol(Name, "operator bağlantı bilgisi bulunamadı!"),
                                            BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                        continue;
                                    }

                                    var htl = BelteTixMain.hotelList.FirstOrDefault(r =>
                                        r.RecId == oReservation.HotelId);
                                    HotelOperatorService hotelOperatorService = null;
                                    // These are the hotel's operator services for this
                                    // integration. With more than one, the service for the row's
                                    // operator is chosen; with exactly one, that one is used.
                                    var list = htl.HotelOperatorServices.Where(r => r.IntegrationId == integrationUser.RecId).ToList();
                                    if (list.Count > 1)
                                    {
                                        hotelOperatorService = list.FirstOrDefault(r => r.OperatorId == oReservation.OperatorId);
                                    }
                                    else
                                    {
                                        hotelOperatorService = list.FirstOrDefault();
                                    }
                                    // Fallback to the first service of the integration. If there
                                    // is none, a message is shown and the row is skipped.
                                    if (hotelOperatorService == null)
                                    {
                                        hotelOperatorService = htl.HotelOperatorServices.FirstOrDefault(r => r.IntegrationId == integrationUser.RecId);
                                        if (hotelOperatorService == null)
                                        {
                                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel operator Bağlantısı yapılmamış!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            continue;
                                        }
                                    }

                                    // The connection config is the user's service config whose
                                    // RecId equals the chosen service's ServiceId.
                                    var config = integrationUser.IntegrationServiceConfigs.FirstOrDefault(r => r.RecId == hotelOperatorService.ServiceId);

                                    if (config == null)
                                    {
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "operator bağlantı bilgisi bulunamadı!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }

                                    // ConfirmProvider.Create picks the implementation by the
                                    // config name. The object is filled from the config and the
                                    // row. IsCancel is set for ReservationType 3, and the
                                    // departure price is sent as 0.
                                    ConfirmBase confirme = ConfirmProvider.Create(config.Name);
                                    confirme.ConfirmeType = (AgencyConfirmType)OperatorConfirmeValue;
                                    confirme.Address = config.Address;
                                    confirme.Password = config.Password;
                                    confirme.Username = config.Username;
                                    confirme.Voucher = oReservation.Voucher;
                                    confirme.SourceId = oReservation.SourceStringId;
                                    confirme.Remark = oReservation.OperatorConfirmeMessage;
                                    confirme.Config = config.Config;
                                    confirme.Name = config.Name;
                                    confirme.Price = oReservation.Amount ?? 0;
                                    confirme.IsCancel = oReservation.ReservationType == 3;
                                    confirme.ArrivalPrice = oReservation.SaleTransferPrice ?? 0;
                                    confirme.DeparturePrice = 0;
                                    confirme.ExtraPrice = oReservation.SalePacketExtraPrice ?? 0;

                                    // SendConfirm returns empty text on success. Any text is shown
                                    // and the row is skipped, which leaves its confirmation
                                    // unchanged.
                                    retVal = confirme.SendConfirm();

                                    if (!string.IsNullOrEmpty(retVal))
                                    {
                                        XtraMessageBox.Show(retVal, BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }
                                }

                                if (string.IsNullOrEmpty(retVal))
                                {
                                    // Saves the previous value on the row, sets the new value and
                                    // time, and sends the change to the server in mode 2.
                                    oReservation.PrevOpKonfirme = oReservation.OpConfirme;
                                    oReservation.OpConfirme = OperatorConfirmeValue;
                                    oReservation.OpConfirmeDate = DateTime.Now;

                                    returnMessage response =
                                        BelteTixMain.rClient.UpdateResDetail(oReservation.RecId,
                                            OperatorConfirmeValue, 2, 0, "", false, "", false);

                                    if (response.ErrorType == 3)
                                        XtraMessageBox.Show(
                                            BelteTixMain.kelimeKontrol(Name, response.Message.ToString()),
                                            BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                }
                            }
                        }

                        // BehaviorType 3 cancels on the server first, and informs the operator's
                        // integration only when that succeeds.
                        if (BehaviorType == 3)
                        {
                            if (oReservation != null)
                            {
                                returnMessage response =
                                    BelteTixMain.rClient.CancelReservationForDetail(oReservation.RecId);

                                // A failure whose message is empty records no entry.
                                if (response.ErrorType == 3)
                                {
                                    if (!string.IsNullOrEmpty(response.Message))
                                    {
                                        ReservationErrors.Add(new ReservationPriceCalcError()
                                        {
                                            Description = response.Message,
                                            HotelId = oReservation.HotelId ?? 0,
                                            OperatorId = oReservation.OperatorId ?? 0,
                                            ErrorType = 1,
                                            VoucherNo = oReservation.Voucher
                                        });
                                    }
                                }
                                else
                                {
                                    // Rows without a SourceStringId, without an integration user
                                    // for the operator, or whose user has SendCancelInformation
                                    // off, stop after the server cancel without sending a notice.
                                    if (string.IsNullOrEmpty(oReservation.SourceStringId))
                                    {
                                        continue;
                                    }

                                    var op = BelteTixMain.operatorList.FirstOrDefault(r => r.RecId == oReservation.OperatorId);

                                    if (op == null)
                                    {
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "operator bulunamadı!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }

                                    var integrationUser = BelteTixMain.IntegrationUsers.FirstOrDefault(r => r.IntegrationOperatorPermissions.Any(s => s.OperatorId == op.RecId));
                                    if (integrationUser == null)
                                    {
                                        continue;
                                    }

                                    if (!integrationUser.SendCancelInformation.GetValueOrDefault())
                                    {
                                        continue;
                                    }

                                    if (!integrationUser.IntegrationServiceConfigs.Any())
                                    {
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "operator bağlantı bilgisi bulunamadı!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }

                                    var htl = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == oReservation.HotelId);
                                    // The service is chosen by integration and operator first,
                                    // then by integration alone.
                                    var hotelOperatorService = htl.HotelOperatorServices.FirstOrDefault(r => r.IntegrationId == integrationUser.RecId &&
                                                                                                 r.OperatorId == oReservation.OperatorId);
                                    if (hotelOperatorService == null)
                                    {
                                        hotelOperatorService = htl.HotelOperatorServices.FirstOrDefault(r => r.IntegrationId == integrationUser.RecId);
                                        if (hotelOperatorService == null)
                                        {
                                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel operator Bağlantısı yapılmamış!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            continue;
                                        }
                                    }

                                    var config = integrationUser.IntegrationServiceConfigs.FirstOrDefault(r => r.RecId == hotelOperatorService.ServiceId);
                                    if (config == null)
                                    {
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "operator bağlantı bilgisi bulunamadı!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }

                                    // Address, username and password must all be present before
                                    // the cancel is sent.
                                    if (string.IsNullOrEmpty(config.Address) || string.IsNullOrEmpty(config.Username) || string.IsNullOrEmpty(config.Password))
                                    {
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bağlantı tanımlarında operator entegrasyon bilgileri eksik girilmiş!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }

                                    // The cancel object is filled from the config and the row,
                                    // with IsCancel true. SendCancel returns text that, when not
                                    // empty, is shown in a message box.
                                    ConfirmBase confirme = ConfirmProvider.Create(config.Name);

                                    confirme.Address = config.Address;
                                    confirme.ConfirmeType = (AgencyConfirmType)6;
                                    confirme.Password = config.Password;
                                    confirme.Username = config.Username;
                                    confirme.Voucher = oReservation.Voucher;
                                    confirme.SourceId = oReservation.SourceStringId;
                                    confirme.Remark = oReservation.OperatorConfirmeMessage;
                                    confirme.IsCancel = true;

                                    string retval = confirme.SendCancel();

                                    if (!string.IsNullOrEmpty(retval))
                                    {
                                        XtraMessageBox.Show(retval, BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }

                        // BehaviorType 1 deletes the detail on the server. An ErrorType 3 response
                        // is shown with an Information icon.
                        if (BehaviorType == 1)
                        {
                            returnMessage response = BelteTixMain.rClient.DeleteReservationByDetail(oReservation.RecId);
                            if (response.ErrorType == 3)
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, response.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        // BehaviorType 6 sends a new detail object that has only RecId and both
                        // locks set to 1, so the server receives the lock values for the row.
                        // Failures are recorded in ReservationErrors.
                        if (BehaviorType == 6)
                        {
                            ReservationDetailInfo newResDetail = new ReservationDetailInfo();
                            newResDetail.RecId = oReservation.RecId;
                            newResDetail.BuyLock = 1;
                            newResDetail.SaleLock = 1;

                            if (oReservation.BuyLock == 1) newResDetail.BuyLock = 1;
                            if (oReservation.SaleLock == 1) newResDetail.SaleLock = 1;

                            returnMessage response = BelteTixMain.rClient.UpdateReservationPriceByDailyDetail(newResDetail);
                            if (response.ErrorType == 3)
                            {
                                ReservationErrors.Add(new ReservationPriceCalcError()
                                {
                                    Description = response.Message,
                                    HotelId = oReservation.HotelId ?? 0,
                                    OperatorId = oReservation.OperatorId ?? 0,
                                    ErrorType = 1,
                                    VoucherNo = oReservation.Voucher
                                });
                            }
                        }

                        // The row's position is the progress value, so the bar counts toward the
                        // maximum set before the loop.
                        bgWorker.ReportProgress(i); // bgWorker ReportProgress Calistiriyoruz 
                        i++;
                    }
                }
                // After the batch, the kbCheck box is unticked on the UI thread, so the next run
                // starts with the packet option off.
                Invoke((MethodInvoker)(() => kbCheck.Checked = false));
            }
        }
    }
}
