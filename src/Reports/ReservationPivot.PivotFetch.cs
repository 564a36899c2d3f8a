/*
 * Fetches transfer reservation rows through BelteTixMain.rClient, using filters read from the
 * form's editors, and shows them in a pivot grid; it also saves, edits, deletes and loads pivot
 * layouts. The fetch handler builds the filter values, calls GetTransferInfoList once or twice,
 * fixes up empty currencies and amounts, resolves display names from cached lists, and binds the
 * result through TransferInforBinding. The result is stored in the shared TransferInfoList field.
 * The layout handlers share the barEditItem1 selection, which holds a pivot report id or 0. Saved
 * layouts are stored as XML text in PivotReport.XmlData and filtered by the form's category field.
 * BelteTixMain.progresWorker is started before the fetch and stopped on both success and failure.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace BelteTix.Reports
{
    public partial class ReservationPivot : XtraForm
    {
        /// <summary>
        /// Builds the filter set, fetches the rows and binds them to the grid. Any exception stops
        /// the progress worker and shows only the exception message, so nothing is bound on
        /// failure.
        /// </summary>
        void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // The worker is started only when idle, because RunWorkerAsync on a busy
                // BackgroundWorker throws.
                if (!BelteTixMain.progresWorker.IsBusy)
                {
                    BelteTixMain.progresWorker.RunWorkerAsync();

                }
                // Convert.ToDateTime(null) returns DateTime.MinValue (year 1, January 1), which
                // the checks below treat as "not set".
                DateTime BasTarih = Convert.ToDateTime(dtTransferBegin.EditValue);
                DateTime BitTarih = Convert.ToDateTime(dtTransferEnd.EditValue);
                // The end date is widened to 23:59:59 of the chosen day so that the whole day is
                // included. The check must come before the default on the later line: widening an
                // unset value would move it off MinValue, and the 2099 default would then never
                // apply.
                if (BitTarih != new DateTime(1, 1, 1))
                {
                    BitTarih = new DateTime(BitTarih.Year, BitTarih.Month, BitTarih.Day, 23, 59, 59);
                }
                
                // An unset start becomes 1900-01-01 and an unset end becomes 2099-12-31, so an
                // empty date editor acts as an open range.
                if (BasTarih == new DateTime(1, 1, 1)) BasTarih = new DateTime(1900, 1, 1);
                if (BitTarih == new DateTime(1, 1, 1)) BitTarih = new DateTime(2099, 12, 31);

                // Convert.ToInt32(null) returns 0, so an empty lookup passes 0 to the service for
                // that filter. The hotel code instead maps both null and DBNull to an empty
                // string.
                int Otel = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
                string OtelCode = lookUpEdit2.EditValue == null || Convert.IsDBNull(lookUpEdit2.EditValue) ? ""
                    : lookUpEdit2.EditValue.ToString();
                int Bolge = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);
                int IsgruIds = Convert.ToInt32(BolgelookUpEdit1.EditValue);
                int IslemTipiId = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
                int UserId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
                int Service = Convert.ToInt32(ServicelookUpEdit1.EditValue);
                int OperatorId = Convert.ToInt32(OperatorLookup.EditValue);
                // CustomerType and OtelGrupId are fixed at 0 and flightRezType at 3 for every
                // fetch from this form.
                int CustomerType = 0;
                int BolgeGrupId = Convert.ToInt32(BolgeGrouplookUpEdit.EditValue);
                int OtelGrupId = 0;
                int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
                byte flightRezType = 3;
                string Operatorler = "";

                // With a market selected, Operatorler becomes the comma-joined RecIds of the
                // cached operators in that market. For example, operators 4 and 7 give "4,7". With
                // no market, or a market with no operators, it stays an empty string.
                if (MarketId != 0)
                {
                    List<int> markettenGelenOperatorler =
                        BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                    markettenGelenOperatorler.ForEach(p =>
                    {
                        Operatorler += p.ToString() + ",";
                    });
                    Operatorler = Operatorler.TrimEnd(',');
                }

                // A time with a nonzero hour or minute is moved onto 1900-01-01 with seconds
                // dropped, so 08:30:45 becomes 1900-01-01 08:30:00. A time of exactly midnight is
                // passed unchanged, together with whatever date part it carries.
                DateTime BasSaat = Convert.ToDateTime(BeginTime.EditValue);
                if (BasSaat.Hour > 0 || BasSaat.Minute > 0)
                {
                    BasSaat = new DateTime(1900, 1, 1, BasSaat.Hour, BasSaat.Minute, 0);
                }
                DateTime BitSaat = Convert.ToDateTime(EndTime.EditValue);
                if (BitSaat.Hour > 0 || BitSaat.Minute > 0)
                {
                    BitSaat = new DateTime(1900, 1, 1, BitSaat.Hour, BitSaat.Minute, 0);
                }
                // serviceType combines the two radio groups. radioGroup1 index 0 gives odd codes
                // and index 1 gives even codes, while ServisradioGroup2 index 1, 2 or 0 picks the
                // first, second or third pair. For example, radioGroup1 = 1 with ServisradioGroup2
                // = 2 gives 4. Any other ServisradioGroup2 index leaves the default 1.
                byte serviceType = 1;
                if (radioGroup1.SelectedIndex == 0)
                {
                    if (ServisradioGroup2.SelectedIndex == 1)
                        serviceType = 1;

                    if (ServisradioGroup2.SelectedIndex == 2)
                        serviceType = 3;

                    if (ServisradioGroup2.SelectedIndex == 0)
                        serviceType = 5;
                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    if (ServisradioGroup2.SelectedIndex == 1)
                        serviceType = 2;

                    if (ServisradioGroup2.SelectedIndex == 2)
                        serviceType = 4;

                    if (ServisradioGroup2.SelectedIndex == 0)
                        serviceType = 6;
                }
                // Index 2 fetches both directions. radioGroup1 is switched to 0 to compute the
                // first serviceType, which yields 1, 3 or 5, and the rows from that call become
                // TransferInfoList.
                if (radioGroup1.SelectedIndex == 2)
                {
                    radioGroup1.SelectedIndex = 0;
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1)
                            serviceType = 1;

                        if (ServisradioGroup2.SelectedIndex == 2)
                            serviceType = 3;

                        if (ServisradioGroup2.SelectedIndex == 0)
                            serviceType = 5;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1)
                            serviceType = 2;

                        if (ServisradioGroup2.SelectedIndex == 2)
                            serviceType = 4;

                        if (ServisradioGroup2.SelectedIndex == 0)
                            serviceType = 6;
                    }
                    TransferInfoList = BelteTixMain.rClient.GetTransferInfoList(BasTarih, BitTarih, Otel, OtelCode, serviceType, Bolge, IsgruIds, IslemTipiId, BasSaat, 0
                            , UserId, Service, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, CustomerType, BolgeGrupId, Operatorler, BitSaat, flightRezType, true, "", "", 0, 0, Convert.ToInt32(searchLookUpEdit1.EditValue)
                            , Convert.ToInt32(radioGroup2.EditValue), Convert.ToInt32(searchLookUpEdit2.EditValue), false

                            );
                    // Rows without a flight code show the pickup hotel's name in its place. A
                    // FromHotelId missing from hotelList leaves the flight code empty.
                    TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                    // radioGroup1 is switched to 1, giving 2, 4 or 6, for the second call. It is
                    // then set back to 2 so the user's selection is shown again, and the second
                    // call's rows are appended to the first.
                    radioGroup1.SelectedIndex = 1;
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1)
                            serviceType = 1;

                        if (ServisradioGroup2.SelectedIndex == 2)
                            serviceType = 3;

                        if (ServisradioGroup2.SelectedIndex == 0)
                            serviceType = 5;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        if (ServisradioGroup2.SelectedIndex == 1)
                            serviceType = 2;

                        if (ServisradioGroup2.SelectedIndex == 2)
                            serviceType = 4;

                        if (ServisradioGroup2.SelectedIndex == 0)
                            serviceType = 6;
                    }
                    radioGroup1.SelectedIndex = 2;
                    // This second call passes the same arguments as the first apart from
                    // serviceType.
                    var gidis = BelteTixMain.rClient.GetTransferInfoList(BasTarih, BitTarih, Otel, OtelCode, serviceType, Bolge, IsgruIds, IslemTipiId, BasSaat, 0
                            , UserId, Service, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, CustomerType, BolgeGrupId, Operatorler, BitSaat, flightRezType, true, "", "", 0, 0, Convert.ToInt32(searchLookUpEdit1.EditValue)
                            , Convert.ToInt32(radioGroup2.EditValue), Convert.ToInt32(searchLookUpEdit2.EditValue), false

                            );
                    // The hotel-name substitution is repeated for the second result set before it
                    // is merged.
                    gidis.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());
                    if (gidis.Count > 0)
                    {
                        TransferInfoList.AddRange(gidis);
                    }

                }
                else
                {
                    // With radioGroup1 at 0 or 1, a single call with the serviceType computed
                    // above fills TransferInfoList.
                    TransferInfoList = BelteTixMain.rClient.GetTransferInfoList(BasTarih, BitTarih, Otel, OtelCode, serviceType, Bolge, IsgruIds, IslemTipiId, BasSaat, 0
                            , UserId, Service, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, CustomerType, BolgeGrupId, Operatorler, BitSaat, flightRezType, true, "", "", 0, 0, Convert.ToInt32(searchLookUpEdit1.EditValue)
                            , Convert.ToInt32(radioGroup2.EditValue), Convert.ToInt32(searchLookUpEdit2.EditValue), false

                            );
                    TransferInfoList.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                }

                // Each empty currency is filled from the other side. Arrival is filled first, so a
                // row with only a departure currency ends with both set to that value. A row with
                // both empty stays empty.
                TransferInfoList.Where(p => (p.ArrTransferCurr ?? "") == "").ToList().ForEach(p => p.ArrTransferCurr = p.DeppTransferCurr);
                TransferInfoList.Where(p => (p.DeppTransferCurr ?? "") == "").ToList().ForEach(p => p.DeppTransferCurr = p.ArrTransferCurr);
                // Null arrival and departure amounts become 0, so a null amount is shown as 0.
                // Rows that are already 0 are rewritten with the same value.
                TransferInfoList.Where(p => p.ArrTransfer.GetValueOrDefault() == 0).ToList().ForEach(p => p.ArrTransfer = 0);
                TransferInfoList.Where(p => p.DeppTransfer.GetValueOrDefault() == 0).ToList().ForEach(p => p.DeppTransfer = 0);
                // Display names are resolved from cached lists held on BelteTixMain. An id with no
                // matching entry leaves the name null instead of throwing.
                foreach (var info in TransferInfoList)
                {
                    // Each lookup runs only when its id is present. RegionName, SubRegionName and
                    // the other name fields on a row with no id keep whatever the service
                    // returned.
                    if(info.Region.HasValue)
                    {
                        info.RegionName = BelteTixMain.regionList.Where(p => p.RecId == info.Region)
                            .Select(s => s.RegionName).FirstOrDefault();
                    }
                    if (info.SubRegionId.HasValue)
                    {
                        info.SubRegionName = BelteTixMain.SubregionList.Where(p => p.RecId == info.SubRegionId)
                            .Select(s => s.Remark).FirstOrDefault();
                    }
                    if (info.HotelId.HasValue)
                    {
                        info.HotelName = BelteTixMain.hotelList.Where(p => p.RecId == info.HotelId)
                            .Select(s => s.HotelName).FirstOrDefault();
                    }
                    if(info.ServiceType.HasValue)
                    {
                        // ServiceTypeList is a list held on this form, not one of the lists cached
                        // on BelteTixMain.
                        info.ServiceTypeName = ServiceTypeList.Where(p => p.RecId == info.ServiceType)
                            .Select(s => s.Remark).FirstOrDefault();
                    }
                    if (info.OperatorId != null)
                    {
                        info.OperatorName = BelteTixMain.operatorList.Where(p => p.RecId == info.OperatorId)
                            .Select(s => s.OperatorName).FirstOrDefault();
                    }
                    if(info.CostCurrencyId.HasValue)
                    {
                        info.CostCurrencyName = BelteTixMain.currencyList.Where(p => p.RecId == info.CostCurrencyId)
                            .Select(s => s.CurencyCode).FirstOrDefault();
                    }
                    if(info.VehicleCompanyId.HasValue)
                    {
                        info.VehicleCompanyName = BelteTixMain.VehicleCompanyList.Where(p => p.RecId == info.VehicleCompanyId)
                            .Select(s => s.FirmaCode).FirstOrDefault();
                    }
                }
                // Binding replaces the grid's data source with the freshly built list, so pivot
                // totals reflect only this fetch.
                TransferInforBinding.DataSource = TransferInfoList;
                if (BelteTixMain.progresWorker.IsBusy)
                {
                    // The worker is told to report 0 and then asked to cancel. The same two steps
                    // run in the catch block so the progress display never outlives a failed
                    // fetch.
                    BelteTixMain.progresWorker.ReportProgress(0);
                    BelteTixMain.progresWorker.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                if (BelteTixMain.progresWorker.IsBusy)
                {
                    BelteTixMain.progresWorker.ReportProgress(0);
                    BelteTixMain.progresWorker.CancelAsync();
                }
                XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Saves the current pivot layout over the design selected in barEditItem1. With no design
        /// selected (id 0), it only opens the popup so the user can enter a code and remark.
        /// </summary>
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty, null or database-null selection counts as 0. Convert.ToInt32 on the next
            // line still throws for other non-numeric text.
            if (Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }
            if (Convert.ToInt32(barEditItem1.EditValue) == 0)
            {
                popupControlContainer1.Visible = true;

            }
            else
            {
                Cursor = Cursors.WaitCursor;
                // The stored report is loaded again and marked Modified with this form's category,
                // so UpdatePivotReport overwrites the existing record.
                PivotReport pivotReport = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                pivotReport.Category = category;
                pivotReport.State = Data.State.Modified;
                // The layout goes through a temp file named from the form Name and the user code,
                // for example a form "ReservationPivot" and user "ABC" give
                // "ReservationPivotABCTemp.xml". The file name is a relative path, and a second
                // save by the same user overwrites it.
                pivotGridControl1.SaveLayoutToXml(Name + BelteTixMain.bizimUser.UserCode + "Temp.xml");
                StreamReader sr = new StreamReader(Name + BelteTixMain.bizimUser.UserCode + "Temp.xml");
                pivotReport.XmlData = sr.ReadToEnd();
                sr.Close();
                returnMessage rMessage = BelteTixMain.rClient.UpdatePivotReport(pivotReport);
                Cursor = Cursors.Default;
                // On a service error the message is shown and the popup stays as it was. On
                // success the popup is closed and the design list is reloaded, limited to this
                // category.
                if (rMessage.ErrorType != ErrorType.NoError)
                {
                    MessageBox.Show(rMessage.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    popupControlContainer1.Visible = false;
                    pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
                    // The confirmation text is passed through BelteTixMain.kelimeKontrol with the
                    // form Name before it is shown.
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dizayn Kayıt Edildi", false));

                }

            }
        }

        /// <summary>
        /// Opens the popup for the selected design and fills the code and remark boxes from the
        /// stored report. Nothing is sent to the service here, and id 0 does nothing.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }
            if (Convert.ToInt32(barEditItem1.EditValue) > 0)
            {
                popupControlContainer1.Visible = true;
                PivotReport pivotReport = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                pivotReport.Category = category;
                codeTextEdit.Text = pivotReport.Code;
                remarkTextEdit.Text = pivotReport.Remark;

                pivotReport.State = Data.State.Modified;
            }

        }

        /// <summary>
        /// Deletes the selected design after a Yes/No confirmation. The report is fetched, marked
        /// Deleted and passed through the same UpdatePivotReport call used for saving.
        /// </summary>
        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }
            if (Convert.ToInt32(barEditItem1.EditValue) > 0)
            {
                DialogResult result = MessageBox.Show(@"Silinecek onaylıyor musunuz?",
                    "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    PivotReport pivotReport = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                    pivotReport.State = Data.State.Deleted;
                    returnMessage rMessage = BelteTixMain.rClient.UpdatePivotReport(pivotReport);
                    Cursor = Cursors.Default;
                    // After a successful delete the popup is closed and the list is reloaded, so
                    // the removed design no longer appears in barEditItem1's list.
                    if (rMessage.ErrorType != ErrorType.NoError)
                    {
                        MessageBox.Show(rMessage.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        popupControlContainer1.Visible = false;
                        pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dizayn Silindi", false));
                    }
                }
            }
        }

        /// <summary>
        /// Closes the design popup without saving anything.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            popupControlContainer1.Hide();
        }

        /// <summary>
        /// Applies the stored layout whenever another design is picked. A selection of 0, or a
        /// report with no XmlData, leaves the grid's current layout untouched.
        /// </summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
           
            if (Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {

                PivotReport pivotReport = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                if(pivotReport.XmlData != null)
                {
                    // The stored layout text is encoded as UTF-8 before the layout is restored.
                    byte[] byteArray = Encoding.UTF8.GetBytes(pivotReport.XmlData);
                    MemoryStream stream = new MemoryStream(byteArray);
                    pivotGridControl1.RestoreLayoutFromStream(stream);
                }
                

            }
        }

        /// <summary>
        /// Loads the groups defined for formName into grouplookup, clears the single-item selection
        /// in searchlook, and pops the group list open in front of it. The cleared editor then
        /// converts to 0 in the fetch handler, so the fetch uses only the group id.
        /// </summary>
        private void GetGroup(string formName, SearchLookUpEdit searchlook, LookUpEdit grouplookup)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            searchlook.EditValue = null;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();
        }
        /// <summary>
        /// Picks the editor pair from the clicked button's ToolTip text. "Operatör" fills the
        /// OperatorLookup group used as OperatorId in the fetch, and "Bölge" fills
        /// BolgeGrouplookUpEdit, used as BolgeGrupId.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            SimpleButton btn = sender as SimpleButton;
            if(btn.ToolTip == "Otel")
            {

            }
            if (btn.ToolTip == "Operatör")
            {
                GetGroup(btn.ToolTip, OperatorsearchLookUpEdit2, OperatorLookup);
            }
            if(btn.ToolTip == "Bölge")
            {
                GetGroup(btn.ToolTip, BolgelookUpEdit1, BolgeGrouplookUpEdit);
            }
            if(btn.ToolTip == "Transfer Bölge")
            {
            }
        }

        private void barEditItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            
        }

        private void pivotGridControl1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
           
        }

        private void pivotGridControl1_CustomUnboundFieldData(object sender, CustomFieldDataEventArgs e)
        {
           
        }

        /// <summary>
        /// Any change of direction, including the changes the fetch handler makes while building
        /// both directions, runs FlightSourceRefresh.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FlightSourceRefresh();
        }

        /// <summary>
        /// The direction group is reset to index 0 each time the form is shown.
        /// </summary>
        private void ReservationPivot_Shown(object sender, EventArgs e)
        {
            radioGroup1.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts a new design. The selection is set to 0 so the save handler treats the entry as
        /// new rather than overwriting an existing id, and the code and remark boxes are cleared.
        /// </summary>
        private void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e)
        {
            barEditItem1.EditValue = 0;
            popupControlContainer1.Show();
            codeTextEdit.Text = "";
            remarkTextEdit.Text = "";
        }

        /// <summary>
        /// Disposes the components container only for an explicit dispose; the base form then
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
