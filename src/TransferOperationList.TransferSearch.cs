/*
 * Runs a transfer search from the form's filter editors and shows the result in
 * gridControlVoucher1. The handler clears the shared TransferInfoList and turns editor values into
 * query arguments. It then calls BelteTixMain.rClient.GetTransferInfoList once per voucher hit, or
 * once without a voucher, and narrows the rows by service type, hotel group and passenger count
 * before binding them. radioGroup1 chooses the pass: indexes 0 and 1 run one pass with their own
 * TransferType codes, while index 2 runs an arrival pass and then a departure pass into the same
 * list, moving radioGroup1 to 0 and 1 to pick the codes and setting it back to 2. After the
 * search, even one that threw, it loads the saved grid layout, applies the price-column rule and
 * writes a per-currency vehicle cost caption.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using System.Linq;
using Renlator.Library.Extensions;
using DevExpress.XtraPrinting;
using BelteTix.Reports;
using DevExpress.XtraReports.UI;
using Dll_Modul_RenlatorTask;
using BelteTix.Samo.Data;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using TextBox = System.Windows.Forms.TextBox;
using Label = System.Windows.Forms.Label;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {

        private void simpleButton1_Click(object sender, EventArgs e)
        {

            // Clearing first matters because the voucher passes only append with AddRange; without
            // it, rows from the previous click would be shown again next to the new ones.
            TransferInfoList.Clear();
           
            int i = 0;
            // HotelIds stays empty unless a form group is chosen, and an empty list means no hotel
            // filter is applied later. A group value of 0 or less skips the server call; a null
            // EditValue converts to 0.
            List<int> HotelIds = new List<int>();

            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                // The FormId values of the chosen group's FormGroupDetails become the hotel ids
                // kept by the HotelId filters further down. FormId.Value needs each detail to
                // carry a FormId, or the conversion throws before the try block is entered.
                HotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }

            // The searchLookUpEdit1 value is used as it is. Only when it is 0 is lookUpEdit2 read
            // instead, and a positive value from it is negated. Example: searchLookUpEdit1 empty
            // and lookUpEdit2 = 7 gives -7; searchLookUpEdit1 = 12 gives 12 whatever lookUpEdit2
            // holds.
            int BagajindenKisiler = Convert.ToInt32(searchLookUpEdit1.EditValue);

            if (BagajindenKisiler == 0)
            {
                BagajindenKisiler = Convert.ToInt32(lookUpEdit2.EditValue);

                if (BagajindenKisiler > 0)
                    BagajindenKisiler *= -1;
            }


            // When ServiceTypes holds any ids, every query result below is cut down to rows whose
            // ServiceType is in it. A null ServiceType counts as 0, so such a row survives only if
            // 0 is in the list.
            List<int> ServiceTypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
            List<returnMessage> ArrivalMessages = new List<returnMessage>();
            List<returnMessage> ReturnMessages = new List<returnMessage>();
            // combinedMode is set only in the index 2 branch. It tells the catch block to put
            // radioGroup1 back to 2 if an exception leaves it at 0 or 1 during the combined
            // passes.
            bool combinedMode = false;


            try
            {
                // Index 0 sets the grid captions for the arrival list and looks a typed voucher up
                // into ArrivalMessages; index 1 below fills ReturnMessages instead. With index 2
                // neither list is filled, so the combined branch always takes its no-voucher
                // queries and ignores the voucher box.
                if (radioGroup1.SelectedIndex == 0)
                {

                    //Listeye Göre
                    colHotelId.Caption = BelteTixMain.kelimeKontrol(this.Name.ToString(), "Varış Yeri", false);
                    colHotelId2.Caption = BelteTixMain.kelimeKontrol(this.Name.ToString(), "Varış Yeri Adı", false);
                    colFlightCode.Caption = BelteTixMain.kelimeKontrol(this.Name.ToString(), "Geliş Yeri", false);

                    if (!string.IsNullOrEmpty(VouchertextEdit1.Text))
                    {
                        ArrivalMessages = BelteTixMain.rClient.GetTransferRecId(VouchertextEdit1.Text);
                    }
                }

                // Index 1 gives the same caption columns departure wording and also sets
                // colHotelId1, which index 0 leaves unchanged.
                if (radioGroup1.SelectedIndex == 1)
                {
                    //Dönüş Listesi
                    colHotelId.Caption = BelteTixMain.kelimeKontrol(this.Name.ToString(), "Geliş Yeri", false);
                    colHotelId2.Caption = BelteTixMain.kelimeKontrol(this.Name.ToString(), "Geliş Yeri Adı", false);
                    colHotelId1.Caption = BelteTixMain.kelimeKontrol(this.Name.ToString(), "Geliş Otel Adı", false);

                    if (!string.IsNullOrEmpty(VouchertextEdit1.Text))
                    {
                        ReturnMessages = BelteTixMain.rClient.GetTransferRecId(VouchertextEdit1.Text);
                    }

                }

                // An empty date editor converts to DateTime.MinValue, which is the sentinel the
                // checks below compare against.
                DateTime ListBegin = Convert.ToDateTime(dtTransferBegin.EditValue);
                DateTime ListEnd = Convert.ToDateTime(dtTransferEnd.EditValue);


                // This order check runs before empty dates are replaced. An empty end date
                // (0001-01-01) is not compared here, so it is later widened to 2099-12-31.
                if (ListEnd < ListBegin && ListEnd != new DateTime(1, 1, 1))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name.ToString(), "Bitiş tarihi başlangıç tarihinden küçük olamaz", false));
                    // Returning here skips the queries, the binding, the grid layout and the cost
                    // caption.
                    return;
                }

                if (ListEnd != new DateTime(1, 1, 1))
                {
                    // A set end date is pushed to 23:59:59 on the same day so that rows on the
                    // last day fall inside the range. For example, an end picked as a day at
                    // 00:00:00 becomes that day at 23:59:59.
                    ListEnd = new DateTime(ListEnd.Year, ListEnd.Month, ListEnd.Day, 23, 59, 59);
                }

                // An empty start widens to the 1900 bound, so leaving it empty lists everything up
                // to the end date.
                if (ListBegin == new DateTime(1, 1, 1))
                    ListBegin = new DateTime(1900, 01, 01);

                if (ListEnd == new DateTime(1, 1, 1))
                    ListEnd = new DateTime(2099, 12, 31);



                // Like the other ids read below, OtelId is 0 when its editor is empty. These
                // values go unchanged into every GetTransferInfoList call of this handler.
                int OtelId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);

                string FlightCode = "";

                // SelectedFlights takes precedence. When it has entries, they are passed through
                // ListToString with ',' and FlightsSearchLookUp is ignored. Otherwise the lookup's
                // single value is used, and null or DBNull gives "".
                if (SelectedFlights.Count > 0)
                {
                    FlightCode = SelectedFlights.ListToString(',');
                }
                else
                {
                    FlightCode = FlightsSearchLookUp.EditValue == null || Convert.IsDBNull(FlightsSearchLookUp.EditValue) ? "" : FlightsSearchLookUp.EditValue.ToString();

                }

                int TransferRegionType = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);

                int RegionID = Convert.ToInt32(BolgelookUpEdit1.EditValue);

                int ToHotelID = Convert.ToInt32(IsyerilookUpEdit3.EditValue);



                int AgencyId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);

                int OperatorID = Convert.ToInt32(OperatorLookup.EditValue);

                // DepartureNotransfer is always 0 here and is passed as 0 to every query.
                int DepartureNotransfer = 0;

                int TrBolgeGroupID = Convert.ToInt32(BolgeGrouplookUpEdit.EditValue);

                int TrBolgeGroupDetailID = Convert.ToInt32(trGroupBolgeLookUpEdit1.EditValue);

                int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);


                // OnlyTr maps combo index 0, 1, 2 to 1, 2, 3. No selection (index -1), or any
                // other index, leaves it at 0.
                byte OnlyTr = 0;

                if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                    OnlyTr = ((byte)1);
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                    OnlyTr = ((byte)2);
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                    OnlyTr = ((byte)3);

                // When a market is chosen, the RecIds of operatorList entries with that MarketId
                // are appended with a trailing comma each. Ids 4 and 9 give "4,9,", and TrimEnd
                // leaves "4,9". MarketId 0, or a market with no operators, leaves "".
                string Operatorler = "";

                if (MarketId != 0)
                {
                    var l = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();

                    l.ForEach(p => { Operatorler = Operatorler + p.ToString() + ","; });

                    Operatorler = Operatorler.TrimEnd(',');
                }

                // Only a time with a non-zero hour or minute is moved onto the fixed 1900 day,
                // with seconds dropped: 14:30:45 becomes 14:30:00 on that day. Midnight, including
                // an empty editor (DateTime.MinValue), passes through unchanged with its own date.
                DateTime StartHour = Convert.ToDateTime(BeginTime.EditValue);

                if (StartHour.Hour > 0 || StartHour.Minute > 0)
                {
                    StartHour = new DateTime(1900, 1, 1, StartHour.Hour, StartHour.Minute, 0);
                }

                // EndHour follows the same rule as StartHour, so a midnight end time is also
                // passed through with its original date.
                DateTime EndHour = Convert.ToDateTime(EndTime.EditValue);

                if (EndHour.Hour > 0 || EndHour.Minute > 0)
                {
                    EndHour = new DateTime(1900, 1, 1, EndHour.Hour, EndHour.Minute, 0);
                }



                // TransferType defaults to 1. The arrival list maps ServisradioGroup2 index 1, 2,
                // 0 to 1, 3, 5, and the departure list maps them to 2, 4, 6. A service index
                // outside 0 to 2 keeps 1 in either list.
                byte TransferType = ((byte)1);

                if (radioGroup1.SelectedIndex == 0)
                {

                    //Listeye Göre Sorgu
                    if (ServisradioGroup2.SelectedIndex == 1)
                        TransferType = ((byte)1);
                    if (ServisradioGroup2.SelectedIndex == 2)
                        TransferType = ((byte)3);
                    if (ServisradioGroup2.SelectedIndex == 0)
                        TransferType = ((byte)5);

                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    //Dönüş Listesi
                    if (ServisradioGroup2.SelectedIndex == 1)
                        TransferType = ((byte)2);
                    if (ServisradioGroup2.SelectedIndex == 2)
                        TransferType = ((byte)4);
                    if (ServisradioGroup2.SelectedIndex == 0)
                        TransferType = ((byte)6);
                }

                // Combined mode first moves radioGroup1 to 0 so that the arrival codes are chosen
                // for the first pass; with index 0, the departure block just after cannot match.
                // Example: service index 1 gives TransferType 1 here and 2 in the later departure
                // pass.
                if (radioGroup1.SelectedIndex == 2)
                {
                    combinedMode = true;
                    radioGroup1.SelectedIndex = 0;

                    if (radioGroup1.SelectedIndex == 0)
                    {
                        //Listeye Göre Sorgu
                        if (ServisradioGroup2.SelectedIndex == 1)
                            TransferType = ((byte)1);
                        if (ServisradioGroup2.SelectedIndex == 2)
                            TransferType = ((byte)3);
                        if (ServisradioGroup2.SelectedIndex == 0)
                            TransferType = ((byte)5);

                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        //Dönüş Listesi
                        if (ServisradioGroup2.SelectedIndex == 1)
                            TransferType = ((byte)2);
                        if (ServisradioGroup2.SelectedIndex == 2)
                            TransferType = ((byte)4);
                        if (ServisradioGroup2.SelectedIndex == 0)
                            TransferType = ((byte)6);
                    }

                    // The wait form is shown only if it is not already visible. The end of this
                    // branch and the catch block both close it when it is visible.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {

                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.ShowWaitForm();
                        }
                    }

                    if (ArrivalMessages.Count > 0)
                    {
                        // Arrival voucher hits are grouped by RecId, and departure hits (the
                        // ReturnMessages loop below) by ErrorType. Each distinct non-zero value is
                        // passed as the record filter i, with one server query per value. Zero
                        // values are skipped.
                        List<int> gg = ArrivalMessages.GroupBy(c => c.RecId).Select(g => g.Key).ToList();

                        foreach (int h in gg)
                        {
                            if (h == 0)
                                continue;
                            // i carries the current voucher value into the query and is reset to 0
                            // afterwards, so later queries in this click start again from 0.
                            i = h;
                            // Every GetTransferInfoList call in this handler passes the same
                            // argument list except i and TransferType. Keep the calls in step when
                            // an argument changes, or the passes will filter differently.
                            List<TransferInfo> mtm = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                            if (ServiceTypes.Count > 0)
                            {
                                mtm = mtm.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                            }

                            // This fills a blank FlightCode with the name of the pickup hotel. It
                            // only touches rows already in TransferInfoList at this point.
                            // A FromHotelId with no match in hotelList leaves the flight code
                            // empty.
                            TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                            i = 0;


                            if (mtm.Count > 0)
                            {
                                // AddRange runs only when the query returned rows; an empty result
                                // leaves TransferInfoList as it was.
                                TransferInfoList.AddRange(mtm);
                            }
                        }



                    }

                    if (ReturnMessages.Count > 0)
                    {
                        List<int> gg = ReturnMessages.GroupBy(c => c.ErrorType).Select(g => g.Key).ToList();

                        foreach (int h in gg)
                        {
                            if (h == 0)
                                continue;
                            i = h;
                            List<TransferInfo> mtm = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                            if (ServiceTypes.Count > 0)
                            {
                                mtm = mtm.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                            }

                            TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                            i = 0;


                            if (mtm.Count > 0)
                            {
                                TransferInfoList.AddRange(mtm);

                            }
                        }



                    }

                    if (ReturnMessages.Count == 0 && ArrivalMessages.Count == 0)
                    {


                        // This assignment replaces TransferInfoList. In the combined mode it holds
                        // the arrival rows, and the departure rows are appended to it later, in
                        // the departure pass below.
                        TransferInfoList = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                        // The service-type filter runs on the arrival rows before the hotel-group
                        // filter below, so both filters apply to the same rows.
                        if (ServiceTypes.Count > 0)
                        {
                            TransferInfoList = TransferInfoList.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                        }

                        TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());


                    }

                    // In the combined mode the hotel-group filter runs on the arrival rows here,
                    // and again below, after the departure rows are added. A row with a null
                    // HotelId is left out.
                    if (HotelIds.Count > 0)
                    {
                        TransferInfoList = TransferInfoList.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
                    }



                    // radioGroup1 is moved to 1 so that the departure block picks TransferType 2,
                    // 4 or 6 for the second pass. It is then set back to 2 so that the control
                    // shows the combined choice again.
                    radioGroup1.SelectedIndex = 1;


                    if (radioGroup1.SelectedIndex == 0)
                    {
                        //Listeye Göre Sorgu
                        if (ServisradioGroup2.SelectedIndex == 1)
                            TransferType = ((byte)1);
                        if (ServisradioGroup2.SelectedIndex == 2)
                            TransferType = ((byte)3);
                        if (ServisradioGroup2.SelectedIndex == 0)
                            TransferType = ((byte)5);

                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        //Dönüş Listesi
                        if (ServisradioGroup2.SelectedIndex == 1)
                            TransferType = ((byte)2);
                        if (ServisradioGroup2.SelectedIndex == 2)
                            TransferType = ((byte)4);
                        if (ServisradioGroup2.SelectedIndex == 0)
                            TransferType = ((byte)6);
                    }

                    radioGroup1.SelectedIndex = 2;

                    if (ArrivalMessages.Count > 0)
                    {
                        List<int> gg = ArrivalMessages.GroupBy(c => c.RecId).Select(g => g.Key).ToList();

                        foreach (int h in gg)
                        {
                            if (h == 0)
                                continue;
                            i = h;
                            List<TransferInfo> mtm = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                            if (ServiceTypes.Count > 0)
                            {
                                mtm = mtm.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                            }

                            // In this second pass the blank-FlightCode fill runs on mtm before
                            // AddRange, so the newly added rows are covered, not only the rows
                            // already in the list.
                            mtm.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                            i = 0;


                            if (mtm.Count > 0)
                            {
                                TransferInfoList.AddRange(mtm);
                            }
                        }



                    }

                    if (ReturnMessages.Count > 0)
                    {
                        List<int> gg = ReturnMessages.GroupBy(c => c.ErrorType).Select(g => g.Key).ToList();

                        foreach (int h in gg)
                        {
                            if (h == 0)
                                continue;
                            i = h;
                            List<TransferInfo> mtm = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                            if (ServiceTypes.Count > 0)
                            {
                                mtm = mtm.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                            }

                            mtm.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                            i = 0;


                            if (mtm.Count > 0)
                            {
                                TransferInfoList.AddRange(mtm);

                            }
                        }



                    }

                    // As in the arrival pass, both message lists are empty in combined mode, so
                    // this departure query is the one that runs.
                    if (ArrivalMessages.Count == 0 && ReturnMessages.Count == 0)
                    {
                        // The departure rows are kept in mtm and appended, not assigned, so the
                        // arrival rows already in TransferInfoList stay.
                        List<TransferInfo> mtm = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                        if (ServiceTypes.Count > 0)
                        {
                            mtm = mtm.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                        }

                        // The pickup-hotel name fill runs on the new departure rows here; the
                        // arrival rows were filled right after their own query.
                        mtm.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());


                        if (mtm.Count > 0)
                        {
                            TransferInfoList.AddRange(mtm);
                        }





                    }

                    // This second hotel-group filter covers the departure rows just appended.
                    // Arrival rows that passed the first filter pass again unchanged.
                    if (HotelIds.Count > 0)
                    {
                        TransferInfoList = TransferInfoList.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
                    }

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
                else
                {

                    // Single-list search for index 0 or 1. TransferType already holds that list's
                    // code, and at most one of ArrivalMessages and ReturnMessages is non-empty,
                    // matching the index.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {

                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.ShowWaitForm();
                        }
                    }

                    if (ArrivalMessages.Count > 0)
                    {
                        List<int> gg = ArrivalMessages.GroupBy(c => c.RecId).Select(g => g.Key).ToList();

                        foreach (int h in gg)
                        {
                            if (h == 0)
                                continue;
                            i = h;
                            List<TransferInfo> mtm = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                            if (ServiceTypes.Count > 0)
                            {
                                mtm = mtm.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                            }

                            // Here the blank-FlightCode fill runs on each voucher result before it
                            // is appended, so every appended row is covered.
                            mtm.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                            i = 0;


                            if (mtm.Count > 0)
                            {
                                TransferInfoList.AddRange(mtm);
                            }
                        }

                    }

                    if (ReturnMessages.Count > 0)
                    {
                        List<int> gg = ReturnMessages.GroupBy(c => c.ErrorType).Select(g => g.Key).ToList();

                        foreach (int h in gg)
                        {
                            if (h == 0)
                                continue;
                            i = h;
                            List<TransferInfo> mtm = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                            if (ServiceTypes.Count > 0)
                            {
                                mtm = mtm.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                            }

                            mtm.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                            i = 0;


                            if (mtm.Count > 0)
                            {
                                TransferInfoList.AddRange(mtm);
                            }
                        }

                    }

                    if (ArrivalMessages.Count == 0 && ReturnMessages.Count == 0)
                    {

                        // With no voucher hits, the list is queried only when the voucher box is
                        // empty. If a voucher was typed but found nothing, TransferInfoList stays
                        // as cleared at the start of this handler.
                        if (string.IsNullOrEmpty(VouchertextEdit1.Text))
                        {
                            TransferInfoList = BelteTixMain.rClient.GetTransferInfoList(ListBegin, ListEnd, OtelId, FlightCode, TransferType, TransferRegionType, RegionID, ToHotelID, StartHour, i, AgencyId, DepartureNotransfer, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorID, 0, TrBolgeGroupID, Operatorler, EndHour, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), BagajindenKisiler, 0, 0, -1, 0, ExtracheckEdit.Checked);

                            if (ServiceTypes.Count > 0)
                            {
                                TransferInfoList = TransferInfoList.Where(p => ServiceTypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                            }

                            TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());
                        }


                    }

                    // The hotel filter runs after whichever query path this branch took, so
                    // voucher rows and full-list rows are filtered alike.
                    if (HotelIds.Count > 0)
                    {
                        TransferInfoList = TransferInfoList.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
                    }

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }

                // Applies in all three modes: rows whose Adult + Child + Baby is 0 or less are
                // dropped. For example, 0 + 0 + 0 is removed while 2 + 1 + 0 stays.
                TransferInfoList = TransferInfoList.Where(p => p.Adult + p.Child + p.Baby > 0).ToList();


                // The filtered list is bound to TransferInforBinding, and RefreshDataSource makes
                // the grid read it again.
                TransferInforBinding.DataSource = TransferInfoList;

                gridControlVoucher1.RefreshDataSource();
            }
            catch (Exception exs)
            {
                // On an exception the wait form is closed and the message is shown. The binding
                // step is skipped, but the layout and cost code after the catch still run on
                // whatever TransferInfoList holds at that moment.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                // Only combined mode changed radioGroup1, so only then is it set back to 2.
                if (combinedMode)
                    radioGroup1.SelectedIndex = 2;

                XtraMessageBox.Show(exs.Message);
            }

            // The saved grid layout is loaded only when a layout entry is selected, keyed by the
            // selected index as text.
            if (comboBoxEdit1.SelectedIndex >= 0)
            {
                BelteTixMain.loadGrid(comboBoxEdit1.SelectedIndex.ToString() ?? Name, gridControlVoucher1);

                // The AuthorityList entry for form "TransferOperation" with Remark "Genel"
                // supplies the id that SecControl checks with islemTipi.Fiyat. Any non-blank
                // result clears bandedGridColumn5.FieldName, so that column no longer reads a
                // field of the rows.
                var flt = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TransferOperation" && cl.Remark == "Genel").Select(cl => new { cl.RecId }).FirstOrDefault();
                int id = flt.RecId;

                string frm = BelteTixMain.SecControl("TransferOperation", id, islemTipi.Fiyat).ToString().Trim();
                if (frm != "")
                {
                    bandedGridColumn5.FieldName = "";
                }

            }


            // Only rows with a vehicle count, and duplicates of the same vehicle, cost and
            // currency collapse into one entry. Example: three rows for vehicle 5 at cost 100 in
            // currency 1 count once as 100, while rows for vehicle 5 at 100 and at 120 count as
            // 220.
            var CostsData = TransferInfoList.Where(cl => cl.TourVehicleId > 0).GroupBy(cl => new { cl.TourVehicleId, cl.Cost, cl.CostCurrencyId }).Select(g => new { g.Key.Cost, g.Key.TourVehicleId, g.Key.CostCurrencyId }).ToList();

            string CostString = "";

            // Costs are summed per entry of currencyList, so a CostCurrencyId without a matching
            // currency adds nothing to the caption.
            foreach (var cur in BelteTixMain.currencyList)
            {
                var costs = CostsData.Where(p => p.CostCurrencyId == cur.RecId).ToList();

                if (costs.Count > 0)
                {
                    // Each sum is rounded to 4 places and then shown with group separators and two
                    // decimals in the current culture, wrapped in " | " on both sides. Example:
                    // 1234.5678 is shown as 1,234.57 followed by the currency code.
                    CostString = CostString + " | " + string.Format("{0:0,0.00}", Math.Round((decimal)costs.Sum(p => p.Cost).Value, 4)) + " " + cur.CurencyCode + " | ";
                }
            }

            // CostsData.Count decides, not CostString: if every vehicle row uses a currency
            // missing from currencyList, the caption becomes the empty CostString.
            if (CostsData.Count > 0)
            {
                barStaticItem1.Caption = CostString;
            } else
            {
                // Without any vehicle rows the caption is the fixed text "0,0000".
                barStaticItem1.Caption = "0,0000";
            }

        }

    }
}
