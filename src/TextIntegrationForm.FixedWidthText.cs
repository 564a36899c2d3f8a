/*
 * Turns a fixed-width reservation text file into ReservationImport records in riList and collects
 * free-text remark lines in Remarks, keyed by voucher. It first tries a format-specific reader
 * chosen by recr.Type and returns if that reader filled riList. Otherwise, unless the file is a
 * spreadsheet or CSV, it slices each data line at fixed column offsets and collects problems as
 * text in ErrorMessage and DontRecordMessage. After all lines are read, each collected remark is
 * appended to the VoucherRemark of the records with its voucher. AddError and WriteText append
 * comma-separated lines to a log file named after TextAdi.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.Globalization;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Works on shared form state: it reads recr and opr, adds to riList and Remarks, sets SLR,
        /// and drives both progress bars. riList is checked here but never cleared, so records
        /// already in it make the method return before the fixed-width parse.
        /// </summary>
        private void GercekSatirlariOku(string filePath)
        {
            // Types 5 and 40 go to ReadGermanyText, 10 to Renlator_Standart and 11 to
            // ReadSummerText. If the chosen reader leaves riList empty, control falls through to
            // the fixed-column parse below.
            if (recr.Type == 5 || recr.Type == 40)
            {
                ReadGermanyText(filePath);
                if (riList.Count > 0)
                    return;
            }
            if (recr.Type == 10)
            {
                Renlator_Standart(filePath);
                if (riList.Count > 0)
                    return;
            }
            if (recr.Type == 11)
            {
                ReadSummerText(filePath);
                if (riList.Count > 0)
                    return;
            }
            // Spreadsheet and CSV files are not handled here. Both the ".xls" and ".csv" checks
            // ignore case.
            if (filePath.ToLower().Contains(".xls")) return;
            if (filePath.ToLower().Contains(".csv")) return;
            // SLR is set as soon as the file is not a spreadsheet or CSV, even if the file then
            // proves missing or riList already holds records.
            SLR = true;
            if (!File.Exists(filePath))
            {
                return;
            }
                if (riList.Count > 0)
                return;
            // imp supplies conditionStartPos and conditionLength: the column window whose
            // blankness separates remark lines from reservation lines.
            ImportCondition imp = new ImportCondition();
            using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding("iso-8859-9")))
            {
                string line = string.Empty;
                int sirano = 0;
                // A second reader loads the whole file only to size the progress bar: character
                // count divided by 195, the full record width. Line breaks are counted too, so 100
                // records of 195 characters plus CRLF (19,700 characters) give a maximum of 101.
                StreamReader reader1 = new StreamReader(filePath, Encoding.GetEncoding("iso-8859-9"));
                string allLines = reader1.ReadToEnd();
                reader1.Close();
                reader1.Dispose();
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = allLines.Count() / 195;
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Visible = true;
                while ((line = reader.ReadLine()) != null)
                {
                    progressBarControl1.Update();
                    progressBarControl1.PerformStep();
                    string vn = "";
                    // Empty lines are skipped. Any other line must reach the end of the condition
                    // window, or Substring throws ArgumentOutOfRangeException.
                    if (line.Length > 0)
                        vn = line.Substring(imp.conditionStartPos, imp.conditionLength);
                    else
                        continue; 

                    // A blank condition window marks a remark line, which belongs to the most
                    // recently added reservation. riList.Last() throws InvalidOperationException
                    // if no reservation line has come before it.
                    if (string.IsNullOrWhiteSpace(vn) || string.IsNullOrEmpty(vn))
                    {
                        if (line.Length >= 4)
                        {
                            // The text from column 4 on is trimmed, followed by a space, and
                            // appended to the first remark with that voucher, or starts a new one.
                            // Several remark lines under one reservation therefore join into one
                            // space-separated string.
                            var xxx = Remarks.Where(p => p.Voucher == riList.Last().VoucherNumber).FirstOrDefault();
                            if (xxx != null)
                            {
                                var add = Remarks[Remarks.FindIndex(p => p.Voucher == riList.Last().VoucherNumber)];
                                add.Remark += line.Substring(4).Trim() + " ";
                            }
                            else
                            {
                                MyRemark mr = new MyRemark()
                                {
                                    Remark = line.Substring(4).Trim() + " ",
                                    Voucher = riList.Last().VoucherNumber
                                };
                                Remarks.Add(mr);
                            }
                            continue;
                        }
                    }
                    // A blank-window line shorter than 4 characters gets here and is dropped by
                    // the check below, so it adds neither a remark nor a record.
                    vn = line.Substring(imp.conditionStartPos, imp.conditionLength);
                    if (!string.IsNullOrWhiteSpace(vn) && !string.IsNullOrEmpty(vn))
                    {

                        ReservationImport rl = new ReservationImport();

                        // Columns 0–6 hold the voucher and 7–11 the title. The replacements run in
                        // order and "G" is replaced last, so a bare "G" becomes "Mr"; none of the
                        // earlier results contain a G.
                        if (line.Length >= 195)
                        {
                            rl.ErrorMessage = string.Empty;
                            rl.ResInfo = string.Empty;
                            rl.VoucherNumber = line.Substring(0, 7).Trim();

                            rl.Unvan = line.Substring(7, 5).Trim();
                            rl.Turu = "Yeni";

                            rl.Unvan = rl.Unvan.Replace("FRAU", "Mrs");

                            rl.Unvan = rl.Unvan.Replace("HERR", "Mr");
                            rl.Unvan = rl.Unvan.Replace("INF.", "Inf");
                            rl.Unvan = rl.Unvan.Replace("KIND", "Chd");
                            rl.Unvan = rl.Unvan.Replace("G", "Mr");

                            rl.ErrorMessage += (string.IsNullOrEmpty(rl.VoucherNumber) ? "Voucher No hatalı veya belirsiz" + Environment.NewLine : string.Empty);
                            rl.ErrorMessage += (string.IsNullOrEmpty(rl.Unvan) ? "Unvan No hatalı veya belirsiz" + Environment.NewLine : string.Empty);
                        }
                        int virgul;
                        
                        if (line.Length >= 195)
                        {
                            // The surname runs from column 12 up to the first comma, and cw is its
                            // width. With the comma at index 20, cw is 8 and the surname is
                            // columns 12–19. Without a comma after column 12, cw stays 0 and
                            // Soyadi is left unset, which adds the surname error.
                            virgul = line.IndexOf(',');
                            int cw = 0;
                            if (virgul > 12)
                            {
                                cw = virgul - 12;
                                rl.Soyadi = line.Substring(12, cw).Trim();
                                if (string.IsNullOrEmpty(rl.Soyadi)) { rl.Soyadi = "NO NAME"; }
                            }


                            rl.ErrorMessage += (string.IsNullOrEmpty(rl.Soyadi) ? "Soyadı No hatalı veya belirsiz" + Environment.NewLine : string.Empty);

                            // The first name starts two columns past the comma, skipping the comma
                            // and the character after it, and ends before column 39. With the
                            // comma at 20: start 22, length 17, so columns 22–38. With cw 0: start
                            // 14, length 25.
                            int baslangic = 13 + cw + 1;
                            int length = 39 - baslangic;
                            if (line.Length >= 42)
                            {
                                rl.Adi = line.Substring(baslangic, length).Trim();
                                if (string.IsNullOrEmpty(rl.Adi)) { rl.Adi = "NO NAME"; }
                            }
                            else
                            {
                                rl.ErrorMessage += "Adı No hatalı veya belirsiz";
                                continue;
                            }
                            rl.ErrorMessage += (string.IsNullOrEmpty(rl.Adi) ? "Adı No hatalı veya belirsiz" + Environment.NewLine : string.Empty);
                        }
                        string xcd = "";
                        // Age is columns 39–40 and is read whenever the line reaches column 40. A
                        // blank age sets 0 and adds an error, while a non-blank value that fails
                        // IsNumeric leaves Yasi untouched with no message.
                        if (line.Length >= 41)
                            xcd = line.Substring(39, 2).Trim();

                        if (!string.IsNullOrEmpty(xcd))
                        {
                            if (xcd.IsNumeric())
                            {
                                rl.Yasi = Convert.ToInt32(xcd);


                            }
                        }
                        else
                        {

                            rl.Yasi = 0;
                            rl.ErrorMessage = rl.ErrorMessage + "Yaşı hatalı veya belirsiz" + Environment.NewLine;
                        }
                        if (line.Length >= 195)
                        {
                            // The hotel code is columns 42–49 and board is 57–61. TrType (50–52)
                            // and room type (50–56) overlap, so TrType is the first three
                            // characters of the room type field.
                            rl.OpOtelKodu = line.Substring(42, 8).Trim();
                            rl.TrType = line.Substring(50, 3).Trim();
                            rl.ErrorMessage += (string.IsNullOrEmpty(rl.OpOtelKodu) ? "Otel kodu hatalı veya belirsiz" + Environment.NewLine : string.Empty);

                            rl.OpOdaTipi = line.Substring(50, 7).Trim();
                            rl.ErrorMessage += (string.IsNullOrEmpty(rl.OpOdaTipi) ? "Oda tipi hatalı veya belirsiz" + Environment.NewLine : string.Empty);

                            rl.OpPansiyonTipi = line.Substring(57, 5).Trim();
                            rl.ErrorMessage += (string.IsNullOrEmpty(rl.OpPansiyonTipi) ? "Pansiyon tipi hatalı veya belirsiz" + Environment.NewLine : string.Empty);
                        }
                        if (line.Length >= 195)
                        {
                            // Check-in is columns 62–69, and check-out below is 74–81. "--.--.--"
                            // stands for no date and becomes 1900-01-01. Any other value must
                            // match dd.MM.yy under the current culture, or the date is null and an
                            // error is added.
                            string gd = line.Substring(62, 8).Trim();
                            if (gd == "--.--.--")
                                rl.CheckInDate = new DateTime(1900, 1, 1);
                            else
                            {
                                if (DateTime.TryParseExact(gd, "dd.MM.yy", null, DateTimeStyles.None, out DateTime ddd))
                                    rl.CheckInDate = ddd;
                                else
                                {
                                    rl.ErrorMessage = rl.ErrorMessage + "Chek In tarihi hatalı" + Environment.NewLine;
                                    rl.CheckInDate = null;
                                }
                            }
                        }
                        if (line.Length >= 195)
                        {
                            string ci = line.Substring(74, 8).Trim();
                            if (ci == "--.--.--")
                                rl.CheckOutDate = new DateTime(1900, 1, 1);
                            else
                            {
                                if (DateTime.TryParseExact(ci, "dd.MM.yy", null, DateTimeStyles.None, out DateTime res))
                                    rl.CheckOutDate = res;
                                else
                                {
                                    rl.ErrorMessage = rl.ErrorMessage + "Chek out tarihi hatalı" + Environment.NewLine;
                                    rl.CheckOutDate = null;
                                }

                            }
                        }

                        if (line.Length >= 195)
                        {
                            // Nights are columns 84–86. A non-numeric value adds its message only
                            // while GecelemeSayisi is 0.
                            string tmpgece = line.Substring(84, 3).Trim();
                            if (tmpgece.IsNumeric())
                            {
                                rl.GecelemeSayisi = Convert.ToInt32(tmpgece);
                            }
                            else
                            {
                                rl.ErrorMessage += (rl.GecelemeSayisi == 0 ? "Geceleme sayısı hatalı veya belirsiz" + Environment.NewLine : string.Empty);
                            }
                            // The outbound flight code is columns 90–96 and its date 101–108.
                            // Messages starting with " ve" ("and") are joined to earlier text
                            // without a line break.
                            rl.GidisUcakKodu = line.Substring(90, 7).Trim();
                            string xx = line.Substring(101, 8).Trim();
                            if (DateTime.TryParseExact(xx, "dd.MM.yy", null, DateTimeStyles.None, out DateTime cc))
                            {
                                rl.GidisUcusTarihi = cc;
                            }
                            else
                            {
                                rl.ErrorMessage += " ve Gidiş uçuş tarihi hatalı";
                                rl.GidisUcusTarihi = null;
                            }
                        }
                        if (line.Length >= 195)
                        {
                            // Departure and arrival times are columns 110–114 and 117–121, and
                            // airports are 125–130, 131–136 and 137–141. An "O" in column 142
                            // marks an optional booking as 1.
                            rl.GidisUcusSaati = line.Substring(110, 5).Trim();
                            rl.VarisUcusSaati = line.Substring(117, 5).Trim();
                            rl.GidisHavaalaniKodu = line.Substring(125, 6).Trim();
                            rl.varisHavaalaniKodu = line.Substring(131, 6).Trim();
                            rl.DonusHavaalaniKodu = line.Substring(137, 5).Trim();
                            rl.Opsiyonlu = line.Substring(142, 1).Trim() == "O" ? 1 : 0;
                        }
                        if (line.Length >= 195)
                        {
                            // The room count is columns 146–147 and falls back to 0 when not
                            // numeric.
                            string odasayisitmp = line.Substring(146, 2).Trim();
                            if (odasayisitmp.IsNumeric())
                            {
                                rl.OdaSayisi = (!string.IsNullOrEmpty(odasayisitmp) && !string.IsNullOrWhiteSpace(odasayisitmp)) ? Convert.ToInt32(odasayisitmp) : 0;
                            }
                            else
                            {
                                rl.OdaSayisi = 0;
                            }
                        }
                        // This check runs for every reservation line, including short ones that
                        // never set OdaSayisi, so it adds the zero-room message to them too.
                        if (rl.OdaSayisi < 1)
                        {
                            rl.ErrorMessage += "ve Oda Sayısı sıfır";
                        }

                        if (line.Length >= 195)
                        {

                            // The return flight code is columns 151–157 and its date 159–166.
                            rl.DonusUcagiKodu = line.Substring(151, 7).Trim();
                            string uc = line.Substring(159, 8).Trim();
                            if (DateTime.TryParseExact(uc, "dd.MM.yy", null, DateTimeStyles.None, out DateTime rr))
                            {
                                rl.DonusUcusTarihi = rr;
                            }
                            else
                            {
                                rl.ErrorMessage += " ve Dönüş uçuş tarihi hatalı";
                                rl.DonusUcusTarihi = null;
                            }
                        }
                        if (line.Length >= 195)
                        {

                            // The departure airport is columns 171–178 and the sale date 179–186.
                            // A blank or unparsable sale date falls back to CheckInDate, which may
                            // itself be null or the 1900 placeholder.
                            rl.KalkisHavaalani = line.Substring(171, 8).Trim();
                            var Satis = line.Substring(179, 8).Trim();
                            if (!string.IsNullOrEmpty(Satis))
                            {
                                if (DateTime.TryParseExact(Satis, "dd.MM.yy", null, DateTimeStyles.None, out DateTime qwert))
                                    rl.SatisTarihi = qwert;
                                else
                                {
                                    rl.ErrorMessage += " ve Satış tarihi hatalı";
                                    rl.SatisTarihi = rl.CheckInDate;
                                }
                            }
                            else
                            {
                                rl.ErrorMessage += " ve Satış tarihi hatalı";
                                rl.SatisTarihi = rl.CheckInDate;
                            }
                        }



                        if (line.Length >= 195)
                        {
                            // Column 194, the last column of a 195-character record, gives the
                            // guest's position in the room, with 0 when it is not numeric.
                            string tmpkacinci = line.Substring(194, 1).Trim();
                            if (tmpkacinci.IsNumeric())
                            {
                                rl.OdadakiKacinciKisi = Convert.ToInt32((!string.IsNullOrEmpty(tmpkacinci) && !string.IsNullOrWhiteSpace(tmpkacinci)) ? tmpkacinci : "0");
                            }
                            else
                            {
                                rl.OdadakiKacinciKisi = 0;
                            }
                        }
                        // A status code is read from columns 196–197 only when the line is exactly
                        // 198 characters long. "ST" marks a cancellation (Turu "İptal") and "BN" a
                        // new booking, and ImportType keeps the raw code. Lines of 196, 197 or
                        // over 198 characters count as new.
                        if (line.Length > 195)
                        {
                            if (line.Length == 198)
                            {
                                rl.CancelReservation = (line.Substring(196, 2).Trim() == "ST" ? 1 : 0) == 1;
                                if (rl.CancelReservation)
                                    rl.Turu = "İptal";
                                string xxx = line.Substring(196, 2).Trim();
                                rl.ImportType = xxx.Trim();
                                if (xxx == "BN") rl.Turu = "Yeni";
                            }
                            else
                                rl.Turu = "Yeni";
                        }
                        else
                            rl.CancelReservation = false;

                        // No cross hotel, room or board id is assigned in this method, so these
                        // checks see whatever values ReservationImport starts with. Any message
                        // here sets KayitVar to false.
                        if (line.Length > 195)
                        {
                            rl.DontRecordMessage += string.IsNullOrEmpty(rl.VoucherNumber) ? "Rezervasyon voucher numarası belirsiz." + Environment.NewLine : string.Empty;
                            rl.DontRecordMessage += (rl.CrossHotelId == 0) ? "Otel çaprazlaması bulunamadı." + Environment.NewLine : string.Empty;
                            rl.DontRecordMessage += (rl.CrossRoomTypeId == 0) ? "Oda tipi çaprazlaması bulunamadı." + Environment.NewLine : string.Empty;
                            rl.DontRecordMessage += (rl.CrossBoardId == 0) ? "Pansiyon tipi çaprazlaması bulunamadı." + Environment.NewLine : string.Empty;
                        }
                        if (string.IsNullOrEmpty(rl.DontRecordMessage))
                        {
                        }
                        else
                            rl.KayitVar = false;


                        // SiraNo numbers only reservation lines, starting at 1, so skipped and
                        // remark lines leave no gaps.
                        rl.SiraNo = ++sirano;
                        rl.TextOperatorCode = opr.OperatorCode;
                        rl.OperatorId = opr.RecId;

                        // Blank flight and airport fields, including those never read on short
                        // lines, become "???".
                        if (string.IsNullOrEmpty(rl.DonusHavaalaniKodu))
                            rl.DonusHavaalaniKodu = "???";

                        if (string.IsNullOrEmpty(rl.DonusUcagiKodu))
                            rl.DonusUcagiKodu = "???";

                        if (string.IsNullOrEmpty(rl.GidisHavaalaniKodu))
                            rl.GidisHavaalaniKodu = "???";

                        if (string.IsNullOrEmpty(rl.GidisUcakKodu))
                            rl.GidisUcakKodu = "???";

                        if (string.IsNullOrEmpty(rl.KalkisHavaalani))
                            rl.KalkisHavaalani = "???";

                        if (string.IsNullOrEmpty(rl.varisHavaalaniKodu))
                            rl.varisHavaalaniKodu = "???";

                        riList.Add(rl);
                    }

                }
                // Null sale dates get the same 1900-01-01 placeholder that "--.--.--" produces, so
                // every record ends up with a value.
                riList.Where(p => p.SatisTarihi == null).ToList().ForEach(p => p.SatisTarihi = new DateTime(1900, 1, 1));
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = Remarks.Count();
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.EditValue = 0;
                progressBarControl1.Visible = true;

                // progressBarControl2 advances one step here and one at the end, as outer progress
                // around this method.
                progressBarControl2.PerformStep();
                progressBarControl2.Update();
                progressBarControl2.Refresh();
                foreach (var item in Remarks)
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();
                    progressBarControl1.Refresh();
                    // A remark is added to every record sharing its voucher, so each passenger on
                    // a booking gets the same remark text.
                    riList.Where(c => c.VoucherNumber == item.Voucher).ToList().ForEach(p => p.VoucherRemark += item.Remark);
                }
            }

            // Resets the inner bar once both the line pass and the remark pass are done.
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Maximum = 0;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl2.PerformStep();
            progressBarControl2.Update();
            progressBarControl2.Refresh();
        }

        /// <summary>
        /// Writes one "voucher,message" line to the log, with null parts written as empty. A
        /// voucher of "123" and a message of "x" give "123,x".
        /// </summary>
        void AddError(string ostr, string voucher)
        {
            WriteText(string.Format("{0},{1}", voucher == null ? "" : voucher, ostr == null ? "" : ostr));
        }

        void WriteText(string value)
        {
            // Log files are kept in a fixed folder on drive C, which is created on first use, and are
            // named after the file's name alone (TextAdi may be a whole path where it has no
            // backslash); the folder and the file resolve alike (under Mono, C:/RenlatorImportFiles
            // in the working directory). CreateDirectory already does nothing if the folder exists.
            string log = string.Format(@"C:\RenlatorImportFiles\{0}.txt", Path.GetFileName(TextAdi)).Replace('\\', Path.DirectorySeparatorChar);
            string folder = Path.GetDirectoryName(log);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // AppendText creates the file if needed and adds to its end, and the writer is closed
            // after each line, so each call is written out on its own.
            StreamWriter myWriter = File.AppendText(log);
            myWriter.WriteLine(value);
            myWriter.Close();
        }
    }
}
