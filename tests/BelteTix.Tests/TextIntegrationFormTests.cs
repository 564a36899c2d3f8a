using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>TextIntegrationForm, opened as ReservationImportList opens it for an operator's
    /// integration record: the Tursab text's rows kept as pending records and the Overseas list that
    /// reads them back.</summary>
    public class TextIntegrationFormTests
    {
        static Operator Setup()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "TRF", SType = 1 });
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            return ReportData.Operator("Sunny Tours");
        }

        /// <summary>As ReservationImportList: the record, its operator, Show; the load starts the timer
        /// whose tick reads the source, run here at once.</summary>
        static TextIntegrationForm Open(int type, Operator op, string file = "")
        {
            var frm = new TextIntegrationForm { recr = new ResCrossMain { Type = type, FilePath = file, OperatorRecId = op.RecId, Name = "TEXT" + type }, opr = op };
            Dialogs.Answer(DialogResult.OK, () =>
            {
                frm.Show();
                typeof(TextIntegrationForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
            });
            return frm;
        }

        static ReservationImport Row(Operator op, string voucher) => new ReservationImport
        {
            VoucherNumber = voucher, OperatorCode = "SUN", OperatorId = op.RecId, Adi = "Anna", Soyadi = "Schmidt", Unvan = "Mrs", Turu = "Yeni",
            OpOtelKodu = "SEA", OpOdaTipi = "DBL", OpPansiyonTipi = "AI", OdaSayisi = 1, CheckInDate = new DateTime(2025, 7, 1), CheckOutDate = new DateTime(2025, 7, 8)
        };

        static void KeepPending(Operator op, params string[] vouchers)
        {
            var file = Path.Combine(TestSession.Folder, "tursab.txt");
            File.WriteAllText(file, "");
            using (var tursab = Open(40, op, file))
            {
                foreach (var v in vouchers) tursab.riList.Add(Row(op, v));
                var shown = Dialogs.Answer(DialogResult.OK, () => InvoiceIntegrationsTests.Field<DevExpress.XtraBars.BarButtonItem>(tursab, "barButtonItem18").PerformClick());
                Assert.Equal(new[] { "İşlem tamamlandı!" }, shown);
            }
        }

        static GridView Grid(TextIntegrationForm frm) => InvoiceIntegrationsTests.Field<GridView>(frm, "gridView1");

        [Fact]
        public void Tursab_rows_are_kept_as_pending_records_and_the_Overseas_list_reads_them_back()
        {
            var op = Setup();
            KeepPending(op, "T-1");

            var pending = BelteTixMain.rClient.GetTempReservations(new TempReservationRequest()).Single();
            Assert.Equal("T-1", pending.Voucher);
            Assert.Equal(3, pending.TempType);
            Assert.Equal(0, pending.Status);

            using (var overseas = Open(41, op))
            {
                var row = (TextRezervasyon)Grid(overseas).GetRow(0);
                Assert.Equal(1, Grid(overseas).RowCount);
                Assert.Equal("T-1", row.VoucherNumber);
                Assert.Equal(new DateTime(2025, 7, 1), row.CheckInDate);
                Assert.Equal("Anna", row.RezervasyonMusteri.Single().FirstName);
            }
        }

        [Fact]
        public void A_row_deleted_from_the_Overseas_list_is_marked_done_and_not_read_again()
        {
            var op = Setup();
            KeepPending(op, "T-1", "T-2");

            using (var overseas = Open(41, op))
            {
                Assert.Equal(2, Grid(overseas).RowCount);
                Grid(overseas).FocusedRowHandle = Enumerable.Range(0, 2).Single(h => ((TextRezervasyon)Grid(overseas).GetRow(h)).VoucherNumber == "T-1");
                Grid(overseas).SelectRow(Grid(overseas).FocusedRowHandle);
                Dialogs.Answer(DialogResult.Yes, () => InvoiceIntegrationsTests.Field<DevExpress.XtraBars.BarButtonItem>(overseas, "barButtonItem17").PerformClick());
                Assert.Equal("T-2", ((TextRezervasyon)Grid(overseas).GetRow(0)).VoucherNumber);
                Assert.Equal(1, Grid(overseas).RowCount);
            }
            Assert.Equal("T-1", BelteTixMain.rClient.GetTempReservations(new TempReservationRequest { Status = 2 }).Single().Voucher);
            using (var again = Open(41, op))
                Assert.Equal(new[] { "T-2" }, Enumerable.Range(0, Grid(again).RowCount).Select(h => ((TextRezervasyon)Grid(again).GetRow(h)).VoucherNumber));
        }
    }
}
