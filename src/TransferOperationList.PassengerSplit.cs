/*
 * Handles toolbar clicks on the transfer operation form: splitting selected passengers off a
 * transfer line, opening a blank vehicle editor, and two Excel exports. The split reads the
 * customer grid (gridView3) and the focused transfer line (gridView2). It first lowers the
 * passenger counts on any assigned vehicles, then asks the server to move the customers to a new
 * line. Both lines are then re-read with the form's current filter values and written back into
 * TransferInfoList, the list behind the grid, and the user may go straight on to vehicle
 * assignment for the new line. The export handlers check for an Excel installation before
 * exporting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System.Threading;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Framework;
using Renlator.Library.Extensions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using System.Drawing.Imaging;
using System.Xml.Linq;
using System.Timers;
using BelteTix.Integrations;
using DevExpress.XtraBars.Ribbon;
using try2 = Renlator.Library.Extensions.Extensions;
using Timer = System.Timers.Timer;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Splits the customers selected in gridView3 off the transfer line focused in gridView2.
        /// Early returns before the vehicle update change nothing, but returns after a vehicle
        /// update has succeeded leave that saved change in place.
        /// </summary>
        private void barButtonItem29_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            returnMessage omess;
            TransferInfo row;
            // stypes holds the service type ids chosen in ServicelookUpEdit1, comma-separated in
            // its EditValue; when it is non-empty, each server reload below keeps only lines of
            // those types.
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
            List<int> formIdList = new List<int>();   
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
               formIdList = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }



            int[] selectedRowHandles = gridView3.GetSelectedRows();
            // A line with exactly one customer takes the ChangeFlightForLastCustomer path instead
            // of a split, whatever is selected.
            if (gridView3.RowCount == 1)
            {
                ChangeFlightForLastCustomer();
            }
            else
            {
                
                // Only the time of day in EndTime matters here: a non-midnight value is moved onto
                // 1 January 1900, so 14:30 on any date becomes 1900-01-01 14:30, while an exact
                // midnight keeps its own date. The result is the flight-time filter for the
                // reloads below.
                DateTime flightTime = Convert.ToDateTime(EndTime.EditValue);
                if (flightTime.Hour > 0 || flightTime.Minute > 0)
                {
                    flightTime = new DateTime(1900, 01, 01, flightTime.Hour, flightTime.Minute, 00);
                }
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçilen Müşteriler Ayrılacak Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // Clicks simpleButton2 programmatically before the customers and the focused
                // transfer line are read.
                simpleButton2.PerformClick();

                int[] selectedTransferRowHandles = gridView2.GetSelectedRows();
                List<int> seperateCustomers = new List<int>();

                List<TransferCustomers> transferCustomers = new List<TransferCustomers>();
                TransferCustomers transferCustomer;
                foreach (int selectedRowHandle in selectedRowHandles)
                {
                    transferCustomer = (TransferCustomers)gridView3.GetRow(selectedRowHandle);
                    // A handle with no data row, such as a group row, is skipped.
                    if (transferCustomer == null)
                        continue;
                    seperateCustomers.Add(transferCustomer.Sira);
                    transferCustomers.Add(transferCustomer);
                }

                // The focused line is the one being split; its RecId, vehicle ids and OnlyTansfer
                // flag drive the rest of the method.
                row = (TransferInfo)gridView2.GetFocusedRow();

                // When a vehicle is assigned, a second confirmation is asked, and the vehicle's
                // passenger counts are lowered for the departing customers before the split. A
                // locked vehicle stops the whole operation and shows its RecId in the warning.
                if (row.TourVehicleId > 0)
                {
                    if(XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç Ataması Yapılmış,Devam Edilsin mi?"),"" , MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    //aracın boş kalanını baştan hesapla 
                    TourVehicle Transfer, SecondTransfer;
                    Transfer = BelteTixMain.rClient.GetTransferVehicle((int)row.TourVehicleId);
                    if (Transfer.Lock.GetValueOrDefault())
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç kilitli işlem yapamassınız ") + Transfer.RecId, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // SecondTransfer is only loaded and saved when the line has a second vehicle.
                    SecondTransfer = new TourVehicle();
                    if (row.SecondVehicleId > 0)
                    {
                        SecondTransfer = BelteTixMain.rClient.GetTransferVehicle((int)row.SecondVehicleId);
                    }
                    //Yolcu Tipi Yönetimi

                    foreach (var vehicleCustomer in transferCustomers)
                    {

                        // Titles map to counters: Mr and Mrs count as Adult, Chd as Child, Inf as
                        // Baby, and any other title changes nothing. A counter on the first
                        // vehicle never goes below zero, and the second vehicle is decremented
                        // whenever the first one is. Example: Mr, Chd and Inf leaving a vehicle
                        // with Adult 2, Child 1, Baby 0 leave Adult 1, Child 0, Baby 0.
                        if ((vehicleCustomer.Titler == "Mr" || vehicleCustomer.Titler == "Mrs") && Transfer.Adult > 0)
                        {
                            Transfer.Adult = Transfer.Adult - 1;
                            if (row.SecondVehicleId > 0)
                            {
                                SecondTransfer.Adult = SecondTransfer.Adult - 1;
                            }
                        }
                        if (vehicleCustomer.Titler == "Chd" && Transfer.Child > 0)
                        {
                            Transfer.Child = Transfer.Child - 1;
                            if (row.SecondVehicleId > 0)
                            {
                                SecondTransfer.Child = SecondTransfer.Child - 1;
                            }
                        }
                        if (vehicleCustomer.Titler == "Inf" && Transfer.Baby > 0)
                        {
                            Transfer.Baby = Transfer.Baby - 1;
                            if (row.SecondVehicleId > 0)
                            {
                                SecondTransfer.Baby = SecondTransfer.Baby - 1;
                            }
                        }
                    }
                    Transfer.State = State.Update;
                    // The first vehicle is saved before the second is tried, so a failure on the
                    // second keeps the first vehicle's new counts, and the split itself is not
                    // performed.
                    returnMessage rm = BelteTixMain.rClient.UpdateVehicleManagement(Transfer);
                    if (rm.ErrorType != ErrorTypeCode.Success)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rm.Message));
                        return;
                    }

                    if (row.SecondVehicleId > 0)
                    {
                        SecondTransfer.State = State.Update;
                        returnMessage rms = BelteTixMain.rClient.UpdateVehicleManagement(SecondTransfer);
                        if (rms.ErrorType != ErrorTypeCode.Success)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rms.Message));
                            return;
                        }
                    }


                }


                // omess starts as a success, so an OnlyTansfer value other than 0 or 1 skips the
                // server split and carries on with a default RecId.
                omess = new returnMessage();
                omess.ErrorType = 0;
                // The line's OnlyTansfer value becomes the boolean argument; the customers' Sira
                // numbers and updateflightId go along with it.
                if (row.OnlyTansfer == 0)
                {
                    omess = BelteTixMain.rClient.SeperateLines(row.RecId, seperateCustomers, false, updateflightId);
                }
                if (row.OnlyTansfer == 1)
                {
                    omess = BelteTixMain.rClient.SeperateLines(row.RecId, seperateCustomers, true, updateflightId);
                }

                // updateflightId is cleared right after the call, whether or not it succeeded, so
                // a later split does not send the same value again.
                updateflightId = 0;
                if (omess.ErrorType != 0)
                {
                    MessageBox.Show(omess.Message);
                    return;
                }
                // dtEnd, like every DateTime(1, 1, 1) argument in the queries below, is
                // DateTime.MinValue.
                DateTime dtEnd = new DateTime(1, 1, 1);
                byte transferType = 1;
                // transferType comes from direction (radioGroup1) and service kind
                // (ServisradioGroup2). Direction 0 gives 1, 3 and 5 for service indexes 1, 2 and
                // 0, and direction 1 gives 2, 4 and 6; any other combination keeps 1. Example:
                // direction 1 with service index 2 gives 4.
                if (radioGroup1.SelectedIndex == 0)
                {
                    if (ServisradioGroup2.SelectedIndex == 1) transferType = 1;
                    if (ServisradioGroup2.SelectedIndex == 2) transferType = 3;
                    if (ServisradioGroup2.SelectedIndex == 0) transferType = 5;
                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    if (ServisradioGroup2.SelectedIndex == 1) transferType = 2;
                    if (ServisradioGroup2.SelectedIndex == 2) transferType = 4;
                    if (ServisradioGroup2.SelectedIndex == 0) transferType = 6;
                }


                int operatorId = Convert.ToInt32(OperatorLookup.EditValue);
                int propertiesId = 0;
                int hotelId = 0;
                int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
                string Operatorler = "";
                byte OnlyTr = 0;
                // OnlyTr maps combo indexes 0, 1 and 2 to 1, 2 and 3, and stays 0 for any other
                // index, such as -1 when nothing is selected.
                if (OnlyTrcomboBoxEdit2.SelectedIndex==0)OnlyTr=1;
                if(OnlyTrcomboBoxEdit2.SelectedIndex==1)OnlyTr=2;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) OnlyTr = 3;
                int centerId = Convert.ToInt32(searchLookUpEdit1.EditValue);

                // With a zero in searchLookUpEdit1, the id from lookUpEdit2 is used and sent
                // negated, so 7 becomes -7; a zero there stays zero.
                if (centerId == 0)
                {
                    centerId = Convert.ToInt32(lookUpEdit2.EditValue);
                    if (centerId > 0) centerId *= -1;

                }
                // For a chosen market, Operatorler becomes the comma-joined RecIds of that
                // market's operators in BelteTixMain.operatorList, so 4 and 9 give "4,9"; with no
                // market it stays empty.
                if (MarketId != 0)
                {
                    List<int> OperatorList = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                    OperatorList.ForEach((p) => { Operatorler = Operatorler + p.ToString() + ","; });
                    Operatorler = Operatorler.TrimEnd(',');

                }

                // After the split, the assigned vehicle is looked up across transfer lines by its
                // id. If no line refers to it any more, it is deleted, and on success
                // TransferInfoList drops entries whose TourVehicleId equals the RecId returned by
                // the split.
                if (row.TourVehicleId > 0) //transferListesindeki aracın içini tekrar doldur 
                {
                    List<TransferInfo> findvehicle = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1, 1, 1), new DateTime(1, 1, 1), 0, "", transferType, 0, 0, 0, dtEnd, 0, 0, 0, "", 0, 0, 0, "", new DateTime(1, 1, 1), 0, false, "", "", 0, row.TourVehicleId.GetValueOrDefault(), 0, -1, 0, false);
                    if (findvehicle == null || findvehicle.Count == 0)
                    {
                        TourVehicle oTransferVehicle = BelteTixMain.rClient.GetTransferVehicle((int)row.TourVehicleId);
                        oTransferVehicle.State = State.Deleted;
                        returnMessage rm = BelteTixMain.rClient.UpdateVehicleManagement(oTransferVehicle);
                        if (rm.ErrorType == ErrorTypeCode.Success)
                        {
                            TransferInfoList.RemoveAll(x => x.TourVehicleId.GetValueOrDefault() == omess.RecId);
                        }

                    }

                }
                // oinfo receives the new line produced by the split; it ends up null when the
                // reload does not return that line under the current filters.
                TransferInfo oinfo = new TransferInfo();
                // Both branches reload the new line (omess.RecId) and the original line
                // (row.RecId) with the form's current filter values and put them into
                // TransferInfoList. They differ only in whether vehicle assignment follows.
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Müşteriler Ayrıldı Araç Atamak İstermisiniz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {

                    List<TransferInfo> GetInfo = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", transferType, 0, 0, 0, dtEnd,omess.RecId, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), operatorId, propertiesId, hotelId, Operatorler, flightTime, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), centerId, 0, 0, -1, 0, false);
                    if (stypes.Count > 0)
                    {
                        oinfo = GetInfo.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList().FirstOrDefault();
                    }
                    else
                    {
                        oinfo = GetInfo.FirstOrDefault();
                    }
                    GetInfo = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", transferType, 0, 0, 0, dtEnd,row.RecId, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), operatorId, propertiesId, hotelId, Operatorler, flightTime, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), centerId, 0, 0, -1, 0, false);
                    if (stypes.Count>0)
                    {
                        // The refreshed original is written into the slot where TransferInfoList
                        // holds the entry with the same RecId, so the list keeps its order.
                        TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)] = GetInfo.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList().FirstOrDefault();
                    }
                    else
                    {
                        TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)] = GetInfo.FirstOrDefault();
                    }
                    
                    gridView2.UnselectRow(gridView2.FocusedRowHandle);
                    TransferInfoList.Add(oinfo);
                    // Every null entry is removed: the original line, the new line or both come
                    // back null when they no longer match the filters.
                    TransferInfoList.RemoveAll(info => info == null);
                    gridControlVoucher1.RefreshDataSource();
                    // The new line was appended at the end of the list, and MoveLast focuses the
                    // grid's last row.
                    gridView2.MoveLast();

                }
                else
                {
                    // Sorting is saved and cleared so that grid row handles match positions in
                    // TransferInfoList; the FindIndex result below is then used directly as a row
                    // handle. The sort is restored at the end.
                    GridColumnSortInfoCollection sortedColumns = new GridColumnSortInfoCollection(gridView2);
                    foreach (GridColumnSortInfo sortedColumn in gridView2.SortInfo)
                    {
                        sortedColumns.Add(sortedColumn);
                    }
                    gridView2.SortInfo.Clear();

                    List<TransferInfo> GetInfo = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", transferType, 0, 0, 0, dtEnd, row.RecId, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), operatorId, propertiesId, hotelId, Operatorler, flightTime, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), centerId, 0, 0, -1, 0, false);
                    if (stypes.Count > 0)
                    {
                        TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)] = GetInfo.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList().FirstOrDefault();
                    }
                    else
                    {
                        TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)] = GetInfo.FirstOrDefault();
                    }

                    GetInfo = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", transferType, 0, 0, 0, dtEnd,omess.RecId, 0, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), operatorId, propertiesId, hotelId, Operatorler, flightTime, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), centerId, 0, 0, -1, 0, false);
                    if (stypes.Count > 0)
                    {
                        oinfo = GetInfo.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList().FirstOrDefault();
                    }
                    else
                    {
                        oinfo = GetInfo.FirstOrDefault();
                    }
                    gridView2.UnselectRow(gridView2.FocusedRowHandle);
                    TransferInfoList.Add(oinfo);
                    // Nulls are removed only after this refresh, so the grid reloads its data
                    // again at the end of the method.
                    gridControlVoucher1.RefreshDataSource();
                    // Same null cleanup as in the other branch.
                    TransferInfoList.RemoveAll(info => info == null);
                    
                    
                    if (oinfo != null)
                    {
                        // The new line is focused and selected before AracaTransfer is called;
                        // when it came back null, no assignment is started.
                        gridView2.FocusedRowHandle = TransferInfoList.FindIndex(p => p.RecId == oinfo.RecId);
                        gridView2.SelectRow(gridView2.FocusedRowHandle);

                        AracaTransfer();
                    }
                    // The saved sort columns are added back in their original order, then the view
                    // and the grid are refreshed.
                    foreach (GridColumnSortInfo sortInfo in sortedColumns)
                    {
                        gridView2.SortInfo.Add(sortInfo);
                    }
                    gridView2.RefreshData();
                    gridControlVoucher1.RefreshDataSource();
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the vehicle editor modally for a new TourVehicle with an empty detail list,
            // zero passenger counts, today's date, the meeting time from dtTransferBegin and the
            // direction index from radioGroup1.
            TransferVehicleEdit frm = new TransferVehicleEdit();
            frm.oTourVehicle = new TourVehicle() { State = BelteTix.Data.State.Insert, TransferVehicleDetails = new List<TransferVehicleDetail>() };
            frm.TransferDate = DateTime.Today;
            frm.Adult = 0;
            frm.Child = 0;
            frm.Baby = 0;
            frm.islem = islemTipi.Yeni;
            frm.meetingTime = Convert.ToDateTime(dtTransferBegin.DateTime);
            frm.yon = (byte)radioGroup1.SelectedIndex;
            frm.ShowDialog();
        }

        private void barButtonItem30_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem31_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without an installed Excel only an error is shown; otherwise ExportKapakArr runs
            // before ExportKapakDepp.
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                
                ExportKapakArr();
                ExportKapakDepp();
            }
        }

        /// <summary>
        /// Runs the same Excel check, then exports gridControlVoucher1 as an xlsx document through
        /// Export2AnyDocument.
        /// </summary>
        private void barButtonItem32_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                this.Export2AnyDocument("xlsx", gridControlVoucher1);
        }
    }
}
