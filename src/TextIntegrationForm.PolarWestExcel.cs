/*
 * Builds riList, the reservation import rows, from the second worksheet of the Excel workbook at
 * recr.FilePath, with one row per guest. Column A is read row by row as a tag. A "Hotel Name" row
 * sets the hotel, stay and flight texts, a "Booking ref" row sets the voucher, sale date and
 * operator code, and a "Room" row starts a room whose guests sit below it in column C. These
 * values stay in locals and are copied into every guest read until the next tag of the same kind
 * replaces them, so a booking's hotel row must come before its rooms. Five empty A cells in a row
 * end the read, close the workbook and quit Excel.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        /// <summary>
        /// riList is replaced by a new list at the start of each call, and each guest read is
        /// appended to it.
        /// </summary>
        public void PolarWestExcelRead(string fileName)
        {
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWorkbook;

            xlWorkbook = xlApp.Workbooks.Add(true);
            xlWorkbook.Close(false);
            // Opened read-only. The workbook added on the line before is closed and replaced
            // here, so only this one is read.
            xlWorkbook = xlApp.Workbooks.Open(recr.FilePath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);
            // Excel numbers worksheets from 1, so index 2 is the second sheet.
            Excel.Worksheet xlWorksheet = (Excel.Worksheet)xlWorkbook.Worksheets[2];

            riList = new List<ReservationImport>();
            ReservationImport riNew = new ReservationImport();

            // Excel rows are numbered from 1. Each branch below moves Row on, and c counts empty A
            // cells in a row.
            int Row = 1;
            int SiraNo = 0;
            int c = 0;
            int OdaSayisi = 0;
            int OdadakiKacinciKisi = 0;
            string tempOtelKodu = "";
            string CheckInCheckOut = "";
            string Ucuslar = "";
            string UcuslarDonus = "";
            string[] TempBilgiler = new string[0];
            string BookingRef = "";
            string CheckForRoom = "";
            while (true)
            {
                // An empty A cell counts towards the end of the read, and a non-empty one resets
                // the count, so gaps of up to four rows inside the sheet are stepped over.
                if (String.IsNullOrEmpty(Convert.ToString((xlWorksheet.Range["A" + Row.ToString(), "A" + Row.ToString()].Value2))))
                {
                    c += 1;
                    Row += 1;
                    if (c == 5)
                    {
                        // Every guest is already added inside the room loop, so riNew is added here
                        // only if it holds a voucher number and is not in the list yet.
                        if (!String.IsNullOrEmpty(riNew.VoucherNumber) && !riList.Contains(riNew))
                        {
                            riList.Add(riNew);
                        }
                        xlWorkbook.Close(false);
                        xlApp.Quit();
                        return;
                    }
                }
                else
                {
                    c = 0;
                    if (Convert.ToString((xlWorksheet.Range["A" + Row.ToString(), "A" + Row.ToString()].Value2)) == "Hotel Name")
                    {
                        // The hotel code is in B of this row. The stay text is one row above it,
                        // and the outbound and return flight texts are two rows below it, in B and
                        // D.
                        tempOtelKodu = Convert.ToString((xlWorksheet.Range["B" + Row.ToString(), "B" + Row.ToString()].Value2));
                        CheckInCheckOut = Convert.ToString((xlWorksheet.Range["B" + (Row - 1).ToString(), "B" + (Row - 1).ToString()].Value2));
                        Ucuslar = Convert.ToString((xlWorksheet.Range["B" + (Row + 2).ToString(), "B" + (Row + 2).ToString()].Value2));
                        UcuslarDonus = Convert.ToString((xlWorksheet.Range["D" + (Row + 2).ToString(), "D" + (Row + 2).ToString()].Value2));
                        Row += 1;
                    }
                    else if (Convert.ToString((xlWorksheet.Range["A" + Row.ToString(), "A" + Row.ToString()].Value2)) == "Booking ref")
                    {
                        // The Booking ref text is split on '/': part 0 is the voucher number, part
                        // 1 the sale date and part 2 the operator code, and all three are used for
                        // the guests that follow. OdaSayisi restarts at 0, so rooms are numbered
                        // from 1 within each booking.
                        TempBilgiler = Convert.ToString((xlWorksheet.Range["B" + Row.ToString(), "B" + Row.ToString()].Value2)).Split('/');
                        OdaSayisi = 0;
                        Row += 1;
                    }
                    else
                    {
                        if (Convert.ToString((xlWorksheet.Range["A" + Row.ToString(), "A" + Row.ToString()].Value2)) == "Room")
                        {
                            // The room's stay text is on the row below the Room tag, and check-in
                            // and check-out are parsed from it for each guest. The room type is
                            // read from B on the Room row and the board type from B two rows down.
                            CheckForRoom = Convert.ToString((xlWorksheet.Range["B" + (Row + 1).ToString(), "B" + (Row + 1).ToString()].Value2));
                            OdaSayisi += 1;
                            OdadakiKacinciKisi = 0;
                            // Guests are read from column C on rows Row+1 up to Row+29. The loop
                            // stops at the first empty C cell and moves Row on to it.
                            for (int i = 1; i < 30; i++)
                            {
                                if (!String.IsNullOrEmpty(Convert.ToString((xlWorksheet.Range["C" + (Row + i).ToString(), "C" + (Row + i).ToString()].Value2))))
                                {
                                    // SiraNo runs over the whole file, while OdadakiKacinciKisi
                                    // counts guests from 1 within this room.
                                    riNew = new ReservationImport();
                                    riNew.SiraNo = SiraNo;
                                    SiraNo += 1;
                                    riNew.OdaSayisi = OdaSayisi;
                                    riNew.VoucherNumber = TempBilgiler[0];
                                    riNew.OpPansiyonTipi = Convert.ToString((xlWorksheet.Range["B" + Row.ToString(), "B" + Row.ToString()].Value2));
                                    riNew.OpOtelKodu = tempOtelKodu.Trim();
                                    riNew.OpPansiyonTipi = Convert.ToString((xlWorksheet.Range["B" + (Row + 2).ToString(), "B" + (Row + 2).ToString()].Value2)).Trim();
                                    riNew.OpOdaTipi = Convert.ToString((xlWorksheet.Range["B" + Row.ToString(), "B" + Row.ToString()].Value2)).Trim();
                                    string tempIsim = (Convert.ToString((xlWorksheet.Range["C" + (Row + i).ToString(), "C" + (Row + i).ToString()].Value2)));
                                    // The letter right after '(' in the name gives the title: M
                                    // gives Mr, F Mrs, C Chd and I Inf. Any other letter leaves
                                    // Unvan unset.
                                    if (tempIsim.Substring(tempIsim.IndexOf("(") + 1, 1) == "M")
                                        riNew.Unvan = "Mr";
                                    if (tempIsim.Substring(tempIsim.IndexOf("(") + 1, 1) == "F")
                                        riNew.Unvan = "Mrs";
                                    if (tempIsim.Substring(tempIsim.IndexOf("(") + 1, 1) == "C")
                                        riNew.Unvan = "Chd";
                                    if (tempIsim.Substring(tempIsim.IndexOf("(") + 1, 1) == "I")
                                        riNew.Unvan = "Inf";
                                    // The name is split at the first space and at '('. For "Anna
                                    // Berg (F)" the space is at index 4 and '(' at 10, so Adi is
                                    // "Anna" and Soyadi is the five characters from index 5, "Berg
                                    // ", trimmed to "Berg".
                                    riNew.Adi = tempIsim.Substring(0, tempIsim.IndexOf(" ")).Trim();
                                    riNew.Soyadi = tempIsim.Substring(tempIsim.IndexOf(" ") + 1, tempIsim.IndexOf("(") - (tempIsim.IndexOf(" ") + 1)).Trim();
                                    // An empty E cell counts as age 0.
                                    riNew.Yasi = Convert.ToInt32(String.IsNullOrEmpty(Convert.ToString((xlWorksheet.Range["E" + (Row + i).ToString(), "E" + (Row + i).ToString()].Value2))) ? "0" : Convert.ToString((xlWorksheet.Range["E" + (Row + i).ToString(), "E" + (Row + i).ToString()].Value2)));
                                    OdadakiKacinciKisi += 1;
                                    riNew.OdadakiKacinciKisi = OdadakiKacinciKisi;
                                    try
                                    {
                                        // A sale date that does not parse is left unset, and the
                                        // guest is still added.
                                        riNew.SatisTarihi = Convert.ToDateTime(TempBilgiler[1]);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // Check-in is the text before the first '/' of the stay
                                        // text.
                                        riNew.CheckInDate = Convert.ToDateTime(CheckForRoom.Substring(0, CheckForRoom.IndexOf("/")));
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // Takes the text after '/' and reads the digits
                                        // before 'n' as the night count. For "10.06.2019/7n ..."
                                        // the text is "7n ..." and check-out is check-in plus 7
                                        // days. Text without a number before 'n' throws and is
                                        // swallowed.
                                        string tempCheckOut = CheckForRoom.Substring(CheckForRoom.IndexOf("/") + 1);
                                        string tempSayi = tempCheckOut.Substring(0, tempCheckOut.IndexOf("n"));
                                        int GeceSayisi = Convert.ToInt32(tempSayi);
                                        riNew.CheckOutDate = Convert.ToDateTime(riNew.CheckInDate).AddDays(Convert.ToInt32(tempCheckOut.Substring(0, tempCheckOut.IndexOf("n"))));
                                        riNew.GecelemeSayisi = GecelemeBul((DateTime)riNew.CheckInDate, (DateTime)riNew.CheckOutDate);
                                    }
                                    catch
                                    {
                                    }

                                    // With an age, BirthDate is the check-in day minus the whole
                                    // years, so age 7 gives the same day seven years earlier. With
                                    // age 0 no birth date is set.
                                    if (riNew.Yasi > 0)
                                    {
                                        riNew.BirthDate = BelteTixMain.BirtDateCalc((DateTime)riNew.CheckInDate, Convert.ToDouble(riNew.Yasi));
                                    }

                                    riNew.TextOperatorCode = TempBilgiler[2];
                                    riNew.OperatorId = 0;
                                    // The trimmed operator code from the booking ref is matched to
                                    // an operator's Code3. With no match, OperatorId stays 0 and
                                    // OperatorCode is not set.
                                    var firstOperator = BelteTixMain.operatorList.FirstOrDefault(op => op.Code3 == riNew.TextOperatorCode.Trim());
                                    if (firstOperator != null)
                                    {
                                        riNew.OperatorId = firstOperator.RecId;
                                        riNew.OperatorCode = firstOperator.OperatorCode;
                                    }
                                    riNew.Passive = false;
                                    riNew.CancelReservation = false;
                                    riNew.Turu = "Yeni";
                                    riNew.ImportType = "Yeni";
                                    // Flight fields are filled only when the outbound text does
                                    // not begin with "Accom". Otherwise they keep their defaults.
                                    if (Ucuslar.Substring(0, 5) != "Accom")
                                    {
                                        riNew.Transfer = "";
                                        riNew.TrType = "";
                                        // Both flight texts are cut by position: airports at
                                        // characters 0–2 and 4–6, flight code at 8–12, the date in
                                        // the 11 characters starting 17 from the end, and the
                                        // outbound time in the last 5. For a 40-character text,
                                        // the date is characters 23–33 and the time 35–39.
                                        riNew.GidisUcakKodu = Ucuslar.Substring(8, 5);
                                        riNew.GidisUcusTarihi = Convert.ToDateTime(Ucuslar.Substring(Ucuslar.Length - 17, 11));
                                        riNew.DonusUcusTarihi = Convert.ToDateTime(UcuslarDonus.Substring(UcuslarDonus.Length - 17, 11));
                                        riNew.GidisUcusSaati = Ucuslar.Substring(Ucuslar.Length - 5, 5);
                                        riNew.DonusUcagiKodu = UcuslarDonus.Substring(8, 5);
                                        riNew.GidisHavaalaniKodu = Ucuslar.Substring(0, 3);
                                        riNew.varisHavaalaniKodu = Ucuslar.Substring(4, 3);
                                        riNew.KalkisHavaalani = UcuslarDonus.Substring(0, 3);
                                        riNew.DonusHavaalaniKodu = UcuslarDonus.Substring(4, 3);
                                    }
                                    riNew.Opsiyonlu = 0;
                                    // Each guest is added as soon as it is read, so after this
                                    // line riNew holds the last guest added.
                                    riList.Add(riNew);
                                }
                                else
                                {
                                    // With the empty C cell at Row+i, Row moves by i-1 here and by
                                    // one more below, which lands on that empty row. For two
                                    // guests (i = 3), Row ends up three rows on.
                                    Row += i - 1;
                                    break;
                                }
                            }
                        }
                        // This also steps past a row whose A value is not one of the three tags.
                        Row += 1;
                    }
                }
            }
        }
    }
}
