/*
 * Holds the transfer-list form's bulk actions on vehicle assignments, driven by the rows selected
 * in gridView2 or the vehicle focused in gridView10, with every read and write going through
 * BelteTixMain.rClient. One path applies a template vehicle's filled-in fields to every distinct
 * vehicle behind the selection and can also set a shared transfer remark. Another checks that the
 * selected rows have no vehicle yet and opens TransferVehicleEdit for them. A third detaches
 * transfers from a vehicle and deletes it, then prunes FenriroTourvehicleList. The last turns the
 * filter editors into one GetTransferInfoList query, groups the result and exports it as xls; the
 * splash wait form is shown around the server calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using BelteTix;
using BelteTix.Data;
using System.Threading;
using Renlator.Library.Extensions;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// Bulk-updates the vehicles behind the selected rows using ove as a template. Only
        /// positive ids, non-empty strings and a non-null MeetingTime are copied, so a zero or
        /// empty field in ove leaves the stored value as it is and cannot clear it. A non-empty
        /// transferremark is written to all selected transfer records.
        /// </summary>
        public void TopluGuncelle(TourVehicle ove, string transferremark)
        {
            // The wait form is shown only if not already visible, so an enclosing caller's wait
            // form is reused.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Duplicate vehicle ids and record ids are dropped, so three rows sharing one vehicle
            // cause one vehicle update but three remark targets.
            int[] selectedRowHandles = gridView2.GetSelectedRows();
            List<int?> VehicleIds = new List<int?>();
            List<int> RecIds = new List<int>();
            foreach (int i in selectedRowHandles)
            {
                TransferInfo tf = (TransferInfo)gridView2.GetRow(i);
                // A handle with no data row, such as a group row, is skipped.
                if (tf == null)
                    continue;
                // Rows with no vehicle still add their RecId, but they never trigger a vehicle
                // update.
                if (tf.TourVehicleId > 0)
                {
                    if (!VehicleIds.Contains(tf.TourVehicleId))
                    {
                        VehicleIds.Add(tf.TourVehicleId);
                    }
                }
                if (!RecIds.Contains(tf.RecId))
                {
                    RecIds.Add(tf.RecId);
                }

            }
            // With no assigned vehicle among the selection, neither the vehicle updates nor the
            // remark update run; only the grid refresh below happens.
            if (VehicleIds.Count() > 0)
            {
                foreach (int ovids in VehicleIds)
                {
                    int ovid = ovids;
                    TourVehicle tourVehicle = BelteTixMain.rClient.GetTransferVehicle(ovid);
                    // The exact type is compared, so an object of a derived type is not edited.
                    if (tourVehicle.GetType() == typeof(TourVehicle))
                    {
                        tourVehicle.State = State.edited;
                        if (ove.Driver2Id > 0)
                            tourVehicle.Driver2Id = ove.Driver2Id;
                        if (ove.DriverId > 0)
                            tourVehicle.DriverId = ove.DriverId;
                        if (!string.IsNullOrEmpty(ove.DutyCode))
                            tourVehicle.DutyCode = ove.DutyCode;
                        if (!string.IsNullOrEmpty(ove.GroupCode))
                            tourVehicle.GroupCode = ove.GroupCode;
                        if (ove.GuideId > 0)
                            tourVehicle.GuideId = ove.GuideId;
                        if (ove.TourGuideId > 0)
                            tourVehicle.TourGuideId = ove.TourGuideId;
                        if (ove.MeetingPlaceId > 0)
                            tourVehicle.MeetingPlaceId = ove.MeetingPlaceId;
                        if (ove.MeetingTime != null)
                            tourVehicle.MeetingTime = ove.MeetingTime;
                        if (!string.IsNullOrEmpty(ove.OperationCode))
                            tourVehicle.OperationCode = ove.OperationCode;
                        if (!string.IsNullOrEmpty(ove.Remark))
                            tourVehicle.Remark = ove.Remark;
                        if (ove.RouteId > 0)
                            tourVehicle.RouteId = ove.RouteId;
                        if (ove.BreakPoint > 0)
                            tourVehicle.BreakPoint = ove.BreakPoint;
                        if (ove.VehicleId > 0)
                            tourVehicle.VehicleId = ove.VehicleId;
                        if (ove.VehicleType > 0)
                            tourVehicle.VehicleType = ove.VehicleType;

                        // The vehicle is saved with an empty transfer list, so only the vehicle's
                        // own fields change here.
                        returnMessage toReturn = BelteTixMain.rClient.UptateTransferVehicle(tourVehicle, new List<TransferInfo>());
                        // The first failure stops the loop: vehicles already saved stay saved, the
                        // later ones and the remark update are skipped, and the method returns
                        // without the grid refresh.
                        if (toReturn.ErrorType != ErrorTypes.Ok)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }

                            XtraMessageBox.Show(toReturn.Message);
                            return;
                        }

                    }
                }
                // The remark is sent only when it has non-blank text, so whitespace alone never
                // overwrites remarks.
                if (transferremark.ToString().Trim().Length > 0)
                {
                    returnMessage resMess = BelteTixMain.rClient.UpdateTransferRemark(RecIds, transferremark);
                    // A remark failure shows the message but does not return, so RefreshSelected
                    // still runs.
                    if (resMess.ErrorType != ErrorTypes.Ok)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(resMess.Message);
                    }
                }
                // The wait form is closed here and again after this branch, so it is closed
                // whether or not any vehicle was updated.
                RefreshSelected();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // Refresh repaints the grid, and RefreshDataSource rereads its bound data so edited
            // rows show their new values.
            gridControlVoucher1.Refresh();
            gridControlVoucher1.RefreshDataSource();

        }
        /// <summary>
        /// Opens TransferVehicleEdit to create a new vehicle for the selected transfers. It stops
        /// early if any selected row already has a vehicle or is of transfer type 3 or 4. It also
        /// stops if any looked-up vehicle is locked.
        /// </summary>
        private void AracaTransfer()
        {
            int[] selectedRowHandles = gridView2.GetSelectedRows();
            List<TransferInfo> TransferList = new List<TransferInfo>();
            TransferInfo tf = new TransferInfo();
            if (selectedRowHandles.Count() > 0)//Oluşturulacak kayıtlar
            {
                bool lockControl = false;
                foreach (int i in selectedRowHandles)
                {
                    // The vehicle check reads the cell before the null-row skip, so one assigned
                    // row anywhere in the selection cancels the whole action.
                    if (Convert.ToInt32(gridView2.GetRowCellValue(i, "TourVehicleId") ?? 0) > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Araç Ataması Yapılmış Kayıtlar Mevcut");
                        return;
                    }
                    // A handle with no data row, such as a group row, is skipped, so tf stays
                    // the last selected data row.
                    if (gridView2.GetRow(i) == null)
                        continue;
                    tf = (TransferInfo)gridView2.GetRow(i);
                    // Assigned rows have already caused a return, so the id passed here is the
                    // row's TourVehicleId when zero or less, or 0 when it is null.
                    TourVehicle transferVehicle = BelteTixMain.rClient.GetTransferVehicle(tf.TourVehicleId.GetValueOrDefault());
                    if (transferVehicle != null && transferVehicle.Lock == true)
                    {
                        lockControl = true;
                    }
                    else//Oluşturulmamış kayıtlar
                    {
                        if (tf != null)
                        {
                            if (tf.TransferType == 3 || tf.TransferType == 4)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Transfersizlere Araç Ataması Yapılamaz");
                                return;
                            }

                            // Rows are marked added so the edit form treats them as new links to
                            // the vehicle it creates.
                            tf.State = State.added;
                            TransferList.Add(tf);
                        }
                    }
                }

                // Counts the distinct positive ServiceType values; rows typed 1, 1 and 2 give two
                // groups and trigger the confirmation, while rows with no service type are
                // ignored.
                var servisgrp = TransferList.Where(cl => cl.ServiceType > 0).GroupBy(cl => new { srv = cl.ServiceType })
                               .Select(g => new { srv = g.Key.srv }).ToList();
                if (servisgrp.Count > 1)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Transfer Türleri Farklı. Devam Etmek İstiyor Musunuz ?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                // The lock warning is checked after the service-type prompt, so the user may
                // answer that prompt and still be blocked here.
                if (lockControl)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kilitli Araçlar var. İşlem yapamassınız", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // This guard ensures TransferList[0] below exists, so the DutyCode fallback
                    // never applies.
                    if (!TransferList.Any())
                    {
                        return;
                    }
                    TransferVehicleEdit s = new TransferVehicleEdit();
                    s.oTourVehicle = new TourVehicle();
                    // Date, flight and meeting time come from tf, the last selected data row,
                    // while passenger counts are summed over all rows; for rows with 2, 3 and 1
                    // adults Adult is 6.
                    s.TransferDate = Convert.ToDateTime(tf.TransferDate);
                    s.Adult = TransferList.Sum(p => p.Adult);
                    s.Child = TransferList.Sum(p => p.Child);
                    s.Baby = TransferList.Sum(p => p.Baby);
                    s.TransferInfoList = TransferList;
                    s.islem = islemTipi.Yeni;
                    // The direction is the radio group's index cast to byte, so the order of its
                    // items decides the value sent.
                    s.yon = (byte)radioGroup1.SelectedIndex;
                    s.FlightId = tf.FlightId;
                    s.DutyCode = TransferList.Count > 0 ? TransferList[0].DutyCodeRow : "";
                    s.meetingTime = Convert.ToDateTime(tf.TransferDate);
                    s.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Deletes the vehicle focused in gridView10 after confirmation and unlinks every transfer
        /// in TransferInfoList that points to it. A No answer does nothing.
        /// </summary>
        private void AracSil()
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
            }
            else
            {
                // The focused cell is unboxed straight to int, so the colRecId2 cell must hold an
                // int for this to work.
                TourVehicle ov = BelteTixMain.rClient.GetTransferVehicle((int)gridView10.GetFocusedRowCellValue(colRecId2));
                ov.State = State.deleted;

                int[] selectedRowHandles = gridView2.GetSelectedRows();

                // A vehicle with MainRecId 0 is matched through TourVehicleId, any other through
                // SecondVehicleId, so only the matching link field is cleared on each transfer.
                List<TransferInfo> TransferList = TransferInfoList.Where(p => (ov.MainRecId.GetValueOrDefault() == 0 ? p.TourVehicleId : p.SecondVehicleId) == ov.RecId).ToList();

                foreach (TransferInfo tt in TransferList)
                {
                    tt.State = State.deleted;
                    if (ov.MainRecId.GetValueOrDefault() == 0)
                    {
                        tt.TourVehicleId = 0;
                    }
                    else
                    {
                        tt.SecondVehicleId = 0;
                    }
                }

                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                returnMessage toReturn = BelteTixMain.rClient.UptateTransferVehicle(ov, TransferList);
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // On failure the server message goes through kelimeKontrol before display; on
                // success the local vehicle list loses the deleted vehicle and the grids and
                // affected transfers are refreshed.
                if (toReturn.ErrorType != ErrorTypes.Ok)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, toReturn.Message, false));
                }
                else
                {
                    FenriroTourvehicleList.RemoveAll(p => p.RecId == ov.RecId);
                    gridControlVoucher1.RefreshDataSource();
                    gridControl2.RefreshDataSource();
                    gridControlMusteri9.RefreshDataSource();
                    Refresh(TransferList.Select(p => p.RecId).ToList());
                }
            }

        }
        /// <summary>
        /// Builds the transfer query from the form's filter editors, groups the result per vehicle
        /// run and exports it to an xls document. servisType comes in as 1 or 2 and is refined by
        /// ServisradioGroup2.
        /// </summary>
        private void ArrExcel(byte servisType)
        {
            gridView7.Columns.Clear();
            List<int> HotelIds = new List<int>();
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                HotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }

            // Index 1 keeps 1, index 2 gives 3 and index 0 gives 5; for an input of 2 the same
            // indexes give 2, 4 and 6, and any other index leaves the value unchanged.
            if (servisType == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    servisType = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    servisType = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    servisType = 5;
            }
            if (servisType == 2)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    servisType = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    servisType = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    servisType = 6;
            }

            DateTime dtBegin = Convert.ToDateTime(dtTransferBegin.EditValue);
            DateTime dtEnd = Convert.ToDateTime(dtTransferEnd.EditValue);
            // An empty date converts to DateTime's minimum value; a set end date is stretched to
            // 23:59:59 so that whole day is included, and empty bounds become the code's fixed
            // wide range.
            if (dtEnd != new DateTime(1, 1, 1))
            {
                dtEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);
            }
            if (dtBegin == new DateTime(1, 1, 1))
                dtBegin = new DateTime(1900, 1, 1);
            if (dtEnd == new DateTime(1, 1, 1))
                dtEnd = new DateTime(2099, 12, 31);
            int AgencyId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
            string FlightCode = "";
            if (SelectedFlights.Count > 0)
            {
                FlightCode = SelectedFlights.ListToString(',');
            }
            else
            {
                FlightCode = FlightsSearchLookUp.EditValue == null || FlightsSearchLookUp.EditValue == DBNull.Value ? "" : FlightsSearchLookUp.EditValue.ToString();
            }

            int BolgeId = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);
            int BolgeId2 = Convert.ToInt32(BolgelookUpEdit1.EditValue);
            int PlaceId = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
            int FromArea = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
            int OperatorId = Convert.ToInt32(OperatorLookup.EditValue);
            int BreakPoint = 0;
            int bId = Convert.ToInt32(BolgeGrouplookUpEdit.EditValue);
            int bId2 = Convert.ToInt32(trGroupBolgeLookUpEdit1.EditValue);
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            int SubAgencyId = Convert.ToInt32(searchLookUpEdit1.EditValue);

            // When the first sub-agency editor is empty, the second editor's value is sent
            // negated, so 7 goes to the server as -7.
            if (SubAgencyId == 0)
            {
                SubAgencyId = Convert.ToInt32(lookUpEdit2.EditValue);
                if (SubAgencyId > 0)
                    SubAgencyId *= -1;
            }

            // Combo indexes 0, 1 and 2 map to 1, 2 and 3; no selection leaves OnlyTr at 0.
            byte OnlyTr = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                OnlyTr = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                OnlyTr = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                OnlyTr = 3;


            // Joins the market's operator ids with commas, so ids 3 and 8 give "3,8"; no market
            // leaves it empty.
            string Operatorler = "";
            if (MarketId != 0)
            {
                var liste = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                liste.ForEach(p => { Operatorler += p.ToString() + ","; });
                Operatorler = Operatorler.TrimEnd(',');
            }

            DateTime beg = Convert.ToDateTime(BeginTime.EditValue);
            // A time with an hour or minute is moved onto a fixed base date keeping only hour and
            // minute, so 08:30 becomes 08:30 on that base day; exactly midnight keeps the editor's
            // full value.
            if (beg.Hour > 0 || beg.Minute > 0)
            {
                beg = new DateTime(1900, 1, 1, beg.Hour, beg.Minute, 0);
            }
            DateTime end = Convert.ToDateTime(EndTime.EditValue);
            if (end.Hour > 0 || end.Minute > 0)
            {
                end = new DateTime(1900, 1, 1, end.Hour, end.Minute, 0);
            }
            this.Cursor = Cursors.WaitCursor;
            List<TransferInfo> trfar = new List<TransferInfo>();

            var trfIns = BelteTixMain.rClient.GetTransferInfoList(dtBegin, dtEnd, AgencyId, FlightCode, servisType, BolgeId, BolgeId2, PlaceId, beg, 0, FromArea, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, BreakPoint, bId, Operatorler, end, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), SubAgencyId, 0, 0, -1, 0, false);

            // Service-type and hotel filters are applied locally after the server call; an empty
            // list keeps all rows.
            if (stypes.Count > 0)
            {
                trfar = trfIns.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
            }
            else
            {
                trfar = trfIns;
            }

            // Fills FlightCode with the departure hotel's name for rows of the form's
            // TransferInfoList that have no flight code but a FromHotelId.
            TransferInfoList.Where(p => ((p.FlightCode ?? "") == "") && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());


            if (HotelIds.Count > 0)
            {
                trfar = trfar.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
            }

            // Rows sharing all ten key values form one line. Ksayisi adds adults and children but
            // not babies. Aciklama takes the first non-empty TransferRemark of any row with the
            // same GroupCode across the whole result, not only this group. Tarih is a short date
            // string, so ordering within a group number is textual.
            var obj = trfar.GroupBy(cl => new { cl.GroupCode, cl.TransferDate, cl.MeetingTime, cl.MeetingPlaceCode, cl.RouteCode, cl.OperationCode, cl.GuideName, cl.VehicleRemark,cl.OperatorId,cl.Plate })
                             .Select(g => new { GrupNo = g.Key.GroupCode, Tarih = Convert.ToDateTime(g.Key.TransferDate).ToShortDateString(), g.Key.MeetingTime, MeetingPlaceCode = ((g.Key.MeetingPlaceCode ?? "") != "" ? BelteTixMain.MeetingPlaceList.Where(p => p.MeetingPlaceCode == g.Key.MeetingPlaceCode).FirstOrDefault().Remark : ""), g.Key.RouteCode, g.Key.OperationCode, Ksayisi = g.Sum(p => p.Adult) + g.Sum(p => p.Child), g.Key.GuideName, Aciklama = trfar.Where(cl => cl.TransferRemark != "" && cl.GroupCode == g.Key.GroupCode).Select(cl => new { cl.TransferRemark }).FirstOrDefault() != null ? trfar.Where(cl => cl.TransferRemark != "" && cl.GroupCode == g.Key.GroupCode).Select(cl => new { cl.TransferRemark }).FirstOrDefault().TransferRemark : "", Operator=BelteTixMain.operatorList.Where(p=>p.RecId==g.Key.OperatorId).FirstOrDefault().OperatorCode, Plate=g.Key.Plate })
                             .OrderBy(p => p.GrupNo).ThenBy(c => c.Tarih).ToList();



            gridControl1.DataSource = obj;
            this.Cursor = Cursors.Default;
            // The grid is bound before exporting, so the xls holds the grouped rows just built.
            this.Export2AnyDocument("xls", gridControl1);
        }

        /// <summary>
        /// Toolbar click that starts the vehicle assignment with the current gridView2 selection.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AracaTransfer();
        }

        /// <summary>
        /// Toolbar click with no logic of its own; the work is in secileniCikart.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            secileniCikart();
        }

    }
}
