/*
 * Shows shop sales reports in a DevExpress pivot grid and several grids, with filter editors for
 * dates, tours, regions, hotels, guides and sale types. The constructor points the form's binding
 * sources at lists held on BelteTixMain, so the lookup editors read those list objects. Load sets
 * default dates, hides the sell-date filter, restores a per-user pivot layout from XML and binds
 * the pivot report list for the current category. Closing saves the layout of three grids, each
 * only when its view has a column named "Yet". Pressing Escape closes the form, which also runs
 * that save.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraMap;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class PivodGridReportShop : DevExpress.XtraEditors.XtraForm
    {       public List<TourType> tourTypes = BelteTixMain.tourTypeList;
        private PanelControl panelControl1;
        private DateEdit dateEdit4;
        private DateEdit dateEdit3;
        private DateEdit dateEdit2;
        private DateEdit dateEdit1;
        private SimpleButton simpleButton1;
        private GroupControl groupControl5;
        private GroupControl groupControl4;
        private GroupControl groupControl3;
        private GroupControl groupControl2;
        /// <summary>
        /// The pivot's Name is part of the layout file path built in Load, so renaming this control
        /// changes which XML file is restored.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl magazapivot;
        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Bound at design time; the constructor does not assign this source.
        /// </summary>
        private System.Windows.Forms.BindingSource shopReportBindingSource;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.BindingSource shopTimesReportBindingSource;
        /// <summary>
        /// Its layout is saved on closing together with gridView3's check for a "Yet" column.
        /// </summary>
        private GridControl gridControl1;
        private GridView gridView3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton3;
        private SearchLookUpEdit tourlookUpEdit1;
        private GridView gridView1;
        private GridColumn colTourCode;
        private GridColumn colTourName;
        private SearchLookUpEdit RegionlookUpEdit2;
        private GridView gridView2;
        private GridColumn colCode;
        private GridColumn colRemark;
        private LookUpEdit TurGrouplookUpEdit1;
        private LookUpEdit RegionGrouplookUpEdit4;
        private GroupControl groupControl6;
        private DateEdit SelldateEditEnd;
        private DateEdit SelldateEditbeg;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        /// <summary>
        /// Its layout is saved on closing only when gridView4 has a "Yet" column.
        /// </summary>
        private GridControl gridControl2;
        private GridView gridView4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        /// <summary>
        /// Its layout is saved on closing only when gridView5 has a "Yet" column.
        /// </summary>
        private GridControl gridControl3;
        private GridView gridView5;
        private SearchLookUpEdit searchLookUpEdit1;
        private GridView gridView6;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GroupControl groupControl1;
        private SimpleButton simpleButton2;
        private LookUpEdit MagazaGrouplookUpEdit1;
        private SearchLookUpEdit SatanRehbersearchLookUpEdit4;
        private GridView gridView9;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private LookUpEdit SatanGrouplookUpEdit3;
        private SimpleButton simpleButton7;
        private GroupControl groupControl9;
        private SearchLookUpEdit SefRehbersearchLookUpEdit3;
        private GridView gridView8;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private LookUpEdit SefGrouplookUpEdit2;
        private SimpleButton simpleButton6;
        private GroupControl groupControl8;
        private SearchLookUpEdit otelsearchLookUpEdit2;
        private GridView gridView7;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private LookUpEdit OtelGrouplookUpEdit1;
        private SimpleButton simpleButton5;
        private GroupControl groupControl7;
        /// <summary>
        /// This and the following binding sources get their data in the constructor, after
        /// InitializeComponent has created them.
        /// </summary>
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource shopBindingSource;
        private System.Windows.Forms.BindingSource OtelbindingSource1;
        private System.Windows.Forms.BindingSource RehberbindingSource1;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private System.Windows.Forms.BindingSource sellTypeBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource countryBindingSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource opTypeBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TurrepositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private System.Windows.Forms.BindingSource productBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RehberrepositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit DovizrepositoryItemLookUpEdit10;
        private BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;       
        private GridView repositoryItemGridLookUpEdit1View;
        private GridColumn colCode1;
        private GridColumn colRemark1;
        private GridColumn colUserCode;
        private BarEditItem barEditItem1;
        private PopupControlContainer popupControlContainer1;
        private System.Windows.Forms.Label label1;
        private SimpleButton simpleButton8;
        private TextEdit remarkTextEdit;
        private LabelControl labelControl3;
        private TextEdit codeTextEdit;
        private SimpleButton simpleButton9;
        private LabelControl labelControl4;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem8;
        private DevExpress.XtraPivotGrid.PivotGridField magaza;
        private DevExpress.XtraPivotGrid.PivotGridField magazabolge;
        private DevExpress.XtraPivotGrid.PivotGridField urun;
        private DevExpress.XtraPivotGrid.PivotGridField fieldulke;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTitler1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCG;
        private DevExpress.XtraPivotGrid.PivotGridField fieldrehber;
        private DevExpress.XtraPivotGrid.PivotGridField opr;
        private DevExpress.XtraPivotGrid.PivotGridField satbol;
        private DevExpress.XtraPivotGrid.PivotGridField tdoviz;
        private DevExpress.XtraPivotGrid.PivotGridField ayakdoviz;
        private DevExpress.XtraPivotGrid.PivotGridField turrehber;
        private DevExpress.XtraPivotGrid.PivotGridField toprehber;
        private DevExpress.XtraPivotGrid.PivotGridField urundoviz;
        private DevExpress.XtraPivotGrid.PivotGridField tdsub;
        private DevExpress.XtraPivotGrid.PivotGridField tdtur;
        private DevExpress.XtraPivotGrid.PivotGridField musadi;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopAdult1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopChild1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopInfant1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTourVehicleId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGroupCode1;
        private DevExpress.XtraPivotGrid.PivotGridField sattip;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerRemark1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldInShop1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRecId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldApproval1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldNeccessary1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopTime1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCancelDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopType1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTicketId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTsTur;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTourDate11;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFirstName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldLastName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTcNo1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPassNo1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPassSerialNo1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBirthDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProductAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAge1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAdult1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldChild1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBaby1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCancelAdult1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCancelChild1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCancelBaby1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSellAdult1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSellChild1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSellBaby1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCode11;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCode21;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCode31;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCollectAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDiscount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBonusAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDiscountPlus1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFree1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldLock1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldNetPrice1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPickUpTime1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTourPrice1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransferTime1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldVoucher1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRoom1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRemark1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSalesDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSerial1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShops1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSuppliers1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTicketNo1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopControl1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldControl1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTscAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDeliveryDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCollectDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTourPacketName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTourGuideName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTourGuideCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTDGuideName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTDGuideCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelGuideName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelGuideCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCGuideName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTdTourId;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelName1;
        private GroupControl groupControl10;
        private DateEdit dateEdit5;
        private DateEdit dateEdit6;
        private GroupControl groupControl11;
        /// <summary>
        /// A checked combo whose popup is opened and closed once in Load before its minimum popup
        /// size is set.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit TipilookUpEdit1;
        /// <summary>
        /// Filled in Load with the pivot reports whose Category equals the category field, as a
        /// materialised list.
        /// </summary>
        private BindingSource pivotReportBindingSource;
        /// <summary>
        /// Starts as an empty list, so it is not null before anything adds to it.
        /// </summary>
        private List<ShopCalcControl> ShopCalcControlList = new List<ShopCalcControl>();
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopSaleType;
        private DevExpress.XtraPivotGrid.PivotGridField TourType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldShopTeen;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTeen;
        /// <summary>
        /// Read once in Load to filter the pivot report list. A caller must set it before the form
        /// loads; changing it afterwards does not re-filter the bound list.
        /// </summary>
        public int? category = 101;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, then binds the lookup sources. The order matters: the binding
        /// sources are created in InitializeComponent, and touching them before it would throw a
        /// NullReferenceException.
        /// </summary>
        public PivodGridReportShop()
        {
            
            InitializeComponent();
            // Each DataSource is given the list object held on BelteTixMain. Editors bound here
            // show that list as it stands when the form is built.
            shopBindingSource.DataSource = BelteTixMain.ShopList;
            tourBindingSource.DataSource = BelteTixMain.tourList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            OtelbindingSource1.DataSource = BelteTixMain.hotelList;
            RehberbindingSource1.DataSource = BelteTixMain.guideList;
            sellTypeBindingSource.DataSource = BelteTixMain.SellTypeList;
            // The operation-type source reads BelteTixMain.OperasyonTipi; as with the others, only
            // the reference is assigned here.
            opTypeBindingSource.DataSource = BelteTixMain.OperasyonTipi;
            productBindingSource.DataSource = BelteTixMain.ProductList;
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
        }

        /// <summary>
        /// Runs once when the form is first shown. It sets the filter defaults, restores the saved
        /// pivot layout, and then binds the report list. Setting up the layout before binding means
        /// the restored fields are in place when data arrives.
        /// </summary>
        private void PivodGridReportShop_Load(object sender, EventArgs e)
        {
            string xmlPath = BelteTixMain.xmlPath + (BelteTixMain.bizimUser.UserName) + magazapivot.Name + ".xml";
            // Both dates start on today, so the first report covers a single day until the user
            // changes them.
            dateEdit1.DateTime = DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;
            // The sell-date group and both of its editors start hidden, so the sell-date range is
            // not shown on open.
            groupControl6.Visible = false;
            SelldateEditbeg.Visible = false;
            SelldateEditEnd.Visible = false;
            // Opening and immediately closing the popup makes the editor build its popup once. The
            // minimum size on the next line then applies to that popup.
            TipilookUpEdit1.ShowPopup();
            TipilookUpEdit1.ClosePopup();
            // The popup is kept at least 100 pixels wide and 200 pixels high.
            TipilookUpEdit1.Properties.PopupFormMinSize=new Size(100,200);
            // The empty catch lets a missing or unreadable layout file fall back to the designer
            // layout. No message is shown, and the rest of Load still runs.
            try
            {
                magazapivot.RestoreLayoutFromXml(xmlPath);
            }
            catch 
            {
            }
            // The full list comes from rClient and is filtered on the client side by category.
            // ToList gives the binding source a concrete list rather than a deferred query. The
            // call is outside the try block, so a failure here propagates out of Load.
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p=>p.Category==category).ToList();

        }

        /// <summary>
        /// Saves the layouts of three grids. Each save sits in its own try block so that a failure
        /// in one does not skip the others. Exceptions are swallowed, so closing is never blocked
        /// by a failed save.
        /// </summary>
        private void PivodGridReportShop_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the view has no column named "Yet", the lookup yields no column and reading
                // Name throws. The catch then skips the save for this grid.
                string controlcolumnname = gridView4.Columns["Yet"].Name;
                // Even when the column exists, an empty Name also skips the save.
                if (!string.IsNullOrEmpty(controlcolumnname))
                {                   
                    // Passes the form's Name along with the grid control; all three saves use the
                    // same form Name.
                    BelteTixMain.saveGrid(Name, gridControl2);
                }
            }
            catch 
            {

            }
            try
            {
                // Same check as above, applied to gridView5 before saving gridControl3.
                string controlcolumnname = gridView5.Columns["Yet"].Name;
                if (!string.IsNullOrEmpty(controlcolumnname))
                {
                    BelteTixMain.saveGrid(Name, gridControl3);
                }
            }
            catch
            {

            }
            try
            {
                // Same check as above, applied to gridView3 before saving gridControl1.
                string controlcolumnname = gridView3.Columns["Yet"].Name;
                if (!string.IsNullOrEmpty(controlcolumnname))
                {
                    BelteTixMain.saveGrid(Name, gridControl1);
                }
            }
            catch 
            {

            }          
        }

        /// <summary>
        /// Closes the form on Escape. Other keys are ignored here.
        /// </summary>
        private void PivodGridReportShop_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Close raises FormClosing, so closing with Escape also attempts the grid layout
                // saves.
                Close();
            }
        }

    

    }
}
