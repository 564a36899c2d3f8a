/*
 * Builds and previews a proforma report from the filter form's current inputs. Getir reads the
 * form controls, stores the chosen settings in the current user's registry, fetches the proforma
 * rows through BelteTixMain.rClient, and then reshapes those row objects in memory: it overwrites
 * the remark, re-sorts and filters by hotel, and, under certain display options, generates a
 * payment schedule for each reservation. Buysale then selects _018_ProformaReportBuy or
 * _022_ProformaReportSale. Both get the same data shaping, and when more than one reservation is
 * listed, each builds a summary table cell by cell from per-currency sums. An exception inside the
 * main try block hides the progress bar and shows its message instead of a preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BelteTix.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
namespace BelteTix.Reports
{
    public partial class _018_ProformaFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads the filter controls together with the form fields ResDetayId, ReservationId,
        /// HotelIds, kategori and details. It ends either by opening a ReportPreview window or by
        /// showing an error message box. The settings are written to the registry before the report
        /// is fetched, so a failed fetch still leaves the new defaults stored for the next time the
        /// form is used.
        /// </summary>
        private void Getir(object sender, ItemClickEventArgs e)
        {
            // When the panel is hidden, the Buysale field keeps the value it already had. When the
            // panel is visible, the second radio group's index replaces it. Index 0 later selects
            // _018_ProformaReportBuy and every other value selects _022_ProformaReportSale.
            if (panelControl1.Visible)
            {
                // The index is written into the field before the invoice lookup just below, which
                // filters calculation rows on Buysale. The lookup therefore always sees the side
                // chosen on screen.
                Buysale = radioGroup2.SelectedIndex;
            }
            // ozelkamu and privatedate carry one override due date that is later copied onto every
            // generated payment of every reservation. They stay false and null unless a positive
            // ResDetayId leads to a calculation row with PrivatePrice 1.
            bool ozelkamu= false;
            DateTime? privatedate = null;
            // With ResDetayId 0 or below, the invoice calculation is never fetched and the normal
            // per-reservation due dates are kept.
            if (ResDetayId > 0)
            {
                // Takes the first calculation row whose BuySale equals Buysale and whose
                // ServiceType is 1. Rows with other service types play no part in this decision.
                // With no match, FirstOrDefault yields null and no override is set.
                var invoiceCalc = BelteTixMain.rClient.GetInvoiceCalcControl(ResDetayId).Where(p => p.BuySale == Buysale && p.ServiceType == 1).FirstOrDefault();
                if (invoiceCalc != null)
                {
                    // Only a PrivatePrice of exactly 1 turns the override on. Any other value,
                    // including 0, leaves the computed due dates in place.
                    if (invoiceCalc.PrivatePrice==1)
                    {
                        ozelkamu= true;
                        // The reservation detail is fetched only when the override is on, and only
                        // its due date for the chosen side is used. If that date is null, ozelkamu
                        // is still true but privatedate.HasValue is false, so no payment date is
                        // replaced later.
                        var detay = BelteTixMain.rClient.GetReservationDetail(ResDetayId);
                        if (Buysale==0)
                        {
                            // BuyDueDate is read only when Buysale is 0. Every other Buysale value
                            // reads SaleDueDate, the same split that later picks the report class.
                            privatedate = detay.BuyDueDate;
                        }
                        else
                        {
                            privatedate = detay.SaleDueDate;
                        } 
                    }
                }
            }
            // The report language is stored globally before the report is built, because the
            // header texts below are translated through BelteTixMain.Reportlanguage.
            BelteTixMain.Reportlanguage = Convert.ToString( LangbarEditItem1.EditValue);
            // The first radio group's index goes to the service as a byte. With no item selected,
            // the index is -1, which Convert.ToByte rejects with an OverflowException. This
            // conversion runs before the try block below, so the handler's message box does not
            // report it.
            byte rep = Convert.ToByte(radioGroup1.SelectedIndex);
            // Both date ranges are always sent, whatever the other filters say. Convert.ToDateTime
            // on a DateTime value returns it unchanged.
            DateTime coBegDate = Convert.ToDateTime(coBeg.DateTime);
            DateTime coEndDate = Convert.ToDateTime(coEnd.DateTime);
            DateTime ciBegDate = Convert.ToDateTime(ciBeg.DateTime);
            DateTime ciEndDate = Convert.ToDateTime(CiEnd.DateTime);
            // OperatorId and HotelId go to the service as strings, and the empty string stands for
            // no value on that filter.
            string OperatorId = "";
            string HotelId = "";
            // A HotelIds of 0 leaves HotelId empty. Any other value is sent as its decimal text;
            // for example, HotelIds 42 becomes "42". The hotel id may still be cleared a few lines
            // below.
            if (HotelIds !=0)
             {
                HotelId=HotelIds.ToString();
            }
            // The two text boxes are passed to the service unchanged as prStart and prEnd. No
            // trimming, parsing or range check happens here, so an empty box is sent as an empty
            // string.
            string prStart = textEdit1.Text;
            string prEnd = textEdit2.Text;
            // Convert.ToString turns a null EditValue into an empty string, so an empty lookup
            // leaves OperatorId empty. EditValue.ToString is called only after that check has
            // proved a value exists.
            if (!string.IsNullOrEmpty(Convert.ToString( this.OperatorsearchLookUpEdit1.EditValue)))
            {
                OperatorId = OperatorsearchLookUpEdit1.EditValue.ToString();
            }
            // The hotel filter survives only when ParamradioGroup1 is on index 2. With index 0 or
            // 1, any hotel taken from HotelIds is dropped before the fetch and before the hotel
            // filtering after it.
            if (ParamradioGroup1.SelectedIndex != 2)
            {
                HotelId = "";
            }
            // resdetayId is the detail filter sent to the service. Index 0 keeps ResDetayId, while
            // indexes 1 and 2 send 0 instead. For example, ResDetayId 15 with index 2 sends
            // resdetayId 0 together with the hotel from HotelIds.
            int resdetayId = ResDetayId;
            if (ParamradioGroup1.SelectedIndex == 1 || ParamradioGroup1.SelectedIndex == 2)
            {
                resdetayId = 0;
            }
            try
            {
                // Each value is written under HKCU\Software\BelteTix with the category as a suffix,
                // so every category keeps its own defaults. OpenSubKey returns null when the key
                // does not exist, and the SetValue call then throws into the catch below. In that
                // case no report is fetched.
                Microsoft.Win32.RegistryKey rfol = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true);
                // EditValue.ToString throws a NullReferenceException when no layout is chosen in
                // reportFileLookUpEdit. That exception also lands in the catch, so an empty layout
                // choice stops the report here, before anything is fetched.
                rfol.SetValue("ProformaDefaultReport_" + kategori, reportFileLookUpEdit.EditValue.ToString());
                Microsoft.Win32.RegistryKey rfol2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true);
                // The options are saved as the text of checkedComboBoxEdit1's value. Every option
                // check further down searches this same text for digits, so the saved string and
                // those checks must keep the same format.
                rfol2.SetValue("ProformaReportShow_" + kategori, Convert.ToString(checkedComboBoxEdit1.EditValue));
                Microsoft.Win32.RegistryKey rfol3 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true);
                // The index is stored as its text; for example, index 2 is saved as "2".
                rfol3.SetValue("ProformaShowAllRecord_" + kategori, Convert.ToString(ParamradioGroup1.SelectedIndex));
                Microsoft.Win32.RegistryKey rfol4 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true);
                rfol4.SetValue("ProformaLang_" + kategori, Convert.ToString(LangbarEditItem1.EditValue));
                Microsoft.Win32.RegistryKey rfol5 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true);
                // Convert.ToBoolean maps a null EditValue to false. SetValue receives a boxed
                // bool, which the registry API stores as a string value, True or False, rather
                // than as a number.
                rfol5.SetValue("ProformaShowAtBottom_" + kategori,Convert.ToBoolean(checkEdit1.EditValue));
                // The progress bar is hidden again on the two success paths at the end, and by
                // the catch below after an exception.
                marqueeProgressBarControl1.Visible = true;
                // Every filter prepared above is passed in this order: reservation, Buysale,
                // detail, the prStart and prEnd bounds, operator, hotel, the check-in range, the
                // check-out range, rep and details. The returned list is the only data source.
                // Each later step changes these objects or reorders this list, and none fetches
                // again.
                List<ProformaReport> laststep = BelteTixMain.rClient.GetProformaReport(ReservationId, Buysale, resdetayId, prStart, prEnd,OperatorId,HotelId, ciBegDate, ciEndDate, coBegDate, coEndDate, rep,details);
                // A non-empty remark replaces the Remark of every detail line of every
                // reservation. An empty box keeps the remarks from the service. A reservation
                // whose ProformaDetailList is null makes this ForEach throw into the catch.
                if (!string.IsNullOrEmpty(te_Remark.Text))
                {
                    laststep.ForEach(p => p.ProformaDetailList.ForEach(x => x.Remark = te_Remark.Text));
                }
                // With the panel visible, rows are sorted by HotelName and then by Voucher. The
                // data sources below sort by HotelName alone. LINQ's OrderBy is stable, so the
                // voucher order inside each hotel survives that second sort.
                if (panelControl1.Visible)
                {
                    laststep = laststep.OrderBy(c => c.HotelName).ThenBy(c => c.Voucher).ToList();
                }
                // Index 2 is the only mode that keeps HotelId, so this filter can only take effect
                // there. The inner empty check covers index 2 with HotelIds 0.
                if (ParamradioGroup1.SelectedIndex == 2)
                {
                    if (!string.IsNullOrEmpty(HotelId))
                    {
                        // The id is looked up in BelteTixMain.hotelList by RecId, and the
                        // reservations are then filtered by name, not by id. If the id is not in
                        // the list, FirstOrDefault returns null and reading HotelName throws into
                        // the catch. A row is kept only when its HotelName equals that name
                        // exactly, case included.
                        var HotelName = BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == Convert.ToInt32(HotelId)).HotelName;
                        laststep = laststep.Where(p => p.HotelName == HotelName).ToList();
                    }
                }
                // The payment schedule is built only when the option text contains the character
                // '6'. The test is a substring search over the whole option text, not a comparison
                // with a single option value.
                if (Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains('6'))
                {
                    // Each reservation's payment list is replaced by a new empty list before
                    // anything is added. Payments that came from the service are therefore
                    // discarded whenever this block runs.
                    foreach (var oRez in laststep)
                    {

                        oRez.ProformaPaymentList = new List<ProformaPayment>();
                        if (oRez.ProformaDetailList == null)
                        {
                            // The skip happens after the reset, so a reservation without detail
                            // lines ends with an empty payment list rather than null. The ForEach
                            // calls on ProformaPaymentList later in this block therefore never
                            // meet null.
                            continue;
                        }
                        // The first detail line with PacketType 1 supplies the percent, pay date
                        // and packet name used to split every currency group in two. Without such
                        // a line, each currency group becomes one payment for its full amount.
                        var detayitem = oRez.ProformaDetailList.Where(cl => cl.PacketType == 1).FirstOrDefault();
                        double? toplampercent = 0;
                        // The first list created here is replaced on the next line by the grouping
                        // result.
                        List<_018_ProformaFilter.Odemeler> siralama = new List<Odemeler>();
                        // Detail lines are grouped by CurencyCode and their Total values summed,
                        // giving one entry per currency. For example, lines of EUR 300, EUR 200
                        // and USD 100 give the entries EUR 500 and USD 100, in the order each
                        // currency first appears. The type field is left empty.
                        siralama = oRez.ProformaDetailList.GroupBy(cl => new { cl.CurencyCode }).Select(g => new _018_ProformaFilter.Odemeler { CurencyCode = g.Key.CurencyCode, Amount = g.Sum(p => p.Total), type = "" }).ToList();
                        foreach (var item in siralama)
                        {
                            if (detayitem != null)
                            {
                                // toplampercent keeps this PayPercent so that the second payment's
                                // percent can be set to the remainder of 100.
                                toplampercent = detayitem.PayPercent;
                                // The PayDate of the PacketType 1 line dates the first payment of
                                // every currency group. A null PayDate leaves that payment undated
                                // unless the override at the end of the loop replaces it.
                                DateTime? paydate = detayitem.PayDate;
                                ProformaPayment odeme = new ProformaPayment();
                                // The first payment is the PayPercent share of the currency group.
                                // For example, EUR 500 with PayPercent 30 gives 500 / 100 * 30 =
                                // 150. The same percent applies to every currency group of the
                                // reservation, so USD 100 in the same reservation gives 30.
                                double curamount = Convert.ToDouble((item.Amount) / (100) * (detayitem.PayPercent));
                                odeme.Amount = curamount;
                                odeme.Currency = item.CurencyCode;
                                odeme.PayDate = paydate;
                                odeme.Percent = detayitem.PayPercent;
                                // DetailId ties each payment to its reservation through RecId, the
                                // same key the summary table later uses to count reservations.
                                odeme.DetailId = oRez.RecId;
                                // Option "11" replaces the numbered label with "Accommodation".
                                // The packet name always follows a '|' in the Type text, so the
                                // text has the form label|packet.
                                if (!Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("11"))
                                {
                                    odeme.Type = "1st Payment" + "|" + detayitem.PacketName;
                                }
                                else
                                {
                                    odeme.Type = "Accommodation" + "|" + detayitem.PacketName;
                                }
                                // The first payment is added without an amount check. PayPercent 0
                                // still lists a payment of 0, followed by a second payment for the
                                // full group amount.
                                oRez.ProformaPaymentList.Add(odeme);



                                // The second payment is what remains of the same currency group.
                                // Continuing the example, EUR 500 - 150 = 350, and its Percent is
                                // 100 - 30 = 70.
                                odeme = new ProformaPayment();
                                odeme.Amount = Convert.ToDouble((item.Amount) - curamount);
                                // The balance is in the currency of its group, as the deposit is.
                                odeme.Currency = item.CurencyCode;
                                DateTime duedate;
                                // PaymentDay 0 or 2 counts OptionDay from CheckinDate; any other
                                // PaymentDay counts from CheckoutDate. For example, a check-in on
                                // the 10th with OptionDay -7 gives the 3rd. Convert.ToInt32 turns
                                // a null OptionDay into 0 days. A null date on the branch taken
                                // throws in .Value, and the catch stops the report.
                                if (oRez.PaymentDay == 0 || oRez.PaymentDay == 2)
                                {
                                    duedate = oRez.CheckinDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                }
                                else
                                {
                                    duedate = oRez.CheckoutDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                }
                                odeme.DetailId = oRez.RecId;
                                odeme.PayDate = duedate;
                                // The two percents of a group add up to 100; for example, 30 and
                                // 70. If PayPercent is null, the subtraction gives a null Percent.
                                odeme.Percent = 100 - toplampercent;
                                if (!Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("11"))
                                {
                                    odeme.Type = "2nd Payment" + "|" + detayitem.PacketName;
                                }
                                else
                                {
                                    odeme.Type = "Accommodation" + "|" + detayitem.PacketName;
                                }
                                // A remainder of exactly zero is not listed, so PayPercent 100
                                // leaves only the first payment for that group. Negative
                                // remainders are kept.
                                if (odeme.Amount > 0 || odeme.Amount < 0)
                                {
                                    oRez.ProformaPaymentList.Add(odeme);
                                }
                            }
                            else
                            {
                                // This branch runs for reservations without a PacketType 1 line.
                                // The whole currency group becomes one payment at 100 percent,
                                // dated by the same PaymentDay rule, and its label has no '|' or
                                // packet name.
                                if (oRez.ProformaDetailList.Count > 0)
                                {
                                    ProformaPayment odeme = new ProformaPayment();
                                    // The group total is used as it stands, so a negative sum
                                    // produces a negative payment.
                                    odeme.Amount = Convert.ToDouble(item.Amount);
                                    odeme.Currency = item.CurencyCode;
                                    DateTime duedate;
                                    if (oRez.PaymentDay == 0 || oRez.PaymentDay == 2)
                                    {
                                        duedate = oRez.CheckinDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    else
                                    {
                                        duedate = oRez.CheckoutDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    odeme.DetailId = oRez.RecId;
                                    odeme.PayDate = duedate;
                                    odeme.Percent = 100;
                                    if (!Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("11"))
                                    {
                                        // Without option "11", the single payment gets the same
                                        // "1st Payment" label that a split uses, just without the
                                        // packet part.
                                        odeme.Type = "1st Payment";
                                    }
                                    else
                                    {
                                        odeme.Type = "Accommodation";
                                    }
                                    // A currency group that sums to exactly zero adds no payment.
                                    // A reservation whose groups all net to zero therefore keeps
                                    // an empty list.
                                    if (odeme.Amount > 0 || odeme.Amount < 0)
                                    {
                                        oRez.ProformaPaymentList.Add(odeme);
                                    }
                                }
                            }
                        }
                        // When the override is active, every payment of this reservation takes
                        // privatedate in place of the computed dates. The date comes from the
                        // single ResDetayId, so the same date goes to every reservation in the
                        // list.
                        if (ozelkamu && privatedate.HasValue)
                        {
                            oRez.ProformaPaymentList.ForEach(p => p.PayDate = privatedate);
                        }

                    }
                    // This block is nested inside the '6' check, so option "11" on its own adds no
                    // extra-service payments. It runs after the loop above, so these payments
                    // follow the accommodation-based ones in each list.
                    if (Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("11"))
                    {

                        foreach (var oRez in laststep)
                        {
                            if (oRez.ProformaPaymentList == null)
                            {
                                oRez.ProformaPaymentList = new List<ProformaPayment>();
                            }
                            // Each ProformaTotal entry can add up to three payments, for Extra,
                            // HotelExtra and Transfer, each at 100 percent in that entry's
                            // CurencyCode. A null ProformaTotal makes the foreach throw into the
                            // catch.
                            foreach (var proformaTotal in oRez.ProformaTotal)
                            {
                                // Detay is a fresh ProformaDetail for each entry, and only its
                                // ServiceTypeCode is set, in the Transfer branch.
                                ProformaDetail Detay = new ProformaDetail();
                                // Only nonzero amounts are listed, and negative amounts are kept.
                                // For example, an entry with Extra 40, HotelExtra 0 and Transfer
                                // -10 adds an Extra payment of 40 and a Transfer payment of -10.
                                if (proformaTotal.Extra > 0 || proformaTotal.Extra < 0)
                                {
                                    ProformaPayment odeme = new ProformaPayment();
                                    odeme.Amount = Convert.ToDouble(proformaTotal.Extra);
                                    odeme.Currency = proformaTotal.CurencyCode;
                                    // Due dates follow the same PaymentDay and OptionDay rule as
                                    // the payments built in the loop above.
                                    DateTime duedate;
                                    if (oRez.PaymentDay == 0 || oRez.PaymentDay == 2)
                                    {
                                        duedate = oRez.CheckinDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    else
                                    {
                                        duedate = oRez.CheckoutDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    odeme.DetailId = oRez.RecId;
                                    odeme.PayDate = duedate;
                                    odeme.Percent = 100;
                                    odeme.Type = "Extra";
                                    // PaymentType is set only on these extra-service payments. The
                                    // payments built in the loop above leave it unset.
                                    odeme.PaymentType = "Other Services:";
                                    oRez.ProformaPaymentList.Add(odeme);
                                }
                                // HotelExtra is handled exactly like Extra, apart from its Type
                                // text.
                                if (proformaTotal.HotelExtra > 0 || proformaTotal.HotelExtra < 0)
                                {
                                    ProformaPayment odeme = new ProformaPayment();
                                    odeme.Amount = Convert.ToDouble(proformaTotal.HotelExtra);
                                    odeme.Currency = proformaTotal.CurencyCode;
                                    DateTime duedate;
                                    if (oRez.PaymentDay == 0 || oRez.PaymentDay == 2)
                                    {
                                        duedate = oRez.CheckinDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    else
                                    {
                                        duedate = oRez.CheckoutDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    odeme.DetailId = oRez.RecId;
                                    odeme.PayDate = duedate;
                                    odeme.Percent = 100;
                                    odeme.PaymentType = "Other Services:";
                                    // The Type text here is "Otel Extra", which differs from the
                                    // "Extra" payment above.
                                    odeme.Type = "Otel Extra";
                                    oRez.ProformaPaymentList.Add(odeme);
                                }
                                // The Transfer payment is the only one of the three that also
                                // reads a detail line, through the Detay object.
                                if (proformaTotal.Transfer > 0 || proformaTotal.Transfer < 0)
                                {
                                    ProformaPayment odeme = new ProformaPayment();
                                    odeme.Amount = Convert.ToDouble(proformaTotal.Transfer);
                                    odeme.Currency = proformaTotal.CurencyCode;
                                    DateTime duedate;
                                    if (oRez.PaymentDay == 0 || oRez.PaymentDay == 2)
                                    {
                                        duedate = oRez.CheckinDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    else
                                    {
                                        duedate = oRez.CheckoutDate.Value.AddDays(Convert.ToInt32(oRez.OptionDay));
                                    }
                                    odeme.DetailId = oRez.RecId;
                                    odeme.PayDate = duedate;
                                    odeme.Percent = 100;
                                    odeme.PaymentType = "Other Services:";
                                    odeme.Type = "Transfer";
                                    // With no detail line of the reservation's RecId the code
                                    // is empty.
                                    Detay.ServiceTypeCode = oRez.ProformaDetailList.Where(p => p.RecId == oRez.RecId).FirstOrDefault()?.ServiceTypeCode ?? "";
                                    oRez.ProformaPaymentList.Add(odeme);
                                }
                            }
                          
                            // This runs after the extras are added, so the override date also
                            // replaces the due dates of the extra-service payments. It sets the
                            // accommodation-based payments' dates a second time with the same
                            // value.
                            if (ozelkamu && privatedate.HasValue)
                            {
                                oRez.ProformaPaymentList.ForEach(p => p.PayDate = privatedate);
                            }
                        }

                    }
                }
                // Buysale 0 builds _018_ProformaReportBuy, and every other value, not only 1,
                // builds _022_ProformaReportSale. Both branches shape the data in the same way.
                // They differ in the summary table, where the second one adds a Handing column.
                if (Buysale == 0)
                {
                    // Tipi receives the text that BelteTixMain.kelimeKontrol returns for this
                    // form's name and the given word.
                    _018_ProformaReportBuy tmpRep = new _018_ProformaReportBuy();
                    tmpRep.Tipi = BelteTixMain.kelimeKontrol(this.Name, "Alış");
                    // Leaving the logo option unchecked clears OperatorLogo on the row objects
                    // themselves. Because the list holds the same objects the service returned,
                    // the logo is gone for the rest of this run.
                    if (!OpLogocheckEdit2.Checked)
                    {
                        laststep.ForEach(p => p.OperatorLogo = null);
                    }
                    // The data source is a new list sorted by HotelName, but it holds the same row
                    // objects. The detail-total changes below therefore reach the rows it shows,
                    // and the data source is assigned again after each change.
                    tmpRep.DataSource = laststep.OrderBy(c => c.HotelName).ToList();
                    tmpRep.ShowTotalAtBottom = checkEdit1.Checked;
                    // Without option "10", every reservation's ProformaDetTotals is replaced by an
                    // empty list, so no detail totals are left for the report to show.
                    if (!Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("10"))
                    {
                        laststep.ForEach(p => p.ProformaDetTotals = new List<ProformaDetailTotals>());
                        tmpRep.DataSource = laststep.OrderBy(c => c.HotelName).ToList();
                    }
                    // With option "10" but not "9", the TL row is taken out of every reservation's
                    // detail totals. A reservation without a TL row keeps its totals as they are.
                    if (Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("10"))
                    {
                        if (!Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains('9'))
                        {
                            // A reservation whose ProformaDetTotals is null makes Find throw into
                            // the catch.
                            laststep.ForEach(p => p.ProformaDetTotals.Remove(p.ProformaDetTotals.Find(c => c.Currency == "TL")));
                            tmpRep.DataSource = laststep.OrderBy(c => c.HotelName).ToList();
                        }
                    }
                    // A nonzero layout id makes the report load a layout file in place of its
                    // built-in one. Convert.ToInt32 turns a null EditValue into 0, so no file is
                    // read in that case. An id with no entry in oReportList also keeps the
                    // built-in layout.
                    if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                    {
                        int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                        var reportInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                        if (reportInfo != null)
                        {
                            // The entry found by recId is passed to oTool.checkReport before
                            // LoadLayout reads the file.
                            oTool.checkReport(reportInfo);
                            // The file name is trimmed and joined to BelteTixMain.reportPath with
                            // a backslash. For example, the path Reports and the name " Buy.repx "
                            // give Reports\Buy.repx.
                            tmpRep.LoadLayout(BelteTixMain.reportPath + "\\" + reportInfo.fileName.Trim());
                        }
                    }
                    // The summary table appears only when the list holds more than one distinct
                    // RecId. A single reservation, even one with several rows sharing its RecId,
                    // hides both the table and xrLabel1 instead.
                    if (laststep.GroupBy(p => p.RecId).Count() > 1)
                    {
                        // Visibility is set here explicitly, so a layout that starts with xrTable7
                        // hidden still shows it when several reservations are listed.
                        tmpRep.xrTable7.Visible = true;
                        // The ProformaTotal entries of all reservations are pooled into one list,
                        // which is then summed by currency and category. A null ProformaTotal
                        // makes AddRange throw into the catch.
                        var totallist = new List<ProformaTotals>();
                        laststep.ForEach(p => totallist.AddRange(p.ProformaTotal));
                        // Enumerable.Sum over nullable doubles skips nulls and returns 0 for an
                        // empty set, so every sum here is a number, even for a currency with no
                        // entries. Only TL, GBP, USD and EUR are summed. Entries in any other
                        // currency do not appear in the table.
                        double? tkonaklama = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.Konaklama);
                        double? textra = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.Extra);
                        double? tothext = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.HotelExtra);
                        double? ttrf = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.Transfer);
                        double? taccdis = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.AccDiscount);
                        double? ttrfdis = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.TrfDiscount);
                        // The TL total is the summed TL field of the TL entries. It is not
                        // recomputed from the category sums, so the total cell and the cells to
                        // its left are read independently.
                        double? ttotal = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.TL);

                        // The aus and aust sums are built from GBP entries, and their total reads
                        // the GBP field.
                        double? auskonaklama = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.Konaklama);
                        double? ausextra = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.Extra);
                        double? austhext = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.HotelExtra);
                        double? austrf = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.Transfer);
                        double? austaccdis = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.AccDiscount);
                        double? austtrfdis = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.TrfDiscount);
                        double? austtotal = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.GBP);


                        // The usz sums come from USD entries. uszttotal reads the USD field, and
                        // uszaccdis and uszttrfdis read the two discount fields, as in the TL
                        // block.
                        double? uszkonaklama = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.Konaklama);
                        double? uszextra = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.Extra);
                        double? uszthext = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.HotelExtra);
                        double? uszttrf = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.Transfer);
                        double? uszttotal = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.USD);
                        double? uszaccdis = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.AccDiscount);
                        double? uszttrfdis = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.TrfDiscount);

                        // The ueur sums come from EUR entries. ueurmtotal, the summed EUR field,
                        // later decides whether an EUR row is built at all.
                        double? ueurmtotal = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.EUR);
                        double? ueurkonaklama = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.Konaklama);
                        double? ueurextra = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.Extra);
                        double? ueurthext = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.HotelExtra);
                        double? ueurtrf = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.Transfer);
                        double? ueurttrfdis = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.TrfDiscount);
                        double? ueuraccdis = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.AccDiscount);
                        // Header texts and currency rows are written only when some Konaklama,
                        // Extra, HotelExtra or Transfer sum is positive in one of the four
                        // currencies. Discounts and the total fields are not part of this test.
                        // When nothing is positive, the table stays visible with its header as
                        // laid out and no added rows.
                        if (uszkonaklama > 0 || uszextra > 0
                            || uszthext > 0 || uszttrf > 0
                            || ueurkonaklama > 0 || ueurextra > 0
                            || ueurthext > 0 || ueurtrf > 0
                            || tkonaklama > 0 || textra > 0
                            || tothext > 0 || ttrf > 0
                            || auskonaklama > 0 || ausextra > 0
                            || austhext > 0 || austrf > 0)
                        {
                            XRTableRow trow = new XRTableRow();
                            // Row 0 is the header. It becomes bold Tahoma 9 with only a bottom
                            // border, and its seven cells get titles through ReportKelimeKontrol
                            // in BelteTixMain.Reportlanguage. The data rows below index these same
                            // seven columns, 0 to 6.
                            tmpRep.xrTable7.Rows[0].Font = new Font("Tahoma", 9, FontStyle.Bold);
                            tmpRep.xrTable7.Rows[0].Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
                            tmpRep.xrTable7.Rows[0].Cells[0].Text = BelteTixMain.ReportKelimeKontrol("Konaklama", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[1].Text = BelteTixMain.ReportKelimeKontrol("Transfer", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[2].Text = BelteTixMain.ReportKelimeKontrol("Extra", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[3].Text = BelteTixMain.ReportKelimeKontrol("Hotel Extra", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[4].Text = BelteTixMain.ReportKelimeKontrol("İndirim", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[5].Text = BelteTixMain.ReportKelimeKontrol("Döviz", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[6].Text = BelteTixMain.ReportKelimeKontrol("Toplam", BelteTixMain.Reportlanguage);

                            // The TL row is built only when the TL total is positive. Its seven
                            // cells follow the header order: Konaklama, Transfer, Extra, Hotel
                            // Extra, discount, currency and total.
                            if (ttotal > 0)
                            {
                                // Each currency gets a fresh row object. The header row is never
                                // reused as a data row.
                                trow = new XRTableRow();
                                // The Konaklama cell shows its sum only when the sum is positive.
                                // Zero or a negative sum prints the fixed text "0,00".
                                if (tkonaklama > 0)
                                {
                                    XRTableCell tableCell = new XRTableCell();
                                    tableCell = new XRTableCell();
                                    // Each branch copies the header's height and width into the
                                    // row, and each cell copies the width of the header cell in
                                    // its column. This keeps the data columns aligned with the
                                    // titles whichever branch runs.
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    // The sum is turned into text before string.Format receives
                                    // it, so the 0,0.0 pattern has nothing numeric to apply to.
                                    // The cell shows the double's default ToString text followed
                                    // by a space; for example, 1234.5 appears as 1234.5 or 1234,5
                                    // depending on the culture, with no group separator.
                                    tableCell.Text = string.Format("{0:0,0.0} ", tkonaklama.ToString());
                                    tableCell.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell);
                                }
                                else
                                {
                                    XRTableCell tableCell1 = new XRTableCell();
                                    tableCell1 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    // The fallback is a fixed literal, not a culture-formatted
                                    // number, so it reads 0,00 in every culture.
                                    tableCell1.Text = "0,00";
                                    tableCell1.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell1);
                                }
                                // Unlike Konaklama, the Transfer cell shows negative sums as well.
                                // Only an exact zero falls back to "0,00".
                                if (ttrf > 0 || ttrf < 0)
                                {
                                    XRTableCell tableCell2 = new XRTableCell();
                                    tableCell2 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell2.Text = string.Format("{0:0,0.0} ", ttrf.ToString());
                                    tableCell2.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell2);
                                }
                                else
                                {
                                    // This zero cell sets no TextAlignment, so it keeps the cell's
                                    // default alignment.
                                    XRTableCell tableCell3 = new XRTableCell();
                                    tableCell3 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell3.Text = "0,00";
                                    tableCell3.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    trow.Cells.Add(tableCell3);
                                }

                                // The Extra cell follows the Transfer rule: any nonzero sum,
                                // negative included, is shown.
                                if (textra > 0 || textra < 0)
                                {
                                    XRTableCell tableCell4 = new XRTableCell();
                                    tableCell4 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell4.Text = string.Format("{0:0,0.0} ", textra.ToString());
                                    tableCell4.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell4);
                                }
                                else
                                {
                                    XRTableCell tableCell5 = new XRTableCell();
                                    tableCell5 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell5.Text = "0,00";
                                    tableCell5.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    trow.Cells.Add(tableCell5);
                                }

                                // HotelExtra likewise shows any nonzero sum. For example, -12.5
                                // appears as -12.5 rather than as "0,00".
                                if (tothext > 0 || tothext < 0)
                                {
                                    XRTableCell tableCell6 = new XRTableCell();
                                    tableCell6 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell6.Text = string.Format("{0:0,0.0} ", tothext.ToString());
                                    tableCell6.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell6);
                                }
                                else
                                {
                                    XRTableCell tableCell7 = new XRTableCell();
                                    tableCell7 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell7.Text = "0,00";
                                    tableCell7.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell7);
                                }
                                // The discount column shows AccDiscount and TrfDiscount added
                                // together when either one is nonzero. For example, -20 and -5
                                // print as -25, 10 and -10 print as 0, and 0 and 0 print "0,00".
                                if (taccdis != 0 || ttrfdis != 0)
                                {
                                    XRTableCell tableCell8 = new XRTableCell();
                                    tableCell8 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell8.Text = string.Format("{0:0,0.0} ", (taccdis + ttrfdis).ToString());
                                    tableCell8.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell8);
                                }
                                else
                                {
                                    XRTableCell tableCell9 = new XRTableCell();
                                    tableCell9 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell9.Text = "0,00";
                                    tableCell9.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell9);
                                }
                                // The currency cell shows the code only when one of the four
                                // category sums is positive. Otherwise it stays blank, although
                                // the row itself was admitted by a positive total.
                                if (tkonaklama > 0 || textra > 0 || tothext > 0 || ttrf > 0)
                                {
                                    XRTableCell tableCell10 = new XRTableCell();
                                    tableCell10 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    // The currency code is written as a literal here and is not
                                    // read from the data. The same holds for USD, GBP and EUR in
                                    // their rows.
                                    tableCell10.Text = "TL";
                                    tableCell10.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell10);
                                }
                                else
                                {
                                    XRTableCell tableCell11 = new XRTableCell();
                                    tableCell11 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell11.Text = "";
                                    tableCell11.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell11);
                                }
                                // The total cell shows ttotal, the summed TL field. The row is
                                // appended only when this cell is added, so each row enters the
                                // table once, with its cells already in column order.
                                if (ttotal > 0)
                                {
                                    XRTableCell tableCell12 = new XRTableCell();
                                    tableCell12 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell12.Text = string.Format("{0:0,0.0} ", ttotal.ToString());
                                    tableCell12.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell12);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell13 = new XRTableCell();
                                    tableCell13 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell13.Text = "0,00";
                                    tableCell13.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell13);
                                }
                            }
                            // The USD row follows the TL rules with the usz sums and comes after
                            // the TL row when both exist. For example, a TL total of 0 and a USD
                            // total of 800 give a table with the header and a single USD row.
                            if (uszttotal > 0)
                            {
                                trow = new XRTableRow();
                                // As with TL, a USD Konaklama sum of zero or below prints "0,00".
                                if (uszkonaklama > 0)
                                {
                                    XRTableCell tableCell14 = new XRTableCell();
                                    tableCell14 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell14.Text = string.Format("{0:0,0.0} ", uszkonaklama.ToString());
                                    tableCell14.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell14);
                                }
                                else
                                {
                                    XRTableCell tableCell15 = new XRTableCell();
                                    tableCell15 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell15.Text = "0,00";
                                    tableCell15.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell15);
                                }
                                // A USD Transfer sum of -30 appears as -30; only exactly 0 prints
                                // the fallback.
                                if (uszttrf > 0 || uszttrf < 0)
                                {
                                    XRTableCell tableCell16 = new XRTableCell();
                                    tableCell16 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell16.Text = string.Format("{0:0,0.0} ", uszttrf.ToString());
                                    tableCell16.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell16);
                                }
                                else
                                {
                                    XRTableCell tableCell17 = new XRTableCell();
                                    tableCell17 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell17.Text = "0,00";
                                    tableCell17.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    trow.Cells.Add(tableCell17);
                                }

                                // The USD Extra cell shows any nonzero uszextra.
                                if (uszextra > 0 || uszextra < 0)
                                {
                                    XRTableCell tableCell18 = new XRTableCell();
                                    tableCell18 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell18.Text = string.Format("{0:0,0.0} ", uszextra.ToString());
                                    tableCell18.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell18);
                                }
                                else
                                {
                                    XRTableCell tableCell19 = new XRTableCell();
                                    tableCell19 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell19.Text = "0,00";
                                    tableCell19.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    trow.Cells.Add(tableCell19);
                                }

                                // The USD HotelExtra cell shows any nonzero uszthext.
                                if (uszthext > 0 || uszthext < 0)
                                {
                                    XRTableCell tableCell20 = new XRTableCell();
                                    tableCell20 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell20.Text = string.Format("{0:0,0.0} ", uszthext.ToString());
                                    tableCell20.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell20);
                                }
                                else
                                {
                                    XRTableCell tableCell21 = new XRTableCell();
                                    tableCell21 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell21.Text = "0,00";
                                    tableCell21.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell21);
                                }
                                // The USD discount cell adds uszaccdis and uszttrfdis when either
                                // is nonzero; for example, 15 and 0 give 15.
                                if (uszaccdis != 0 || uszttrfdis != 0)
                                {
                                    XRTableCell tableCell22 = new XRTableCell();
                                    tableCell22 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell22.Text = string.Format("{0:0,0.0} ", (uszaccdis + uszttrfdis).ToString());
                                    tableCell22.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell22);
                                }
                                else
                                {
                                    XRTableCell tableCell23 = new XRTableCell();
                                    tableCell23 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell23.Text = "0,00";
                                    tableCell23.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell23);
                                }
                                // The USD label depends only on the four category sums. A row
                                // reached through a positive USD total, with every category at
                                // zero or below, shows a blank currency cell.
                                if (uszkonaklama > 0 || uszextra > 0 || uszthext > 0 || uszttrf > 0)
                                {
                                    XRTableCell tableCell24 = new XRTableCell();
                                    tableCell24 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell24.Text = "USD";
                                    tableCell24.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell24);
                                }
                                else
                                {
                                    XRTableCell tableCell25 = new XRTableCell();
                                    tableCell25 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell25.Text = "";
                                    tableCell25.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell25);
                                }
                                if (uszttotal > 0)
                                {
                                    XRTableCell tableCell26 = new XRTableCell();
                                    tableCell26 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    // uszttotal comes from the USD field of the USD entries and is
                                    // shown as it was summed.
                                    tableCell26.Text = string.Format("{0:0,0.0} ", uszttotal.ToString());
                                    tableCell26.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell26);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell27 = new XRTableCell();
                                    tableCell27 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell27.Text = "0,00";
                                    tableCell27.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell27);
                                }
                            }
                            // The GBP row comes third in this table, after TL and USD, and uses
                            // the aus and aust sums taken from GBP entries.
                            if (austtotal > 0)
                            {
                                trow = new XRTableRow();
                                // A GBP Konaklama of zero or below prints "0,00", the same rule as
                                // the rows above.
                                if (auskonaklama > 0)
                                {
                                    XRTableCell tableCell28 = new XRTableCell();
                                    tableCell28 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell28.Text = string.Format("{0:0,0.0} ", auskonaklama.ToString());
                                    tableCell28.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell28);
                                }
                                else
                                {
                                    XRTableCell tableCell29 = new XRTableCell();
                                    tableCell29 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell29.Text = "0,00";
                                    tableCell29.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell29);
                                }
                                // A GBP Transfer of any nonzero value is shown, for example 45 or
                                // -45.
                                if (austrf > 0 || austrf < 0)
                                {
                                    XRTableCell tableCell30 = new XRTableCell();
                                    tableCell30 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell30.Text = string.Format("{0:0,0.0} ", austrf.ToString());
                                    tableCell30.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell30);
                                }
                                else
                                {
                                    XRTableCell tableCell31 = new XRTableCell();
                                    tableCell31 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell31.Text = "0,00";
                                    tableCell31.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    trow.Cells.Add(tableCell31);
                                }

                                // ausextra is shown whenever it is nonzero.
                                if (ausextra > 0 || ausextra < 0)
                                {
                                    XRTableCell tableCell32 = new XRTableCell();
                                    tableCell32 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell32.Text = string.Format("{0:0,0.0} ", ausextra.ToString());
                                    tableCell32.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell32);
                                }
                                else
                                {
                                    XRTableCell tableCell33 = new XRTableCell();
                                    tableCell33 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell33.Text = "0,00";
                                    tableCell33.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    trow.Cells.Add(tableCell33);
                                }

                                // austhext is shown whenever it is nonzero.
                                if (austhext > 0 || austhext < 0)
                                {
                                    XRTableCell tableCell34 = new XRTableCell();
                                    tableCell34 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell34.Text = string.Format("{0:0,0.0} ", austhext.ToString());
                                    tableCell34.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell34);
                                }
                                else
                                {
                                    XRTableCell tableCell35 = new XRTableCell();
                                    tableCell35 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell35.Text = "0,00";
                                    tableCell35.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell35);
                                }
                                // The GBP discount adds austaccdis and austtrfdis; for example, -8
                                // and -2 show -10.
                                if (austaccdis != 0 || austtrfdis != 0)
                                {
                                    XRTableCell tableCell36 = new XRTableCell();
                                    tableCell36 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell36.Text = string.Format("{0:0,0.0} ", (austaccdis + austtrfdis).ToString());
                                    tableCell36.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell36);
                                }
                                else
                                {
                                    XRTableCell tableCell37 = new XRTableCell();
                                    tableCell37 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell37.Text = "0,00";
                                    tableCell37.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell37);
                                }
                                // The GBP code appears only when one of the four GBP category sums
                                // is positive.
                                if (auskonaklama > 0 || ausextra > 0 || austhext > 0 || austrf > 0)
                                {
                                    XRTableCell tableCell38 = new XRTableCell();
                                    tableCell38 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell38.Text = "GBP";
                                    tableCell38.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell38);
                                }
                                else
                                {
                                    XRTableCell tableCell39 = new XRTableCell();
                                    tableCell39 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell39.Text = "";
                                    tableCell39.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell39);
                                }
                                // austtotal closes the GBP row, and the row is appended at this
                                // point.
                                if (austtotal > 0)
                                {
                                    XRTableCell tableCell40 = new XRTableCell();
                                    tableCell40 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell40.Text = string.Format("{0:0,0.0} ", austtotal.ToString());
                                    tableCell40.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell40);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell41 = new XRTableCell();
                                    tableCell41 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell41.Text = "0,00";
                                    tableCell41.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell41);
                                }
                            }
                            // The EUR row comes last. For example, totals of TL 0, USD 0, GBP 120
                            // and EUR 900 give the header, a GBP row and then an EUR row.
                            if (ueurmtotal > 0)
                            {
                                trow = new XRTableRow();
                                // A EUR Konaklama of zero or below prints "0,00".
                                if (ueurkonaklama > 0)
                                {
                                    XRTableCell tableCell42 = new XRTableCell();
                                    tableCell42 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell42.Text = string.Format("{0:0,0.0} ", ueurkonaklama.ToString());
                                    tableCell42.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell42);
                                }
                                else
                                {
                                    XRTableCell tableCell43 = new XRTableCell();
                                    tableCell43 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell43.Text = "0,00";
                                    tableCell43.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    trow.Cells.Add(tableCell43);
                                }
                                // The EUR Transfer cell shows any nonzero ueurtrf, following the
                                // Transfer rule above.
                                if (ueurtrf > 0 || ueurtrf < 0)
                                {
                                    XRTableCell tableCell44 = new XRTableCell();
                                    tableCell44 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell44.Text = string.Format("{0:0,0.0} ", ueurtrf.ToString());
                                    tableCell44.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell44);
                                }
                                else
                                {
                                    XRTableCell tableCell45 = new XRTableCell();
                                    tableCell45 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell45.Text = "0,00";
                                    tableCell45.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    trow.Cells.Add(tableCell45);
                                }

                                // The EUR Extra cell shows any nonzero ueurextra.
                                if (ueurextra > 0 || ueurextra < 0)
                                {
                                    XRTableCell tableCell46 = new XRTableCell();
                                    tableCell46 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell46.Text = string.Format("{0:0,0.0} ", ueurextra.ToString());
                                    tableCell46.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell46);
                                }
                                else
                                {
                                    XRTableCell tableCell47 = new XRTableCell();
                                    tableCell47 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell47.Text = "0,00";
                                    tableCell47.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    trow.Cells.Add(tableCell47);
                                }

                                // The EUR HotelExtra cell shows any nonzero ueurthext.
                                if (ueurthext > 0 || ueurthext < 0)
                                {
                                    XRTableCell tableCell48 = new XRTableCell();
                                    tableCell48 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell48.Text = string.Format("{0:0,0.0} ", ueurthext.ToString());
                                    tableCell48.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell48);
                                }
                                else
                                {
                                    XRTableCell tableCell49 = new XRTableCell();
                                    tableCell49 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell49.Text = "0,00";
                                    tableCell49.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell49);
                                }
                                // The EUR discount adds ueuraccdis and ueurttrfdis when either is
                                // nonzero; for example, -30 and 0 give -30.
                                if (ueuraccdis != 0 || ueurttrfdis != 0)
                                {
                                    XRTableCell tableCell50 = new XRTableCell();
                                    tableCell50 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell50.Text = string.Format("{0:0,0.0} ", (ueuraccdis + ueurttrfdis).ToString());
                                    tableCell50.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell50);
                                }
                                else
                                {
                                    XRTableCell tableCell51 = new XRTableCell();
                                    tableCell51 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell51.Text = "0,00";
                                    tableCell51.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell51);
                                }
                                // The EUR code depends only on the four EUR category sums.
                                if (ueurkonaklama > 0 || ueurextra > 0 || ueurthext > 0 || ueurtrf > 0)
                                {
                                    XRTableCell tableCell52 = new XRTableCell();
                                    tableCell52 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell52.Text = "EUR";
                                    tableCell52.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell52);
                                }
                                else
                                {
                                    XRTableCell tableCell53 = new XRTableCell();
                                    tableCell53 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell53.Text = "";
                                    tableCell53.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell53);
                                }
                                // ueurmtotal, the summed EUR field, fills the last cell of the
                                // table's last possible row.
                                if (ueurmtotal > 0)
                                {
                                    XRTableCell tableCell54 = new XRTableCell();
                                    tableCell54 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell54.Text = string.Format("{0:0,0.0} ", ueurmtotal.ToString());
                                    tableCell54.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    trow.Cells.Add(tableCell54);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell55 = new XRTableCell();
                                    tableCell55 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell55.Text = "0,00";
                                    tableCell55.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    trow.Cells.Add(tableCell55);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With one reservation or none, both the summary table and xrLabel1 are
                        // hidden, and the report shows only the data-bound content.
                        tmpRep.xrTable7.Visible = false;
                        tmpRep.xrLabel1.Visible = false;
                    }
                    // The progress bar is hidden before the preview opens. The preview window gets
                    // this form's owner, and its title comes from kelimeKontrol. The raw option
                    // text is handed to the report through tmpRep.param.
                    marqueeProgressBarControl1.Visible = false;
                    ReportPreview res = new ReportPreview();
                    res.Owner = this.Owner;
                    tmpRep.param = Convert.ToString(checkedComboBoxEdit1.EditValue);
                    res.Show(tmpRep, BelteTixMain.kelimeKontrol(this.Name, "Otel Proforma Listesi"));
                }
                else
                {
                    // This branch takes the same steps in a slightly different order.
                    // ShowTotalAtBottom is set after the detail totals are adjusted, while the
                    // branch for Buysale 0 sets it before.
                    _022_ProformaReportSale tmpRep = new _022_ProformaReportSale();
                    tmpRep.Tipi = BelteTixMain.kelimeKontrol(this.Name, "Satış");
                    // Clearing OperatorLogo affects the shared row objects, as in the other
                    // branch.
                    if (!OpLogocheckEdit2.Checked)
                    {
                        laststep.ForEach(p => p.OperatorLogo = null);
                    }
                    // This is the same sorted copy of the row list as in the other branch. Its
                    // objects are the ones changed just below.
                    tmpRep.DataSource = laststep.OrderBy(c => c.HotelName).ToList();
                    // Options "10" and "9" act on the detail totals the same way as on the
                    // purchase side.
                    if (!Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("10"))
                    {
                        // Without option "10", the detail totals are emptied for every
                        // reservation.
                        laststep.ForEach(p => p.ProformaDetTotals = new List<ProformaDetailTotals>());
                        tmpRep.DataSource = laststep.OrderBy(c => c.HotelName).ToList();
                    }
                    if (Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains("10"))
                    {
                        if (!Convert.ToString(checkedComboBoxEdit1.EditValue).Trim().Contains('9'))
                        {
                            // With "10" but without '9', the TL detail total is removed, and a
                            // reservation without one keeps its list unchanged.
                            laststep.ForEach(p => p.ProformaDetTotals.Remove(p.ProformaDetTotals.Find(c => c.Currency == "TL")));
                            tmpRep.DataSource = laststep.OrderBy(c => c.HotelName).ToList();
                        }
                    }
                    tmpRep.ShowTotalAtBottom = checkEdit1.Checked;
                    // The layout choice works as in the other branch. A zero or unmatched id keeps
                    // the built-in layout of _022_ProformaReportSale.
                    if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                    {
                        int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                        var reportInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                        if (reportInfo != null)
                        {
                            // The chosen entry is passed to oTool.checkReport before the file is
                            // loaded from BelteTixMain.reportPath.
                            oTool.checkReport(reportInfo);
                            tmpRep.LoadLayout(BelteTixMain.reportPath + "\\" + reportInfo.fileName.Trim());
                        }
                    }
                    // The same rule of more than one distinct RecId decides whether the summary
                    // table is built.
                    if (laststep.GroupBy(p => p.RecId).Count() > 1)
                    {
                        tmpRep.xrTable7.Visible = true;
                        var totallist = new List<ProformaTotals>();
                        // AddRange throws on a null ProformaTotal. The empty catch ends the
                        // ForEach at that reservation, so the sums below cover only the entries
                        // pooled before it, and the report still opens.
                        try
                        {
                            laststep.ForEach(p => totallist.AddRange(p.ProformaTotal));
                        }
                        catch
                        {
                        }
                        // The u names hold USD sums, the names ending in 2 hold EUR sums, the tmp
                        // and mt names hold TL sums, and the der names hold GBP sums. Each total
                        // reads its currency's own field. Handing is summed for each of the four
                        // currencies as well.
                        double? ukonaklama = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.Konaklama);
                        double? uextra = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.Extra);
                        double? uthext = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.HotelExtra);
                        double? uttrf = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.Transfer);
                        // uttotal is the summed USD field before any Handing is added.
                        double? uttotal = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.USD);
                        double? uttotal2 = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.EUR);
                        double? ukonaklama2 = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.Konaklama);
                        double? uextra2 = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.Extra);
                        double? uthext2 = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.HotelExtra);
                        double? uttrf2 = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.Transfer);
                        double? uaccdiscount = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.AccDiscount);
                        double? uttrfdiscount = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.TrfDiscount);
                        double? ueaccdiscount = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.AccDiscount);
                        double? uetrfdiscount = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.TrfDiscount);
                        // The Handing sums come from the Handing field of each currency's entries.
                        double? uhandling = totallist.Where(p => p.CurencyCode == "USD").Sum(p => p.Handing);
                        double? ehandling = totallist.Where(p => p.CurencyCode == "EUR").Sum(p => p.Handing);
                        double? tmprakonaklama = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.Konaklama);
                        double? tmprextra = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.Extra);
                        double? tmprthext = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.HotelExtra);
                        double? tmpttrf = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.Transfer);
                        double? ttmptotal = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.TL);
                        double? mtaccdiscount = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.AccDiscount);
                        double? mttrfdiscount = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.TrfDiscount);
                        double? mthandling = totallist.Where(p => p.CurencyCode == "TL").Sum(p => p.Handing);
                        double? derekonaklama = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.Konaklama);
                        double? derextra = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.Extra);
                        double? derthext = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.HotelExtra);
                        double? dertrf = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.Transfer);
                        double? dertotal = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.GBP);
                        double? deraccdiscount = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.AccDiscount);
                        double? dertrfdiscount = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.TrfDiscount);
                        double? dergandling = totallist.Where(p => p.CurencyCode == "GBP").Sum(p => p.Handing);
                        // A positive Handing is added to its currency's total before the rows are
                        // built. For example, a USD total of 1000 with Handing 25 shows 1025. Zero
                        // or negative Handing leaves the total as summed.
                        if (uhandling > 0)
                        {
                            uttotal = uttotal + uhandling;
                        }
                        if (ehandling > 0)
                        {
                            uttotal2 = uttotal2 + ehandling;
                        }
                        if (mthandling > 0)
                        {
                            ttmptotal = ttmptotal + mthandling;
                        }
                        if (dergandling > 0)
                        {
                            dertotal = dertotal + dergandling;
                        }

                        // This is the same positivity test as in the other branch. Handing alone,
                        // or a discount alone, does not make the header texts and rows appear.
                        bool condition = ((ukonaklama > 0) || (uextra > 0) || (uthext > 0) || (uttrf > 0) || (ukonaklama2 > 0) || (uextra2 > 0) || (uthext2 > 0) || (uttrf2 > 0) || (tmprakonaklama > 0) || (tmprextra > 0) || (tmprthext > 0) || (tmpttrf > 0) || (derekonaklama > 0) || (derextra > 0) || (derthext > 0) || (dertrf > 0));
                        if (condition)
                        {
                            XRTableRow trow = new XRTableRow();
                            // This header has eight cells. The Handing column is inserted at index
                            // 5, so the currency and total columns move to indexes 6 and 7. The
                            // data rows below follow the same eight-column order.
                            tmpRep.xrTable7.Rows[0].Font = new Font("Tahoma", 9, FontStyle.Bold);
                            tmpRep.xrTable7.Rows[0].Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
                            tmpRep.xrTable7.Rows[0].Cells[0].Text = BelteTixMain.ReportKelimeKontrol("Konaklama", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[1].Text = BelteTixMain.ReportKelimeKontrol("Transfer", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[2].Text = BelteTixMain.ReportKelimeKontrol("Extra", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[3].Text = BelteTixMain.ReportKelimeKontrol("Hotel Extra", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[4].Text = BelteTixMain.ReportKelimeKontrol("İndirim", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[5].Text = BelteTixMain.ReportKelimeKontrol("Handling Fee", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[6].Text = BelteTixMain.ReportKelimeKontrol("Döviz", BelteTixMain.Reportlanguage);
                            tmpRep.xrTable7.Rows[0].Cells[7].Text = BelteTixMain.ReportKelimeKontrol("Toplam", BelteTixMain.Reportlanguage);
                            // The USD row comes first in this table, followed by EUR, TL and GBP,
                            // each built only when its total, with Handing added, is positive.
                            if (uttotal > 0)
                            {
                                trow = new XRTableRow();
                                // A USD Konaklama of zero or below prints "0,00".
                                if (ukonaklama > 0)
                                {
                                    XRTableCell tableCell = new XRTableCell();
                                    tableCell = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell.Text = string.Format("{0:0,0.0} ", ukonaklama.ToString());
                                    tableCell.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell);
                                }
                                else
                                {
                                    XRTableCell tableCell1 = new XRTableCell();
                                    tableCell1 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell1.Text = "0,00";
                                    tableCell1.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell1);
                                }
                                // A USD Transfer is shown whenever it is nonzero.
                                if (uttrf > 0 || uttrf < 0)
                                {
                                    XRTableCell tableCell2 = new XRTableCell();
                                    tableCell2 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell2.Text = string.Format("{0:0,0.0} ", uttrf.ToString());
                                    tableCell2.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell2);
                                }
                                else
                                {
                                    XRTableCell tableCell3 = new XRTableCell();
                                    tableCell3 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell3.Text = "0,00";
                                    tableCell3.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell3);
                                }

                                // USD Extra shows any nonzero uextra.
                                if (uextra > 0 || uextra < 0)
                                {
                                    XRTableCell tableCell4 = new XRTableCell();
                                    tableCell4 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell4.Text = string.Format("{0:0,0.0} ", uextra.ToString());
                                    tableCell4.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell4);
                                }
                                else
                                {
                                    XRTableCell tableCell5 = new XRTableCell();
                                    tableCell5 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell5.Text = "0,00";
                                    tableCell5.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell5);
                                }

                                // USD HotelExtra shows any nonzero uthext.
                                if (uthext > 0 || uthext < 0)
                                {
                                    XRTableCell tableCell6 = new XRTableCell();
                                    tableCell6 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell6.Text = string.Format("{0:0,0.0} ", uthext.ToString());
                                    tableCell6.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell6);
                                }
                                else
                                {
                                    XRTableCell tableCell7 = new XRTableCell();
                                    tableCell7 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell7.Text = "0,00";
                                    tableCell7.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell7);
                                }
                                // The discount cell adds uaccdiscount and uttrfdiscount; for
                                // example, -40 and -10 show -50.
                                if (uaccdiscount != 0 || uttrfdiscount != 0)
                                {
                                    XRTableCell tableCell8 = new XRTableCell();
                                    tableCell8 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell8.Text = string.Format("{0:0,0.0} ", (uaccdiscount + uttrfdiscount).ToString());
                                    tableCell8.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell8);
                                }
                                else
                                {
                                    XRTableCell tableCell9 = new XRTableCell();
                                    tableCell9 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell9.Text = "0,00";
                                    tableCell9.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell9);
                                }
                                // The Handing cell shows uhandling whenever it is nonzero,
                                // negative values included, while only a positive Handing was
                                // added to the total. For example, Handing -5 appears here, and
                                // the total stays as summed.
                                if (uhandling != 0)
                                {
                                    XRTableCell tableCell10 = new XRTableCell();
                                    tableCell10 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell10.Text = string.Format("{0:0,0.0} ", uhandling.ToString());
                                    tableCell10.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell10);
                                }
                                else
                                {
                                    XRTableCell tableCell11 = new XRTableCell();
                                    tableCell11 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell11.Text = "0,00";
                                    tableCell11.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell11);
                                }
                                // The USD code depends only on the four category sums, not on
                                // Handing.
                                if (ukonaklama > 0 || uextra > 0 || uthext > 0 || uttrf > 0)
                                {
                                    XRTableCell tableCell12 = new XRTableCell();
                                    tableCell12 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell12.Text = "USD";
                                    tableCell12.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell12);
                                }
                                else
                                {
                                    XRTableCell tableCell13 = new XRTableCell();
                                    tableCell13 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell13.Text = "";
                                    tableCell13.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell13);
                                }
                                // The USD total, including any positive Handing, goes to column 7,
                                // and the row is appended here.
                                if (uttotal > 0)
                                {
                                    XRTableCell tableCell14 = new XRTableCell();
                                    tableCell14 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell14.Text = string.Format("{0:0,0.0} ", uttotal.ToString());
                                    tableCell14.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell14);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell15 = new XRTableCell();
                                    tableCell15 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell15.Text = "0,00";
                                    tableCell15.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell15);
                                }
                            }
                            // The EUR row uses the sums ending in 2 and ehandling. For example, a
                            // EUR total of 600 with ehandling 15 shows 615 in the total cell.
                            if (uttotal2 > 0)
                            {
                                trow = new XRTableRow();
                                // A EUR Konaklama of zero or below prints "0,00".
                                if (ukonaklama2 > 0)
                                {
                                    XRTableCell tableCell16 = new XRTableCell();
                                    tableCell16 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell16.Text = string.Format("{0:0,0.0} ", ukonaklama2.ToString());
                                    tableCell16.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell16);
                                }
                                else
                                {
                                    XRTableCell tableCell17 = new XRTableCell();
                                    tableCell17 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell17.Text = "0,00";
                                    tableCell17.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell17);
                                }
                                // The EUR Transfer cell shows any nonzero uttrf2.
                                if (uttrf2 > 0 || uttrf2 < 0)
                                {
                                    XRTableCell tableCell18 = new XRTableCell();
                                    tableCell18 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell18.Text = string.Format("{0:0,0.0} ", uttrf2.ToString());
                                    tableCell18.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell18);
                                }
                                else
                                {
                                    XRTableCell tableCell19 = new XRTableCell();
                                    tableCell19 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell19.Text = "0,00";
                                    tableCell19.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell19);
                                }

                                // The EUR Extra cell shows any nonzero uextra2.
                                if (uextra2 > 0 || uextra2 < 0)
                                {
                                    XRTableCell tableCell20 = new XRTableCell();
                                    tableCell20 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell20.Text = string.Format("{0:0,0.0} ", uextra2.ToString());
                                    tableCell20.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell20);
                                }
                                else
                                {
                                    XRTableCell tableCell21 = new XRTableCell();
                                    tableCell21 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell21.Text = "0,00";
                                    tableCell21.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell21);
                                }

                                // The EUR HotelExtra cell shows any nonzero uthext2.
                                if (uthext2 > 0 || uthext2 < 0)
                                {
                                    XRTableCell tableCell22 = new XRTableCell();
                                    tableCell22 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell22.Text = string.Format("{0:0,0.0} ", uthext2.ToString());
                                    tableCell22.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell22);
                                }
                                else
                                {
                                    XRTableCell tableCell23 = new XRTableCell();
                                    tableCell23 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell23.Text = "0,00";
                                    tableCell23.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell23);
                                }
                                // The EUR discount adds ueaccdiscount and uetrfdiscount when
                                // either is nonzero.
                                if (ueaccdiscount != 0 || uetrfdiscount != 0)
                                {
                                    XRTableCell tableCell24 = new XRTableCell();
                                    tableCell24 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell24.Text = string.Format("{0:0,0.0} ", (ueaccdiscount + uetrfdiscount).ToString());
                                    tableCell24.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell24);
                                }
                                else
                                {
                                    XRTableCell tableCell25 = new XRTableCell();
                                    tableCell25 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell25.Text = "0,00";
                                    tableCell25.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell25);
                                }
                                // The EUR Handing cell shows ehandling whenever it is nonzero, in
                                // column 5.
                                if (ehandling != 0)
                                {
                                    XRTableCell tableCell26 = new XRTableCell();
                                    tableCell26 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell26.Text = string.Format("{0:0,0.0} ", ehandling.ToString());
                                    tableCell26.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell26);
                                }
                                else
                                {
                                    XRTableCell tableCell27 = new XRTableCell();
                                    tableCell27 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell27.Text = "0,00";
                                    tableCell27.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell27);
                                }
                                // The EUR code depends on the four EUR category sums only.
                                if (ukonaklama2 > 0 || uextra2 > 0 || uthext2 > 0 || uttrf2 > 0)
                                {
                                    XRTableCell tableCell28 = new XRTableCell();
                                    tableCell28 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell28.Text = "EUR";
                                    tableCell28.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell28);
                                }
                                else
                                {
                                    XRTableCell tableCell29 = new XRTableCell();
                                    tableCell29 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell29.Text = "";
                                    tableCell29.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell29);

                                }
                                // uttotal2 includes any positive EUR Handing, and the row is
                                // appended here.
                                if (uttotal2 > 0)
                                {
                                    XRTableCell tableCell30 = new XRTableCell();
                                    tableCell30 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell30.Text = string.Format("{0:0,0.0} ", uttotal2.ToString());
                                    tableCell30.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell30);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell31 = new XRTableCell();
                                    tableCell31 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell31.Text = "0,00";
                                    tableCell31.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell31);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                            }
                            // The TL row comes third in this table and uses the tmp and mt sums
                            // together with the TL Handing.
                            if (ttmptotal > 0)
                            {
                                trow = new XRTableRow();
                                // A TL Konaklama of zero or below prints "0,00".
                                if (tmprakonaklama > 0)
                                {
                                    XRTableCell tableCell32 = new XRTableCell();
                                    tableCell32 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell32.Text = string.Format("{0:0,0.0} ", tmprakonaklama.ToString());
                                    tableCell32.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell32);
                                }
                                else
                                {
                                    XRTableCell tableCell33 = new XRTableCell();
                                    tableCell33 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell33.Text = "0,00";
                                    tableCell33.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell33);
                                }
                                // A TL Transfer is shown whenever it is nonzero.
                                if (tmpttrf > 0 || tmpttrf < 0)
                                {
                                    XRTableCell tableCell34 = new XRTableCell();
                                    tableCell34 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell34.Text = string.Format("{0:0,0.0} ", tmpttrf.ToString());
                                    tableCell34.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell34);
                                }
                                else
                                {
                                    XRTableCell tableCell35 = new XRTableCell();
                                    tableCell35 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell35.Text = "0,00";
                                    tableCell35.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell35);
                                }

                                // TL Extra shows any nonzero tmprextra.
                                if (tmprextra > 0 || tmprextra < 0)
                                {
                                    XRTableCell tableCell36 = new XRTableCell();
                                    tableCell36 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell36.Text = string.Format("{0:0,0.0} ", tmprextra.ToString());
                                    tableCell36.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell36);
                                }
                                else
                                {
                                    XRTableCell tableCell37 = new XRTableCell();
                                    tableCell37 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell37.Text = "0,00";
                                    tableCell37.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell37);
                                }

                                // TL HotelExtra shows any nonzero tmprthext.
                                if (tmprthext > 0 || tmprthext < 0)
                                {
                                    XRTableCell tableCell38 = new XRTableCell();
                                    tableCell38 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell38.Text = string.Format("{0:0,0.0} ", tmprthext.ToString());
                                    tableCell38.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell38);
                                }
                                else
                                {
                                    XRTableCell tableCell39 = new XRTableCell();
                                    tableCell39 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell39.Text = "0,00";
                                    tableCell39.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell39);
                                }
                                // The TL discount adds mtaccdiscount and mttrfdiscount; for
                                // example, 0 and -7 give -7.
                                if (mtaccdiscount != 0 || mttrfdiscount != 0)
                                {
                                    XRTableCell tableCell40 = new XRTableCell();
                                    tableCell40 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell40.Text = string.Format("{0:0,0.0} ", (mtaccdiscount + mttrfdiscount).ToString());
                                    tableCell40.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell40);
                                }
                                else
                                {
                                    XRTableCell tableCell41 = new XRTableCell();
                                    tableCell41 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell41.Text = "0,00";
                                    tableCell41.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell41);
                                }
                                // The TL Handing cell shows mthandling whenever it is nonzero.
                                if (mthandling != 0)
                                {
                                    XRTableCell tableCell42 = new XRTableCell();
                                    tableCell42 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell42.Text = string.Format("{0:0,0.0} ", mthandling.ToString());
                                    tableCell42.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell42);
                                }
                                else
                                {
                                    XRTableCell tableCell43 = new XRTableCell();
                                    tableCell43 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell43.Text = "0,00";
                                    tableCell43.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell43);
                                }
                                // The TL code depends only on the four TL category sums.
                                if (tmprakonaklama > 0 || tmprextra > 0 || tmprthext > 0 || tmpttrf > 0)
                                {
                                    XRTableCell tableCell44 = new XRTableCell();
                                    tableCell44 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell44.Text = "TL";
                                    tableCell44.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell44);
                                }
                                else
                                {
                                    XRTableCell tableCell45 = new XRTableCell();
                                    tableCell45 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell45.Text = "";
                                    tableCell45.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell45);
                                }
                                // ttmptotal includes any positive TL Handing, and the row is
                                // appended here.
                                if (ttmptotal > 0)
                                {
                                    XRTableCell tableCell46 = new XRTableCell();
                                    tableCell46 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell46.Text = string.Format("{0:0,0.0} ", ttmptotal.ToString());
                                    tableCell46.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell46);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell47 = new XRTableCell();
                                    tableCell47 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell47.Text = "0,00";
                                    tableCell47.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell47);
                                }
                            }
                            // The GBP row comes last and uses the der sums. For example, with only
                            // GBP entries whose total is 300 and Handing 20, the table shows the
                            // header and one GBP row with a total of 320.
                            if (dertotal > 0)
                            {
                                trow = new XRTableRow();
                                // A GBP Konaklama of zero or below prints "0,00".
                                if (derekonaklama > 0)
                                {
                                    XRTableCell tableCell48 = new XRTableCell();
                                    tableCell48 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell48.Text = string.Format("{0:0,0.0} ", derekonaklama.ToString());
                                    tableCell48.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell48);
                                }
                                else
                                {
                                    XRTableCell tableCell49 = new XRTableCell();
                                    tableCell49 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell49.Text = "0,00";
                                    tableCell49.WidthF = tmpRep.xrTable7.Rows[0].Cells[0].WidthF;
                                    tableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell49);
                                }
                                // A GBP Transfer is shown whenever it is nonzero.
                                if (dertrf > 0 || dertrf < 0)
                                {
                                    XRTableCell tableCell50 = new XRTableCell();
                                    tableCell50 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell50.Text = string.Format("{0:0,0.0} ", dertrf.ToString());
                                    tableCell50.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell50);
                                }
                                else
                                {
                                    XRTableCell tableCell51 = new XRTableCell();
                                    tableCell51 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell51.Text = "0,00";
                                    tableCell51.WidthF = tmpRep.xrTable7.Rows[0].Cells[1].WidthF;
                                    tableCell51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell51);
                                }

                                // GBP Extra shows any nonzero derextra.
                                if (derextra > 0 || derextra < 0)
                                {
                                    XRTableCell tableCell52 = new XRTableCell();
                                    tableCell52 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell52.Text = string.Format("{0:0,0.0} ", derextra.ToString());
                                    tableCell52.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell52);
                                }
                                else
                                {
                                    XRTableCell tableCell53 = new XRTableCell();
                                    tableCell53 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell53.Text = "0,00";
                                    tableCell53.WidthF = tmpRep.xrTable7.Rows[0].Cells[2].WidthF;
                                    tableCell53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell53);
                                }

                                // GBP HotelExtra shows any nonzero derthext.
                                if (derthext > 0 || derthext < 0)
                                {
                                    XRTableCell tableCell54 = new XRTableCell();
                                    tableCell54 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell54.Text = string.Format("{0:0,0.0} ", derthext.ToString());
                                    tableCell54.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell54);
                                }
                                else
                                {
                                    XRTableCell tableCell55 = new XRTableCell();
                                    tableCell55 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell55.Text = "0,00";
                                    tableCell55.WidthF = tmpRep.xrTable7.Rows[0].Cells[3].WidthF;
                                    tableCell55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell55);
                                }
                                // The GBP discount adds deraccdiscount and dertrfdiscount when
                                // either is nonzero.
                                if (deraccdiscount != 0 || dertrfdiscount != 0)
                                {
                                    XRTableCell tableCell56 = new XRTableCell();
                                    tableCell56 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell56.Text = string.Format("{0:0,0.0} ", (deraccdiscount + dertrfdiscount).ToString());
                                    tableCell56.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell56);
                                }
                                else
                                {
                                    XRTableCell tableCell57 = new XRTableCell();
                                    tableCell57 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell57.Text = "0,00";
                                    tableCell57.WidthF = tmpRep.xrTable7.Rows[0].Cells[4].WidthF;
                                    tableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell57);
                                }
                                // dergandling is the Handing sum of the GBP entries and is shown
                                // whenever it is nonzero.
                                if (dergandling != 0)
                                {
                                    XRTableCell tableCell58 = new XRTableCell();
                                    tableCell58 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell58.Text = string.Format("{0:0,0.0} ", dergandling.ToString());
                                    tableCell58.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell58);
                                }
                                else
                                {
                                    XRTableCell tableCell59 = new XRTableCell();
                                    tableCell59 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell59.Text = "0,00";
                                    tableCell59.WidthF = tmpRep.xrTable7.Rows[0].Cells[5].WidthF;
                                    tableCell59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell59);
                                }
                                // The GBP code depends only on the four GBP category sums.
                                if (derekonaklama > 0 || derextra > 0 || derthext > 0 || dertrf > 0)
                                {
                                    XRTableCell tableCell60 = new XRTableCell();
                                    tableCell60 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell60.Text = "GBP";
                                    tableCell60.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell60);
                                }
                                else
                                {
                                    XRTableCell tableCell61 = new XRTableCell();
                                    tableCell61 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell61.Text = "";
                                    tableCell61.WidthF = tmpRep.xrTable7.Rows[0].Cells[6].WidthF;
                                    tableCell61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell61);
                                }
                                // dertotal includes any positive GBP Handing and closes the last
                                // row of the table.
                                if (dertotal > 0)
                                {
                                    XRTableCell tableCell62 = new XRTableCell();
                                    tableCell62 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell62.Text = string.Format("{0:0,0.0} ", dertotal.ToString());
                                    tableCell62.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell62);
                                    tmpRep.xrTable7.Rows.Add(trow);
                                }
                                else
                                {
                                    XRTableCell tableCell63 = new XRTableCell();
                                    tableCell63 = new XRTableCell();
                                    trow.HeightF = tmpRep.xrTable7.Rows[0].HeightF;
                                    trow.WidthF = tmpRep.xrTable7.Rows[0].WidthF;
                                    tableCell63.Text = "0,00";
                                    tableCell63.WidthF = tmpRep.xrTable7.Rows[0].Cells[7].WidthF;
                                    tableCell63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                    trow.Cells.Add(tableCell63);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With one reservation or none, the summary table and xrLabel1 are hidden
                        // here, as in the other branch.
                        tmpRep.xrTable7.Visible = false;
                        tmpRep.xrLabel1.Visible = false;
                    }
                    // The progress bar is hidden, the owner and the option text are passed on, and
                    // the preview opens with a title from kelimeKontrol.
                    marqueeProgressBarControl1.Visible = false;
                    ReportPreview res = new ReportPreview();
                    res.Owner = this.Owner;
                    tmpRep.param = Convert.ToString(checkedComboBoxEdit1.EditValue);
                    res.Show(tmpRep, BelteTixMain.kelimeKontrol(this.Name, "Otel Proforma Listesi"));
                }
            }
            catch (Exception ex)
            {
                // Any exception from the registry writes, the fetch, the reshaping or the table
                // building ends here. The progress bar is hidden and only the exception's message
                // is shown, with no preview window.
                marqueeProgressBarControl1.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }
    }
}
