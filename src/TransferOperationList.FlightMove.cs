/*
 * Moves the selected transfer records, or only the customers picked in the customer grid, onto the
 * flight chosen in the lookup passed in as ChangelookUpEdit1. It first turns the form's filter
 * controls into query values, then asks the user to confirm. Records booked with a reservation go
 * through ChangeReservationflight and are reloaded one by one with GetTransferInfoList.
 * Only-transfer records are edited in memory and saved with UpdateOnlyTransfer. The form field
 * musteri picks between whole-row mode (gridView2 only) and customer mode (gridView3 selection
 * applied to each gridView2 row); it is set back to false once the confirmed work finishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.WebApiClient;
using Renlator.Library;
using Renlator.Library.Extensions;
using BelteTix.Framework;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using System.Linq;
namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {

        public void simpleButton4_Click(DevExpress.XtraEditors.GridLookUpEdit ChangelookUpEdit1)
        {
            // The service-type ids from ServicelookUpEdit1 are used later to choose which reloaded
            // record replaces a grid row; an empty list means the first record returned is taken.
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList<int>();

            // This DateTime(1,1,1) value goes unchanged into every GetTransferInfoList call below.
            DateTime BasilanTarih = new DateTime(1, 1, 1);
            // Servis comes from both radio groups: radioGroup1 index 0 gives 1, 3 or 5 and index 1
            // gives 2, 4 or 6, for ServisradioGroup2 index 1, 2 or 0. For example, radioGroup1 1
            // with ServisradioGroup2 2 gives 4. Any other pair keeps the default 1.
            byte Servis = 1;
            if (radioGroup1.SelectedIndex == 0)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    Servis = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    Servis = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    Servis = 5;

            }
            if (radioGroup1.SelectedIndex == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    Servis = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    Servis = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    Servis = 6;
            }
            int AcenteId = Convert.ToInt32(OperatorLookup.EditValue);
            // YetkiId and OperatorId stay zero and are passed that way to every reload query.
            int YetkiId = 0;
            int OperatorId = 0;

            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);


            // If searchLookUpEdit1 holds 0, the code falls back to lookUpEdit2 and makes a
            // positive value negative. For example, 7 becomes -7, so the sign shows which lookup
            // the code came from.
            int kod = Convert.ToInt32(searchLookUpEdit1.EditValue);
            if (kod == 0)
            {
                kod = Convert.ToInt32(lookUpEdit2.EditValue);
                if (kod > 0)
                    kod = kod * -1;
            }

            string Operatorler = "";
            // OnlyTrcomboBoxEdit2 index 0, 1 or 2 maps to 1, 2 or 3; with no matching selection
            // the value stays 0.
            byte Typecode = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                Typecode = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                Typecode = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                Typecode = 3;

            // With a market chosen, Operatorler becomes the comma-joined RecIds of the operators
            // in that market. For example, 4, 9 and 12 give "4,9,12" once the trailing comma is
            // trimmed. With no match, or no market, it stays empty.
            if (MarketId != 0)
            {
                List<int> operatorId = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();

                operatorId.ForEach(p => Operatorler += p.ToString() + ",");

                Operatorler = Operatorler.TrimEnd(',');
            }
            // With no target flight chosen, nothing is changed, and only the closing refresh at
            // the end runs.
            if (ChangelookUpEdit1.EditValue != null)
            {
                List<int> fgroupdetailslist = new List<int>();
                // The form ids of lookUpEdit1's group details are fetched only for a positive id;
                // otherwise the list stays empty.
                if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
                {
                    fgroupdetailslist = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
                }
                // Both prompt texts go through BelteTixMain.kelimeKontrol with the form name.
                // Answering No skips every change but still runs the closing steps.
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Uçuş Değiştirilecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The radioGroup1 index is sent as-is to both customer queries,
                    // GetTransferCustomers and GetOnlyTransferCustomers.
                    int BorcMu = Convert.ToInt32(radioGroup1.SelectedIndex);

                    // Whole-row mode, first pass: handles the records that are not only-transfer
                    // through the reservation flight change.
                    if (!musteri)
                    {
                        int[] rowHandles = gridView2.GetSelectedRows();
                        List<TransferOperationInfo> liste = new List<TransferOperationInfo>();
                        List<TransferInfo> tlist = new List<TransferInfo>();
                        foreach (int rowHandle in rowHandles)
                        {

                            TransferInfo row = (TransferInfo)gridView2.GetRow(rowHandle);
                            if (row != null)
                            {
                                // A record already on a vehicle stops the whole method before any
                                // server change in this pass. The popup stays open and musteri
                                // stays unchanged, because the closing steps are skipped.
                                if (row.TourVehicleId > 0)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce Mevcut Kaydı Araçtan Çıkarınız"));
                                    return;
                                }
                            }
                            // A handle with no data row, such as a group row, is skipped.
                            if (row == null)
                                continue;
                            tlist.Add(row);
                            // A null OnlyTansfer counts as 0, so those rows follow the reservation
                            // path. Each of their customers becomes one TransferOperationInfo
                            // keyed by the customer's Sira.
                            if (row.OnlyTansfer.GetValueOrDefault() == 0)
                            {
                                // CustomerDetail is replaced with an empty list before the
                                // customers are fetched.
                                row.CustomerDetail = new List<TransferCustomers>();
                                List<TransferCustomers> s = BelteTixMain.rClient.GetTransferCustomers(row.RecId, BorcMu);
                                if (s != null)
                                {
                                    foreach (TransferCustomers c in s)
                                    {
                                        TransferOperationInfo yeni = new TransferOperationInfo();
                                        // HotelId must have a value here; .Value on an empty
                                        // nullable throws InvalidOperationException.
                                        yeni.HotelId = row.HotelId.Value;
                                        yeni.OperatorId = row.OperatorId;
                                        yeni.RecId = c.Sira;
                                        liste.Add(yeni);
                                    }
                                }
                            }

                        }
                        // aracca is 1 when radioGroup1 index is 0 and 2 when it is 1. It goes to
                        // ChangeReservationflight together with the new flight id and a fixed
                        // 1900-01-01 date.
                        byte aracca = 1;
                        if (radioGroup1.SelectedIndex == 1)
                        {
                            aracca = 2;
                        }
                        // The call runs even when liste is empty, for example when every selected
                        // row is only-transfer. Each id it returns is reloaded below.
                        List<int> t = BelteTixMain.rClient.ChangeReservationflight(liste, aracca, Convert.ToInt32(ChangelookUpEdit1.EditValue), new DateTime(1900, 1, 1));

                        foreach (int i in t)
                        {
                            // FindIndex runs again for each id, so a RemoveAt on an earlier id
                            // does not shift a later lookup onto the wrong entry.
                            int Sira = tlist.FindIndex(p => p.RecId == i);
                            if (Sira != -1)
                            {
                                // The reload spans 1900-01-01 to 2099-12-31 and passes the
                                // returned id together with the filter values built at the top of
                                // the method.
                                var z = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", Servis, 0, 0, 0, BasilanTarih, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), AcenteId, YetkiId, OperatorId, Operatorler, DateTime.Today,  Typecode, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), kod, 0, 0, -1, 0, false);
                                // With service types chosen, the first reloaded record whose
                                // ServiceType (null read as 0) is in the list replaces the entry.
                                // With none matching, the entry is removed from tlist.
                                if (stypes.Count > 0)
                                {
                                    TransferInfo sad = z.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).FirstOrDefault();
                                    if (sad != null)
                                    {
                                        tlist[Sira] = sad;
                                    }
                                    else
                                    {
                                        tlist.RemoveAt(Sira);
                                    }
                                }
                                else
                                {
                                    TransferInfo sad = z.FirstOrDefault();
                                    if (sad != null)
                                    {
                                        tlist[Sira] = sad;
                                    }
                                    else
                                    {
                                        tlist.RemoveAt(Sira);
                                    }
                                }
                            }
                            else
                            {
                                // An id not already in tlist is reloaded the same way and appended
                                // only if a suitable record comes back.
                                var x = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", Servis, 0, 0, 0, BasilanTarih, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), AcenteId, YetkiId, OperatorId, Operatorler, DateTime.Today,  Typecode, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), kod, 0, 0, -1, 0, false);

                                if (stypes.Count > 0)
                                {
                                    TransferInfo sad = x.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).FirstOrDefault();
                                    if (sad != null)
                                    {
                                        tlist.Add(sad);
                                    }
                                }
                                else
                                {
                                    TransferInfo sad = x.FirstOrDefault();
                                    if (sad != null)
                                    {
                                        tlist.Add(sad);
                                    }
                                }
                            }
                        }

                    }
                    // Whole-row mode, second pass: only-transfer rows are edited directly instead
                    // of through ChangeReservationflight.
                    if (!musteri)
                    {
                        int[] rowHandles = gridView2.GetSelectedRows();
                        List<TransferOperationInfo> liste = new List<TransferOperationInfo>();

                        foreach (int rowHandle in rowHandles)
                        {
                            TransferInfo row = (TransferInfo)gridView2.GetRow(rowHandle);
                            if (row != null)
                            {
                                if (row.TourVehicleId > 0)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce Mevcut Kaydı Araçtan Çıkarınız"));
                                    return;
                                }
                            }
                            // A handle with no data row is skipped here as well.
                            if (row != null && row.OnlyTansfer == 1)
                            {
                                // The service ids for the row are fetched with the radioGroup1
                                // index and de-duplicated by GroupBy. For example, [5, 5, 8]
                                // becomes [5, 8], so no service is saved twice for one row.
                                List<int> t = BelteTixMain.rClient.GetOnlyTransferId(row.RecId, radioGroup1.SelectedIndex);

                                t = t.GroupBy(p => p).Select(c => c.Key).ToList();

                                foreach (int Id in t)
                                {
                                    // Every customer of the row is matched against the service's
                                    // OnlyTransferCustomers by RecId equal to the customer's Sira.
                                    var z = BelteTixMain.rClient.GetOnlyTransferService1(Id);
                                    List<OTCustomer> p = BelteTixMain.rClient.GetOnlyTransferCustomers(row.RecId, BorcMu);
                                    // radioGroup1 index 0 writes the new flight into
                                    // ArrFromFlightId, and index 1 writes it into DepToFlightId.
                                    if (radioGroup1.SelectedIndex == 0)
                                    {
                                        foreach (OTCustomer l in p)
                                        {
                                            if (l != null)
                                            {
                                                int Sira = z.OnlyTransferCustomers.FindIndex(c => c.RecId == l.Sira);
                                                if (Sira != -1)
                                                {
                                                    // Both the service and the matched customer are
                                                    // marked Modified, so that UpdateOnlyTransfer below
                                                    // sees the change.
                                                    z.State = BelteTix.Data.State.Modified;
                                                    z.OnlyTransferCustomers[Sira].State = BelteTix.Data.State.Modified;
                                                    z.OnlyTransferCustomers[Sira].ArrFromFlightId = Convert.ToInt32(ChangelookUpEdit1.EditValue);
                                                }
                                            }
                                        }
                                    }
                                    if (radioGroup1.SelectedIndex == 1)
                                    {
                                        foreach (OTCustomer l in p)
                                        {
                                            if (l != null)
                                            {
                                                int Sira = z.OnlyTransferCustomers.FindIndex(c => c.RecId == l.Sira);
                                                if (Sira != -1)
                                                {
                                                    z.State = BelteTix.Data.State.Modified;
                                                    z.OnlyTransferCustomers[Sira].State = BelteTix.Data.State.Modified;
                                                    z.OnlyTransferCustomers[Sira].DepToFlightId = Convert.ToInt32(ChangelookUpEdit1.EditValue);
                                                }
                                            }
                                        }
                                    }
                                    // A service with no matching customer keeps its state and is
                                    // not sent.
                                    if (z.State == BelteTix.Data.State.Modified)
                                    {
                                        returnMessage y = BelteTixMain.rClient.UpdateOnlyTransfer(z);
                                        // A failed save shows the server message and returns at
                                        // once. Services already saved stay saved, and the closing
                                        // steps are skipped.
                                        if (y.ErrorType != 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show(y.Message);
                                            gridView2.Focus();
                                            return;
                                        }
                                    }

                                }
                                // simpleButton1 is clicked once for each only-transfer row
                                // processed, after all of its services.
                                simpleButton1.PerformClick();
                            }
                        }





                    }
                    // Customer mode: the customers selected in gridView3 are moved, and the same
                    // selection is applied to every selected gridView2 row.
                    if (musteri)
                    {
                        int[] Musterirows = gridView3.GetSelectedRows();
                        int[] Hizmetrows = gridView2.GetSelectedRows();
                        foreach (int Hizmetrow in Hizmetrows)
                        {
                            // Each selected row is focused before it is read. Rows handled before
                            // a later row triggers a return have already been saved.
                            gridView2.FocusedRowHandle = Hizmetrow;
                            TransferInfo row = (TransferInfo)gridView2.GetFocusedRow();

                            if (row != null)
                            {
                                if (row.TourVehicleId > 0)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce Mevcut Kaydı Araçtan Çıkarınız"));
                                    return;
                                }
                            }

                            if (row != null)
                            {
                                // An only-transfer row follows the same edit-and-save steps as
                                // whole-row mode, but only for the selected customers.
                                if (row.OnlyTansfer == 1)
                                {
                                    List<int> t = BelteTixMain.rClient.GetOnlyTransferId(row.RecId, radioGroup1.SelectedIndex);

                                    t = t.GroupBy(p => p).Select(c => c.Key).ToList();

                                    foreach (int Id in t)
                                    {
                                        var z = BelteTixMain.rClient.GetOnlyTransferService1(Id);

                                        if (radioGroup1.SelectedIndex == 0)
                                        {
                                            foreach (int Musterirow in Musterirows)
                                            {
                                                TransferCustomers l = (TransferCustomers)gridView3.GetRow(Musterirow);
                                                if (l != null)
                                                {
                                                    int Sira = z.OnlyTransferCustomers.FindIndex(p => p.RecId == l.Sira);
                                                    if (Sira != -1)
                                                    {
                                                        z.State = BelteTix.Data.State.Modified;
                                                        z.OnlyTransferCustomers[Sira].State = BelteTix.Data.State.Modified;
                                                        z.OnlyTransferCustomers[Sira].ArrFromFlightId = Convert.ToInt32(ChangelookUpEdit1.EditValue);
                                                    }
                                                }
                                            }
                                        }
                                        if (radioGroup1.SelectedIndex == 1)
                                        {
                                            foreach (int Musterirow in Musterirows)
                                            {
                                                TransferCustomers l = (TransferCustomers)gridView3.GetRow(Musterirow);
                                                if (l != null)
                                                {
                                                    int Sira = z.OnlyTransferCustomers.FindIndex(p => p.RecId == l.Sira);
                                                    if (Sira != -1)
                                                    {
                                                        z.State = BelteTix.Data.State.Modified;
                                                        z.OnlyTransferCustomers[Sira].State = BelteTix.Data.State.Modified;
                                                        z.OnlyTransferCustomers[Sira].DepToFlightId = Convert.ToInt32(ChangelookUpEdit1.EditValue);
                                                    }
                                                }
                                            }
                                        }
                                        if (z.State == BelteTix.Data.State.Modified)
                                        {
                                            returnMessage y = BelteTixMain.rClient.UpdateOnlyTransfer(z);
                                            if (y.ErrorType != 0)
                                            {
                                                System.Windows.Forms.MessageBox.Show(y.Message);
                                                gridView2.Focus();
                                                return;
                                            }
                                        }

                                    }

                                    simpleButton1.PerformClick();
                                }

                                // Exactly one of the two branches applies to a given row. A null
                                // OnlyTansfer counts as a reservation row here too.
                                if (row.OnlyTansfer == 0 || row.OnlyTansfer == null)
                                {
                                    List<TransferOperationInfo> liste = new List<TransferOperationInfo>();
                                    foreach (int Musterirow in Musterirows)
                                    {

                                        // Every selected gridView3 handle is read as a
                                        // TransferCustomers, and its Sira becomes the RecId of one
                                        // TransferOperationInfo for this row.
                                        TransferCustomers l = (TransferCustomers)gridView3.GetRow(Musterirow);

                                        TransferOperationInfo yeni = new TransferOperationInfo();
                                        yeni.RecId = l.Sira;
                                        yeni.OperatorId = row.OperatorId;
                                        yeni.HotelId = row.HotelId.Value;

                                        liste.Add(yeni);
                                    }

                                    byte aracca = 1;
                                    if (radioGroup1.SelectedIndex == 1)
                                    {
                                        aracca = 2;
                                    }

                                    // Same flight change as in whole-row mode. The returned ids
                                    // are merged into the form's TransferInfoList instead of a
                                    // local list.
                                    List<int> t = BelteTixMain.rClient.ChangeReservationflight(liste, aracca, Convert.ToInt32(ChangelookUpEdit1.EditValue), new DateTime(1900, 1, 1));

                                    foreach (int i in t)
                                    {
                                        // The replace-or-remove-or-append rules are the same as
                                        // above, using the service-type filter in the same way.
                                        int Sira = TransferInfoList.FindIndex(p => p.RecId == i);

                                        if (Sira != -1)
                                        {
                                            var z = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", Servis, 0, 0, 0, BasilanTarih, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), AcenteId, YetkiId, OperatorId, Operatorler, DateTime.Today,  Typecode, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), kod, 0, 0, -1, 0, false);

                                            if (stypes.Count > 0)
                                            {
                                                TransferInfo sad = z.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).FirstOrDefault();
                                                if (sad != null)
                                                {
                                                    TransferInfoList[Sira] = sad;
                                                }
                                                else
                                                {
                                                    TransferInfoList.RemoveAt(Sira);
                                                }
                                            }
                                            else
                                            {
                                                TransferInfo sad = z.FirstOrDefault();
                                                if (sad != null)
                                                {
                                                    TransferInfoList[Sira] = sad;
                                                }
                                                else
                                                {
                                                    TransferInfoList.RemoveAt(Sira);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            var z = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", Servis, 0, 0, 0, BasilanTarih, i, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), AcenteId, YetkiId, OperatorId, Operatorler, DateTime.Today,  Typecode, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), kod, 0, 0, -1, 0, false);

                                            if (stypes.Count > 0)
                                            {
                                                TransferInfo sad = z.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).FirstOrDefault();
                                                if (sad != null)
                                                {
                                                    TransferInfoList.Add(sad);
                                                }
                                            }
                                            else
                                            {
                                                TransferInfo sad = z.FirstOrDefault();
                                                if (sad != null)
                                                {
                                                    TransferInfoList.Add(sad);
                                                }
                                            }
                                        }
                                    }
                                    // The voucher grid is refreshed so that it shows the replaced,
                                    // removed or appended TransferInfoList entries.
                                    gridControlVoucher1.RefreshDataSource();
                                }
                            }
                            gridView2.MoveNext();

                        }
                    }
                    // musteri is cleared only on this confirmed path; an early return leaves
                    // customer mode on.
                    musteri = false;
                    gridView2.MoveNext();
                }
            }

            // These closing steps run after a completed change, after No, and when no flight was
            // chosen; they do not run after an early return.
            gridView2.Focus();
            simpleButton1.PerformClick();
            // The customer popup is hidden, and readonlyyap(true) is called, at the end of each
            // run that reaches this point.
            MusteripopupContainerControl1.Hide();
            readonlyyap(true);





        }
    }
}
