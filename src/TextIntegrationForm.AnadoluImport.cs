/*
 * Imports the rows in RezervasyonList, read from the file named by recr.FilePath, as reservations
 * through BelteTixMain.rClient. The file name is first registered with UpdateTextName(..., true).
 * Every row is then checked for an operator, for hotel, board and room-type mappings, for
 * contracts and for a price, and any failure ends the run with a message before anything is saved.
 * When all rows pass, they are grouped by voucher and vouchers the operator already has are
 * skipped. Each remaining voucher becomes one Reservation with its customers, one detail per row,
 * and buy and sale prices, saved with UpdateReservation; left-out rows are exported to Excel
 * before UpdateTextName(..., false).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Columns;
using System.Net.Mail;
using System.Diagnostics;
using BelteTix.Data;
using DevExpress.XtraSplashScreen;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads form state set up elsewhere (RezervasyonList, recr, Samo, SaleControl, AlSat,
        /// quata, TransferTipi, Ucuslar, ServiceTypeList and the bar edit items) and writes CHD,
        /// CalcAgeSat, AlisFiyat, SatisFiyat and the result lists. It also drives gridView1,
        /// progressBarControl1, the splash wait form and message boxes, so it has to run on the
        /// form's UI thread, as WinForms controls require.
        /// </summary>
        private void Anadolu_Import()
        {
            // Resets the per-run collections so results from an earlier import do not mix with
            // this one. KilitLiRez is cleared in place, while the other lists are replaced with
            // new instances.
            ReservationCustomers = new List<BelteTix.Data.Customer>();
            KilitLiRez.Clear();
            cashReservation = new List<BelteTix.Data.Reservation>();
            ErrorList = new List<Errors>();
            GC.Collect();
            string[] FilePath = recr.FilePath.Split('\\');
            string FileName = FilePath[FilePath.Count() - 1];
            // The Normal default is replaced by the server reply on the next line, so only that
            // reply decides whether the import goes on.
            returnMessage StartMessage = new returnMessage();
            StartMessage.ErrorType = (byte)ErrorType.Normal;
            StartMessage = BelteTixMain.rClient.UpdateTextName(FileName, true);
            // Any reply other than Normal ends the method after showing its translated message; at
            // this point no row has been checked or saved.
            if (StartMessage.ErrorType != (byte)BelteTix.Framework.ErrorType.Normal)//hata varsa
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, StartMessage.Message));
            }
            else
            {
                // AktarilanKayitlar collects the reservations that were saved, and Aktarilmayanlar
                // collects rows dropped while their details were built. HataliKayitlar is only
                // cleared in this method, and later it is handed to the Excel export.
                HataliKayitlar.Clear();
                AktarilanKayitlar.Clear();
                RecordedVouchers = new List<returnMessage>();
                List<TextRezervasyon> RezList = new List<TextRezervasyon>();
                List<TextRezervasyon> KayitList = new List<TextRezervasyon>();
                Aktarilmayanlar = new List<TextRezervasyon>();

                // First gate: the first row whose OperatorId is null or 0 is selected in the grid
                // and reported, and the import goes no further. Every later contract lookup casts
                // OperatorId to int, which requires it to be set.
                TextRezervasyon TamimKontrol = RezervasyonList.Where(item => item.OperatorId == null || item.OperatorId == 0).FirstOrDefault();
                if (TamimKontrol != null)
                {
                    // The row's position in RezervasyonList, found by SiraNo, is used directly as
                    // the grid row handle, so this relies on the grid listing the rows in the same
                    // order.
                    int ex = RezervasyonList.FindIndex(p => p.SiraNo == TamimKontrol.SiraNo);
                    gridView1.FocusedRowHandle = ex;
                    gridView1.SelectRow(ex);
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız \r\n Operatör Tanımı Eksik"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The progress bar is reset, with its maximum set to the row count, before the
                    // method falls through to its end.
                    progressBarControl1.EditValue = 0;
                    progressBarControl1.Properties.Maximum = RezervasyonList.Count;
                    progressBarControl1.Properties.Minimum = 0;
                    progressBarControl1.Update();
                    progressBarControl1.PerformStep();
                    progressBarControl1.BringToFront();
                }
                else
                {
                    // The wait form stays open during validation. It is closed before each message
                    // box below and again once all vouchers are processed.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }

                    // These three flags collect failures across all rows. A failing row only sets
                    // its flag and gets text appended to its ErrorMessage, and the loop moves on,
                    // so every failing row is marked before one combined message is shown.
                    bool Contnot = false;
                    bool OffValid = false;
                    bool Invalid = false;
                    // sdd is only a step marker: it is set before each stage of the check and to
                    // the voucher number before saving.
                    string sdd = "";
                    // Validation pass: nothing is built or saved here. Each row is only checked
                    // against the server's contracts and prices.
                    foreach (TextRezervasyon Orez1 in RezervasyonList)
                    {
                        // A passenger whose board, hotel or room-type mapping is 0 ends the whole
                        // import at once: the row is selected, the wait form is closed and a
                        // message is shown. The lookups below read these ids from the first
                        // passenger only, and this check makes sure they are non-zero.
                        foreach (TextRezervasyonMusteri recmus in Orez1.RezervasyonMusteri.ToList().Where(p => p.CrossBoardId == 0 || p.CrossHotelId == 0 || p.CrossRoomTypeId == 0))
                        {
                            int ex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                            gridView1.FocusedRowHandle = ex;
                            gridView1.SelectRow(ex);
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            progressBarControl1.EditValue = 0;
                            progressBarControl1.Properties.Maximum = 0;
                            progressBarControl1.Properties.Minimum = 0;
                            progressBarControl1.Update();
                            progressBarControl1.PerformStep();
                            return;
                        }

                        // Each row starts with its own empty BuyList, so an earlier row's
                        // contracts cannot leak into this one.
                        List<int> BuyList = new List<int>();

                        progressBarControl1.Update();
                        progressBarControl1.PerformStep();
                        // Repeats GetContractId until a call returns without throwing. Each
                        // failure is logged with its stack trace through AddError, and an
                        // exception raised while logging is swallowed so that it cannot end the
                        // loop; there is no retry limit.
                        while (true)
                        {
                            try
                            {
                                // Asks for type 1 contracts using the row's operator, the first
                                // passenger's board, hotel and room type, the stay dates and the
                                // sale date. CheckInDate, CheckOutDate and SatisTarihi must all be
                                // set, because .Value throws on a null.
                                BuyList = BelteTixMain.rClient.GetContractId(1, (int)Orez1.OperatorId, Orez1.RezervasyonMusteri[0].CrossBoardId, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value);
                                break;
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    StackTrace stackTrace = new StackTrace(ex, true);
                                    AddError("GetContractId()", stackTrace.ToString());
                                }
                                catch
                                {
                                }
                            }
                        }

                        // An empty type 1 result sets OffValid, which is reported as the
                        // sale-contract message, both here in ErrorMessage and in the summary
                        // shown after the loop.
                        if (BuyList.Count == 0)
                        {
                            int ex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                            gridView1.FocusedRowHandle = ex;
                            gridView1.SelectRow(ex);
                            OffValid = true;
                            // FindIndex returns the first row with this SiraNo, so the text lands
                            // on Orez1 itself as long as SiraNo values are unique.
                            RezervasyonList[ex].ErrorMessage += "Satış Kontratı Bulunamadı ";
                        }

                        sdd = "(Err5)";
                        // SaleList holds the type 0 contracts. When SaleControl is on, the lookup
                        // is skipped and SaleList stays empty.
                        List<int> SaleList = new List<int>();
                        if (!SaleControl)
                        {
                            while (true)
                            {
                                try
                                {
                                    SaleList = BelteTixMain.rClient.GetContractId(0, (int)Orez1.OperatorId, Orez1.RezervasyonMusteri[0].CrossBoardId, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value);
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        StackTrace stackTrace = new StackTrace(ex, true);
                                        AddError("GetContractId()", stackTrace.ToString());
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // An empty type 0 result sets Contnot and appends the
                            // purchase-contract text. With SaleControl on this branch cannot run.
                            if (SaleList.Count == 0)
                            {
                                int ex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                                gridView1.FocusedRowHandle = ex;
                                gridView1.SelectRow(ex);
                                Contnot = true;
                                RezervasyonList[ex].ErrorMessage += "Alış Kontratı Bulunamadı ";
                            }
                        }


                        // Price checks run only when a type 0 contract exists or SaleControl is
                        // on; otherwise the row has already been flagged through Contnot.
                        if (SaleList.Count > 0 || SaleControl)
                        {

                            // xx holds the children and infants, meaning a Titler equal to Chd or
                            // containing Inf. Pers counts Mr, Mrs and Grp, Chlds counts Chd, and
                            // Infs counts Titler exactly Inf. For example, Mr, Mrs, Chd and Inf
                            // give Pers 2, Chlds 1, Infs 1 and two entries in xx.
                            List<TextRezervasyonMusteri> xx = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList();
                            int Pers = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp").Count();
                            int Chlds = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd").Count();
                            int Infs = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Inf").Count();
                            // CHD is a form field shared by the checks here and the build phase
                            // below. It is recomputed whenever the order of the children changes,
                            // and it is read by index 0 to 5.
                            CHD = YasHesapla(xx);

                            sdd = "(Err6)";
                            // CalcAgeHesapla comes from the first SaleList contract and stays 0
                            // when SaleControl skips that lookup. Accok holds the result of the
                            // latest price check and decides the price-not-found flag.
                            int? CalcAgeHesapla = 0;
                            bool Accok = false;
                            if (!SaleControl)
                            {
                                while (true)
                                {
                                    try
                                    {
                                        CalcAgeHesapla = BelteTixMain.rClient.GetContractCalcAge(SaleList[0]);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            StackTrace stackTrace = new StackTrace(ex, true);
                                            AddError("GetContractCalcAge()", stackTrace.ToString());
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                // With a calc-age value of 2 the children are ordered oldest
                                // first; otherwise they are ordered youngest first. With Samo,
                                // only Chd entries are kept, cut to AccomChildCount, which must be
                                // set for the cast. Ages 12, 5 and 8 with AccomChildCount 2 give
                                // 12, 8 for value 2 and 5, 8 otherwise.
                                if (CalcAgeHesapla == 2)
                                {
                                    xx = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderByDescending(c => c.Age).ToList();
                                    if (Samo)
                                    {
                                        List<TextRezervasyonMusteri> ccs = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd").ToList().OrderByDescending(c => c.Age).ToList();
                                        xx = ccs.Take((int)Orez1.AccomChildCount).ToList();
                                    }

                                    CHD = YasHesapla(xx);
                                }
                                else
                                {
                                    // For other calc-age values the list is reordered only when
                                    // the row has at least one child or infant, so for a row with
                                    // none CHD keeps the value computed above.
                                    if (xx.Count > 0)
                                    {
                                        if (Samo)
                                        {
                                            List<TextRezervasyonMusteri> ccs = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd").ToList().OrderBy(c => c.Age).ToList();
                                            xx = ccs.Take((int)Orez1.AccomChildCount).ToList();

                                        }
                                        else
                                        {
                                            xx = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderBy(c => c.Age).ToList();
                                        }
                                        CHD = YasHesapla(xx);
                                    }
                                }

                                sdd = "(Err7)";
                                // For a row covering several rooms, the head counts become
                                // per-room counts by integer division, so 5 adults with RoomNumber
                                // 2 give 2. Without Samo, the division happens only when the
                                // voucher has exactly one row whose Turu is neither MS nor MN.
                                if (Orez1.RoomNumber > 1)
                                {
                                    List<TextRezervasyon> ss = RezervasyonList.Where(p => p.VoucherNumber == Orez1.VoucherNumber && p.Turu != "MS" && p.Turu != "MN").ToList();
                                    if (Samo)
                                    {
                                        if (Pers > 0)
                                        {
                                            Pers = Pers / (int)Orez1.RoomNumber;
                                        }
                                        if (Chlds > 0)
                                        {
                                            Chlds = Chlds / (int)Orez1.RoomNumber;
                                        }
                                        if (Infs > 0)
                                        {
                                            Infs = Infs / (int)Orez1.RoomNumber;
                                        }
                                    }
                                    else
                                    {
                                        if (ss.Count() == 1)
                                        {
                                            if (Pers > 0)
                                            {
                                                Pers = Pers / (int)Orez1.RoomNumber;
                                            }
                                            if (Chlds > 0)
                                            {
                                                Chlds = Chlds / (int)Orez1.RoomNumber;
                                            }
                                            if (Infs > 0)
                                            {
                                                Infs = Infs / (int)Orez1.RoomNumber;
                                            }
                                        }
                                    }
                                }

                                // Accok is reset for each row, so a pass on the previous row
                                // cannot carry over into this one.
                                Accok = false;
                                // A cancelled row skips the type 0 price check. It still goes
                                // through the type 1 checks below.
                                if (Orez1.CancelReservation == false)
                                {
                                    // Each SaleList contract is checked in turn against the stay,
                                    // the hotel, the room type, the head counts and the six CHD
                                    // values. The loop stops at the first contract that has no
                                    // price.
                                    foreach (int ss in SaleList)
                                    {
                                        sdd = "(Err8)";

                                        while (true)
                                        {
                                            try
                                            {
                                                // When recr.Type is 4, no check is made and Accok
                                                // keeps its current value. That value is false here,
                                                // so the loop ends and the row is flagged below.
                                                if (recr.Type != 4)
                                                {
                                                    if (Samo)
                                                    {
                                                        // With Samo, the counts come from AccomAdultPax and
                                                        // AccomChildCount, with null read as 0; otherwise
                                                        // they come from Pers and Chlds + Infs. Each CHD
                                                        // entry is cast to int, which throws when that entry
                                                        // is null.
                                                        Accok = BelteTixMain.rClient.CheckContractAccState((DateTime)Orez1.CheckInDate, (DateTime)Orez1.CheckOutDate, (DateTime)Orez1.SatisTarihi, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, ss, Orez1.AccomAdultPax ?? 0, Orez1.AccomChildCount ?? 0, (int)CHD[0], (int)CHD[1], (int)CHD[2], (int)CHD[3], (int)CHD[4], (int)CHD[5]);
                                                    }
                                                    else
                                                    {
                                                        Accok = BelteTixMain.rClient.CheckContractAccState((DateTime)Orez1.CheckInDate, (DateTime)Orez1.CheckOutDate, (DateTime)Orez1.SatisTarihi, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, ss, Pers, (Chlds + Infs), (int)CHD[0], (int)CHD[1], (int)CHD[2], (int)CHD[3], (int)CHD[4], (int)CHD[5]);
                                                    }
                                                }
                                                break;
                                            }
                                            catch (Exception ex)
                                            {
                                                try
                                                {
                                                    StackTrace stackTrace = new StackTrace(ex, true);
                                                    AddError("CheckContractAccState()", stackTrace.ToString());
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }

                                        // One contract without a price is enough to stop checking
                                        // the rest.
                                        if (!Accok)
                                        {
                                            break;
                                        }
                                    }

                                    // When no contract is priced, the row gets the price-not-found
                                    // text and Invalid is set.
                                    if (!Accok)
                                    {
                                        int ex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                                        gridView1.FocusedRowHandle = ex;
                                        gridView1.SelectRow(ex);
                                        RezervasyonList[ex].ErrorMessage += "Fiyat Bulunamadı";
                                        Invalid = true;
                                    }
                                }
                            }

                            // BuyList holds the type 1 contracts found above. For each one, the
                            // child order is recomputed from that contract's calc-age value and
                            // the price check is repeated. An empty BuyList leaves Accok
                            // unchanged, which is false under SaleControl or for a cancelled row,
                            // so such rows are flagged below.
                            foreach (int ss in BuyList)
                            {
                                sdd = "(Err99)";
                                CalcAgeSat = BelteTixMain.rClient.GetContractCalcAge(ss);
                                // The same ordering rule as for the type 0 check applies, now
                                // driven by the form field CalcAgeSat for this contract.
                                if (CalcAgeSat == 2)
                                {
                                    if (Samo)
                                    {
                                        List<TextRezervasyonMusteri> ccs = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd").ToList().OrderByDescending(c => c.Age).ToList();
                                        xx = ccs.Take((int)Orez1.AccomChildCount).ToList();
                                    }
                                    else
                                    {
                                        xx = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderByDescending(c => c.Age).ToList();
                                    }
                                    CHD = YasHesapla(xx);
                                }
                                else
                                {
                                    // For other values, an empty xx is left as it was, and CHD
                                    // keeps its earlier value.
                                    if (xx.Count > 0)
                                    {
                                        if (Samo)
                                        {
                                            List<TextRezervasyonMusteri> ccs = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd").ToList().OrderBy(c => c.Age).ToList();
                                            xx = ccs.Take((int)Orez1.AccomChildCount).ToList();
                                        }
                                        else
                                        {
                                            xx = Orez1.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderBy(c => c.Age).ToList();
                                        }
                                        CHD = YasHesapla(xx);
                                    }
                                }

                                // The same retried price check as above, run against this type 1
                                // contract; a failure stops the loop over BuyList.
                                while (true)
                                {
                                    try
                                    {
                                        if (recr.Type != 4)
                                        {
                                            if (Samo)
                                            {
                                                Accok = BelteTixMain.rClient.CheckContractAccState((DateTime)Orez1.CheckInDate, (DateTime)Orez1.CheckOutDate, (DateTime)Orez1.SatisTarihi, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, ss, Orez1.AccomAdultPax ?? 0, Orez1.AccomChildCount ?? 0, (int)CHD[0], (int)CHD[1], (int)CHD[2], (int)CHD[3], (int)CHD[4], (int)CHD[5]);
                                            }
                                            else
                                            {
                                                Accok = BelteTixMain.rClient.CheckContractAccState((DateTime)Orez1.CheckInDate, (DateTime)Orez1.CheckOutDate, (DateTime)Orez1.SatisTarihi, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, ss, Pers, (Chlds + Infs), (int)CHD[0], (int)CHD[1], (int)CHD[2], (int)CHD[3], (int)CHD[4], (int)CHD[5]);
                                            }
                                        }
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            StackTrace stackTrace = new StackTrace(ex, true);
                                            AddError("CheckContractAccState()", stackTrace.ToString());
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                if (!Accok)
                                {
                                    break;
                                }
                            }
                            // The row is flagged when the last contract checked had no price.
                            if (!Accok)
                            {
                                int ex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                                gridView1.FocusedRowHandle = ex;
                                gridView1.SelectRow(ex);
                                RezervasyonList[ex].ErrorMessage += "Fiyat Bulunamadı";
                                Invalid = true;
                            }
                        }
                    }

                    // ReservationID starts at int.MinValue and is increased after each new
                    // reservation, customer, reservation customer, detail and detail customer.
                    // Every object built in this run therefore gets a distinct negative RecId, and
                    // the links between them (ReservationId, CustomerId, ResDetailId,
                    // ReservationDetailId) are copied from these values.
                    int ReservationID = int.MinValue;
                    // Any flag set during validation stops the import, and nothing is saved. The
                    // texts of the set flags are joined into one message; for example, Contnot and
                    // Invalid together give the purchase-contract text followed by the price text.
                    if (Contnot || OffValid || Invalid)
                    {
                        string hta = "";
                        if (Contnot)
                        {
                            hta += "Alış Kontratı Bulunamadı,";
                        }

                        if (OffValid)
                        {
                            hta += "Satış Kontratı Bulunamadı,";
                        }

                        if (Invalid)
                        {
                            hta += "Fiyat Bulunamadı";
                        }
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, hta), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Collects the distinct voucher numbers in order of first appearance. Each
                        // one becomes one Reservation built from all the rows that share it.
                        List<string> VoucherNumbers = RezervasyonList.GroupBy(g => g.VoucherNumber).Select(s => s.Key).ToList();

                        // With no rows there is nothing to save: the wait form is closed and the
                        // method ends without the completion message.
                        if (VoucherNumbers.Count == 0)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                        }
                        else
                        {
                            // The product templates are fetched once for all vouchers. Later they
                            // are looked up by the detail's Code3 and hotel to fill in default
                            // arrival and departure transfer types.
                            int ReleaseOffset = GetFlightsYetkiKodu();
                            List<BelteTix.Data.ProductPlanTemplate> aggequipmentlist = BelteTixMain.rClient.GetProductTemplateList();

                            foreach (string voucher in VoucherNumbers)
                            {
                                RezList = RezervasyonList.Where(p => p.VoucherNumber == voucher).ToList();
                                // TopRes is a new reservation in the Added state. Its operator and
                                // sale date come from the voucher's first row.
                                BelteTix.Data.Reservation TopRes = new BelteTix.Data.Reservation();
                                TopRes.State = State.Added;
                                TopRes.RecId = ReservationID; ReservationID++;
                                TopRes.OperatorId = RezList[0].OperatorId;
                                TopRes.Authority = recr.Authority;
                                // BeginDate is the earliest check-in and EndDate the latest
                                // check-out among the voucher's rows, so rows staying on days 1 to
                                // 8 and 3 to 10 give 1 and 10.
                                TopRes.BeginDate = RezList.OrderBy(p => p.CheckInDate).ToList()[0].CheckInDate;
                                TopRes.EndDate = RezList.OrderByDescending(p => p.CheckOutDate).ToList()[0].CheckOutDate;
                                TopRes.BuySaleDate = RezList[0].SatisTarihi;
                                TopRes.RecordDate = DateTime.Now;
                                TopRes.RecordUser = BelteTixMain.bizimUser.UserCode;
                                TopRes.Voucher = voucher;
                                TopRes.ReservationCustomers = new List<BelteTix.Data.ReservationCustomer>();
                                TopRes.ReservationDetails = new List<BelteTix.Data.ReservationDetail>();

                                // Any message returned by GetVoucherForOperator means the voucher
                                // already exists for this operator. In that case all its rows are
                                // marked Mevcut Voucher, added to AktarilmayanKayitlar, and
                                // nothing is built for it.
                                List<returnMessage> Control = BelteTixMain.rClient.GetVoucherForOperator(new List<string> { voucher }, (int)RezList[0].OperatorId);

                                if (Control.Count > 0)
                                {
                                    RezList.ForEach(p => p.ErrorMessage = "Mevcut Voucher");
                                    AktarilmayanKayitlar.AddRange(RezList);
                                }
                                else
                                {
                                    // The reservation-level customer list is built from every
                                    // passenger of every row of the voucher before any detail
                                    // exists, so the details below can link to these customers.
                                    foreach (TextRezervasyon recs in RezList)
                                    {
                                        foreach (TextRezervasyonMusteri recmus in recs.RezervasyonMusteri)
                                        {
                                            BelteTix.Data.ReservationCustomer recsc = new BelteTix.Data.ReservationCustomer { Customer = new BelteTix.Data.Customer() };
                                            // A passenger with the same Titler, first name, last
                                            // name and birth date as one already added is skipped.
                                            // This way the same person appearing on two rows of a
                                            // voucher becomes one customer.
                                            if (TopRes.ReservationCustomers.Any(p => p.Customer.Titler == recmus.Titler && p.Customer.FirstName == recmus.FirstName && p.Customer.LastName == recmus.LastName && p.Customer.BirthDate == recmus.BirthDate)) { continue; }

                                            recsc.Customer.RecId = ReservationID; ReservationID++;
                                            // The customer's country is the operator's CountryId.
                                            // The operator must be present in operatorList,
                                            // because a null from FirstOrDefault would throw on
                                            // the property read.
                                            recsc.Customer.Country = BelteTixMain.operatorList.Where(p => p.RecId == TopRes.OperatorId).FirstOrDefault().CountryId;
                                            recsc.Customer.FirstName = recmus.FirstName;
                                            recsc.Customer.Titler = recmus.Titler;
                                            recsc.Customer.LastName = recmus.LastName;
                                            recsc.Customer.BirthDate = recmus.BirthDate;
                                            // CalcAge is Bugun only for a birth date equal to
                                            // today. A null birth date converts to
                                            // DateTime.MinValue and gets Disable.
                                            if (Convert.ToDateTime(recmus.BirthDate) == DateTime.Today)
                                            {
                                                recsc.Customer.CalcAge = (byte)CalcAgeType.Bugun;
                                            }
                                            else
                                            {
                                                recsc.Customer.CalcAge = (byte)CalcAgeType.Disable;
                                            }
                                            // A null Age stays null; otherwise it is narrowed to
                                            // byte.
                                            recsc.Customer.Age = recmus.Age == null ? null : (byte?)recmus.Age;
                                            recsc.Customer.State = State.Added;
                                            recsc.Reservation = TopRes;
                                            recsc.State = State.Added;
                                            recsc.RecId = ReservationID; ReservationID++;
                                            recsc.CustomerId = recsc.Customer.RecId;
                                            // Transfer types default to the operator's
                                            // TransferType, or to TransferTipi when the operator
                                            // has none.
                                            recsc.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == TopRes.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                            recsc.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == TopRes.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                            // A Transfer text on the row's first passenger
                                            // overrides that default with the service type whose
                                            // Remark equals the trimmed text. An unknown text sets
                                            // both types to null.
                                            if (!String.IsNullOrEmpty(recs.RezervasyonMusteri[0].Transfer))
                                            {
                                                BelteTix.Data.ServiceType VarisTip = this.ServiceTypeList.FirstOrDefault(g => g.Remark == recs.RezervasyonMusteri[0].Transfer.Trim());

                                                if (VarisTip != null)
                                                {
                                                    recsc.SrcTransferType = VarisTip.RecId;
                                                    recsc.TrgTransferType = VarisTip.RecId;
                                                }
                                                else
                                                {
                                                    recsc.SrcTransferType = null;
                                                    recsc.TrgTransferType = null;
                                                }
                                            }
                                            recsc.ArrTransfer = 0;
                                            recsc.DepTransfer = 0;
                                            TopRes.ReservationCustomers.Add(recsc);
                                        }
                                    }

                                    // Second loop: one ReservationDetail per row of the voucher. A
                                    // single row can be left out (added to Aktarilmayanlar, with
                                    // its detail never added) while the voucher's other rows are
                                    // still saved.
                                    foreach (TextRezervasyon Orez in RezList)
                                    {
                                        bool cnc = true;
                                        // cx and the head counts are recomputed for each row from
                                        // its own passengers, without the per-room division used
                                        // during validation.
                                        List<TextRezervasyonMusteri> cx = Orez.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(p => p.Age).ToList();
                                        CHD = YasHesapla(cx);
                                        int Pers = Orez.RezervasyonMusteri.ToList().Where(p => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp").Count();
                                        int Chlds = Orez.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd").Count();
                                        int Infs = Orez.RezervasyonMusteri.ToList().Where(p => p.Titler == "Inf").Count();
                                        bool SCont = false;
                                        bool SCont2 = false;

                                        // Here the type 0 lookup feeds the detail's ContractId and
                                        // BuyInvContractId, and a second contract, when returned,
                                        // goes to ContractId2 and BuyInvContractId2. Failed calls
                                        // are retried without logging.
                                        List<int> BuyList = new List<int>();
                                        if (!SaleControl)
                                        {
                                            while (true)
                                            {
                                                try
                                                {
                                                    BuyList = BelteTixMain.rClient.GetContractId(0, (int)TopRes.OperatorId, Orez.RezervasyonMusteri[0].CrossBoardId, Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Orez.SatisTarihi.Value);
                                                    break;
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }

                                        BelteTix.Data.ReservationDetail DetailRes = new BelteTix.Data.ReservationDetail();

                                        // Without a type 0 contract and with SaleControl off, the
                                        // row goes to the else branch at the end of this loop and
                                        // is left out.
                                        if (BuyList.Count > 0 || SaleControl)
                                        {

                                            SCont = true;

                                            if (BuyList.Count > 0)
                                            {
                                                DetailRes.ContractId = BuyList[0];
                                                DetailRes.BuyInvContractId = BuyList[0];
                                            }

                                            // Only the first two contracts are used; any further
                                            // entries in BuyList are ignored.
                                            if (BuyList.Count > 1)
                                            {
                                                DetailRes.BuyInvContractId2 = BuyList[1];
                                                DetailRes.ContractId2 = BuyList[1];
                                            }

                                            // ResAge is the calc-age value of the detail's
                                            // ContractId and sets the child order. With
                                            // SaleControl on it stays 0, and the children are
                                            // ordered youngest first.
                                            int? ResAge = 0;
                                            if (!SaleControl)
                                            {
                                                while (true)
                                                {
                                                    try
                                                    {
                                                        ResAge = BelteTixMain.rClient.GetContractCalcAge((int)DetailRes.ContractId);
                                                        break;
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }

                                            if (ResAge == 2)
                                            {
                                                cx = Orez.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderByDescending(c => c.Age).ToList();
                                                CHD = YasHesapla(cx);
                                            }
                                            else
                                            {
                                                cx = Orez.RezervasyonMusteri.ToList().Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderBy(c => c.Age).ToList();
                                                CHD = YasHesapla(cx);
                                            }

                                            // AccommodationType starts as Orez.Adult and
                                            // CalcAcommodationType as 0. A positive AccomAdultPax
                                            // replaces both, and a positive AccomChildCount sets
                                            // CalcChild.
                                            DetailRes.AccommodationType = (byte?)Orez.Adult;
                                            DetailRes.CalcAcommodationType = 0;
                                            if (Orez.AccomAdultPax > 0)
                                            {
                                                DetailRes.AccommodationType = (byte?)Orez.AccomAdultPax;
                                                DetailRes.CalcAcommodationType = (byte?)Orez.AccomAdultPax;
                                            }

                                            if (Orez.AccomChildCount > 0)
                                            {
                                                DetailRes.CalcChild = (byte?)Orez.AccomChildCount;
                                            }

                                            DetailRes.State = State.Added;
                                            DetailRes.RecId = ReservationID; ReservationID++;
                                            DetailRes.Reservation = TopRes;
                                            // Adult, Child and Baby take the unsplit counts of
                                            // this row's passengers: Pers, Chlds and Infs.
                                            DetailRes.Adult = (short?)Pers;
                                            DetailRes.Child = (short?)Chlds;
                                            DetailRes.Baby = (short?)Infs;
                                            DetailRes.ReservationId = TopRes.RecId;
                                            DetailRes.HotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                                            DetailRes.BuyOperatorId = TopRes.OperatorId;
                                            DetailRes.SaleOperatorId = TopRes.OperatorId;
                                            DetailRes.CheckinDate = Orez.CheckInDate;
                                            DetailRes.CheckOutDate = Orez.CheckOutDate;
                                            DetailRes.RoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId;
                                            DetailRes.BoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                            DetailRes.BuyBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                            DetailRes.SaleBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                            DetailRes.BuyBabyFree = false;
                                            DetailRes.SaleBabyFree = false;
                                            // Each row becomes a single room here. Its RoomNumber
                                            // is applied later by multiplying the buy and sale
                                            // amounts.
                                            DetailRes.RoomNumber = 1;
                                            DetailRes.Authority = recr.Authority;
                                            DetailRes.RecordDate = DateTime.Now;
                                            DetailRes.RecordSource = 1;
                                            DetailRes.RecordUser = BelteTixMain.bizimUser.UserCode;
                                            DetailRes.HtConfirme = 4;
                                            DetailRes.OpConfirme = 4;
                                            DetailRes.Quata = quata;
                                            DetailRes.PrintState = 1;
                                            DetailRes.InvoiceSale = 1;
                                            DetailRes.InvoicePurchase = 1;
                                            DetailRes.ReservationType = 1;

                                            // For a Yeni row whose voucher equals AlSat.Voucher,
                                            // SatisTarihi is replaced by AlSat.SaleDate when that
                                            // is set. This must happen before BuySaleDate and
                                            // SaleDate are copied from SatisTarihi just below.
                                            if (Orez.Turu == "Yeni")
                                            {
                                                DetailRes.ReservationType = 1;
                                                if (Orez.VoucherNumber == AlSat.Voucher)
                                                {
                                                    Orez.SatisTarihi = AlSat.SaleDate ?? Orez.SatisTarihi;
                                                }
                                            }

                                            DetailRes.TransferType = (byte?)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                            DetailRes.BuySaleDate = Orez.SatisTarihi;
                                            DetailRes.SaleDate = Orez.SatisTarihi;
                                            DetailRes.BuyHotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                                            DetailRes.SaleHotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                                            DetailRes.BuyCheckinDate = Orez.CheckInDate;
                                            DetailRes.SaleCheckOutDate = Orez.CheckOutDate;
                                            DetailRes.BuyCheckOutDate = Orez.CheckOutDate;
                                            DetailRes.SaleCheckinDate = Orez.CheckInDate;
                                            DetailRes.BuyInvoice = 1;
                                            DetailRes.SaleInvoice = 1;
                                            DetailRes.BuyChild = DetailRes.Child;
                                            DetailRes.SaleChild = DetailRes.Child;
                                            DetailRes.BuyAccommodationType = (byte?)Pers;
                                            DetailRes.SaleAccommodationType = (byte?)Pers;
                                            DetailRes.BuyRoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId;
                                            DetailRes.SaleRoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId;
                                            DetailRes.ReservationStatus = 1;
                                            DetailRes.BuyBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                            DetailRes.Balloon = 0;
                                            DetailRes.Code3 = Orez.RezervasyonMusteri[0].Code3;
                                            DetailRes.Code2 = Orez.RezervasyonMusteri[0].Code2;
                                            DetailRes.ReservationDetailCustomers = new List<BelteTix.Data.ReservationDetailCustomer>();
                                            // These overwrite the value 4 set above with the
                                            // operator's and the hotel's Confirme, or with 5 when
                                            // unset. The hotel must be present in hotelList.
                                            DetailRes.OpConfirme = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().Confirme ?? 5;
                                            DetailRes.HtConfirme = BelteTixMain.hotelList.Where(p => p.RecId == DetailRes.HotelId).FirstOrDefault().Confirme ?? 5;


                                            // A row that already carries the quota note gets Quata
                                            // 3 instead of the form's quata value.
                                            if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                            {
                                                DetailRes.Quata = 3;
                                            }

                                            // The type 1 lookup now uses the detail's own board,
                                            // hotel, room type, dates and BuySaleDate. With a
                                            // result, SCont2 enables the sale-price search further
                                            // down. Without one, the row is noted and added to
                                            // Aktarilmayanlar, but its detail is still built and
                                            // can be saved without sale prices.
                                            List<int> SaleClose = new List<int>();
                                            while (true)
                                            {
                                                try
                                                {
                                                    SaleClose = BelteTixMain.rClient.GetContractId(1, (int)Orez.OperatorId, (int)DetailRes.BoardId, (int)DetailRes.HotelId, (int)DetailRes.RoomTypeId, (DateTime)DetailRes.CheckinDate, (DateTime)DetailRes.CheckOutDate, (DateTime)DetailRes.BuySaleDate);
                                                    break;
                                                }
                                                catch
                                                {
                                                }
                                            }

                                            if (SaleClose.Count > 0)
                                            {
                                                SCont2 = true;
                                                DetailRes.SaleContractId = SaleClose[0];
                                                DetailRes.SaleInvContractId = SaleClose[0];
                                                if (SaleClose.Count > 1)
                                                {
                                                    DetailRes.SaleContractId2 = SaleClose[1];
                                                    DetailRes.SaleInvContractId2 = SaleClose[1];
                                                }
                                            }
                                            else
                                            {
                                                Orez.ResInfo += "Satış Kontratı Bulunamadı";
                                                Aktarilmayanlar.Add(Orez);
                                            }

                                            // PaxList and ResCustList are passed empty to both
                                            // price searches; control will hold the buy price
                                            // result.
                                            List<short> PaxList = new List<short>();
                                            List<int> ResCustList = new List<int>();
                                            List<BelteTix.Data.PriceList> control = new List<BelteTix.Data.PriceList>();
                                            // Each passenger becomes a detail customer linked to
                                            // the reservation customer with the same four fields,
                                            // so both share one Customer object and one RecId.
                                            foreach (TextRezervasyonMusteri r in Orez.RezervasyonMusteri)
                                            {
                                                BelteTix.Data.ReservationDetailCustomer rezcu = new BelteTix.Data.ReservationDetailCustomer { Customer = new BelteTix.Data.Customer() };
                                                if (TopRes.ReservationCustomers.Any(p => p.Customer.Titler == r.Titler && p.Customer.FirstName == r.FirstName && p.Customer.LastName == r.LastName && p.Customer.BirthDate == r.BirthDate))
                                                {
                                                    rezcu.Customer = TopRes.ReservationCustomers.Where(p => p.Customer.Titler == r.Titler && p.Customer.FirstName == r.FirstName && p.Customer.LastName == r.LastName && p.Customer.BirthDate == r.BirthDate).FirstOrDefault().Customer;
                                                }
                                                else
                                                {
                                                    rezcu.Customer.FirstName = r.FirstName;
                                                    rezcu.Customer.LastName = r.LastName;
                                                    rezcu.Customer.BirthDate = r.BirthDate;
                                                    rezcu.Customer.Titler = r.Titler;
                                                    rezcu.Customer.Country = BelteTixMain.operatorList.Where(p => p.RecId == TopRes.OperatorId).FirstOrDefault().CountryId;
                                                    if (Convert.ToDateTime(rezcu.Customer.BirthDate) == DateTime.Today)
                                                    {
                                                        rezcu.Customer.CalcAge = (byte)CalcAgeType.Bugun;
                                                    }
                                                    else
                                                    {
                                                        rezcu.Customer.CalcAge = (byte)CalcAgeType.Disable;
                                                    }
                                                    rezcu.Customer.Age = r.Age == null ? null : (byte?)r.Age;
                                                    rezcu.Customer.RecId = ReservationID; ReservationID++;
                                                }

                                                // Transfer types start from the operator default and
                                                // are refined in the loop below.
                                                rezcu.CustomerId = rezcu.Customer.RecId;
                                                rezcu.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                rezcu.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                rezcu.State = State.Added;
                                                rezcu.RecId = ReservationID; ReservationID++;

                                                // For every detail customer, all reservation
                                                // customers of the voucher are updated again, so
                                                // what remains on them is what was written for the
                                                // last passenger processed. The BuyRemark and
                                                // SaleRemark of the row's first passenger decide
                                                // arrival and departure. A set remark means a
                                                // transfer of that service type; an empty one means
                                                // no transfer, with the template's default type.
                                                foreach (BelteTix.Data.ReservationCustomer ss in TopRes.ReservationCustomers)
                                                {
                                                    ss.ReservationId = TopRes.RecId;

                                                    int CustCounter = 0;
                                                    ss.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                    ss.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                    if (!String.IsNullOrEmpty(Orez.RezervasyonMusteri[0].BuyRemark))
                                                    {
                                                        // BuyRemark must hold an integer service-type id.
                                                        // Convert.ToInt32 throws otherwise, and outside the
                                                        // save step nothing in this method catches it.
                                                        int arrtype = Convert.ToInt32(Orez.RezervasyonMusteri[0].BuyRemark.Trim());

                                                        BelteTix.Data.ServiceType Giristip = this.ServiceTypeList.FirstOrDefault(c => c.RecId == arrtype);

                                                        if (Giristip != null)
                                                        {
                                                            ss.SrcTransfer = (byte)Transfer.Var;
                                                            ss.SrcTransferType = Giristip.RecId;
                                                        }
                                                        else
                                                        {
                                                            ss.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                        }
                                                    }

                                                    // When SaleRemark names no known service type, a
                                                    // departure transfer is still marked, using the
                                                    // operator's default type.
                                                    if (!String.IsNullOrEmpty(Orez.RezervasyonMusteri[0].SaleRemark))
                                                    {
                                                        int deptype = Convert.ToInt32(Orez.RezervasyonMusteri[0].SaleRemark.Trim());

                                                        BelteTix.Data.ServiceType Ciktip = this.ServiceTypeList.FirstOrDefault(c => c.RecId == deptype);

                                                        if (Ciktip != null)
                                                        {
                                                            ss.TrgTransfer = (byte)(Transfer.Var);
                                                            ss.TrgTransferType = Ciktip.RecId;
                                                        }
                                                        else
                                                        {
                                                            ss.TrgTransfer = (byte)(Transfer.Var);
                                                            ss.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                        }
                                                    }

                                                    // Arrival with transfer: the flight is the
                                                    // operator's ArrivalFlight, and the date is the
                                                    // passenger's GidisUcusTarihi cut to midnight. An
                                                    // unknown service type leaves the reservation
                                                    // customer's type null, while the detail customer
                                                    // keeps the operator default.
                                                    if (!String.IsNullOrEmpty(Orez.RezervasyonMusteri[0].BuyRemark))
                                                    {
                                                        CustCounter = BelteTixMain.hotelList.Where(p => p.RecId == DetailRes.HotelId).ToList().Select(c => c.Region).FirstOrDefault();
                                                        ss.SrcFlightId = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().ArrivalFlight;
                                                        ss.SrcTransfer = (byte)Transfer.Var;
                                                        rezcu.SrcTransfer = (byte)Transfer.Var;
                                                        rezcu.SrcFlightId = ss.SrcFlightId;
                                                        // A missing VarisUcusSaati is written back to the
                                                        // passenger as 00:00.
                                                        if (String.IsNullOrEmpty(r.VarisUcusSaati))
                                                        {
                                                            r.VarisUcusSaati = "00:00";
                                                        }
                                                        string[] TimeSep = r.VarisUcusSaati.Split(':');
                                                        // Convert.ToDateTime of a null GidisUcusTarihi
                                                        // yields DateTime.MinValue, so such a passenger gets
                                                        // that date.
                                                        ss.SrcTransferDate = new DateTime(Convert.ToDateTime(r.GidisUcusTarihi).Year, Convert.ToDateTime(r.GidisUcusTarihi).Month, Convert.ToDateTime(r.GidisUcusTarihi).Day, 0, 0, 0);
                                                        rezcu.SrcTransferDate = new DateTime(Convert.ToDateTime(r.GidisUcusTarihi).Year, Convert.ToDateTime(r.GidisUcusTarihi).Month, Convert.ToDateTime(r.GidisUcusTarihi).Day, 0, 0, 0);
                                                        rezcu.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                        rezcu.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                        int arrtype = Convert.ToInt32(Orez.RezervasyonMusteri[0].BuyRemark.Trim());
                                                        BelteTix.Data.ServiceType Tip = this.ServiceTypeList.FirstOrDefault(c => c.RecId == arrtype);

                                                        if (Tip != null)
                                                        {
                                                            ss.SrcTransferType = Tip.RecId;
                                                            rezcu.SrcTransferType = Tip.RecId;
                                                        }
                                                        else
                                                        {
                                                            ss.SrcTransferType = null;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // No arrival transfer: the type comes from the
                                                        // product template whose Code equals the detail's
                                                        // Code3, and from its entry for this hotel, and is
                                                        // used when ArrType is above 0. Both the template
                                                        // and the hotel entry must exist, or the chained
                                                        // FirstOrDefault calls throw.
                                                        ss.SrcTransfer = (byte)Transfer.Yok;
                                                        rezcu.SrcTransfer = (byte)Transfer.Yok;
                                                        var Section = aggequipmentlist.Where(p => p.Code == DetailRes.Code3).FirstOrDefault().ProductPlanTemplateDetails.Where(d => d.HotelId == DetailRes.HotelId).FirstOrDefault().ArrType;
                                                        if (Section > 0)
                                                        {
                                                            ss.SrcTransferType = Convert.ToInt32(Section);
                                                            rezcu.SrcTransferType = Convert.ToInt32(Section);
                                                        }
                                                        rezcu.SrcFlightId = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().ArrivalFlight;
                                                        rezcu.SrcTransferDate = new DateTime(Convert.ToDateTime(r.GidisUcusTarihi).Year, Convert.ToDateTime(r.GidisUcusTarihi).Month, Convert.ToDateTime(r.GidisUcusTarihi).Day, 0, 0, 0);
                                                    }

                                                    // Departure with transfer uses the operator's
                                                    // DepartureFlight and the passenger's
                                                    // DonusUcusTarihi unchanged. An unknown service type
                                                    // keeps the default type on both sides.
                                                    if (!String.IsNullOrEmpty(Orez.RezervasyonMusteri[0].SaleRemark))
                                                    {
                                                        ss.TrgFlightId = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().DepartureFlight;
                                                        ss.TrgTransfer = (byte)Transfer.Var;
                                                        rezcu.TrgTransfer = (byte)Transfer.Var;
                                                        rezcu.TrgFlightId = ss.TrgFlightId;
                                                        ss.TrgTransferDate = r.DonusUcusTarihi;
                                                        rezcu.TrgTransferDate = r.DonusUcusTarihi;
                                                        int deptype = Convert.ToInt32(Orez.RezervasyonMusteri[0].SaleRemark.Trim());

                                                        BelteTix.Data.ServiceType DepTip = this.ServiceTypeList.FirstOrDefault(c => c.RecId == deptype);

                                                        if (DepTip != null)
                                                        {
                                                            ss.TrgTransferType = DepTip.RecId;
                                                            rezcu.TrgTransferType = DepTip.RecId;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No departure transfer: the same template lookup as
                                                        // for arrival, this time using DepType.
                                                        ss.TrgTransfer = (byte)Transfer.Yok;
                                                        rezcu.TrgTransfer = (byte)Transfer.Yok;
                                                        rezcu.TrgFlightId = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().DepartureFlight;
                                                        rezcu.TrgTransferDate = r.DonusUcusTarihi;
                                                        var DepSection = aggequipmentlist.Where(p => p.Code == DetailRes.Code3).FirstOrDefault().ProductPlanTemplateDetails.Where(d => d.HotelId == DetailRes.HotelId).FirstOrDefault().DepType;
                                                        if (DepSection > 0)
                                                        {
                                                            ss.TrgTransferType = Convert.ToInt32(DepSection);
                                                            rezcu.TrgTransferType = Convert.ToInt32(DepSection);
                                                        }
                                                    }
                                                }
                                                // The detail customer is linked to DetailRes by both
                                                // object and RecId. OrderNumber 1 is temporary and
                                                // gets replaced by the numbering done after all rows
                                                // are built.
                                                rezcu.ReservationDetailId = DetailRes.RecId;
                                                rezcu.ReservationDetail = DetailRes;
                                                DetailRes.OrderNumber = 1;
                                                DetailRes.ReservationDetailCustomers.Add(rezcu);
                                            }

                                            // Destin is the Code3 of the region the first detail
                                            // customer's arrival flight goes to, with the flight
                                            // taken from Ucuslar and the region found by the
                                            // flight's ToId. It stays empty when the flight id is
                                            // not positive or any lookup finds nothing, and it is
                                            // passed to both price searches.
                                            string Destin = "";
                                            int? getequipmentid = DetailRes.ReservationDetailCustomers[0].SrcFlightId;
                                            if (getequipmentid > 0)
                                            {
                                                BelteTix.Data.Flight flt = Ucuslar.FirstOrDefault(c => c.RecId == getequipmentid);
                                                if (flt != null)
                                                {
                                                    BelteTix.Data.Region DestinId = BelteTixMain.regionList.FirstOrDefault(c => c.RecId == flt.ToId);
                                                    if (DestinId != null)
                                                    {
                                                        if (!String.IsNullOrEmpty(DestinId.Code3))
                                                        {
                                                            Destin = DestinId.Code3;
                                                        }
                                                    }
                                                }
                                            }

                                            // SCont is true on every path that reaches this point,
                                            // so the buy-price search runs unless SaleControl is
                                            // on.
                                            if (SCont == true)
                                            {
                                                if (!SaleControl)
                                                {
                                                    while (true)
                                                    {
                                                        try
                                                        {
                                                            // Differs from the sale search below only in the 0
                                                            // passed after the room type and in the ContractId
                                                            // and ContractId2 pair. The child count is Child +
                                                            // Baby, and missing CHD ages are sent as -1. The
                                                            // three bar edit items must hold bool values for the
                                                            // casts.
                                                            control = BelteTixMain.rClient.SearchHotels((int)Orez.OperatorId, 0, (DateTime)DetailRes.CheckinDate, (DateTime)DetailRes.CheckOutDate, (int)DetailRes.HotelId, new List<int>(), (int)DetailRes.Adult, (int)DetailRes.Child + (int)DetailRes.Baby, new List<int>() { CHD[0] ?? -1, CHD[1] ?? -1, CHD[2] ?? -1, CHD[3] ?? -1, CHD[4] ?? -1, CHD[5] ?? -1 }, true, (int)DetailRes.RoomTypeId, 0, 0, (DateTime)DetailRes.BuySaleDate, DetailRes.ContractId ?? 0, 0, 0, PaxList, ResCustList, DetailRes.ContractId2 ?? 0, (DateTime)Orez.SatisTarihi, 0, (int)DetailRes.BoardId, (bool)stopbarEditItem2.EditValue, (bool)RelebarEditItem3.EditValue, (bool)qbarEditItem1.EditValue, false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, Destin, String.Empty, false, 0, 0, new List<int>(), (byte)0, false, false, false, false, false);
                                                            break;
                                                        }
                                                        catch { }
                                                    }
                                                }

                                                // The row is left out in two cases: the Normal
                                                // amounts of the first price entry sum to 0, or
                                                // there is no result with SaleControl off. TopRes
                                                // then gets Remark H, the reason with contract, room
                                                // type and hotel goes to ResInfo and WriteText, and
                                                // continue skips the rest of this detail.
                                                if (control.Count > 0)
                                                {
                                                    AlisFiyat = control;
                                                    // Sum skips null amounts and returns 0 when there
                                                    // are no Normal details, so both cases count as
                                                    // having no price.
                                                    double? Norm = control[0].Detail.Where(r => r.Extra == (byte)CalcDetailType.Normal).Sum(r => r.Amount);
                                                    if (Norm == 0)
                                                    {
                                                        TopRes.Remark = "H";
                                                        Orez.ResInfo += (" Alış Fiyatı Bulunamadı Kontratı:" + DetailRes.ContractId + " Oda Tipi:" + DetailRes.RoomTypeId + " Otel:" + DetailRes.HotelId);
                                                        WriteText(Orez.VoucherNumber + "," + Orez.ResInfo);
                                                        Aktarilmayanlar.Add(Orez);
                                                        continue;
                                                    }
                                                }
                                                else if (!SaleControl)
                                                {
                                                    TopRes.Remark = "H";
                                                    Orez.ResInfo += (" Alış Fiyatı Bulunamadı Kontratı:" + DetailRes.ContractId + " Oda Tipi:" + DetailRes.RoomTypeId + " Otel:" + DetailRes.HotelId);
                                                    WriteText(Orez.VoucherNumber + "," + Orez.ResInfo);
                                                    Aktarilmayanlar.Add(Orez);
                                                    continue;
                                                }
                                            }

                                            // ErrorMessage is set to a non-null value so that the
                                            // Contains checks below cannot throw.
                                            if (Orez.ErrorMessage == null)
                                            {
                                                Orez.ErrorMessage = "";
                                            }

                                            // The quota, release and stop-sale remarks come from
                                            // the first price entry only. Each note is appended
                                            // once, guarded by Contains, and each new note adds
                                            // the row to Aktarilmayanlar again. A row can
                                            // therefore appear there more than once while its
                                            // detail is still saved.
                                            if (control.Count > 0)
                                            {
                                                string kameralar = control.Select(p => p.QuotaRemark).FirstOrDefault();
                                                if (!string.IsNullOrEmpty(kameralar))
                                                {
                                                    if (!Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                                    {
                                                        Orez.ErrorMessage += "QUOTA AŞIMI,";
                                                        Aktarilmayanlar.Add(Orez);
                                                    }

                                                    // A quota remark always gives Quata 3, whether the
                                                    // note is new or was already present.
                                                    if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                                    {
                                                        DetailRes.Quata = 3;
                                                    }
                                                }

                                                kameralar = control.Select(p => p.ReleaseRemark).FirstOrDefault();
                                                if (!string.IsNullOrEmpty(kameralar))
                                                {
                                                    if (!Orez.ErrorMessage.Contains("RELEASE AŞIMI,"))
                                                    {
                                                        Orez.ErrorMessage += "RELEASE AŞIMI,";
                                                        Aktarilmayanlar.Add(Orez);
                                                    }
                                                }

                                                kameralar = control.Select(p => p.StopSaleRemark).FirstOrDefault();
                                                if (!string.IsNullOrEmpty(kameralar))
                                                {
                                                    if (!Orez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
                                                    {
                                                        Orez.ErrorMessage += "STOP SALE AŞIMI,";
                                                        Aktarilmayanlar.Add(Orez);
                                                    }
                                                }
                                            }

                                            List<BelteTix.Data.PriceList> control2 = new List<BelteTix.Data.PriceList>();

                                            // With a type 1 contract, the children in cx are
                                            // reordered for the sale contract's calc-age value.
                                            // The sale prices are then searched with 1 after the
                                            // room type and the SaleInvContractId pair.
                                            if (SCont2 == true)
                                            {
                                                if (SaleClose.Count > 0)
                                                {
                                                    SCont2 = true;
                                                    DetailRes.SaleContractId = SaleClose[0];
                                                    DetailRes.SaleInvContractId = SaleClose[0];
                                                    if (SaleClose.Count > 1)
                                                    {
                                                        DetailRes.SaleContractId2 = SaleClose[1];
                                                        DetailRes.SaleInvContractId2 = SaleClose[1];
                                                    }

                                                    // Retried without limit and without logging, like
                                                    // the other lookups in this phase.
                                                    int? calcage = 0;
                                                    while (true)
                                                    {
                                                        try
                                                        {
                                                            calcage = BelteTixMain.rClient.GetContractCalcAge((int)DetailRes.SaleContractId);
                                                            break;
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }

                                                    if (calcage == 2)
                                                    {
                                                        cx = cx.OrderByDescending(c => c.Age).ToList();
                                                        CHD = YasHesapla(cx);
                                                    }
                                                    else
                                                    {
                                                        cx = cx.OrderBy(c => c.Age).ToList();
                                                        CHD = YasHesapla(cx);
                                                    }
                                                }
                                                else
                                                {
                                                    Orez.ResInfo += "Satış Kontratı Bulunamadı";
                                                    Aktarilmayanlar.Add(Orez);
                                                }

                                                while (true)
                                                {
                                                    try
                                                    {
                                                        control2 = BelteTixMain.rClient.SearchHotels((int)Orez.OperatorId, 0, (DateTime)DetailRes.CheckinDate, (DateTime)DetailRes.CheckOutDate, (int)DetailRes.HotelId, new List<int>(), (int)DetailRes.Adult, (int)DetailRes.Child + (int)DetailRes.Baby, new List<int>() { CHD[0] ?? -1, CHD[1] ?? -1, CHD[2] ?? -1, CHD[3] ?? -1, CHD[4] ?? -1, CHD[5] ?? -1 }, true, (int)DetailRes.RoomTypeId, 1, 0, (DateTime)DetailRes.BuySaleDate, DetailRes.SaleInvContractId ?? 0, 0, 0, PaxList, ResCustList, DetailRes.SaleInvContractId2 ?? 0, (DateTime)Orez.SatisTarihi, 0, (int)DetailRes.BoardId, (bool)stopbarEditItem2.EditValue, (bool)RelebarEditItem3.EditValue, (bool)qbarEditItem1.EditValue, false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, Destin, String.Empty, false, 0, 0, new List<int>(), 0, false, false, false, false, false);
                                                        break;
                                                    }
                                                    catch { }
                                                }
                                            }

                                            // SatisFiyat keeps the latest sale result, as
                                            // AlisFiyat keeps the latest buy result. The same
                                            // three notes are checked against the sale prices.
                                            if (control2.Count > 0)
                                            {
                                                SatisFiyat = control2;
                                                string kameralar2 = control2.Select(p => p.QuotaRemark).FirstOrDefault();
                                                if (!string.IsNullOrEmpty(kameralar2))
                                                {
                                                    if (!Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                                    {
                                                        Orez.ErrorMessage += "QUOTA AŞIMI,";
                                                        Aktarilmayanlar.Add(Orez);
                                                    }
                                                    if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                                    {
                                                        DetailRes.Quata = 3;
                                                    }
                                                }

                                                kameralar2 = control2.Select(p => p.ReleaseRemark).FirstOrDefault();
                                                if (!string.IsNullOrEmpty(kameralar2))
                                                {
                                                    if (!Orez.ErrorMessage.Contains("RELEASE AŞIMI,"))
                                                    {
                                                        Orez.ErrorMessage += "RELEASE AŞIMI,";
                                                        Aktarilmayanlar.Add(Orez);
                                                    }
                                                }

                                                kameralar2 = control2.Select(p => p.StopSaleRemark).FirstOrDefault();
                                                if (!string.IsNullOrEmpty(kameralar2))
                                                {
                                                    if (!Orez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
                                                    {
                                                        Orez.ErrorMessage += "STOP SALE AŞIMI,";
                                                        Aktarilmayanlar.Add(Orez);
                                                    }
                                                }
                                            }

                                            // Buy totals: daily details come from
                                            // ResDailyDetailAktar, called with the buy prices and
                                            // an empty sale list. BuyAmount is the sum of the
                                            // Normal amounts over all price entries. With
                                            // RoomNumber 2, a sum of 300 becomes 600, and each
                                            // daily amount is doubled too.
                                            if (control.Count > 0)
                                            {
                                                DetailRes.BuyBoardId = control[0].BoardId;
                                                List<BelteTix.Data.PriceList> satisFiyat = new List<BelteTix.Data.PriceList>();
                                                DetailRes.ResDailyDetails = new List<BelteTix.Data.ResDailyDetail>();
                                                // Each CHD entry is cast to short here, which throws
                                                // for a null slot, unlike the -1 sent to the
                                                // searches.
                                                DetailRes.ResDailyDetails = ResDailyDetailAktar((short)CHD[0], (short)CHD[1], (short)CHD[2], (short)CHD[3], (short)CHD[4], Orez, control, satisFiyat);
                                                DetailRes.ResDailyDetails.ForEach(p => p.ReservationDetail = DetailRes);
                                                DetailRes.ResDailyDetails.ForEach(p => p.ResDetailId = DetailRes.RecId);
                                                DetailRes.BuyAmount = 0;

                                                foreach (BelteTix.Data.PriceList price in control)
                                                {
                                                    DetailRes.BuyAmount = DetailRes.BuyAmount + price.Detail.Where(r => r.Extra == (byte)CalcDetailType.Normal).Sum(r => r.Amount);
                                                }

                                                DetailRes.PacketRemark = control[0].PacketRemark == null ? "" : control[0].PacketRemark;

                                                if (Orez.RoomNumber > 1)
                                                {
                                                    if (Samo)
                                                    {
                                                        DetailRes.BuyAmount = DetailRes.BuyAmount * Orez.RoomNumber.Value;
                                                        DetailRes.ResDailyDetails.ForEach(p => p.Amount = p.Amount * Orez.RoomNumber.Value);
                                                    }
                                                    else
                                                    {
                                                        DetailRes.BuyAmount = DetailRes.BuyAmount * Orez.RoomNumber.Value;
                                                        DetailRes.ResDailyDetails.ForEach(p => p.Amount = p.Amount * Orez.RoomNumber.Value);
                                                    }
                                                }
                                            }

                                            // Sale totals: ResDailyDetailAktar is called with the
                                            // two lists swapped, and each returned entry is marked
                                            // BuySale 1 and appended after the buy entries. Amount
                                            // is the Normal sum over the sale entries, multiplied
                                            // by RoomNumber when it is above 1.
                                            if (control2.Count > 0)
                                            {
                                                List<BelteTix.Data.PriceList> satisFiyat = new List<BelteTix.Data.PriceList>();
                                                List<BelteTix.Data.ResDailyDetail> ResDetList = new List<BelteTix.Data.ResDailyDetail>();
                                                ResDetList = ResDailyDetailAktar((short)CHD[0], (short)CHD[1], (short)CHD[2], (short)CHD[3], (short)CHD[4], Orez, satisFiyat, control2);

                                                foreach (BelteTix.Data.ResDailyDetail ss in ResDetList)
                                                {
                                                    ss.BuySale = 1;
                                                    DetailRes.ResDailyDetails.Add(ss);
                                                }

                                                DetailRes.ResDailyDetails.ForEach(p => p.ReservationDetail = DetailRes);
                                                DetailRes.ResDailyDetails.ForEach(p => p.ResDetailId = DetailRes.RecId);
                                                DetailRes.Amount = 0;
                                                foreach (BelteTix.Data.PriceList price in control2)
                                                {
                                                    DetailRes.Amount = DetailRes.Amount + price.Detail.Where(r => r.Extra == (byte)CalcDetailType.Normal).Sum(r => r.Amount);
                                                }
                                                DetailRes.SaleBoardId = control2[0].BoardId;
                                                DetailRes.SalePacketRemark = control2[0].PacketRemark == null ? "" : control2[0].PacketRemark;

                                                if (Samo)
                                                {
                                                    if (Orez.RoomNumber > 1)
                                                    {
                                                        DetailRes.Amount = DetailRes.Amount * (double)Orez.RoomNumber;
                                                        DetailRes.ResDailyDetails.ForEach(p => p.Amount = p.Amount * (double)Orez.RoomNumber);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Orez.RoomNumber > 1)
                                                    {
                                                        DetailRes.Amount = DetailRes.Amount * (double)Orez.RoomNumber;
                                                        DetailRes.ResDailyDetails.ForEach(p => p.Amount = p.Amount * (double)Orez.RoomNumber);
                                                    }
                                                }
                                            }

                                            // The board ids are taken again from the first buy and
                                            // sale price entries.
                                            if (control.Count > 0)
                                            {
                                                DetailRes.BuyBoardId = control[0].BoardId;
                                            }

                                            if (control2.Count > 0)
                                            {
                                                DetailRes.SaleBoardId = control2[0].BoardId;
                                            }

                                            // Adult prices: Mr and Mrs customers get the price of
                                            // the first Normal entry in the first price result's
                                            // PriceCustomer, set separately for buy and sale, or 0
                                            // when there is none. Grp customers get no per-person
                                            // price here.
                                            foreach (BelteTix.Data.ReservationDetailCustomer recds in DetailRes.ReservationDetailCustomers)
                                            {
                                                if (control.Count > 0)
                                                {
                                                    if (control[0].PriceCustomer != null)
                                                    {
                                                        if (control[0].PriceCustomer.Count > 0)
                                                        {
                                                            if (recds.Customer.Titler == "Mr" || recds.Customer.Titler == "Mrs")
                                                            {
                                                                if (control.Count >= 1)
                                                                {
                                                                    BelteTix.Data.CustomerPriceDetail BuyAmountNormal = control[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Normal).FirstOrDefault();
                                                                    BelteTix.Data.CustomerPriceDetail BuyPacketExt = control[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Normal).FirstOrDefault();
                                                                    if (BuyAmountNormal != null)
                                                                    {
                                                                        recds.BuyAmount = BuyAmountNormal.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        recds.BuyAmount = 0;
                                                                    }

                                                                    if (BuyPacketExt != null)
                                                                    {
                                                                        recds.BuyPacketExt = BuyPacketExt.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        recds.BuyPacketExt = 0;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                }

                                                if (control2.Count > 0)
                                                {
                                                    if (control2[0].PriceCustomer != null)
                                                    {
                                                        if (control2[0].PriceCustomer.Count > 0)
                                                        {
                                                            if (recds.Customer.Titler == "Mr" || recds.Customer.Titler == "Mrs")
                                                            {
                                                                if (control2.Count >= 1)
                                                                {
                                                                    BelteTix.Data.CustomerPriceDetail SaleAmountNormal = control2[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Normal).FirstOrDefault();
                                                                    BelteTix.Data.CustomerPriceDetail SalePacketExt = control2[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Normal).FirstOrDefault();
                                                                    if (SaleAmountNormal != null)
                                                                    {
                                                                        recds.SaleAmount = SaleAmountNormal.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        recds.SaleAmount = 0;
                                                                    }
                                                                    if (SalePacketExt != null)
                                                                    {
                                                                        recds.SalePacketExt = SalePacketExt.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        recds.SalePacketExt = 0;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                }



                                            }

                                            // Children and infants, youngest first, get the Child
                                            // entry matching their own Age. Without such an entry
                                            // the amount is 0.
                                            foreach (BelteTix.Data.ReservationDetailCustomer resaccs in DetailRes.ReservationDetailCustomers.ToList().Where(c => c.Customer.Titler == "Chd" || c.Customer.Titler == "Inf").OrderBy(p => p.Customer.Age).ToList())
                                            {
                                                if (control.Count > 0)
                                                {
                                                    if (control[0].PriceCustomer != null)
                                                    {
                                                        if (control[0].PriceCustomer.Count > 0)
                                                        {
                                                            if (resaccs.Customer.Titler == "Chd" || resaccs.Customer.Titler == "Inf")
                                                            {
                                                                if (control.Count >= 1)
                                                                {
                                                                    BelteTix.Data.CustomerPriceDetail BuyAmountNormal2 = control[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Child && p.Age == resaccs.Customer.Age).FirstOrDefault();
                                                                    BelteTix.Data.CustomerPriceDetail BuyPacketExt2 = control[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Child).FirstOrDefault();
                                                                    if (BuyAmountNormal2 != null)
                                                                    {
                                                                        resaccs.BuyAmount = BuyAmountNormal2.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        resaccs.BuyAmount = 0;
                                                                    }

                                                                    if (BuyPacketExt2 != null)
                                                                    {
                                                                        resaccs.BuyPacketExt = BuyPacketExt2.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        resaccs.BuyPacketExt = 0;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                if (control2.Count > 0)
                                                {
                                                    if (control2[0].PriceCustomer != null)
                                                    {
                                                        if (control2[0].PriceCustomer.Count > 0)
                                                        {
                                                            if (resaccs.Customer.Titler == "Chd" || resaccs.Customer.Titler == "Inf")
                                                            {
                                                                if (control2.Count >= 1)
                                                                {
                                                                    BelteTix.Data.CustomerPriceDetail SaleAmountNormal2 = control2[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Child && p.Age == resaccs.Customer.Age).FirstOrDefault();
                                                                    BelteTix.Data.CustomerPriceDetail SalePacketExt2 = control2[0].PriceCustomer.Where(p => p.Type == (byte)CustomerPriceType.Child && p.Age == resaccs.Customer.Age).FirstOrDefault();

                                                                    if (SaleAmountNormal2 != null)
                                                                    {
                                                                        resaccs.SaleAmount = SaleAmountNormal2.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        resaccs.SaleAmount = 0;
                                                                    }
                                                                    if (SalePacketExt2 != null)
                                                                    {
                                                                        resaccs.SalePacketExt = SalePacketExt2.Price;
                                                                    }
                                                                    else
                                                                    {
                                                                        resaccs.SalePacketExt = 0;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Only a fully built detail reaches this point: it is
                                            // added to the reservation, and its grid row is
                                            // unselected.
                                            TopRes.ReservationDetails.Add(DetailRes);
                                            gridView1.UnselectRow(RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo));
                                        }
                                        else
                                        {
                                            // No type 0 contract with SaleControl off: the row is
                                            // left out, and TopRes gets Remark H.
                                            TopRes.Remark = "H";
                                            Orez.ResInfo += "Alış Kontratı Bulunamadı";
                                            WriteText(Orez.VoucherNumber + "," + Orez.ResInfo);
                                            Aktarilmayanlar.Add(Orez);
                                        }
                                    }

                                    // Details are numbered 1, 2, 3 and so on in ReservationStatus
                                    // order. Every detail has status 1 and OrderBy is a stable
                                    // sort, so the numbers follow the order in which the rows were
                                    // built.
                                    short RoomCounter1 = 1;
                                    foreach (BelteTix.Data.ReservationDetail resdet in TopRes.ReservationDetails.OrderBy(c => c.ReservationStatus).ToList())
                                    {
                                        resdet.OrderNumber = RoomCounter1;
                                        RoomCounter1++;
                                    }

                                    NullAge(TopRes);
                                    sdd = TopRes.Voucher;
                                    returnMessage mess = new returnMessage();
                                    // kaydedildi becomes true only on a Normal reply and decides
                                    // whether TopRes is listed as transferred.
                                    bool kaydedildi = false;
                                    try
                                    {

                                        for (int count8 = 0; count8 < 3; count8++)
                                        {
                                            // New reservations are sent with both baby-free flags
                                            // off on every detail.
                                            if (TopRes.State == State.Added)
                                            {
                                                TopRes.ReservationDetails.ForEach(p => p.BuyBabyFree = false);
                                                TopRes.ReservationDetails.ForEach(p => p.SaleBabyFree = false);
                                            }

                                            // Authority comes from recr, or else from the first
                                            // AuthorityList entry whose FormName is Reservations,
                                            // and it is copied to every detail.
                                            if (recr.Authority == null)
                                            {
                                                TopRes.Authority = BelteTixMain.AuthorityList.Where(p => p.FormName == "Reservations").Select(s => s.RecId).FirstOrDefault();
                                            }
                                            else
                                            {
                                                TopRes.Authority = recr.Authority;
                                            }

                                            TopRes.ReservationDetails.ForEach(p => p.Authority = TopRes.Authority);

                                            // Before sending, detail customers lose their Customer
                                            // object and keep only CustomerId, and each
                                            // reservation customer's Customer loses its
                                            // ReservationCustomers list. As a result, the graph
                                            // passed to UpdateReservation holds the customer
                                            // objects only under TopRes.ReservationCustomers.
                                            foreach (BelteTix.Data.ReservationDetail u in TopRes.ReservationDetails)
                                            {
                                                foreach (BelteTix.Data.ReservationDetailCustomer r in u.ReservationDetailCustomers)
                                                {
                                                    r.Customer = null;
                                                }
                                            }

                                            foreach (BelteTix.Data.ReservationCustomer resCust in TopRes.ReservationCustomers)
                                            {
                                                if (resCust.Customer != null)
                                                {
                                                    resCust.Customer.ReservationCustomers = null;
                                                }
                                            }

                                            // UpdateReservation returns a returnMessage, and a
                                            // Normal ErrorType means the voucher was saved.
                                            mess = UpdateReservation(TopRes, TopRes.RecId);

                                            if (mess.ErrorType == (byte)ErrorType.Normal)
                                            {
                                                kaydedildi = true;
                                                break;
                                            }
                                            else
                                            {
                                                // On a non-Normal reply, every row of the voucher
                                                // gets the server message and goes to
                                                // AktarilmayanKayitlar.
                                                RezList.ForEach(p => p.ErrorMessage = mess.Message);
                                                AktarilmayanKayitlar.AddRange(RezList);
                                                break;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // If preparing or sending throws, the rows get whatever
                                        // message mess holds at that moment and are listed as not
                                        // transferred; the exception does not stop the remaining
                                        // vouchers.
                                        RezList.ForEach(p => p.ErrorMessage = mess.Message);
                                        AktarilmayanKayitlar.AddRange(RezList);
                                    }

                                    // The reservation is added to the transferred list only when the save
                                    // succeeded.
                                    if (kaydedildi)
                                        AktarilanKayitlar.Add(TopRes);
                                }
                            }

                            // After all vouchers are processed, the wait form is closed and the
                            // completion message is shown, even when some rows were left out.
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }

                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            if (Aktarilmayanlar.Count > 0)
                            {
                                // Before the export, the ErrorMessage of each left-out row is
                                // replaced with its first passenger's HotelName, which drops the
                                // notes collected above.
                                Aktarilmayanlar.ForEach(p => p.ErrorMessage = p.RezervasyonMusteri[0].HotelName);
                                AktarilmayanKayitlar.AddRange(Aktarilmayanlar);
                            }

                            // The Excel export runs only when some row was left out or
                            // HataliKayitlar has entries.
                            if (AktarilmayanKayitlar.Count > 0 || HataliKayitlar.Count > 0)
                            {
                                exporExcelAll(AktarilmayanKayitlar, HataliKayitlar);
                            }

                            // Counterpart of the UpdateTextName(..., true) call made at the start.
                            // It is reached only on this path, after a run that passed validation
                            // and had at least one voucher.
                            returnMessage EndMessage = BelteTixMain.rClient.UpdateTextName(FileName, false);
                            if (EndMessage.ErrorType != (byte)BelteTix.Framework.ErrorType.Normal)//hata varsa
                            {
                                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, EndMessage.Message + "hata 6"));
                            }
                        }


                    }
                }
            }
        }
    }
}
