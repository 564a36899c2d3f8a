/*
 * Builds the room forecast grid. LoadData turns allotment records (oList) and sold-room records
 * (fList) into one DataTable, binds it to foreCastGridControl and styles gridView1. Each allotment
 * record gets a block of rows tagged by RowType: 0 quota, 1 sold, 2 remaining, and, when chGaranty
 * is checked, 3 guarantee, 4 guarantee left and 5 guarantee usage. A subtotal block is written
 * each time the hotel or contract changes between consecutive records, so records must arrive
 * grouped by hotel and contract to get one subtotal per group; subtotal blocks also carry a
 * RowType 6 release row. A grand-total block follows, and when room detail is off, rows of the
 * same hotel, contract and RowType are folded into one. Day columns run from beginDate to endDate,
 * and the Release and Stops collections plus the BelteTixMain lookup lists supply release days,
 * stop-sale quotas and the hotel and region labels.
 */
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
        /// oList is walked in order and drives the rows; fList is only searched, by date, contract,
        /// hotel, room type and accommodation, to count sold rooms. The method also reads
        /// beginDate, endDate, chyuzde, chGaranty, chRoomDetail and rdDetail. It returns nothing;
        /// its result is the table set as the grid's DataSource.
        /// </summary>
        public void LoadData(List<ForeCastInfo> oList,List<ForeCastObject> fList)
        {

            // Fixed identity columns shared by every row. Id holds the hotel id. AccId holds the
            // source record's RecId on detail rows, 0 on subtotal rows and -1 on grand-total rows.
            // The later Compute filters and the collapse step depend on these AccId values to tell
            // the three kinds of row apart.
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
            // The day count is inclusive of both ends. For example, 1 March to 3 March gives
            // TotalDays 2, so dayCount becomes 3. Convert.ToInt32 rounds the double to the nearest
            // whole number, so a time-of-day difference between the two pickers can move the count
            // by one.
            TimeSpan dateSpan = endDate.DateTime - beginDate.DateTime;
            int dayCount = Convert.ToInt32(dateSpan.TotalDays);
            dayCount++;
            for (int day = 0; day < dayCount; day++)
            {
                // Day columns are named "Date" + two-digit day + two-digit month. For example, 5
                // March becomes "Date0503". Every later loop rebuilds this same expression to find
                // its column, so a change to the format must be made in all of them.
                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                Type type = Type.GetType("System.Int32");
                table.Columns.Add(col, type);
                // The "S" column flags a day whose quota was overridden by a stop-sale record. It
                // defaults to 0, and only a sold row whose stop was applied gets a 1, which the
                // red format condition at the end reads.
                table.Columns.Add("S" + col, type);
                table.Columns[col].DefaultValue = 0;
                table.Columns["S" + col].DefaultValue = 0;
                if (chyuzde.Checked)
                {
                    // The percentage column exists only when chyuzde is checked. Every later write
                    // to a "% " column is guarded by the same check, because otherwise the column
                    // would not exist.
                    table.Columns.Add("% " + col, Type.GetType("System.Decimal"));
                    table.Columns["% " + col].DefaultValue = 0;
                }
            }
            // Toplam holds a row's sum over all days. Yuzde holds sold as a percentage of quota
            // for that row's block.
            table.Columns.Add("Toplam", Type.GetType("System.Int32"));
            table.Columns.Add("Yuzde", Type.GetType("System.Decimal"));

            // With no records, the grid gets a table that has all its columns but no rows, the
            // cursor is reset to default, and nothing else runs.
            if (oList.Count == 0)
            {
                foreCastGridControl.DataSource = table;
                Cursor = Cursors.Default;
                return;
            }
            // The guarantee option is read once, so every later branch agrees on whether rows 3 to
            // 5 exist. Those row variables stay null when this is false.
            var guaranty = chGaranty.Checked;

            // These three track the hotel and contract group currently being filled. A change in
            // hotel id or contract id between records closes the group and triggers its subtotal.
            int simdikiHotelId = 0;
            int simdiContractId = 0;
            string simdiContract = "";
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            var oCount = oList.Count;
            for (int k = 0; k < oCount; k++)
            {
                ForeCastInfo oInfo = oList[k];
                // A zero id or an empty contract name means "not yet set", so the first record
                // seeds the group. After that, the values only change when a group is closed.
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
                // The running totals are declared inside the loop, so they start at zero for every
                // record. Each record's block totals are therefore its own, or, when merged, are
                // rebuilt from the merged cells.
                int simdikiToplam = 0;
                int simdikiHolto = 0;
                int simdikiStUsd = 0;
                int simdikiGrar = 0;
                int simdikiGrarBakiye = 0;
                // These lookups use the tracked group's hotel, not the current record's hotel,
                // because they label the subtotal of the group being closed. Their properties are
                // read without null checks, so the hotel, its region, its sub-region and its main
                // region must all be present in the BelteTixMain lists.
                Hotel htl = BelteTixMain.hotelList.FirstOrDefault(cl => cl.RecId == simdikiHotelId);
                BelteTix.Data.Region rgn = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == htl.Region);
                SubRegion sbrgn = BelteTixMain.SubregionList.FirstOrDefault(r => r.RecId == rgn.SubRegionId);
                MainRegion mainRgn = BelteTixMain.MainregionList.FirstOrDefault(r => r.RecId == rgn.MainRegionId);
                // The group closes when either the hotel or the contract differs from the tracked
                // pair. Since the pair is seeded from the first record, this cannot fire on that
                // record.
                if (simdikiHotelId != oInfo.HotelID || simdiContractId != oInfo.ContractId)
                {
                    // Subtotals are produced only in room-detail mode. With room detail off, the
                    // collapse step further down folds rows per hotel and contract instead.
                    if (chRoomDetail.Checked)
                    {
                        // The release row (RowType 6) is built first but added after the remaining
                        // row. Its Operator, like the other subtotal rows', comes from oList[k -
                        // 1], the last record of the closing group.
                        DataRow subtotalReleaseRow = table.NewRow();
                        subtotalReleaseRow["RowType"] = 6;
                        subtotalReleaseRow["Region"] = rgn.RegionCode;
                        subtotalReleaseRow["SubRegion"] = sbrgn.Code;
                        subtotalReleaseRow["MainRegion"] = mainRgn.Code;
                        subtotalReleaseRow["Code"] = htl.HotelCode;
                        subtotalReleaseRow["Remark"] = htl.HotelName;
                        subtotalReleaseRow["Code2"] = htl.Code2;
                        subtotalReleaseRow["Contract"] = simdiContract;
                        subtotalReleaseRow["ContractId"] = simdiContractId;
                        subtotalReleaseRow["Operator"] = oList[k - 1].Operator;
                        subtotalReleaseRow["Id"] = simdikiHotelId;
                        subtotalReleaseRow["AccRemark"] = "Toplam";
                        subtotalReleaseRow["AccId"] = 0;
                      
                        // The quota subtotal row (RowType 0) is labelled "Toplam" and given AccId
                        // 0. The AccId of 0 keeps it out of the grand-total sums, which only count
                        // rows with AccId above 0.
                        DataRow subtotalQuotaRow = table.NewRow();
                        subtotalQuotaRow["RowType"] = 0;
                        subtotalQuotaRow["Region"] = rgn.RegionCode;
                        subtotalQuotaRow["SubRegion"] = sbrgn.Code;
                        subtotalQuotaRow["MainRegion"] = mainRgn.Code;
                        subtotalQuotaRow["Code"] = htl.HotelCode;
                        subtotalQuotaRow["Remark"] = htl.HotelName;
                        subtotalQuotaRow["Code2"] = htl.Code2;
                        subtotalQuotaRow["Contract"] = simdiContract;
                        subtotalQuotaRow["ContractId"] = simdiContractId;
                        subtotalQuotaRow["Operator"] = oList[k - 1].Operator;
                        subtotalQuotaRow["Id"] = simdikiHotelId;
                        subtotalQuotaRow["AccRemark"] = "Toplam";
                        subtotalQuotaRow["AccId"] = 0;

                        DataRow subtotalSoldRow = table.NewRow();
                        subtotalSoldRow["RowType"] = 1;
                        subtotalSoldRow["Region"] = rgn.RegionCode;
                        subtotalSoldRow["SubRegion"] = sbrgn.Code;
                        subtotalSoldRow["MainRegion"] = mainRgn.Code;
                        subtotalSoldRow["Code"] = htl.HotelCode;
                        subtotalSoldRow["Remark"] = htl.HotelName;
                        subtotalSoldRow["Code2"] = htl.Code2;
                        subtotalSoldRow["Contract"] = simdiContract;
                        subtotalSoldRow["Operator"] = oList[k - 1].Operator;
                        subtotalSoldRow["ContractId"] = simdiContractId;

                        subtotalSoldRow["Id"] = simdikiHotelId;
                        subtotalSoldRow["AccRemark"] = "Toplam";
                        subtotalSoldRow["AccId"] = 0;

                        DataRow subtotalRemainingRow = table.NewRow();
                        subtotalRemainingRow["RowType"] = 2;
                        subtotalRemainingRow["Region"] = rgn.RegionCode;
                        subtotalRemainingRow["SubRegion"] = sbrgn.Code;
                        subtotalRemainingRow["MainRegion"] = mainRgn.Code;
                        subtotalRemainingRow["Code"] = htl.HotelCode;
                        subtotalRemainingRow["Remark"] = htl.HotelName;
                        subtotalRemainingRow["Code2"] = htl.Code2;
                        subtotalRemainingRow["Contract"] = simdiContract;
                        subtotalRemainingRow["Operator"] = oList[k - 1].Operator;
                        subtotalRemainingRow["ContractId"] = simdiContractId;
                        subtotalRemainingRow["Id"] = simdikiHotelId;
                        subtotalRemainingRow["AccRemark"] = "Toplam";
                        subtotalRemainingRow["AccId"] = 0;

                        // The three guarantee subtotal rows stay null unless guarantees are shown.
                        // Every later use of them is guarded by the same guaranty flag.
                        DataRow subtotalGuaranteeRow = null;
                        DataRow subtotalGuaranteeLeftRow = null;
                        DataRow subtotalGuaranteeUsageRow = null;
                        if (guaranty)
                        {

                            subtotalGuaranteeRow = table.NewRow();
                            subtotalGuaranteeRow["RowType"] = 3;
                            subtotalGuaranteeRow["Region"] = rgn.RegionCode;
                            subtotalGuaranteeRow["SubRegion"] = sbrgn.Code;
                            subtotalGuaranteeRow["MainRegion"] = mainRgn.Code;
                            subtotalGuaranteeRow["Code"] = htl.HotelCode;
                            subtotalGuaranteeRow["Remark"] = htl.HotelName;
                            subtotalGuaranteeRow["Code2"] = htl.Code2;
                            subtotalGuaranteeRow["Contract"] = simdiContract;
                            subtotalGuaranteeRow["ContractId"] = simdiContractId;
                            subtotalGuaranteeRow["Operator"] = oList[k - 1].Operator;
                            subtotalGuaranteeRow["Id"] = simdikiHotelId;
                            subtotalGuaranteeRow["AccRemark"] = "Toplam";
                            subtotalGuaranteeRow["AccId"] = 0;

                            subtotalGuaranteeLeftRow = table.NewRow();
                            subtotalGuaranteeLeftRow["RowType"] = 4;
                            subtotalGuaranteeLeftRow["Region"] = rgn.RegionCode;
                            subtotalGuaranteeLeftRow["SubRegion"] = sbrgn.Code;
                            subtotalGuaranteeLeftRow["MainRegion"] = mainRgn.Code;
                            subtotalGuaranteeLeftRow["Code"] = htl.HotelCode;
                            subtotalGuaranteeLeftRow["Remark"] = htl.HotelName;
                            subtotalGuaranteeLeftRow["Code2"] = htl.Code2;
                            subtotalGuaranteeLeftRow["Contract"] = simdiContract;
                            subtotalGuaranteeLeftRow["ContractId"] = simdiContractId;
                            subtotalGuaranteeLeftRow["Operator"] = oList[k - 1].Operator;
                            subtotalGuaranteeLeftRow["Id"] = simdikiHotelId;
                            subtotalGuaranteeLeftRow["AccRemark"] = "Toplam";
                            subtotalGuaranteeLeftRow["AccId"] = 0;

                            subtotalGuaranteeUsageRow = table.NewRow();
                            subtotalGuaranteeUsageRow["RowType"] = 5;
                            subtotalGuaranteeUsageRow["Region"] = rgn.RegionCode;
                            subtotalGuaranteeUsageRow["SubRegion"] = sbrgn.Code;
                            subtotalGuaranteeUsageRow["MainRegion"] = mainRgn.Code;
                            subtotalGuaranteeUsageRow["Code"] = htl.HotelCode;
                            subtotalGuaranteeUsageRow["Remark"] = htl.HotelName;
                            subtotalGuaranteeUsageRow["Code2"] = htl.Code2;
                            subtotalGuaranteeUsageRow["Contract"] = simdiContract;
                            subtotalGuaranteeUsageRow["ContractId"] = simdiContractId;
                            subtotalGuaranteeUsageRow["Operator"] = oList[k - 1].Operator;
                            subtotalGuaranteeUsageRow["Id"] = simdikiHotelId;
                            subtotalGuaranteeUsageRow["AccRemark"] = "Toplam";
                            subtotalGuaranteeUsageRow["AccId"] = 0;
                        }

                        // For each day, the subtotal cells are filled by summing detail cells of
                        // the closing group. These subtotal rows are not in the table yet, so they
                        // never count themselves.
                        for (int day = 0; day < dayCount; day++)
                        {
                            string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                            var simdikiTarih = beginDate.DateTime.AddDays(day);

                            // Looks for the first release period of the closing contract that
                            // covers the day. A period found with a null DayNumber writes 0. With
                            // no period, the cell keeps its DBNull value, because the release row
                            // has no DefaultValue for that column.
                            var releasePeriod = Release.FirstOrDefault(r => simdikiTarih >= r.BeginDate && simdikiTarih <= r.EndDate && r.ContractId == simdiContractId);
                            if (releasePeriod != null)
                            {
                                subtotalReleaseRow[col] = releasePeriod.DayNumber == null ? 0 : releasePeriod.DayNumber;
                            }

                            // The sum uses every row already in the table with RowType 0, the
                            // group's hotel id and the group's contract id. For example, two room
                            // rows with 10 and 5 on a day give a subtotal of 15, and that 15 is
                            // added to the running quota total.
                            var toplamDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=0 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                            subtotalQuotaRow[col] = toplamDegeri;
                            simdikiToplam += toplamDegeri;

                            // Same sum over sold rows (RowType 1). The result feeds the running
                            // sold total that is used for Yuzde further down.
                            var toplamUsdDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=1 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                            subtotalSoldRow[col] = toplamUsdDegeri;
                            simdikiStUsd += toplamUsdDegeri;

                            // Same sum over remaining rows (RowType 2). A negative value can occur
                            // here, since a detail remaining cell is quota minus sold and is not
                            // clamped.
                            var toplamHoltoDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=2 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                            subtotalRemainingRow[col] = toplamHoltoDegeri;
                            simdikiHolto += toplamHoltoDegeri;

                            // Day percentage is sold times 100 over quota, rounded to two places.
                            // For example, 7 sold of 20 gives 35.00. It is skipped when the quota
                            // is 0, to avoid dividing by zero.
                            if (toplamDegeri != 0 && chyuzde.Checked)
                                subtotalSoldRow["% " + col] = Math.Round(Convert.ToDecimal(toplamUsdDegeri * 100) / Convert.ToDecimal(toplamDegeri), 2);

                            if (guaranty)
                            {
                                // Guarantee subtotal for the day, summed from the group's RowType
                                // 3 rows.
                                var toplamGaranti = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=3 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                                subtotalGuaranteeRow[col] = toplamGaranti;
                                simdikiGrar += toplamGaranti;
                              
                                // Guarantee-left subtotal, summed from RowType 4 rows. The sum is
                                // stored as is, but only its positive part counts toward the
                                // running balance and the usage.
                                toplamHoltoDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=4 and Id=" + simdikiHotelId.ToString() + " and ContractId=" + simdiContractId.ToString()));
                                int guaranteeLeft = toplamHoltoDegeri;
                                subtotalGuaranteeLeftRow[col] = guaranteeLeft;
                                simdikiGrarBakiye = simdikiGrarBakiye + (guaranteeLeft <= 0 ? 0 : guaranteeLeft);
                                // Usage is guarantee minus the positive part of what is left. For
                                // example, a guarantee of 10 with 4 left means 6 used, giving
                                // 60.00. With a guarantee of 0, the usage is 0.
                                var guaranteeUsed = toplamGaranti - (guaranteeLeft <= 0 ? 0 : guaranteeLeft);
                                subtotalGuaranteeUsageRow[col] = toplamGaranti> 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(toplamGaranti), 2) : 0;
                            }
                        }
                        // Row totals are the day sums gathered above. The usage row gets no Toplam
                        // value.
                        subtotalQuotaRow["Toplam"] = simdikiToplam;
                        subtotalSoldRow["Toplam"] = simdikiStUsd;
                        subtotalRemainingRow["Toplam"] = simdikiHolto;
                        if (guaranty)
                        {
                            subtotalGuaranteeRow["Toplam"] = simdikiGrar;
                            subtotalGuaranteeLeftRow["Toplam"] = simdikiGrarBakiye;
                        }
                        // The quota, sold and remaining rows all show the same Yuzde: total sold
                        // over total quota. For example, 30 sold of 120 gives 25.00.
                        if (simdikiToplam != 0)
                        {
                            subtotalQuotaRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                            subtotalSoldRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                            subtotalRemainingRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                            if (guaranty)
                            {
                                // The guarantee Yuzde is the share of the guarantee used over the
                                // whole range, computed the same way as the daily usage.
                                var guaranteeUsed = simdikiGrar - (simdikiGrarBakiye <= 0 ? 0 : simdikiGrarBakiye);
                                subtotalGuaranteeRow["Yuzde"] = simdikiGrar> 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                                subtotalGuaranteeLeftRow["Yuzde"] = simdikiGrar> 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                                subtotalGuaranteeUsageRow["Yuzde"] = simdikiGrar> 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                            }
                        }
                        
                        // Rows are appended in the order quota, sold, remaining, release, then the
                        // guarantee rows. The grid shows them in this order.
                        table.Rows.Add(subtotalQuotaRow);
                        table.Rows.Add(subtotalSoldRow);
                        table.Rows.Add(subtotalRemainingRow);
                        table.Rows.Add(subtotalReleaseRow);
                        if (guaranty)
                        {
                            table.Rows.Add(subtotalGuaranteeRow);
                            table.Rows.Add(subtotalGuaranteeLeftRow);
                            table.Rows.Add(subtotalGuaranteeUsageRow);
                        }

                        // The tracked group moves to the current record's hotel and contract, so
                        // the next change is measured from here.
                        simdikiToplam = 0;
                        simdikiHolto = 0;
                        simdikiStUsd = 0;
                        simdikiHotelId = oInfo.HotelID;
                        simdiContractId = oInfo.ContractId;
                        simdiContract = oInfo.Contract;
                        // A record whose hotel id and contract id are both -1 stops the loop right
                        // after the previous group's subtotal is written, and gets no rows of its
                        // own. This check sits inside the room-detail branch, so with room detail
                        // off such a record is handled like any other.
                        if (oInfo.HotelID == -1 && oInfo.ContractId == -1)
                        {
                            break;
                        }
                    }
                }
                // Lookups now switch to the current record's hotel, to label its own rows. If that
                // hotel is not in the list, the previous hotel object is kept.
                htl = BelteTixMain.hotelList.FirstOrDefault(cl => cl.RecId == oInfo.HotelID) ?? htl;
                rgn = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == htl.Region);
                sbrgn = BelteTixMain.SubregionList.FirstOrDefault(r => r.RecId == rgn.SubRegionId);
                mainRgn = BelteTixMain.MainregionList.FirstOrDefault(r => r.RecId == rgn.MainRegionId);
                // Single quotes are doubled, because the DataTable filter syntax uses quotes as
                // string delimiters. For example, King's becomes King''s. A null description is
                // treated as empty.
                string roomFilter = (oInfo.RoomDescription ?? "").Replace("'", "''");
                // Looks for an existing quota row with the same hotel, room description and
                // contract. When one exists and rdDetail is on its first option, this record is
                // merged into that row block instead of getting a new block.
                DataRow[] selectedList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 0 + " and ContractId="+oInfo.ContractId);

                if (selectedList.Count() != 0 && rdDetail.SelectedIndex == 0)
                {

                    // The sold and remaining rows of the same block are found with the same key.
                    // They were added together with the quota row, so each lookup returns at least
                    // one row.
                    DataRow[] selectedUsdList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 1 + " and ContractId="+oInfo.ContractId);
                    DataRow[] selectedHoltoList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 2 +"  and ContractId="+oInfo.ContractId);
                    DataRow[] selectedGrntyList = null;
                    DataRow[] selectedGrntyBakiyeList = null;
                    DataRow[] selectedGrntyYuzdeList = null;


                    if (guaranty)
                    {

                        // The guarantee rows of the block are found with the same key. They exist
                        // because the guaranty flag is fixed for the whole run.
                        selectedGrntyList= table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 3 + "  and ContractId="+oInfo.ContractId );
                        selectedGrntyBakiyeList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 4 + "  and ContractId="+oInfo.ContractId);
                        selectedGrntyYuzdeList = table.Select("Id=" + oInfo.HotelID + " and AccRemark='" + roomFilter + "'" + " and RowType=" + 5 + "  and ContractId="+oInfo.ContractId);

                        // Operator names are appended with no separator. For example, "A" followed
                        // by "B" gives "AB". A null cell becomes an empty string first.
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

                        // Within the record's date range, its quota is added to the existing day
                        // cell. For example, 10 already present plus 4 gives 14. A null quota adds
                        // 0.
                        if (simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                        {
                            selectedList[0][col] = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col]) + oInfo.Quota.GetValueOrDefault();
                        }
                        if (guaranty && simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                        {
                            // The guarantee cell for the day is increased the same way, with a
                            // null guarantee adding 0.
                            selectedGrntyList[0][col] = Convert.ToInt32(Convert.IsDBNull(selectedGrntyList[0][col]) ? 0 : selectedGrntyList[0][col]) + (oInfo.Guaranty.GetValueOrDefault(0));
                        }


                        // Sold counts are recalculated only when the block's sold row came from a
                        // different source record than this one. This compares the RecId stored in
                        // AccId when the block was created.
                        if (Convert.ToInt32(selectedUsdList[0]["AccId"]) != oInfo.RecId)
                        {
                            if (simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                            {

                                // A sale counts when its date equals the day, either buy contract
                                // id is this contract, its accommodation type and room type match
                                // one of the record's accommodations, and its buy hotel is this
                                // hotel.
                                var soldQuery = fList.AsQueryable().Where(cl => (cl.DefaultDate == simdikiTarih) && (cl.BuyInvContractId == oInfo.ContractId|| cl.BuyInvContractId2==oInfo.ContractId) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID);
                                if (rdDetail.SelectedIndex == 1)
                                {
                                    soldQuery = soldQuery.Where(cl => oInfo.Operators.Where((r) => r.OperatorId==cl.OperatorId).Count()>0);
                                }
                                var soldRooms = soldQuery.Sum(r => r.RoomNumber ?? 0);
                                // Finds the last stop-sale record of type 0 that covers the day,
                                // one of the record's operators, the hotel, and a matching room
                                // type. Its accommodation remark must be empty or contain the
                                // remark of the adult type matching the accommodation. The adult
                                // type must exist in AdultTypeList, because its Remark is read
                                // directly.
                                var stop = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) &&
                                (string.IsNullOrEmpty(rs.AccommodationRemark) || rs.AccommodationRemark.Contains(BelteTixMain.AdultTypeList.FirstOrDefault(s=> s.Adults==r.Adult).Remark) )) && rs.StopType == 0).LastOrDefault();
                                if (stop != null)
                                {
                                    // Any type 1 record in the same scope cancels the stop
                                    // override. Here, an Accommodation of 0 or null on the stop
                                    // matches every accommodation.
                                    bool isLastVersion = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 1).Any();
                                    if (!isLastVersion)
                                    {
                                        // The stop's save date comes from the first matching type
                                        // 0 record, and only sales made on or before that date are
                                        // counted. No match gives DateTime.MinValue, so no sales
                                        // would qualify.
                                        DateTime stopRcrdDate = Convert.ToDateTime(Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 0).Select(s => s.SaveDate).FirstOrDefault());
                                        soldQuery = fList.AsQueryable().Where(cl => (cl.DefaultDate == simdikiTarih) && (cl.BuyInvContractId == oInfo.ContractId || cl.BuyInvContractId2 == oInfo.ContractId) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID && cl.SaleDate <= stopRcrdDate);
                                        if (rdDetail.SelectedIndex == 1)
                                        {
                                            soldQuery = soldQuery.Where(cl => oInfo.Operators.Where((r) => r.OperatorId == cl.OperatorId).Count() > 0);
                                        }
                                        int stopRows = soldQuery.Sum(r => r.RoomNumber ?? 0);
                                        // With a positive stop room number, the day quota becomes
                                        // sales up to the stop plus the stop's rooms. For example,
                                        // 5 sold before the stop plus 3 rooms gives 8. Any quota
                                        // added earlier for that day is replaced.
                                        if ((stop.RoomNumber ?? 0) > 0)
                                        {
                                            selectedList[0][col] = stopRows + stop.RoomNumber ?? 0;
                                        }
                                        // The stop flag is set even when the stop room number is
                                        // 0. A flagged day is painted red by the condition added
                                        // at the end of the method.
                                        selectedUsdList[0]["S" + col] = 1;
                                    }
                                }
                                // The sold cell is overwritten, not added to. It holds all
                                // matching sales for the day, not only those made before the stop.
                                selectedUsdList[0][col] = soldRooms;
                                var dayQuota = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col]);
                                if (dayQuota != 0 && chyuzde.Checked)
                                    selectedUsdList[0]["% " + col] = Math.Round(Convert.ToDecimal(soldRooms * 100) / Convert.ToDecimal(dayQuota), 2);
                               // Remaining is the quota minus sold and may go negative when sales
                               // exceed the quota.
                               selectedHoltoList[0][col] = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col])- soldRooms;
                            }
                        }
                        // Remaining is then rebuilt for every day from the merged quota and sold
                        // cells, including days outside this record's range. The running totals
                        // are rebuilt from those cells, so Toplam reflects the whole merged row.
                        var mergedDayQuota = Convert.ToInt32(Convert.IsDBNull(selectedList[0][col]) ? 0 : selectedList[0][col]);
                        selectedHoltoList[0][col] = mergedDayQuota - Convert.ToInt32(Convert.IsDBNull(selectedUsdList[0][col]) ? 0 : selectedUsdList[0][col]);
                        simdikiToplam += mergedDayQuota;
                        simdikiStUsd += Convert.ToInt32(Convert.IsDBNull(selectedUsdList[0][col]) ? 0 : selectedUsdList[0][col]);
                        simdikiHolto += Convert.ToInt32(Convert.IsDBNull(selectedHoltoList[0][col]) ? 0 : selectedHoltoList[0][col]);
                        if (guaranty)
                        {
                            simdikiGrar += Convert.ToInt32(Convert.IsDBNull(selectedGrntyList[0][col]) ? 0 : selectedGrntyList[0][col]);
                            // The guarantee balance per day is the guarantee minus sold, counted
                            // only when positive. For example, a guarantee of 5 with 7 sold adds
                            // 0.
                            var guaranteeLeft = Convert.ToInt32(Convert.IsDBNull(selectedGrntyList[0][col]) ? 0 : selectedGrntyList[0][col]) - Convert.ToInt32(Convert.IsDBNull(selectedUsdList[0][col]) ? 0 : selectedUsdList[0][col]);
                            simdikiGrarBakiye += guaranteeLeft <= 0 ? 0 : guaranteeLeft;
                        
                        }
                    }
                    // The merged rows' totals are rewritten from the sums just rebuilt over all
                    // days.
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
                            // The guarantee Yuzde is the used share, that is, guarantee minus
                            // balance over guarantee. It is 0 when there is no guarantee.
                            selectedGrntyList[0]["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal((simdikiGrar - simdikiGrarBakiye) * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                        }
                    }

                }
                else
                {
                    // A new block starts with its quota row. Code, Remark and Code2 here are read
                    // from hotelList by the record's own hotel id, so they are null when the hotel
                    // is missing. The other rows of the block take them from htl.
                    DataRow quotaRow = table.NewRow();
                    quotaRow["RowType"] = 0;
                    quotaRow["Region"] = rgn.RegionCode;
                    quotaRow["SubRegion"] = sbrgn.Code;
                    quotaRow["MainRegion"] = mainRgn.Code;
                    quotaRow["Code"] = BelteTixMain.hotelList.Where(cl => cl.RecId == oInfo.HotelID).Select(cl => cl.HotelCode).FirstOrDefault();
                    quotaRow["Remark"] = BelteTixMain.hotelList.Where(cl => cl.RecId == oInfo.HotelID).Select(cl => cl.HotelName).FirstOrDefault();
                    quotaRow["Code2"] = BelteTixMain.hotelList.Where(cl => cl.RecId == oInfo.HotelID).Select(cl => cl.Code2).FirstOrDefault();

                    quotaRow["Contract"] = oInfo.Contract;
                    quotaRow["Operator"] = oInfo.Operator;
                    quotaRow["ContractId"] = oInfo.ContractId;
                    quotaRow["Id"] = oInfo.HotelID;
                    quotaRow["AccRemark"] = oInfo.RoomDescription ?? "";
                    quotaRow["AccId"] = oInfo.RecId;
                  
                    for (int day = 0; day < dayCount; day++)
                    {
                        string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                        var simdikiTarih = beginDate.DateTime.AddDays(day);

                        // Only days inside the record's begin and end dates get a quota. Days
                        // outside the range keep the column default of 0.
                        if (simdikiTarih >= oInfo.BeginDate && simdikiTarih <= oInfo.EndDate)
                        {
                            var sumQuota = oInfo.Quota;
                            int dayQuota = sumQuota.GetValueOrDefault(0);

                            quotaRow[col] = dayQuota;
                            simdikiToplam = (simdikiToplam + sumQuota).GetValueOrDefault();
                        }
                    }
                    // The sold row carries the same identity values as the quota row. Its day
                    // cells are filled in the loop further down.
                    var soldRow = table.NewRow();
                    soldRow["RowType"] = 1;
                    soldRow["Region"] = rgn.RegionCode;
                    soldRow["SubRegion"] = sbrgn.Code;
                    soldRow["MainRegion"] = mainRgn.Code;
                    soldRow["Code"] = htl.HotelCode;
                    soldRow["Remark"] = htl.HotelName;
                    soldRow["Code2"] = htl.Code2;
                    soldRow["Contract"] = oInfo.Contract;
                    soldRow["ContractId"] = oInfo.ContractId;
                    soldRow["Operator"] = oInfo.Operator;
                    soldRow["Id"] = oInfo.HotelID;
                    soldRow["AccRemark"] = oInfo.RoomDescription ?? "";
                    soldRow["AccId"] = oInfo.RecId;


                    // The remaining row holds quota minus sold per day, and may go negative.
                    DataRow remainingRow = table.NewRow();
                    remainingRow["RowType"] = 2;
                    remainingRow["Region"] = rgn.RegionCode;
                    remainingRow["SubRegion"] = sbrgn.Code;
                    remainingRow["MainRegion"] = mainRgn.Code;
                    remainingRow["Code"] = htl.HotelCode;
                    remainingRow["Remark"] = htl.HotelName;
                    remainingRow["Code2"] = htl.Code2;
                    remainingRow["Contract"] = oInfo.Contract;
                    remainingRow["ContractId"] = oInfo.ContractId;
                    remainingRow["Operator"] = oInfo.Operator;
                    remainingRow["Id"] = oInfo.HotelID;
                    remainingRow["AccRemark"] = oInfo.RoomDescription ?? "";
                    remainingRow["AccId"] = oInfo.RecId;


                    DataRow guaranteeRow = null;
                    DataRow guaranteeLeftRow = null;
                    DataRow guaranteeUsageRow = null;
                    // The three guarantee rows share the record's identity and AccId, so later
                    // filters on AccId greater than 0 count them.
                    if (guaranty)
                    {
                        guaranteeRow = table.NewRow();
                        guaranteeRow["Region"] = rgn.RegionCode;
                        guaranteeRow["SubRegion"] = sbrgn.Code;
                        guaranteeRow["MainRegion"] = mainRgn.Code;
                        guaranteeRow["RowType"] = 3;
                        guaranteeRow["Code"] = htl.HotelCode;
                        guaranteeRow["Remark"] = htl.HotelName;
                        guaranteeRow["Code2"] = htl.Code2;
                        guaranteeRow["Contract"] = oInfo.Contract;
                        guaranteeRow["ContractId"] = oInfo.ContractId;
                        guaranteeRow["Operator"] = oInfo.Operator;
                        guaranteeRow["Id"] = oInfo.HotelID;
                        guaranteeRow["AccRemark"] = oInfo.RoomDescription ?? "";
                        guaranteeRow["AccId"] = oInfo.RecId;

                        guaranteeLeftRow = table.NewRow();
                        guaranteeLeftRow["Region"] = rgn.RegionCode;
                        guaranteeLeftRow["SubRegion"] = sbrgn.Code;
                        guaranteeLeftRow["MainRegion"] = mainRgn.Code;
                        guaranteeLeftRow["RowType"] = 4;
                        guaranteeLeftRow["Code"] = htl.HotelCode;
                        guaranteeLeftRow["Remark"] = htl.HotelName;
                        guaranteeLeftRow["Code2"] = htl.Code2;
                        guaranteeLeftRow["Contract"] = oInfo.Contract;
                        guaranteeLeftRow["ContractId"] = oInfo.ContractId;
                        guaranteeLeftRow["Operator"] = oInfo.Operator;
                        guaranteeLeftRow["Id"] = oInfo.HotelID;
                        guaranteeLeftRow["AccRemark"] = oInfo.RoomDescription ?? "";
                        guaranteeLeftRow["AccId"] = oInfo.RecId;

                        guaranteeUsageRow = table.NewRow();
                        guaranteeUsageRow["RowType"] = 5;
                        guaranteeUsageRow["Region"] = rgn.RegionCode;
                        guaranteeUsageRow["SubRegion"] = sbrgn.Code;
                        guaranteeUsageRow["MainRegion"] = mainRgn.Code;
                        guaranteeUsageRow["Code"] = htl.HotelCode;
                        guaranteeUsageRow["Remark"] = htl.HotelName;
                        guaranteeUsageRow["Code2"] = htl.Code2;
                        guaranteeUsageRow["Contract"] = oInfo.Contract;
                        guaranteeUsageRow["ContractId"] = oInfo.ContractId;
                        guaranteeUsageRow["Operator"] = oInfo.Operator;
                        guaranteeUsageRow["Id"] = oInfo.HotelID;
                        guaranteeUsageRow["AccRemark"] = oInfo.RoomDescription ?? "";
                        guaranteeUsageRow["AccId"] = oInfo.RecId;
                    }
                    // Sales are matched against the record's own contract plus any extra quota
                    // contracts it lists.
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
                            // Unlike the merge path, sales here are always restricted to the
                            // record's operators. A null buy contract id is compared as 0.
                            var soldRows = fList.Where(cl => (cl.DefaultDate == simdikiTarih) && (contracts.Contains( cl.BuyInvContractId.GetValueOrDefault()) || contracts.Contains(cl.BuyInvContractId2.GetValueOrDefault())) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID && oInfo.Operators.Where((r) => r.OperatorId == cl.OperatorId).Count() > 0).ToList();
                            int toplamUsd = soldRows.Sum(r => r.RoomNumber.GetValueOrDefault());
                            // The same stop-sale lookup as in the merge path, used to decide
                            // whether this day's quota is overridden.
                            var stop = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) &&
                            (string.IsNullOrEmpty(rs.AccommodationRemark) || rs.AccommodationRemark.Contains(BelteTixMain.AdultTypeList.FirstOrDefault(s => s.Adults == r.Adult).Remark))) && rs.StopType == 0).LastOrDefault();
                            if (stop != null)
                            {
                                bool isLastVersion = Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 1).Any();
                                if (!isLastVersion)
                                {
                                    DateTime stopRcrdDate = Convert.ToDateTime(Stops.Where(rs => (simdikiTarih >= rs.BeginDate && simdikiTarih <= rs.EndDate) && oInfo.Operators.Any(r => r.OperatorId == rs.OperatorId) && rs.HotelId == oInfo.HotelID && oInfo.Accommodations.Any(r => (r.HotelRoomTypeId == rs.RoomTypeId) && (rs.Accommodation.GetValueOrDefault() == 0 ? true : r.Adult == rs.Accommodation)) && rs.StopType == 0).Select(s => s.SaveDate).FirstOrDefault());
                                    var soldQuery = fList.AsQueryable().Where(cl => (cl.DefaultDate == simdikiTarih) && (cl.BuyInvContractId == oInfo.ContractId || cl.BuyInvContractId2 == oInfo.ContractId) && oInfo.Accommodations.Any(r => (r.Adult == cl.AccommodationType && r.HotelRoomTypeId == cl.RoomTypeId)) && cl.BuyHotelId == oInfo.HotelID&& cl.SaleDate<= stopRcrdDate);
                                    if (rdDetail.SelectedIndex == 1)
                                    {
                                        soldQuery = soldQuery.Where(cl => oInfo.Operators.Where((r) => r.OperatorId == cl.OperatorId).Count() > 0);
                                    }
                                    int soldRooms = soldQuery.Sum(r => r.RoomNumber ?? 0);
                                    // The running quota total is moved by the change in the cell
                                    // before the cell is replaced. For example, a cell of 10, with
                                    // 4 sold before the stop and 3 stop rooms, becomes 7, and the
                                    // total drops by 3.
                                    if ((stop.RoomNumber ?? 0) > 0)
                                    {
                                        simdikiToplam += soldRooms + (stop.RoomNumber ?? 0) - Convert.ToInt32(Convert.IsDBNull(quotaRow[col]) ? 0 : quotaRow[col]);
                                        quotaRow[col] = soldRooms + stop.RoomNumber ?? 0;
                                    }
                                    // Flags the day for red highlighting whenever an active stop
                                    // was found, whatever its room number.
                                    soldRow["S" + col] = 1;
                                }
                            }
                            // The sold cell takes every matching sale for the day, including sales
                            // after a stop. Remaining is then the possibly overridden quota minus
                            // that figure.
                            soldRow[col] = toplamUsd;
                            simdikiStUsd += toplamUsd;
                            simdikiHolto += (Convert.ToInt32(Convert.IsDBNull(quotaRow[col]) ? 0 : quotaRow[col]) - toplamUsd);
                            remainingRow[col] = Convert.ToInt32(Convert.IsDBNull(quotaRow[col]) ? 0 : quotaRow[col]) - toplamUsd;
                            var dayQuota = Convert.ToInt32(Convert.IsDBNull(quotaRow[col]) ? 0 : quotaRow[col]);
                            // The day percentage is written only when the quota is not zero and
                            // the column exists.
                            if (dayQuota != 0 && chyuzde.Checked)
                                soldRow["% " + col] = Math.Round(Convert.ToDecimal(toplamUsd * 100) / Convert.ToDecimal(dayQuota), 2);
                            if (guaranty)
                            {
                                // Per day, guarantee left is the guarantee minus sold, floored at
                                // 0, and usage is the used part as a percentage. For example, a
                                // guarantee of 5 with 2 sold gives 3 left and 40.00. With 7 sold,
                                // it gives 0 left and 100.00.
                                guaranteeRow[col] = oInfo.Guaranty.GetValueOrDefault(0);
                                var guaranteeLeft = oInfo.Guaranty.GetValueOrDefault(0) - toplamUsd;
                                guaranteeLeftRow[col] = guaranteeLeft <= 0 ? 0 : guaranteeLeft;
                                simdikiGrar += oInfo.Guaranty.GetValueOrDefault(0);
                                simdikiGrarBakiye += guaranteeLeft <= 0 ? 0 : guaranteeLeft;
                                var guaranteeUsed = oInfo.Guaranty.GetValueOrDefault(0) - (guaranteeLeft <= 0 ? 0 : guaranteeLeft);
                                guaranteeUsageRow[col] = oInfo.Guaranty.GetValueOrDefault(0) <= 0 ? 0 : Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(oInfo.Guaranty.GetValueOrDefault(0)), 2);
                            }

                        }

                    }
                    // Row totals come from the running sums. The quota total already includes any
                    // stop adjustments.
                    quotaRow["Toplam"] = simdikiToplam;
                    soldRow["Toplam"] = simdikiStUsd;
                    remainingRow["Toplam"] = simdikiHolto;
                    if (guaranty)
                    {
                        guaranteeRow["Toplam"] = simdikiGrar;
                        guaranteeLeftRow["Toplam"] = simdikiGrarBakiye;
                    }

                    // As in the subtotals, the three main rows share one Yuzde of sold over quota.
                    // The guarantee rows share the used-share percentage.
                    if (simdikiToplam != 0)
                    {
                        quotaRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        soldRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        remainingRow["Yuzde"] = Math.Round(Convert.ToDecimal(simdikiStUsd * 100) / Convert.ToDecimal(simdikiToplam), 2);
                        if (guaranty)
                        {
                            var guaranteeUsed = simdikiGrar - (simdikiGrarBakiye <= 0 ? 0 : simdikiGrarBakiye);
                            guaranteeRow["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                            guaranteeLeftRow["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                            guaranteeUsageRow["Yuzde"] = simdikiGrar > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(simdikiGrar), 2) : 0;
                        }
                    }
                    // The new block is appended in RowType order.
                    table.Rows.Add(quotaRow);
                    table.Rows.Add(soldRow);
                    table.Rows.Add(remainingRow);
                    if (guaranty)
                    {
                        table.Rows.Add(guaranteeRow);
                        table.Rows.Add(guaranteeLeftRow);
                        table.Rows.Add(guaranteeUsageRow);
                    }
                }
            }
            // The elapsed time of the record loop is shown as the form's title text.
            stopWatch.Stop();
            Text = stopWatch.Elapsed.ToString();
            // Grand-total rows have blank labels, Id and ContractId 0, and AccId -1. They are
            // built now but appended only after all sums are taken.
            DataRow totalQuotaRow = table.NewRow();
            totalQuotaRow["RowType"] = 0;
            totalQuotaRow["Region"] = "";
            totalQuotaRow["SubRegion"] = "";
            totalQuotaRow["MainRegion"] = "";
            totalQuotaRow["Code"] = "";
            totalQuotaRow["Remark"] = "";
            totalQuotaRow["Code2"] = "";
            totalQuotaRow["Contract"] = "";
            totalQuotaRow["ContractId"] = 0;
            totalQuotaRow["Operator"] = "";
            totalQuotaRow["Id"] = 0;
            totalQuotaRow["AccRemark"] = "Genel Toplam";
            totalQuotaRow["AccId"] = -1;

            DataRow totalSoldRow = table.NewRow();
            totalSoldRow["RowType"] = 1;
            totalSoldRow["Region"] = "";
            totalSoldRow["SubRegion"] = "";
            totalSoldRow["MainRegion"] = "";
            totalSoldRow["Code"] = "";
            totalSoldRow["Remark"] = "";
            totalSoldRow["Code2"] = "";
            totalSoldRow["Contract"] = "";
            totalSoldRow["ContractId"] = 0;
            totalSoldRow["Operator"] = "";
            totalSoldRow["Id"] = 0;
            totalSoldRow["AccRemark"] = "Genel Toplam";
            totalSoldRow["AccId"] = -1;

            DataRow totalRemainingRow = table.NewRow();
            totalRemainingRow["RowType"] = 2;
            totalRemainingRow["Region"] = "";
            totalRemainingRow["SubRegion"] = "";
            totalRemainingRow["MainRegion"] = "";
            totalRemainingRow["Code"] = "";
            totalRemainingRow["Remark"] = "";
            totalRemainingRow["Code2"] = "";
            totalRemainingRow["Contract"] = "";
            totalRemainingRow["ContractId"] = 0;
            totalRemainingRow["Operator"] = "";
            totalRemainingRow["Id"] = 0;
            totalRemainingRow["AccRemark"] = "Genel Toplam";
            totalRemainingRow["AccId"] = -1;

            DataRow totalGuaranteeRow = null;
            DataRow totalGuaranteeLeftRow = null;
            DataRow totalGuaranteeUsageRow = null;
            if (guaranty)
            {
                totalGuaranteeRow = table.NewRow();
                totalGuaranteeRow["RowType"] = 3;
                totalGuaranteeRow["Region"] = "";
                totalGuaranteeRow["SubRegion"] = "";
                totalGuaranteeRow["MainRegion"] = "";
                totalGuaranteeRow["Code"] = "";
                totalGuaranteeRow["Remark"] = "";
                totalGuaranteeRow["Code2"] = "";
                totalGuaranteeRow["Contract"] = "";
                totalGuaranteeRow["ContractId"] = 0;
                totalGuaranteeRow["Id"] = 0;
                totalGuaranteeRow["AccRemark"] = "Genel Toplam";
                totalGuaranteeRow["AccId"] = -1;
                totalGuaranteeRow["Operator"] = "";

                totalGuaranteeLeftRow = table.NewRow();
                totalGuaranteeLeftRow["RowType"] = 4;
                totalGuaranteeLeftRow["Region"] = "";
                totalGuaranteeLeftRow["SubRegion"] = "";
                totalGuaranteeLeftRow["MainRegion"] = "";
                totalGuaranteeLeftRow["Code"] = "";
                totalGuaranteeLeftRow["Remark"] = "";
                totalGuaranteeLeftRow["Code2"] = "";
                totalGuaranteeLeftRow["Contract"] = "";
                totalGuaranteeLeftRow["ContractId"] = 0;
                totalGuaranteeLeftRow["Id"] = 0;
                totalGuaranteeLeftRow["AccRemark"] = "Genel Toplam";
                totalGuaranteeLeftRow["AccId"] = -1;
                totalGuaranteeLeftRow["Operator"] = "";

                totalGuaranteeUsageRow = table.NewRow();
                totalGuaranteeUsageRow["RowType"] = 5;
                totalGuaranteeUsageRow["Region"] = "";
                totalGuaranteeUsageRow["SubRegion"] = "";
                totalGuaranteeUsageRow["MainRegion"] = "";
                totalGuaranteeUsageRow["Code"] = "";
                totalGuaranteeUsageRow["Remark"] = "";
                totalGuaranteeUsageRow["Code2"] = "";
                totalGuaranteeUsageRow["Contract"] = "";
                totalGuaranteeUsageRow["ContractId"] = 0;
                totalGuaranteeUsageRow["Id"] = 0;
                totalGuaranteeUsageRow["AccRemark"] = "Genel Toplam";
                totalGuaranteeUsageRow["AccId"] = -1;
                totalGuaranteeUsageRow["Operator"] = "";
            }



            // These running totals span all days, for the grand-total Toplam and Yuzde values.
            int totalQuota = 0;
            int totalSold=0;
            int totalRemaining = 0;
            int totalGuarantee = 0;
            int totalGuaranteeLeft = 0;

            for (int day = 0; day < dayCount; day++)
            {
                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                // The filter AccId greater than 0 counts only detail rows, excluding subtotal rows
                // (AccId 0) and the grand total. Groups are therefore not counted twice.
                var toplamDegeri = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=0 and AccId >0 "));
                totalQuotaRow[col] = toplamDegeri;
                totalQuota += toplamDegeri;

                var toplamDegerKanal = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=1 and AccId >0 "));
                totalSoldRow[col] = toplamDegerKanal;
                totalSold += toplamDegerKanal;
                if (toplamDegeri != 0 && chyuzde.Checked)
                    totalSoldRow["% " + col] = Math.Round(Convert.ToDecimal(toplamDegerKanal * 100) / Convert.ToDecimal(toplamDegeri), 2);

                var toplamDegerKanalHolto = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=2 and AccId >0 "));
                totalRemainingRow[col] = toplamDegerKanalHolto;
                totalRemaining += toplamDegerKanalHolto;
            
                if (guaranty)
                {
                    // The grand-total guarantee and guarantee-left sums follow the same rules as
                    // the subtotals: only the positive part of what is left counts toward the
                    // balance and the usage.
                    var toplamDegerKanalGrnt = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=3 and AccId>0 "));
                    totalGuaranteeRow[col] = toplamDegerKanalGrnt;
                    totalGuarantee += toplamDegerKanalGrnt;

                    var guaranteeLeft = Convert.ToInt32(table.Compute("Sum(" + col + ")", "RowType=4 and AccId>0 "));
                    totalGuaranteeLeftRow[col] = guaranteeLeft;
                    totalGuaranteeLeft = totalGuaranteeLeft+(guaranteeLeft <= 0 ? 0 : guaranteeLeft);

                    var guaranteeUsed = toplamDegerKanalGrnt- (guaranteeLeft <= 0 ? 0 : guaranteeLeft);
                    totalGuaranteeUsageRow[col] = toplamDegerKanalGrnt > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(toplamDegerKanalGrnt), 2) : 0;
                }
            }
            totalQuotaRow["Toplam"] = totalQuota;
            totalSoldRow["Toplam"] = totalSold;
            totalRemainingRow["Toplam"] = totalRemaining;
            if (guaranty)
            {
                totalGuaranteeRow["Toplam"] = totalGuarantee;
                totalGuaranteeLeftRow["Toplam"] = totalGuaranteeLeft;
            }
        
            // Yuzde is filled only when the total quota is non-zero. Otherwise those cells stay
            // empty.
            if (totalQuota != 0)
            {
                totalQuotaRow["Yuzde"] = Math.Round(Convert.ToDecimal(totalSold * 100) / Convert.ToDecimal(totalQuota), 2);
                totalSoldRow["Yuzde"] = Math.Round(Convert.ToDecimal(totalSold * 100) / Convert.ToDecimal(totalQuota), 2);
                totalRemainingRow["Yuzde"] = Math.Round(Convert.ToDecimal(totalSold * 100) / Convert.ToDecimal(totalQuota), 2);
                if (guaranty)
                {   var guaranteeUsed = totalGuarantee - (totalGuaranteeLeft <= 0 ? 0 : totalGuaranteeLeft);
                    totalGuaranteeRow["Yuzde"] = totalGuarantee > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(totalGuarantee), 2) : 0;
                    totalGuaranteeLeftRow["Yuzde"] = totalGuarantee > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(totalGuarantee), 2) : 0;
                    totalGuaranteeUsageRow["Yuzde"] = totalGuarantee > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(totalGuarantee), 2) : 0;
                }
            
            }
            // Grand-total rows go last, in RowType order. Release rows have no grand total.
            table.Rows.Add(totalQuotaRow);
            table.Rows.Add(totalSoldRow);
            table.Rows.Add(totalRemainingRow);
            if (guaranty)
            {
                table.Rows.Add(totalGuaranteeRow);
                table.Rows.Add(totalGuaranteeLeftRow);
                table.Rows.Add(totalGuaranteeUsageRow);
            }
            // Without room detail, rows are folded by hotel id, RowType and contract id, so each
            // hotel and contract shows a single block.
            if (chRoomDetail.Checked == false)
            {
                // Copy followed by Clear gives an empty table with the same columns, including the
                // day, stop and percentage columns.
                DataTable collapsedTable = table.Copy();
                collapsedTable.Clear();
                foreach (DataRow dr in table.Rows)
                {
                    // Each source row is matched to an already folded row with the same hotel,
                    // RowType and contract.
                    DataRow[] matchingRows= collapsedTable.Select("Id=" + dr["Id"].ToString().Trim() + " and RowType="+dr["RowType"].ToString().Trim()+" and ContractId = " + dr["ContractId"].ToString().Trim());
                    if (matchingRows.Count() == 0)
                    {
                        // The first row of each key is copied whole, with its room description
                        // blanked and AccId set to 0. Its stop flags and percentages are carried
                        // over unchanged.
                        DataRow collapsedRow = collapsedTable.NewRow();
                        foreach (DataColumn col in table.Columns)
                        {
                            collapsedRow[col.ColumnName] = dr[col.ColumnName];
                            
                                collapsedRow["AccRemark"] = "";
                            collapsedRow["AccId"] = 0;
                        }
                        collapsedTable.Rows.Add(collapsedRow);

                    }
                    else
                    {
                        foreach (DataColumn col in table.Columns)
                        {
                            // Only the day columns and Toplam are summed. Columns starting with
                            // "S" or "% " keep the first row's values, and Yuzde is recalculated
                            // below for sold rows only.
                            if (col.ColumnName.StartsWith("Date") || col.ColumnName.StartsWith("Toplam"))
                            {
                                if (col.ColumnName.StartsWith("Yuzde"))
                                {

                                }
                                else
                                {
                                    matchingRows[0][col.ColumnName] = Convert.ToInt32(Convert.IsDBNull(matchingRows[0][col.ColumnName]) ? 0 : matchingRows[0][col.ColumnName]) + Convert.ToInt32(Convert.IsDBNull(dr[col.ColumnName]) ? 0 : dr[col.ColumnName]);
                                    // For usage rows (RowType 5), the summed day value is replaced
                                    // with a recomputed usage. This uses the guarantee and
                                    // guarantee-left sums of detail rows for that contract id
                                    // across every hotel.
                                    if (col.ColumnName.StartsWith("Date") && dr["RowType"].ToString().Trim() == "5")
                                    {
                                        var guaranteeSum = Convert.ToInt32(table.Compute("Sum(" + col.ColumnName + ")", "RowType=3 and AccId>0  and ContractId = " + dr["ContractId"].ToString().Trim()));
                                        var guaranteeLeftSum = Convert.ToInt32(table.Compute("Sum(" + col.ColumnName + ")", "RowType=4 and AccId>0  and ContractId = " + dr["ContractId"].ToString().Trim()));
                                        var guaranteeUsed = guaranteeSum - (guaranteeLeftSum <= 0 ? 0 : guaranteeLeftSum);
                                        matchingRows[0][col.ColumnName] = guaranteeSum > 0 ? Math.Round(Convert.ToDecimal(guaranteeUsed * 100) / Convert.ToDecimal(guaranteeSum), 2) : 0;
                                    }
                                }
                            }

                        }

                    }

                }
                // Percentages are rebuilt for sold rows from the folded totals. Every sold row has
                // a matching quota row, because quota rows are always added alongside sold rows
                // with the same hotel and contract.
                foreach (DataRow dr in collapsedTable.Rows)
                {
                    if (Convert.ToInt32(dr["RowType"]) == 1)
                    {
                        var quotaRows = collapsedTable.Select("Id=" + dr["Id"].ToString().Trim()+ " and RowType=0 and ContractId = " + dr["ContractId"].ToString().Trim());
                        var soldTotal = Convert.ToInt32(dr["Toplam"] ?? 0);
                        var quotaTotal = Convert.ToInt32(quotaRows[0]["Toplam"] ?? 0);
                        if (quotaTotal != 0)
                        {
                            // For example, a folded sold total of 45 over a quota total of 150
                            // gives 30.00. A zero quota gives 0.
                            dr["Yuzde"] = Math.Round(Convert.ToDecimal(soldTotal * 100) / Convert.ToDecimal(quotaTotal), 2);
                        }
                        else
                        {
                            dr["Yuzde"] = 0;
                        }
                        if (chyuzde.Checked)
                        {
                            // Day percentages are recomputed the same way when percentage columns
                            // exist. A day with no quota gets 0.
                            for (int day = 0; day < dayCount; day++)
                            {
                                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                                var daySold = Convert.ToInt32(dr[col] ?? 0);
                                var dayQuota = Convert.ToInt32(quotaRows[0][col] ?? 0);
                                if (dayQuota != 0)
                                {
                                    dr["% " + col] = Math.Round(Convert.ToDecimal(daySold * 100) / Convert.ToDecimal(dayQuota), 2);
                                }
                                else
                                {
                                    dr["% " + col] = 0;
                                }
                            }
                        }
                    }


                }
                // The folded copy replaces the working table and is what the grid will show.
                table = collapsedTable.Copy();
            }



            // Binding and column setup happen between BeginUpdate and EndUpdate, so the grid
            // redraws once.
            foreCastGridControl.BeginUpdate();
            foreCastGridControl.DataSource =  table;
            // Internal keys (Code, Id, ContractId, AccId) are hidden. Descriptive columns get
            // Turkish captions and are pinned to the left so they stay visible while scrolling
            // through the days.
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
            // RowType is shown through the lookup repository editor instead of as a bare number.
            gridView1.Columns["RowType"].ColumnEdit= repositoryItemLookUpEdit1;
            gridView1.Columns["RowType"].Caption = "#";
            gridView1.Columns["RowType"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // The room description column is hidden when rows were folded, because folded rows
            // have it blank.
            gridView1.Columns["Yuzde"].Caption = "%"; if (chRoomDetail.Checked == false)
            {
                gridView1.Columns["AccRemark"].Visible = false;
            }

            // Cell merging joins equal adjacent cells, so the repeated hotel and contract labels
            // in each block appear once.
            gridView1.OptionsView.AllowCellMerge = true;
            // Columns are best-fitted first, so the fixed widths set afterwards for the percentage
            // columns and AccRemark override the fitted widths.
            gridView1.BestFitColumns();
            for (int day = 0; day < dayCount; day++)
            {
                string col = "Date" + Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                // Day columns are captioned "DD.MM". For example, Date0503 shows as 05.03.
                gridView1.Columns[col].Caption = Convert.ToString(beginDate.DateTime.AddDays(day).Day).PadLeft(2, '0') + "." + Convert.ToString(beginDate.DateTime.AddDays(day).Month).PadLeft(2, '0');
                if (chyuzde.Checked)
                {
                    gridView1.Columns["% " + col].Caption = "%";
                    gridView1.Columns["% " + col].Width = 40;
                }
                // Each day's stop flag column is hidden but still feeds a format condition that
                // paints that day's cell red in any row whose flag is non-zero.
                gridView1.Columns["S" + col].Visible = false;
                DevExpress.XtraGrid.StyleFormatCondition stopSaleCondition = new DevExpress.XtraGrid.StyleFormatCondition();
                stopSaleCondition.Column = gridView1.Columns[col];
                stopSaleCondition.Appearance.BackColor = System.Drawing.Color.Red;
                stopSaleCondition.Appearance.Options.UseBackColor = true;
                stopSaleCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
                stopSaleCondition.Expression = "[S" + col + "] != 0 ";
                gridView1.FormatConditions.Add(stopSaleCondition);
            }
            // The room description column gets a fixed width after the best fit.
            gridView1.Columns["AccRemark"].Width = 100;
            // Ends the batched update begun before binding, and the grid then redraws with the new
            // table and settings.
            foreCastGridControl.EndUpdate();
        }
    }
}
