/*
 * Supports a manual sale-price popup and an Excel export for the reservations listed in gridView4.
 * barButtonItem64_ItemClick resets the popup and the form-level price state, then opens it.
 * simpleButton18_Click fills spinSINPrice from a percentage or a daily rate. simpleButton16_Click
 * stores the entered values in SINPrice, SINRemark and the PP/Percent fields, then calls
 * HtConfirmeRefresh(6). RenlatorExport writes one worksheet row per customer of each grid
 * reservation, marks the rows as printed, and reports their ids through UpdateExportState.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DevExpress.XtraBars;
using BelteTix.Integrations;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {
        #region "Satış Manuel"
        private void simpleButton17_Click(object sender, EventArgs e)
        {
            popupControlContainer1.Hide();
        }

        private void simpleButton16_Click(object sender, EventArgs e)
        {
            if ((spinSINPrice.EditValue == null || Convert.ToDouble(spinSINPrice.EditValue) == 0) && !TG_Percent_checkEdit.Checked && !TG_PP_checkEdit.Checked)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fiyat giriniz"));
                return;
            }

            SINPrice = Convert.ToDouble(spinSINPrice.EditValue);
            SINRemark = "Toplam " + SINPrice.ToString();

            // This handler only ever sets PPCalc and PercentCalc to true. They go back to false
            // when barButtonItem64_ItemClick reopens the popup.
            if(TG_PP_checkEdit.Checked)
            {
                PPCalc = true;
                PP = Convert.ToDouble(TG_PP_spinEdit.EditValue);
                PPPrice = Convert.ToDouble(TG_PP_Price_spinEdit.EditValue);
            }

            if(TG_Percent_checkEdit.Checked)
            {
                PercentCalc = true;
                PercentCalcContract = KontcheckEdit.Checked;
                Percent = Convert.ToDouble(TG_Percent_spinEdit.EditValue);
            }




            popupControlContainer1.Hide();
            // HtConfirmeRefresh runs last, after the popup is hidden, so it sees all the price
            // fields stored above.
            HtConfirmeRefresh(6);
        }

        private void barButtonItem64_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing is reset and the popup stays closed unless ConfirmControl returns true.
            if (!ConfirmControl()) return;

            kbCheck.Enabled = true;
            kbNotu.Checked = false;
            SINPrice = 0;
            SINRemark = "";
            spinSINPrice.EditValue = 0;
            PercentspinEdit.EditValue = 0;
            DailyspinEdit.EditValue = 0;
            KontcheckEdit.Checked = false;

            TG_PP_spinEdit.EditValue = 0;
            TG_PP_Price_spinEdit.EditValue = 0;
            TG_Percent_spinEdit.EditValue = 0;
            TG_Percent_checkEdit.Checked = false;
            TG_PP_checkEdit.Checked = false;

            PercentCalc = false;
            PPCalc = false;
            PP = 0;
            PPPrice = 0;

            // GetFocusedRow gives null when no row has focus; the cast then yields null, and
            // ActualspinEdit keeps its old value.
            ReservationDetailInfo rd = (ReservationDetailInfo)gridView4.GetFocusedRow();
            if (rd != null)
            {
                ActualspinEdit.EditValue = rd.BuyAmount;
            }

            popupControlContainer1.Show();
        }

        private void simpleButton18_Click(object sender, EventArgs e)
        {
            double tot = 0;

            // With no focused row, tot stays 0 and spinSINPrice is set to 0.
            var row = (ReservationDetailInfo)gridView4.GetFocusedRow();
            if (row != null)
            {
                if ((PercentspinEdit.EditValue == null || Convert.ToDouble(PercentspinEdit.EditValue) == 0)
                    && (DailyspinEdit.EditValue == null || Convert.ToDouble(DailyspinEdit.EditValue) == 0))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yüzde ya da Günlük fiyat giriniz"));
                    return;
                }

                // A non-zero percentage takes priority; the daily rate is used only when the
                // percentage is empty or 0.
                if (PercentspinEdit.EditValue == null || Convert.ToDouble(PercentspinEdit.EditValue) == 0)
                {
                    DateTime d1 = Convert.ToDateTime(row.CheckinDate);
                    DateTime d2 = Convert.ToDateTime(row.CheckOutDate);

                    // Nights times the daily rate: check-in on the 1st, check-out on the 4th, rate
                    // 50 gives 3 × 50 = 150. Times of day make TotalDays fractional.
                    tot = (d2 - d1).TotalDays * Convert.ToDouble(DailyspinEdit.EditValue);
                }
                else
                {
                    // With KontcheckEdit ticked, the discount applies to contract base prices from
                    // the server rather than to the row's BuyAmount.
                    if (KontcheckEdit.Checked)
                    {
                        ContractPriceRequest req = new ContractPriceRequest();
                        var resDetail = BelteTixMain.rClient.GetReservationDetail(row.RecId);
                        req.OperatorId = row.OperatorId.GetValueOrDefault();
                        req.BeginDate = Convert.ToDateTime(row.CheckinDate);
                        req.EndDate = Convert.ToDateTime(row.CheckOutDate);
                        req.HotelId = row.HotelId.GetValueOrDefault();
                        req.BoardId = row.BoardId.GetValueOrDefault();
                        // Uses the buy room type when it is greater than 0, otherwise the
                        // reservation's RoomTypeId.
                        req.HotelRoomTypeId = (resDetail.BuyRoomTypeId.GetValueOrDefault() > 0 ? resDetail.BuyRoomTypeId : resDetail.RoomTypeId).GetValueOrDefault();
                        // Adult and Child are read with .Value, so both must be set on the row.
                        req.Pax = (int)row.Adult.Value;
                        req.Childs = (int)row.Child.Value;
                        req.ContractId = row.BuyInvContractId.GetValueOrDefault();
                        req.ContractId2 = 0;
                        req.BuySale = 0;
                        // BuySaleDate is preferred; SaleDate is used only when BuySaleDate has no
                        // value.
                        req.SaleDate = !row.BuySaleDate.HasValue ? Convert.ToDateTime(row.SaleDate) : Convert.ToDateTime(row.BuySaleDate);
                        req.StdFam = new List<int>();
                        req.Boards = new List<int>();
                        req.RoomTypes = new List<int>();
                        req.ChildAgeMain = new List<int>();
                        req.ResDetailId = row.RecId;
                        req.Hotels = new List<int>();
                        var list = BelteTixMain.rClient.GetContractBasePrices(req);

                        if (list.Any())
                        {
                            // Sorting by PriceDate puts the earliest date at index 0, which the
                            // branch below relies on.
                            list = list.OrderBy(p => p.PriceDate).ToList();

                            // For AccommodationType 1, every dated price is replaced by the first
                            // date's price before summing. For example, 100, 120 and 130 become
                            // 300, and 10% gives 300 - 30 = 270.
                            if (list[0].AccommodationType.GetValueOrDefault() == 1)
                            {
                                var pr = list[0].ContractPrice.GetValueOrDefault();

                                // ForEach changes the items of the returned list in place.
                                list.ForEach(p => p.ContractPrice = pr);
                                var db = list.Sum(p => p.ContractPrice.GetValueOrDefault());

                                // The discount is db - db / 100 × percent, rounded to 2 decimals
                                // with halves away from zero.
                                tot = Math.Round(db - db / 100 * Convert.ToDouble(PercentspinEdit.EditValue), 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // Other accommodation types sum each dated price as returned.
                                var db = list.Sum(p => p.ContractPrice.GetValueOrDefault());
                                tot = Math.Round(db - db / 100 * Convert.ToDouble(PercentspinEdit.EditValue), 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // When no contract price comes back, a message is shown and
                            // spinSINPrice keeps its previous value.
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kontrat Fiyatı bulunamadı"));
                            return;
                        }
                    }
                    else
                    {
                        // BuyAmount 1000 at 10% gives 1000 - 100 = 900. The .Value call needs
                        // BuyAmount to be set.
                        var temizFiyat = row.BuyAmount;

                        var yuzdelikButcesi = (row.BuyAmount / 100) * Convert.ToDouble(PercentspinEdit.EditValue);

                        tot = (temizFiyat - yuzdelikButcesi).Value;
                    }
                }
            }


            spinSINPrice.EditValue = Math.Round(tot, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The two TG options exclude each other: ticking one clears the other. Unticking one never
        /// ticks the other.
        /// </summary>
        private void TG_Percent_checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            if(TG_Percent_checkEdit.Checked)
            {
                TG_PP_checkEdit.Checked = false;
            }
        }

        private void TG_PP_checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (TG_PP_checkEdit.Checked)
            {
                TG_Percent_checkEdit.Checked = false;
            }
        }
        #endregion

        private void barButtonItem65_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The toolbar export always includes the buy and sale columns.
            RenlatorExport(true);
        }

        public void RenlatorExport(bool priced)
        {
            // An empty grid exits before Excel is checked or started.
            if (gridView4.RowCount == 0) return;

            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            BelteTixMain.Splash.ShowWaitForm();

            // The Excel instance is created outside the try so the catch can quit it if any later
            // step throws.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
            Microsoft.Office.Interop.Excel.Workbook newWorkbook = excelApp.Workbooks.Add(true);
            Microsoft.Office.Interop.Excel.Worksheet ws = excelApp.ActiveSheet;

            string[] header = new string[] { "Voucher", "Unvan", "Ad", "Soyad", "Yaş", "D.Tarihi", "Pass No", "Otel", "Pansiyon", "Giriş", "Çıkış", "Oda Tipi", "Satış Tarihi", "Kişi Sırası", "Operatör", "Açıklama" };

            // The priced layout appends Alış and Satış, so 16 columns become 18, filled at columns
            // 17 and 18 below.
            if (priced)
            {
                var sonuc = header.ToList();
                sonuc.Add("Alış");
                sonuc.Add("Satış");


                header = sonuc.ToArray();
            }

            for (int j = 0; j < header.Length; j++)
            {
                // Excel cells are 1-based, and row 1 holds the header.
                ws.Cells[1, j + 1] = header[j];
            }

            List<CustomerInfo> liste = new List<CustomerInfo>();
            var flightList = BelteTixMain.FlightList;
            var rtList = BelteTixMain.RoomTypeList;
            var flRegions = BelteTixMain.flightRegions;

            List<int> updatelist = new List<int>();
            // i2 is the next free worksheet row. It only grows, so customers of later reservations
            // follow on without gaps.
            int i2 = 2;
            for (int i = 0; i < gridView4.RowCount; i++)
            {
                // Each grid row's customers come from the server by RecId. Each customer becomes
                // one worksheet row repeating that reservation's data.
                liste = BelteTixMain.rClient.GetCustomerInfoDetail(Convert.ToInt32(gridView4.GetRowCellValue(i, colRecId3)));
                // PrintState is set in the grid as each row is read; the server is told only after
                // the loop ends.
                gridView4.SetRowCellValue(i, colPrintState, 1);

                updatelist.Add(Convert.ToInt32(gridView4.GetRowCellValue(i, colRecId3)));

                var rdet = BelteTixMain.rClient.GetReservationDetail(Convert.ToInt32(gridView4.GetRowCellValue(i, colRecId3)));

                // siraNo restarts at 1 for each reservation and numbers its customers in the order
                // returned.
                int siraNo = 1;
                foreach (var item in liste)
                {
                    ws.Cells[i2, 1] = gridView4.GetRowCellDisplayText(i, colVoucher);
                    ws.Cells[i2, 2] = item.Titler;
                    ws.Cells[i2, 3] = item.FirstName;
                    ws.Cells[i2, 4] = item.LastName;
                    // The age in whole years today. A missing birth date falls back to 1900-01-01.
                    ws.Cells[i2, 5] = BelteTixMain.AgeCalc(DateTime.Today, item.BirthDate ?? new DateTime(1900, 1, 1));
                    // The same 1900-01-01 fallback is used, written as day.month.year.
                    ws.Cells[i2, 6] = (item.BirthDate ?? new DateTime(1900, 1, 1)).ToString("dd.MM.yyyy");
                    ws.Cells[i2, 7] = item.PassNo;
                    // Looks up the hotel by the row's HotelId and writes the first matching
                    // HotelCode, or null when none matches.
                    ws.Cells[i2, 8] = BelteTixMain.hotelList.Where(p => p.RecId == Convert.ToInt32(gridView4.GetRowCellValue(i, colHotelId))).Select(s => s.HotelCode).FirstOrDefault();
                    ws.Cells[i2, 9] = gridView4.GetRowCellDisplayText(i, colBoardId);
                    ws.Cells[i2, 10] = gridView4.GetRowCellDisplayText(i, colCheckinDate);
                    ws.Cells[i2, 11] = gridView4.GetRowCellDisplayText(i, colCheckOutDate);
                    ws.Cells[i2, 12] = gridView4.GetRowCellDisplayText(i, colRoomTypeId);
                    ws.Cells[i2, 13] = gridView4.GetRowCellDisplayText(i, colSaleDate);
                    ws.Cells[i2, 14] = siraNo;
                    ws.Cells[i2, 15] = gridView4.GetRowCellDisplayText(i, colOperatorId);
                    ws.Cells[i2, 16] = rdet.HotelRemark;

                    if (priced)
                    {
                        ws.Cells[i2, 17] = rdet.BuyAmount;
                        ws.Cells[i2, 18] = rdet.Amount;
                    }

                    i2++;
                    siraNo++;
                }
            }

            // Ids are sent only when the whole loop finishes. On an exception the catch rethrows
            // before this line, so no export state is reported.
            if(updatelist.Count > 0) BelteTixMain.rClient.UpdateExportState(updatelist);
            }
            catch
            {
                // DisplayAlerts is turned off so Quit does not stop to ask about saving the
                // unsaved workbook.
                excelApp.DisplayAlerts = false;
                excelApp.Quit();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                this.Cursor = Cursors.Default;
                // The bare throw passes the original exception on after Excel, the wait form and
                // the cursor are cleaned up.
                throw;
            }

            BelteTixMain.Splash.CloseWaitForm();
            this.Cursor = Cursors.Default;
            
            // The workbook is not saved. Making Excel visible hands the open, unsaved sheet to the
            // user.
            excelApp.Visible = true;

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        private void barButtonItem66_ItemClick(object sender, ItemClickEventArgs e)
        {
            PacketExport();
        }
    }
}
