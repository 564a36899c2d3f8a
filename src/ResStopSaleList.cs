/*
 * Runs stop-sale searches from the values in the filter editors and shows the results in the grid.
 * GetStopSales turns those values into a StopSaleRequest, checks three date ranges, calls
 * BelteTixMain.rClient with a wait form shown and returns the rows. Yenile stores those rows in
 * StopSaleList and binds them to the grid. GetStopSalesEmail reads the same editors and checks the
 * same ranges, but passes the values one by one to another server call that returns a list of
 * ints. The toolbar handlers open ResStopSaleEdit for a new record, or for the focused row once
 * the permission check passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraSplashScreen;

namespace BelteTix
{
    public partial class ResStopSaleList : DevExpress.XtraEditors.XtraForm
    {
        NotificationForWeb factoryMessage;
        /// <summary>
        /// Key passed to BelteTixMain.yetki and SecControl, so the authority list and the
        /// permission checks are looked up under this name.
        /// </summary>
        string formName = "StopSale";
        /// <summary>
        /// The lookup editors are bound to the shared lists cached in BelteTixMain, so they show
        /// whatever those lists hold when the form is built. The authority list is loaded for this
        /// form's name, and the hotel group list for the "Otel" form group.
        /// </summary>
        public ResStopSaleList()
        {
            // The binding-source fields are declared without initializers, so they are null until
            // this call runs; the DataSource assignments below must come after it.
            InitializeComponent();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            MarketSource.DataSource = BelteTixMain.MarketList;
            GroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            HotelSource.DataSource = BelteTixMain.hotelList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            HotelFormSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
        }
        /// <summary>
        /// Holds the rows from the last refresh. Yenile replaces the whole list, it does not merge
        /// into it.
        /// </summary>
        List<StopSaleInfo> StopSaleList = new List<StopSaleInfo>();
        /// <summary>
        /// Escape closes the form. No changes are checked and nothing is refreshed first.
        /// </summary>
        private void ResStopSaleList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

        }


        /// <summary>
        /// Every date editor left empty becomes an open bound: 1900-01-01 for a begin date and
        /// 2099-12-31 for an end date. So a range with only its end picked still covers everything
        /// up to that end. If any checked range is reversed, the method shows a message and returns
        /// an empty list without calling the server.
        /// </summary>
        public List<StopSaleInfo> GetStopSales(bool sendOperator)
        {
            var rqsts = new StopSaleRequest
            {
                CheckinDateBegin = BBdateEdit2.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)BBdateEdit2.EditValue,
                CheckinDateEnd = BBEdateEdit1.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)BBEdateEdit1.EditValue,
                CheckOutDateBegin = EBSbegdateEdit4.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)EBSbegdateEdit4.EditValue,
                CheckOutDateEnd = EESbegEnddateEdit3.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)EESbegEnddateEdit3.EditValue,
                RecordDateBegin = dtVoucherRcrdBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherRcrdBgn.EditValue,
                RecorDateEnd = dtVoucherRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherRcrdEnd.EditValue,
                DecBegin = BILBdateEdit3.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)BILBdateEdit3.EditValue,
                DecBeginEnd = BILBEdateEdit4.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)BILBEdateEdit4.EditValue,
                RecordSource = ((checkedComboBoxEdit6.EditValue ?? "").ToString()),

            };

            // Convert.ToString on a null EditValue gives "", and splitting that gives one empty
            // entry that the filter drops, so the region list stays empty. A value of "3,7" adds 3
            // and 7. The main-region and region editors below follow the same steps.
            string[] subregions = Convert.ToString(subregioncheckedComboBoxEdit.EditValue).Split(',');
            if (subregions.Where(r => r != "").Any())
            {
                subregions.Where(r => r != "").ToList().ForEach(r => rqsts.SubRegions.Add(Convert.ToInt32(r)));
            }
            string[] Aregions = Convert.ToString(AnacheckedComboBoxEdit2.EditValue).Split(',');
            if (Aregions.Where(r => r != "").Any())
            {
                Aregions.Where(r => r != "").ToList().ForEach(r => rqsts.MainRegions.Add(Convert.ToInt32(r)));
            }
            string[] regions = Convert.ToString(checkedComboBoxEdit1.EditValue).Split(',');
            if (regions.Where(r => r != "").Any())
            {
                regions.Where(r => r != "").ToList().ForEach(r => rqsts.Regions.Add(Convert.ToInt32(r)));
            }


            // Convert.ToInt32 turns a null EditValue into 0, so an empty market, group, hotel or
            // hotel-group lookup sends 0 for that field.
            rqsts.MarketId = Convert.ToInt32(searchLookUpEdit7.EditValue);
            rqsts.GroupId = Convert.ToInt32(searchLookUpEdit8.EditValue);

            rqsts.HotelId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            rqsts.HotelGroupId = Convert.ToInt32(HotelGrupsearchLookUpEdit.EditValue);
            rqsts.isActive = chActive.Checked;

            var op = 0;
            // OperatorId is set only when the operator lookup holds a non-empty value. Otherwise
            // the request keeps its own default for that field.
            if ((searchLookUpEdit4.EditValue ?? "").ToString() != string.Empty)
            {
                rqsts.OperatorId = Convert.ToInt32(searchLookUpEdit4.EditValue);
            }

            rqsts.RecorDateEnd += new TimeSpan(23, 59, 59);

            var operatorList = new List<int>();
            if (op > 0)
                operatorList.Add(op);
            if (rqsts.MarketId > 0)
            {
                var operators = BelteTixMain.operatorList.Where(r => r.MarketId == rqsts.MarketId && !operatorList.Contains(r.RecId)).Select(r => r.RecId).ToList();
                if (operators.Any())
                {
                    operatorList.AddRange(operators);
                }
                else
                {
                    operatorList.Add(-1);
                }
            }
            if (rqsts.GroupId > 0)
            {
                var operators = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == rqsts.GroupId && !operatorList.Contains(r.RecId)).Select(r => r.RecId).ToList();
                if (operators.Any())
                {
                    operatorList.AddRange(operators);
                }
                else
                {
                    operatorList.Add(-1);
                }
            }
            // The checks run in this order: check-in, then record, then check-out. Only the first
            // failing one shows its message, because each returns at once.
            if (rqsts.CheckinDateEnd < rqsts.CheckinDateBegin)
            {
                MessageBox.Show("Bildirim Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                return new List<StopSaleInfo>();
            }
            if (rqsts.RecorDateEnd < rqsts.RecordDateBegin)
            {
                MessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                return new List<StopSaleInfo>();
            }
            if (rqsts.CheckOutDateEnd < rqsts.CheckOutDateBegin)
            {
                MessageBox.Show("Stop Sale  Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                return new List<StopSaleInfo>();
            }
            // An empty status editor gives [""], which the loop skips, so no status is added. A
            // value of "1,3" adds bytes 1 and 3.
            var checkedStatus = ((checkedComboBoxEdit2.EditValue) ?? "").ToString().Split(',');
            Cursor = Cursors.WaitCursor;
            foreach (var item in checkedStatus)
            {
                if(!string.IsNullOrEmpty(item))
                    rqsts.RecordStatus.Add(Convert.ToByte(item));
            }

            // Fixed for every search; no editor on the form changes it.
            rqsts.SendStatus = PacketSendStatus.All;
            // A new wait form opens only when none is showing. After the call, whatever wait form
            // is visible is closed, including one a caller opened.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            var list = BelteTixMain.rClient.GetStopSaleListContract(rqsts);
            if(BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            Cursor = Cursors.Default;
            return list;
        }

        /// <summary>
        /// Uses the same date defaults, the same 23:59:59 extension and the same three checks as
        /// GetStopSales, but returns an empty list of ints on failure. Region, hotel-group, status,
        /// record-source and active filters are not read here, and no wait form is shown.
        /// </summary>
        public List<int> GetStopSalesEmail(bool sendOperator)
        {
            var checkinDateBegin = BBdateEdit2.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)BBdateEdit2.EditValue;
            var checkinDateEnd = BBEdateEdit1.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)BBEdateEdit1.EditValue;
            var checkOutDateBegin = EBSbegdateEdit4.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)EBSbegdateEdit4.EditValue;
            var checkOutDateEnd = EESbegEnddateEdit3.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)EESbegEnddateEdit3.EditValue;
            var RecordDateBegin = dtVoucherRcrdBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherRcrdBgn.EditValue;
            var RecorDateEnd = dtVoucherRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherRcrdEnd.EditValue;
            var decBegin = BILBdateEdit3.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)BILBdateEdit3.EditValue;
            var decBeginEnd = BILBEdateEdit4.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)BILBEdateEdit4.EditValue;
            var marketId = Convert.ToInt32(searchLookUpEdit7.EditValue);
            var groupId = Convert.ToInt32(searchLookUpEdit8.EditValue);
            var hotelId = Convert.ToInt32(searchLookUpEdit1.EditValue);
         
            int op = 0;
         
                // op stays 0 when the operator lookup is empty, and that 0 is passed to the server
                // as the operator argument.
                if ((searchLookUpEdit4.EditValue ?? "").ToString() != string.Empty)
                {
                    op = Convert.ToInt32(searchLookUpEdit4.EditValue);
                }
                RecorDateEnd += new TimeSpan(23, 59, 59);

            var operatorList = new List<int>();
            if (op > 0)
                operatorList.Add(op);
            if (marketId > 0)
            {
                var operators = BelteTixMain.operatorList.Where(r => r.MarketId == marketId && !operatorList.Contains(r.RecId)).Select(r => r.RecId).ToList();
                if (operators.Any())
                {
                    operatorList.AddRange(operators);
                }
                else
                {
                    operatorList.Add(-1);
                }
            }
            if (groupId > 0)
            {
                var operators = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == groupId && !operatorList.Contains(r.RecId)).Select(r => r.RecId).ToList();
                if (operators.Any())
                {
                    operatorList.AddRange(operators);
                }
                else
                {
                    operatorList.Add(-1);
                }
            }
            if (checkinDateEnd < checkinDateBegin)
            {
                MessageBox.Show("Bildirim Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                return new List<int>();
            }
            if (RecorDateEnd < RecordDateBegin)
            {
                MessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                return new List<int>();
            }
            if (checkOutDateEnd < checkOutDateBegin)
            {
                MessageBox.Show("Stop Sale  Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                return new List<int>();
            }
            Cursor = Cursors.WaitCursor;
            // Arguments go by position: hotel, record range, check-in range, check-out range,
            // operator, market, group, three fixed zeros, then the declaration range. Reordering
            // them changes which filter the server applies.
            var list = BelteTixMain.rClient.GetStopSaleOperators(hotelId, RecordDateBegin, RecorDateEnd, checkinDateBegin, checkinDateEnd,
                checkOutDateBegin, checkOutDateEnd, op, marketId, groupId, 0, 0, 0, decBegin, decBeginEnd);
            Cursor = Cursors.Default;
            return list;
        }


        /// <summary>
        /// Public refresh: it runs a full GetStopSales. If a date check fails, the empty list it
        /// returns clears the grid.
        /// </summary>
        public void Yenile()
        {
            StopSaleList = GetStopSales(false);
            StopSaleSource.DataSource = StopSaleList;
        }
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the editor in Yeni mode with record id 0 and passes this form in.
            ResStopSaleEdit frm = new ResStopSaleEdit();
            frm.Show(islemTipi.Yeni, 0, this);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Yenile();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // GetFocusedRow returns null when no row is focused, and then the button does nothing.
            var selItem = (StopSaleInfo)gridView1.GetFocusedRow();
            if (selItem != null)
            {
                // SecControl's result is turned into text and trimmed. Non-empty text means
                // refused: it is shown through kelimeKontrol for this form's Name, under the
                // "Dikkat" caption. Empty text lets the editor open for the row's RecId in
                // Duzeltme mode.
                var tyetki = BelteTixMain.SecControl(formName, selItem.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (tyetki.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, tyetki, false),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ResStopSaleEdit frm = new ResStopSaleEdit();
                    frm.Show(islemTipi.Duzeltme, selItem.RecId, this);
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same check and flow as the edit button, but with Izleme mode, so the focused row
            // opens in that mode.
            var selItem = (StopSaleInfo)gridView1.GetFocusedRow();
            if (selItem != null)
            {
                var tyetki = BelteTixMain.SecControl(formName, selItem.Authority, islemTipi.Izleme).ToString().Trim();
                if (tyetki.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, tyetki, false),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ResStopSaleEdit frm = new ResStopSaleEdit();
                    frm.Show(islemTipi.Izleme, selItem.RecId, this);
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Binding source for gridControl1. Yenile sets its DataSource to each new StopSaleList.
        /// </summary>
        private System.Windows.Forms.BindingSource StopSaleSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// The view whose focused row the edit and view buttons read. They cast that row to
        /// StopSaleInfo.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDeclareDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colSaveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private System.Windows.Forms.BindingSource HotelSource;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// End of the check-in range; BBdateEdit2 below is its begin. An empty value becomes
        /// 2099-12-31.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit BBEdateEdit1;
        private DevExpress.XtraEditors.DateEdit BBdateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        /// <summary>
        /// Record date range: dtVoucherRcrdEnd is the end and dtVoucherRcrdBgn the begin. The end
        /// gets 23:59:59 added before the checks.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtVoucherRcrdEnd;
        private DevExpress.XtraEditors.DateEdit dtVoucherRcrdBgn;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Hotel lookup. Its value goes to HotelId in the request and to the hotel argument in the
        /// operator query.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Check-out range: EESbegEnddateEdit3 is the end and EBSbegdateEdit4 the begin, checked
        /// against each other in both search methods.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit EESbegEnddateEdit3;
        private DevExpress.XtraEditors.DateEdit EBSbegdateEdit4;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource MarketSource;
        private System.Windows.Forms.BindingSource GroupSource;
        /// <summary>
        /// Group lookup (GroupId). GroupSource is bound to BelteTixMain.OperatorPriceGroupList.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        /// <summary>
        /// Market lookup (MarketId), bound through MarketSource to BelteTixMain.MarketList.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        /// <summary>
        /// Operator lookup. GetStopSales sends it as OperatorId and GetStopSalesEmail as op, in
        /// both cases only when it is non-empty.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.SimpleButton simpleButton31;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.SimpleButton simpleButton32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Declaration range: BILBEdateEdit4 is the end and BILBdateEdit3 the begin. They are sent
        /// as DecBeginEnd and DecBegin, with the same null defaults as the other ranges.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit BILBEdateEdit4;
        private DevExpress.XtraEditors.DateEdit BILBdateEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colRooms;
        private DevExpress.XtraGrid.Columns.GridColumn unColRoomRemark;
        private DevExpress.XtraEditors.CheckEdit chkStopMail;
        /// <summary>
        /// Its Checked state goes to isActive in GetStopSales only.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chActive;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem btnExcelImport;
        /// <summary>
        /// Main-region, sub-region and region pickers. Each comma-separated value becomes a list of
        /// ints in the request.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit AnacheckedComboBoxEdit2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit subregioncheckedComboBoxEdit;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraBars.BarButtonItem btnCancel;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        /// <summary>
        /// Status picker. Its comma-separated values are converted to bytes for RecordStatus.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraGrid.Columns.GridColumn colIsFreeSale;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        /// <summary>
        /// Record-source picker. Its value goes to RecordSource unparsed, or "" when null.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraGrid.Columns.GridColumn colOnlineStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleRoomNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCheckinStop;
        /// <summary>
        /// Hotel-group lookup, sent as HotelGroupId. HotelFormSource below supplies it from the
        /// "Otel" form group list.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit HotelGrupsearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.BindingSource HotelFormSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardRemark;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
    }
}
