/*
 * Builds a transfer cost report from the form's filter controls and exports it as an Excel file.
 * It fetches transfers twice from the service, once for the requested service type and once for
 * type 2, and appends the second set to the first. The combined rows are filtered by the selected
 * service types and the selected form group's hotels, then grouped into one row per vehicle,
 * route, cost and meeting combination. The grouped rows are bound to gridControl1 and exported
 * through FormExtensions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors.Controls;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        private void CostReport(byte servisType)
        {
            gridView7.Columns.Clear();
            List<int> HotelIds = new List<int>();
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                // A form group is selected when lookUpEdit1 holds a positive id; its detail
                // FormIds become the hotel filter applied after both fetches.
                HotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }

            DateTime dTransferBegin = Convert.ToDateTime(dtTransferBegin.EditValue);
            DateTime dTransferEnd = Convert.ToDateTime(dtTransferEnd.EditValue);

            // DateTime(1,1,1) marks an empty picker. A real end date is stretched to 23:59:59 so
            // the whole last day is included, and empty bounds widen to 1900-01-01 and 2099-12-31.
            if (dTransferEnd != new System.DateTime(1, 1, 1))
            {
                dTransferEnd = new DateTime(dTransferEnd.Year, dTransferEnd.Month, dTransferEnd.Day, 23, 59, 59);
            }
            if (dTransferBegin == new DateTime(1, 1, 1)) dTransferBegin = new DateTime(1900, 1, 1);
            if (dTransferEnd == new DateTime(1, 1, 1)) dTransferEnd = new DateTime(2099, 12, 31);

            #region Hazırlık

            int selOtelId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
            string Flights = "";

            if (SelectedFlights.Count > 0)
            {
                Flights = Renlator.Library.Extensions.Extensions.ListToString(SelectedFlights, ',');
            }
            else Flights = FlightsSearchLookUp.EditValue != null && !Convert.IsDBNull(FlightsSearchLookUp.EditValue) ? FlightsSearchLookUp.EditValue.ToString() : "";
            int trBolgeId = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);
            int bolgeId = Convert.ToInt32(BolgelookUpEdit1.EditValue);
            int isYeriId = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
            int operatorId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
            List<int> stypes = Renlator.Library.Extensions.Extensions.StringToList(ServicelookUpEdit1.EditValue.ToString(), ',');
            int agentId = Convert.ToInt32(OperatorLookup.EditValue);
            int transferRecId = 0;
            int trbolgConId = Convert.ToInt32(BolgeGrouplookUpEdit.EditValue);
            var trbrcid = Convert.ToInt32(trGroupBolgeLookUpEdit1.EditValue);
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            var unitId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            // When searchLookUpEdit1 is empty the id comes from lookUpEdit2 and is negated, so 7
            // is sent as -7. Zero stays zero.
            if (unitId == 0)
            {
                unitId = Convert.ToInt32(lookUpEdit2.EditValue);
                if (unitId > 0) unitId = unitId * -1;
            }
            // Selected indexes 0, 1 and 2 map to 1, 2 and 3. Any other index, such as -1 for no
            // selection, sends 0.
            byte OnlyTr = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0) OnlyTr = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1) OnlyTr = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) OnlyTr = 3;
            var Operatorler = "";
            // Joins the ids of every operator in the chosen market into a comma string, so ids 4
            // and 9 give "4,9". A market of 0 leaves the string empty.
            if (MarketId != 0)
            {
                var Operatorcs = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                Operatorcs.ForEach(p =>
                {
                    Operatorler += p.ToString() + ",";
                });
                Operatorler = Operatorler.TrimEnd(',');
            }
            DateTime BegTime = Convert.ToDateTime(BeginTime.EditValue);
            // A time with hours or minutes is moved onto 1900-01-01 and seconds are dropped, so
            // 14:30:45 becomes 1900-01-01 14:30. Midnight values keep their original date.
            if (BegTime.Hour > 0 || BegTime.Minute > 0)
            {
                BegTime = new DateTime(1900, 1, 1, BegTime.Hour, BegTime.Minute, 0);
            }
            DateTime EndTime = Convert.ToDateTime(this.EndTime.EditValue);
            if (EndTime.Hour > 0 || EndTime.Minute > 0)
            {
                EndTime = new DateTime(1900, 1, 1, EndTime.Hour, EndTime.Minute, 0);
            }
            #endregion
            // The wait cursor stays until the grid is bound.
            this.Cursor = Cursors.WaitCursor;
            List<TransferInfo> trfar = new List<TransferInfo>();
            var pList = BelteTixMain.rClient.GetTransferInfoList(dTransferBegin, dTransferEnd, selOtelId, Flights, servisType, trBolgeId, bolgeId, isYeriId, BegTime, 0, operatorId, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), agentId, transferRecId, trbolgConId, Operatorler, EndTime, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), unitId, 0, 0, -1, 0, false);
            // An empty stypes list keeps every fetched row. A null ServiceType is compared as 0.
            if (stypes.Count > 0)
            {
                trfar = pList.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
            }
            else
            {
                trfar = pList;
            }



            // This fills in missing flight codes on TransferInfoList, not on trfar, so the rows
            // grouped below are not affected by it; a hotel id not in hotelList leaves the flight
            // code empty.
            TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && (p.FromHotelId > 0)).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

            var departuretrfar = new List<TransferInfo>();
            // This call repeats the first one with the service type fixed at 2. When servisType is
            // itself 2, both calls get the same arguments and both results are appended.
            pList = BelteTixMain.rClient.GetTransferInfoList(dTransferBegin, dTransferEnd, selOtelId, Flights, 2, trBolgeId, bolgeId, isYeriId, BegTime, 0, operatorId, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), agentId, transferRecId, trbolgConId, Operatorler, EndTime, OnlyTr, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), unitId, 0, 0, -1, 0, false);
            if (stypes.Count > 0)
            {
                departuretrfar = pList.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
            }
            else
            {
                departuretrfar = pList;
            }
            TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && (p.FromHotelId > 0)).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());
            // departuretrfar is appended after the first fetch's rows, so one combined list is
            // filtered and grouped below.
            trfar.AddRange(departuretrfar);

            if (HotelIds.Count > 0)
            {
                // Transfers with no hotel id are left out whenever a form group is selected.
                trfar = trfar.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
            }

            #region rapor
            // Transfer types 1, 3 and 5 are labelled "Gelis" and every other type "Dönüş". A row
            // with a null TransferType makes .Value throw when its group is projected.
            var Gelisler = new List<int>();
            Gelisler.Add(1);
            Gelisler.Add(3);
            Gelisler.Add(5);



            // Rows that match on all sixteen key fields become one report row. VehicleId and
            // VehicleRemark are in the key but not in the output, so rows differing only in them
            // produce separate, identical-looking rows.
            var z = trfar.GroupBy(cl => new { cl.TourVehicleId, cl.VehicleCompanyId, cl.VehicleId, cl.RoutePlaningId, cl.TransferType, cl.Cost, cl.CostCurrencyId, cl.GroupCode, cl.TransferDate, cl.MeetingTime, cl.MeetingPlaceCode, cl.RouteCode, cl.OperationCode, cl.GuideName, cl.VehicleRemark, cl.Plate })
                .Select(g =>
                {


                    var Tipi = Gelisler.Contains(g.Key.TransferType.Value) ? "Gelis" : "Dönüş";
                    var GrupNo = g.Key.GroupCode;
                    // Tarih is a short date string; the ordering below parses it back so dates sort
                    // chronologically.
                    var Tarih = Convert.ToDateTime(g.Key.TransferDate).ToShortDateString();
                    var Saat = g.Key.MeetingTime;
                    // A null or empty code gives "". Otherwise the Remark of the first matching
                    // meeting place is shown.
                    string MeetingPlaceCode = ((g.Key.MeetingPlaceCode ?? "") != "" ? BelteTixMain.MeetingPlaceList.Where(p => p.MeetingPlaceCode == g.Key.MeetingPlaceCode).FirstOrDefault().Remark : "");
                    var RouteCode = g.Key.RouteCode;
                    var OperationCode = g.Key.OperationCode;
                    // Sums adults and children over the group, so rows with 2+1 and 1+0 give 4.
                    var AdultChild = g.Sum(p => p.Adult) + g.Sum(p => p.Child);
                    var GuideName = g.Key.GuideName;
                    // Searches all of trfar, not just this group, for the first row with the same
                    // GroupCode whose remark is not "". A null remark passes that test, so it can
                    // be chosen and yield null.
                    var TransferRemark = trfar.Where(cl => cl.TransferRemark != "" && cl.GroupCode == g.Key.GroupCode).Select(cl => new { cl.TransferRemark }).FirstOrDefault() != null ? trfar.Where(cl => cl.TransferRemark != "" && cl.GroupCode == g.Key.GroupCode).Select(cl => new { cl.TransferRemark }).FirstOrDefault().TransferRemark : "";
                    var Plate = g.Key.Plate;
                    // Company code, distance and currency are each looked up by id only when the
                    // id is positive. Otherwise they default to "", 0 and "".
                    var CompanyCode = g.Key.VehicleCompanyId > 0 ? BelteTixMain.VehicleCompanyList.Where(p => p.RecId == g.Key.VehicleCompanyId).FirstOrDefault().FirmaCode : "";
                    var Distance = g.Key.RoutePlaningId > 0 ? BelteTixMain.RoutePlanningList.Where(p => p.RecId == g.Key.RoutePlaningId).FirstOrDefault().Distance : (double)0;
                    // A null cost is shown as 0.
                    var Cost = g.Key.Cost.GetValueOrDefault();
                    var Currency = g.Key.CostCurrencyId > 0 ? BelteTixMain.currencyList.Where(p => p.RecId == g.Key.CostCurrencyId).FirstOrDefault().CurencyCode : "";
                    string TourVehicleId = "";
                    // Only groups with a positive TourVehicleId get a value. GetOperator receives
                    // the whole trfar list together with that id.
                    if (g.Key.TourVehicleId > 0)
                        TourVehicleId = GetOperator(trfar, g.Key.TourVehicleId.Value);

                    // The list is sorted by the Tipi text, then by Tarih parsed back to a date,
                    // then by GrupNo, so each label's rows run chronologically.
                    return new
                    {
                        Tipi = Tipi,
                        GrupNo = GrupNo,
                        TourVehicleId = TourVehicleId,
                        Tarih = Tarih,
                        Saat = Saat,
                        MeetingPlaceCode = MeetingPlaceCode,
                        RouteCode = RouteCode,
                        OperationCode = OperationCode,
                        AdultChild = AdultChild,
                        GuideName = GuideName,
                        TransferRemark = TransferRemark,
                        Plate = Plate,
                        CompanyCode = CompanyCode,
                        Distance = Distance,
                        Cost = Cost,
                        Currency = Currency,
                    };
                }).OrderBy(p => p.Tipi).ThenBy(c => Convert.ToDateTime(c.Tarih)).ThenBy(d => d.GrupNo).ToList();

            #endregion
            // The anonymous rows are bound directly, so the grid takes its columns from their
            // property names.
            gridControl1.DataSource = z;
            Cursor = Cursors.Default;
            // Exports gridControl1's contents in the "xls" format once the cursor has been
            // restored.
            FormExtensions.Export2AnyDocument(this, "xls", gridControl1);
        }
    }
}
