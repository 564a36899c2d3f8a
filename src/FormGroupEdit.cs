/*
 * Lets the user edit form group records for one selected form name and keeps track of which rows
 * need saving. The constructor points every lookup binding source at the shared lists on
 * BelteTixMain. Edits in gridView1 mark the FormGroup objects New or Modified. The update callback
 * closes any wait form, reports errors, and otherwise reloads FormGroupList for the value chosen
 * in listBoxControl1 and rebinds it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix
{
    public partial class FormGroupEdit : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private BindingSource kodluFormlarBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private BindingSource formGroupBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colFormName;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private BindingSource formGroupDetailsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit turlookupedit;
        private BindingSource tourBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BindingSource tanimlarBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn colFormId;
        private DevExpress.XtraGrid.Columns.GridColumn colSec;
        /// <summary>
        /// Holds the FormGroup objects behind formGroupBindingSource; the update callback replaces
        /// it with a freshly fetched list rather than changing it in place.
        /// </summary>
        private List<FormGroup> FormGroupList = new List<FormGroup>();
        private PanelControl panelControl1;
        private SimpleButton simpleButton1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private PanelControl panelControl2;
        private SimpleButton simpleButton2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit operatorLookup;
        private BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit otelLookup;
        private BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TurTipiLookup;
        private BindingSource tourTypeBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit AracLookup;
        private BindingSource vehicleBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit esnaflookup;
        private BindingSource supplierBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mazagalookup;
        private BindingSource shopBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rehberlookup;
        private BindingSource guideBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit bolgelookup;
        private BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit transbolgelookup;
        private BindingSource regionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colFormId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TURADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit OTELADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit OPERATORADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ARACADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit MAGAZAADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit REHBERADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit BOLGEADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ESNAFADILOOKUP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TRANSADILOOKUP;
        private DevExpress.XtraGrid.Columns.GridColumn colShowWeb;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit guzergah;
        private BindingSource routePlanningBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit GUZERGAHADILOOKUP;
        private SimpleButton simpleButton3;
        private PopupContainerControl popupContainerControl1;
        private TextEdit NametextEdit2;
        private TextEdit CodetextEdit1;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton4;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private ProgressBarControl progressBarControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colWebView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private List<tanimlar> tanimlarlist = new List<tanimlar>();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Builds the designer controls, then points each lookup binding source at the shared lists
        /// held on BelteTixMain, so every lookup column in the grids sees the same data the rest of
        /// the program uses.
        /// </summary>
        public FormGroupEdit()
        {
            // Has to run before the assignments below, because it creates the binding sources they
            // set; assigning first would use fields that are still null.
            InitializeComponent();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            tourTypeBindingSource.DataSource = BelteTixMain.tourTypeList;
            tourBindingSource.DataSource = BelteTixMain.tourList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            shopBindingSource.DataSource = BelteTixMain.ShopList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
        }
       
        /// <summary>
        /// Runs when an update of form groups finishes. It closes the wait form, then either
        /// reports the error or reloads the grid from the server.
        /// </summary>
        private void rClient_UpdateFormGroupCompleted(BelteTix.Framework.returnMessage e)
        {
            // The check keeps CloseWaitForm from being called when no splash is showing, for
            // example when the update was started without one.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // Any error type other than none shows the message and stops here, so the grid keeps
            // showing the current list with its edits and their New or Modified states.
            if (e.ErrorType != BelteTix.Framework.returnMessage.ErrorTypes.none)
            {
                MessageBox.Show(e.Message);
                return;
            }
            
            // The form name comes from the list box selection, and a null selection becomes an
            // empty string before ToString. It goes to kelimeKontrol together with this form's
            // Name and true, and that result chooses which groups GetFormGroupList returns.
            FormGroupList = BelteTixMain.rClient.GetFormGroupList(BelteTixMain.kelimeKontrol(this.Name, (listBoxControl1.SelectedValue ?? "").ToString(), true));
            // Setting a new DataSource rebinds the grid to the reloaded list, and the replaced
            // list's objects and their states are no longer shown.
            this.formGroupBindingSource.DataSource = FormGroupList;
            

        }

        /// <summary>
        /// Fetches the FormGroup with the given RecId through BelteTixMain.rClient.GetFormGroupId
        /// and keeps it in the local variable XX.
        /// </summary>
        public void guncelle(int RecId)
        {
            FormGroup XX = BelteTixMain.rClient.GetFormGroupId(RecId);
        }

        /// <summary>
        /// Marks the focused group as changed after a cell edit, so later code can tell edited rows
        /// from untouched ones by their State.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // On an empty view there is no focused data row, so the cast below is skipped.
            if (gridView1.RowCount > 0)
            {
                FormGroup FormGroupx = (FormGroup)gridView1.GetFocusedRow();
                
                // The null check covers a focused row handle that has no data object behind it,
                // where GetFocusedRow gives null.
                if (FormGroupx != null)
                {
                    // A row already marked New keeps that mark, so a group added in this session
                    // is not relabeled Modified. For example, a New row whose name is edited stays
                    // New, while a row in any other state becomes Modified.
                    if (FormGroupx.State != State.New)
                        FormGroupx.State = State.Modified;
                }
                
            }

        }

        private void gridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Stamps a row that the grid has just added, so it is marked as new and belongs to the
        /// form currently chosen in the list box.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // While InitNewRow runs, the focused row is the new row, so this cast reaches the
            // freshly created FormGroup.
            FormGroup FormGroupx = (FormGroup)gridView1.GetFocusedRow();
            if (FormGroupx != null)
            {
               
                FormGroupx.State = State.New;

                // The same null-to-empty-string rule used when the list is reloaded applies here,
                // so a new row gets the form name that the reload filters on. With no selection,
                // the name is an empty string.
                FormGroupx.FormName = (listBoxControl1.SelectedValue ?? "").ToString();
            }
        }
    }
}
