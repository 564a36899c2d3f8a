/*
 * Shows one reservation detail's day-by-day buy and sale prices in a pivot grid, with per-currency
 * buy and sale totals below it and a net figure in the status bar. Show is the entry point and
 * must run first. It fills oPrice, either by building rows from the daily details it is given or
 * from the server, and loads invoice control rows and, when enabled, flight tickets. GetTotal then
 * reads those tickets and the invoice rows to fill the two summary grids. The pivot event handlers
 * read oPrice to draw day totals, and the grid layout is restored on Load and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress;
using DevExpress.XtraPivotGrid;
using System.Drawing;
using DevExpress.Data;
using BelteTix.Data;

namespace BelteTix
{
    public class ResDailyDetailList : DevExpress.XtraEditors.XtraForm
    {
        public ResDailyDetailList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rows behind the main grid, through bindingSource1; also read by
        /// pivotGridControl1_CustomCellValue to compute grand-total cells. Show adds to this list
        /// or replaces it.
        /// </summary>
        List<PriceListDetail> oPrice = new List<PriceListDetail>();
        /// <summary>
        /// Filled in Show only when flight ticket sale is on, and read later by GetTotal; Show must
        /// load it before calling GetTotal or no ticket rows appear.
        /// </summary>
        List<FlightTicketObject> tickets = new List<FlightTicketObject>();

        /// <summary>
        /// A caller may set this before Show; Show asks the server only when it is still null or
        /// empty.
        /// </summary>
        public List<InvoiceCalcControl> oInvoice { get; set; }
        /// <summary>
        /// Used only by barButtonItem4_ItemClick, to pass the invoice rows to the special-price
        /// dialog.
        /// </summary>
        List<InvoiceCalcControl> invoiceList = new List<InvoiceCalcControl>();
        /// <summary>
        /// Prefix of exported file names in Export2AnyDocument.
        /// </summary>
        public string Voucher { get; set; }
        /// <summary>
        /// When set, its RecId is the reservation detail used for the flight ticket search, and the
        /// "Özel Fiyat" button works only while it is non-null.
        /// </summary>
        public ReservationDetailInfo oDetail { get; set; }

        /// <summary>
        /// With reservationDetailID 0, builds price rows locally from oDetay; otherwise the server
        /// returns them. It then marks special-price rows, computes totals and the status-bar net,
        /// binds the grid and blocks in ShowDialog until the form closes. operatorId and hotelId
        /// are used only in the server branch.
        /// </summary>
        public void Show(List<ResDailyDetail> oDetay, int operatorId, int hotelId, int reservationDetailID = 0)
        {
            Cursor = Cursors.WaitCursor;
            if (reservationDetailID == 0)
            {
                // order is never changed, so Order is -2 for rows whose PacketId is 0 and 0 for
                // all others, splitting contract rows from packet rows in the Order row field.
                int order = 0;
                // This projection is lazy, so it is re-run on oDetay each time it is enumerated,
                // once for packetIdList and once in the loop below. BuySale 0 becomes "Alış", any
                // other value "Satış".
                var oList = oDetay.Select(rs => new
                {
                    rs.StayDate,
                    rs.StayDay,
                    rs.ContractId,
                    rs.PacketId,
                    rs.Amount,
                    rs.CurrencyId,
                    Rate = rs.Amount,
                    rs.BoardCostId,
                    LocalAmount = rs.LoacalAmount,
                    Order = rs.PacketId == 0 ? -2 : order,
                    PacketRemark = "",
                    BuySale = rs.BuySale == 0 ? "Alış" : "Satış",
                    BuySale1 = rs.BuySale,
                    rs.Extra
                });

                // Only positive ids are looked up; 0 (contract) and -1 (special discount) are
                // labelled locally below.
                List<int> packetIdList = oList.Where(r => r.PacketId > 0).Select(r => r.PacketId.Value).ToList();


                List<Combination> oPackets = new List<Combination>();
                if (packetIdList.Any())
                {
                    // One server call for all packet ids; it is skipped when there are none, so
                    // oPackets stays empty.
                    oPackets = BelteTixMain.rClient.GetPacketInfoForPriceList(packetIdList);
                }

                foreach (var rs in oList)
                {
                    PriceListDetail o = new PriceListDetail();
                    o.Amount = rs.Amount;
                    o.BuySale = rs.BuySale;
                    o.ContractId = rs.ContractId.Value;
                    o.CurrencyId = rs.CurrencyId.Value;
                    o.LocalAmount = rs.LocalAmount;
                    o.PacketId = rs.PacketId;
                    o.PacketRemark = rs.PacketRemark;
                    // Rate was copied from Amount in the projection, so both hold the same value
                    // here.
                    o.Rate = (double) rs.Rate.GetValueOrDefault();
                    o.StayDate = rs.StayDate.Value;
                    o.StayDay = rs.StayDay.Value;
                    o.Extra = (byte)rs.Extra.GetValueOrDefault();
                    // The label gets a " Currency" suffix, for example "Alış Currency". Later
                    // StartsWith and Contains checks on "Alış"/"Satış" still match because the
                    // prefix is kept.
                    o.BuySale = string.Format("{0} {1}", o.BuySale, "Currency");
                    o.BoardCostId = rs.BoardCostId.GetValueOrDefault();
                    o.Order = (short)rs.Order;
                    // Remark rules: PacketId 0 with BoardCostId 0 gives "(K) Kontrat", PacketId 0
                    // with another board cost gives "(P) Pansiyon Farkı ", and -1 gives "Special
                    // Discount". A positive id gives "(id) " plus that packet's Remark, e.g.
                    // PacketId 12 with Remark "Spa" gives "(12) Spa".
                    if (o.PacketId == 0)
                    {
                        if (o.BoardCostId == 0)
                        {
                            o.PacketRemark = "(K) Kontrat";
                        }
                        else
                        {
                            o.PacketRemark = "(P) Pansiyon Farkı ";

                        }
                    }
                    else
                    {
                        string remark = string.Empty;
                        if (o.PacketId == -1)
                        {
                            remark = "Special Discount";
                        }
                        else
                        {
                            // Packets are matched to rows by RecId against the list fetched once
                            // above.
                            Combination pki = oPackets.FirstOrDefault(r => r.RecId == o.PacketId);

                            remark = "(" + o.PacketId + ") " + pki.Remark;

                        }

                        o.PacketRemark = remark;

                    }
                    oPrice.Add(o);
                }
            }
            else
            {
                // The server result replaces oPrice entirely and may be null, which the check
                // below handles.
                oPrice =
                BelteTixMain.rClient.GetDalyDetail(oDetay, operatorId, hotelId, reservationDetailID);
            }

            
            if (oPrice != null && oPrice.Any())
            {
                // When no detail id was passed, the first daily row's ResDetailId (0 if null) is
                // used to fetch the invoice rows.
                if (oInvoice == null || !oInvoice.Any())
                {
                    if (reservationDetailID == 0 && oDetay.Any())
                    {
                        reservationDetailID = oDetay[0].ResDetailId.GetValueOrDefault(0);
                    }
                    oInvoice = BelteTixMain.rClient.GetInvoiceCalcControl(reservationDetailID);
                }

                if (oInvoice != null && oInvoice.Any())
                {
                    // If any accommodation row (ServiceType 1) on the buy side has PrivatePrice 1,
                    // every buy-side contract row (ContractId > 0, PacketId 0) is relabelled "Özel
                    // Fiyat", overwriting "(K)" or "(P)". The next block does the same for the
                    // sale side.
                    if (oInvoice.Any(r => (r.ServiceType.GetValueOrDefault() == 1 && r.BuySale.GetValueOrDefault() == 0 && r.PrivatePrice.GetValueOrDefault() == 1)))
                    {
                        foreach (PriceListDetail pr in oPrice)
                        {
                            if (pr.BuySale.StartsWith("Alış") && pr.ContractId > 0 && pr.PacketId == 0)
                            {
                                pr.PacketRemark = "Özel Fiyat";
                            }
                        }
                    }

                    if (oInvoice.Any(r => ((r.ServiceType.GetValueOrDefault() == 1 && r.BuySale.GetValueOrDefault() == 1 && r.PrivatePrice.GetValueOrDefault() == 1))))
                    {
                        foreach (PriceListDetail pr in oPrice)
                        {
                            if (pr.BuySale.StartsWith("Satış") && pr.ContractId > 0 && pr.PacketId == 0)
                            {
                                pr.PacketRemark = "Özel Fiyat";
                            }
                        }
                    }

                    // Highest stay day number; GetTotal multiplies per-day accommodation totals by
                    // it.
                    int day = oPrice.Max(r => r.StayDay);
                    // Tickets are fetched only for a positive detail id, using fixed outer date
                    // bounds. Any exception is swallowed, so tickets keeps its earlier content,
                    // which is empty on first use.
                    if (BelteTixMain.RenlatorParamater.FlightTicketSale)
                    {
                        try
                        {
                            FlightTicketSearchRequest st = new FlightTicketSearchRequest();
                            st.ResDetailId = oDetail == null ? reservationDetailID : oDetail.RecId;
                            st.FlightDate = new DateTime(2000, 1, 1);
                            st.ReturnDate = new DateTime(2099, 1, 1);
                            if (st.ResDetailId > 0)
                            {
                                tickets = BelteTixMain.rClient.GetFlightTicketList(st);
                            }
                        }
                        catch
                        {

                        }
                    }

                    // Buy-side rows (BuySale 0) go to the left grid with sale false, so ticket
                    // costs are used. Sale-side rows go to the right grid with sale true, so
                    // ticket prices are used.
                    pivotGridControl2.DataSource = GetTotal(oInvoice.Where(r => r.BuySale.GetValueOrDefault() == 0).ToList(), day, false); //ALIŞ
                    pivotGridControl3.DataSource = GetTotal(oInvoice.Where(r => r.BuySale.GetValueOrDefault() == 1).ToList(), day, true); //SATIŞ
                    // konaklama and oban sum the ServiceType 6 invoice amounts for the buy and the
                    // sale side.
                    double konaklama = 0;
                    double oban = 0;
                    if (oInvoice != null)
                    {
                        if (oInvoice.Any())
                        {
                            konaklama = oInvoice.Where(r => r.ServiceType.GetValueOrDefault() == 6 && r.BuySale.GetValueOrDefault() == 0).Sum(r => r.Amount).GetValueOrDefault();
                            oban = oInvoice.Where(r => r.ServiceType.GetValueOrDefault() == 6 && r.BuySale.GetValueOrDefault() == 1).Sum(r => r.Amount).GetValueOrDefault();
                        }
                    }
                    // gelir sums Amount over rows whose label starts with "A" and gider over those
                    // starting with "S". The caption shows gider + oban - (gelir + konaklama)
                    // rounded to 2 places. Example: gider 500, oban -20, gelir 400 and konaklama
                    // -10 give 90.
                    double gelir = oPrice.Where(r => r.BuySale.StartsWith("A")).Sum(r => r.Amount).GetValueOrDefault();
                    double gider = oPrice.Where(r => r.BuySale.StartsWith("S")).Sum(r => r.Amount).GetValueOrDefault();
                    barStaticItem1.Caption = string.Format("Satış - Alış :{0}", Math.Round((decimal) (gider + oban - (gelir + konaklama)), 2));

                    
                }
            }


            // The grid is bound only after oPrice is final, and the cursor is reset before
            // ShowDialog blocks.
            bindingSource1.DataSource = oPrice;
            Cursor = Cursors.Default;
            ShowDialog();

        }

        /// <summary>
        /// Row shape for the two summary grids; their fields bind to Type, CurrencyCode and Amount
        /// by name.
        /// </summary>
        public class Totals
        {
            public double? Amount { get; set; }
            public string Type { get; set; }
            public string CurrencyCode { get; set; }
        }

        /// <summary>
        /// For each currency in BelteTixMain.currencyList it checks ServiceType 1–7, 9, 10 and 11
        /// and adds one row per type whose summed Amount is non-zero. Other types add no row.
        /// Flight ticket rows per currency are appended at the end. Sum over nullable doubles skips
        /// nulls and returns 0 for no matches.
        /// </summary>
        List<Totals> GetTotal(List<InvoiceCalcControl> oInvoiceList, int day, bool sale)
        {
            Totals oTotal = new Totals();
            List<Totals> oTotalList = new List<Totals>();
            foreach (Currency item in BelteTixMain.currencyList)
            {
                double ? totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 1).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    // PaymentType and PrivatePrice come from the first matching row only; they
                    // decide whether the total is per day.
                    byte? öpm = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 1).Select(r => r.PaymentType).FirstOrDefault();
                    byte? privatePrice = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 1).Select(r => r.PrivatePrice).FirstOrDefault();
                    oTotal.Type = "Konaklama";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 1).Sum(p => p.Amount);
                    // Per-day case: the rounded sum is multiplied by day, e.g. 45.678 rounds to
                    // 45.68, and 45.68 × 7 days gives 319.76. In any other case it is only rounded
                    // to 2 places.
                    if (öpm.GetValueOrDefault() == 1 && privatePrice == 1)
                    {
                        oTotal.Amount = Math.Round(oTotal.Amount.Value, 2) * day;
                    }
                    else
                    {
                        oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    }

                    oTotalList.Add(oTotal);
                }

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 2).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Transfer";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 2).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }

                
                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 3).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Paket Ekstra";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 3).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 4).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Otel Ekstra";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 4).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 5).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Fatura Farkı";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 5).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 6).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Konaklama indirim";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 6).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 7).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Transfer indirim";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 7).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }
                

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 9).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Handing Fee";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 9).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 10).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Uçak";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 10).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }

                totalCurr = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 11).Sum(p => p.Amount);
                if (totalCurr.GetValueOrDefault() != 0)
                {
                    oTotal = new Totals();
                    oTotal.Type = "Tur Paket";
                    oTotal.CurrencyCode = item.CurencyCode;
                    oTotal.Amount = oInvoiceList.Where(c => c.CurrencyId == item.RecId && c.ServiceType == 11).Sum(p => p.Amount);
                    oTotal.Amount = Math.Round(oTotal.Amount.Value, 2);
                    oTotalList.Add(oTotal);
                }


                
            }


            // Ticket rows are grouped by TicketId and currency, and each group counts once at its
            // maximum price (sale) or maximum TicketCost + ReturnCost (buy). Example: ticket 5
            // listed twice at 100 EUR plus ticket 7 at 80 EUR gives one EUR row of 180. These rows
            // are added even when zero and are not rounded.
            if (BelteTixMain.RenlatorParamater.FlightTicketSale)
            {
                if (tickets.Any())
                {
                    List<string> oCurList = tickets.GroupBy(p => p.CurencyCode).Select(s => { return s.Key; }).ToList();
                    var oTicketGroup = tickets.GroupBy(rs => new { rs.TicketId, rs.CurencyCode })
                    .Select(grp => new { grp.Key.TicketId, Curr = grp.Key.CurencyCode, Price = sale == true ? grp.Max(s => s.TicketPrice) : grp.Max(s => s.TicketCost + s.ReturnCost) }).ToList();
                    foreach (var item in oCurList)
                    {
                        oTotal = new Totals();
                        oTotal.Amount = oTicketGroup.Where(p => p.Curr == item).Sum(s => s.Price);
                        oTotal.Type = "Uçak Bileti";
                        oTotal.CurrencyCode = item;
                        oTotalList.Add(oTotal);
                    }

                    
                }
            }

            return oTotalList;

        }


        private void pivotGridControl1_CustomDrawCell(object sender, PivotCustomDrawCellEventArgs e)
        {

        }

        /// <summary>
        /// The "ok" button just closes the form.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            Close();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form even while a child
        /// control has focus.
        /// </summary>
        private void ResDailyDetailList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void pivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {

        }

        /// <summary>
        /// Replaces each grand-total row cell with sale-side LocalAmount minus buy-side
        /// LocalAmount. In a day column it takes rows whose StayDay equals ColumnIndex + 1; in the
        /// column grand total (ColumnFieldIndex -1) it takes all days. Example: column 0, sale 300
        /// and buy 250 give "50".
        /// </summary>
        private void pivotGridControl1_CustomCellValue(object sender, PivotCellValueEventArgs e)
        {
            if (e.RowValueType == PivotGridValueType.GrandTotal)
            {

                double? gelir = oPrice.Where(r => r.BuySale.Contains("Alış") &&
                        (r.StayDay == (e.ColumnFieldIndex > -1 ? e.ColumnIndex + 1 : r.StayDay)))
                        .Select(r => r.LocalAmount).Sum();

                double? kar = oPrice.Where(r => r.BuySale.Contains("Satış") &&
                    (r.StayDay == (e.ColumnFieldIndex > -1 ? e.ColumnIndex + 1 : r.StayDay)))
                    .Select(r => r.LocalAmount).Sum();

                e.Value = (kar - gelir).ToString();
            }
        }

        /// <summary>
        /// The grand-total header reads "Toplam", and StayDate values show as day/month padded to
        /// two digits, e.g. the 5th of March gives "05/03".
        /// </summary>
        private void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            if (e.ValueType == PivotGridValueType.GrandTotal) e.DisplayText = "Toplam";
            if (e.ValueType == PivotGridValueType.Value)
            {
                if (e.Value != null && e.Field.FieldName == "StayDate")
                {
                    DateTime tarih = (DateTime)e.Value;
                    int ay = tarih.Month;
                    int gun = tarih.Day;

                    if (gun > 0 && ay > 0)
                        e.DisplayText = string.Format("{0}/{1}",
                            gun.ToString().PadLeft(2, '0'),
                            ay.ToString().PadLeft(2, '0'));
                }
            }
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("xls");
        }

        /// <summary>
        /// Writes the main grid to the temp folder as Voucher_MMddyyyyHHmmss.ext and opens it with
        /// the shell "Open" verb. "doc" writes HTML. Any failure in exporting or opening shows a
        /// localized message. With an unlisted extension nothing is written and the open attempt
        /// fails into that message with an empty type text.
        /// </summary>
        private void Export2AnyDocument(string Docum)
        {
            string dosya = Voucher + "_" + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
            string path = System.IO.Path.GetTempPath();
            string fullyol = path + dosya;
            string dokumantipi = "";
            try
            {
                if (Docum == "xls") { pvgDailyDetail.ExportToXls(fullyol); dokumantipi = "Excel Dosyası"; }
                if (Docum == "xlsx") { pvgDailyDetail.ExportToXlsx(fullyol); dokumantipi = "Excel Dosyası"; }
                if (Docum == "pdf") { pvgDailyDetail.ExportToPdf(fullyol); dokumantipi = "Pdf Dosyası"; }
                if (Docum == "doc") { pvgDailyDetail.ExportToHtml(fullyol); dokumantipi = "Word Dosyası"; }
                // Disposing the Process object after Start releases only the handle; the opened
                // document's application keeps running.
                using (Process awb = new Process())
                {
                    awb.StartInfo.FileName = fullyol; awb.StartInfo.Verb = ("Open"); awb.StartInfo.WindowStyle = ProcessWindowStyle.Normal; awb.Start();
                }
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, dokumantipi + " Açılamadı.", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("pdf");
        }

        private void pivotGridControl1_CustomDrawFieldHeader(object sender, PivotCustomDrawFieldHeaderEventArgs e)
        {

        }

        private void pivotGridControl1_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            if (e.Field.FieldName == "PacketRemark")
            {
            }
        }

        /// <summary>
        /// Restores the per-user layout from xmlPath + UserName + grid name + ".xml", the same path
        /// FormClosing saves to. A file that cannot be read is ignored and the designer layout
        /// stays.
        /// </summary>
        private void ResDailyDetailList_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, Name);
            string fileName = BelteTixMain.xmlPath + BelteTixMain.bizimUser.UserName + pvgDailyDetail.Name + ".xml";
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    pvgDailyDetail.RestoreLayoutFromXml(fileName);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// fieldOrder1 still groups rows by Order, but its value cells are drawn with an empty
        /// caption.
        /// </summary>
        private void pivotGridControl1_CustomDrawFieldValue(object sender, PivotCustomDrawFieldValueEventArgs e)
        {
            if (e.Field != null)
            {
                if (e.Field == fieldOrder1)
                {
                    e.Info.Caption = "";
                }
            }
        }

        private void pivotGridControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the same per-user layout file that Load restores; failures are ignored so closing
        /// never stops.
        /// </summary>
        private void ResDailyDetailList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string fileName = BelteTixMain.xmlPath + BelteTixMain.bizimUser.UserName + pvgDailyDetail.Name + ".xml";
                    pvgDailyDetail.SaveLayoutToXml(fileName);
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only works when oDetail is set. It saves the layout, closes and hides this form, then
        /// loads the detail's invoice rows, customers' transfer flags and daily prices, and opens
        /// ResSpecialPrice owned by this form. Close also raises FormClosing, which saves the
        /// layout again.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (oDetail != null)
            {

                try
            {
                string fileName = BelteTixMain.xmlPath + BelteTixMain.bizimUser.UserName + pvgDailyDetail.Name + ".xml";
                pvgDailyDetail.SaveLayoutToXml(fileName);
                
                }
                catch
                {

                }


                Close();
                Hide();


                // Night count from the check-in and check-out dates, cast to byte; it is passed
                // twice to the dialog's Show.
                byte day = (byte)(oDetail.CheckOutDate.Value - oDetail.CheckinDate.Value).Days;
                invoiceList = BelteTixMain.rClient.GetInvoiceCalcControl(oDetail.RecId);
                List<ReservationDetailCustomer> oCustomerList = BelteTixMain.rClient.GetReservationDetailCustomers(oDetail.RecId);
                List<ReservationDetailEdit.PCustomer> customList = new List<ReservationDetailEdit.PCustomer>();
                oCustomerList.ForEach(r => customList.Add(new ReservationDetailEdit.PCustomer { SrcTransfer = r.SrcTransfer.GetValueOrDefault(0), TrgTransfer =  r.TrgTransfer.GetValueOrDefault(0)}));
                List<ResDailyDetail> oDailyDetail = BelteTixMain.rClient.GetPriceDaily(oDetail.RecId);
                ResSpecialPrice dlg = new ResSpecialPrice();
                dlg.Owner = this;
                dlg.OperatorId = oDetail.OperatorId.GetValueOrDefault(0);
                dlg.BuyOperatorId = oDetail.BuyOperatorId.GetValueOrDefault(0);
                dlg.SaleOperatorId = oDetail.SaleOperatorId.GetValueOrDefault(0);
                dlg.CheckinDate = oDetail.CheckinDate.Value;
                dlg.CheckOutDate = oDetail.CheckOutDate.Value;
                dlg.DailyDetail = oDailyDetail;
                dlg.ReservationId = oDetail.ReservationId;
                dlg.DetailId = oDetail.RecId;
                dlg.Show(islemTipi.Yeni, oDetail.BuyAmount.GetValueOrDefault(0), oDetail.Amount.GetValueOrDefault(0), invoiceList, customList, day, day);
            }
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Main grid, bound to bindingSource1 and therefore to oPrice; pivotGridControl2 and
        /// pivotGridControl3 are the buy and sale summary grids, which Show rebinds to Totals
        /// lists.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pvgDailyDetail;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBuySale1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldContractId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCurrencyId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldLocalAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPacketId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPacketRemark1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStayDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStayDay1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrder;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrder1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldType1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCurrencyCode1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCode1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSalesDateBegin1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSalesDateEnd1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container that owns the bar manager and binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the main grid sits above a split, with the buy summary in the left
        /// group and the sale summary in the right. It wires CustomFieldSort,
        /// FieldValueDisplayText, CustomCellValue, CustomDrawFieldValue and Click on
        /// pvgDailyDetail, plus the form's Load, FormClosing and KeyDown. bindingSource1 is typed
        /// to PriceListDetail so fields resolve by name before data arrives.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            fieldBuySale1 = new DevExpress.XtraPivotGrid.PivotGridField();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar3 = new DevExpress.XtraBars.Bar();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            pvgDailyDetail = new DevExpress.XtraPivotGrid.PivotGridControl();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            fieldAmount1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldContractId1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldCurrencyId1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldLocalAmount1 = new DevExpress.XtraPivotGrid.PivotGridField();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            fieldPacketId1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldPacketRemark1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldRate1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldStayDate1 = new DevExpress.XtraPivotGrid.PivotGridField();
            repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            fieldStayDay1 = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldOrder = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldOrder1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldCode1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldSalesDateBegin1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldSalesDateEnd1 = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridControl2 = new DevExpress.XtraPivotGrid.PivotGridControl();
            pivotGridField2 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldType1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldCurrencyCode1 = new DevExpress.XtraPivotGrid.PivotGridField();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            pivotGridControl3 = new DevExpress.XtraPivotGrid.PivotGridControl();
            pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridField4 = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pvgDailyDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pivotGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pivotGridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // fieldBuySale1
            // 
            fieldBuySale1.Appearance.Cell.Options.UseTextOptions = true;
            fieldBuySale1.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldBuySale1.Appearance.Cell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            fieldBuySale1.Appearance.Header.Options.UseTextOptions = true;
            fieldBuySale1.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldBuySale1.Appearance.Header.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            fieldBuySale1.Appearance.Value.Options.UseTextOptions = true;
            fieldBuySale1.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldBuySale1.Appearance.Value.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            fieldBuySale1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldBuySale1.AreaIndex = 0;
            fieldBuySale1.Caption = "Alış/Satış";
            fieldBuySale1.FieldName = "BuySale";
            fieldBuySale1.Name = "fieldBuySale1";
            fieldBuySale1.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            fieldBuySale1.Options.AllowFilter = DevExpress.Utils.DefaultBoolean.False;
            fieldBuySale1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldBuySale1.Width = 80;
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar3});
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barButtonItem1,
            barSubItem1,
            barButtonItem2,
            barButtonItem3,
            barStaticItem1,
            barButtonItem4});
            barManager1.MaxItemId = 6;
            barManager1.StatusBar = bar3;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem4)});
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "ok";
            barButtonItem1.Glyph = Properties.Resources.accept;
            barButtonItem1.Id = 0;
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem1_ItemClick);
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "Export";
            barSubItem1.Id = 1;
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem3)});
            barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Excel";
            barButtonItem2.Glyph = Properties.Resources.Excel_icon;
            barButtonItem2.Id = 2;
            barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Pdf";
            barButtonItem3.Glyph = Properties.Resources.Adobe_PDF_Document_icon;
            barButtonItem3.Id = 3;
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem3_ItemClick);
            // 
            // barStaticItem1
            // 
            barStaticItem1.Id = 4;
            barStaticItem1.Name = "barStaticItem1";
            barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem4
            // 
            barButtonItem4.Caption = "Özel Fiyat";
            barButtonItem4.Id = 5;
            barButtonItem4.Name = "barButtonItem4";
            barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem4_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(964, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 411);
            barDockControlBottom.Size = new System.Drawing.Size(964, 27);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 411);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(964, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 411);
            // 
            // pvgDailyDetail
            // 
            pvgDailyDetail.DataSource = bindingSource1;
            pvgDailyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            pvgDailyDetail.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            fieldAmount1,
            fieldContractId1,
            fieldBuySale1,
            fieldCurrencyId1,
            fieldLocalAmount1,
            fieldPacketId1,
            fieldPacketRemark1,
            fieldRate1,
            fieldStayDate1,
            fieldStayDay1,
            pivotGridField1,
            fieldOrder,
            fieldOrder1,
            fieldCode1,
            fieldSalesDateBegin1,
            fieldSalesDateEnd1});
            pivotGridGroup1.Caption = "AL/Sat";
            pivotGridGroup1.Fields.Add(fieldBuySale1);
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup1.ShowNewValues = true;
            pvgDailyDetail.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1});
            pvgDailyDetail.Location = new System.Drawing.Point(0, 0);
            pvgDailyDetail.Name = "pvgDailyDetail";
            pvgDailyDetail.OptionsCustomization.AllowExpand = false;
            pvgDailyDetail.OptionsCustomization.AllowSort = false;
            pvgDailyDetail.OptionsMenu.EnableFieldValueMenu = false;
            pvgDailyDetail.OptionsMenu.EnableHeaderAreaMenu = false;
            pvgDailyDetail.OptionsMenu.EnableHeaderMenu = false;
            pvgDailyDetail.OptionsView.ShowColumnHeaders = false;
            pvgDailyDetail.OptionsView.ShowDataHeaders = false;
            pvgDailyDetail.OptionsView.ShowFilterSeparatorBar = false;
            pvgDailyDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemDateEdit1,
            repositoryItemTextEdit1});
            pvgDailyDetail.Size = new System.Drawing.Size(964, 275);
            pvgDailyDetail.TabIndex = 4;
            pvgDailyDetail.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(pivotGridControl1_CustomFieldSort);
            pvgDailyDetail.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(pivotGridControl1_FieldValueDisplayText);
            pvgDailyDetail.CustomCellValue += new System.EventHandler<DevExpress.XtraPivotGrid.PivotCellValueEventArgs>(pivotGridControl1_CustomCellValue);
            pvgDailyDetail.CustomDrawFieldValue += new DevExpress.XtraPivotGrid.PivotCustomDrawFieldValueEventHandler(pivotGridControl1_CustomDrawFieldValue);
            pvgDailyDetail.Click += new System.EventHandler(pivotGridControl1_Click);
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(BelteTix.Data.PriceListDetail);
            // 
            // fieldAmount1
            // 
            fieldAmount1.AreaIndex = 0;
            fieldAmount1.Caption = "Amount";
            fieldAmount1.FieldName = "Amount";
            fieldAmount1.Name = "fieldAmount1";
            fieldAmount1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldAmount1.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            fieldAmount1.Visible = false;
            // 
            // fieldContractId1
            // 
            fieldContractId1.AreaIndex = 1;
            fieldContractId1.Caption = "Contract Id";
            fieldContractId1.FieldName = "ContractId";
            fieldContractId1.Name = "fieldContractId1";
            fieldContractId1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldContractId1.Visible = false;
            // 
            // fieldCurrencyId1
            // 
            fieldCurrencyId1.AreaIndex = 1;
            fieldCurrencyId1.Caption = "Currency Id";
            fieldCurrencyId1.FieldName = "CurrencyId";
            fieldCurrencyId1.Name = "fieldCurrencyId1";
            fieldCurrencyId1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldCurrencyId1.Visible = false;
            // 
            // fieldLocalAmount1
            // 
            fieldLocalAmount1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            fieldLocalAmount1.AreaIndex = 0;
            fieldLocalAmount1.Caption = "Tutar";
            fieldLocalAmount1.FieldEdit = repositoryItemTextEdit1;
            fieldLocalAmount1.FieldName = "LocalAmount";
            fieldLocalAmount1.Name = "fieldLocalAmount1";
            fieldLocalAmount1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemTextEdit1.Mask.EditMask = "n2";
            repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // fieldPacketId1
            // 
            fieldPacketId1.AreaIndex = 0;
            fieldPacketId1.Caption = "Packet Id";
            fieldPacketId1.FieldName = "PacketId";
            fieldPacketId1.Name = "fieldPacketId1";
            fieldPacketId1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldPacketId1.Visible = false;
            // 
            // fieldPacketRemark1
            // 
            fieldPacketRemark1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldPacketRemark1.AreaIndex = 2;
            fieldPacketRemark1.Caption = "Açıklama";
            fieldPacketRemark1.FieldName = "PacketRemark";
            fieldPacketRemark1.Name = "fieldPacketRemark1";
            fieldPacketRemark1.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            fieldPacketRemark1.Options.AllowFilter = DevExpress.Utils.DefaultBoolean.False;
            fieldPacketRemark1.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            // 
            // fieldRate1
            // 
            fieldRate1.AllowedAreas = ((DevExpress.XtraPivotGrid.PivotGridAllowedAreas)((DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.FilterArea)));
            fieldRate1.AreaIndex = 0;
            fieldRate1.Caption = "%";
            fieldRate1.FieldName = "Rate";
            fieldRate1.Name = "fieldRate1";
            fieldRate1.Options.AllowFilter = DevExpress.Utils.DefaultBoolean.False;
            fieldRate1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldRate1.Width = 30;
            // 
            // fieldStayDate1
            // 
            fieldStayDate1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldStayDate1.AreaIndex = 0;
            fieldStayDate1.Caption = "Tarih";
            fieldStayDate1.FieldEdit = repositoryItemDateEdit1;
            fieldStayDate1.FieldName = "StayDate";
            fieldStayDate1.Name = "fieldStayDate1";
            fieldStayDate1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldStayDate1.Width = 50;
            // 
            // repositoryItemDateEdit1
            // 
            repositoryItemDateEdit1.AutoHeight = false;
            repositoryItemDateEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemDateEdit1.EditFormat.FormatString = "G";
            repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repositoryItemDateEdit1.Mask.EditMask = "G";
            repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // fieldStayDay1
            // 
            fieldStayDay1.Appearance.Header.Options.UseTextOptions = true;
            fieldStayDay1.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldStayDay1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldStayDay1.AreaIndex = 0;
            fieldStayDay1.Caption = "Gün";
            fieldStayDay1.FieldName = "StayDay";
            fieldStayDay1.Name = "fieldStayDay1";
            fieldStayDay1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldStayDay1.Visible = false;
            fieldStayDay1.Width = 50;
            // 
            // pivotGridField1
            // 
            pivotGridField1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pivotGridField1.AreaIndex = 0;
            pivotGridField1.Name = "pivotGridField1";
            pivotGridField1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            pivotGridField1.UnboundExpression = "PadLeft(ToStr(GetDay([StayDate]) ),2 , '0')+ '/ '  +PadLeft( ToStr(GetMonth([StayDate])),2,'0')";
            pivotGridField1.UnboundFieldName = "pivotGridField1";
            pivotGridField1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            pivotGridField1.Visible = false;
            pivotGridField1.Width = 50;
            // 
            // fieldOrder
            // 
            fieldOrder.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldOrder.AreaIndex = 2;
            fieldOrder.FieldName = "Order";
            fieldOrder.Name = "fieldOrder";
            fieldOrder.Visible = false;
            // 
            // fieldOrder1
            // 
            fieldOrder1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldOrder1.AreaIndex = 1;
            fieldOrder1.Caption = ".";
            fieldOrder1.FieldName = "Order";
            fieldOrder1.Name = "fieldOrder1";
            fieldOrder1.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            fieldOrder1.Options.AllowFilter = DevExpress.Utils.DefaultBoolean.False;
            fieldOrder1.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            fieldOrder1.Width = 20;
            // 
            // fieldCode1
            // 
            fieldCode1.AllowedAreas = ((DevExpress.XtraPivotGrid.PivotGridAllowedAreas)((DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.FilterArea)));
            fieldCode1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldCode1.AreaIndex = 3;
            fieldCode1.Caption = "Kod 1";
            fieldCode1.FieldName = "Code1";
            fieldCode1.Name = "fieldCode1";
            fieldCode1.Options.AllowFilter = DevExpress.Utils.DefaultBoolean.False;
            fieldCode1.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            fieldCode1.Width = 55;
            // 
            // fieldSalesDateBegin1
            // 
            fieldSalesDateBegin1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldSalesDateBegin1.AreaIndex = 4;
            fieldSalesDateBegin1.Caption = "Satış Başlangıç";
            fieldSalesDateBegin1.FieldName = "SalesDateBegin";
            fieldSalesDateBegin1.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            fieldSalesDateBegin1.Name = "fieldSalesDateBegin1";
            fieldSalesDateBegin1.UnboundFieldName = "fieldSalesDateBegin1";
            // 
            // fieldSalesDateEnd1
            // 
            fieldSalesDateEnd1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldSalesDateEnd1.AreaIndex = 5;
            fieldSalesDateEnd1.Caption = "Satış Bitiş";
            fieldSalesDateEnd1.FieldName = "SalesDateEnd";
            fieldSalesDateEnd1.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            fieldSalesDateEnd1.Name = "fieldSalesDateEnd1";
            fieldSalesDateEnd1.UnboundFieldName = "fieldSalesDateEnd1";
            // 
            // pivotGridControl2
            // 
            pivotGridControl2.DataSource = bindingSource1;
            pivotGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            pivotGridControl2.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            pivotGridField2,
            fieldType1,
            fieldCurrencyCode1});
            pivotGridControl2.Location = new System.Drawing.Point(2, 21);
            pivotGridControl2.Name = "pivotGridControl2";
            pivotGridControl2.OptionsView.ShowColumnHeaders = false;
            pivotGridControl2.OptionsView.ShowDataHeaders = false;
            pivotGridControl2.OptionsView.ShowFilterHeaders = false;
            pivotGridControl2.OptionsView.ShowRowHeaders = false;
            pivotGridControl2.Size = new System.Drawing.Size(476, 108);
            pivotGridControl2.TabIndex = 57;
            // 
            // pivotGridField2
            // 
            pivotGridField2.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pivotGridField2.AreaIndex = 0;
            pivotGridField2.Caption = "Tutar";
            pivotGridField2.FieldName = "Amount";
            pivotGridField2.Name = "pivotGridField2";
            pivotGridField2.Options.AllowEdit = false;
            pivotGridField2.TotalCellFormat.FormatString = "n2";
            pivotGridField2.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField2.TotalValueFormat.FormatString = "n2";
            pivotGridField2.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // fieldType1
            // 
            fieldType1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldType1.AreaIndex = 0;
            fieldType1.Caption = "Tipi";
            fieldType1.FieldName = "Type";
            fieldType1.Name = "fieldType1";
            fieldType1.Options.AllowEdit = false;
            fieldType1.Width = 150;
            // 
            // fieldCurrencyCode1
            // 
            fieldCurrencyCode1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldCurrencyCode1.AreaIndex = 1;
            fieldCurrencyCode1.Caption = "Döviz";
            fieldCurrencyCode1.FieldName = "CurrencyCode";
            fieldCurrencyCode1.Name = "fieldCurrencyCode1";
            fieldCurrencyCode1.Options.AllowEdit = false;
            fieldCurrencyCode1.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldCurrencyCode1.Width = 50;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(pvgDailyDetail);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(groupControl2);
            splitContainerControl1.Panel2.Controls.Add(groupControl1);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(964, 411);
            splitContainerControl1.SplitterPosition = 275;
            splitContainerControl1.TabIndex = 58;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(pivotGridControl3);
            groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl2.Location = new System.Drawing.Point(480, 0);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(484, 131);
            groupControl2.TabIndex = 59;
            groupControl2.Text = "Satış";
            // 
            // pivotGridControl3
            // 
            pivotGridControl3.DataSource = bindingSource1;
            pivotGridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            pivotGridControl3.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            pivotGridField3,
            pivotGridField4,
            pivotGridField5});
            pivotGridControl3.Location = new System.Drawing.Point(2, 21);
            pivotGridControl3.Name = "pivotGridControl3";
            pivotGridControl3.OptionsView.ShowColumnHeaders = false;
            pivotGridControl3.OptionsView.ShowDataHeaders = false;
            pivotGridControl3.OptionsView.ShowFilterHeaders = false;
            pivotGridControl3.OptionsView.ShowRowHeaders = false;
            pivotGridControl3.Size = new System.Drawing.Size(480, 108);
            pivotGridControl3.TabIndex = 57;
            // 
            // pivotGridField3
            // 
            pivotGridField3.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pivotGridField3.AreaIndex = 0;
            pivotGridField3.Caption = "Tutar";
            pivotGridField3.FieldName = "Amount";
            pivotGridField3.Name = "pivotGridField3";
            pivotGridField3.Options.AllowEdit = false;
            pivotGridField3.TotalCellFormat.FormatString = "n2";
            pivotGridField3.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField3.TotalValueFormat.FormatString = "n2";
            pivotGridField3.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // pivotGridField4
            // 
            pivotGridField4.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pivotGridField4.AreaIndex = 0;
            pivotGridField4.Caption = "Tipi";
            pivotGridField4.FieldName = "Type";
            pivotGridField4.Name = "pivotGridField4";
            pivotGridField4.Options.AllowEdit = false;
            pivotGridField4.Width = 150;
            // 
            // pivotGridField5
            // 
            pivotGridField5.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pivotGridField5.AreaIndex = 1;
            pivotGridField5.Caption = "Döviz";
            pivotGridField5.FieldName = "CurrencyCode";
            pivotGridField5.Name = "pivotGridField5";
            pivotGridField5.Options.AllowEdit = false;
            pivotGridField5.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            pivotGridField5.Width = 50;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(pivotGridControl2);
            groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            groupControl1.Location = new System.Drawing.Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(480, 131);
            groupControl1.TabIndex = 58;
            groupControl1.Text = "Alış";
            // 
            // ResDailyDetailList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(964, 438);
            Controls.Add(splitContainerControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ResDailyDetailList";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Fiyat Detay";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ResDailyDetailList_FormClosing);
            Load += new System.EventHandler(ResDailyDetailList_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(ResDailyDetailList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pvgDailyDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pivotGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pivotGridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
