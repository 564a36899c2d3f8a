/*
 * Reads a spreadsheet of transfer rows into a list shown in the grid, then saves them as bookings,
 * one per voucher, through the server client. Read replaces the list and rebinds the grid. Save
 * writes each outcome back into the same row objects, as error or Statu, then refreshes the grid
 * so the results appear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.ExcelImport.Transfer;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Import
{
    /// <summary>Transfer-only import (Transfer Aktarım): an operator's arrival list read from a
    /// spreadsheet into a temporary grid (Dosya Aç); Kaydet stores one transfer-only booking per voucher
    /// with its guests, arrival date, flight and hotel, and marks each row with its result.</summary>
    public class OnlyTransferTempForm : XtraForm
    {
        internal readonly BarManager barManager1 = new BarManager();
        internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        internal readonly BarButtonItem openItem = new BarButtonItem { Caption = "Dosya Aç" };
        internal readonly BarButtonItem saveItem = new BarButtonItem { Caption = "Kaydet" };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();
        /// <summary>
        /// Starts empty, so Save before any Read sends nothing.
        /// </summary>
        internal List<TrList> rows = new List<TrList>();

        public OnlyTransferTempForm()
        {
            Name = "OnlyTransferTempForm";
            Text = "Transfer Aktarım";
            Size = new Size(900, 500);
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            foreach (var item in new[] { openItem, saveItem })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            openItem.ItemClick += (s, e) =>
            {
                using (var dialog = new System.Windows.Forms.OpenFileDialog { Filter = "Excel|*.xlsx;*.xls" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Read(dialog.FileName);
            };
            saveItem.ItemClick += (s, e) => Save();
            Controls.Add(gridControl1);
            Load += (s, e) => this.localize(false, Name);
        }

        public void Read(string path)
        {
            // The whole list is replaced, so results written to earlier rows are dropped.
            rows = new ZenbeTorArrivalExcel().GetDepartureTransfer(path);
            gridControl1.DataSource = rows;
        }

        /// <summary>One booking per voucher of the rows without an error; a row whose operator is not
        /// known gets that error and is left out.</summary>
        public void Save()
        {
            // Rows that already carry an error are skipped, including those marked by an earlier
            // Save. For example, three rows with voucher V1 and no error become one booking with
            // three customers.
            foreach (var group in rows.Where(r => string.IsNullOrEmpty(r.error)).GroupBy(r => r.Voucher))
            {
                // Operator, hotel, flight and both booking dates come from the group's first row
                // only. Each customer still takes its ArrTransferDate from its own row.
                var first = group.First();
                // Names are trimmed on both sides and compared ignoring case.
                var op = BelteTixMain.operatorList.FirstOrDefault(o => string.Equals(o.OperatorName?.Trim(), first.OpretatorAdi?.Trim(), StringComparison.OrdinalIgnoreCase));
                if (op == null)
                {
                    group.ToList().ForEach(r => r.error = "Operatör bulunamadı");
                    continue;
                }
                // Unlike the operator, an unmatched hotel or flight does not stop the save; its id
                // is simply left null.
                var hotel = BelteTixMain.hotelList.FirstOrDefault(h => string.Equals(h.HotelName?.Trim(), first.OtelAdi?.Trim(), StringComparison.OrdinalIgnoreCase));
                var flight = BelteTixMain.FlightList.FirstOrDefault(f => string.Equals(f.FlightCode?.Trim(), first.Ucus?.Trim(), StringComparison.OrdinalIgnoreCase));
                var transfer = new OnlyTransfer
                {
                    Voucher = group.Key, OperatorId = op.RecId, BeginDate = first.Tarih, EndDate = first.DTarih, SaleDate = DateTime.Today, State = State.New,
                    InvoiceCalcControls = new List<InvoiceCalcControl>(),
                    OnlyTransferCustomers = group.Select(r => new OnlyTransferCustomer
                    {
                        State = State.New, ArrTransfer = 1, ArrTransferDate = r.Tarih, ArrFromFlightId = flight?.RecId, ArrToHotelId = hotel?.RecId,
                        Customer = new Customer { FirstName = r.isim, LastName = r.Soyisim, Titler = r.Unvan, State = State.New },
                    }).ToList(),
                };
                var answer = BelteTixMain.rClient.UpdateOnlyTransfer(transfer);
                // A failed save puts the server message in Statu, not error, so those rows are
                // sent again on the next Save.
                group.ToList().ForEach(r => r.Statu = answer.ErrorType == 0 ? "Kaydedildi" : answer.Message);
            }
            // Redraws the grid from the same list so the Statu and error values set above become
            // visible.
            gridControl1.RefreshDataSource();
        }
    }
}
