/*
 * Windows Forms editor for B2C site content: menu module groups with their items and photos,
 * slider modules and pages. On load, it fills lookup editors from reference lists held by
 * BelteTixMain and from this form's own fixed lists, and restores saved layouts and grid settings.
 * Clicking a navigation item highlights it, sets ActiveType, and reloads groups from the remote
 * client, showing only groups of that type. The focused group's items that are not marked Deleted
 * are bound to the second grid, and the second part of its PhotoPath is loaded into a picture box.
 * Layouts and grid settings are saved again when the form closes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraRichEdit;


namespace BelteTix
{
    public partial class B2CManagement : Form
    {
        /// <summary>
        /// Holds every group returned by the last fetch plus the rows added in the grid; the
        /// binding source only shows a filtered copy of it.
        /// </summary>
        List<B2CHotelModuleGroup> B2CHotelModuleGroupList = new List<B2CHotelModuleGroup>();
        List<B2CSliderModule> B2CSliderModuleList = new List<B2CSliderModule>();
        List<B2CPage> B2CPageList = new List<B2CPage>();

       

        /// <summary>
        /// Field initializers call the remote client while the form is being constructed, before
        /// InitializeComponent runs; only tours with IsActive true are kept.
        /// </summary>
        List<WebTour> webtourlist = BelteTixMain.rClient.GetWebTourList(0).Where(c => c.IsActive == true).ToList();


        /// <summary>
        /// The two calls differ only in their second argument, and each keeps only en-US rows; Load
        /// later fills missing Description1 values and binds Description as value and Description1
        /// as display text.
        /// </summary>
        List<WebTourDeffination> Categori = BelteTixMain.rClient.GetWebTourDeffination(0, 0).Where(c => c.LanguageCode == "en-US").ToList();
        List<WebTourDeffination> SubCategori = BelteTixMain.rClient.GetWebTourDeffination(0, 1).Where(c => c.LanguageCode == "en-US").ToList();



        /// <summary>
        /// Lookup data for the PlaceCategoryId columns of gridView1 and gridView3, ids 0 to 8;
        /// createcategorylist replaces it with a list that stops at id 6.
        /// </summary>
        List<placeCategory> placeCategoryList = new List<placeCategory>()
                                               {new placeCategory() { Id = 0, Remark = "Main Region"},
                                                new placeCategory() { Id = 1, Remark = "Region" },
                                                new placeCategory() { Id = 2, Remark = "SubRegion"},
                                                new placeCategory() { Id = 3, Remark = "Hotel" },
                                                new placeCategory() { Id = 4, Remark = "Country" },
                                                new placeCategory() { Id = 5, Remark = "HotelGroup"},
                                                new placeCategory() { Id = 6, Remark = "Menu Group"}
                                                , new placeCategory() { Id = 7, Remark = "Tour" },
                                                 new placeCategory() { Id = 8, Remark = "Tour Group"}

                                               };



        /// <summary>
        /// Bound in Load to repositoryItemLookUpEdit2 with Id as the stored value and Remark as the
        /// shown text.
        /// </summary>
        List<FixedPageObject> FixedPageObjectList = new List<FixedPageObject>()
                                               {
                                                new FixedPageObject() { Id = 1, Remark = "Contact"},
                                                new FixedPageObject() { Id = 2, Remark = "Login"}
                                                 ,new FixedPageObject() { Id = 3, Remark = "GeneralTerms"}
                                                  ,new FixedPageObject() { Id = 4, Remark = "BookingConditions"}


                                               };


        //Repositories

        public RepositoryItemLookUpEdit repositoryItemLookUpEditReports;
        /// <summary>
        /// Built in Load through createreposityies from the Categori and SubCategori lists.
        /// </summary>
        public RepositoryItemLookUpEdit RepoosityCategori;
        public RepositoryItemLookUpEdit RepoositySubCategori;

        /// <summary>
        /// Hotels are keyed by HotelCode and shown by name; tours use Code for both value and text.
        /// </summary>
        public RepositoryItemLookUpEdit RepoosityHotels;
        public RepositoryItemLookUpEdit RepoosityTours;

        /// <summary>
        /// Region lookups built in Load from BelteTixMain lists, each pairing a code member with a
        /// display member.
        /// </summary>
        public RepositoryItemLookUpEdit ReposityRegion;
        public RepositoryItemLookUpEdit RepositySubRegion;
        public RepositoryItemLookUpEdit ReposityMainRegion;
        public RepositoryItemLookUpEdit ReposityCountry;
        public RepositoryItemLookUpEdit ReposityHotelGroup;

        /// <summary>
        /// The four layout controls are restored in Load and saved in FormClosing, each keyed by
        /// this.Name.
        /// </summary>
        private LayoutControl layoutControl1x9xxx2;
        private LayoutControlGroup layoutControlGroup1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private LayoutControl layoutControl2535xxx3;
        private LayoutControlGroup layoutControlGroup2;
        private XtraTabPage xtraTabPage2;
        private NavBarControl navBarControl1;
        private NavBarGroup navBarGroup1;
        private NavBarItem navBarItem1;
        private NavBarItem navBarItem2;
        private NavBarItem navBarItem3;
        private NavBarItem navBarItem4;
        private LayoutControlItem layoutControlItem1;
        private SplitterItem splitterItem1;
        private LayoutControlItem layoutControlItem2;
        private BindingSource B2CHotelModuleGroupbindingSourceMenu;
        /// <summary>
        /// Grid for the module groups; its settings are restored and saved together with
        /// gridControl3551.
        /// </summary>
        private GridControl gridControl19891;
        private GridView gridView1;
        private GridColumn colRecId;
        private GridColumn colName;
        private GridColumn colLanguage;
        private GridColumn colPlaceId;
        private GridColumn colPlaceCategoryId;
        private GridColumn colCheckin;
        private GridColumn colCheckout;
        private GridColumn colPax;
        private GridColumn colChild;
        private GridColumn colChild1Age;
        private GridColumn colChild2Age;
        private GridColumn colChild3Age;
        private GridColumn colChild4Age;
        private GridColumn colChild5Age;
        private GridColumn colChild6Age;
        private GridColumn colRotationNumber;
        private GridColumn colPhotoPath;
        private GridColumn colParentId;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private SimpleButton simpleButton3;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControl layoutControl35661xxx4;
        private BindingSource b2CHotelModuleGroupItemBindingSource1;
        private LayoutControlGroup layoutControlGroup3;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton4;
        /// <summary>
        /// Grid for the items of the focused group, fed by b2CHotelModuleGroupItemBindingSource1.
        /// </summary>
        private GridControl gridControl3551;
        private GridView gridView3;
        private GridColumn gridColumn18;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private RepositoryItemButtonEdit repositoryItemButtonEdit5;
        private RepositoryItemButtonEdit repositoryItemButtonEdit6;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem2;
        private SplitterItem splitterItem2;
        private SimpleButton simpleButton2;
        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem8;
        private SplitterItem splitterItem3;
        private GridControl gridControl2;
        private GridView gridView2;
        private LayoutControlItem layoutControlItem4;
        private XtraTabPage xtraTabPage3;
        private NavBarItem navBarItem5;
        private BindingSource SliderModulebindingSource1;
        private GridColumn colRecId1;
        private GridColumn colName1;
        private GridColumn colPhotoPath1;
        private GridColumn colExternalUrl;
        private GridColumn colLanguage1;
        private GridColumn colRotationNumber1;
        private PictureEdit pictureEdit2;
        private LayoutControlItem layoutControlItem10;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private EmptySpaceItem emptySpaceItem3;
        private LayoutControlItem layoutControlItem5;
        private LayoutControl layoutControl499xxx5;
        private GridControl gridControl4233;
        private GridView gridView4;
        private SimpleButton simpleButton7;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem14;
        private EmptySpaceItem emptySpaceItem5;
        private BindingSource B2CPagebindingSource1;
        private GridColumn colRecId2;
        private GridColumn colTitle;
        private GridColumn colContentHtml;
        private GridColumn colRoutePath;
        private GridColumn colStablePageId;
        private GridColumn colDescription;
        private GridColumn colKeywords;
        private GridColumn colIsTitleShowOfMenu;
        private GridColumn colRotationNumber2;
        private GridColumn colParentId1;
        private GridColumn colLanguage2;
        private SimpleButton simpleButton8;
        private LayoutControlItem layoutControlItem16;
        private SimpleButton simpleButton10;
        private LayoutControlItem layoutControlItem19;
        private GridControl gridControl5;
        private GridView gridView5;
        private LayoutControlItem layoutControlItem18;
        private SplitterItem splitterItem7;
        private GridColumn col_select;
        private GridColumn colHotelId;
        private GridColumn colPlaceId1;
        private GridColumn colPlaceCategoryId1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private SimpleButton simpleButton9;
        private GridColumn colPhotoPath2;
        private LayoutControlItem layoutControlItem20;
        private PictureEdit pictureEdit3;
        private LayoutControlItem layoutControlItem21;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn colIsfooter;
        private GridColumn colIsHeader;
        private RichEditControl richEditControl1;
        private TabbedControlGroup tabbedControlGroup2;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem15;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup5;
        private SplitterItem splitterItem4;
        private SimpleButton simpleButton11;
        private LayoutControlItem layoutControlItem22;
        private GridColumn colIsFooter1;
        private GridColumn colIsHeader1;
        private NavBarGroup navBarGroup2;
        private NavBarItem navBarItem6;
        private NavBarItem navBarItem7;
        private NavBarItem navBarItem8;
        private GridColumn colIsActive;
        private EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// Designer component container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All field initializers, including the remote list fetches above, have run before
        /// InitializeComponent is reached.
        /// </summary>
        public B2CManagement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds every lookup editor, restores saved layouts and grids, hides the tab headers so
        /// pages change only through the navigation bar, and then binds the items of whichever
        /// group is focused.
        /// </summary>
        private void B2CManagement_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            // The fixed page lookup needs no server data, so it is wired first.
            repositoryItemLookUpEdit2.DataSource = FixedPageObjectList;
            repositoryItemLookUpEdit2.ValueMember = "Id";
            repositoryItemLookUpEdit2.DisplayMember = "Remark";


            RepoosityHotels = createreposityies(BelteTixMain.hotelList, "HotelCode", "HotelName");

            RepoosityTours = createreposityies(webtourlist, "Code", "Code");


            ReposityRegion = createreposityies(BelteTixMain.regionList, "RegionCode", "RegionName");
            RepositySubRegion = createreposityies(BelteTixMain.SubregionList, "Code", "Remark");

            ReposityMainRegion = createreposityies(BelteTixMain.MainregionList, "Code", "Remark");

            ReposityCountry = createreposityies(BelteTixMain.CountryList, "CountryCode", "CountryName");
            ReposityHotelGroup = createreposityies(BelteTixMain.HotelGroupList, "Code", "Remark");

            // Rows with an empty Description1 get Description copied into it, so the display
            // member of the category lookups always has text; the list elements themselves are
            // changed.
            Categori.Where(c => string.IsNullOrEmpty(c.Description1)).ToList().ForEach(g => g.Description1 = g.Description);
            SubCategori.Where(c => string.IsNullOrEmpty(c.Description1)).ToList().ForEach(g => g.Description1 = g.Description);

            RepoosityCategori = createreposityies(Categori, "Description", "Description1");
            RepoositySubCategori = createreposityies(SubCategori, "Description", "Description1");




            // Layouts must be restored after InitializeComponent has created the controls, which
            // the constructor has already done.
            BelteTixMain.loadlayout(this.Name, layoutControl1x9xxx2);
            BelteTixMain.loadlayout(this.Name, layoutControl2535xxx3);
            BelteTixMain.loadlayout(this.Name, layoutControl35661xxx4);
            BelteTixMain.loadlayout(this.Name, layoutControl499xxx5);


            BelteTixMain.loadGrid(this.Name, gridControl19891);
            BelteTixMain.loadGrid(this.Name, gridControl3551);


            // With headers hidden, the navigation handlers switch pages by setting
            // SelectedTabPageIndex.
            xtraTabControl1.ShowTabHeader = DefaultBoolean.False;



            // gridView1 is set up twice, once for its Language column and once for its
            // PlaceCategoryId column, each with its own data list.
            InitGrid(gridView1, sinlanguagesList, "langcode", "remark", "Language", "LanguageCode", false, true);
            InitGrid(gridView2, sinlanguagesList, "langcode", "remark", "Language", "LanguageCode", false, true);
            // For gridView5 the hotel lookup stores RecId in HotelId, unlike RepoosityHotels,
            // which uses HotelCode.
            InitGrid(gridView5, BelteTixMain.hotelList, "RecId", "HotelName", "HotelId", "Otel", false, true);
            InitGrid(gridView1, placeCategoryList, "Id", "Remark", "PlaceCategoryId", "Kategori", false, true);
            InitGrid(gridView3, placeCategoryList, "Id", "Remark", "PlaceCategoryId", "Kategori", false, true);




            // When no group is focused, for example because the grid is still empty at load,
            // nothing more is bound.
            var currentrow = (B2CHotelModuleGroup)gridView1.GetFocusedRow();

            if (currentrow == null) return;


            else
            {
                // Items marked Deleted stay in the group's collection but are left out of the
                // grid; ToList gives the binding source a new list, not the group's own
                // collection.
                b2CHotelModuleGroupItemBindingSource1.DataSource = currentrow.B2CHotelModuleGroupItem.Where(c => c.State != State.Deleted).ToList();
                // Cancelling first keeps an image still loading for an earlier row from appearing
                // after the picture is cleared.
                pictureEdit1.CancelLoadAsync();
                pictureEdit1.Image = null;
                if (!string.IsNullOrEmpty(currentrow.PhotoPath))
                {
                    // PhotoPath must contain a ';'; only the part after the first one is loaded,
                    // so "a;b" loads "b".
                    pictureEdit1.LoadAsync(currentrow.PhotoPath.Split(';')[1]);
                }

                // Forces the item grid to redraw from the new data source.
                gridControl3551.RefreshDataSource();

            }
        }







        int Ids = int.MinValue;

        /// <summary>
        /// Saves the same four layouts and two grids that Load restored, under the same form name
        /// key, so the next opening shows them again.
        /// </summary>
        private void B2CManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.savelayout(this.Name, layoutControl1x9xxx2);
            BelteTixMain.savelayout(this.Name, layoutControl2535xxx3);
            BelteTixMain.savelayout(this.Name, layoutControl35661xxx4);
            BelteTixMain.savelayout(this.Name, layoutControl499xxx5);

            BelteTixMain.saveGrid(this.Name, gridControl19891);
            BelteTixMain.saveGrid(this.Name, gridControl3551);

        }

        /// <summary>
        /// Resets all eight navigation items to black before marking the clicked one blue; in the
        /// other order the reset would undo the highlight.
        /// </summary>
        void setbaritemcolor(NavBarItem control)
        {
            navBarItem1.Appearance.ForeColor = Color.Black;
            navBarItem2.Appearance.ForeColor = Color.Black;
            navBarItem3.Appearance.ForeColor = Color.Black;
            navBarItem4.Appearance.ForeColor = Color.Black;
            navBarItem5.Appearance.ForeColor = Color.Black;
            navBarItem6.Appearance.ForeColor = Color.Black;
            navBarItem7.Appearance.ForeColor = Color.Black;
            navBarItem8.Appearance.ForeColor = Color.Black;
            
            control.Appearance.ForeColor = Color.Blue;

        }
        /// <summary>
        /// Selects which Type of group the menu grid shows; new rows get this value in
        /// gridView1_InitNewRow.
        /// </summary>
        B2Cmoduletype ActiveType = B2Cmoduletype.MenuModules;
        /// <summary>
        /// Resets the category lookups, shows the first tab, then fetches all groups again and
        /// shows only those whose Type equals ActiveType.
        /// </summary>
        private void navBarItem1_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
            setbaritemcolor(sender as NavBarItem);
            createcategorylist();
            xtraTabControl1.SelectedTabPageIndex = 0;

            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;


            ActiveType = B2Cmoduletype.MenuModules;


            // The wait form is shown only if it is not already visible, and it is closed after the
            // fetch, once the binding source has been refilled.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();


            // The full result is kept in B2CHotelModuleGroupList, while the binding source gets a
            // filtered copy; changing the filtered copy does not change the full list.
            B2CHotelModuleGroupList =BelteTixMain.rClient.GetB2CHotelModuleGroup(0);
            B2CHotelModuleGroupbindingSourceMenu.DataSource = B2CHotelModuleGroupList.Where(c=>c.Type == (int)ActiveType).ToList();

            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            // The same binding of the focused group's items as in Load, run again because the
            // grid's contents have been replaced.
            var currentrow = (B2CHotelModuleGroup)gridView1.GetFocusedRow();

            if (currentrow == null) return;
       
            else
            {
                b2CHotelModuleGroupItemBindingSource1.DataSource = currentrow.B2CHotelModuleGroupItem.Where(c => c.State != State.Deleted).ToList();
                pictureEdit1.CancelLoadAsync();
                pictureEdit1.Image = null;
                if (!string.IsNullOrEmpty(currentrow.PhotoPath))
                {
                    // As in Load, the image location is the part of PhotoPath after the first ';'.
                    pictureEdit1.LoadAsync(currentrow.PhotoPath.Split(';')[1]);
                }

                gridControl3551.RefreshDataSource();

            }


           



        }



        /// <summary>
        /// Declared after Load in the text, but field initializers run before the constructor, so
        /// the list is ready when Load passes it to InitGrid; langcode is stored and remark is
        /// shown.
        /// </summary>
        List<sinlanguages> sinlanguagesList = new List<sinlanguages>()
                                               {
                                                new sinlanguages() { langcode = "tr-TR", remark = "Turkish"},
                                                new sinlanguages() { langcode = "en-US", remark = "English - United States" },
                                                new sinlanguages() { langcode = "de-DE", remark = "German - Germany"},
                                                new sinlanguages() { langcode = "ru-RU", remark = "Russian - Russia" },
                                                new sinlanguages() { langcode = "az", remark = "Azerbaijani" }

                                               };

        /// <summary>
        /// Replaces placeCategoryList with ids 0 to 6, leaving out Tour and Tour Group, and points
        /// both PlaceCategoryId column editors at the new list.
        /// </summary>
        private void createcategorylist()
        {
            placeCategoryList = new List<placeCategory>()
                                               {new placeCategory() { Id = 0, Remark = "Main Region"},
                                                new placeCategory() { Id = 1, Remark = "Region" },
                                                new placeCategory() { Id = 2, Remark = "SubRegion"},
                                                new placeCategory() { Id = 3, Remark = "Hotel" },
                                                new placeCategory() { Id = 4, Remark = "Country" },
                                                new placeCategory() { Id = 5, Remark = "HotelGroup"},
                                                new placeCategory() { Id = 6, Remark = "Menu Group"}
                                               };


            ((RepositoryItemLookUpEdit)colPlaceCategoryId.ColumnEdit).DataSource = placeCategoryList;
            ((RepositoryItemLookUpEdit)colPlaceCategoryId1.ColumnEdit).DataSource = placeCategoryList;


            // Called after the lookups are rebound, so the grids are shown with the new category
            // list.
            setvisiblegrid(true);

        }

        private void navBarControl1_Click(object sender, EventArgs e)
        {


        }


        int guid = 515454;
        int SliderType = 1;
        int next = 0;
        int back = 0;
        int t = int.MinValue;

        /// <summary>
        /// Fills defaults into the row object the grid reports as focused while the new row is
        /// being created, then records it in the full group list.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {

            // When no focused row object is available, no defaults are set and nothing is added to
            // B2CHotelModuleGroupList.
            B2CHotelModuleGroup B2CHotelModuleGroupbeInsert =(B2CHotelModuleGroup) gridView1.GetFocusedRow();
            if (B2CHotelModuleGroupbeInsert!=null)
            {
                // A new group starts with an empty item list, so the item binding in the click
                // handler and in Load finds an empty list rather than null.
                B2CHotelModuleGroupbeInsert.B2CHotelModuleGroupItem = new List<B2CHotelModuleGroupItem>();
                // Stamping ActiveType makes the new row match the Type filter used when the
                // binding source is filled.
                B2CHotelModuleGroupbeInsert.Type = (int)ActiveType;
                // State Added with RecId 0 marks a record that has no server id yet.
                B2CHotelModuleGroupbeInsert.State = State.Added;
                B2CHotelModuleGroupbeInsert.RecId = 0;
                B2CHotelModuleGroupbeInsert.Child = 0;
                // Each of the six child age slots starts at -1, matching Child = 0.
                B2CHotelModuleGroupbeInsert.Child1Age = -1;
                B2CHotelModuleGroupbeInsert.Child2Age = -1;
                B2CHotelModuleGroupbeInsert.Child3Age = -1;
                B2CHotelModuleGroupbeInsert.Child4Age = -1;
                B2CHotelModuleGroupbeInsert.Child5Age = -1;
                B2CHotelModuleGroupbeInsert.Child6Age = -1;
                B2CHotelModuleGroupbeInsert.Language = "en-US";
                B2CHotelModuleGroupbeInsert.Pax = 0;


                B2CHotelModuleGroupbeInsert.IsFooter = false;
                B2CHotelModuleGroupbeInsert.IsHeader = false;
                // New groups start inactive and in neither the header nor the footer.
                B2CHotelModuleGroupbeInsert.IsActive = false;


                // Adding to the full list keeps the new row in the data that the next navigation
                // click would otherwise replace; the binding source's filtered copy is a different
                // list.
                B2CHotelModuleGroupList.Add(B2CHotelModuleGroupbeInsert);

            }

         
        }
    }
}
