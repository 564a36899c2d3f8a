/*
 * Builds spreadsheet exports of parsed text reservations and related reservation records, choosing
 * the layout from the form flags and recr.Type. When SLR or SummerNew is set, it first asks the
 * remote client whether each voucher is locked and marks hits in Remark3, which GetMessage later
 * turns into the MESAJ column. Grouped summary rows from the Samo path and from RezListe collect
 * in a separate list. That list is exported after the main sheet, or shown in a CalcDetailEdit
 * grid when recr.Type is 0. The region helpers resolve a subregion remark through the hotel,
 * region and subregion lists and return the exception message as text on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using BelteTix.Data;
using Sedna.Library;


namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// RezListe must be non-null because its Count is read on every call. IsTempData is checked
        /// first; otherwise Samo and recr.Type decide which main sheet is produced, if any.
        /// </summary>
        void exporExcelAll(List<TextRezervasyon> liste, List<BelteTix.Data.Reservation> RezListe)
        {
            // Collects deduplicated summary rows. It is exported or shown only in the non-temp
            // branch, after the main sheet.
            List<ExportExceller> excelList = new List<ExportExceller>();

            // Remark3 is cleared first so that only vouchers found locked in this pass carry
            // "Kilit". The progress bar maximum equals the row count, so one step per row fills it
            // exactly once.
            if (SLR || SummerNew)
            {
                liste.ForEach(c => c.Remark3 = "");
                DevExpress.XtraEditors.XtraMessageBox.Show("Mevcut Kayıtlarda Kilit Kontrolü Yapılacak Lütfen Bekleyiniz");
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Step = 1;
                progressBarControl1.Refresh();
                progressBarControl1.Reset();
                progressBarControl1.Properties.Maximum = liste.Count();
                progressBarControl1.Properties.Minimum = 0;
                for (int i = 0; i < liste.Count(); i++)
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Refresh();
                    progressBarControl1.Update();
                    // One remote call per row, with the voucher trimmed before lookup. A null
                    // VoucherNumber would throw here.
                    bool kilitVarmi = BelteTixMain.rClient.GetVoucherIsLockOrMatch(liste[i].VoucherNumber.Trim());
                    if (kilitVarmi)
                    {
                        liste[i].Remark3 = "Kilit";
                    }
                }
            }

            if (Samo)
            {
                if (liste.Count > 0)
                {
                    // Grouping on four fields collapses duplicates. For example, three rows with
                    // the same voucher, error, info and type become one summary row.
                    excelList.AddRange(liste.GroupBy(cl => new { cl.VoucherNumber, cl.ErrorMessage, cl.ResInfo, cl.Turu }).Select(g => new ExportExceller()
                    {
                        VoucherNumber = g.Key.VoucherNumber,
                        Turu = g.Key.Turu,
                        ErrorMessage = g.Key.ErrorMessage,
                        ResInfo = g.Key.ResInfo
                    }).ToList());
                }
            }

            // RezListe rows are skipped when recr.Type is 2. State is turned into text for Turu,
            // and Remark fills both ErrorMessage and ResInfo.
            if (RezListe.Count > 0 && recr.Type != 2)
            {
                excelList.AddRange(RezListe.GroupBy(cl => new { cl.Voucher, cl.Remark, cl.State }).Select(g => new ExportExceller()
                {
                    VoucherNumber = g.Key.Voucher,
                    Turu = g.Key.State.ToString(),
                    ErrorMessage = g.Key.Remark,
                    ResInfo = g.Key.Remark
                }).ToList());
            }

            // The temp-data path exports nine raw columns per row. It ignores excelList and leaves
            // Samo unchanged.
            if (IsTempData)
            {
                var data = liste.Select(cl => new
                {
                    cl.VoucherNumber,
                    cl.Turu,
                    cl.ErrorMessage,
                    cl.TextOperatorCode,
                    cl.ResInfo,
                    cl.CheckInDate,
                    cl.CheckOutDate,
                    cl.Adult,
                    cl.Child
                }).ToList();

                this.Cursor = Cursors.WaitCursor;
                ExportExcelTool.ExportDocument(this, data, "xls");
                this.Cursor = Cursors.Default;
            }
            else
            {
                if (!Samo)
                {
                    if (recr.Type == 2)
                    {
                        List<TextRezervasyonMusteri> muslist = new List<TextRezervasyonMusteri>();
                        // Flattens every reservation's customers into one list so the sheet has
                        // one row per guest.
                        liste.ForEach(c => muslist.AddRange(c.RezervasyonMusteri));
                        muslist.ForEach(c => c.TextRezervasyon1 = new TextRezervasyon());
                        // Links each customer back to its reservation by GroupNo equal to GroupId.
                        // A negative GroupId gets an empty reservation, so its reservation columns
                        // come out blank.
                        muslist.ForEach(c => c.TextRezervasyon1 = c.GroupId >= 0
                                ? liste.FirstOrDefault(f => f.GroupNo == c.GroupId)
                                : new TextRezervasyon());
                        // The hotel name is looked up by the customer's CrossHotelId and is empty
                        // when no hotel matches. Rows are sorted by voucher, then check-in, then
                        // check-out.
                        var excel = muslist.Select(cl => new
                        {
                            TURU = cl.TextRezervasyon1.Turu,
                            OPSIYON = cl.TextRezervasyon1.Opsiyonlu == 1 ? "Opsiyon" : "",
                            VOUCHER = cl.TextRezervasyon1.VoucherNumber,
                            GIRIS = cl.TextRezervasyon1.CheckInDate,
                            CIKIS = cl.TextRezervasyon1.CheckOutDate,
                            TITLE = cl.Titler,
                            ADI = cl.FirstName,
                            SOYADI = cl.LastName,
                            OTEL = BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.CrossHotelId) != null ? BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.CrossHotelId).HotelName : "",
                            ODA_TICKODU = (cl.RoomType),
                            ODA_NO = cl.TextRezervasyon1.RoomNumber,
                            YETISKIN = cl.TextRezervasyon1.Adult,
                            COCUK = cl.TextRezervasyon1.Child,
                            BEBE = cl.TextRezervasyon1.Baby,
                            ERROR = cl.TextRezervasyon1.ErrorMessage,
                            BKNOTU = cl.TextRezervasyon1.ResInfo,
                        }).ToList().OrderBy(o => o.VOUCHER).ThenBy(f => f.GIRIS).ThenBy(y => y.CIKIS).ToList();
                        // Rows whose type is "Değişiklik" are dropped after sorting, so the
                        // remaining order is kept.
                        excel.RemoveAll(c => c.TURU == "Değişiklik");
                        this.Cursor = Cursors.WaitCursor;
                        ExportExcelTool.ExportDocument(this, excel, "xls");
                        this.Cursor = Cursors.Default;
                        // Returning early loses nothing from excelList. Samo is false on this
                        // path, so no Samo rows were added, and recr.Type 2 skipped the RezListe
                        // rows, so the list is empty.
                        return;
                    }
                    else if (recr.Type != 22)
                    {
                        // Any reservation whose VoucherRemark contains the fixed phrase gets that
                        // remark copied into ResInfo, so it shows in the BKNOTU column.
                        foreach (TextRezervasyon cl in liste)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(cl.VoucherRemark))
                                {
                                    if (cl.VoucherRemark.Contains("Diese Buchung beinhaltet keinen Transfer"))
                                    {
                                        cl.ResInfo = cl.VoucherRemark;
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                        // One row per reservation. Hotel, board, flight and room-type columns are
                        // read from the first customer, so each reservation needs at least one
                        // entry in RezervasyonMusteri. ODATIPI is filled only when that customer's
                        // Transfer is empty.
                        var excel = liste.Select(cl => new
                        {
                            MESAJ = GetMessage(cl.Remark3, cl.ErrorMessage),
                            VOUCHER = cl.VoucherNumber,
                            ERROR = cl.ErrorMessage,
                            BKNOTU = cl.ResInfo,
                            STATE = cl.Turu,
                            CI = cl.CheckInDate,
                            CO = cl.CheckOutDate,
                            MUSTERI = GetCustomers(cl.RezervasyonMusteri),
                            OTEL_TICKODU = BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossHotelId) != null ? BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossHotelId).HotelCode : "",
                            OTEL = BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossHotelId) != null ? BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossHotelId).HotelName : "",
                            BOLGE = bolgebul2(cl),
                            PANSIYON = BelteTixMain.BoardList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossBoardId) != null ? BelteTixMain.BoardList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossBoardId).Code : "",
                            OHAKODU = cl.RezervasyonMusteri[0].GidisHavaalaniKodu,
                            OUCAKKODU = cl.RezervasyonMusteri[0].GidisUcakKodu,
                            ODATARIHI = cl.RezervasyonMusteri[0].GidisUcusTarihi,
                            DHAKODU = cl.RezervasyonMusteri[0].DonusHavaalaniKodu,
                            DUCAKKODU = cl.RezervasyonMusteri[0].DonusUcagiKodu,
                            DDATARIHI = cl.RezervasyonMusteri[0].DonusUcusTarihi,
                            ODATIPI = string.IsNullOrEmpty(cl.RezervasyonMusteri[0].Transfer) ? (HotelRoomTypeList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossRoomTypeId) != null ? HotelRoomTypeList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossRoomTypeId).Remark : "") : "",
                            ODA = cl.RoomNumber,
                            SATISTARIHI = cl.SatisTarihi,
                            YETISKIN = cl.Adult,
                            COCUK = cl.Child,
                            BEBE = cl.Baby,
                            OPSIYON = cl.Opsiyonlu == 1 ? "O" : ""
                        }).ToList().OrderBy(o => o.VOUCHER).ThenBy(f => f.CI).ThenBy(y => y.CO).ToList();

                        // recr.Type 0 opens the rows in a CalcDetailEdit grid owned by this form
                        // instead of writing a file.
                        if (recr.Type != 0)
                        {
                            ExportExcelTool.ExportDocument(this, excel, "xls");

                        }
                        else
                        {
                            CalcDetailEdit frm = new CalcDetailEdit();
                            frm.loadGrid = true;
                            frm.Owner = this;
                            frm.Show(excel, false);
                        }
                    }
                }

                // Cleared so a later call does not add Samo summary rows again unless the flag is
                // set anew.
                Samo = false;

                // The summary list comes out as a second output after any main sheet, using the
                // same recr.Type 0 grid rule.
                if (excelList.Count > 0)
                {
                    if (recr.Type != 0)
                    {
                        ExportExcelTool.ExportDocument(this, excelList, "xls");
                    }
                    else
                    {
                        CalcDetailEdit frm = new CalcDetailEdit();
                        frm.loadGrid = true;
                        frm.Owner = this;
                        frm.Show(excelList, false);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the chain from the first customer's hotel to its region, then to that region's
        /// subregion Remark. A missing hotel, region or subregion, or an empty customer list,
        /// throws. The exception is caught and its message becomes the BOLGE cell text.
        /// </summary>
        private static string bolgebul2(TextRezervasyon cl)
        {
            string bolge = "";
            try
            {
                bolge = BelteTixMain.SubregionList.FirstOrDefault(h => h.RecId == BelteTixMain.regionList.FirstOrDefault(g => g.RecId == BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.RezervasyonMusteri[0].CrossHotelId).Region).SubRegionId).Remark;
            }
            catch (Exception ex)
            {
                bolge = ex.Message;
            }
            return bolge;

        }
        /// <summary>
        /// Same lookup chain as bolgebul2, but it starts from a single customer's CrossHotelId
        /// instead of a reservation's first customer.
        /// </summary>
        private static string bolgebul(TextRezervasyonMusteri cl)
        {
            string bolge = "";
            try
            {
                bolge = BelteTixMain.SubregionList.FirstOrDefault(h => h.RecId == BelteTixMain.regionList.FirstOrDefault(g => g.RecId == BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == cl.CrossHotelId).Region).SubRegionId).Remark;
            }
            catch (Exception ex)
            {
                bolge = ex.Message;
            }

            return bolge;

        }


        /// <summary>
        /// Returns the first non-empty of the remark, "Kilit" or "Fatura Kapama", otherwise an
        /// empty string. For example, an empty remark with the error "x Fatura Kapama" gives
        /// "Fatura Kapama". "Kilit" is checked first, so an error containing both gives "Kilit".
        /// </summary>
        private string GetMessage(string voucherRemark, string error)
        {
            string message = "";
            if (!string.IsNullOrEmpty(voucherRemark))
            {
                message = voucherRemark;
                return message;
            }
            else
            {
                if (!string.IsNullOrEmpty(error))
                {
                    if (error.Contains("Kilit"))
                    {
                        message = "Kilit";
                        return message;
                    }
                    else if (error.Contains("Fatura Kapama"))
                    {
                        message = "Fatura Kapama";
                        return message;
                    }
                }
                return message;
            }
        }
    }
}
