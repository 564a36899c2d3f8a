/*
 * Edits three lists of definition records (facility types, features and feature categories), each
 * in its own tab, and shows only the tab chosen by index. Loading fetches the lists from
 * BelteTixMain.rClient, binds them to the grids and attaches lookup editors for the authority,
 * language, feature category and category type columns. Grid events keep each row's State current:
 * a new row gets New and a temporary negative Id, an edit turns any other row Updated, and the
 * delete button marks a row Deleted and hides it. Saving sends each row that is not Original
 * through the matching update call, en-US rows first, then refreshes the hotel management form and
 * closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SinDeffinations : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the lookup repository made by the most recent InitGrid call. Each call replaces
        /// it, so after datarefresh it refers to the Type lookup of the category grid.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditReports;

        public SinDeffinations()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tab page shown on load: 0 is facility types, 1 is features and 2 is feature categories.
        /// Every handler below branches on the selected tab index, so this value also decides which
        /// entity type they cast rows to.
        /// </summary>
        public int index { get; set; }
        /// <summary>
        /// Fixed choices for every LanguageCode column: langcode is stored in the row and remark is
        /// shown.
        /// </summary>
        List<sinlanguages> sinlanguagesList = new List<sinlanguages>()
        {
            new sinlanguages(){langcode = "tr-TR", remark = "Turkish"},
            new sinlanguages(){langcode = "en-US", remark = "English - United States"},
            new sinlanguages(){langcode = "de-DE", remark = "German - Germany"},
            new sinlanguages(){langcode = "ru-RU", remark = "Russian - Russia"},
            new sinlanguages(){langcode = "az", remark = "Azerbaijani"},
        };
        List<SINFacilityType> SINFacilityTypeList = new List<SINFacilityType>();
        List<SINFeature> SINFeatureList = new List<SINFeature>();
        List<SINFeatureCategory> SINFeatureCategoryList = new List<SINFeatureCategory>();
        /// <summary>
        /// Source of temporary Ids for new rows. It is shared by all three grids and counts up from
        /// the lowest int, so unsaved rows have negative Ids that stay distinct within one form
        /// session.
        /// </summary>
        int i = Int32.MinValue;

        /// <summary>
        /// Choices for the category Type column. InitNewRow takes the first entry, Id 1, as the
        /// default.
        /// </summary>
        List<SINFeatureCategoryValue> SINFeatureCategoryValueList = new List<SINFeatureCategoryValue>()
        {
            new SINFeatureCategoryValue(){Id = 1, remark = "Hotel"},
            new SINFeatureCategoryValue(){Id = 2, remark = "Room"},
        };

        /// <summary>
        /// Sets up a SearchLookUpEdit whose data holds properties named by value and Display, and
        /// adds one popup column for each. Setting the value column's width to 1 after adding it
        /// keeps the column in the popup while leaving almost no room for it.
        /// </summary>
        public void SetLookup(SearchLookUpEdit lookup, object data, string value = "Kodu", string Display = "Adi", bool ShowValueMember = true,
            bool ShowDisplayMember = true)
        {
            lookup.Properties.DataSource = data;
            lookup.Properties.DisplayMember = Display;
            lookup.Properties.ValueMember = value;
            lookup.Properties.PopupFormSize = new System.Drawing.Size(400, 500);
            lookup.Properties.PopupFormMinSize = new System.Drawing.Size(400, 500);

            GridColumn colValueMember = new GridColumn() { Visible = ShowValueMember, Caption = "Kodu", FieldName = value };
            GridColumn colDisplayMemberColumn = new GridColumn() { Visible = ShowDisplayMember, Caption = "Adı", FieldName = Display };

            lookup.Properties.View.Columns.Add(colValueMember);
            lookup.Properties.View.Columns.Add(colDisplayMemberColumn);
            colValueMember.Width = 1;
        }

        /// <summary>
        /// Same setup as the SearchLookUpEdit overload, but for a plain LookUpEdit, whose columns
        /// are LookUpColumnInfo entries rather than grid columns.
        /// </summary>
        public void SetLookup(DevExpress.XtraEditors.LookUpEdit lookup, object data, string value = "Kodu", string Display = "Adi",
           bool ShowValueMember = true,
            bool ShowDisplayMember = true)
        {
            lookup.Properties.DataSource = data;
            lookup.Properties.DisplayMember = Display;
            lookup.Properties.ValueMember = value;
            lookup.Properties.PopupFormSize = new System.Drawing.Size(400, 500);
            lookup.Properties.PopupFormMinSize = new System.Drawing.Size(400, 500);

            DevExpress.XtraEditors.Controls.LookUpColumnInfo colValueMember = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = ShowValueMember, Caption = "Kodu", FieldName = value };
            DevExpress.XtraEditors.Controls.LookUpColumnInfo colDisplayMemberColumn = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = ShowDisplayMember, Caption = "Adı", FieldName = Display };

            lookup.Properties.Columns.Add(colValueMember);
            lookup.Properties.Columns.Add(colDisplayMemberColumn);
            colValueMember.Width = 1;
        }

        /// <summary>
        /// Replaces the editor of the column whose field name is filedname with a new lookup over
        /// data. The column stores valuemember and shows displaymember, and NullText is empty so
        /// cells without a match stay blank. The editor must also be registered in the grid's
        /// RepositoryItems, which the call does before EndInit. Each call creates a separate
        /// repository, so calling it for several columns of one view is safe.
        /// </summary>
        public void InitGrid(DevExpress.XtraGrid.Views.Grid.GridView mainView, object data, string valuemember, string displaymember, string filedname, string Caption, bool ShowValueMember = false,
            bool ShowDisplayMember = true)
        {
            mainView.DataController.AllowIEnumerableDetails = true;
            this.repositoryItemLookUpEditReports = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReports)).BeginInit();
            this.repositoryItemLookUpEditReports.DataSource = data;
            this.repositoryItemLookUpEditReports.DisplayMember = displaymember;
            this.repositoryItemLookUpEditReports.Name = "repositoryItemLookU";
            this.repositoryItemLookUpEditReports.ValueMember = valuemember;
            this.repositoryItemLookUpEditReports.NullText = "";
            DevExpress.XtraEditors.Controls.LookUpColumnInfo colValueMember = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = ShowValueMember, Caption = "Kodu", FieldName = valuemember };
            DevExpress.XtraEditors.Controls.LookUpColumnInfo colDisplayMemberColumn = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = ShowDisplayMember, Caption = "Adi", FieldName = displaymember };

            repositoryItemLookUpEditReports.Columns.Add(colValueMember);
            repositoryItemLookUpEditReports.Columns.Add(colDisplayMemberColumn);
            mainView.Columns[filedname].ColumnEdit = repositoryItemLookUpEditReports;
            if (!String.IsNullOrEmpty(Caption))
            {
                mainView.Columns[filedname].Caption = Caption;
            }
            mainView.GridControl.RepositoryItems.Add(repositoryItemLookUpEditReports);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReports)).EndInit();
        }

        /// <summary>
        /// Hiding the tab headers means the user cannot switch tabs, so the tab index read by the
        /// handlers stays equal to index for the whole session.
        /// </summary>
        private void SinDeffinations_Load(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPageIndex = index;
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            datarefresh();
        }

        void datarefresh()
        {
            // Each list replaces the field, so the binding sources and the save loops below all
            // work on these same list objects.
            SINFacilityTypeList = BelteTixMain.rClient.SINFacilityTypeList(0);
            SINFeatureList = BelteTixMain.rClient.SINFeatureList(0);
            SINFeatureCategoryList = BelteTixMain.rClient.SINFeatureCategoryList(0);

            sINFacilityTypeBindingSource.DataSource = SINFacilityTypeList;
            sINFeatureBindingSource.DataSource = SINFeatureList;
            sINFeatureCategoryBindingSource.DataSource = SINFeatureCategoryList;

            // The feature grid's FeatureCategoryId column looks up the loaded category list,
            // storing a category's Id and showing its Name.
            InitGrid(gridView2, SINFeatureCategoryList, "Id", "Name", "FeatureCategoryId", "FeatureCategory", ShowValueMember: false, ShowDisplayMember: true);

            // Each grid's Authority column offers only the Authority entries whose FormName
            // matches its entity. getauthority uses the same filter when it picks the default for
            // a new row.
            InitGrid(gridView1, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINFacilityType").ToList(), "RecId", "Remark", "Authority", "Authority", ShowValueMember: false, ShowDisplayMember: true);
            InitGrid(gridView2, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINFeature").ToList(), "RecId", "Remark", "Authority", "Authority", ShowValueMember: false, ShowDisplayMember: true);
            InitGrid(gridView3, BelteTixMain.AuthorityList.Where(c => c.FormName == "SINFeatureCategory").ToList(), "RecId", "Remark", "Authority", "Authority", ShowValueMember: false, ShowDisplayMember: true);


            InitGrid(gridView1, sinlanguagesList, "langcode", "remark", "LanguageCode", "LanguageCode", ShowValueMember: false, ShowDisplayMember: true);
            InitGrid(gridView2, sinlanguagesList, "langcode", "remark", "LanguageCode", "LanguageCode", ShowValueMember: false, ShowDisplayMember: true);
            InitGrid(gridView3, sinlanguagesList, "langcode", "remark", "LanguageCode", "LanguageCode", ShowValueMember: false, ShowDisplayMember: true);

            InitGrid(gridView3, SINFeatureCategoryValueList, "Id", "remark", "Type", "Type", ShowValueMember: false, ShowDisplayMember: true);
        }

        /// <summary>
        /// Validate and EndEdit commit any cell or row still being edited, so its values and State
        /// reach the objects before the lists are scanned.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Validate();
            sINFacilityTypeBindingSource.EndEdit();
            sINFeatureBindingSource.EndEdit();
            sINFeatureCategoryBindingSource.EndEdit();
            // After a delete, the binding sources hold filtered copies. Rows added since then
            // exist only in those copies, and these calls move them into the lists that are saved.
            addgridrows(SINFacilityTypeList, sINFacilityTypeBindingSource);
            addgridrows(SINFeatureList, sINFeatureBindingSource);
            addgridrows(SINFeatureCategoryList, sINFeatureCategoryBindingSource);



            // Only changed rows are sent, Deleted ones included. Ordering by the bool puts false
            // first, so en-US rows come first while the rest keep their order: rows [tr-TR, en-US,
            // de-DE] are saved as [en-US, tr-TR, de-DE]. ToList fixes the set before the loop
            // changes any State.
            foreach (SINFacilityType c in SINFacilityTypeList.Where(c => c.State != State.Original).OrderBy(c => c.LanguageCode != "en-US").ToList())
            {
                if (c.LanguageCode != "en-US")
                {
                    // A non-English row gets the Id of the en-US row in the same list only when
                    // exactly one exists. English rows are saved first, so that Id is the stored one.
                    var english = SINFacilityTypeList.Where(x => x.LanguageCode == "en-US").ToList();
                    if (english.Count == 1)
                        c.ParentFacilityTypeId = english[0].Id;
                }
                // If any update fails, the message is shown and the whole save stops with the form
                // left open. Rows saved earlier are already Original, so a second click sends only
                // the rest.
                returnMessage result = BelteTixMain.rClient.UpdateSINFacilityType(c);
                if (result.ErrorType != ErrorType.Success)
                {
                    XtraMessageBox.Show(result.Message);
                    return;
                }
                else
                {
                    // The stored Id replaces the temporary negative one, and Original keeps the
                    // row out of the next save.
                    c.Id = result.RecId;
                    c.State = State.Original;

                }
            }

            // Features follow the same pattern: en-US first, and ParentFeatureId is taken from the
            // single en-US feature.
            foreach (SINFeature c in SINFeatureList.Where(c => c.State != State.Original).OrderBy(c => c.LanguageCode != "en-US").ToList())
            {
                if (c.LanguageCode != "en-US")
                {
                    var english = SINFeatureList.Where(x => x.LanguageCode == "en-US").ToList();
                    if (english.Count == 1)
                        c.ParentFeatureId = english[0].Id;
                }

                returnMessage result = BelteTixMain.rClient.UpdateSINFeature(c);
                if (result.ErrorType != ErrorType.Success)
                {
                    XtraMessageBox.Show(result.Message);
                    return;
                }
                else
                {
                    c.Id = result.RecId;
                    c.State = State.Original;

                }

            }

            // Feature categories follow the same pattern, with ParentFeatureCategoryId as the
            // link.
            foreach (SINFeatureCategory c in SINFeatureCategoryList.Where(c => c.State != State.Original).OrderBy(c => c.LanguageCode != "en-US").ToList())
            {
                if (c.LanguageCode != "en-US")
                {
                    var english = SINFeatureCategoryList.Where(x => x.LanguageCode == "en-US").ToList();
                    if (english.Count == 1)
                        c.ParentFeatureCategoryId = english[0].Id;
                }
                returnMessage result = BelteTixMain.rClient.UpdateSINFeatureCategory(c);
                if (result.ErrorType != ErrorType.Success)
                {
                    XtraMessageBox.Show(result.Message);
                    return;
                }
                else
                {
                    c.Id = result.RecId;
                    c.State = State.Original;

                }
            }
            // The hotel management form is found by its name and cast directly, so it must be open
            // when saving succeeds.
            sINFacilityTypeGridControl.RefreshDataSource();
            sINFeatureCategoryGridControl.RefreshDataSource();
            sINFeatureGridControl.RefreshDataSource();

            ((SINHotelManagement)Application.OpenForms["SINHotelManagement"]).refreshdeffinations();
            this.Close();
        }
        /// <summary>
        /// Returns the RecId of the first Authority whose FormName equals name, or null when none
        /// matches, leaving the new row's Authority empty.
        /// </summary>
        int? getauthority(string name)
        {
            Authority authority = BelteTixMain.AuthorityList.Where(c => c.FormName == name).FirstOrDefault();
            if (authority != null)
            {
                return authority.RecId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Appends the items in the binding source that the list does not already hold. Except
        /// compares with the type's default equality and also drops repeats. For example, a list of
        /// A, B and a source of B, C yields A, B, C.
        /// </summary>
        private static void addgridrows<T>(List<T> list, BindingSource source)
        {
            list.AddRange(source.List.Cast<T>().Except(list).ToList());
        }

        /// <summary>
        /// Wired to all three grid views. The selected tab decides which entity the focused new row
        /// is, and a null focused row ends the handler.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if(xtraTabControl1.SelectedTabPageIndex == 0)
            {
                SINFacilityType row = (SINFacilityType)view.GetFocusedRow();
                if (row == null) return;
                // Example: the first new row of the session gets -2147483648 and the next gets
                // -2147483647, whichever grid each row is in.
                row.Id = i;
                i++;
                row.State = State.New;
                row.LanguageCode = "en-US";
                row.Name = "";
                row.ParentFacilityTypeId = null;
                // New rows start as en-US with an empty name.
                row.Authority = getauthority("SINFacilityType");
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                SINFeature row = (SINFeature)view.GetFocusedRow();
                if (row == null) return;
                row.Id = i;
                i++;
                row.State = State.New;
                row.LanguageCode = "en-US";
                row.Name = "";
                row.FeatureCategoryId = null;
                row.Authority = getauthority("SINFeature");
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                SINFeatureCategory row = (SINFeatureCategory)view.GetFocusedRow();
                if (row == null) return;
                row.Id = i;
                i++;
                row.State = State.New;
                row.LanguageCode = "en-US";
                row.Name = "";
                // Defaults Type to the first value in SINFeatureCategoryValueList, which is 1.
                row.Type = SINFeatureCategoryValueList.FirstOrDefault().Id;
                row.Authority = getauthority("SINFeatureCategory");

            }
        }

        /// <summary>
        /// A row already marked New stays New, so the save still treats it as an insert, and any
        /// other edited row becomes Updated.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                SINFacilityType row = (SINFacilityType)view.GetFocusedRow();
                if (row == null) return;
                if (row.State != State.New)
                {
                    row.State = State.Updated;
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                SINFeature row = (SINFeature)view.GetFocusedRow();
                if (row == null) return;
                if (row.State != State.New)
                {
                    row.State = State.Updated;
                }
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                SINFeatureCategory row = (SINFeatureCategory)view.GetFocusedRow();
                if (row == null) return;
                if (row.State != State.New)
                {
                    row.State = State.Updated;
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If the tab index is outside 0 to 2, no row is marked and only the re-filtering below
            // runs.
            DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView();
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                view = gridView1;
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                view = gridView2;
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                view = gridView3;
            }
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                SINFacilityType row = (SINFacilityType)view.GetFocusedRow();
                if (row == null) return;
                row.State = State.Deleted;
            }
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                SINFeature row = (SINFeature)view.GetFocusedRow();
                if (row == null) return;
                row.State = State.Deleted;
            }
            if (xtraTabControl1.SelectedTabPageIndex == 2)
            {
                SINFeatureCategory row = (SINFeatureCategory)view.GetFocusedRow();
                if (row == null) return;
                row.State = State.Deleted;
            }
            // Unsaved rows are moved into the lists first, because the lines after this replace
            // each binding source with a new filtered copy and would otherwise drop them.
            addgridrows(SINFacilityTypeList, sINFacilityTypeBindingSource);
            addgridrows(SINFeatureList, sINFeatureBindingSource);
            addgridrows(SINFeatureCategoryList, sINFeatureCategoryBindingSource);
            // The grids show only rows that are not Deleted, but the lists keep the Deleted rows
            // so the next save sends them.
            sINFacilityTypeBindingSource.DataSource = SINFacilityTypeList.Where(c => c.State != State.Deleted).ToList();
            sINFeatureBindingSource.DataSource = SINFeatureList.Where(c => c.State != State.Deleted).ToList();
            sINFeatureCategoryBindingSource.DataSource = SINFeatureCategoryList.Where(c => c.State != State.Deleted).ToList();
            sINFacilityTypeGridControl.RefreshDataSource();
            sINFeatureCategoryGridControl.RefreshDataSource();
            sINFeatureGridControl.RefreshDataSource();
        }

        /// <summary>
        /// Row type for the language lookup, whose property names are the ones passed to InitGrid.
        /// </summary>
        private class sinlanguages
        {
            public string langcode { get; set; }
            public string remark { get; set; }
        }

        /// <summary>
        /// Row type for the category Type lookup, which stores Id and shows remark.
        /// </summary>
        private class SINFeatureCategoryValue
        {
            public int Id { get; set; }
            public string remark { get; set; }
        }
    }
}
