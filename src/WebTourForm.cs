/*
 * Maintains web tours in a master grid, with child grids for the focused tour's conditions-of-use,
 * program, meeting-point and tab definitions and its photos. The child grids get filtered copies
 * of two master lists. Data is fetched from the service in datayenile once the form is shown. Grid
 * edits set each row's State: InitNewRow marks new tours New and CellValueChanged marks edited
 * ones Modified. The save button sends every tour, then every definition, whose State is not
 * Unchanged, one call per row, and stops at the first error. Grid and layout settings are restored
 * on Load and written back on closing, both keyed by the form's Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using System.Security.Cryptography;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraMap;
using DevExpress.XtraEditors.Repository;
using System.Web.Services;


namespace BelteTix
{
    public partial class WebTourForm : XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl13223;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControl124;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.BindingSource webTourBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTourTime;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.MemoEdit memoEdit3;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.BindingSource webTourDeffinationRemarkBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageCode;
        private DevExpress.XtraGrid.Columns.GridColumn colLongitude;
        private DevExpress.XtraGrid.Columns.GridColumn colLatitude;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser1;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive1;
        private System.Windows.Forms.BindingSource webTourDeffinationProgramBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser2;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraGrid.GridControl gridControl4bbb;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private System.Windows.Forms.BindingSource webTourPhotoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId3;
        private DevExpress.XtraGrid.Columns.GridColumn colUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem5;
        private DevExpress.XtraLayout.SplitterItem splitterItem6;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colLatitude1;
        private DevExpress.XtraGrid.Columns.GridColumn colLongitude1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.SplitterItem splitterItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Receives the focused tour's MeetingPoint definitions in datayenile and is committed with
        /// the other definition sources before a save.
        /// </summary>
        private System.Windows.Forms.BindingSource webTourDeffinationLocationBindingSource;
        private DevExpress.XtraMap.MapControl mapControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colParentId;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.SplitterItem splitterItem8;
        private DevExpress.XtraEditors.MemoEdit memoEdit5;
        private DevExpress.XtraEditors.MemoEdit memoEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.SplitterItem splitterItem9;
        private DevExpress.XtraLayout.SplitterItem splitterItem10;
        /// <summary>
        /// Receives the focused tour's Tab-type definitions in datayenile and is committed with the
        /// other definition sources before a save.
        /// </summary>
        private System.Windows.Forms.BindingSource tabbinding;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraMap.ImageTilesLayer ımageTilesLayer1;
        private DevExpress.XtraMap.OpenStreetMapDataProvider openStreetMapDataProvider1;
        private DevExpress.XtraMap.VectorItemsLayer vectorItemsLayer1;
        private System.ComponentModel.IContainer components = null;

        public WebTourForm()
        {
            // Builds the controls, columns and binding sources that every handler below uses, so
            // it has to run before any of them.
            InitializeComponent();

        }

        /// <summary>
        /// Opens the category dialog modally with TourType 0 and this form as Owner, so the call
        /// blocks until the dialog closes.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            WebTourCategoryForm wtf = new WebTourCategoryForm() { TourType = 0, Owner= this };
            wtf.ShowDialog();

        }
        /// <summary>
        /// Same dialog as simpleButton2, opened with TourType 1 instead of 0.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            WebTourCategoryForm wtf = new WebTourCategoryForm() { TourType = 1, Owner=this }; 
            wtf.ShowDialog();
        }
        /// <summary>
        /// Supplies the language lookup for the child grids: langcode is the value stored in the
        /// row and remark is the text shown. Five entries, so a row whose code is not among them
        /// has no display text in the lookup.
        /// </summary>
        List<WebTourForm.sinlanguages> sinlanguagesList = new List<WebTourForm.sinlanguages>()
        {
            new WebTourForm.sinlanguages(){langcode = "tr-TR", remark="Turkish"},
            new WebTourForm.sinlanguages(){langcode = "en-US", remark="English - United States"},
            new WebTourForm.sinlanguages(){langcode = "de-DE", remark="German - Germany"},
            new WebTourForm.sinlanguages(){langcode = "ru-RU", remark="Russian - Russia"},
            new WebTourForm.sinlanguages(){langcode = "az", remark="Azerbaijani"},

        };
       
        /// <summary>
        /// Runs before Shown, so the lookups and saved layouts are in place before datayenile fills
        /// the grids. The currency lookup maps the CurrencyId column to BelteTixMain.currencyList
        /// by RecId and shows CurencyCode.
        /// </summary>
        private void WebTourForm_Load(object sender, EventArgs e)
        {
             
            ExportExcelTool.InitGrid(gridView1, BelteTixMain.currencyList, "RecId", "CurencyCode", colCurrencyId.FieldName, "Döviz", false, true);
            // Each grid and the layout control is restored under this form's Name.
            // WebTourForm_FormClosing saves the same set, so a grid added to one method needs
            // adding to the other.
            BelteTixMain.loadGrid(Name, gridControl124);
            BelteTixMain.loadGrid(Name, gridControl2);
            BelteTixMain.loadGrid(Name, gridControl3);
            BelteTixMain.loadGrid(Name, gridControl4bbb);
            BelteTixMain.loadGrid(Name, gridControl5);
            BelteTixMain.loadGrid(Name, gridControl1);
            BelteTixMain.loadlayout(Name, layoutControl13223);
            // gridView2 and gridView6 both get the language lookup keyed on colLanguageCode's
            // field name, so their language column must use that same field name.
            ExportExcelTool.InitGrid(gridView2, sinlanguagesList, "langcode", "remark", colLanguageCode.FieldName, "Dil", false, true);
            ExportExcelTool.InitGrid(gridView6, sinlanguagesList, "langcode", "remark", colLanguageCode.FieldName, "Dil", false, true);
        }
        /// <summary>
        /// Holds definition rows of every type for all tours. The child binding sources get
        /// filtered copies of this list, and the save loop reads State from this list.
        /// </summary>
        List<WebTourDeffination> WebTourDeffinationList = new List<WebTourDeffination>();
        List<WebTourPhoto> WebTourPhotoList = new List<WebTourPhoto>();
        List<WebTour> WebTourList = new List<WebTour>();
        /// <summary>
        /// Both editors are rebuilt in datayenile from the same en-US SubCategory rows; nothing
        /// shown here assigns them to a column.
        /// </summary>
        RepositoryItemLookUpEdit allsubcategories = new RepositoryItemLookUpEdit();
        RepositoryItemLookUpEdit fiteredsubcategories = new RepositoryItemLookUpEdit();
        /// <summary>
        /// Reloads everything from the service, rebinds the master grid and rebuilds its Category
        /// and SubCategory lookups. It then fills the child sources for whichever tour is focused
        /// after the rebind. The wait form is shown only if it is not already up, so calling this
        /// while it is visible does not open a second one.
        /// </summary>
        public void datayenile()
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            
            // Fetches all definitions at once. The lookups and per-tour child lists below are all
            // filtered from this one result.
            WebTourDeffinationList = BelteTixMain.rClient.GetWebTourDeffination(0, -1);


            // The same list object backs the grid and is kept in WebTourList, so rows added or
            // edited in the grid are the ones the save loop later scans.
            webTourBindingSource.DataSource = WebTourList = BelteTixMain.rClient.GetWebTourList(0);
            WebTourPhotoList = BelteTixMain.rClient.GetWebTourPhoto(0);

            // Until a tour is focused, the photo grid shows every tour's photos. The filtered
            // assignment further down replaces this only when a focused row exists.
            webTourPhotoBindingSource.DataSource = WebTourPhotoList;
            // Category and SubCategory columns store a definition RecId and display its
            // Description, taken only from en-US rows. A category with no en-US row therefore
            // shows no text.
            ExportExcelTool.InitGrid(gridView1, WebTourDeffinationList.Where(c =>c.Type == Convert.ToInt32(WebTourType.Category) && c.LanguageCode== "en-US").ToList(), "RecId", "Description", "Category", "Kategori", false, true);
            ExportExcelTool.InitGrid(gridView1, WebTourDeffinationList.Where(c=>c.Type == Convert.ToInt32(WebTourType.SubCategory) && c.LanguageCode == "en-US").ToList(), "RecId", "Description", "SubCategory", "Alt Kategori", false, true);



            allsubcategories = ExportExcelTool.InitGrid(WebTourDeffinationList.Where(c => c.Type == Convert.ToInt32(WebTourType.SubCategory) && c.LanguageCode == "en-US").ToList(), "RecId", "Description", "SubCategory", "Alt Kategori", false, true);
            fiteredsubcategories = ExportExcelTool.InitGrid(WebTourDeffinationList.Where(c => c.Type == Convert.ToInt32(WebTourType.SubCategory) && c.LanguageCode == "en-US").ToList(), "RecId", "Description", "SubCategory", "Alt Kategori", false, true);
            // Closed before the child sources are filled. An exception in the filtering below
            // would then leave no wait form open.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();

            }

            // After the rebind the grid focuses a row, normally the first one. If the list is
            // empty, bies is null and the child sources keep whatever they held before.
            WebTour bies = (WebTour)gridView1.GetFocusedRow();
            if (bies != null)
            {
                // Each child source gets a new List holding the same objects as
                // WebTourDeffinationList. Edits to existing rows in a child grid therefore change
                // the objects the save loop finds by State.
                webTourDeffinationRemarkBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == bies.RecId && c.Type == Convert.ToInt32(WebTourType.ConditionsOfUse)).ToList();

                webTourDeffinationProgramBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == bies.RecId && c.Type == Convert.ToInt32(WebTourType.Program)).ToList();

                webTourDeffinationLocationBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == bies.RecId && c.Type == Convert.ToInt32(WebTourType.MeetingPoint)).ToList();

                webTourPhotoBindingSource.DataSource = WebTourPhotoList.Where(c => c.WebTourId == bies.RecId).ToList();


                tabbinding.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == bies.RecId && c.Type == Convert.ToInt32(WebTourType.Tab)).ToList();
            }

        }

        /// <summary>
        /// Fills defaults for a row just added in the master grid. It is marked New so
        /// CellValueChanged will not turn it into Modified and the save loop picks it up.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            WebTour WebTour = (WebTour)gridView1.GetRow(e.RowHandle);
            // tableid is a local that restarts at Int32.MinValue on every call, so each new tour
            // gets RecId Int32.MinValue. The save loop replaces it with the RecId the service
            // returns.
            int tableid = Int32.MinValue;
            if (WebTour != null)
            {
                Random rnd = new Random();
                WebTour.RecId = tableid;
                tableid++;
                WebTour.Price = 0;
                // FirstOrDefault on an empty currencyList yields null, and .RecId would then
                // throw. New rows rely on at least one currency being loaded.
                WebTour.CurrencyId = BelteTixMain.currencyList.FirstOrDefault().RecId;
                WebTour.State = State.New;
                WebTour.IsActive = false;
                // Random.Next excludes its upper bound, so the code is a six-digit string from
                // "100000" to "899999", for example "457203".
                WebTour.Code = rnd.Next(100000, 900000).ToString();
                WebTour.TourTime = 0;
            }
        }
        int id = int.MinValue;


        /// <summary>
        /// Fires for any edited cell of the master grid. It only raises Unchanged rows to Modified
        /// and leaves New rows as they are.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            WebTour bies = (WebTour)gridView1.GetRow(e.RowHandle);
            if (bies != null)
            {
                if (bies.State != State.New)
                    bies.State = State.Modified;
            }
        }

        /// <summary>
        /// Commits pending edits, then sends changed tours before changed definitions, each row in
        /// its own service call.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Validate and EndEdit push values still held in an open editor into the bound
            // objects. Without them, the last edited cell would not raise State and its row would
            // be left out of the lists below.
            this.Validate();
            webTourBindingSource.EndEdit();
            webTourDeffinationProgramBindingSource.EndEdit();
            webTourDeffinationRemarkBindingSource.EndEdit();
            webTourDeffinationLocationBindingSource.EndEdit();
            tabbinding.EndEdit();
            // Filtered into a separate list first because the loop sets State to Unchanged on each
            // row it sends.
            List<WebTour> tempWebTour = WebTourList.Where(c => c.State != State.Unchanged).ToList();

            foreach (WebTour tResult in tempWebTour)
            {
                // A nonzero ErrorType stops the whole save. Rows already sent stay Unchanged with
                // their new RecId, while this row and later ones keep their State. Pressing save
                // again resends only those.
                returnMessage inserted_Yeni = BelteTixMain.rClient.UpdateWebTour(tResult);
                if (inserted_Yeni.ErrorType != 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(inserted_Yeni.Message);
                    return;
                }
                tResult.State = State.Unchanged;
                // The service's RecId overwrites the Int32.MinValue placeholder on new tours, and
                // is written again for existing ones.
                tResult.RecId = inserted_Yeni.RecId;
            }
            // Only tours and definitions are sent here; WebTourPhotoList is not part of this save.
            // Definitions are sent after all tours have succeeded.
            List<WebTourDeffination> tempWebTourDeffination = WebTourDeffinationList.Where(c => c.State != State.Unchanged).ToList();

            foreach (WebTourDeffination tResult in tempWebTourDeffination)
            {
                returnMessage inserted_Yeni = BelteTixMain.rClient.UpdateWebTourDeffination(tResult);
                if (inserted_Yeni.ErrorType != 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(inserted_Yeni.Message);
                    return;
                }
                tResult.State = State.Unchanged;
                tResult.RecId = inserted_Yeni.RecId;
            }
            // Redraws the grids so the RecId and State values changed in the loops become visible
            // without refetching.
            gridControl124.RefreshDataSource();
            gridControl2.RefreshDataSource();
            gridControl3.RefreshDataSource();
            gridControl1.RefreshDataSource();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();

            }
        }

        /// <summary>
        /// Loading here rather than in Load lets the form appear first while the wait form covers
        /// the service calls.
        /// </summary>
        private void WebTourForm_Shown(object sender, EventArgs e)
        {
            datayenile();
        }

        /// <summary>
        /// Writes each grid's settings and the layout under the form's Name, matching what
        /// WebTourForm_Load restores.
        /// </summary>
        private void WebTourForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, gridControl124);
            BelteTixMain.saveGrid(Name, gridControl2);
            BelteTixMain.saveGrid(Name, gridControl3);
            BelteTixMain.saveGrid(Name, gridControl4bbb);
            BelteTixMain.saveGrid(Name, gridControl5);
            BelteTixMain.saveGrid(Name, gridControl1);
            BelteTixMain.savelayout(Name, layoutControl13223);
        }
    }
}
