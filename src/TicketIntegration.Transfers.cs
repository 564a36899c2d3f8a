/*
 * Imports the rows of the DATA table as operator transfers and can take back tickets an import
 * wrote. ResolveTransferRow turns one row's operator, hotel, flight, region and service codes into
 * form fields that the save loop reads, so a row must be resolved just before it is used. Find
 * maps each code through the operator's cross-code list to our own code, then to a record id. Cell
 * and DateCell read trimmed text and parsed dates from the grid table. The "Geri Al" handler
 * deletes tickets by each row's source RecId.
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
        /// <summary>
        /// Saves the only-transfer rows of DATA (ImportType 1): each row is one voucher of the
        /// operator, its hotels, regions, flights and services resolved through the operator's
        /// code mappings (or our own codes), one transfer customer for each name of its Customers
        /// list. A voucher already stored for the operator is listed and not written again; a code
        /// that resolves to nothing stops the run before anything is saved.
        /// </summary>
        private void SaveOnlyTransfer()
        {
            // The first pass checks every row before anything is written, so a bad code in any row
            // means no voucher is saved, not even those in earlier rows.
            for (int i = 0; i < DATA.Rows.Count; i++)
            {
                string missing = ResolveTransferRow(i);
                if (missing != null)
                {
                    // Only the first unresolved code of the first failing row is shown.
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tanım Bulunamadı...", false) + missing, BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
            }

            List<TicketData> TData = new List<TicketData>();
            for (int i = 0; i < DATA.Rows.Count; i++)
            {
                // The row is resolved again because the shared fields still hold the last row of
                // the first pass. Without this, every transfer would get the last row's ids. The
                // return value can be ignored because the first pass already succeeded.
                ResolveTransferRow(i);
                string voucher = Cell(i, "Voucher");
                // A null OperatorId is sent as 0.
                var stored = BelteTixMain.rClient.GetOperatorOnlyTransferByVoucher(voucher, OperatorId.GetValueOrDefault());
                if (stored != null)
                {
                    // The existing voucher still goes into the report, with its stored RecId, so
                    // the exported sheet lists every row.
                    TData.Add(new TicketData { KayitNo = stored.RecId, Seri = voucher, Mesaj = "Mevcut Voucher" });
                    continue;
                }
                // These dates set the transfer's begin and end and each customer's arrival and
                // departure dates. An empty or unparsable cell leaves them null.
                DateTime? arrDate = DateCell(i, "ArrDate");
                DateTime? depDate = DateCell(i, "DepDate");
                var transfer = new OnlyTransfer
                {
                    State = State.Added,
                    Voucher = voucher,
                    OperatorId = OperatorId,
                    BeginDate = arrDate,
                    EndDate = depDate,
                    SaleDate = DateCell(i, "SalesDate") ?? DateTime.Today,
                    BuySaleDate = DateCell(i, "SalesDate") ?? DateTime.Today,
                    Remark = Cell(i, "Remark"),
                    RecordDate = DateTime.Now,
                    RecordUser = "Web+" + BelteTixMain.bizimUser.UserCode,
                    OnlyTransferCustomers = new List<OnlyTransferCustomer>()
                };
                // Customers is a comma-separated list of names, and blank entries are skipped. For
                // example, "Mr John Smith, ,Anna Berg" gives two customers.
                foreach (string entry in Cell(i, "Customers").Split(',').Where(c => c.Trim().Length > 0))
                {
                    // Runs of spaces give empty words, which are dropped. Each kept entry is
                    // non-empty after Trim, so name[0] always exists.
                    string[] name = entry.Trim().Split(' ').Where(w => w.Length > 0).ToArray();
                    // With three or more words, the first is the title, the second the first name
                    // and the last the last name, and any middle words are lost. "Mr John Paul
                    // Smith" gives Mr / John / Smith. "Anna Berg" gives first name Anna and last
                    // name Berg. One word sets only the first name.
                    var customer = new Customer { State = State.Added, Titler = name.Length > 2 ? name[0] : "", FirstName = name.Length > 2 ? name[1] : name[0], LastName = name.Length > 1 ? name[name.Length - 1] : "" };
                    // A direction text of exactly "???" marks no transfer (0). Any other text,
                    // empty included, gives 1 and is kept as the remark.
                    transfer.OnlyTransferCustomers.Add(new OnlyTransferCustomer
                    {
                        State = State.Added,
                        Customer = customer,
                        ArrTransfer = GelisYonu == "???" ? 0 : 1,
                        ArrTransferDate = arrDate,
                        ArrTransferType = ArrTransferTypeId,
                        ArrFromFlightId = ArrFlightId,
                        ArrFromRegionId = ArrRegionId,
                        ArrFromHotelId = ArrHotelId,
                        ArrToHotelId = toArrHotelId,
                        ArrToFlightId = toArrFlightId,
                        ArrToRegionId = toArrRegionId,
                        ArrRemark = GelisYonu,
                        DepTransfer = DonusYonu == "???" ? 0 : 1,
                        DepTransferDate = depDate,
                        DepTransferType = DepTransferTypeId,
                        DepFromHotelId = DepHotelId,
                        DepFromFlightId = DepFlightId,
                        DepFromRegionId = DepRegionId,
                        DepToHotelId = toDepHotelId,
                        DepToFlightId = toDepFlightId,
                        DepToRegionId = toDepRegionId,
                        DepRemark = DonusYonu
                    });
                }
                // Each voucher is saved by its own call. An error stops the loop, so vouchers
                // saved before it stay saved and no report is exported.
                var result = BelteTixMain.rClient.UpdateOnlyTransfer(transfer);
                if (result.ErrorType != 0)
                {
                    XtraMessageBox.Show("Voucher:" + voucher + "/" + result.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
                    return;
                }
                TData.Add(new TicketData { KayitNo = result.RecId, Seri = voucher, Mesaj = result.Message });
            }

            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
            // The report is exported only when at least one row was processed.
            if (TData.Count > 0)
            {
                ExportExcelTool.ExportDocument(this, TData, "xls");
            }
        }

        /// <summary>
        /// Reads the codes of row i into the transfer fields (names and ids); returns the first
        /// code that resolves to nothing, or null. An empty code leaves its id empty.
        /// </summary>
        private string ResolveTransferRow(int i)
        {
            // These fields are shared with SaveOnlyTransfer and are overwritten for every row,
            // whether or not a code resolves.
            OperatorCode = Cell(i, "OperatorCode");
            ArrHotel = Cell(i, "ArrHotel"); toArrHotel = Cell(i, "toArrHotel");
            DepHotel = Cell(i, "DepHotel"); toDepHotel = Cell(i, "toDepHotel");
            ArrFlight = Cell(i, "ArrFlight"); toArrFlight = Cell(i, "toArrFlight");
            DepFlight = Cell(i, "DepFlight"); toDepFlight = Cell(i, "toDepFlight");
            ArrRegion = Cell(i, "ArrRegion"); toArrRegion = Cell(i, "toArrRegion");
            DepRegion = Cell(i, "DepRegion"); toDepRegion = Cell(i, "toDepRegion");
            ArrService = Cell(i, "ArrService"); DeppService = Cell(i, "DepService");
            GelisYonu = Cell(i, "GelısYon"); DonusYonu = Cell(i, "DonusYon");

            // Codes are collected in lookup order, operator first, and each lookup runs even after
            // an earlier one fails.
            var missing = new List<string>();
            // An empty operator code falls back to the operator picked in lookUpEdit1. A null
            // EditValue converts to 0.
            OperatorId = OperatorCode == "" ? Convert.ToInt32(lookUpEdit1.EditValue) : Find(OperatorCode, OperatorDefination, BelteTixMain.operatorList, o => o.OperatorCode, o => o.RecId, missing);
            ArrHotelId = Find(ArrHotel, HotelDefination, BelteTixMain.hotelList, h => h.HotelCode, h => h.RecId, missing);
            toArrHotelId = Find(toArrHotel, HotelDefination, BelteTixMain.hotelList, h => h.HotelCode, h => h.RecId, missing);
            DepHotelId = Find(DepHotel, HotelDefination, BelteTixMain.hotelList, h => h.HotelCode, h => h.RecId, missing);
            toDepHotelId = Find(toDepHotel, HotelDefination, BelteTixMain.hotelList, h => h.HotelCode, h => h.RecId, missing);
            ArrFlightId = Find(ArrFlight, FlightDefination, BelteTixMain.FlightList, f => f.FlightCode, f => f.RecId, missing);
            toArrFlightId = Find(toArrFlight, FlightDefination, BelteTixMain.FlightList, f => f.FlightCode, f => f.RecId, missing);
            DepFlightId = Find(DepFlight, FlightDefination, BelteTixMain.FlightList, f => f.FlightCode, f => f.RecId, missing);
            toDepFlightId = Find(toDepFlight, FlightDefination, BelteTixMain.FlightList, f => f.FlightCode, f => f.RecId, missing);
            ArrRegionId = Find(ArrRegion, RegionDefination, UcusBolge, r => r.RegionCode, r => r.RecId, missing);
            toArrRegionId = Find(toArrRegion, RegionDefination, UcusBolge, r => r.RegionCode, r => r.RecId, missing);
            DepRegionId = Find(DepRegion, RegionDefination, UcusBolge, r => r.RegionCode, r => r.RecId, missing);
            toDepRegionId = Find(toDepRegion, RegionDefination, UcusBolge, r => r.RegionCode, r => r.RecId, missing);
            // The arrival and departure service codes give the transfer type ids.
            ArrTransferTypeId = Find(ArrService, ServiceTypeDefination, ServiceTypeListAll, s => s.Code, s => s.RecId, missing);
            DepTransferTypeId = Find(DeppService, ServiceTypeDefination, ServiceTypeListAll, s => s.Code, s => s.RecId, missing);
            return missing.FirstOrDefault();
        }

        /// <summary>
        /// The record id of the operator's code: its mapping gives our code, else the code is our
        /// own. An empty code gives null; a code found nowhere is added to <paramref name="missing"/>.
        /// </summary>
        private static int? Find<T>(string code, List<Deffination> mapping, List<T> list, Func<T, string> ownCode, Func<T, int> id, List<string> missing)
        {
            // An empty code counts as "not given", not as missing, so optional cells may stay
            // blank.
            if (string.IsNullOrEmpty(code)) return null;
            // The first mapping whose CrossCode matches gives our code. With no mapping the code
            // is taken as our own. For example, operator hotel "AYT01" mapped to Code "H12" is
            // then looked up as HotelCode "H12".
            string own = mapping.FirstOrDefault(c => c.CrossCode == code)?.Code ?? code;
            // A null list is treated as empty, so every non-empty code then counts as missing.
            var row = (list ?? new List<T>()).FirstOrDefault(r => ownCode(r) == own);
            if (row == null)
            {
                // The operator's own code is reported, not the mapped one, so the message matches
                // the imported cell.
                missing.Add(code);
                return null;
            }
            return id(row);
        }

        /// <summary>
        /// A missing column gives "" and so acts as an empty code. A DBNull cell also converts to
        /// "".
        /// </summary>
        private string Cell(int i, string column) => DATA.Columns.Contains(column) ? Convert.ToString(DATA.Rows[i][column]).Trim() : "";

        private DateTime? DateCell(int i, string column)
        {
            DateTime d;
            // Parsing follows the current culture. Empty or unreadable text gives null.
            return DateTime.TryParse(Cell(i, column), out d) ? d : (DateTime?)null;
        }

        /// <summary>
        /// "Geri Al": takes back the tickets an import wrote from the rows of the list (each row's
        /// source RecId and operator code), as far as the ticket number filter lets them through.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing is done without rows or a RecId column, because each deletion needs the
            // source RecId.
            if (DATA.Rows.Count == 0 || !DATA.Columns.Contains("RecId")) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aktarılan biletler silinecek. Devam edilsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            for (int i = 0; i < DATA.Rows.Count; i++)
            {
                // A positive value in spinEdit1 limits deletion to the rows with that TicketNo.
                // Zero deletes every listed row.
                if (Convert.ToInt32(spinEdit1.EditValue) > 0 && Convert.ToInt32(DATA.Rows[i]["TicketNo"]) != Convert.ToInt32(spinEdit1.EditValue))
                    continue;
                // The service's result is not checked, so a failed deletion does not stop the
                // loop.
                BelteTixMain.rClient.DeleteTicket(Convert.ToInt32(DATA.Rows[i]["RecId"]), Cell(i, "SourceOperatorCode"));
            }
            // The completion message appears whatever the deletions returned.
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false));
        }
    }
}
