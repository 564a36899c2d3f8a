/*
 * Windows Forms screen for maintaining one tour's dates, date limits, packet limits and region
 * locks on DevExpress grids. The constructor binds the shared lookup lists, and DataYenile loads a
 * tour through BelteTixMain.rClient and fills every binding source, hiding past dates and limits
 * unless checkEdit10 is checked. The completion handler oClient_UpdateTourDateCompleted reads
 * islem and EditDate to decide whether to remove, number or replace an entry in oDate, so both
 * must describe the update whose result arrives. Grid and layout settings are restored on Load and
 * saved again on FormClosing under the form's Name.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.Properties;

namespace BelteTix {
    public partial class TourManagement : XtraForm {
        /// <summary>
        /// Tour dates of the loaded tour, rebound to tourDatesBindingSource each time the list is
        /// replaced; while checkEdit10 is unchecked it holds only dates from today onward.
        /// </summary>
        private List<TourDate> oDate;
        /// <summary>
        /// Date limits from GetLimitList, bound to bindingSource1 and trimmed to dates from today
        /// onward under the same checkEdit10 rule as oDate.
        /// </summary>
        private List<TourDateLimit> oLimit;
        /// <summary>
        /// Packets of the loaded tour; DataYenile binds them to tourPacketBindingSource and uses
        /// their count to show or hide the new-row line of the packet-limit grid.
        /// </summary>
        private List<TourPacket> oselpacketList;
        /// <summary>
        /// Kind of tour-date operation the next update result belongs to: Iptal removes the row,
        /// Yeni takes the returned RecId, Duzeltme replaces the stored row.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Only its RecId is read here, to fetch the limit list, so it must be assigned before
        /// DataYenile or oClient_GetTourCompleted runs.
        /// </summary>
        private Tour oTour;
        /// <summary>
        /// Packet limits of the loaded tour, bound to tourDatePacketLimitBindingSource.
        /// </summary>
        private List<TourDatePacketLimit> opacketlimitlist;
        /// <summary>
        /// Region lock info for the date in EditDate, bound to tourRegionLockBindingSource and
        /// fetched again whenever that date is reloaded or removed.
        /// </summary>
        private List<TourRegionLock> trl = new List<TourRegionLock>();
        private List<TourDateLockInfo> orjtdi = new List<TourDateLockInfo>();
        private List<TourDateLockInfo> ooo = new List<TourDateLockInfo>();
        /// <summary>
        /// Tour date being worked on: DataYenile takes it from gridView3's focused row, and the
        /// update callback uses it to store a new RecId, replace an edited entry or reload lock
        /// info.
        /// </summary>
        private TourDate EditDate;
        private TourDate newDate;
        private TourDate orjinalTourDate;
        private TourDatePacketLimit newrowpacketlimit;
        private TourDatePacketLimit Editedpacketlimit;
        private TourDatePacketLimit orjinalpacketlimit;
        private bool esc = false;

        private GridControl gridControl5;
        /// <summary>
        /// Rows are Tour objects; editing any cell flags the focused tour as modified.
        /// </summary>
        private GridView gridView5;
        private GridColumn colAuthority;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private GridColumn colTourCode;
        private GridColumn colTourName;
        private GridColumn colTourType;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private GridColumn colTourType1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private GridColumn colRemark;
        private GridColumn colRecId1;
        private GridColumn colCode1;
        private GridColumn colCode2;
        private GridColumn colCode3;
        private GridColumn colRecordDate;
        private GridColumn colRecordUser;
        private GridColumn colUpdateDate;
        private GridColumn colUpdateUser;
        private GridColumn colCurrency3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridColumn colShoppingAge;
        private BindingSource tourBindingSource;
        private GridColumn colSaleDay;
        private GridColumn colSaleTime;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridControl gridControl1;
        /// <summary>
        /// Rows are TourDate objects, since DataYenile casts the focused row to TourDate; Escape
        /// closes the form only while this view has no column errors.
        /// </summary>
        private BandedGridView gridView3;
        private GridBand gridBand2;
        private BandedGridColumn colRecId;
        private BandedGridColumn colSubRegionId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BandedGridColumn colTourDate1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private BindingSource tourDatesBindingSource;
        private BindingSource subRegionBindingSource;
        private GridControl gridControl2;
        private BandedGridView bandedGridView1;
        private BandedGridColumn bandedGridColumn1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BandedGridColumn bandedGridColumn3;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private BindingSource bindingSource1;
        private BandedGridColumn colLimit;
        private GridControl gridControl3;
        private GridView gridView1;
        private GridColumn colLock;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn colRecI;
        private GridColumn colTransRegionId;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private GridView gridView2;
        private GridColumn colRegionCode;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private GridView gridView4;
        private BindingSource tourRegionLockBindingSource;
        private BindingSource regionBindingSource;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private LabelControl labelControl2;
        private DateEdit dateEdit2;
        private LabelControl labelControl1;
        private DateEdit dateEdit1;
        public SimpleButton simpleButton4;
        private GridControl gridControl4;
        private GridView gridView6;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private BindingSource TourDate2BindingSource;
        private GridColumn colTourId;
        private GridColumn colSubRegionId1;
        private GridColumn colAdult;
        private GridColumn colChild;
        private GridColumn colBaby;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private GridColumn gridColumn1;
        private GridColumn colCancelAdult;
        private GridColumn colCancelBaby;
        private GridColumn colCancelChild;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private SearchLookUpEdit searchLookUpEdit4;
        private GridView gridView14;
        private GridColumn gridColumn9;
        private GridColumn gridColumn11;
        private SimpleButton simpleButton6;
        private SearchLookUpEdit searchLookUpEdit1;
        private GridView gridView11;
        private GridColumn colGroupCode;
        private GridColumn colGroupName;
        private LabelControl labelControl8;
        private SimpleButton simpleButton5;
        private SearchLookUpEdit subRegionLookUpEdit;
        private GridView gridView9;
        private GridColumn colCode;
        private GridColumn gridColumn4;
        private SearchLookUpEdit tourLookUpEdit;
        private GridView searchLookUpEdit1View;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private LabelControl labelControl3;
        private BindingSource formGroupBindingSource;
        private GridColumn colTourDate11;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private GridControl gridControl6;
        private BindingSource tourDatePacketLimitBindingSource;
        /// <summary>
        /// Its new-item row is shown at the top only when the loaded tour has packets to choose
        /// from.
        /// </summary>
        private BandedGridView bandedGridView2;
        private BandedGridColumn colPacketLimitRecId;
        private BandedGridColumn colTourDatePacket;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private BandedGridColumn colLimitPacket;
        private BandedGridColumn colTourPacketId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private RepositoryItemLookUpEdit repPacket;
        private BindingSource tourPacketBindingSource;
        private RepositoryItemLookUpEdit repPacketAll;
        private BindingSource tourPacketBindingSource1;
        private GridBand gridBand3;
        private BindingSource tourDateBindingSource;
        private SimpleButton simpleButton7;
        private RepositoryItemGridLookUpEdit repPacketgl;
        private RepositoryItemLookUpEdit repSupplier;
        private BindingSource supplierBindingSource;
        private GridView gridView7;
        private GridColumn colSupplier;
        private GridColumn colPacket;
        private RepositoryItemGridLookUpEdit repPacketAllgl;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit3;
        private GridView gridView8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private GridView repositoryItemGridLookUpEdit3View;
        private GridColumn colSupplierId;
        private GridColumn colPacket1;
        private RepositoryItemDateEdit repositoryItemDateEdit3;
        private GridColumn colPersonBasedCalc;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private SimpleButton simpleButton8;
        private BandedGridColumn colLimit2;
        private LayoutControl layoutControl1;
        private PanelControl panelControl12;
        private PanelControl panelControl13;
        private PanelControl panelControl7;
        private PanelControl panelControl9;
        private PanelControl panelControl6;
        private PanelControl panelControl5;
        private PanelControl panelControl11;
        private PanelControl panelControl4;
        private PanelControl panelControl8;
        private PanelControl panelControl3;
        private PanelControl panelControl10;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem1;
        private SplitterItem splitterItem1;
        private SplitterItem splitterItem2;
        private SplitterItem splitterItem3;
        private SplitterItem splitterItem4;
        private SplitterItem splitterItem5;
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItem1;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PanelControl panelControl1;
        private SimpleButton simpleButton9;
        private SimpleButton simpleButton10;
        private LabelControl labelControl4;
        private TextEdit lmt1;
        private LabelControl labelControl5;
        private TextEdit lmt2;
        /// <summary>
        /// When unchecked, past tour dates and limits are filtered out every time oDate and oLimit
        /// are reloaded.
        /// </summary>
        private CheckEdit checkEdit10;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private GridBand gridBand1;
        private SimpleButton simpleButton11;
        private SimpleButton simpleButton12;
        private Bar bar1;
        private BarButtonItem barButtonItem2;
        private IContainer components = null;

        #region ### ### ### CLOSEEVENTS ### ### ###
        /// <summary>
        /// Closes the wait form and shows the localized server message on failure; a successful
        /// limit update needs no local refresh here.
        /// </summary>
        private void oClient_UpdateTourDateLimitCompleted(returnMessage e) {
            if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            if (e.ErrorType != eErrorTypes.EV_NO_ERROR) {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message));
            }
        }
        
        /// <summary>
        /// Applies a finished tour-date update to the local lists according to islem, after closing
        /// the wait form; on error only the localized message is shown and the lists stay as they
        /// were.
        /// </summary>
        private void oClient_UpdateTourDateCompleted(returnMessage e) {
            if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            if (e.ErrorType != eErrorTypes.EV_NO_ERROR) {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message));
            }
            else {
                // Position of the returned record in oDate, or -1 when it is not there, as for a
                // newly created date; only the Iptal and Duzeltme branches use it.
                int i = oDate.FindIndex(p => p.RecId == e.RecId);
                if (islem == islemTipi.Iptal) {
                    if (i >= 0) {
                        oDate.RemoveAt(i);
                        if (EditDate != null) {
                            // Lock info is fetched again for EditDate so the lock grid does not
                            // keep showing rows for the removed date.
                            trl = BelteTixMain.rClient.GetTourDatelockInfo(EditDate.RecId, Convert.ToInt32(EditDate.SubRegionId));
                            tourRegionLockBindingSource.DataSource = trl;
                        }
                    }
                    gridControl1.RefreshDataSource();
                    // Limits are refetched from the server rather than edited locally, then both
                    // lists get the same today-onward filter as in DataYenile.
                    oLimit = BelteTixMain.rClient.GetLimitList(oTour.RecId);
                    if (!this.checkEdit10.Checked) oLimit = oLimit.Where(p => p.TourDate >= DateTime.Today).ToList();
                    bindingSource1.DataSource = oLimit;
                    // Filtering builds a new list, so the binding source has to be given it again
                    // on the next line.
                    if (!this.checkEdit10.Checked) oDate = oDate.Where(p => p.TourDate1 >= DateTime.Today).ToList();
                    tourDatesBindingSource.DataSource = oDate;
                }
                if (islem == islemTipi.Yeni) {
                    // The RecId returned by the server is written onto the added row, so later
                    // results for it can be found by FindIndex.
                    EditDate.RecId = e.RecId;
                    oLimit = BelteTixMain.rClient.GetLimitList(oTour.RecId);
                    if (!this.checkEdit10.Checked) oLimit = oLimit.Where(p => p.TourDate >= DateTime.Today).ToList();
                    bindingSource1.DataSource = oLimit;
                    if (!this.checkEdit10.Checked) oDate = oDate.Where(p => p.TourDate1 >= DateTime.Today).ToList();
                    tourDatesBindingSource.DataSource = oDate;
                }
                if (islem == islemTipi.Duzeltme) {
                    if (i >= 0) {
                        // The stored entry is swapped for the edited object; nothing is rebound
                        // because oDate is still the same list instance.
                        oDate[i] = EditDate;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a full tour result: dates come from its TourDates, limits are refetched by
        /// oTour's RecId, and both are filtered and bound as in DataYenile. A null result changes
        /// nothing and leaves the wait form open.
        /// </summary>
        private void oClient_GetTourCompleted(Tour e) {
            if (e != null) {
                oLimit = BelteTixMain.rClient.GetLimitList(oTour.RecId);
                oDate = e.TourDates;
                if (!this.checkEdit10.Checked) oDate = oDate.Where(p => p.TourDate1 >= DateTime.Today).ToList();
                tourDatesBindingSource.DataSource = oDate;
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                if (!this.checkEdit10.Checked) oLimit = oLimit.Where(p => p.TourDate >= DateTime.Today).ToList();
                bindingSource1.DataSource = oLimit;
            }
        }
        #endregion ### ### ### END ### ### ###

        #region ### ### ### ### FORM ### ### ### ###

        /// <summary>
        /// Binds the lookup sources once: only tours whose Passive is not true are offered, while
        /// subregions, regions, suppliers and the full packet list from the server are bound as
        /// given.
        /// </summary>
        public TourManagement() {
            InitializeComponent();
            tourBindingSource.DataSource = BelteTixMain.tourList.Where(p=>p.Passive != true).ToList();
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            tourPacketBindingSource1.DataSource = BelteTixMain.rClient.getTourPacketListAll();
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
        }

        /// <summary>
        /// Reloads every list of the tour with the given RecId under a wait form: dates, packets,
        /// packet limits and limits are bound, then a distinct date list is built and lock info is
        /// loaded for the focused date. The wait form is shown only if not already visible and
        /// closed at the end.
        /// </summary>
        public void DataYenile(int tourRecID) {
            if (!BelteTixMain.Splash.IsSplashFormVisible) {
                BelteTixMain.Splash.ShowWaitForm();
            }
            Tour tt = BelteTixMain.rClient.GetTour(tourRecID);
            oDate = tt.TourDates;
            oselpacketList = tt.TourPackets;
            tourPacketBindingSource.DataSource = oselpacketList;
            opacketlimitlist = BelteTixMain.rClient.GetPacketLimitList(tourRecID);
            tourDatePacketLimitBindingSource.DataSource = opacketlimitlist;

            // With no packets there is nothing to assign a limit to, so the new-item row is
            // hidden; otherwise it sits at the top of the grid.
            if (oselpacketList.Count == 0) {
                this.bandedGridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            }
            else {
                this.bandedGridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            }
            // Fetched by oTour's RecId, not by the tourRecID argument, so both must name the same
            // tour for the grids to agree.
            oLimit = BelteTixMain.rClient.GetLimitList(oTour.RecId);
            
            if (!this.checkEdit10.Checked) oLimit = oLimit.Where(p => p.TourDate >= DateTime.Today).ToList();
            bindingSource1.DataSource = oLimit;
            // A date with no TourDate1 fails the lifted comparison against today and is dropped as
            // well.
            if (!this.checkEdit10.Checked) oDate = oDate.Where(p => p.TourDate1 >= DateTime.Today).ToList();
            tourDatesBindingSource.DataSource = oDate;
            
            // Grouping runs after filtering, so the distinct date list follows the same
            // checkEdit10 rule; for example three rows on one day in two subregions give a single
            // entry, and a null date gives none.
            var gro = oDate.GroupBy(cl => cl.TourDate1).ToList();
            List<TourDate> testlist = new List<TourDate>();
            foreach (var g in gro) {
                if (!g.Key.HasValue) continue;
                TourDate td = new TourDate();
                td.TourDate1 = g.Key.Value;
                testlist.Add(td);
            }
            tourDateBindingSource.DataSource = testlist;

            // Null when the grid has no rows, in which case the previously bound lock list stays
            // in place.
            EditDate = (TourDate)gridView3.GetFocusedRow();
            if (EditDate != null) {
                // A missing SubRegionId is sent as 0.
                trl = BelteTixMain.rClient.GetTourDatelockInfo(EditDate.RecId, Convert.ToInt32(EditDate.SubRegionId.GetValueOrDefault()));
                tourRegionLockBindingSource.DataSource = trl;
            }
            if (BelteTixMain.Splash.IsSplashFormVisible) {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Both date pickers start at today; saved settings of the five grids are restored, the
        /// default layout is registered before the saved one for this form's Name is applied, and
        /// captions are localized last.
        /// </summary>
        private void TourManagement_Load(object sender, EventArgs e) {
            dateEdit1.DateTime = DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;

            BelteTixMain.loadGrid(this.Name, gridControl1);
            BelteTixMain.loadGrid(this.Name, gridControl5);
            BelteTixMain.loadGrid(this.Name, gridControl3);
            BelteTixMain.loadGrid(this.Name, gridControl2);
            BelteTixMain.loadGrid(this.Name, gridControl4);

            BelteTixMain.AddDefaultLayout(layoutControl1, this.Name);
            BelteTixMain.loadlayout(Name, layoutControl1);
            FormExtensions.localize(this, false, this.Name);
        }

        /// <summary>
        /// Escape closes the form unless the tour-date view still reports column errors, so an
        /// invalid date cell keeps the form open.
        /// </summary>
        private void TourManagement_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                if (!gridView3.HasColumnErrors) {
                    Close();
                }
            }
        }

        /// <summary>
        /// Saves the same five grids that Load restores, plus the layout, under this form's Name so
        /// the next opening reads them back.
        /// </summary>
        private void TourManagement_FormClosing(object sender, FormClosingEventArgs e) {
            BelteTixMain.saveGrid(Name, gridControl1);
            BelteTixMain.saveGrid(Name, gridControl4);
            BelteTixMain.saveGrid(Name, gridControl5);
            BelteTixMain.saveGrid(Name, gridControl3);
            BelteTixMain.saveGrid(Name, gridControl2);
            BelteTixMain.savelayout(this.Name, layoutControl1);
        }
        #endregion ### ### ### ### END ### ### ### ###

        #region
        /// <summary>
        /// Rows already marked Added keep that state, so a new tour is still treated as new; any
        /// other edited tour becomes Modified.
        /// </summary>
        private void gridView5_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            Tour ts = (Tour)gridView5.GetFocusedRow();
            if (ts == null)
                return;
            else {
                if (!(ts.State == BelteTix.Data.State.Added))
                    ts.State = BelteTix.Data.State.Modified;
            }
        }
    }
}
#endregion
