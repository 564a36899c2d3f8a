/*
 * Applies a time from a time editor to the transfers behind the selected rows of gridView2. It
 * either sets that time outright or shifts existing times forward or back by it. Each selected row
 * expands to every transfer in TransferInfoList with the same flight code and transfer date. The
 * ucus and depar fields decide whether the flight time, the pick-up time or both change, and each
 * changed transfer is sent through BelteTixMain.rClient.UpdateTransferInfo and written back into
 * TransferInfoList. Meeting times follow the new flight times, and at the end the popup is hidden,
 * readonlyyap(true) is called and both flags are cleared.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// Type 0 sets the edited time as it is, Type 2 shifts times back by it, and any other
        /// value shifts them forward. In every case ptimeEdit1 supplies the time of day.
        /// </summary>
        public void simpleButton2_Click(TimeEdit ptimeEdit1, int Type)
        {
            var gridView = gridView2;
            int[] selectedRows = gridView.GetSelectedRows();
            // With no selected rows nothing is changed, and control goes straight to hiding the
            // popup and clearing the flags.
            if (selectedRows.Count()> 0)
            {
                foreach (var selectedRow in selectedRows)
                {
                    var transfre = (TransferInfo)gridView.GetRow(selectedRow);
                    // A handle with no data row, such as a group row, is skipped.
                    if (transfre == null)
                        continue;
                    // The group is matched on flight code and transfer date, and it includes the
                    // selected transfer itself.
                    var bulunanTransferListe = TransferInfoList.Where(p => p.FlightCode == transfre.FlightCode && p.TransferDate == transfre.TransferDate).ToList();
                    if (Type == 0)
                    {
                        // Disagreement is checked on flight code alone, so transfers of the same
                        // flight on other dates count, as do other rows of the selected group.
                        // Rows holding the 1900-01-01 value are ignored. The comparison uses the
                        // whole DateTime, so an equal clock time on a different date also counts
                        // as different.
                        var farklipsaatlitransferList = TransferInfoList.Where(p => p.FlightTime != new DateTime(1900, 1, 1) && p.FlightCode == transfre.FlightCode
                      && p.FlightTime != Convert.ToDateTime(ptimeEdit1.EditValue) && p.RecId != transfre.RecId
                     ).ToList();
                        // The prompt appears when at least one other transfer disagrees. Answering No
                        // returns at once, leaving the popup open and the flags set.
                        if (farklipsaatlitransferList.Count > 0)
                        {
                            // The time shown in the prompt is taken from the first disagreeing
                            // transfer in list order.
                            DateTime saat = Convert.ToDateTime(farklipsaatlitransferList[0].FlightTime);
                            if (XtraMessageBox.Show(saat.ToShortTimeString() + BelteTixMain.kelimeKontrol(Name, " Aynı Uçuşa Ait Farklı Saatler Var, Değiştirmek İstermisiniz?", false), BelteTixMain.kelimeKontrol(Name,"Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        // No grouping check is made in this branch. Selecting several rows of one
                        // flight sets its group again for each of them and can show the prompt
                        // more than once.
                        foreach (var row in bulunanTransferListe)
                        {
                            if (row != null)
                            {
                                // When both ucus and depar are set, each row is sent to
                                // UpdateTransferInfo twice, once after each change.
                                if (ucus)
                                {
                                    row.FlightTime = Convert.ToDateTime(ptimeEdit1.EditValue);
                                    BelteTixMain.rClient.UpdateTransferInfo(row);

                                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].FlightTime = row.FlightTime;

                                    // Meeting times are recomputed only for transfers with
                                    // TourVehicleId above zero, and only when the first
                                    // radioGroup1 option is chosen. Both the parameter and the new
                                    // flight time must also be later than midnight of 1900-01-01.
                                    if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].TourVehicleId > 0)
                                    {
                                        if (radioGroup1.SelectedIndex == 0)
                                        {
                                            if (Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime) > new DateTime(1900, 1, 1, 0, 0, 0))
                                            {
                                                if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].FlightTime > new DateTime(1900, 1, 1, 0, 0, 0))
                                                {
                                                    // The full time of day of the parameter is
                                                    // subtracted. For example, a parameter of 01:30
                                                    // and a flight at 14:00 give a meeting time of
                                                    // 12:30. The result is stored as a short time string.
                                                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].MeetingTime = Convert.ToDateTime(TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].FlightTime).AddMinutes(Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime).TimeOfDay.TotalMinutes * -1).ToShortTimeString();
                                                }
                                            }
                                        }
                                    }
                                }
                                if (depar)
                                {
                                    row.PickUpTime = Convert.ToDateTime(ptimeEdit1.EditValue);
                                    BelteTixMain.rClient.UpdateTransferInfo(row);

                                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].PickUpTime = row.PickUpTime;
                                }

                            }
                        }
                    }
                    else if (!selectedRows.TakeWhile(r => r != selectedRow).Select(r => (TransferInfo)gridView.GetRow(r)).Any(t => t != null && t.FlightCode == transfre.FlightCode && t.TransferDate == transfre.TransferDate))
                    {
                        // The condition before this loop scans only the selected handles that come
                        // before the current one. If any of them maps to a transfer of the same
                        // flight code and date, the whole group is left alone for this row.
                        foreach (var row in bulunanTransferListe)
                        {
                            if (row != null)
                            {

                                int mod1 = 0;
                                int mod2 = 0;
                                // The editor value is read as a clock time. For example, 01:30
                                // gives mod1 = 1 and mod2 = 30, and Type 2 turns these into -1 and
                                // -30, so a flight at 00:15 becomes 22:45 on the previous day.
                                string[] times = Convert.ToDateTime(ptimeEdit1.EditValue).ToString("HH:mm").Split(':');
                                if (times[0] != "00")
                                {
                                    mod1 = Convert.ToInt32(times[0]);
                                }
                                if (times[1] != "00")
                                {
                                    mod2 = Convert.ToInt32(times[1]);
                                }

                                if (Type == 2)
                                {
                                    mod1 = mod1 * -1;
                                    mod2 = mod2 * -1;
                                }
                                if (ucus)
                                {
                                    if(row.FlightTime != null)
                                    {
                                        // Shifting can cross midnight and change the date part of
                                        // the stored DateTime. Each flight and date group is
                                        // shifted once, however many of its rows are selected.
                                        row.FlightTime = Convert.ToDateTime(row.FlightTime).AddHours(mod1).AddMinutes(mod2);
                                    }
                                    else
                                    {
                                        // A transfer with no flight time is skipped entirely, so
                                        // its pick-up time is not shifted either, even when depar
                                        // is set.
                                        continue;
                                    }
                                    BelteTixMain.rClient.UpdateTransferInfo(row);

                                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].FlightTime = row.FlightTime;

                                    // The same meeting-time rule as in the set branch is applied
                                    // to the shifted flight time.
                                    if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].TourVehicleId > 0)
                                    {
                                        if (radioGroup1.SelectedIndex == 0)
                                        {
                                            if (Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime) > new DateTime(1900, 1, 1, 0, 0, 0))
                                            {
                                                if (TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].FlightTime > new DateTime(1900, 1, 1, 0, 0, 0))
                                                {
                                                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].MeetingTime = Convert.ToDateTime(TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].FlightTime).AddMinutes(Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime).TimeOfDay.TotalMinutes * -1).ToShortTimeString();

                                                }
                                            }
                                        }
                                    }
                                }
                                if (depar)
                                {
                                    // A missing pick-up time skips the row before any update call
                                    // is made for the pick-up change.
                                    if (row.PickUpTime != null)
                                        row.PickUpTime = Convert.ToDateTime(row.PickUpTime).AddHours(mod1).AddMinutes(mod2);
                                    else
                                    {
                                        continue;
                                    }
                                    BelteTixMain.rClient.UpdateTransferInfo(row);

                                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == row.RecId)].PickUpTime = row.PickUpTime;
                                }
                            }
                        }
                    }
                }
                // The grid is refreshed once, after all groups are processed, so it shows the
                // values written into TransferInfoList.
                gridControlVoucher1.RefreshDataSource();
                gridView2.Focus();
            }
            MusteripopupContainerControl1.Hide();
            readonlyyap(true);
            // Clearing ucus and depar means a later call changes no times until the flags are set
            // again.
            ucus = false;
            depar = false;
        }

    }
}
