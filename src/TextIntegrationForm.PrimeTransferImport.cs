/*
 * Imports a parsed text file's reservation rows as only-transfer records, grouped by voucher. It
 * shows the wait form, registers the file name with the server and stops if the server returns an
 * error. It also stops if any row has no operator, moving the grid to the first such row. For each
 * voucher it asks the server whether an only-transfer already exists for that voucher and
 * operator. Existing ones go to Aktarilmayanlar with an error message, and new ones get an
 * OnlyTransfer built from the group's first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Samo.Data;
using BelteTix.WebApiClient;
using Reservation = BelteTix.Data.Reservation;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        public void Prime_OnlyTransfer_Import()
        {
            try
            {
                // Opens the wait form only if it is not already showing, and every exit path below
                // closes it.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.ShowWaitForm();
                cashReservation = new List<Reservation>();
                ErrorList = new List<Errors>();
                GC.Collect();
                // Keeps only the text after the last backslash, so a path with no backslash is
                // used whole as the file name.
                var getFileName = recr.FilePath.Split('\\');
                var lasteetextNAme = getFileName[getFileName.Count() - 1];
                returnMessage userProcessBlock = new returnMessage();
                userProcessBlock.ErrorType = 0;
                // Replaces the object built above with the server's reply, so only the returned
                // ErrorType decides whether the import goes on.
                userProcessBlock = BelteTixMain.rClient.UpdateTextName(lasteetextNAme, true);
                if (userProcessBlock.ErrorType != 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, userProcessBlock.Message));
                    return;
                }
                HataliKayitlar.Clear();
                AktarilanKayitlar.Clear();
                RecordedVouchers = new List<returnMessage>();
                List<TextRezervasyon> listOfTransferVouchers = new List<TextRezervasyon>();
                List<TextRezervasyon> listOfTransferreds = new List<TextRezervasyon>();
                Aktarilmayanlar = new List<TextRezervasyon>();
                // A null or zero OperatorId counts as a missing operator definition and blocks the
                // whole import.
                var tamimKontrol = RezervasyonList.Where(item => item.OperatorId == null || item.OperatorId == 0).FirstOrDefault();
                if (tamimKontrol != null)
                {
                    // The row's position in RezervasyonList is used as the grid row handle for
                    // focusing and selecting it.
                    var index = RezervasyonList.FindIndex(p => p.SiraNo == tamimKontrol.SiraNo);
                    gridView1.FocusedRowHandle = index;
                    gridView1.SelectRow(index);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız \r\n Operatör Tanımı Eksik"),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // GroupBy keeps first-seen order, so vouchers are handled in the order they first
                // appear in the file.
                List<string> distinctVouchers = RezervasyonList.GroupBy(g => g.VoucherNumber).Select(s => s.Key).ToList();
                // Post-increment means the first new voucher gets Int32.MinValue as RecId, the
                // second Int32.MinValue + 1, and so on.
                int recorded = Int32.MinValue;
                foreach (var voucher in distinctVouchers)
                {
                    listOfTransferVouchers = RezervasyonList.Where(p => p.VoucherNumber == voucher).ToList();
                    OnlyTransfer onlyTransfer = new OnlyTransfer();

                    // The whole group is checked under the first row's operator; the check above
                    // makes this value non-null and non-zero.
                    var IsRecorded = BelteTixMain.rClient.GetOperatorOnlyTransferByVoucher(voucher, listOfTransferVouchers[0].OperatorId.GetValueOrDefault());
                    if (IsRecorded != null)
                    {
                        // Every row of an already recorded voucher is marked and skipped together.
                        listOfTransferVouchers.ForEach(p => p.ErrorMessage = "Mevcut Voucher");
                        Aktarilmayanlar.AddRange(listOfTransferVouchers);
                    }
                    else
                    {
                        onlyTransfer.RecId = recorded++; onlyTransfer.State = State.New; onlyTransfer.Voucher = voucher; onlyTransfer.OperatorId = listOfTransferVouchers[0].OperatorId;
                        onlyTransfer.BeginDate = listOfTransferVouchers[0].CheckInDate; onlyTransfer.EndDate = listOfTransferVouchers[0].CheckOutDate;
                        onlyTransfer.Deleted = 0; onlyTransfer.BuySaleDate = listOfTransferVouchers[0].SatisTarihi;
                        // Customer codes come from the first customer of the first row, so an
                        // empty customer list throws and ends in the catch below.
                        onlyTransfer.Code1 = listOfTransferVouchers[0].RezervasyonMusteri[0].Code1; onlyTransfer.Code2 = listOfTransferVouchers[0].RezervasyonMusteri[0].Code2;
                        onlyTransfer.Code3 = listOfTransferVouchers[0].RezervasyonMusteri[0].Code3; onlyTransfer.Lock = false; onlyTransfer.IsChanged = false;
                        onlyTransfer.Remark = listOfTransferVouchers[0].VoucherRemark; onlyTransfer.SaleDate = listOfTransferVouchers[0].SatisTarihi; onlyTransfer.OnlyTransferCustomers = new List<OnlyTransferCustomer>();
                        foreach (var xred in AktarilanKayitlar)
                        {
                            var customer = new OnlyTransferCustomer();
                        }
                    }

                }
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
            }
            catch (Exception ex)
            {
                // Closes the wait form before showing the exception, so it never stays open over
                // the error message.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                XtraMessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
    }
}
