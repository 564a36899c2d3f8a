/*
 * SaveTicket imports the rows of the DATA table as tickets in two passes, and helper methods
 * resolve each row's region, tour and hotel codes. The first pass only checks each row: the
 * operator must exist, and the hotel, tour, region and tour date must resolve. It stops at the
 * first problem with a message, so nothing is written if any row fails. The second pass repeats
 * those lookups and then handles each row in turn: it skips tickets that already exist, cancels or
 * deletes a record the row refers to, builds a Ticket with its customers, prices it through
 * rClient and saves it with UpdateTicket. Per-row results are gathered as TicketData and exported
 * to an xls document at the end. When spinEdit1 holds a value above zero, both passes handle only
 * the row whose TicketNo equals it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;

namespace BelteTix
{
    public partial class TicketIntegration : Form
    {
        private void SaveTicket()
        {
            // Collects one result row per ticket that was skipped, priced differently from the
            // file, or saved; the list is exported once the second pass completes.
            List<TicketData> TData = new List<TicketData>();

            // The bar runs from 0 to the row count and steps once per row, including rows skipped
            // by the ticket-number filter, so it reaches the maximum at the end of the pass.
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Step = 1;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.Properties.Maximum = DATA.Rows.Count;
            for (int i = 0; i < DATA.Rows.Count; i++)
            {
                progressBarControl1.PerformStep();
                // Update and Refresh force the bar to repaint while the loop is still running.
                progressBarControl1.Update();
                progressBarControl1.Refresh();

                // A spinEdit1 value of 0 or less means every row is handled; any positive value
                // limits the pass to the matching TicketNo.
                if (Convert.ToInt32(spinEdit1.EditValue) > 0)
                {
                    if (Convert.ToInt32(DATA.Rows[i]["TicketNo"]) != Convert.ToInt32(spinEdit1.EditValue))
                        continue;

                }
                // Only checked when the file has an Operator column; the trimmed code must match
                // an operator's Code1 exactly, otherwise the whole import stops before anything is
                // saved.
                if (DATA.Columns.Contains("Operator"))
                {
                    var OP = BelteTixMain.operatorList.FirstOrDefault(c => c.Code1 == DATA.Rows[i]["Operator"].ToString().Trim());
                    if (OP == null)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatör Tanımı Bulunamadı...", false) + DATA.Rows[i]["Operator"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                        return;
                    }
                }
                // Each helper returns a Deffination or null; a null ends the validation pass and
                // shows the unresolved code from the row.
                var hotelId = gethotelId(i);
                if (hotelId == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel Tanımı Bulunamadı...", false) + DATA.Rows[i]["HotelCode"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
                var TourId = gettourId(i);
                if (TourId == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Tanımı Bulunamadı...", false) + DATA.Rows[i]["TourCode"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
                var RegionId = getregionId(i);
                if (RegionId == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bölge Tanımı Bulunamadı...", false) + DATA.Rows[i]["RegionCode"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }

                var hotel = BelteTixMain.hotelList.Where(c => c.RecId == hotelId.RecId).FirstOrDefault();
                var region = BelteTixMain.regionList.Where(c => c.RecId == RegionId.RecId).FirstOrDefault();
                // The subregion is looked up by the region's RecId, and its RecId is later passed
                // as the transfer region and used for the tour-date lookup.
                var subregion = BelteTixMain.SubregionList.Where(c => c.RecId == region.RecId).FirstOrDefault();
                var tour = BelteTixMain.tourList.Where(c => c.RecId == TourId.RecId).FirstOrDefault();
                // The tour date must exist on the server for this tour, subregion and the row's
                // TourDate; if it does not, the message names the date, tour and subregion remark.
                var tourDate = BelteTixMain.rClient.GetTourDateQuick(tour.RecId, subregion.RecId, Convert.ToDateTime(DATA.Rows[i]["TourDate"]));
                if (tourDate == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Tarihi Bulunamadı...", false) + DATA.Rows[i]["TourDate"].ToString() + "\r\n" + tour.TourName + "\r\n" + subregion.Remark, BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
            }
            // Second pass: the bar is reset with the same settings and advances per row again.
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Step = 1;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.Properties.Maximum = DATA.Rows.Count;
            for (int i = 0; i < DATA.Rows.Count; i++)
            {
                progressBarControl1.PerformStep();
                progressBarControl1.Update();
                progressBarControl1.Refresh();

                if (Convert.ToInt32(spinEdit1.EditValue) > 0)
                {
                    if (Convert.ToInt32(DATA.Rows[i]["TicketNo"]) != Convert.ToInt32(spinEdit1.EditValue))
                        continue;

                }

                // The lookups repeat here because the first pass keeps no results; rows that
                // passed validation resolve the same way unless the shared lists change in
                // between.
                var HotelId = gethotelId(i);
                if (HotelId == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel Tanımı Bulunamadı...", false) + DATA.Rows[i]["HotelCode"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
                var TourId = gettourId(i);
                if (TourId == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Tanımı Bulunamadı...", false) + DATA.Rows[i]["TourCode"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
                var RegionId = getregionId(i);
                if (RegionId == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bölge Tanımı Bulunamadı...", false) + DATA.Rows[i]["RegionCode"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }

                var hotel = BelteTixMain.hotelList.Where(c => c.RecId == HotelId.RecId).FirstOrDefault();
                var region = BelteTixMain.regionList.Where(c => c.RecId == RegionId.RecId).FirstOrDefault();
                var subregion = BelteTixMain.SubregionList.Where(c => c.RecId == region.RecId).FirstOrDefault();
                var tour = BelteTixMain.tourList.Where(c => c.RecId == TourId.RecId).FirstOrDefault();
                var tourDate = BelteTixMain.rClient.GetTourDateQuick(tour.RecId, subregion.RecId, Convert.ToDateTime(DATA.Rows[i]["TourDate"]));

                if (tourDate == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Tarihi Bulunamadı...", false) + DATA.Rows[i]["TourDate"].ToString() + "\r\n" + tour.TourName + "\r\n" + subregion.Remark, BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }


                // A row whose TicketNo and trimmed Serial already match a ticket on the server is
                // reported with that ticket's RecId and not imported again.
                var TicketF = BelteTixMain.rClient.GetTicketByTicketNo(Convert.ToInt32(DATA.Rows[i]["TicketNo"].ToString()), (DATA.Rows[i]["Serial"].ToString() ?? "").Trim());
                if (TicketF.Count > 0)
                {
                    TicketData TDATA = new TicketData();
                    TDATA.KayitNo = TicketF[0].RecId;
                    TDATA.BiletNo = Convert.ToInt32(TicketF[0].TicketNo);
                    TDATA.Seri = TicketF[0].Serial;
                    TDATA.Mesaj = "Aynı Biet Mevcut";
                    TData.Add(TDATA);
                    continue;
                }
                var pRecId = Convert.ToInt32(DATA.Rows[i]["RecId"]);
                // When the file has no Cancel column, every row counts as not cancelled.
                int? Pcancel = 0;
                if (DATA.Columns.Contains("Cancel"))
                {
                    Pcancel = Convert.ToInt32(DATA.Rows[i]["Cancel"]);
                }
                var pSourceOperatorCode = Convert.ToString(DATA.Rows[i]["SourceOperatorCode"]);
                // With a positive RecId and Cancel 0, the source ticket is cancelled through
                // CancelWebTicket and the row ends there, so no new ticket is built. With a
                // positive RecId and a non-zero Cancel, DeleteTicket must succeed and the row then
                // continues to be imported. A RecId of 0 or less goes straight to ticket creation.
                if (pRecId > 0 && Pcancel == 0)
                {
                    BelteTixMain.rClient.CancelWebTicket(pRecId, pSourceOperatorCode);
                    continue;
                }
                else if (pRecId > 0 && Pcancel != 0)
                {
                    var TResult = BelteTixMain.rClient.DeleteTicket(pRecId, pSourceOperatorCode);
                    if (TResult.ErrorType != 0)
                    {
                        XtraMessageBox.Show(TResult.Message + "RecId:" + DATA.Rows[i]["RecId"].ToString(), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                        return;

                    }
                }

                // ChiefGuide stays 0 when the operator's Code1 matches no guide code; it is also
                // copied to Guide below.
                int? ChiefGuide = 0;
                // A GuideCode column takes priority and must match a guide's Code exactly,
                // otherwise the import stops; rows earlier in this pass have already been sent to
                // the server by then.
                if (DATA.Columns.Contains("GuideCode"))
                {
                    var gUide = Convert.ToString(DATA.Rows[i]["GuideCode"]);
                    if (!BelteTixMain.guideList.Any(c => c.Code == gUide))
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rehber Bulunamadı", false) + "\r\n" + gUide);
                        return;
                    }

                    ChiefGuide = BelteTixMain.guideList.FirstOrDefault(c => c.Code == gUide).RecId;

                }
                else
                {
                    var opr = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == OperatorId);
                    // Without a GuideCode column, the guide comes from the operator's Code1; an
                    // empty Code1 stops the import with a message.
                    if (!String.IsNullOrEmpty(opr.Code1))
                    {

                        var guide1 = BelteTixMain.guideList.FirstOrDefault(c => c.Code == opr.Code1);
                        if (guide1 != null)
                        {
                            ChiefGuide = guide1.RecId;
                        }
                    }
                    else
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rehber Tanımlı değil(Operatör Kod 1)", false));
                        return;
                    }
                }



                // OtelTime and PickupTime must be colon-separated with three parts; "08:30:00"
                // becomes 1900-01-01 08:30:00, and a value with fewer than three parts throws an
                // index error.
                var tt_pt = DATA.Rows[i]["OtelTime"].ToString().Split(new[] { ':' });
                var sa_da = DATA.Rows[i]["PickupTime"].ToString().Split(new[] { ':' });

                DateTime TransferTime = new DateTime(1900, 1, 1, Convert.ToInt32(tt_pt[0]), Convert.ToInt32(tt_pt[1]), Convert.ToInt32(tt_pt[2]));
                DateTime PickupTime = new DateTime(1900, 1, 1, Convert.ToInt32(sa_da[0]), Convert.ToInt32(sa_da[1]), Convert.ToInt32(sa_da[2]));

                string pRoom = "";
                string pRehberAdi = "";
                if (DATA.Columns.Contains("Room"))
                {
                    pRoom = Convert.ToString(DATA.Rows[i]["Room"]);
                }
                if (DATA.Columns.Contains("RehberAdi"))
                {
                    pRehberAdi = Convert.ToString(DATA.Rows[i]["RehberAdi"]);

                }

                // The operator picked in lookUpEdit1 is the default. A row's Operator code
                // overrides it only on an exact match of the trimmed code.
                int pOperator = Convert.ToInt32(lookUpEdit1.EditValue);
                if (DATA.Columns.Contains("Operator"))
                {
                    var opr = BelteTixMain.operatorList.FirstOrDefault(c => c.Code1 == Convert.ToString(Convert.ToString(DATA.Rows[i]["Operator"])).Trim());
                    if (opr != null)
                    {
                        pOperator = opr.RecId;
                    }
                }
                // Free, Price and SalePrice default to 0 when their columns are absent; Free
                // decides below whether the server price is applied.
                var pFree = 0;
                if (DATA.Columns.Contains("Free"))
                {
                    pFree = Convert.ToInt32(DATA.Rows[i]["Free"]);

                }

                var pPrice = 0.00;
                if (DATA.Columns.Contains("Price"))
                {
                    pPrice = Convert.ToDouble(DATA.Rows[i]["Price"]);
                }
                var pSalePrice = 0.00;
                if (DATA.Columns.Contains("SalePrice"))
                {
                    pSalePrice = Convert.ToDouble(DATA.Rows[i]["SalePrice"]);
                }


                // SourceId keeps the row's RecId and SourceOperatorCode the file's operator code;
                // RecId 0 with State Added makes this a new record for UpdateTicket.
                Ticket Ticket = new Ticket { SourceId = pRecId, SourceOperatorCode = pSourceOperatorCode };
                Ticket.State = BelteTix.Data.State.Added;
                Ticket.RecId = 0;
                Ticket.Adult = Convert.ToInt32(DATA.Rows[i]["Adult"]);
                Ticket.Child = Convert.ToInt32(DATA.Rows[i]["Child"]);
                Ticket.Baby = Convert.ToInt32(DATA.Rows[i]["Baby"]);
                Ticket.CancelAdult = 0;
                Ticket.CancelBaby = 0;
                Ticket.CancelChild = 0;
                Ticket.ChiefGuide = ChiefGuide;
                // Code1 holds the row's Dil value when that column exists, Code2 holds RehberAdi
                // and Code3 holds the sale price as text.
                Ticket.Code1 = (DATA.Columns.Contains("Dil") ? DATA.Rows[i]["Dil"].ToString() : "");
                Ticket.Code2 = pRehberAdi;
                Ticket.Code3 = pSalePrice.ToString();
                Ticket.CollectAmount = 0;
                Ticket.CollectControl = false;
                Ticket.Collects = null;
                Ticket.Voucher = "";
                Ticket.Currency1 = null;
                // The currency is the first entry in currencyList with AmountPara set; if no entry
                // has it, this line throws.
                Ticket.Currency = BelteTixMain.currencyList.FirstOrDefault(c => c.AmountPara == true).RecId;
                Ticket.Customers = DATA.Rows[i]["Customers"].ToString();
                Ticket.Deleted = 0;
                Ticket.Discount = 0;
                Ticket.DiscountPlus = 0;
                Ticket.Free = pFree;
                Ticket.Guide = ChiefGuide;
                Ticket.Guide1 = null;
                Ticket.Guide2 = null;
                Ticket.Hotel = hotel.RecId;
                Ticket.Hotel1 = null;
                Ticket.isOffline = 0;
                Ticket.isPos = 0;
                Ticket.Lock = 0;
                Ticket.ManuealTicket = 0;
                Ticket.ManuelPrice = 0;
                Ticket.MeetingPlaceId = null;
                Ticket.NetPrice = pPrice;
                Ticket.Operator = pOperator;
                Ticket.Operator1 = null;
                Ticket.OwnerId = null;
                Ticket.Packets = "";
                Ticket.PickUpTime = PickupTime;
                Ticket.PrintNo = 0;
                // The record user combines a "Web+" prefix with the current user's UserCode.
                Ticket.RecordDate = DateTime.Now;
                Ticket.RecordUser = "Web+" + BelteTixMain.bizimUser.UserCode;
                Ticket.Remark = DATA.Rows[i]["Remark"].ToString();
                Ticket.Remark2 = "";
                Ticket.Room = pRoom;
                Ticket.SalesDate = Convert.ToDateTime(DATA.Rows[i]["SalesDate"]);
                Ticket.Serial = DATA.Rows[i]["Serial"].ToString();
                Ticket.ShopControl = 0;
                Ticket.Shops = "";
                Ticket.SubRegion = null;
                Ticket.Suppliers = "";

                Ticket.TempPosRec = 0;
                Ticket.TicketCharges = null;
                Ticket.TicketCommissions = null;
                // Starts empty and is filled from the comma-separated Customers text below.
                Ticket.TicketCustomers = new List<TicketCustomer>();
                Ticket.TicketNo = Convert.ToInt32(DATA.Rows[i]["TicketNo"].ToString());
                Ticket.TicketOwner = null;
                Ticket.TicketShops = null;
                Ticket.TourDate = tourDate.RecId;
                Ticket.TourDate1 = tourDate;
                Ticket.TourPacket = null;
                Ticket.TourPacketId = null;
                Ticket.TourPrice = 0;
                Ticket.TourVehicleTickets = null;
                Ticket.TransferRegionId = subregion.RecId;
                Ticket.TransferTime = TransferTime;

                Ticket.UpdateDate = null;
                Ticket.UpdateUser = "";

                Ticket S = Ticket as Ticket;
                // Each customer gets a distinct negative placeholder id, counting up from
                // int.MinValue, which serves as both the TicketCustomer and the Customer RecId.
                int rCount = int.MinValue;

                string[] aa = S.Customers.Split(',');
                for (int s = 0; s < aa.Count(); s++)
                {
                    TicketCustomer TC = new TicketCustomer();
                    TC.RecId = rCount;
                    TC.State = BelteTix.Data.State.Added;
                    TC.Customer1 = new Customer();
                    TC.Customer1.State = BelteTix.Data.State.Added;
                    TC.Customer1.RecId = rCount;
                    rCount++;

                    // Each entry needs a three-character title and a separator at index 3 before
                    // the name starts at index 4: "MRS JANE DOE" gives title "MRS", first name
                    // "JANE" and last name "DOE". An entry shorter than four characters throws,
                    // and any words after the second are dropped.
                    TC.Customer1.Titler = aa[s].Substring(0, 3).Trim();
                    string[] name = aa[s].Substring(4, aa[s].Length - 4).Split(' ');
                    TC.Customer1.FirstName = name[0].Trim();
                    if (name.Count() > 1)
                    {
                        TC.Customer1.LastName = name[1].Trim();
                    }
                    TC.Customer = TC.Customer1.RecId;
                    // S.RecId is still 0 here, so the link to the ticket is only a placeholder
                    // until the ticket is saved.
                    TC.Ticket = S.RecId;
                    TC.Deleted = 0;
                    TC.Cancel = 0;
                    S.TicketCustomers.Add(TC);
                }

                // Only non-free tickets are repriced. If pPrice is 50 and the server prices the
                // ticket at 45, a "Fiyat Farklı" row is added and the saved price becomes 45.
                if (pFree == 0)
                {
                    decimal totalPrice = BelteTixMain.rClient.getTicketPrice(S);
                    if (totalPrice != Convert.ToDecimal(pPrice))
                    {
                        TicketData TDATA = new TicketData();
                        TDATA.KayitNo = 0;
                        TDATA.BiletNo = S.TicketNo.GetValueOrDefault();
                        TDATA.Seri = S.Serial;
                        TDATA.Mesaj = "Fiyat Farklı";
                        TData.Add(TDATA);
                    }
                    S.NetPrice = 0;
                    // A server price of 0 stops the import; otherwise TourPrice and NetPrice both
                    // take the server total.
                    if (totalPrice == 0)
                    {
                        XtraMessageBox.Show("RecId:" + S.RecId + "/" + "Bilet tutarı 0", BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                        return;
                    }
                    else
                    {
                        S.TourPrice = Convert.ToDouble(totalPrice);
                        S.NetPrice = Convert.ToDouble(totalPrice);
                    }

                }

                // A non-zero ErrorType stops the import, and the message shows Code1 rather than
                // the record id. On success the row is reported with the saved RecId and the
                // server message.
                var result = BelteTixMain.rClient.UpdateTicket(S, false, false, false, false, false, 0, false, false, "Web", false, false, 0);
                if (result.ErrorType != 0)
                {
                    XtraMessageBox.Show("RecId:" + S.Code1 + "/" + result.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
                else
                {
                    TicketData TDATA = new TicketData();
                    TDATA.KayitNo = result.RecId;
                    TDATA.BiletNo = S.TicketNo.GetValueOrDefault();
                    TDATA.Seri = S.Serial;
                    TDATA.Mesaj = result.Message;
                    TData.Add(TDATA);
                }
            }

            // This message is reached only when the second pass finishes without an early return.
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));

            // Every row reported as already existing, differently priced or saved is exported.
            if (TData.Count > 0)
            {
                ExportExcelTool.ExportDocument(this, TData, "xls");
            }
        }

        /// <summary>
        /// The region code is matched first against the CrossCode values in RegionDefination, using
        /// the raw cell text without trimming. The fallback matches the trimmed code against
        /// regionList and builds a Deffination whose OperatorId comes from lookUpEdit1. It is not
        /// added to RegionDefination, so it is rebuilt on every call.
        /// </summary>
        Deffination getregionId(int i)
        {
            var returnData = RegionDefination.FirstOrDefault(c => c.CrossCode == DATA.Rows[i]["RegionCode"].ToString());
            if (returnData == null)
            {
                var region = BelteTixMain.regionList.FirstOrDefault(c => c.RegionCode == DATA.Rows[i]["RegionCode"].ToString().Trim());
                if (region != null)
                {
                    returnData = new Deffination()
                    {
                        Code = region.RegionCode,
                        CrossCode = region.RegionCode,
                        OperatorId = Convert.ToInt32(lookUpEdit1.EditValue),
                        RecId = region.RecId,
                        State = 0
                    };
                }
            }
            return returnData;

        }
        /// <summary>
        /// Works like getregionId for tours: the untrimmed TourCode is matched against
        /// TourDefination, then the trimmed code against tourList.
        /// </summary>
        Deffination gettourId(int i)
        {
            var returnData = TourDefination.FirstOrDefault(c => c.CrossCode == DATA.Rows[i]["TourCode"].ToString());
            if (returnData == null)
            {
                var tour = BelteTixMain.tourList.FirstOrDefault(c => c.TourCode == DATA.Rows[i]["TourCode"].ToString().Trim());
                if (tour != null)
                {
                    returnData = new Deffination()
                    {
                        Code = tour.TourCode,
                        CrossCode = tour.TourCode,
                        OperatorId = Convert.ToInt32(lookUpEdit1.EditValue),
                        RecId = tour.RecId,
                        State = 0
                    };
                }
            }
            return returnData;
        }
        /// <summary>
        /// Works like the other helpers, except that the HotelCode is trimmed for both the
        /// HotelDefination and the hotelList match.
        /// </summary>
        Deffination gethotelId(int i)
        {
            var returnData = HotelDefination.FirstOrDefault(c => c.CrossCode == DATA.Rows[i]["HotelCode"].ToString().Trim());
            if (returnData == null)
            {
                var Hotel = BelteTixMain.hotelList.FirstOrDefault(c => c.HotelCode == DATA.Rows[i]["HotelCode"].ToString().Trim());
                if (Hotel != null)
                {
                    returnData = new Deffination()
                    {
                        Code = Hotel.HotelCode,
                        CrossCode = Hotel.HotelCode,
                        OperatorId = Convert.ToInt32(lookUpEdit1.EditValue),
                        RecId = Hotel.RecId,
                        State = 0
                    };
                }
            }
            return returnData;
        }
    }
}
