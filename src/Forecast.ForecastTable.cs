using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Region = BelteTix.Data.Region;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using System.Diagnostics;
using DevExpress.XtraPivotGrid;
namespace BelteTix
{
    public partial class Forecast : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the forecast table and binds it to the grid. Each record in oList gets a block of
        /// rows sharing Id, ContractId and AccId: RowType 0 is the quota, 1 the rooms sold from
        /// fList, and 2 the quota minus sold. With guarantees on, RowType 3 is the guarantee, 4 the
        /// guarantee left (never below 0) and 5 the guarantee usage percent. oList must come
        /// grouped by hotel and contract. With room detail on, a final record with HotelID and
        /// ContractId both -1 flushes the last subtotal.
        /// </summary>
        public void LoadData(List<ForeCastInfo> oList,List<ForeCastObject> fList)
        {

            DataTable table = new DataTable();
            table.Columns.Add("Region", Type.GetType("System.String"));
            table.Columns.Add("MainRegion", Type.GetType("System.String"));
            table.Columns.Add("SubRegion", Type.GetType("System.String"));
            table.Columns.Add("Code", Type.GetType("System.String"));
            table.Columns.Add("Remark", Type.GetType("System.String"));
            table.Columns.Add("Code2", Type.GetType("System.String"));
            table.Columns.Add("Operator", Type.GetType("System.String"));
            table.Columns.Add("Contract", Type.GetType("System.String"));
            table.Columns.Add("ContractId", Type.GetType("System.Int32"));
            table.Columns.Add("Id", Type.GetType("System.Int32"));
            table.Columns.Add("AccRemark", Type.GetType("System.String"));
            table.Columns.Add("AccId", Type.GetType("System.Int32"));
            table.Columns.Add("RowType", Type.GetType("System.Int32"));
            // Both ends are inclusive: 1 to 3 June gives TotalDays 2 and dayCount 3. A fractional
            // difference is rounded to the nearest whole day, halves to even. If endDate is before
            // beginDate, dayCount is 0 or less and no day columns are made.
            TimeSpan dt = endDate.DateTime - beginDate.DateTime;
            int dayCount = Convert.ToInt32(dt.TotalDays);
            dayCount++;
            for (int day = 0; day < dayCount; day++)
            {
                // Column names carry day and month only: 5 March gives "Date0503", with
                // "SDate0503" for the stop-sale flag and "% Date0503" for the percent. Every day
                // must map to a distinct name, which holds only for ranges shorter than a year.
                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                Type type = Type.GetType("System.Int32");
                table.Columns.Add(col, type);
                table.Columns.Add("S" + col, type);
                // A default of 0 keeps untouched days from being DBNull. Compute("Sum(...)") then
                // always returns a number that Convert.ToInt32 accepts, and the merge code can add
                // cells directly.
                table.Columns[col].DefaultValue = 0;
                table.Columns["S" + col].DefaultValue = 0;
                // Percent columns exist only when chyuzde is checked, and every later write to a
                // "% " column is guarded by the same check.
                if (chyuzde.Checked)
                {
                    table.Columns.Add("% " + col, Type.GetType("System.Decimal"));
                    table.Columns["% " + col].DefaultValue = 0;
                }
            }
            // Toplam and Yuzde have no default; Yuzde stays DBNull where the quota total is 0.
            table.Columns.Add("Toplam", Type.GetType("System.Int32"));
            table.Columns.Add("Yuzde", Type.GetType("System.Decimal"));

            // With no records the grid still gets the day columns but no rows. The cursor is reset
            // only on this early return.
            if (oList.Count == 0)
            {
                foreCastGridControl.DataSource = table;
                Cursor = Cursors.Default;
                return;
            }
            // Read once, so every block, merge and total in this call has the same set of
            // guarantee rows.
            var guaranty = chGaranty.Checked;

            // Zero and the empty string mean "no group yet", so the first record seeds the current
            // hotel, contract id and contract name.
            int simdikiHotelId = 0;
            int simdiContractId = 0;
            string simdiContract = "";
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            var oCount = oList.Count;
            for (int k = 0; k < oCount; k++)
            {
                ForeCastInfo oInfo = oList[k];
                if (simdikiHotelId == 0)
                {
                    simdikiHotelId = oInfo.HotelID;
                } 
                if (simdiContractId == 0)
                {
                    simdiContractId = oInfo.ContractId;
                }
                if (simdiContract=="")
                {
                    simdiContract = oInfo.Contract;
                }
                int simdikiToplam = 0;
                int simdikiHolto = 0;
                int simdikiStUsd = 0;
                int simdikiGrar = 0;
                int simdikiGrarBakiye = 0;
                // FirstOrDefault feeds straight into member access. Each hotel must exist in
                // hotelList, and its region, subregion and main region in their lists, or a
                // NullReferenceException follows.
                Hotel htl = BelteTixMain.hotelList.FirstOrDefault(cl => cl.RecId == simdikiHotelId);
                BelteTix.Data.Region rgn = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == htl.Region);
                SubRegion sbrgn = BelteTixMain.SubregionList.FirstOrDefault(r => r.RecId == rgn.SubRegionId);
                MainRegion mainRgn = BelteTixMain.MainregionList.FirstOrDefault(r => r.RecId == rgn.MainRegionId);
                // A change of hotel or contract closes the previous group. The htl, rgn, sbrgn and
                // mainRgn lookups above still use simdikiHotelId, so the subtotal rows carry the
                // previous group's hotel and region.
                if (simdikiHotelId != oInfo.HotelID || simdiContractId != oInfo.ContractId)
                {
                    if (chRoomDetail.Checked)
                    {
                        DataRow newHotelTotal = table.NewRow();
                        // RowType 6 exists only in subtotal blocks and holds each day's release
                        // day count for the contract.
                        newHotelTotal["RowType"] = 6;
                        newHotelTotal["Region"] = rgn.RegionCode;
                        newHotelTotal["SubRegion"] = sbrgn.Code;
                        newHotelTotal["MainRegion"] = mainRgn.Code;
                        newHotelTotal["Code"] = htl.HotelCode;
                        newHotelTotal["Remark"] = htl.HotelName;
                        newHotelTotal["Code2"] = htl.Code2;
                        newHotelTotal["Contract"] = simdiContract;
                        newHotelTotal["ContractId"] = simdiContractId;
                        newHotelTotal["Operator"] = oList[k - 1].Operator;
                        newHotelTotal["Id"] = simdikiHotelId;
                        newHotelTotal["AccRemark"] = "Toplam";
                        newHotelTotal["AccId"] = 0;
                      
                        DataRow newRow = table.NewRow();
                        newRow["RowType"] = 0;
                        newRow["Region"] = rgn.RegionCode;
                        newRow["SubRegion"] = sbrgn.Code;
                        newRow["MainRegion"] = mainRgn.Code;
                        newRow["Code"] = htl.HotelCode;
                        newRow["Remark"] = htl.HotelName;
                        newRow["Code2"] = htl.Code2;
                        newRow["Contract"] = simdiContract;
                        newRow["ContractId"] = simdiContractId;
                        newRow["Operator"] = oList[k - 1].Operator;
                        newRow["Id"] = simdikiHotelId;
                        newRow["AccRemark"] = "Toplam";
                        newRow["AccId"] = 0;

                        DataRow newRow2 = table.NewRow();
                        newRow2["RowType"] = 1;
                        newRow2["Region"] = rgn.RegionCode;
                        newRow2["SubRegion"] = sbrgn.Code;
                        newRow2["MainRegion"] = mainRgn.Code;
                        newRow2["Code"] = htl.HotelCode;
                        newRow2["Remark"] = htl.HotelName;
                        newRow2["Code2"] = htl.Code2;
                        newRow2["Contract"] = simdiContract;
                        newRow2["Operator"] = oList[k - 1].Operator;
                        newRow2["ContractId"] = simdiContractId;

                        newRow2["Id"] = simdikiHotelId;
                        newRow2["AccRemark"] = "Toplam";
                        newRow2["AccId"] = 0;

                        DataRow newRow3 = table.NewRow();
                        newRow3["RowType"] = 2;
                        newRow3["Region"] = rgn.RegionCode;
                        newRow3["SubRegion"] = sbrgn.Code;
                        newRow3["MainRegion"] = mainRgn.Code;
                        newRow3["Code"] = htl.HotelCode;
                        newRow3["Remark"] = htl.HotelName;
                        newRow3["Code2"] = htl.Code2;
                        newRow3["Contract"] = simdiContract;
                        newRow3["Operator"] = oList[k - 1].Operator;
                        newRow3["ContractId"] = simdiContractId;
                        newRow3["Id"] = simdikiHotelId;
                        newRow3["AccRemark"] = "Toplam";
                        newRow3["AccId"] = 0;

                        DataRow newRow3Par = null;
                        DataRow newRow4Par = null;
                        DataRow newRow5Par = null;
                        if (guaranty)
                        {

                            newRow3Par = table.NewRow();
                            newRow3Par["RowType"] = 3;
                            newRow3Par["Region"] = rgn.RegionCode;
                            newRow3Par["SubRegion"] = sbrgn.Code;
                            newRow3Par["MainRegion"] = mainRgn.Code;
                            newRow3Par["Code"] = htl.HotelCode;
                            newRow3Par["Remark"] = htl.HotelName;
                            newRow3Par["Code2"] = htl.Code2;
                            newRow3Par["Contract"] = simdiContract;
                            newRow3Par["ContractId"] = simdiContractId;
                            newRow3Par["Operator"] = oList[k - 1].Operator;
                            newRow3Par["Id"] = simdikiHotelId;
                            newRow3Par["AccRemark"] = "Toplam";
                            newRow3Par["AccId"] = 0;

                            newRow4Par = table.NewRow();
                            newRow4Par["RowType"] = 4;
                            newRow4Par["Region"] = rgn.RegionCode;
                            newRow4Par["SubRegion"] = sbrgn.Code;
                            newRow4Par["MainRegion"] = mainRgn.Code;
                            newRow4Par["Code"] = htl.HotelCode;
                            newRow4Par["Remark"] = htl.HotelName;
                            newRow4Par["Code2"] = htl.Code2;
                            newRow4Par["Contract"] = simdiContract;
                            newRow4Par["ContractId"] = simdiContractId;
                            newRow4Par["Operator"] = oList[k - 1].Operator;
                            newRow4Par["Id"] = simdikiHotelId;
                            newRow4Par["AccRemark"] = "Toplam";
                            newRow4Par["AccId"] = 0;

                            newRow5Par = table.NewRow();
                            newRow5Par["RowType"] = 5;
                            newRow5Par["Region"] = rgn.RegionCode;
                            newRow5Par["SubRegion"] = sbrgn.Code;
                            newRow5Par["MainRegion"] = mainRgn.Code;
                            newRow5Par["Code"] = htl.HotelCode;
                            newRow5Par["Remark"] = htl.HotelName;
                            newRow5Par["Code2"] = htl.Code2;
                            newRow5Par["Contract"] = simdiContract;
                            newRow5Par["ContractId"] = simdiContractId;
                            newRow5Par["Operator"] = oList[k - 1].Operator;
                            newRow5Par["Id"] = simdikiHotelId;
                            newRow5Par["AccRemark"] = "Toplam";
                            newRow5Par["AccId"] = 0;
                        }

                        for (int day = 0; day < dayCount; day++)
                        {
                            string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                            var simdikiTarih = beginDate.DateTime.AddDays(day);

                            // The first release period covering the day for this contract wins. A
                            // null DayNumber shows as 0, and days with no release period stay at
                            // the default 0.
                            var re = Release.FirstOrDefault(r => simdikiTarih >= r.BeginDate && simdikiTarih <= r.EndDate && r.ContractId == simdiContractId);
                            if (re != null)
                            {
                                newHotelTotal[col] = re.DayNumber == null ? 0 : re.DayNumber;
                            }

                            // Subtotals are computed with Compute over rows already in the table
                            // and added only afterwards, so they never count themselves. The
                            // filter has no AccId, so each hotel/contract pair must sit in one run
                            // of oList. Otherwise the rows of an earlier run, subtotals included,
                            // would be summed in again.
                            var toplamDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=0 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                            newRow[col] = toplamDegeri;
                            simdikiToplam += toplamDegeri;

                            var toplamUsdDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=1 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                            newRow2[col] = toplamUsdDegeri;
                            simdikiStUsd += toplamUsdDegeri;

                            var toplamHoltoDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=2 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                            newRow3[col] = toplamHoltoDegeri;
                            simdikiHolto += toplamHoltoDegeri;

                            // Percent sold for the day, rounded to 2 places: 3 sold of 8 gives
                            // 37.5. It is skipped when the quota is 0, leaving the default 0.
                            if (toplamDegeri != 0 && chyuzde.Checked)
                                newRow2["% " + col] = Math.Round(Convert.ToDecimal(toplamUsdDegeri * 100) / Convert.ToDecimal(toplamDegeri), 2);

                            if (guaranty)
                            {
                                var toplamGaranti = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=3 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                                newRow3Par[col] = toplamGaranti;
                                simdikiGrar += toplamGaranti;
                              
                                toplamHoltoDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=4 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                                int ss = toplamHoltoDegeri;
                                newRow4Par[col] = ss;
                                // Negative day balances count as 0 in the total.
                                simdikiGrarBakiye = simdikiGrarBakiye + (ss <= 0 ? 0 : ss);
                                // Usage is the guarantee minus what is left, over the guarantee: a
                                // guarantee of 10 with 4 left gives 60. With no guarantee the cell
                                // is 0.
                                var d = toplamGaranti - (ss <= 0 ? 0 : ss);
                                newRow5Par[col] = toplamGaranti> 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(toplamGaranti), 2) : 0;
                            }
                        }
                        newRow["Toplam"] = simdikiToplam;
                        newRow2["Toplam"] = simdikiStUsd;
                        newRow3["Toplam"] = simdikiHolto;
                        if (guaranty)
                        {
                            newRow3Par["Toplam"] = simdikiGrar;
                            newRow4Par["Toplam"] = simdikiGrarBakiye;
                        }
                        if (simdikiToplam != 0)
                        {
                            // Rows 0, 1 and 2 all show the same overall figure, total sold over
                            // total quota: 45 of 60 gives 75.
                            newRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                            newRow2["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                            newRow3["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                            if (guaranty)
                            {
                                var d = simdikiGrar - (simdikiGrarBakiye <= 0 ? 0 : simdikiGrarBakiye);
                                newRow3Par["Yuzde"] = simdikiGrar> 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                                newRow4Par["Yuzde"] = simdikiGrar> 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                                newRow5Par["Yuzde"] = simdikiGrar> 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                            }
                        }
                        
                        // Rows go in as quota, sold, remaining, release, then guarantee rows,
                        // which is the order they show in unless the grid is sorted.
                        table.Rows.Add(newRow);
                        table.Rows.Add(newRow2);
                        table.Rows.Add(newRow3);
                        table.Rows.Add(newHotelTotal);
                        if (guaranty)
                        {
                            table.Rows.Add(newRow3Par);
                            table.Rows.Add(newRow4Par);
                            table.Rows.Add(newRow5Par);
                        }

                        simdikiToplam = 0;
                        simdikiHolto = 0;
                        simdikiStUsd = 0;
                        simdikiHotelId = oInfo.HotelID;
                        simdiContractId = oInfo.ContractId;
                        simdiContract = oInfo.Contract;
                        // The -1/-1 record only closes the last group. Its subtotal has just been
                        // written, so the loop stops here and that record gets no rows of its own.
                        if (oInfo.HotelID == -1 && oInfo.ContractId == -1)
                        {
                            break;
                        }
                    }
                }
                htl = BelteTixMain.hotelList.FirstOrDefault(cl => cl.RecId == oInfo.HotelID) ?? htl;
                rgn = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == htl.Region);
                sbrgn = BelteTixMain.SubregionList.FirstOrDefault(r => r.RecId == rgn.SubRegionId);
                mainRgn = BelteTixMain.MainregionList.FirstOrDefault(r => r.RecId == rgn.MainRegionId);
                // Quotes are doubled, so a room description like a'b becomes the literal 'a''b'
                // inside the Select filter.
                string roomFilter = (oInfo.RoomDescription ?? "").Replace("'", "''");
                // An existing quota row with the same hotel, room description and contract means
                // the record is merged into it when rdDetail is on its first option. Otherwise the
                // record gets its own block of rows.
                DataRow[] selectedList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 0 + " and ContractId="+oInfo.ContractId);

                // The merge relies on the sold, remaining and guarantee rows having been added
                // together with the quota row, so each Select below finds a row at [0]. guaranty
                // is fixed for the whole call, which keeps that true for RowTypes 3 to 5.
                if (selectedList.Count() != 0 && rdDetail.SelectedIndex == 0)
                {

                    DataRow[] selectedUsdList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 1 + " and ContractId="+oInfo.ContractId);
                    DataRow[] selectedHoltoList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 2 +"  and ContractId="+oInfo.ContractId);
                    DataRow[] selectedGrntyList = null;
                    DataRow[] selectedGrntyBakiyeList = null;
                    DataRow[] selectedGrntyYuzdeList = null;


                    if (guaranty)
                    {

                        selectedGrntyList= table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 3 + "  and ContractId="+oInfo.ContractId );
                        selectedGrntyBakiyeList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 4 + "  and ContractId="+oInfo.ContractId);
                        selectedGrntyYuzdeList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 5 + "  and ContractId="+oInfo.ContractId);

                        selectedGrntyList[0]["Operator"] = selectedGrntyList[0]["Operator"]?.ToString() + oInfo.Operator;
                        selectedGrntyBakiyeList[0]["Operator"] = selectedGrntyBakiyeList[0]["Operator"]?.ToString() + oInfo.Operator; ;
                        selectedGrntyYuzdeList[0]["Operator"] = selectedGrntyYuzdeList[0]["Operator"]?.ToString() + oInfo.Operator; ;

                    }
                    selectedList[0]["Operator"] = selectedList[0]["Operator"]?.ToString() + oInfo.Operator; ;
                    selectedHoltoList[0]["Operator"] = selectedHoltoList[0]["Operator"]?.ToString() + oInfo.Operator; ;
                    selectedUsdList[0]["Operator"] = selectedUsdList[0]["Operator"]?.ToString() + oInfo.Operator; ;

                    for (int day = 0; day < dayCount; day++)
                    {
                        string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                        var simdikiTarih = beginDate.DateTime.AddDays(day);

                        if (simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                        {
                            // Quotas add up only over the days this record covers; other days keep
                            // what earlier records put there.
                            selectedList[0][col] = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col]) + oInfo.Quota.GetValueOrDefault();
                        }
                        if (guaranty && simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                        {
                            selectedGrntyList[0][col] = Convert.ToInt32(Convert.IsDBNull(selectedGrntyList[0][col]) ? 0 : selectedGrntyList[0][col]) + (oInfo.Guaranty.GetValueOrDefault(0));
                        }


                        // The sold row keeps the AccId of the record that created it. Sold counts
                        // are written only when a different record is merged in, and they replace
                        // the day's value instead of adding to it.
                        if (Convert.ToInt32(selectedUsdList[0]["AccId"]) != oInfo.RecId)
                        {
                            if (simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                            {

                                // A sale counts for the day only if all of these hold. Its
                                // DefaultDate equals the day exactly, so its time of day must
                                // match beginDate's. It was bought under this contract in either
                                // contract field. Its adult count and room type pair is one of the
                                // record's accommodations. Its hotel matches.
                                var usdRows0 = fList.AsQueryable().Where(cl => (cl.DefaultDate == simdikiTarih) && (cl.BuyInvContractId == oInfo.ContractId|| cl.BuyInvContractId2==oInfo.ContractId) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID);
                                if (rdDetail.SelectedIndex == 1)
                                {
                                    // On the second rdDetail option only sales by the record's own
                                    // operators are counted.
                                    usdRows0 = usdRows0.Where(cl => oInfo.Operators.Where((r) => r.OperatorId==cl.OperatorId).Count()>0);
                                }
                                var usdRows = usdRows0.Sum(r => r.RoomNumber ?? 0);
                                // Stop-sale lookup: a StopType 0 entry covering the day, for one
                                // of the record's operators, this hotel and a matching room type.
                                // Its AccommodationRemark must be empty or contain the adult
                                // type's remark. LastOrDefault takes the last match in Stops
                                // order. A non-empty remark needs every Adult value in
                                // AdultTypeList, or the Remark access throws.
                                var stop = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) &&
                                (string.IsNullOrEmpty(rs.AccommodationRemark) || rs.AccommodationRemark.Contains(BelteTixMain.AdultTypeList.FirstOrDefault(s=> s.Adults==r.Adult).Remark) )) && rs.StopType == 0).LastOrDefault();
                                if (stop != null)
                                {
                                    // Any StopType 1 entry covering the same day, operators and
                                    // room type cancels the stop effect: no quota change and no
                                    // red mark. Here an Accommodation of 0 stands for any adult
                                    // count.
                                    bool isLastVersion = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 1).Any();
                                    if (!isLastVersion)
                                    {
                                        // Takes the SaveDate of the first StopType 0 entry under
                                        // the Accommodation-based filter. If none matches, the
                                        // result is DateTime.MinValue, and no sale passes the
                                        // SaleDate filter below.
                                        DateTime stopRcrdDate = Convert.ToDateTime(Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 0).Select(s => s.SaveDate).FirstOrDefault());
                                        // Only sales made up to the stop's save date are counted
                                        // here. That count plus the stop's RoomNumber becomes the
                                        // day's quota.
                                        usdRows0 = fList.AsQueryable().Where(cl => (cl.DefaultDate == simdikiTarih) && (cl.BuyInvContractId == oInfo.ContractId || cl.BuyInvContractId2 == oInfo.ContractId) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID && cl.SaleDate <= stopRcrdDate);
                                        if (rdDetail.SelectedIndex == 1)
                                        {
                                            usdRows0 = usdRows0.Where(cl => oInfo.Operators.Where((r) => r.OperatorId == cl.OperatorId).Count() > 0);
                                        }
                                        int stopRows = usdRows0.Sum(r => r.RoomNumber ?? 0);
                                        // Example: 6 rooms sold before the stop and a stop
                                        // RoomNumber of 2 set the quota to 8. A stop with no
                                        // RoomNumber leaves the quota as is but still marks the
                                        // day.
                                        if ((stop.RoomNumber ?? 0) > 0)
                                        {
                                            selectedList[0][col] = stopRows + stop.RoomNumber ?? 0;
                                        }
                                        // An S flag of 1 paints this row's day cell red through
                                        // the format condition added at the end.
                                        selectedUsdList[0]["S" + col] = 1;
                                    }
                                }
                                // Sold is written after the stop block, so a stop changes the
                                // quota but never the sold figure.
                                selectedUsdList[0][col] = usdRows;
                                var yuzdeList = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col]);
                                if (yuzdeList != 0 && chyuzde.Checked)
                                    selectedUsdList[0]["% " + col] = Math.Round(Convert.ToDecimal(usdRows * 100) / Convert.ToDecimal(yuzdeList), 2);
                               selectedHoltoList[0][col] = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col])- usdRows;
                            }
                        }
                        // Remaining is recomputed for every day of the grid, not only the record's
                        // range, so it follows the merged quota. It goes negative when more is
                        // sold than contracted.
                        var simdikiToplamList = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col]);
                        selectedHoltoList[0][col] = simdikiToplamList - Convert.ToInt32(Convert.IsDBNull(selectedUsdList[0][col]) ? 0 : selectedUsdList[0][col]);
                        // Totals are rebuilt from the merged row's full day values rather than
                        // added to the previous Toplam. The running sums start at 0 at the top of
                        // each loop pass.
                        simdikiToplam += simdikiToplamList;
                        simdikiStUsd += Convert.ToInt32(Convert.IsDBNull(selectedUsdList[0][col]) ? 0 : selectedUsdList[0][col]);
                        simdikiHolto += Convert.ToInt32(Convert.IsDBNull(selectedHoltoList[0][col]) ? 0 : selectedHoltoList[0][col]);
                        if (guaranty)
                        {
                            simdikiGrar += Convert.ToInt32(Convert.IsDBNull(selectedGrntyList[0][col]) ? 0 : selectedGrntyList[0][col]);
                            var gr = Convert.ToInt32(Convert.IsDBNull(selectedGrntyList[0][col]) ? 0 : selectedGrntyList[0][col]) - Convert.ToInt32(Convert.IsDBNull(selectedUsdList[0][col]) ? 0 : selectedUsdList[0][col]);
                            simdikiGrarBakiye += gr <= 0 ? 0 : gr;
                        
                        }
                    }
                    selectedList[0]["Toplam"] = simdikiToplam;
                    selectedUsdList[0]["Toplam"] = simdikiStUsd;
                    selectedHoltoList[0]["Toplam"] = simdikiHolto;
                    if (guaranty)
                    {
                        selectedGrntyList[0]["Toplam"] = simdikiGrar;
                    }
                    if (simdikiToplam != 0)
                    {
                        selectedList[0]["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        selectedUsdList[0]["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        selectedHoltoList[0]["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        if (guaranty)
                        {
                            selectedGrntyList[0]["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal((simdikiGrar - simdikiGrarBakiye) * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                        }
                    }

                }
                else
                {
                    DataRow newRow = table.NewRow();
                    newRow["RowType"] = 0;
                    newRow["Region"] = rgn.RegionCode;
                    newRow["SubRegion"] = sbrgn.Code;
                    newRow["MainRegion"] = mainRgn.Code;
                    newRow["Code"] = BelteTixMain.hotelList.Where(cl => cl.RecId == oInfo.HotelID).Select(cl => cl.HotelCode).FirstOrDefault();
                    newRow["Remark"] = BelteTixMain.hotelList.Where(cl => cl.RecId == oInfo.HotelID).Select(cl => cl.HotelName).FirstOrDefault();
                    newRow["Code2"] = BelteTixMain.hotelList.Where(cl => cl.RecId == oInfo.HotelID).Select(cl => cl.Code2).FirstOrDefault();

                    newRow["Contract"] = oInfo.Contract;
                    newRow["Operator"] = oInfo.Operator;
                    newRow["ContractId"] = oInfo.ContractId;
                    newRow["Id"] = oInfo.HotelID;
                    newRow["AccRemark"] = oInfo.RoomDescription ?? "";
                    newRow["AccId"] = oInfo.RecId;
                  
                    for (int day = 0; day < dayCount; day++)
                    {
                        string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                        var simdikiTarih = beginDate.DateTime.AddDays(day);

                        // Only days inside the record's range get a quota; the rest stay at the
                        // default 0.
                        if (simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                        {
                            var sumQuota = oInfo.Quota;
                            int sduota = sumQuota.GetValueOrDefault(0);

                            newRow[col] = sduota;
                            simdikiToplam = (simdikiToplam + sumQuota).GetValueOrDefault();
                        }
                    }
                    var newRow0 = table.NewRow();
                    newRow0["RowType"] = 1;
                    newRow0["Region"] = rgn.RegionCode;
                    newRow0["SubRegion"] = sbrgn.Code;
                    newRow0["MainRegion"] = mainRgn.Code;
                    newRow0["Code"] = htl.HotelCode;
                    newRow0["Remark"] = htl.HotelName;
                    newRow0["Code2"] = htl.Code2;
                    newRow0["Contract"] = oInfo.Contract;
                    newRow0["ContractId"] = oInfo.ContractId;
                    newRow0["Operator"] = oInfo.Operator;
                    newRow0["Id"] = oInfo.HotelID;
                    newRow0["AccRemark"] = oInfo.RoomDescription ?? "";
                    newRow0["AccId"] = oInfo.RecId;


                    DataRow newRow1 = table.NewRow();
                    newRow1["RowType"] = 2;
                    newRow1["Region"] = rgn.RegionCode;
                    newRow1["SubRegion"] = sbrgn.Code;
                    newRow1["MainRegion"] = mainRgn.Code;
                    newRow1["Code"] = htl.HotelCode;
                    newRow1["Remark"] = htl.HotelName;
                    newRow1["Code2"] = htl.Code2;
                    newRow1["Contract"] = oInfo.Contract;
                    newRow1["ContractId"] = oInfo.ContractId;
                    newRow1["Operator"] = oInfo.Operator;
                    newRow1["Id"] = oInfo.HotelID;
                    newRow1["AccRemark"] = oInfo.RoomDescription ?? "";
                    newRow1["AccId"] = oInfo.RecId;


                    DataRow newRow2 = null;
                    DataRow newRow3 = null;
                    DataRow newRow4 = null;
                    if (guaranty)
                    {
                        newRow2 = table.NewRow();
                        newRow2["Region"] = rgn.RegionCode;
                        newRow2["SubRegion"] = sbrgn.Code;
                        newRow2["MainRegion"] = mainRgn.Code;
                        newRow2["RowType"] = 3;
                        newRow2["Code"] = htl.HotelCode;
                        newRow2["Remark"] = htl.HotelName;
                        newRow2["Code2"] = htl.Code2;
                        newRow2["Contract"] = oInfo.Contract;
                        newRow2["ContractId"] = oInfo.ContractId;
                        newRow2["Operator"] = oInfo.Operator;
                        newRow2["Id"] = oInfo.HotelID;
                        newRow2["AccRemark"] = oInfo.RoomDescription ?? "";
                        newRow2["AccId"] = oInfo.RecId;

                        newRow3 = table.NewRow();
                        newRow3["Region"] = rgn.RegionCode;
                        newRow3["SubRegion"] = sbrgn.Code;
                        newRow3["MainRegion"] = mainRgn.Code;
                        newRow3["RowType"] = 4;
                        newRow3["Code"] = htl.HotelCode;
                        newRow3["Remark"] = htl.HotelName;
                        newRow3["Code2"] = htl.Code2;
                        newRow3["Contract"] = oInfo.Contract;
                        newRow3["ContractId"] = oInfo.ContractId;
                        newRow3["Operator"] = oInfo.Operator;
                        newRow3["Id"] = oInfo.HotelID;
                        newRow3["AccRemark"] = oInfo.RoomDescription ?? "";
                        newRow3["AccId"] = oInfo.RecId;

                        newRow4 = table.NewRow();
                        newRow4["RowType"] = 5;
                        newRow4["Region"] = rgn.RegionCode;
                        newRow4["SubRegion"] = sbrgn.Code;
                        newRow4["MainRegion"] = mainRgn.Code;
                        newRow4["Code"] = htl.HotelCode;
                        newRow4["Remark"] = htl.HotelName;
                        newRow4["Code2"] = htl.Code2;
                        newRow4["Contract"] = oInfo.Contract;
                        newRow4["ContractId"] = oInfo.ContractId;
                        newRow4["Operator"] = oInfo.Operator;
                        newRow4["Id"] = oInfo.HotelID;
                        newRow4["AccRemark"] = oInfo.RoomDescription ?? "";
                        newRow4["AccId"] = oInfo.RecId;
                    }
                    // Sales bought under any contract in QuotaContracts count toward this row's
                    // sold figure as well.
                    List<int> contracts = new List<int>();
                    contracts.Add(oInfo.ContractId);
                    if (oInfo.QuotaContracts != null)
                    {
                        contracts.AddRange(oInfo.QuotaContracts.ToList());
                    }
                    for (int day = 0; day < dayCount; day++)
                    {
                        string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                        var simdikiTarih = beginDate.DateTime.AddDays(day);
                        if (simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                        {
                            // Operator filtering always applies here, whatever rdDetail says. A
                            // null contract id becomes 0, which matches only if 0 is in contracts.
                            var rows0 = fList.Where(cl => (cl.DefaultDate == simdikiTarih) && (contracts.Contains( cl.BuyInvContractId.GetValueOrDefault()) || contracts.Contains(cl.BuyInvContractId2.GetValueOrDefault())) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID && oInfo.Operators.Where((r) => r.OperatorId == cl.OperatorId).Count() > 0).ToList();
                            int toplamUsd = rows0.Sum(r => r.RoomNumber.GetValueOrDefault());
                            var stop = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) &&
                            (string.IsNullOrEmpty(rs.AccommodationRemark) || rs.AccommodationRemark.Contains(BelteTixMain.AdultTypeList.FirstOrDefault(s => s.Adults == r.Adult).Remark))) && rs.StopType == 0).LastOrDefault();
                            if (stop != null)
                            {
                                bool isLastVersion = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 1).Any();
                                if (!isLastVersion)
                                {
                                    DateTime stopRcrdDate = Convert.ToDateTime(Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 0).Select(s => s.SaveDate).FirstOrDefault());
                                    var usdRows0 = fList.AsQueryable().Where(cl => (cl.DefaultDate == simdikiTarih) && (cl.BuyInvContractId == oInfo.ContractId || cl.BuyInvContractId2 == oInfo.ContractId) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID&& cl.SaleDate<= stopRcrdDate);
                                    if (rdDetail.SelectedIndex == 1)
                                    {
                                        usdRows0 = usdRows0.Where(cl => oInfo.Operators.Where((r) => r.OperatorId == cl.OperatorId).Count() > 0);
                                    }
                                    int usdRows = usdRows0.Sum(r => r.RoomNumber ?? 0);
                                    if ((stop.RoomNumber ?? 0) > 0)
                                    {
                                        simdikiToplam += usdRows + (stop.RoomNumber ?? 0) - Convert.ToInt32(Convert.IsDBNull(newRow[col]) ? 0 : newRow[col]);
                                        newRow[col] = usdRows + stop.RoomNumber ?? 0;
                                    }
                                    newRow0["S" + col] = 1;
                                }
                            }
                            newRow0[col] = toplamUsd;
                            simdikiStUsd += toplamUsd;
                            // Remaining is quota minus sold and is not clamped: a quota of 5 with
                            // 7 sold shows -2.
                            simdikiHolto += (Convert.ToInt32(Convert.IsDBNull(newRow[col]) ? 0 : newRow[col]) - toplamUsd);
                            newRow1[col] = Convert.ToInt32(Convert.IsDBNull(newRow[col]) ? 0 : newRow[col]) - toplamUsd;
                            var dd = Convert.ToInt32(Convert.IsDBNull(newRow[col]) ? 0 : newRow[col]);
                            if (dd != 0 && chyuzde.Checked)
                                newRow0["% " + col] = Math.Round(Convert.ToDecimal(toplamUsd * 100) / Convert.ToDecimal(dd), 2);
                            if (guaranty)
                            {
                                newRow2[col] = oInfo.Guaranty.GetValueOrDefault(0);
                                // Guarantee left is clamped at 0, and usage follows from it.
                                // Guarantee 5 with 2 sold leaves 3 and shows 40; with 7 sold it
                                // leaves 0 and shows 100.
                                var dd2 = oInfo.Guaranty.GetValueOrDefault(0) - toplamUsd;
                                newRow3[col] = dd2 <= 0 ? 0 : dd2;
                                simdikiGrar += oInfo.Guaranty.GetValueOrDefault(0);
                                simdikiGrarBakiye += dd2 <= 0 ? 0 : dd2;
                                var dd3 = oInfo.Guaranty.GetValueOrDefault(0) - (dd2 <= 0 ? 0 : dd2);
                                newRow4[col] = oInfo.Guaranty.GetValueOrDefault(0) <= 0 ? 0 : Math.Round(Convert.ToDecimal(dd3 * 100) / Convert.ToDecimal(oInfo.Guaranty.GetValueOrDefault(0)), 2);
                            }

                        }

                    }
                    newRow["Toplam"] = simdikiToplam;
                    newRow0["Toplam"] = simdikiStUsd;
                    newRow1["Toplam"] = simdikiHolto;
                    if (guaranty)
                    {
                        newRow2["Toplam"] = simdikiGrar;
                        newRow3["Toplam"] = simdikiGrarBakiye;
                    }

                    if (simdikiToplam != 0)
                    {
                        newRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        newRow0["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        newRow1["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        if (guaranty)
                        {
                            var d = simdikiGrar - (simdikiGrarBakiye <= 0 ? 0 : simdikiGrarBakiye);
                            newRow2["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                            newRow3["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                            newRow4["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                        }
                    }
                    table.Rows.Add(newRow);
                    table.Rows.Add(newRow0);
                    table.Rows.Add(newRow1);
                    if (guaranty)
                    {
                        table.Rows.Add(newRow2);
                        table.Rows.Add(newRow3);
                        table.Rows.Add(newRow4);
                    }
                }
            }
            stopWatch.Stop();
            // The elapsed build time goes into the form's title bar.
            Text = stopWatch.Elapsed.ToString();
            // Grand total rows use AccId -1 with Id and ContractId 0. That keeps them out of the
            // "AccId > 0" filters below, and they form their own group when rows are collapsed.
            DataRow newRowTot = table.NewRow();
            newRowTot["RowType"] = 0;
            newRowTot["Region"] = "";
            newRowTot["SubRegion"] = "";
            newRowTot["MainRegion"] = "";
            newRowTot["Code"] = "";
            newRowTot["Remark"] = "";
            newRowTot["Code2"] = "";
            newRowTot["Contract"] = "";
            newRowTot["ContractId"] = 0;
            newRowTot["Operator"] = "";
            newRowTot["Id"] = 0;
            newRowTot["AccRemark"] = "Genel Toplam";
            newRowTot["AccId"] = -1;

            DataRow newRowTot0 = table.NewRow();
            newRowTot0["RowType"] = 1;
            newRowTot0["Region"] = "";
            newRowTot0["SubRegion"] = "";
            newRowTot0["MainRegion"] = "";
            newRowTot0["Code"] = "";
            newRowTot0["Remark"] = "";
            newRowTot0["Code2"] = "";
            newRowTot0["Contract"] = "";
            newRowTot0["ContractId"] = 0;
            newRowTot0["Operator"] = "";
            newRowTot0["Id"] = 0;
            newRowTot0["AccRemark"] = "Genel Toplam";
            newRowTot0["AccId"] = -1;

            DataRow newRowTot1 = table.NewRow();
            newRowTot1["RowType"] = 2;
            newRowTot1["Region"] = "";
            newRowTot1["SubRegion"] = "";
            newRowTot1["MainRegion"] = "";
            newRowTot1["Code"] = "";
            newRowTot1["Remark"] = "";
            newRowTot1["Code2"] = "";
            newRowTot1["Contract"] = "";
            newRowTot1["ContractId"] = 0;
            newRowTot1["Operator"] = "";
            newRowTot1["Id"] = 0;
            newRowTot1["AccRemark"] = "Genel Toplam";
            newRowTot1["AccId"] = -1;

            DataRow newRow2Tot = null;
            DataRow newRow3Tot = null;
            DataRow newRow4Tot = null;
            if (guaranty)
            {
                newRow2Tot = table.NewRow();
                newRow2Tot["RowType"] = 3;
                newRow2Tot["Region"] = "";
                newRow2Tot["SubRegion"] = "";
                newRow2Tot["MainRegion"] = "";
                newRow2Tot["Code"] = "";
                newRow2Tot["Remark"] = "";
                newRow2Tot["Code2"] = "";
                newRow2Tot["Contract"] = "";
                newRow2Tot["ContractId"] = 0;
                newRow2Tot["Id"] = 0;
                newRow2Tot["AccRemark"] = "Genel Toplam";
                newRow2Tot["AccId"] = -1;
                newRow2Tot["Operator"] = "";

                newRow3Tot = table.NewRow();
                newRow3Tot["RowType"] = 4;
                newRow3Tot["Region"] = "";
                newRow3Tot["SubRegion"] = "";
                newRow3Tot["MainRegion"] = "";
                newRow3Tot["Code"] = "";
                newRow3Tot["Remark"] = "";
                newRow3Tot["Code2"] = "";
                newRow3Tot["Contract"] = "";
                newRow3Tot["ContractId"] = 0;
                newRow3Tot["Id"] = 0;
                newRow3Tot["AccRemark"] = "Genel Toplam";
                newRow3Tot["AccId"] = -1;
                newRow3Tot["Operator"] = "";

                newRow4Tot = table.NewRow();
                newRow4Tot["RowType"] = 5;
                newRow4Tot["Region"] = "";
                newRow4Tot["SubRegion"] = "";
                newRow4Tot["MainRegion"] = "";
                newRow4Tot["Code"] = "";
                newRow4Tot["Remark"] = "";
                newRow4Tot["Code2"] = "";
                newRow4Tot["Contract"] = "";
                newRow4Tot["ContractId"] = 0;
                newRow4Tot["Id"] = 0;
                newRow4Tot["AccRemark"] = "Genel Toplam";
                newRow4Tot["AccId"] = -1;
                newRow4Tot["Operator"] = "";
            }



            int sim2 = 0;
            int sim2Sold=0;
            int sim2Holto = 0;
            int sim2Grnt = 0;
            int sim2GrntHolto = 0;

            for (int day = 0; day < dayCount; day++)
            {
                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                // "AccId > 0" keeps only per-record rows, because subtotals carry AccId 0 and
                // grand totals -1. Nothing is counted twice as long as every oInfo.RecId is above
                // 0.
                var toplamDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=0 and AccId >0 "));
                newRowTot[col] = toplamDegeri;
                sim2 += toplamDegeri;

                var toplamDegerKanal = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=1 and AccId >0 "));
                newRowTot0[col] = toplamDegerKanal;
                sim2Sold += toplamDegerKanal;
                if (toplamDegeri != 0 && chyuzde.Checked)
                    newRowTot0["% " + col] = Math.Round(Convert.ToDecimal(toplamDegerKanal * 100) / Convert.ToDecimal(toplamDegeri), 2);

                var toplamDegerKanalHolto = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=2 and AccId >0 "));
                newRowTot1[col] = toplamDegerKanalHolto;
                sim2Holto += toplamDegerKanalHolto;
            
                if (guaranty)
                {
                    var toplamDegerKanalGrnt = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=3 and AccId>0 "));
                    newRow2Tot[col] = toplamDegerKanalGrnt;
                    sim2Grnt += toplamDegerKanalGrnt;

                    var g = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=4 and AccId>0 "));
                    newRow3Tot[col] = g;
                    // As in the subtotals, negative day balances count as 0 in the total.
                    sim2GrntHolto = sim2GrntHolto+(g <= 0 ? 0 : g);

                    var gg = toplamDegerKanalGrnt- (g <= 0 ? 0 : g);
                    newRow4Tot[col] = toplamDegerKanalGrnt > 0 ? Math.Round(Convert.ToDecimal(gg * 100) / Convert.ToDecimal(toplamDegerKanalGrnt), 2) : 0;
                }
            }
            newRowTot["Toplam"] = sim2;
            newRowTot0["Toplam"] = sim2Sold;
            newRowTot1["Toplam"] = sim2Holto;
            if (guaranty)
            {
                newRow2Tot["Toplam"] = sim2Grnt;
                newRow3Tot["Toplam"] = sim2GrntHolto;
            }
        
            if (sim2 != 0)
            {
                newRowTot["Yuzde"] = Math.Round(Convert.ToDecimal(sim2Sold * 100) / Convert.ToDecimal(sim2), 2);
                newRowTot0["Yuzde"] = Math.Round(Convert.ToDecimal(sim2Sold * 100) / Convert.ToDecimal(sim2), 2);
                newRowTot1["Yuzde"] = Math.Round(Convert.ToDecimal(sim2Sold * 100) / Convert.ToDecimal(sim2), 2);
                if (guaranty)
                {   var d = sim2Grnt - (sim2GrntHolto <= 0 ? 0 : sim2GrntHolto);
                    newRow2Tot["Yuzde"] = sim2Grnt > 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(sim2Grnt), 2) : 0;
                    newRow3Tot["Yuzde"] = sim2Grnt > 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(sim2Grnt), 2) : 0;
                    newRow4Tot["Yuzde"] = sim2Grnt > 0 ? Math.Round(Convert.ToDecimal(d * 100) / Convert.ToDecimal(sim2Grnt), 2) : 0;
                }
            
            }
            table.Rows.Add(newRowTot);
            table.Rows.Add(newRowTot0);
            table.Rows.Add(newRowTot1);
            if (guaranty)
            {
                table.Rows.Add(newRow2Tot);
                table.Rows.Add(newRow3Tot);
                table.Rows.Add(newRow4Tot);
            }
            // Without room detail, rows collapse to one per hotel, contract and RowType. Date and
            // Toplam cells are summed, and room description and AccId are blanked.
            if (chRoomDetail.Checked == false)
            {
                // Copy then Clear keeps the full schema, defaults included, with no rows.
                DataTable oldTable = table.Copy();
                oldTable.Clear();
                foreach (DataRow dr in table.Rows)
                {
                    // Id, RowType and ContractId are numbers, so they go into the filter unquoted.
                    DataRow[] dra= oldTable.Select("Id=" + dr["Id"].ToString().Trim() + " and RowType="+dr["RowType"].ToString().Trim()+" and ContractId = " + dr["ContractId"].ToString().Trim());
                    if (dra.Count() == 0)
                    {
                        DataRow newRowc = oldTable.NewRow();
                        foreach (DataColumn col in table.Columns)
                        {
                            newRowc[col.ColumnName] = dr[col.ColumnName];
                            
                                newRowc["AccRemark"] = "";
                            newRowc["AccId"] = 0;
                        }
                        oldTable.Rows.Add(newRowc);

                    }
                    else
                    {
                        foreach (DataColumn col in table.Columns)
                        {
                            if (col.ColumnName.StartsWith("Date") || col.ColumnName.StartsWith("Toplam"))
                            {
                                if (col.ColumnName.StartsWith("Yuzde"))
                                {

                                }
                                else
                                {
                                    // Cells are summed as Int32. RowType 5 day percentages are
                                    // overwritten just below. The "% " columns don't start with
                                    // "Date", so they keep the first row's values here.
                                    dra[0][col.ColumnName] = Convert.ToInt32(Convert.IsDBNull(dra[0][col.ColumnName]) ? 0 : dra[0][col.ColumnName]) + Convert.ToInt32(Convert.IsDBNull(dr[col.ColumnName]) ? 0 : dr[col.ColumnName]);
                                    if (col.ColumnName.StartsWith("Date") && dr["RowType"].ToString().Trim() == "5")
                                    {
                                        // Usage percent is rebuilt from the guarantee and balance
                                        // sums over all per-record rows of the contract, because
                                        // percentages cannot be added.
                                        var p = Convert.ToInt32(table.Compute("Sum(" + col.ColumnName + ")", "RowType=3 and AccId>0  and ContractId = " + dr["ContractId"].ToString().Trim()));
                                        var p1 = Convert.ToInt32(table.Compute("Sum(" + col.ColumnName + ")", "RowType=4 and AccId>0  and ContractId = " + dr["ContractId"].ToString().Trim()));
                                        var LL = p - (p1 <= 0 ? 0 : p1);
                                        dra[0][col.ColumnName] = p > 0 ? Math.Round(Convert.ToDecimal(LL * 100) / Convert.ToDecimal(p), 2) : 0;
                                    }
                                }
                            }

                        }

                    }

                }
                foreach (DataRow dr in oldTable.Rows)
                {
                    // Sold percentages are recomputed from the merged sums for the same reason: 3
                    // of 10 plus 5 of 10 gives 40, not 80. A zero quota gives 0.
                    if (Convert.ToInt32(dr["RowType"]) == 1)
                    {
                        var dra = oldTable.Select("Id=" + dr["Id"].ToString().Trim()+ " and RowType=0 and ContractId = " + dr["ContractId"].ToString().Trim());
                        var tAc = Convert.ToInt32(dr["Toplam"] ?? 0);
                        var tT = Convert.ToInt32(dra[0]["Toplam"] ?? 0);
                        if (tT != 0)
                        {
                            dr["Yuzde"] = Math.Round(Convert.ToDecimal(tAc * 100) / Convert.ToDecimal(tT), 2);
                        }
                        else
                        {
                            dr["Yuzde"] = 0;
                        }
                        if (chyuzde.Checked)
                        {
                            for (int day = 0; day < dayCount; day++)
                            {
                                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                                var aAc = Convert.ToInt32(dr[col] ?? 0);
                                var aT = Convert.ToInt32(dra[0][col] ?? 0);
                                if (aT != 0)
                                {
                                    dr["% " + col] = Math.Round(Convert.ToDecimal(aAc * 100) / Convert.ToDecimal(aT), 2);
                                }
                                else
                                {
                                    dr["% " + col] = 0;
                                }
                            }
                        }
                    }


                }
                // From here on, table is the collapsed copy, and that is what the grid binds to.
                table = oldTable.Copy();
            }



            // BeginUpdate and EndUpdate hold off repainting while the data source and column
            // settings change.
            foreCastGridControl.BeginUpdate();
            foreCastGridControl.DataSource =  table;
            // Columns are looked up by name from the bound table, so these names must match the
            // ones added at the top of the method.
            gridView1.Columns["Code"].Visible = false;
            gridView1.Columns["Code"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["ContractId"].Visible = false;
            gridView1.Columns["AccId"].Visible = false;
            gridView1.Columns["SubRegion"].Caption = "Bölge";
            gridView1.Columns["SubRegion"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["MainRegion"].Caption = "Ana Bölge";
            gridView1.Columns["MainRegion"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["Region"].Caption = "T.Bölge";
            gridView1.Columns["Region"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["Remark"].Caption = "Otel";
            gridView1.Columns["Remark"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["Code2"].Caption = "Otel Kod2";
            gridView1.Columns["Code2"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["Code2"].Visible = false;
            gridView1.Columns["Contract"].Caption = "Kontrat";
            gridView1.Columns["Contract"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["Operator"].Caption = "Operator";
            gridView1.Columns["Operator"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["AccRemark"].Caption = "Konaklama Tipi";
            gridView1.Columns["AccRemark"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // RowType is shown through repositoryItemLookUpEdit1 under the caption "#".
            gridView1.Columns["RowType"].ColumnEdit= repositoryItemLookUpEdit1;
            gridView1.Columns["RowType"].Caption = "#";
            gridView1.Columns["RowType"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridView1.Columns["Yuzde"].Caption = "%"; if (chRoomDetail.Checked == false)
            {
                // Without room detail the descriptions were blanked, so the column is hidden.
                gridView1.Columns["AccRemark"].Visible = false;
            }

            // Cell merging joins equal adjacent cells, so hotel, contract and region values
            // repeated across a block's rows show once.
            gridView1.OptionsView.AllowCellMerge = true;
            gridView1.BestFitColumns();
            for (int day = 0; day < dayCount; day++)
            {
                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                gridView1.Columns[col].Caption = Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + "." + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                if (chyuzde.Checked)
                {
                    gridView1.Columns["% " + col].Caption = "%";
                    gridView1.Columns["% " + col].Width = 40;
                }
                // The S flag columns only drive coloring and stay hidden. The condition paints a
                // day cell red when the same row's S flag for that day is non-zero.
                gridView1.Columns["S" + col].Visible = false;
                DevExpress.XtraGrid.StyleFormatCondition cond3 = new DevExpress.XtraGrid.StyleFormatCondition();
                cond3.Column = gridView1.Columns[col];
                cond3.Appearance.BackColor = System.Drawing.Color.Red;
                cond3.Appearance.Options.UseBackColor = true;
                cond3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
                cond3.Expression = "[S" + col + "] != 0 ";
                gridView1.FormatConditions.Add(cond3);
            }
            gridView1.Columns["AccRemark"].Width = 100;
            foreCastGridControl.EndUpdate();
        }
    }
}
