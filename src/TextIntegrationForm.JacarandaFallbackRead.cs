/*
 * Reads reservation rows from the first worksheet of the Excel file at recr.FilePath into riList
 * through Excel interop. Rows are read from row 3 downward, and rows whose status is not "OK" are
 * skipped. Each kept row becomes a ReservationImport filled from fixed columns plus preset values,
 * with the operator and board ids looked up in BelteTixMain's lists. Afterwards, rows sharing the
 * same hotel code, night count, room type and board are numbered 1..n within that group in
 * OdadakiKacinciKisi. Excel is closed in a finally block whether or not reading succeeds.
 */
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using BelteTix.Framework;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace BelteTix
{
    public partial class TextIntegrationForm
    {
        private void ReadJAKARANDAexcel()
        {
            // The lower-cased path only has to contain ".xls" anywhere, so ".xlsx" files also
            // pass; any other path returns at once and leaves riList and XLS unchanged.
            if (!recr.FilePath.ToLower().Contains(".xls")) return;
            XLS = true;
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
            Workbook xlWorkBook = xlApp.Workbooks.Add(true);
            // The third argument opens the workbook read-only, and only Worksheets[1] is read
            // below.
            xlWorkBook = xlApp.Workbooks.Open(recr.FilePath, 0, true, 5, "", "", true, XlPlatform.xlWindows, "\t", false, false, 0, true);
            Worksheet xlWorkSheet = xlWorkBook.Worksheets[1];
            Range oRng = xlWorkSheet.Range["A1", "A1"];
            var lastus = xlWorkSheet.UsedRange;
            riList = new List<ReservationImport>();
            // Data starts at row 3, so the first two sheet rows are never read.
            int i = 3;
            int sira = 1;
            while (true)
            {
                oRng = xlWorkSheet.Cells[i, JAK_SATIR.VOUCHER];
                // A null or whitespace-only voucher cell ends the whole import, so a blank row in
                // the middle of the sheet drops every row below it.
                if ((Convert.ToString(oRng.Value2) ?? "").Trim() == "") break;
                string resno = Convert.ToString(oRng.Value2);

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.STATUS];
                string resstat = (string)oRng.Value2;
                // Rows whose status is anything other than exactly "OK" are skipped.
                if (resstat != "OK") { i = i + 1; continue; }

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.SALE_DATE];
                DateTime saledate;
                // A cell holding a number makes Convert.ToDateTime throw, so the catch reads it as
                // an OLE Automation serial; for example, 2.0 becomes 1 January 1900. Text cells
                // are parsed with the current culture.
                try { saledate = Convert.ToDateTime(oRng.Value2); }
                catch { saledate = DateTime.FromOADate(Convert.ToDouble(oRng.Value2)); }
                oRng = xlWorkSheet.Cells[i, JAK_SATIR.CHEKIN];
                DateTime checkin;
                try { checkin = Convert.ToDateTime(oRng.Value2); }
                catch { checkin = DateTime.FromOADate(Convert.ToDouble(oRng.Value2)); }
                oRng = xlWorkSheet.Cells[i, JAK_SATIR.CHEKOUT];
                DateTime checkout;
                try { checkout = Convert.ToDateTime(oRng.Value2); }
                catch { checkout = DateTime.FromOADate(Convert.ToDouble(oRng.Value2)); }

                int age = 0;
                oRng = xlWorkSheet.Cells[i, JAK_SATIR.AGE];
                // Convert.ToInt32 turns an empty (null) cell into 0 and rounds a fractional double
                // to the nearest integer.
                age = Convert.ToInt32(oRng.Value2);

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.FIRSTNAME];
                string firstname = oRng.Value2;

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.LASTNAME];
                string lastname = oRng.Value2;

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.HOTEL];
                string hote_id = (string)oRng.Value2;

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.DAY];
                int? day = Convert.ToInt32(oRng.Value2);

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.OPERATOR];
                string opid = oRng.Value2;

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.ROOM];
                string roomname = oRng.Value2;

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.TITLER];
                string pax_title = oRng.Value2;
                // A null title cell is read as empty; "ADU" becomes "Mr" and "CHD" becomes
                // "Chd".
                pax_title = (pax_title ?? "").Replace("ADU", "Mr").Replace("CHD", "Chd");

                oRng = xlWorkSheet.Cells[i, JAK_SATIR.ROOMNO];
                int roomcount = Convert.ToInt32(oRng.Value2);



                int pax_codena = 1;



                // The row index moves forward here, before the record is built, so nothing below
                // this point refers back to the current row.
                i = i + 1;

                // Flight airports and codes are filled with "???", flight dates copy check-in and
                // check-out, the board is fixed to "AI", and SiraNo is always 1.
                ReservationImport Rez = new ReservationImport
                {
                    VoucherNumber = resno,
                    SatisTarihi = saledate,
                    ResInfo = resstat,
                    CheckInDate = checkin,
                    CheckOutDate = checkout,
                    Yasi = age,
                    Adi = firstname,
                    Soyadi = lastname,
                    OpOtelKodu = hote_id,
                    GecelemeSayisi = day,
                    OperatorCode = opid,
                    BirthDate = null,
                    CancelReservation = false,
                    confirmed = false,
                    CrossBoardId = 0,
                    CrossHotelId = 0,
                    CancelDate = null,
                    CrossRoomTypeId = 0,
                    DontRecordMessage = "",
                    AktarilmayacakOtel = false,
                    DonusHavaalaniKodu = "???",
                    DonusUcagiKodu = "???",
                    DonusUcusTarihi = checkout,
                    GidisUcusSaati = "",
                    ErrorMessage = "",
                    GidisHavaalaniKodu = "???",
                    GidisUcakKodu = "???",
                    GidisUcusTarihi = checkin,
                    GroupId = 0,
                    KalkisHavaalani = "???",
                    KayitVar = false,
                    OdadakiKacinciKisi = 0,
                    OdaSayisi = (int)roomcount,
                    OperatorId = 0,
                    OpOdaTipi = roomname,
                    ReservationRecId = 0,
                    TextOperatorCode = opid,
                    Unvan = pax_title,
                    Opsiyonlu = 0,
                    SiraNo = pax_codena,
                    Turu = "Yeni",
                    TrType = "???",
                    varisHavaalaniKodu = "???",
                    VarisUcusSaati = "",
                    OpPansiyonTipi = "AI",
                    VoucherRemark = "",
                    AccomAdultPax = 0,
                    AccomChildCount = 0,
                    AccomType = ""
                };

                // When no operator's Code matches, OperatorId keeps the 0 set above.
                Operator Op = BelteTixMain.operatorList
                .Where(
                l => l.Code == Rez.OperatorCode
                ).FirstOrDefault();
                if (Op != null)
                {
                    Rez.OperatorId = Op.RecId;
                }

                // A board named exactly one of these two strings must exist in BoardList;
                // otherwise FirstOrDefault yields null and .RecId throws, ending the read with
                // Excel still closed by the finally block.
                Rez.CrossBoardId = BelteTixMain.BoardList.FirstOrDefault(e => e.Name == "Her Şey Dahil Alsancak" || e.Name == "All Inclusive Alsancak").RecId;

                riList.Add(Rez);

            }

            // Each key joins the hotel code, night count, room type and board with no separator;
            // Select keeps one key per distinct group.
            var items = riList.GroupBy(o => $"{o.OpOtelKodu}{o.GecelemeSayisi}{o.OpOdaTipi}{o.OpPansiyonTipi}").Select(s => s.Key).ToList();
            foreach (var item in items)
            {
               
                // This collects the distinct OdaSayisi values found within the current group.
                var odaCount = riList.Where(o => $"{o.OpOtelKodu}{o.GecelemeSayisi}{o.OpOdaTipi}{o.OpPansiyonTipi}" == item).ToList().GroupBy(o => o.OdaSayisi).Select(s => s.Key).ToList();
                if (odaCount.Count() == 1)
                {
                    int kisi = 1;
                    // Rows are numbered in riList order, so three rows in a group get 1, 2 and 3.
                    riList.Where(o => $"{o.OpOtelKodu}{o.GecelemeSayisi}{o.OpOdaTipi}{o.OpPansiyonTipi}" == item).ToList().ForEach(e =>
                    {
                        e.KayitVar = false;
                        e.OdadakiKacinciKisi = kisi++;
                    });

                    riList.Where(o => $"{o.OpOtelKodu}{o.GecelemeSayisi}{o.OpOdaTipi}{o.OpPansiyonTipi}" == item).ToList().ForEach(e => { e.KayitVar = false; });                    
                }
                else
                {
                    // Each pass renumbers the whole group from 1. With two distinct room counts
                    // and three rows, the result is still 1, 2, 3, the same as the single-count
                    // branch.
                    for(int j=0;j<odaCount.Count(); j++)
                    {
                        int kisi = 1;
                        riList.Where(o => $"{o.OpOtelKodu}{o.GecelemeSayisi}{o.OpOdaTipi}{o.OpPansiyonTipi}" == item).ToList().ForEach(e => { e.OdadakiKacinciKisi = kisi++; });
                    }

                    riList.Where(o => $"{o.OpOtelKodu}{o.GecelemeSayisi}{o.OpOdaTipi}{o.OpPansiyonTipi}" == item).ToList().ForEach(e => { e.KayitVar = false; });
                }
            }

            }
            finally
            {
                // Alerts are turned off before closing so that Excel does not stop on a save
                // prompt; this block also runs when reading throws.
                xlApp.DisplayAlerts = false;
                xlApp.Workbooks.Close();
                xlApp.Quit();
                releaseObject(xlApp);
            }
        }
    }
}
