/*
 * Lists operator reservations and opens them for editing or cancels them. The constructor binds
 * every lookup binding source to shared lists on BelteTixMain and fetches flights, currency rates,
 * flight insurances and users through rClient. Load fills the packet types and the user's pivot
 * reports, reads the grid style from the registry and restores the saved layouts of four grids.
 * FormClosing saves those same four layouts. ReservationOpen picks the record from whichever tab
 * is selected and shows a ReservationOperatorEdit for it. The cancel handler marks a reservation
 * Deleted through the service and then reloads the list.
 */
#region Using Derive

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;

#endregion

namespace BelteTix
{
    public partial class ReservationOperatorList : XtraForm
    {
        private CodeCaptioner oTool = new CodeCaptioner();
        private List<TourPacket> PacketList = new List<TourPacket>();
        private List<Gridler> Gridlist = new List<Gridler>();
        private string formName = "Reservations";
        private List<Flight> flights = new List<Flight>();
        private List<FlightInsurance> flightInsurances = new List<FlightInsurance>();
        private List<PacketTypeInfo> oPacketTypeList = new List<PacketTypeInfo>();
        private List<SpecialExchangeRate> oSpExchangeRate = new List<SpecialExchangeRate>();
        private List<ExchangeRate> oExchangeRate = new List<ExchangeRate>();
        public List<CustomerInfo> oReservationCustomerList = new List<CustomerInfo>();
        public List<ReservationDetailInfo> oReservationDetailList = new List<ReservationDetailInfo>();
        public List<ReservationInfo> oReservationList = new List<ReservationInfo>();
        private List<CustomerInfo> CustomerInfoDetail = new List<CustomerInfo>();
        private int ActionType = 0;
        private List<ReservationDetailInfo> CalculatedReservation = new List<ReservationDetailInfo>();
        private List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();
        private List<InvoiceCalcControl> invoiceList = new List<InvoiceCalcControl>();
        /// <summary>
        /// Pivot report category. In Load, only reports whose Category equals this value and whose
        /// UserCode matches the logged-in user are bound to pivotReportBindingSource.
        /// </summary>
        private int category = 36;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Most binding sources point at lists already held by BelteTixMain, so no service round
        /// trip is needed for them. UserListSource, flights, special exchange rates and flight
        /// insurances are fetched through rClient each time the form is constructed.
        /// </summary>
        public ReservationOperatorList()
        {
            InitializeComponent();
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            Customer.DataSource = BelteTixMain.Customerlist;
            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList;
            RoomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            UserListSource.DataSource = BelteTixMain.rClient.GetUserlist();
            MarketSource.DataSource = BelteTixMain.MarketList;
            GroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            SubregionSource.DataSource = BelteTixMain.SubregionList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            companyBindingSource.DataSource = BelteTixMain.companyList;
            HotelCatbindingSource.DataSource = BelteTixMain.HotelCategoryList;

            // Each entry pairs a RecId with its display text. Select(c => c).ToList() binds a new
            // list object holding the same entries, not RezerveSource itself.
            var RezerveSource = new List<ContractRemarkId>();
            RezerveSource.Add(new ContractRemarkId { RecId = 1, Remark = "Evet" });
            RezerveSource.Add(new ContractRemarkId { RecId = 2, Remark = "Hayır" });
            RezerveSource.Add(new ContractRemarkId { RecId = 3, Remark = "Beklemede" });
            RezerveSource.Add(new ContractRemarkId { RecId = 4, Remark = "Gönderildi" });
            RezerveSource.Add(new ContractRemarkId { RecId = 5, Remark = "Gönderilmedi" });
            HotelConfirmeSource.DataSource = RezerveSource.Select(c => c).ToList();

            var HotelComSource = new List<ContractRemarkId>();
            // This list uses -1, 1 and 0 as its ids rather than counting up from 1. Code reading
            // the selection must handle the negative value as well as zero.
            HotelComSource.Add(new ContractRemarkId { RecId = -1, Remark = "Tümü" });
            HotelComSource.Add(new ContractRemarkId { RecId = 1, Remark = "Comp olanlar" });
            HotelComSource.Add(new ContractRemarkId { RecId = 0, Remark = "Comp olmayanlar" });
            hotelBuyComp.DataSource = HotelComSource;

            var ResType = new List<ContractRemarkId>();
            ResType.Add(new ContractRemarkId { RecId = 1, Remark = "Yeni" });
            ResType.Add(new ContractRemarkId { RecId = 2, Remark = "Değişiklik" });
            ResType.Add(new ContractRemarkId { RecId = 3, Remark = "iptal" });
            ResType.Add(new ContractRemarkId { RecId = 4, Remark = "Pasif" });
            ResTypeSource.DataSource = ResType;


            var KontenjanType = new List<ContractRemarkId>();
            KontenjanType.Add(new ContractRemarkId { RecId = 1, Remark = "Normal" });
            KontenjanType.Add(new ContractRemarkId { RecId = 2, Remark = "Garanti" });
            KontenjanType.Add(new ContractRemarkId { RecId = 3, Remark = "Sor-Sat" });
            KontenjanSource.DataSource = KontenjanType;

            // Flights are fetched once, when the form is constructed, with FlightType set to 1.
            // They do not change when the grid is refreshed.
            var filter = new FlightFilter();
            filter.FlightType = 1;
            flights = BelteTixMain.rClient.GetOperatorFlights(filter);

            var oCurRateReqFilter = new CurrencyRateFilter();
            oCurRateReqFilter.CurDate = new DateTime(2015, 01, 01);
            oCurRateReqFilter.CurrencyId = 0;
            oSpExchangeRate = BelteTixMain.rClient.GetCurrencyRates(oCurRateReqFilter);
            oExchangeRate = new List<ExchangeRate>();
            var oBank = BelteTixMain.BankList.Select(r => r.RecId).FirstOrDefault();


            // List assignment copies the reference, so oExchangeRate and
            // BelteTixMain.ExchangeRateList are the same list. A change made through either name
            // is seen through both.
            oExchangeRate = BelteTixMain.ExchangeRateList;

            var ListResSt = new List<ContractRemarkId>();
            ListResSt.Add(new ContractRemarkId { RecId = 1, Remark = "O.K" });
            ListResSt.Add(new ContractRemarkId { RecId = 2, Remark = "No Show" });
            ListResSt.Add(new ContractRemarkId { RecId = 3, Remark = "Go Show" });
            ListResSt.Add(new ContractRemarkId { RecId = 4, Remark = "Opsiyon" });
            ResStSource.DataSource = ListResSt;

            flightInsurances = BelteTixMain.rClient.GetFlightInsurances();
        }

        /// <summary>
        /// Saves the layouts of the four grids under the form's Name. Load restores the same four,
        /// so a grid added to one method must be added to the other for its layout to round-trip.
        /// </summary>
        private void UserList_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, gridControl5);
            BelteTixMain.saveGrid(Name, gridControl1);
            BelteTixMain.saveGrid(Name, gridControl2);
            BelteTixMain.saveGrid(Name, gridControl3);
        }

        /// <summary>
        /// The two key checks are independent. Escape closes the form, and F5 reloads the data
        /// through datayenile, the same call the refresh button makes.
        /// </summary>
        private void UserList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.F5)
            {
                datayenile();

            }
        }

        /// <summary>
        /// Order matters here. Localization runs first, then the lookup data and registry style,
        /// and grid layouts are restored last so they apply to the already-configured grids.
        /// </summary>
        private void UserList_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);

            // RecId is not unique in this list. RecId 2 has seven entries and RecId 4 has ten,
            // told apart only by PacketStyle. "RKP" appears twice, with styles 13 and 18, so a
            // lookup by Remark alone can match more than one entry.
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 1, Remark = "EB", PacketStyle = 0 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "KB", PacketStyle = 16 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "KKP", PacketStyle = 12 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "RKP", PacketStyle = 13 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "OKP", PacketStyle = 14 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "OZKP", PacketStyle = 15 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "MKP", PacketStyle = 17 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 2, Remark = "RKP", PacketStyle = 18 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 3, Remark = "DAY", PacketStyle = 0 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "NA", PacketStyle = 1 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "LS", PacketStyle = 2 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "HM", PacketStyle = 3 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "SN", PacketStyle = 4 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "CAKS", PacketStyle = 5 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "OP", PacketStyle = 6 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "TEB", PacketStyle = 7 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "EX", PacketStyle = 8 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "DP", PacketStyle = 9 });
            oPacketTypeList.Add(new PacketTypeInfo { RecId = 4, Remark = "BON", PacketStyle = 10 });

            // The full pivot report list is fetched and then filtered in memory by category and by
            // the current user's code.
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category && p.UserCode == BelteTixMain.bizimUser.UserCode).ToList();
            // The key is opened writable so the default value can be written below. If it does not
            // exist it is created, so regKey is never null from here on.
            var regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", true);
            if (regKey
                == null)
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\BelteTix\\Reservation");
            }

            int gridStyle = 0;
            string[] Alanlar = regKey.GetValueNames();
            // On the first run the value is absent. It is written as "0", gridStyle keeps its
            // default of 0, and barEditItem1 keeps whatever value it already had.
            if (!Alanlar.Contains("UserGridStyle"))
            {
                regKey
                    .SetValue("UserGridStyle", "0");
            }
            else
            {
                // For a stored value of " 2 ", Trim gives "2", so gridStyle becomes 2 and
                // barEditItem1 shows 2. Text that is not an integer makes Convert.ToInt32 throw a
                // FormatException.
                var userGridStyle =
                    regKey
                        .GetValue("UserGridStyle").ToString().Trim();
                if (!String.IsNullOrEmpty(userGridStyle))
                {
                    gridStyle = Convert.ToInt32(userGridStyle);
                    barEditItem1.EditValue = gridStyle;
                }
            }

            // Closes the registry handle once the value has been read or written.
            regKey.Close();

            BelteTixMain.loadGrid(Name, gridControl5);
            BelteTixMain.loadGrid(Name, gridControl3);
            BelteTixMain.loadGrid(Name, gridControl1);
            BelteTixMain.loadGrid(Name, gridControl2);
        }

        /// <summary>
        /// Opens an empty editor in new-record mode with both ids set to 0. The editor becomes a
        /// child of this form's MDI parent, and this form is passed in as AcanForm.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frmUserEdit = new ReservationOperatorEdit();
            frmUserEdit.AcanForm = this;
            frmUserEdit.MdiParent = MdiParent;
            frmUserEdit.Show(islemTipi.Yeni, 0, 0);
        }

        /// <summary>
        /// Setting Handled to true cancels the editor's built-in spin, so the mouse wheel or arrow
        /// keys cannot change the cell value. The four handlers below work the same way.
        /// </summary>
        private void repositoryItemLookUpEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemLookUpEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemDateEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemCalcEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemCalcEdit4_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Each time the focused reservation changes, its customer and detail lists are reloaded,
        /// so both always follow the focused row.
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ReservationCustomerRefresh();
            ReservationDetailRefresh();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            datayenile();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationOpen(true);
        }

        /// <summary>
        /// oAction is set to Duzeltme and never changed below. The record id comes from the
        /// reservation grid on xtraTabPage1 or the customer grid on xtraTabPage3. Any other tab
        /// leaves oAuthority at 0, and the method returns at the authority check.
        /// </summary>
        private void ReservationOpen(bool detailOpen)
        {
            int oRecId = 0;
            int oAuthority = 0;
            islemTipi oAction = islemTipi.Duzeltme;

            // With no rows on this tab, oRecId and oAuthority stay 0. Authority.Value throws
            // InvalidOperationException if the focused reservation has no authority value.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                if (gridView2.RowCount > 0)
                {
                    var oRes = (ReservationInfo)gridView2.GetFocusedRow();
                    if (oRes != null)
                    {
                        oRecId = oRes.RecId;
                        oAuthority = oRes.Authority.Value;
                    }
                    else return;
                }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
                if (gridView1.RowCount > 0)
                {
                    // This branch always returns before the SecControl check further down. It
                    // opens the reservation that the customer belongs to and positions it on the
                    // customer's detail line.
                    var oCus = (CustomerInfo)gridView1.GetFocusedRow();
                    if (oCus != null)
                    {
                        oRecId = oCus.ReservationId.Value;
                        oAuthority = oCus.Authority.Value;
                        if (oAuthority == 0) return;
                        // Every open form is scanned. A ReservationEdit whose VoucherNo equals the
                        // customer's Voucher is activated instead of a new editor being created.
                        bool isOpen = false;
                        foreach (var form in System.Windows.Forms.Application.OpenForms)
                            if (form.GetType() == typeof(ReservationEdit))
                                if (((ReservationEdit)form).VoucherNo == oCus.Voucher)
                                {
                                    isOpen = true;
                                    ((ReservationEdit)form).Activate();
                                }
                        if (!isOpen)
                        {
                            // Both ifs can only set oLock to true, so it ends up as BuyLock ||
                            // SaleLock. With BuyLock true and SaleLock false, oLock is true; with
                            // both false, it stays false.
                            bool oLock = false;
                            if (oCus.BuyLock) oLock = oCus.BuyLock;
                            if (oCus.SaleLock) oLock = oCus.SaleLock;

                            var frmResEdit = new ReservationOperatorEdit();
                            frmResEdit.AcanForm = this;
                            frmResEdit.BuyLock = oCus.BuyLock;
                            frmResEdit.SaleLock = oCus.SaleLock;
                            frmResEdit.MdiParent = MdiParent;
                            frmResEdit.ReservationLock = oLock;
                            // A customer row without a ReservationDetailId passes 0 as the detail
                            // id.
                            frmResEdit.Show(oAction, oRecId, oCus.ReservationDetailId.GetValueOrDefault(0));
                        }
                        return;
                    }
                    else return;
                }

            // 0 means no usable row was found, so nothing opens and no message is shown.
            if (oAuthority == 0) return;
            // SecControl yields a message when the action is refused. Trim makes a whitespace-only
            // response count as empty, which lets the editor open.
            string oResponse = BelteTixMain.SecControl(formName, oAuthority, islemTipi.Duzeltme).ToString().Trim();
            if (oResponse.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oResponse), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                var frmResEdit = new ReservationOperatorEdit();
                frmResEdit.AcanForm = this;
                frmResEdit.MdiParent = MdiParent;
                if (oAction == islemTipi.Izleme)
                    frmResEdit.ReservationLock = true;
                frmResEdit.Show(oAction, oRecId, 0);
            }
        }

        /// <summary>
        /// Double-clicking a row runs the same path as the toolbar button, ReservationOpen(true).
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        /// <summary>
        /// Cancelling applies only on the reservation tab. The Iptal permission is checked first
        /// and the user confirms. The full reservation is then fetched again, marked Deleted and
        /// sent back.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                if (gridView2.RowCount > 0)
                {
                    var oRes = (ReservationInfo)gridView2.GetFocusedRow();
                    if (oRes == null) return;
                    string oResponse = BelteTixMain.SecControl(formName, oRes.Authority, islemTipi.Iptal).ToString().Trim();
                    if (oResponse.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oResponse), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    bool oChanged = false;
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        // If the service returns null for this id, nothing is updated and no
                        // message is shown.
                        var oMainRes = BelteTixMain.rClient.GetReservationService1(oRes.RecId);
                        if (oMainRes != null)
                        {
                            oMainRes.State = State.Deleted;
                            returnMessage oRtn = BelteTixMain.rClient.UpdateReservation(oMainRes);
                            // ErrorType 3 shows the service's message and leaves the grid as it
                            // is. Any other result reloads the list so the cancelled reservation's
                            // new state appears.
                            if (oRtn.ErrorType == 3)
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oRtn.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            else
                            {
                                datayenile();
                            }
                        }
                    }
                }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            { }
        }

        public ReservationDetailInfo ReservationDetailFieldMap(BelteTix.Data.ReservationDetail oDetail)
        {
            var ers = new ReservationDetailInfo();
            return ers;
        }
    }
}
