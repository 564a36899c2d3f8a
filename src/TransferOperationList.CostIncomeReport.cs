/*
 * Builds a cost and income summary of transfers per operator group and currency, and exports it as
 * an Excel document. CostReport2 reads the form's filter editors and turns empty values into zero
 * ids, open date bounds or empty strings. It then calls GetTransferInfoList twice: once with the
 * caller's service type for the arrival-side list and once with service type 2 for the
 * departure-side list. Both lists are narrowed by service type, hotel group and tour vehicle.
 * Their operator ids are remapped through getFormgroupName and blank currencies are filled in.
 * Rows from both lists are grouped by operator and currency, each group gets pax, cost and income
 * totals, and a grand total row is added before export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BelteTix.Framework;
using BelteTix.Integrations;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using Newtonsoft;
using Newtonsoft.Json;
using DevExpress.XtraReports.UI;
using Renlator.Library.Extensions;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Layout;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        private void CostReport2(byte servisType)
        {
            kurlar = BelteTixMain.rClient.GetExchangeRatebyBank(BelteTixMain.BankList.FirstOrDefault().RecId, DateTime.Today);

            List<FormGroup> formGroupList = new List<FormGroup>();
            // These form groups are used twice: getFormgroupName remaps operator ids with them,
            // and the TO column looks up a group name in them by RecId.
            formGroupList = BelteTixMain.rClient.GetFormGroupList("Operatör Operasyon ");

            List<int> HotelIds = new List<int>();

            // A group picked in lookUpEdit1 limits both lists to the FormId values of that group's
            // details. With no pick (0, or null, which converts to 0), HotelIds stays empty and no
            // hotel filter applies.
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                HotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }

            // The columns of gridView7 are cleared here, while the report itself goes only to the
            // Excel export.
            gridView7.Columns.Clear();

            // Convert.ToDateTime(null) gives DateTime.MinValue, 1 Jan 0001, which the checks below
            // treat as an open bound.
            DateTime? TransferBegin = Convert.ToDateTime(dtTransferBegin.EditValue);
            DateTime? TransferEnd = Convert.ToDateTime(dtTransferEnd.EditValue);

            // A set end date is widened to 23:59:59 of that day so the whole last day is included,
            // e.g. 10 Jun 00:00 becomes 10 Jun 23:59:59.
            if (TransferEnd != new DateTime(1, 1, 1))
            {
                TransferEnd = new DateTime(TransferEnd.Value.Year, TransferEnd.Value.Month, TransferEnd.Value.Day, 23, 59, 59);
            }

            // Open bounds become 1 Jan 1900 and 31 Dec 2099, so the service always receives a
            // concrete range.
            if (TransferBegin == new DateTime(1, 1, 1))
                TransferBegin = new DateTime(1900, 1, 1);

            if (TransferEnd == new DateTime(1, 1, 1))
                TransferEnd = new DateTime(2099, 12, 31);

            int? neresidenHotelId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
            string flights = "";
            // Flights picked in SelectedFlights take precedence over the single
            // FlightsSearchLookUp value and are joined with commas; a null or DBNull lookup value
            // gives an empty string.
            if (SelectedFlights.Count > 0)
            {
                flights = SelectedFlights.ListToString(',');
            }
            else
            {
                flights = FlightsSearchLookUp.EditValue != null && !Convert.IsDBNull(FlightsSearchLookUp.EditValue) ? FlightsSearchLookUp.EditValue.ToString() : "";
            }
            // Convert.ToInt32 turns a null editor value into 0, so each unset filter id below is
            // sent as 0.
            int? TrBolgeId = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);
            int? BolgeId = Convert.ToInt32(BolgelookUpEdit1.EditValue);
            int? IsyeriId = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
            int? OperatorId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
            int? tourVehicleId = Convert.ToInt32(OperatorLookup.EditValue);
            int? tourGuiderID = 0;
            int? oteltransferBolgeId = Convert.ToInt32(BolgeGrouplookUpEdit.EditValue);
            int? trtransferBolgeId = Convert.ToInt32(trGroupBolgeLookUpEdit1.EditValue);
            int? MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            int? DinnerId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            // When searchLookUpEdit1 gives no dinner, lookUpEdit2 is used instead, and a positive
            // id from it is sent negated, e.g. 5 becomes -5, so its sign differs from an id taken
            // from searchLookUpEdit1.
            if (DinnerId == 0)
            {
                DinnerId = Convert.ToInt32(lookUpEdit2.EditValue);
                if (DinnerId > 0)
                    DinnerId *= -1;
            }
            // Combo indexes 0, 1 and 2 map to 1, 2 and 3; any other index, such as -1 with nothing
            // selected, leaves 0.
            byte onlyTransfer = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0) onlyTransfer = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1) onlyTransfer = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) onlyTransfer = 3;


            string Operatorler = "";

            // For a chosen market, Operatorler becomes the comma-joined RecIds of that market's
            // operators with the trailing comma trimmed, e.g. ids 3 and 7 give "3,7". With no
            // market or no matching operator it stays empty.
            if (MarketId != 0)
            {
                List<int> operatorsId = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();

                operatorsId.ForEach(p =>
                {
                    Operatorler += p.ToString() + ",";
                });

                Operatorler = Operatorler.TrimEnd(',');
            }

            // A time with a non-zero hour or minute is moved onto 1 Jan 1900, keeping only the
            // hour and minute. A midnight or empty value is passed on as converted, e.g.
            // 0001-01-01 00:00 for an empty editor.
            DateTime? beginTime = Convert.ToDateTime(BeginTime.EditValue);
            if (beginTime.Value.Hour > 0 || beginTime.Value.Minute > 0)
            {
                beginTime = new DateTime(1900, 1, 1, beginTime.Value.Hour, beginTime.Value.Minute, 0);

            }


            // Same rule as for beginTime.
            DateTime? endTime = Convert.ToDateTime(EndTime.EditValue);
            if (endTime.Value.Hour > 0 || endTime.Value.Minute > 0)
            {
                endTime = new DateTime(1900, 1, 1, endTime.Value.Hour, endTime.Value.Minute, 00);
            }

            // The cursor is reset only at the end of the method, so an exception thrown before
            // that point leaves the wait cursor showing.
            this.Cursor = Cursors.WaitCursor;

            List<TransferInfo> trfar = new List<TransferInfo>();

            // The call below repeats every argument of this one except the service type, which
            // there is fixed at 2.
            List<TransferInfo> giden = BelteTixMain.rClient.GetTransferInfoList(TransferBegin.Value, TransferEnd.Value, neresidenHotelId.Value, flights, servisType, TrBolgeId.Value, BolgeId.Value,
                IsyeriId.Value, beginTime.Value, 0, OperatorId.Value, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), tourVehicleId.Value, tourGuiderID.Value, oteltransferBolgeId.Value, Operatorler, endTime.Value,
                onlyTransfer, true, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), DinnerId.Value, 0, 0, -1, 0, false);

            // An empty stypes list means no service-type filter; otherwise a row with a null
            // ServiceType is tested as 0.
            if (stypes.Count > 0)
            {
                trfar = giden.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
            }
            else
            {
                trfar = giden;
            }

            // This rewrites FlightCode on TransferInfoList, not on giden or trfar; rows without a
            // flight code that start from a hotel get that hotel's name.
            // A FromHotelId missing from hotelList leaves the flight code empty.
            TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

            if (HotelIds.Count > 0)
            {
                // Rows with a null HotelId are left out.
                trfar = trfar.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
            }

            List<TransferInfo> donus = new List<TransferInfo>();

            List<TransferInfo> gelenler = BelteTixMain.rClient.GetTransferInfoList(TransferBegin.Value, TransferEnd.Value, neresidenHotelId.Value, flights, 2, TrBolgeId.Value, BolgeId.Value,
                IsyeriId.Value, beginTime.Value, 0, OperatorId.Value, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), tourVehicleId.Value, tourGuiderID.Value, oteltransferBolgeId.Value, Operatorler, endTime.Value,
               onlyTransfer, true, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), DinnerId.Value, 0, 0, -1, 0, false);

            if (stypes.Count > 0)
            {
                donus = gelenler.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
            }
            else
            {
                donus = gelenler;
            }

            TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

            if (HotelIds.Count > 0)
            {
                donus = donus.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
            }

            // Only rows with a TourVehicleId above zero are kept in either list, after all the
            // other filters.
            trfar = trfar.Where(p => p.TourVehicleId > 0).ToList();
            donus = donus.Where(p => p.TourVehicleId > 0).ToList();

            // OperatorId is overwritten with what getFormgroupName returns for it. From here on it
            // is matched against formGroupList RecId values, both when grouping and when the TO
            // name is looked up.
            foreach (var item in trfar)
            {
                item.OperatorId = getFormgroupName(item.OperatorId, formGroupList);
            }
            foreach (var item in donus)
            {
                item.OperatorId = getFormgroupName(item.OperatorId, formGroupList);
            }

            // In each list, the first row with a currency supplies the currency for that list's
            // rows without one, e.g. if the first priced arrival is EUR, arrivals with an empty
            // ArrTransferCurr become EUR. The two lists are filled independently, and a list with
            // no currency at all stays blank.
            TransferInfo doviz = trfar.Where(p => (p.ArrTransferCurr ?? "") != "").FirstOrDefault();
            TransferInfo doviz2 = donus.Where(p => (p.DeppTransferCurr ?? "") != "").FirstOrDefault();

            if (doviz != null)
            {
                trfar.Where(p => (p.ArrTransferCurr ?? "") == "").ToList().ForEach(c => c.ArrTransferCurr = doviz.ArrTransferCurr);
            }
            if (doviz2 != null)
            {
                donus.Where(p => (p.DeppTransferCurr ?? "") == "").ToList().ForEach(c => c.DeppTransferCurr = doviz2.DeppTransferCurr);
            }


            // Groups come from the operator/currency pairs of both the arrival and departure lists.
            var query = from tr in trfar.Select(p => new { p.OperatorId, p.ArrTransferCurr }).Concat(donus.Select(p => new { p.OperatorId, ArrTransferCurr = p.DeppTransferCurr }))
                        group tr by new
                        {
                            // The key pairs operator and currency. The departure currency was
                            // renamed to ArrTransferCurr above so that both projections share one
                            // anonymous type, which Concat requires.
                            tr.OperatorId,
                            tr.ArrTransferCurr
                        } into g
                        select new
                        {
                            // TO is the group name for the key's operator id, or "" when no group
                            // has that RecId. Pax sums add Adult and Child of rows with the key's
                            // operator and currency. When the key's currency is null or empty,
                            // each row is compared with itself, so every row of that operator
                            // counts whatever its currency. TOTAL_PAX repeats both sums. COST and
                            // TRANSFER apply getcost and gettransfer to each list, with
                            // gettransfer given 0 for the arrival list and 1 for the departure
                            // list.
                            TO = formGroupList.Where(p => p.RecId == g.Key.OperatorId).FirstOrDefault() != null ? formGroupList.Where(p => p.RecId == g.Key.OperatorId).FirstOrDefault().GroupName : "",

                            ARR_PAX = trfar.Where(p => p.OperatorId == g.Key.OperatorId) == null ? 0 : (trfar.Where(p => p.OperatorId == g.Key.OperatorId && p.ArrTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.ArrTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Adult)
                                           + trfar.Where(p => p.OperatorId == g.Key.OperatorId && p.ArrTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.ArrTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Child)),

                            DEP_PAX = donus.Where(p => p.OperatorId == g.Key.OperatorId) == null ? 0 : (donus.Where(p => p.OperatorId == g.Key.OperatorId && p.DeppTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.DeppTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Adult)
                                           + donus.Where(p => p.OperatorId == g.Key.OperatorId && p.DeppTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.DeppTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Child)),

                            TOTAL_PAX = (trfar.Where(p => p.OperatorId == g.Key.OperatorId) == null ? 0 : trfar.Where(p => p.OperatorId == g.Key.OperatorId && p.ArrTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.ArrTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Adult)
                                           + trfar.Where(p => p.OperatorId == g.Key.OperatorId && p.ArrTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.ArrTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Child))

                                          + (donus.Where(p => p.OperatorId == g.Key.OperatorId) == null ? 0 : donus.Where(p => p.OperatorId == g.Key.OperatorId && p.DeppTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.DeppTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Adult)
                                           + donus.Where(p => p.OperatorId == g.Key.OperatorId && p.DeppTransferCurr == ((g.Key.ArrTransferCurr ?? "") == "" ? p.DeppTransferCurr : g.Key.ArrTransferCurr)).ToList().Sum(p => p.Child)),


                            COST = getcost(g.Key.OperatorId, trfar, g.Key.ArrTransferCurr) + getcost(g.Key.OperatorId, donus, g.Key.ArrTransferCurr),

                            TRANSFER = gettransfer(0, g.Key.OperatorId, trfar, g.Key.ArrTransferCurr) + gettransfer(1, g.Key.OperatorId, donus, g.Key.ArrTransferCurr),

                            g.Key.ArrTransferCurr

                        };

            // Each group becomes one export row. KALAN_NET is income minus cost, and CIFT_YON is
            // that net divided by TOTAL_PAX, rounded to four decimals, or 0 when TOTAL_PAX is 0;
            // e.g. income 1500, cost 1200 and 60 pax give 300 / 60 = 5.
            List<ExportObject> expobj = query
                  .Select(cl => new ExportObject
                  {
                      TO = cl.TO,
                      ARR_PAX = cl.ARR_PAX,
                      DEP_PAX = cl.DEP_PAX,
                      TOTAL_PAX = cl.TOTAL_PAX,
                      COST = cl.COST,
                      INCOME = cl.TRANSFER,
                      KALAN_NET = cl.TRANSFER - cl.COST,
                      CIFT_YON = cl.TOTAL_PAX == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal((cl.TRANSFER - cl.COST) / cl.TOTAL_PAX), 4)),
                      DOVIZ = cl.ArrTransferCurr
                  }).ToList();
            // CIFT_YON in the grand total is the total net divided by the total pax, as on each row.
            var g1 = new ExportObject() { TO = "GENEL TOPLAM", ARR_PAX = expobj.Sum(P => P.ARR_PAX), DEP_PAX = expobj.Sum(P => P.DEP_PAX), COST = expobj.Sum(P => P.COST), TOTAL_PAX = expobj.Sum(P => P.TOTAL_PAX), INCOME = expobj.Sum(P => P.INCOME), KALAN_NET = expobj.Sum(P => P.KALAN_NET), CIFT_YON = expobj.Sum(P => P.TOTAL_PAX) == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(expobj.Sum(P => P.KALAN_NET) / expobj.Sum(P => P.TOTAL_PAX)), 4)) };
            // The grand total row goes last; it adds rows of every currency together and leaves
            // DOVIZ unset.
            expobj.Add(g1);
            // All rows, the grand total included, are handed to ExportExcelTool as an xls
            // document, with this form passed in.
            ExportExcelTool.ExportDocument(this, expobj, "xls");

            this.Cursor = Cursors.Default;
        }
    }
}
