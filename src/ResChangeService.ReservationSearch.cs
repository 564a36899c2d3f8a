/*
 * Handles hotel selection and the reservation search behind the reservation change form. A popup
 * hotel grid (HotelView) is kept in step with a comma-separated list of hotel Remark values held
 * by popupContainerEdit1. When exactly one hotel is checked, its room types and boards narrow the
 * filter lookups. The search button copies every filter control into a ReservationChangeRequest,
 * calls the lock service with false for rows still listed from the previous search, loads new
 * rows, then calls it with true once per voucher and sorts the rows by the returned ErrorType.
 * oReservations is the state carried from one search to the next.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BelteTix
{
    public partial class ResChangeService : DevExpress.XtraEditors.XtraForm
    {
        #region[FORM METOTLARI]

        /// <summary>
        /// Before the popup opens, the Check flags in HotelView are rebuilt from the editor's text,
        /// so the grid shows the current selection rather than leftover ticks.
        /// </summary>
        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            if ((sender as PopupContainerEdit).EditValue != null)
            {
                // EditValue holds Remark values, not RecIds; for example "A,B" ticks every hotel
                // whose Remark is exactly "A" or "B", and names that match no row are ignored.
                string[] selected = (sender as PopupContainerEdit).EditValue.ToString().Split(',');

                if (selected.Length > 0)
                    HotelView.ForEach(r => { r.Check = false; });

                gridControl2.RefreshDataSource();

                foreach (var conMar in selected)
                {
                    // FindIndex ticks only the first row with a given Remark, so duplicate Remarks
                    // leave later rows unchecked.
                    int hotelIndex = HotelView.FindIndex(r => r.Remark == conMar);
                    if (hotelIndex > -1)
                        HotelView[hotelIndex].Check = true;
                }
            }
            else
            {
                // An empty editor clears every tick so the popup opens with nothing selected.
                HotelView.ForEach(r => { r.Check = false; });
                gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Runs when the popup closes and turns the checked rows back into the editor value, then
        /// reloads the room type and board filter lists for the new selection.
        /// </summary>
        private void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            ///OTelLerdeki İşaretleme Kontrol ediliyor.
            List<string> checkedList = HotelView.Where(r => r.Check).Select(r => r.Remark).ToList();

            // Joins checked Remarks with a trailing comma and trims it afterwards; checked "A" and
            // "B" give "A,B", and no checked rows give an empty string.
            string selectedHotels = string.Empty;
            foreach (var item in checkedList)
            {
                selectedHotels += item + ',';
            }

            e.Value = selectedHotels.TrimEnd(',');
            popupContainerEdit1.Text = selectedHotels.TrimEnd(',');


            #region [ODA TİPLERİ VE PANSİYON TİPLERİ ]
            try
            {
                List<int> hotelIds = new List<int>();

                if (HotelView.Any(r => r.Check))
                    hotelIds = HotelView.Where(r => r.Check).Select(r => r.RecId).ToList();

                // Hotel-specific lists are loaded only for a single hotel; with none or several
                // checked, both filter sources are set to an empty string instead.
                if (hotelIds.Count == 1)
                {

                    int OtelId = hotelIds[0];
                    if (OtelId > 0)
                    {
                        Cursor = System.Windows.Forms.Cursors.WaitCursor;


                        // If the hotel has no room types, FilterRoomTypeSource keeps whatever data
                        // source it had before.
                        List<HotelRoomType> roomList = BelteTixMain.rClient.GetHotelRoomTypelist(OtelId);

                        if (roomList.Any())
                        {
                            // Only room types whose RecId appears in the hotel's RoomTypeId values
                            // are offered, taken from the cached BelteTixMain.RoomTypeList.
                            List<int> rooms = roomList.Select(r => r.RoomTypeId.Value).ToList();

                            FilterRoomTypeSource.DataSource = BelteTixMain.RoomTypeList.Where(r => rooms.Contains(r.RecId)).ToList();
                        }

                        // Board ids come back as plain ints and filter BelteTixMain.BoardList the
                        // same way; an empty result again leaves the previous board source in
                        // place.
                        List<int> boards = BelteTixMain.rClient.GetHotelBoardCostList(OtelId, 0);

                        if (boards.Any())
                        {
                            BoardbindingSource.DataSource = BelteTixMain.BoardList.Where(r => boards.Contains(r.RecId)).ToList();
                        }
                        Cursor = System.Windows.Forms.Cursors.Default;


                    }
                    else
                    {
                        // A checked hotel with a RecId of zero or less falls back to the full room
                        // type and board lists.
                        FilterRoomTypeSource.DataSource = BelteTixMain.RoomTypeList;
                        BoardbindingSource.DataSource = BelteTixMain.BoardList;
                    }
                }
                else
                {
                    FilterRoomTypeSource.DataSource = "";
                    BoardbindingSource.DataSource = "";
                }
            }
            catch (Exception ex)
            {
                // On any failure the cursor is restored, the message is shown, and both lookups
                // are emptied so no stale hotel-specific list remains.
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(ex.Message);
                FilterRoomTypeSource.DataSource = "";
                BoardbindingSource.DataSource = "";

            }
            #endregion

        }

        private void simpleButton44_Click(object sender, EventArgs e)
        {
            popupContainerEdit1.ClosePopup();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an untouched lookup sends 0 for
            // its id.
            Cursor = Cursors.WaitCursor;
            int boardId = Convert.ToInt32(searchLookUpEdit2.EditValue);
            int roomTypeId = Convert.ToInt32(searchLookUpEdit3.EditValue);
            int subAgencyId = Convert.ToInt32(searchLookUpEdit4.EditValue);
            int AwboxGroupId = Convert.ToInt32(searchLookUpEdit8.EditValue);

            int arrivalId = Convert.ToInt32(searchLookUpEdit9.EditValue);
            int departureId = Convert.ToInt32(searchLookUpEdit10.EditValue);
            int dayCount = Convert.ToInt32(spinEdit2.EditValue);

            int otelGrpId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue);

            ReservationChangeRequest request = new ReservationChangeRequest();
            // Each date range object is created before its bounds are set further down.
            request.CheckinDate = new FilterDateInfo();
            request.CheckOutDate = new FilterDateInfo();
            request.SalesDate = new FilterDateInfo();
            request.OptionDate = new FilterDateInfo();
            request.RecordDate = new FilterDateInfo();
            request.BuySalesDate = new FilterDateInfo();

            request.DayCount = dayCount;

            List<int> hotelIds = new List<int>();

            // Hotels are sent by RecId, unlike the popup text, which holds Remarks.
            if (HotelView.Any(r => r.Check))
                hotelIds = HotelView.Where(r => r.Check).Select(r => r.RecId).ToList();

            request.Hotels = hotelIds;

            request.HotelGroupId = otelGrpId;
            request.BoardId = boardId;
            request.ArrivalFlightId = arrivalId;
            request.DepartureFlightId = departureId;

            // Convert.ToString on a null value yields an empty string, which splits to a single ""
            // entry and adds nothing; "3,7" adds 3 and 7 to SubRegions.
            string macroBolgeler = Convert.ToString(subregioncheckedComboBoxEdit.EditValue);
            string[] splitmacroBolgeler = macroBolgeler.Split(',');

            if(splitmacroBolgeler.Any(r=> r != ""))
            {
                splitmacroBolgeler.Where(r => r != "").ToList().ForEach(r => 
                {
                    request.SubRegions.Add(Convert.ToInt32(r));
                });
            }

            // Same parsing as the sub-regions, feeding Regions from checkedComboBoxEdit4.
            string bolgeler = Convert.ToString(checkedComboBoxEdit4.EditValue);
            string[] splitbolgeler = bolgeler.Split(',');

            if (splitbolgeler.Any(r => r != ""))
            {
                splitbolgeler.Where(r => r != "").ToList().ForEach(r =>
                {
                    request.Regions.Add(Convert.ToInt32(r));
                });
            }

            // Same parsing again, feeding MainRegions from checkedComboBoxEdit5.
            string sehirler = Convert.ToString(checkedComboBoxEdit5.EditValue);
            string[] splitsehirler = sehirler.Split(',');

            if (splitsehirler.Any(r => r != ""))
            {
                splitsehirler.Where(r => r != "").ToList().ForEach(r =>
                {
                    request.MainRegions.Add(Convert.ToInt32(r));
                });
            }

            ///GİRİŞ TARİHİ
            request.CheckinDate.BeginDate = dtHotelChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckinBgn.EditValue;
            // An empty date editor becomes an open bound, 1900-01-01 for a begin date and
            // 2099-12-31 for an end date, so that side of the range covers every date; every date
            // pair below follows this rule.
            request.CheckinDate.EndDate = dtHotelChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckinEnd.EditValue;

            //// REZERVASYON TARİHİ
            request.SalesDate.BeginDate = dateEdit2.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit2.EditValue;
            request.SalesDate.EndDate = dateEdit1.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit1.EditValue;
            ///OPSİYON TARİHİ
            request.OptionDate.BeginDate = dateEdit4.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit4.EditValue;
            request.OptionDate.EndDate = dateEdit3.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit3.EditValue;

            //// CIKIS TARİHİ
            request.CheckOutDate.BeginDate = dateEdit7.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit7.EditValue;
            request.CheckOutDate.EndDate = dateEdit6.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit6.EditValue;
            //// KAYIT TARİHİ
            request.RecordDate.BeginDate = dateEdit11.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit11.EditValue;
            request.RecordDate.EndDate = dateEdit10.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit10.EditValue;

            ///KONAKLAMA ARALIĞI
            request.StayDate.BeginDate = dtStayDateBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtStayDateBegin.EditValue;
            request.StayDate.EndDate = dtStayDateEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtStayDateEnd.EditValue;

            ///Buy Sales Tarihi
            request.BuySalesDate.BeginDate = dateEdit14.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit14.EditValue;
            request.BuySalesDate.EndDate = dateEdit13.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit13.EditValue;

            request.GroupCode1 = textEdit15.Text;
            request.GroupCode2 = textEdit14.Text;
            request.GroupCode3 = textEdit13.Text;
            request.GroupCode4 = textEdit16.Text;
            request.GroupCode5 = textEdit17.Text;

            // The product card checkbox is passed through unchanged as IsGetJustProductCard.
            request.IsGetJustProductCard = checkEdit3.Checked;

            request.PrivatePrice = (int)lookUpEdit1.EditValue;
            request.ReservationStatus = (int)lookUpEdit18.EditValue;

            List<int> operatorsIdsWithAgency = new List<int>();

            // Choosing a group sends the FormIds of its details as operators; for example, a group
            // with FormIds 4 and 9 plus sub-agency 12 gives [4, 9, 12].
            if (AwboxGroupId > 0)
            {
                operatorsIdsWithAgency = opFormGroups.Where(p => p.RecId == AwboxGroupId).FirstOrDefault().FormGroupDetails.Where(t => t.FormId.HasValue).Select(s => s.FormId.GetValueOrDefault()).ToList();

                // A chosen group with no FormIds still sends -1, so the operator list is never
                // empty once a group is picked; with no group and no sub-agency the list is empty.
                if (!operatorsIdsWithAgency.Any())
                    operatorsIdsWithAgency.Add(-1);
            }

            if (subAgencyId > 0)
                operatorsIdsWithAgency.Add(subAgencyId);

            request.Operators = operatorsIdsWithAgency;

            // Cleans the voucher box: trailing commas are trimmed, each piece loses tabs and CRLF
            // pairs and is trimmed, and empty pieces are dropped; "A1 ,\tB2," becomes "A1,B2",
            // which is written back to the box and sent as Voucher.
            VouchertextEdit1.Text = VouchertextEdit1.Text.TrimEnd(',');
            string resNos = "";
            string[] resArrays = VouchertextEdit1.Text.Split(',');
            List<string> vouchers = new List<string>();

            foreach (string res in resArrays)
            {
                if (!string.IsNullOrEmpty(res))
                {
                    resNos += res.Replace("\t", "").Replace("\r\n", "").Trim() + ",";
                    vouchers.Add(res.Replace("\t", "").Replace("\r\n", "").Trim());
                }
            }

            resNos = resNos.TrimEnd(',');

            VouchertextEdit1.Text = resNos;

            request.Voucher = resNos;
            request.Code1 = textEdit2.Text;
            request.Code2 = textEdit3.Text;
            request.Code3 = textEdit4.Text;
            // Both confirmation editors hold comma-separated codes that are parsed to bytes, so
            // each code must fall in 0 to 255 or Convert.ToByte throws.
            string conf = checkedComboBoxEdit3.EditValue.ToString();
            string opConf = checkedComboBoxEdit1.EditValue.ToString();
            byte balon = 2;

            List<byte> confirmList = new List<byte>();
            List<byte> OpconfirmList = new List<byte>();

            string[] confirmsArray = conf.Split(',');
            string[] OpConfirmsArray = opConf.Split(',');

            foreach (string c in confirmsArray)
            {
                if (!string.IsNullOrEmpty(c))
                {
                    confirmList.Add(Convert.ToByte(c));
                }
            }

            foreach (string c in OpConfirmsArray)
            {
                if (!string.IsNullOrEmpty(c))
                {
                    OpconfirmList.Add(Convert.ToByte(c));
                }
            }


            request.Confirme = confirmList;
            request.OpConfirme = OpconfirmList;

            // The combo text maps to the Ballon value: "Balon olanlar" gives 1, "Balon olmayanlar"
            // gives 0, and "Hepsi" or any other text gives 2.
            switch (comboBoxEdit1.Text)
            {
                case "Hepsi":
                    balon = 2;
                    break;
                case "Balon olanlar":
                    balon = 1;
                    break;
                case "Balon olmayanlar":
                    balon = 0;
                    break;
                default:
                    balon = 2;
                    break;
            }

            request.RoomTypeId = roomTypeId;
            request.Ballon = balon;
            request.PacketCode = textEdit11.Text;
            request.SpoCode = textEdit12.Text;
            string reservationType = checkedComboBoxEdit2.EditValue.ToString();
            request.ReservationType = reservationType.StringToList(',');


            // Pax is set only for a positive spin value and is otherwise left at the request's
            // default; a value above 255 makes Convert.ToByte throw.
            if (Convert.ToInt32(PaxSpinEdit.EditValue ?? 0) > 0)
            {
                request.Pax = Convert.ToByte(PaxSpinEdit.EditValue ?? 0);
            }

            // Before the new search, each row still listed from the previous search gets the lock
            // call with false, the counterpart of the true call made for new rows below; its
            // result is not checked.
            if (oReservations.Any())
            {
                foreach (var res in oReservations)
                {
                    returnMessage retMessages =  BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, res.Voucher, false, false);
                }
            }

            // oReservations is replaced here, so the false calls above must run first or the
            // earlier rows would never get them.
            oReservations = BelteTixMain.rClient.GetReservationChangeList(request);
            List<InvoiceCalcRow> oOwnerList = new List<InvoiceCalcRow>();
            List<InvoiceCalcRow> oViewerList = new List<InvoiceCalcRow>();

            if (oReservations.Any())
            {
                foreach (var ir in oReservations)
                {
                    // The lock call with true is made once per voucher; later rows with a voucher
                    // already sorted join the same list without another call.
                    if (oOwnerList.Select(s => s.Voucher).ToList().Contains(ir.Voucher))
                    {
                        oOwnerList.Add(ir);
                    }
                    else if (oViewerList.Select(s => s.Voucher).ToList().Contains(ir.Voucher))
                    {
                        oViewerList.Add(ir);
                    }
                    else
                    {
                        returnMessage lockRes = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, ir.Voucher, true, false);

                        // Rows whose lock call returns ErrorType 1 go to oOwnerList; every other
                        // result sends the row to oViewerList.
                        if (lockRes.ErrorType == 1)
                        {
                            oOwnerList.Add(ir);
                        }
                        else
                        {
                            oViewerList.Add(ir);
                        }
                    }
                }

                if (oOwnerList.Any())
                {
                    // Distinct vouchers of the ErrorType 1 rows are joined with commas for the
                    // message panel, and single quotes are stripped before display.
                    string kilitliResNo = oOwnerList.GroupBy(g => g.Voucher).Select(s => s.Key).ToList().ListToString(',', true);

                    memoEdit1.Text = kilitliResNo.Replace("'", "");
                    panelControlMessage.Visible = true;
                    panelControlMessage.BringToFront();

                    foreach (var res in oOwnerList)
                    {
                        // The ErrorType 1 rows are taken out of oReservations, so the grid and the
                        // next search's false calls cover only the remaining rows.
                        oReservations.Remove(res);
                    }
                }

                // grpYeni becomes usable only after a search returns at least one row; it stays
                // enabled even if every row was then removed.
                grpYeni.Enabled = true;
            }
            BelteTixMain.Splash.ShowWaitForm();
            // The remaining rows are bound while the shared wait form is showing, and it is closed
            // right after.
            ReserDetailbindingSource.DataSource = oReservations;

            BelteTixMain.Splash.CloseWaitForm();

            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Starts with grpYeni disabled and the message panel hidden; the search enables the group
        /// and shows the panel as results require.
        /// </summary>
        private void ResChangeService_Load(object sender, EventArgs e)
        {
            grpYeni.Enabled = false;
            // comboBoxEdit2 starts with the text "ileriye al" preset.
            comboBoxEdit2.Text = "ileriye al";
            BelteTixMain.loadGrid(Name, gridControl4);
            panelControlMessage.Visible = false;
        }
        #endregion
        #region[OTEL FORMAT METOTLARI]
        /// <summary>
        /// Mirrors the single-hotel branch of the popup handler but fills the buy-side room type
        /// and board sources from searchLookUpEdit7.
        /// </summary>
        private void searchLookUpEdit7_EditValueChanged(object sender, EventArgs e)
        {

            // A null selection converts to 0, which takes the else branch and restores the full
            // lists.
            int OtelId = Convert.ToInt32(searchLookUpEdit7.EditValue);

            if (OtelId > 0)
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                List<HotelRoomType> roomList = BelteTixMain.rClient.GetHotelRoomTypelist(OtelId);

                // As in the filter version, a hotel with no room types or no boards leaves the
                // previous buy-side source in place.
                if (roomList.Any())
                {
                    List<int> rooms = roomList.Select(r => r.RoomTypeId.Value).ToList();

                    BuyRoomTypeSource.DataSource = BelteTixMain.RoomTypeList.Where(r => rooms.Contains(r.RecId)).ToList();
                }

                List<int> boards = BelteTixMain.rClient.GetHotelBoardCostList(OtelId, 0);

                if (boards.Any())
                {
                    BuyBoardSource.DataSource = BelteTixMain.BoardList.Where(r => boards.Contains(r.RecId)).ToList();
                }
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                BuyRoomTypeSource.DataSource = BelteTixMain.RoomTypeList;
                BuyBoardSource.DataSource = BelteTixMain.BoardList;
            }
        }
        #endregion
    }
}
