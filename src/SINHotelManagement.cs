/*
 * Configures a DevExpress form for editing SIN hotel data by wiring its editors to shared data
 * held on BelteTixMain. The constructor binds bindingSource1 to the shared hotel list and fills
 * three language lookups from a fixed list. It then makes sure every coded form whose name starts
 * with "SIN" has at least one authority on the server, reloads the authority list, and gives each
 * authority lookup and two grid columns the slice of that list for its own form name. SetLookup
 * and InitGrid are the helpers that build those editors. The Load handler runs after the
 * constructor and finishes the setup: localization, the two grids, the layout control,
 * definitions, the star lookup and the enabled state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.WinExplorer;
using BelteTix.WebApiClient;
using DevExpress.XtraMap;

namespace BelteTix
{
    public partial class SINHotelManagement : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Public and reassigned on every InitGrid call, so it only ever refers to the editor built
        /// last. After the constructor that is the one for gridView2, because gridView1 is set up
        /// first; each earlier editor stays reachable through its grid's RepositoryItems.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditReports;
        private DevExpress.XtraLayout.LayoutControl layoutControl1hotelMax21;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private System.Windows.Forms.BindingSource SinhotelBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private System.Windows.Forms.BindingSource roomTypeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit websiteTextEdit;
        private System.Windows.Forms.BindingSource sINHotelGeneralInformationsBindingSource;
        private DevExpress.XtraEditors.TextEdit townTextEdit;
        private DevExpress.XtraEditors.TextEdit routeUrlTextEdit;
        private DevExpress.XtraEditors.TextEdit postalCodeTextEdit;
        private DevExpress.XtraEditors.TextEdit phoneTextEdit;
        private DevExpress.XtraEditors.TextEdit longitudeTextEdit;
        private DevExpress.XtraEditors.TextEdit latitudeTextEdit;
        private DevExpress.XtraEditors.TextEdit emailTextEdit;
        private DevExpress.XtraEditors.TextEdit countryTextEdit;
        private DevExpress.XtraEditors.TextEdit cityTextEdit;
        private DevExpress.XtraEditors.LookUpEdit authorityLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit facilityTypeIdLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.MemoEdit addressTextEdit;
        private DevExpress.XtraEditors.LookUpEdit authorityLookUpEdit1;
        private System.Windows.Forms.BindingSource sINHotelConditionsBindingSource;
        private DevExpress.XtraEditors.MemoEdit petsMemoEdit;
        private DevExpress.XtraEditors.MemoEdit childrensAndExtraBedMemoEdit;
        private DevExpress.XtraEditors.MemoEdit checkoutMemoEdit;
        private DevExpress.XtraEditors.MemoEdit checkinMemoEdit;
        private DevExpress.XtraEditors.MemoEdit canceledAndPrePaymentMemoEdit;
        private DevExpress.XtraEditors.MemoEdit acceptCreditCardsMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem5;
        private DevExpress.XtraEditors.TextEdit titleTextEdit;
        private System.Windows.Forms.BindingSource sINHotelBillingInformationsBindingSource;
        private DevExpress.XtraEditors.TextEdit taxOfficeTextEdit;
        private DevExpress.XtraEditors.TextEdit taxNumberTextEdit;
        private DevExpress.XtraEditors.LookUpEdit authorityLookUpEdit2;
        private DevExpress.XtraGrid.GridControl sINHotelFeaturesGridControl;
        private System.Windows.Forms.BindingSource sINHotelFeaturesBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSurcharge;
        private DevExpress.XtraGrid.Columns.GridColumn colFeatureId;
        private DevExpress.XtraEditors.LookUpEdit authorityLookUpEdit3;
        private System.Windows.Forms.BindingSource sINHotelDescriptionsBindingSource;
        private DevExpress.XtraEditors.MemoEdit generalMemoEdit;
        private DevExpress.XtraEditors.LookUpEdit languageCodeLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private System.Windows.Forms.BindingSource sINRoomTypeTranslationsBindingSource;
        private System.Windows.Forms.BindingSource sINRoomTypesBindingSource;
        private DevExpress.XtraEditors.MemoEdit bedSizeMemoEdit;
        private DevExpress.XtraEditors.MemoEdit roomSizeMemoEdit;
        private DevExpress.XtraEditors.LookUpEdit authorityLookUpEdit5;
        private DevExpress.XtraEditors.LookUpEdit languageCodeLookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit authorityLookUpEdit4;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.MemoEdit nameTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.SplitterItem splitterItem6;
        private DevExpress.XtraLayout.SplitterItem splitterItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraGrid.GridControl sINRoomTypeFeaturesGridControl;
        private System.Windows.Forms.BindingSource sINRoomTypeFeaturesBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private System.Windows.Forms.BindingSource sINPhotoesBindingSource;
        private System.Windows.Forms.BindingSource sINPhotoesBindingSource1Hotel;
        private DevExpress.XtraGrid.Columns.GridColumn colPath1;
        private System.Windows.Forms.BindingSource hotelRoomTypesBindingSource;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.LookUpEdit languageCodeTextEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit DeleteButton;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit deleteButtonRoom;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colResim;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraMap.MapControl mapControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraMap.ImageTilesLayer ımageTilesLayer1;
        private DevExpress.XtraMap.OpenStreetMapDataProvider openStreetMapDataProvider1;
        private DevExpress.XtraMap.VectorItemsLayer vectorItemsLayer1;
        private System.ComponentModel.IContainer components = null;

        public SINHotelManagement()
        {
            // Must run first: every control that the following lines configure is created here,
            // and touching them before this call would hit null fields.
            InitializeComponent();

            // The binding source uses the shared BelteTixMain.hotelList as its data source, not a
            // list owned by this form.
            bindingSource1.DataSource = BelteTixMain.hotelList;
            // Field initializers run before the constructor body, so sinlanguagesList is already
            // filled even though it is declared further down. The value column is hidden and the
            // display column shown, so picking "German - Germany" in the popup stores "de-DE" as
            // the edit value.
            SetLookup(languageCodeLookUpEdit, sinlanguagesList, "langcode", "remark", false, true);
            SetLookup(languageCodeLookUpEdit1, sinlanguagesList, "langcode", "remark", false, true);
            SetLookup(languageCodeTextEdit, sinlanguagesList, "langcode", "remark", false, true);
            // For each coded form name starting with "SIN", the loop seeds a default authority if
            // the server has none for it. Example: if the form "SINHotelFeature" has no entry in
            // AuthorityList, an Authority with Code and Remark "Genel" is sent for it. A form that
            // already has one or more entries is skipped, so repeated openings of this form do not
            // add duplicates.
            foreach (var oFormlar in BelteTixMain.kodluFormList.Where(p => p.FormAdi.StartsWith("SIN")))
            {
                // Compares FormName for exact equality against the cached AuthorityList, so the
                // check only sees authorities that were already in that list before this
                // constructor ran.
                if (BelteTixMain.AuthorityList.Where(cl => cl.FormName == oFormlar.FormAdi).Count() == 0)
                {
                    var authority = new Authority();
                    authority.Code = "Genel";
                    authority.FormName = oFormlar.FormAdi;
                    authority.Remark = "Genel";
                    // The record is marked Added before it is handed to UpdateAuthority. Each one
                    // is sent on its own call inside the loop, not gathered into a batch.
                    authority.State = BelteTix.Data.State.Added;
                    BelteTixMain.rClient.UpdateAuthority(authority);
                }
            }
            // The list is reloaded after the loop so that authorities seeded above are present
            // before any lookup below is filled from it. If this line ran before the loop, a newly
            // seeded form would show an empty authority lookup until the next time the form opens.
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();

            // Each authority editor gets only the entries whose FormName matches its section
            // exactly, with RecId stored and Remark shown. A form name that has no entries gives
            // an empty list, and the lookup then offers nothing to pick.
            SetLookup(authorityLookUpEdit, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINHotelGeneralInformation").ToList(), "RecId", "Remark", false, true);
            SetLookup(authorityLookUpEdit3, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINHotelDescription").ToList(), "RecId", "Remark", false, true);
            SetLookup(authorityLookUpEdit2, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINHotelBillingInformation").ToList(), "RecId", "Remark", false, true);
            // The two feature grids take their authority choices through InitGrid and not
            // SetLookup, because there the editor belongs to the "Authority" column of a grid view
            // rather than to a standalone control.
            InitGrid(gridView1, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINHotelFeature").ToList(), "RecId", "Remark", "Authority", "Authority", false, true);
            InitGrid(gridView2, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINRoomTypeFeature").ToList(), "RecId", "Remark", "Authority", "Authority", false, true);
            SetLookup(authorityLookUpEdit1, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINHotelCondition").ToList(), "RecId", "Remark", false, true);
            SetLookup(authorityLookUpEdit5, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINRoomTypeTranslation").ToList(), "RecId", "Remark", false, true);
            SetLookup(authorityLookUpEdit4, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINRoomType").ToList(), "RecId", "Remark", false, true);
        }
        /// <summary>
        /// Configures a SearchLookUpEdit, whose popup is a grid view, so its columns are GridColumn
        /// objects added to Properties.View. Value is the field that is stored, Display is the
        /// field that is shown; their defaults "Kodu" and "Adi" are field names that the data must
        /// contain.
        /// </summary>
        public void SetLookup(SearchLookUpEdit lookup, object data, string value = "Kodu", string Display = "Adi", bool ShowValueMember = true, bool ShowDisplayMember = true)
        {
            // Clearing first means a second call on the same editor replaces its columns instead
            // of appending another pair.
            lookup.Properties.View.Columns.Clear();
            lookup.Properties.DataSource = data;

            lookup.Properties.DisplayMember = Display;
            lookup.Properties.ValueMember = value;
            // Setting both the size and the minimum size to 400 by 500 keeps the popup at least
            // that big, so it opens no smaller than that and cannot be shrunk below it.
            lookup.Properties.PopupFormSize = new Size(400, 500);
            lookup.Properties.PopupFormMinSize = new Size(400, 500);
            DevExpress.XtraGrid.Columns.GridColumn col1 = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Visible = ShowValueMember,
                Caption = "Kodu",
                FieldName = value
            };
            DevExpress.XtraGrid.Columns.GridColumn col2 = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Visible = ShowDisplayMember,
                Caption = "Adı",
                FieldName = Display
            };
            lookup.Properties.View.Columns.Add(col1);
            lookup.Properties.View.Columns.Add(col2);
            // Width is set after the column is added, shrinking the value column to 1 so the
            // display column takes almost all of the popup width even when ShowValueMember is
            // true.
            col1.Width = 1;
        }
        /// <summary>
        /// The same setup for a plain LookUpEdit, whose popup columns are LookUpColumnInfo entries
        /// in Properties.Columns instead of grid columns. The constructor calls only this overload,
        /// for the language and authority editors; Load calls it for the star editor.
        /// </summary>
        public void SetLookup(LookUpEdit lookup, object data, string value = "Kodu", string Display = "Adi", bool ShowValueMember = true, bool ShowDisplayMember = true)
        {
            lookup.Properties.Columns.Clear();
            lookup.Properties.DataSource = data;

            lookup.Properties.DisplayMember = Display;
            lookup.Properties.ValueMember = value;
            lookup.Properties.PopupFormSize = new Size(400, 500);
            lookup.Properties.PopupFormMinSize = new Size(400, 500);
            LookUpColumnInfo col1 = new LookUpColumnInfo()
            {
                Visible = ShowValueMember,
                Caption = "Kodu",
                FieldName = value
            };
            LookUpColumnInfo col2 = new LookUpColumnInfo()
            {
                Visible = ShowDisplayMember,
                Caption = "Adı",
                FieldName = Display
            };
            lookup.Properties.Columns.Add(col1);
            lookup.Properties.Columns.Add(col2);
            col1.Width = 1;
        }
        /// <summary>
        /// Builds a lookup editor for one column of a grid view and attaches it. Example from the
        /// constructor: for gridView1 the "Authority" column gets a lookup over the
        /// "SINHotelFeature" authorities, storing RecId, showing Remark and captioned "Authority".
        /// ShowValueMember defaults to false here, the opposite of SetLookup's default.
        /// </summary>
        public void InitGrid(DevExpress.XtraGrid.Views.Grid.GridView mainView, object data, string valuemember, string displaymember, string filedname, string Caption, bool ShowValueMember = false, bool ShowDisplayMember = true)
        {
            mainView.DataController.AllowIEnumerableDetails = true;
            // A new editor is created for each call, so the grid views never share an editor; the
            // field keeps only the latest one.
            this.repositoryItemLookUpEditReports = new RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReports)).BeginInit();
            this.repositoryItemLookUpEditReports.DataSource = data;
            this.repositoryItemLookUpEditReports.DisplayMember = displaymember;
            this.repositoryItemLookUpEditReports.Name = "repositoryItemLookU";
            this.repositoryItemLookUpEditReports.ValueMember = valuemember;
            // An empty NullText makes a cell whose value is null show blank instead of the
            // editor's default null text.
            this.repositoryItemLookUpEditReports.NullText = "";
            LookUpColumnInfo col1 = new LookUpColumnInfo()
            {
                Visible = ShowValueMember,
                Caption = "Kodu",
                FieldName = valuemember
            };
            LookUpColumnInfo col2 = new LookUpColumnInfo()
            {
                Visible = ShowDisplayMember,
                Caption = "Adi",
                FieldName = displaymember
            };
            this.repositoryItemLookUpEditReports.Columns.Add(col1);
            this.repositoryItemLookUpEditReports.Columns.Add(col2);
            // Requires the view to already hold a column whose field name is filedname, for
            // example "Authority"; this method adds no column itself.
            mainView.Columns[filedname].ColumnEdit = repositoryItemLookUpEditReports;
            // An empty or null Caption leaves the column's existing caption unchanged.
            if (!string.IsNullOrEmpty(Caption))
            {
                mainView.Columns[filedname].Caption = Caption;
            }
            // Registering the editor in the grid control's RepositoryItems puts it in the
            // control's collection next to the column that uses it. It is added before EndInit
            // closes the BeginInit bracket opened above.
            mainView.GridControl.RepositoryItems.Add(this.repositoryItemLookUpEditReports);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReports)).EndInit();
        }
        /// <summary>
        /// Choices for the star lookup in Load: a value from 0 to 5 paired with that many
        /// asterisks, and "0" for zero. Example: value 3 shows as "* * *".
        /// </summary>
        List<star> starlist = new List<star>() {
            new star() {value=0,Star="0" },
            new star(){value=1,Star="*" },
            new star(){value=2,Star="* *" },
            new star(){value=3,Star="* * *" },
            new star(){value=4,Star="* * * *" },
            new star(){value=5,Star="* * * * *" }
        };
        /// <summary>
        /// Starts empty and is not filled anywhere in this constructor or in the Load handler.
        /// </summary>
        List<Hotel> SInHotel = new List<Hotel>();
        /// <summary>
        /// The fixed language choices for the three language lookups. langcode is the stored value
        /// and remark is the shown text; "az" carries no region part, unlike the other four.
        /// </summary>
        List<sinlanguages> sinlanguagesList = new List<sinlanguages>() {
            new sinlanguages() { langcode="en-US", remark="English - United States" },
            new sinlanguages() { langcode="tr-TR", remark="Turkish" },
            new sinlanguages() { langcode="de-DE", remark="German - Germany" },
            new sinlanguages() { langcode="ru-RU", remark="Russian - Russia" },
            new sinlanguages() { langcode="az", remark="Azerbaijani" }
        };

        bool IsOld = false;
        /// <summary>
        /// Runs after the constructor, so the authority lookups and grid editors are already in
        /// place. The form's Name is passed as the key to the BelteTixMain grid and layout calls.
        /// </summary>
        private void SINHotelManagement_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);


            // Both WinExplorer grid controls go through the same call with the same form name,
            // before the layout control is handled on the next lines.
            BelteTixMain.loadGrid(this.Name, gridControl1);
            BelteTixMain.loadGrid(this.Name, gridControl2);
            BelteTixMain.loadlayout(this.Name, layoutControl1hotelMax21);
            refreshdeffinations();



            // Unlike the language lookups, the star lookup shows its value column too, so the
            // popup lists both the number and the asterisks. Because SetLookup sets that column's
            // width to 1, the number column stays very narrow.
            SetLookup(lookUpEdit1, starlist, "value", "Star", true, true);
            // Runs last, after every lookup has its data source, so it acts on fully configured
            // editors.
            setenabled();
        }
        /// <summary>
        /// These three lists start empty and are not filled by the constructor or the Load handler.
        /// </summary>
        List<SINFacilityType> SINFacilityTypeList = new List<SINFacilityType>();
        List<SINFeature> SINFeatureList = new List<SINFeature>();
        List<SINFeatureCategory> SINFeatureCategoryList = new List<SINFeatureCategory>();
        /// <summary>
        /// Both counters start at int.MinValue, the lowest int value; neither is read or changed in
        /// the constructor or the Load handler.
        /// </summary>
        int Ids = int.MinValue;
        int iy = int.MinValue;
        /// <summary>
        /// Two separate image lists that both start empty, so items added to one never appear in
        /// the other.
        /// </summary>
        List<ImageObject> ImageObjectList = new List<ImageObject>();
        List<ImageObject> ImageObjectListRoom = new List<ImageObject>();
    }
}
