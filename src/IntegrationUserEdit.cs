/*
 * A dialog edits one integration user record and the lists of operators, shops, tours and hotels
 * it is allowed to use. The constructor turns the lists held on BelteTixMain, plus the users and
 * shops fetched through rClient, into OperatorView rows with a Check flag and binds them to the
 * grids. Show(islem, recId) either builds a new IntegrationUser with defaults, or loads an
 * existing one and ticks the rows whose RecId appears in its permission collections. It then binds
 * the record and opens the form modally. From then on, any property change on the record marks its
 * State as Modified.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class IntegrationUserEdit : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// One row per operator, built in the constructor and bound to operatorViewBindingSource.
        /// Show sets Check on the rows the loaded user already has operator permissions for.
        /// </summary>
        List<OperatorView> oView = new List<OperatorView>();
        /// <summary>
        /// Filled with the same values as oView but with its own OperatorView instances, so ticking
        /// a row in one list never changes the other.
        /// </summary>
        List<OperatorView> haricView = new List<OperatorView>();
        List<OperatorView> usedOperator = new List<OperatorView>();
        /// <summary>
        /// One row per market. RecId and MarketId both hold the market's RecId.
        /// </summary>
        List<OperatorView> marketView = new List<OperatorView>();
        /// <summary>
        /// One row per operator price group, with RecId and GroupId both set to the group's RecId.
        /// Bound to bindingSource3 so grid lookups can show group codes.
        /// </summary>
        List<OperatorView> operatorGroupView = new List<OperatorView>();

        /// <summary>
        /// Stays empty for a new user. In edit mode Show copies the loaded user's service configs
        /// into it. It is a separate list, so rows later added to or removed from
        /// oUser.IntegrationServiceConfigs do not change its membership.
        /// </summary>
        List<BelteTix.Data.IntegrationServiceConfig> ServiceAddress = new List<BelteTix.Data.IntegrationServiceConfig>();

        /// <summary>
        /// One row per shop, with Remark holding the shop name; Show ticks the shops the user
        /// already has permissions for.
        /// </summary>
        List<OperatorView> shopView = new List<OperatorView>();
        /// <summary>
        /// One row per supplier from BelteTixMain.supplierList, which serve as the tour entries;
        /// ticked in Show against the user's tour permissions.
        /// </summary>
        List<OperatorView> tourView = new List<OperatorView>();
        /// <summary>
        /// One row per hotel, with Remark holding the hotel name; ticked in Show against the user's
        /// hotel permissions.
        /// </summary>
        List<OperatorView> hotelView = new List<OperatorView>();

        /// <summary>
        /// Mode passed to Show; it decides whether a new record is created or an existing one is
        /// loaded by RecId.
        /// </summary>
        islemTipi islem;
        /// <summary>
        /// The record being edited. It is null until Show runs, so the bindings to it are only set
        /// up there.
        /// </summary>
        BelteTix.Data.IntegrationUser oUser;

        /// <summary>
        /// This field and the ones that follow are controls and binding sources that
        /// InitializeComponent creates and lays out; the code below only assigns DataSource on some
        /// of them.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private System.Windows.Forms.BindingSource ıntegrationUserBindingSource;
        private System.Windows.Forms.BindingSource userBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colUserCode;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private System.Windows.Forms.BindingSource operatorViewBindingSource;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId4;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPassword;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource ıntegrationServiceConfigsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorId;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraGrid.Columns.GridColumn colConfig;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource valueObjectBaseBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colConfigType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.MemoEdit textEdit8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource shopViewbindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private System.Windows.Forms.BindingSource HotelViewBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private DevExpress.XtraEditors.CheckEdit checkEdit17;
        private System.Windows.Forms.BindingSource tourViewbindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit18;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraEditors.CheckEdit checkEdit19;
        private DevExpress.XtraEditors.CheckEdit checkEdit20;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.CheckEdit checkEdit21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        /// <summary>
        /// Designer component container; it holds the non-visual components created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds every lookup and checkbox list before Show is called, so Show can tick rows in
        /// lists that are already filled.
        /// </summary>
        public IntegrationUserEdit()
        {
            // Must run first: the binding sources assigned below are created here, and they would
            // be null before this call.
            InitializeComponent();
            // The user list is fetched through rClient each time the form is constructed, not
            // taken from a cached list.
            userBindingSource.DataSource = BelteTixMain.rClient.GetUserlist();
            marketBindingSource.DataSource = BelteTixMain.MarketList;

            // Replaces the Languaged value of each entry in BelteTixMain.kodluFormList with the
            // result of kelimeKontrol for this form's Name, passing false. This changes the shared
            // entries themselves.
            BelteTixMain.kodluFormList.ForEach(p => p.Languaged = BelteTixMain.kelimeKontrol(Name, p.Languaged, false));

            // Each operator produces two independent rows, one in oView and one in haricView.
            foreach (var item in BelteTixMain.operatorList)
            {
                // GetValueOrDefault turns a missing MarketId or OperatorGroupId into 0. For
                // example, an operator with no market and group 4 gets a row with MarketId 0 and
                // GroupId 4.
                oView.Add(new OperatorView
                {
                    Check = false
                    ,
                    Code = item.OperatorCode
                    ,
                    RecId = item.RecId
                    ,
                    MarketId = item.MarketId.GetValueOrDefault()
                    ,
                    GroupId = item.OperatorGroupId.GetValueOrDefault()
                });
                // A new object rather than the oView row, so the two lists keep separate Check
                // flags.
                haricView.Add(new OperatorView
                {
                    Check = false
                    ,
                    Code = item.OperatorCode
                    ,
                    RecId = item.RecId
                    ,
                    MarketId = item.MarketId.GetValueOrDefault()
                    ,
                    GroupId = item.OperatorGroupId.GetValueOrDefault()
                });
            }

            // For example, a market with RecId 5 and Code "X" becomes a row with RecId 5, MarketId
            // 5 and Code "X", and Check false.
            BelteTixMain.MarketList.ForEach(r => marketView.Add(new OperatorView { Check = false, Code = r.Code, MarketId = r.RecId, RecId = r.RecId }));
            // GroupId mirrors RecId, so a group with RecId 2 yields RecId 2 and GroupId 2. Check
            // is left at its default.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView { RecId = r.RecId, Code = r.Code, GroupId = r.RecId }));
            // The operator grid binds to the view rows, so ticking a box changes
            // OperatorView.Check and not the operator objects.
            operatorViewBindingSource.DataSource = oView;
            // Binds the raw operator list rather than view rows, for use where operator objects
            // themselves are needed, such as lookups.
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            bindingSource3.DataSource = operatorGroupView;
            // Shops are fetched through rClient at construction time. The other lists come from
            // BelteTixMain.
            List<Shop> shopList = BelteTixMain.rClient.GetShoplist();
            foreach (var item1 in shopList)
            {
                // Code carries the shop code and Remark the shop name, so the grid can show both.
                shopView.Add(new OperatorView
                {
                    Check = false,
                    Code = item1.ShopCode,
                    RecId = item1.RecId,
                    Remark = item1.ShopName
                });
            }
            shopViewbindingSource.DataSource = shopView;

            // Hotel rows follow the same pattern as shops, built from BelteTixMain.hotelList.
            foreach (var item1 in BelteTixMain.hotelList)
            {
                hotelView.Add(new OperatorView
                {
                    Check = false,
                    Code = item1.HotelCode,
                    RecId = item1.RecId,
                    Remark = item1.HotelName
                });
            }

            // Suppliers fill the tour list, using SuplierCode as Code and Title1 as Remark.
            List<BelteTix.Data.Supplier> tourList = BelteTixMain.supplierList;
            foreach (var item1 in tourList)
            {
                tourView.Add(new OperatorView
                {
                    Check = false,
                    Code = item1.SuplierCode,
                    RecId = item1.RecId,
                    Remark = item1.Title1
                });
            }
            // The tour and hotel binding sources are assigned only after their lists are complete.
            tourViewbindingSource.DataSource = tourView;
            HotelViewBindingSource.DataSource = hotelView;
        }

        /// <summary>
        /// Pressing Escape closes the dialog without any extra handling, so unsaved edits in oUser
        /// are not written anywhere by this method.
        /// </summary>
        private void IntegrationUserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        /// <summary>
        /// Prepares oUser according to iIslem and shows the form modally. The call returns only
        /// after the dialog closes. recId is used only when iIslem is not Yeni.
        /// </summary>
        public void Show(islemTipi iIslem, int recId)
        {
            islem = iIslem;
            // A new record gets defaults here: State Added, an empty operator permission list,
            // IntegrationType 1, IsActive true and a fresh GUID string as UniqueId.
            if (islem == islemTipi.Yeni)
            {
                oUser = new BelteTix.Data.IntegrationUser();
                oUser.State = BelteTix.Data.State.Added;
                // Starts with an empty list rather than null, so code that reads or adds operator
                // permissions on a new user has a list to work with.
                oUser.IntegrationOperatorPermissions = new List<BelteTix.Data.IntegrationOperatorPermission>();
                oUser.IntegrationType = 1;
                oUser.IsActive = true;
                oUser.UniqueId = System.Guid.NewGuid().ToString();
            }
            else
            {
                // Loads the stored user by RecId through rClient. None of the view rows are ticked
                // until the lines below run.
                oUser = BelteTixMain.rClient.GetIntegrationUser(recId);
                // Ticks each operator row whose RecId is among the user's permission OperatorIds.
                // For example, permissions for operators 3 and 7 tick only the rows with RecId 3
                // and 7. OperatorId.Value requires each permission to have an OperatorId; a null
                // one makes .Value throw. ToList is needed because ForEach is a List method.
                oView.Where(r => oUser.IntegrationOperatorPermissions.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                // Same matching for shops; every shop permission needs a ShopId, since .Value is
                // read.
                shopView.Where(r => oUser.IntegrationShopPermissions.Select(rs => rs.ShopId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                // Same matching for tours against TourId, which must also have a value on each
                // permission.
                tourView.Where(r => oUser.IntegrationTourPermissions.Select(rs => rs.TourId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                // HotelId is compared without .Value, unlike the other three permission kinds.
                hotelView.Where(r => oUser.IntegrationHotelPermissions.Select(rs => rs.HotelId).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                // Copies the loaded service configs into ServiceAddress, which keeps their
                // membership as it was at load.
                ServiceAddress.AddRange(oUser.IntegrationServiceConfigs);
            }

            // Attached after the defaults and permission ticks above, so those assignments do not
            // raise the handler.
            oUser.PropertyChanged += oUser_PropertyChanged;
            // Only a loaded record without a UniqueId reaches this assignment, because new records
            // got one above. Since the handler is already attached, this assignment marks the
            // record Modified if the setter raises PropertyChanged.
            if (string.IsNullOrEmpty(oUser.UniqueId)) oUser.UniqueId = System.Guid.NewGuid().ToString();

            // The editors bound through this source read and write oUser directly.
            ıntegrationUserBindingSource.DataSource = oUser;
            // The service config grid edits the user's own collection, not ServiceAddress.
            ıntegrationServiceConfigsBindingSource.DataSource = oUser.IntegrationServiceConfigs;

            ///IntegrationType
            List<ValueObjectBase> voList = new List<ValueObjectBase>()
            {
                     new ValueObjectBase{Name=CustomerIntegrationType.Ati.ToString()}
                    ,new ValueObjectBase{Name=CustomerIntegrationType.Dilekun.ToString()}
                    ,new ValueObjectBase{Name=CustomerIntegrationType.Nebim.ToString()}
                    ,new ValueObjectBase{ Name=CustomerIntegrationType.Opak2000.ToString()}
                    ,new ValueObjectBase{Name=CustomerIntegrationType.Default.ToString()}
                    ,new ValueObjectBase{Name=CustomerIntegrationType.Omsan.ToString()}
                    ,new ValueObjectBase{Name=CustomerIntegrationType.LogSoft.ToString()}
                    ,new ValueObjectBase{Name=CustomerIntegrationType.SentAzure.ToString()}
            };

            // Call types carry explicit Ids, 1 for Price and 2 for Ticket. A lookup bound to this
            // list can store the Id while showing the Name.
            List<ValueObjectBase> callTypeList = new List<ValueObjectBase>()
            {
                  new ValueObjectBase{Name="Price", Id=1}
                ,new ValueObjectBase{Name="Ticket", Id=2}   

            };

            // The integration type entries carry only a Name, taken from the enum member's
            // ToString, eight entries in all, and have no Id.
            valueObjectBaseBindingSource.DataSource = voList;
            bindingSource1.DataSource = callTypeList;
            // Modal: the form blocks until it closes, so everything Show set up stays bound for
            // the whole editing session.
            this.ShowDialog();
        }

        /// <summary>
        /// Any property change raised by oUser after Show subscribes sets its State to Modified,
        /// whatever the State was before.
        /// </summary>
        private void oUser_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            oUser.State = BelteTix.Data.State.Modified;
        }
    }

}
