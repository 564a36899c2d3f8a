/*
 * Event handlers for the reservation detail form's sale and buy sections. Most of them copy an
 * editor value onto oReservationDetail, commit it with ReservationBindingSource.EndEdit, and
 * reload contract, room or adult-type lookups. Choosing a sale board picks default sale contracts
 * per season and then calls the sale-contract handler directly. That handler fetches room rows
 * through BelteTixMain.rClient into SaleCntRoom, which the sale-room handler later filters again.
 * Leaving a date editor keeps the stay, buy and sale dates and the customers' transfer dates in
 * step. The remaining handlers open log and contract windows or bulk-toggle transfer flags on
 * checked customers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace BelteTix
{
    public partial class ReservationDetailEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Does nothing for a null or empty board. Otherwise it keeps the OtherContract2 rows for
        /// the board and, if there are any, fills the sale contract editors with rows where BuySale
        /// == 1.
        /// </summary>
        private void gridLookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {
            // The ?? "" turns null into an empty string, so both skip the block. The cast below
            // then expects a boxed int in EditValue.
            if (!string.IsNullOrEmpty((srcSaleBoard.EditValue ?? "").ToString()))
            {
                var val = (int)srcSaleBoard.EditValue;
                oReservationDetail.SaleBoardId = val;

                List<ContractRemarkId> onlyBoard = OtherContract2.Where(r => r.BoardId == val).ToList();

                if (onlyBoard.Any())
                {
                    // Gives the distinct SeasonId values in order of first appearance. For
                    // example, rows with seasons 5, 5, 7 give ss = [5, 7], so gridLookUpEdit7 gets
                    // season 5 contracts and gridLookUpEdit6 gets season 7. With three or more
                    // seasons, only ss[0] and ss[1] are used.
                    var ss = onlyBoard.GroupBy(r => r.SeasonId).Select(r => r.Key).ToList();
                    int SaleContractId = 0;
                    int SaleContractId2 = 0;
                    if (ss.Count > 1)
                    {
                        SaleContractSource.DataSource = onlyBoard.Where(r => r.BuySale == 1 && r.SeasonId == ss[0]).ToList();
                        // Takes the RecId of the first sale contract in the season, or 0 when the
                        // season has none. That 0 is written to both the entity and the editor.
                        SaleContractId = onlyBoard.Where(r => r.BuySale == 1 && r.SeasonId == ss[0]).FirstOrDefault()?.RecId ?? 0;
                        oReservationDetail.SaleInvContractId = SaleContractId;
                        gridLookUpEdit7.EditValue = SaleContractId;

                        SaleContractSource2.DataSource = onlyBoard.Where(r => r.BuySale == 1 && r.SeasonId == ss[1]).ToList();
                        SaleContractId2 = onlyBoard.Where(r => r.BuySale == 1 && r.SeasonId == ss[1]).FirstOrDefault()?.RecId ?? 0;
                        oReservationDetail.SaleInvContractId2 = SaleContractId2;
                        gridLookUpEdit6.EditValue = SaleContractId2;
                    }
                    else
                    {
                        // With a single season, only the first sale contract is set.
                        // SaleInvContractId2 and gridLookUpEdit6 keep their previous values.
                        SaleContractSource.DataSource = onlyBoard.Where(r => r.BuySale == 1).ToList();
                        oReservationDetail.SaleInvContractId = onlyBoard.Where(r => r.BuySale == 1).FirstOrDefault()?.RecId ?? 0;
                        gridLookUpEdit7.EditValue = onlyBoard.Where(r => r.BuySale == 1).FirstOrDefault()?.RecId ?? 0;
                    }
                    // Commits the bound edits first. The handler is then called directly because
                    // it reads only gridLookUpEdit7.EditValue and ignores sender and e, so passing
                    // null for e is harmless.
                    ReservationBindingSource.EndEdit();
                    gridLookUpEdit7_EditValueChanged(gridLookUpEdit7, null);
                }
            }
        }
        /// <summary>
        /// Runs only when a sale hotel is chosen and neither date editor holds DateTime.MinValue
        /// (new DateTime(1, 1, 1)). It then reloads contracts for the sale stay with transferType
        /// 2.
        /// </summary>
        private void searchLookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((srcSaleHotel.EditValue ?? "").ToString()) && dtSaleDate.DateTime != new DateTime(1, 1, 1) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1))
            {
                object hotelöd = srcSaleHotel.EditValue ?? 0;

                // SaleCheckinDate and SaleCheckOutDate are read with .Value, so they must already
                // be set, or the call below throws InvalidOperationException.
                oReservationDetail.SaleHotelId = (int)srcSaleHotel.EditValue;
                ReservationBindingSource.EndEdit();
                GetContractList(params1: oReservationDetail.SaleCheckinDate.Value, params2: oReservationDetail.SaleCheckOutDate.Value, hotelöd: (int)hotelöd,
                   params3: dtSaleDate.DateTime, transferType: (byte)2, Quata: oReservationDetail.Quata ?? 1, param4: false);
            }
        }
        /// <summary>
        /// Reloads the sale rooms for the chosen sale contract. A value of 0 means no contract and
        /// returns before any web call, which leaves SaleRoom and the adult list as they were.
        /// </summary>
        private void gridLookUpEdit7_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(gridLookUpEdit7.EditValue.ToString()))
            {
                int? a = (int?)gridLookUpEdit7.EditValue;

                if (a == 0) return;

                // SaleCntRoom holds every room row of the contract. The sale-room handler reuses
                // it later without fetching it again.
                SaleCntRoom = BelteTixMain.rClient.GetContractRoomInfo((int)a);

                // Clearing first stops rooms from an earlier contract piling up in SaleRoom.
                SaleRoom.Clear();

                // Grouping on remark plus HotelRoomTypeId removes duplicates. For example, three
                // rows for room type 12 with Adult 1, 2 and 3 become one entry with RecId 12.
                var sa2 = SaleCntRoom.GroupBy(rs => new { rs.RoomRemark, rs.HotelRoomTypeId }).Select(grup => new
                {
                    Remark = grup.Key.RoomRemark,
                    RecId = grup.Key.HotelRoomTypeId,
                });

                foreach (var d in sa2)
                {
                    SaleRoom.Add(new ContractRemarkId() { RecId = d.RecId, Remark = d.Remark });
                }

                SaleRoomSource.DataSource = SaleRoom;

                // When a sale room is already chosen, the adult choices are narrowed to the Adult
                // counts of that room's rows with an empty ChildInfo.
                if (oReservationDetail.SaleRoomTypeId > 0)
                {
                    var idler = SaleCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == oReservationDetail.SaleRoomTypeId)
                        .Select(r => r.Adult)
                        .ToList<short>();

                    var RoomId = SaleCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == oReservationDetail.SaleRoomTypeId)
                       .Select(r => r.RoomTypeId)
                       .FirstOrDefault();

                    if (idler.Count > 0)
                    {
                        // StdFam == 0 selects AdultTypeList. If RoomId matches no RoomTypeList
                        // entry, ?. gives null, null == 0 is false, and FamAdultTypeList is used.
                        if (BelteTixMain.RoomTypeList.Where(r => r.RecId == RoomId).FirstOrDefault()?.StdFam == 0)
                        {
                            SaleAdoultSource.DataSource = BelteTixMain.AdultTypeList
                               .Where(r => idler.Contains(r.Adults)).ToList();
                        }
                        else
                        {
                            SaleAdoultSource.DataSource = BelteTixMain.FamAdultTypeList
                              .Where(r => idler.Contains(r.Adults)).ToList();
                        }
                        // xy is set only when at least one adult count was found.
                        xy = true;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the chosen sale room type, commits it, and narrows the adult types using the
        /// SaleCntRoom rows loaded by the sale-contract handler.
        /// </summary>
        private void lookUpEdit16_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(lkpSaleRoom.EditValue.ToString()))
            {
                object buyRoomId = lkpSaleRoom.EditValue;

                // A null EditValue is treated as room type 0. That matches no rows, so idler is
                // empty and the adult source stays unchanged.
                var idler = SaleCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int)(buyRoomId ?? 0))
                    .Select(r => r.Adult)
                    .ToList<short>();

                oReservationDetail.SaleRoomTypeId = (int)(buyRoomId ?? 0);
                ReservationBindingSource.EndEdit();

                var RoomId = SaleCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int)(buyRoomId ?? 0))
                  .Select(r => r.RoomTypeId)
                  .FirstOrDefault();

                if (idler.Count > 0)
                {
                    // Unlike the contract handler, a RoomId of 0 skips the list choice here, yet
                    // xy is still set below.
                    if (RoomId > 0)
                    {

                        if (BelteTixMain.RoomTypeList.Where(r => r.RecId == RoomId).FirstOrDefault()?.StdFam == 0)
                        {
                            SaleAdoultSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        }
                        else
                        {
                            SaleAdoultSource.DataSource = BelteTixMain.FamAdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        }
                    }
                    xy = true;
                }

            }
        }

        /// <summary>
        /// Only a saved record (RecId &gt; 0) opens the web hotel log. For a new record the click
        /// does nothing.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (oReservationDetail.RecId > 0)
            {
                WebHotelLogList f = new WebHotelLogList();
                f.ReservationDetailId = oReservationDetail.RecId;
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Opens the change log for one field of this reservation detail. For an unsaved record,
        /// tid and yetkiId stay 0 and tableName stays empty.
        /// </summary>
        private void Logshow(string fieldName)
        {
            var tid = 0;
            int yetkiId = 0;
            string tableName = string.Empty;
            if (oReservationDetail.RecId > 0)
            {
                tid = oReservationDetail.RecId;
                yetkiId = (int)oReservationDetail.Authority;
                tableName = "ReservationDetail";

            }
            // A non-empty trimmed result from SecControl is shown as a warning through
            // kelimeKontrol, and the log window does not open.
            string yis = BelteTixMain.SecControl(formName, yetkiId, islemTipi.Log).ToString().Trim();
            if (yis.Length > 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, yis, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            LogList logList = new LogList();
            logList.TableName = tableName;
            logList.RecId = tid;
            logList.FieldName = fieldName;
            logList.ShowDialog();
        }


        public bool BuyLock { get; set; }
        public bool SaleLock { get; set; }
        public bool TransferBuyLock { get; set; }
        public bool TransferSaleLock { get; set; }
        public bool SaleDefaultPacket { get; set; }
        public bool BuyDefaultPacket { get; set; }

        /// <summary>
        /// Checking the box copies the reservation CheckOutDate into the focused customer's
        /// TrgTransferDate. Unchecking leaves the date as it is.
        /// </summary>
        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chpack = sender as CheckEdit;

            if (chpack.Checked)
            {
                var customerRow = (PCustomer)gridView17.GetFocusedRow();
                if (customerRow != null)
                {
                    customerRow.TrgTransferDate = oReservationDetail.CheckOutDate;
                }
            }
        }
        public List<int> SpecialBuyPacket { get; set; }
        public List<int> SpecialSalePacket { get; set; }


        /// <summary>
        /// Runs when the buy operator changes, with the same hotel and date checks as the sale
        /// handlers. It reloads buy contracts (transferType 1) for the buy stay, using
        /// dtBuySaleDate as the reference date.
        /// </summary>
        private void operatorSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(srcBuyHotel.EditValue.ToString()) && dtSaleDate.DateTime != new DateTime(1, 1, 1) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1))
            {
                object buyHotel = srcBuyHotel.EditValue ?? 0;
                // A null operator is stored as 0 rather than skipping the update.
                var operatorr = (int)((operatorSearchLookUpEdit).EditValue ?? 0);
                oReservationDetail.BuyOperatorId = operatorr;
                ReservationBindingSource.EndEdit();


                GetContractList(params1: oReservationDetail.BuyCheckinDate.Value, params2: oReservationDetail.BuyCheckOutDate.Value,
                    hotelöd: (int)buyHotel,
                   params3: dtBuySaleDate.DateTime, transferType: (byte)1, Quata: oReservationDetail.Quata ?? 1, param4: false);
            }
        }

        /// <summary>
        /// Works like the sale hotel handler but also stores SaleOperatorId. Here a null operator
        /// value would fail the int cast, since there is no ?? fallback.
        /// </summary>
        private void searchLookUpEdit6_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((srcSaleHotel.EditValue ?? "").ToString()) && dtSaleDate.DateTime != new DateTime(1, 1, 1) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1))
            {
                object hotelöd = srcSaleHotel.EditValue ?? 0;
                int operatorr = (int)(searchLookUpEdit6).EditValue;
                oReservationDetail.SaleOperatorId = operatorr;
                ReservationBindingSource.EndEdit();

                GetContractList(params1: oReservationDetail.SaleCheckinDate.Value, params2: oReservationDetail.SaleCheckOutDate.Value, hotelöd: (int)hotelöd,
                  params3: dtSaleDate.DateTime, transferType: (byte)2, Quata: oReservationDetail.Quata ?? 1, param4: false);
            }
        }

        private void lookUpEdit10_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Delete button clears this editor to an empty string. The search editor handler at
        /// the end of the file sets 0 instead.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var editor = (DevExpress.XtraEditors.GridLookUpEdit)sender;

            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                editor.EditValue = "";
            }
        }
        private void lookUpEdit7_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (oReservationDetail.RecId > 0)
            {
                WebHotelLogList f = new WebHotelLogList();
                f.ReservationDetailId = oReservationDetail.RecId;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Checked shows a snapshot list of the customers whose check flag is set. Unchecked
        /// rebinds the full Custom list.
        /// </summary>
        private void checkEdit5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit5.Checked)
            {
                // ToList copies the filtered customers, so ticking check on more customers later
                // does not change the grid until the box is toggled again.
                grdCustomer.DataSource = Custom.Where(r => r.check).ToList();
                grdCustomer.RefreshDataSource();
            }
            else
            {
                grdCustomer.DataSource = Custom;
                grdCustomer.RefreshDataSource();
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Each of these buttons opens Logshow for a different field name.
            Logshow("OpConfirme");
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            Logshow("OpConfirmeDate");
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {

            Logshow("ReservationType");
        }

        private void checkEdit6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit6.Checked)
            {
                // Only checked customers are changed, and only between 0 and 1. Any other
                // SrcTransfer value is left alone. ToList is needed because ForEach is defined on
                // List.
                Custom.Where(r => r.check && r.SrcTransfer == 0).ToList().ForEach(r => r.SrcTransfer = 1);
                grdCustomer.RefreshDataSource();

            }
            else
            {
                Custom.Where(r => r.check && r.SrcTransfer == 1).ToList().ForEach(r => r.SrcTransfer = 0);
                grdCustomer.RefreshDataSource();
            }
        }

        private void checkEdit7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit7.Checked)
            {
                // Same rule as the source-transfer toggle, applied to TrgTransfer.
                Custom.Where(r => r.check && r.TrgTransfer == 0).ToList().ForEach(r => r.TrgTransfer = 1);
                grdCustomer.RefreshDataSource();
            }
            else
            {
                Custom.Where(r => r.check && r.TrgTransfer == 1).ToList().ForEach(r => r.TrgTransfer = 0);
                grdCustomer.RefreshDataSource();
            }
        }

        /// <summary>
        /// Opens the buy contract in ContractEdit with this form as CallerForm. The third argument
        /// is 0 here and 1 for the sale contract.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (oReservationDetail.BuyInvContractId > 0)
            {
                var frm5 = new ContractEdit();

                frm5.CallerForm = this;

                frm5.Show(islemTipi.Duzeltme, (int)oReservationDetail.BuyInvContractId, 0);
            }
            else
            {
                XtraMessageBox.Show("Alış Kontratı bulunamadı");
            }
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (oReservationDetail.SaleInvContractId > 0)
            {
                var frm5 = new ContractEdit();
                frm5.CallerForm = this;
                frm5.Show(islemTipi.Duzeltme, (int)oReservationDetail.SaleInvContractId, 1);
            }
            else
            {
                XtraMessageBox.Show("Satış Kontratı bulunamadı");
            }
        }

        private void dtSaleCheckinDate_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void gridLookUpEdit5_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void lookUpEdit8_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The 1900–2099 range check rejects an empty editor (DateTime.MinValue) as well as
        /// mistyped years. The hotel value must also be non-empty.
        /// </summary>
        private void dtBuySaleDate_Leave(object sender, EventArgs e)
        {
            var b = dtBuySaleDate.DateTime;
            if (dtBuySaleDate.DateTime > new DateTime(1900, 1, 1) && dtBuySaleDate.DateTime < new DateTime(2099, 1, 1) && !string.IsNullOrEmpty(hotelSearchLookUpEdit.EditValue.ToString()))
            {
                oReservationDetail.BuySaleDate = dtBuySaleDate.DateTime;

                ReservationBindingSource.EndEdit();

                // Reloads two contract lists. First comes transferType 0 for the main hotel over
                // the stay dates; then, when a buy hotel is chosen, transferType 1 over the buy
                // stay dates.
                GetContractList(params1: dtStyBeg.DateTime, params2: dtStyEnd.DateTime, hotelöd: (int)hotelSearchLookUpEdit.EditValue,
                    params3: dtBuySaleDate.DateTime, transferType: (byte)0, Quata: oReservationDetail.Quata ?? 1, param4: false);

                // Defaulting to "" lets the string check below skip the buy reload when no buy
                // hotel is set.
                object buyHotel = srcBuyHotel.EditValue ?? "";

                if (!string.IsNullOrEmpty(buyHotel.ToString()))
                    GetContractList(params1: dtBuyCheckinDate.DateTime, params2: dtBuyCheckOutDate.DateTime, hotelöd: (int)buyHotel,
                     params3: dtBuySaleDate.DateTime, transferType: (byte)1, Quata: oReservationDetail.Quata ?? 1, param4: false);
            }
        }

        /// <summary>
        /// Leaving the end date recomputes the night count and copies the end date to the buy and
        /// sale check-out editors.
        /// </summary>
        private void dtStyEnd_Leave(object sender, EventArgs e)
        {
            var a = dtStyBeg.DateTime;
            var b = dtStyEnd.DateTime;
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                var day1 = dtStyBeg.DateTime;
                var day2 = dtStyEnd.DateTime;

                // TotalDays is a double. For example, 10th to 17th gives 7, but times of day can
                // make it fractional, as 12 hours gives 0.5.
                spDay.EditValue = (day2 - day1).TotalDays;
                dtBuyCheckOutDate.EditValue = dtStyEnd.EditValue;
                dtSaleCheckOutDate.EditValue = dtStyEnd.EditValue;

                ReservationBindingSource.EndEdit();

                // Only checked customers with TrgTransfer == 1 get the new end date as their
                // TrgTransferDate.
                Custom.Where(r => r.check && r.TrgTransfer == 1).ToList().ForEach(r => r.TrgTransferDate = (DateTime?)dtStyEnd.EditValue);
                grdCustomer.RefreshDataSource();
            }
        }

        /// <summary>
        /// Leaving the start date writes it to CheckinDate and copies it to the buy and sale
        /// check-in dates and editors. It also recomputes the night count from the current end
        /// date.
        /// </summary>
        private void dtStyBeg_Leave(object sender, EventArgs e)
        {
            var a = dtStyBeg.DateTime;
            var b = dtStyEnd.DateTime;
            if (dtStyBeg.DateTime > new DateTime(1900, 1, 1) && dtStyBeg.DateTime < new DateTime(2099, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                oReservationDetail.CheckinDate = dtStyBeg.DateTime;
                oReservationDetail.BuyCheckinDate = oReservationDetail.CheckinDate;
                oReservationDetail.SaleCheckinDate = oReservationDetail.CheckinDate;

                var day1 = dtStyBeg.DateTime;
                var day2 = dtStyEnd.DateTime;

                spDay.EditValue = (day2 - day1).TotalDays;

                var date = (DateTime)dtStyBeg.EditValue;
                dtBuyCheckinDate.EditValue = date;
                dtSaleCheckinDate.EditValue = dtStyBeg.EditValue;

                ReservationBindingSource.EndEdit();
                // Customer SrcTransferDate values change only when acilisTarih was already true on
                // entry. If it starts false, the first qualifying leave skips the update and then
                // sets the flag, so later leaves propagate the date.
                if (acilisTarih)
                {
                    Custom.Where(r => r.check && r.SrcTransfer == 1).ToList().ForEach(r => r.SrcTransferDate = date);
                    grdCustomer.RefreshDataSource();
                }
                acilisTarih = true;
            }
        }

        /// <summary>
        /// The Delete button resets this search editor to 0 rather than to an empty string.
        /// </summary>
        private void repositoryItemSearchLookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var editor = (DevExpress.XtraEditors.SearchLookUpEdit)sender;

            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                editor.EditValue = 0;
            }
        }
    }
}
