/*
 * Edits the web tour definitions of one kind, categories or subcategories, picked by TourType.
 * Load builds the columns first, then reads the rows and then localizes. The rows list is the
 * grid's data source: new rows start as Added, and edited stored rows become Modified. Save sends
 * each row that is not Unchanged, one call per row, and Delete sends the focused stored row as
 * Deleted. Both end by reading the list again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The categories (TourType 0) or subcategories (TourType 1) of the web tours, that WebTourForm
    /// opens as a dialog: one row per name and language; a subcategory names its category. Kaydet stores the
    /// new and changed rows, Sil removes the focused one.</summary>
    public class WebTourCategoryForm : XtraForm
    {
        /// <summary>
        /// Must be set before the form loads, since Load reads it to choose the columns and the
        /// rows.
        /// </summary>
        public int TourType { get; set; }

        readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        readonly GridView gridView1 = new GridView { Name = "gridView1" };
        readonly PanelControl panelControl1 = new PanelControl { Name = "panelControl1", Dock = DockStyle.Bottom, Height = 34 };
        readonly SimpleButton simpleButton1 = new SimpleButton { Name = "simpleButton1", Text = "Kaydet", Left = 6, Top = 5 };
        readonly SimpleButton simpleButton2 = new SimpleButton { Name = "simpleButton2", Text = "Sil", Left = 90, Top = 5 };
        /// <summary>
        /// Replaced on every Reload, so rows not yet sent are dropped at that point.
        /// </summary>
        List<WebTourDeffination> rows = new List<WebTourDeffination>();

        /// <summary>
        /// Any TourType other than 0 maps to SubCategory; for example, TourType 2 loads
        /// subcategories, but Columns adds the Kategori column only for exactly 1.
        /// </summary>
        int Type => Convert.ToInt32(TourType == 0 ? WebTourType.Category : WebTourType.SubCategory);

        public WebTourCategoryForm()
        {
            Name = "WebTourCategoryForm";
            Text = "Web Tur Kategorileri";
            ClientSize = new System.Drawing.Size(700, 450);
            StartPosition = FormStartPosition.CenterParent;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControl1;
            gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
            gridView1.OptionsView.ShowGroupPanel = false;
            // A new row takes this form's Type, so it is stored as the same kind. Its Added state
            // makes Save pick it up.
            gridView1.InitNewRow += (s, e) =>
            {
                var row = (WebTourDeffination)gridView1.GetRow(e.RowHandle);
                row.Type = Type;
                row.LanguageCode = "en-US";
                row.IsActive = true;
                row.State = State.Added;
            };
            gridView1.CellValueChanged += (s, e) =>
            {
                // A row still Added keeps that state, so a new row that is edited before saving is
                // not turned into Modified.
                if (gridView1.GetRow(e.RowHandle) is WebTourDeffination row && row.State != State.Added) row.State = State.Modified;
            };
            simpleButton1.Click += (s, e) => Save();
            simpleButton2.Click += (s, e) => Delete();
            panelControl1.Controls.AddRange(new Control[] { simpleButton1, simpleButton2 });
            Controls.Add(gridControl1);
            Controls.Add(panelControl1);
            // Columns runs on Load rather than in the constructor because it reads TourType, which
            // is set after the constructor has run.
            Load += (s, e) => { Columns(); Reload(); this.localize(false, Name); };
        }

        void Columns()
        {
            var languages = new[] { "tr-TR", "en-US", "de-DE", "ru-RU", "az" }.Select(l => new ValueObjectBase { Name = l }).ToList();
            Column("Description", "Adı", null);
            // ValueMember and DisplayMember are both Name, so the cell stores and shows the
            // language code string itself.
            Column("LanguageCode", "Dil", new RepositoryItemLookUpEdit { DataSource = languages, ValueMember = "Name", DisplayMember = "Name", NullText = "" });
            if (TourType == 1)
            {
                // Only the en-US row of each category is kept, so rows of the same category in
                // other languages do not add extra lookup entries.
                var categories = BelteTixMain.rClient.GetWebTourDeffination(0, Convert.ToInt32(WebTourType.Category)).Where(c => c.LanguageCode == "en-US").ToList();
                Column("MainParentId", "Kategori", new RepositoryItemLookUpEdit { DataSource = categories, ValueMember = "RecId", DisplayMember = "Description", NullText = "" });
            }
            Column("IsActive", "Aktif", null);
        }

        void Column(string field, string caption, RepositoryItem edit)
        {
            // VisibleIndex is the count of columns already added, so the fourth column gets 3 and
            // columns appear in call order. The caption goes through kelimeKontrol for
            // translation.
            var column = new GridColumn { FieldName = field, Caption = BelteTixMain.kelimeKontrol(Name, caption, false), Name = "col" + field, Visible = true, VisibleIndex = gridView1.Columns.Count };
            // The editor is added to the grid's repository before the column uses it.
            if (edit != null) { gridControl1.RepositoryItems.Add(edit); column.ColumnEdit = edit; }
            gridView1.Columns.Add(column);
        }

        void Reload()
        {
            rows = BelteTixMain.rClient.GetWebTourDeffination(0, Type);
            gridControl1.DataSource = rows;
        }

        void Save()
        {
            // Commits the value being typed and the pending new row, so both are in rows before
            // the scan.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            foreach (var row in rows.Where(r => r.State != State.Unchanged).ToList())
            {
                // When the check stops the loop, the rows before this one are already stored,
                // while this row and those after it keep their states and no Reload happens.
                if (string.IsNullOrWhiteSpace(row.Description))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Adı Giriniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var answer = BelteTixMain.rClient.UpdateWebTourDeffination(row);
                // A service error also stops the loop without Reload, leaving the remaining rows
                // in their current states.
                if (answer.ErrorType != SednaApiErrorType.NoError)
                {
                    XtraMessageBox.Show(answer.Message);
                    return;
                }
            }
            // The fresh read replaces rows, so the states set during editing are gone.
            Reload();
        }

        void Delete()
        {
            // With no row focused, nothing happens.
            if (!(gridView1.GetFocusedRow() is WebTourDeffination row)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Silinecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // A row without a positive RecId was never stored, so no call is made, and the Reload
            // drops it along with any other unsent rows.
            if (row.RecId > 0)
            {
                row.State = State.Deleted;
                BelteTixMain.rClient.UpdateWebTourDeffination(row);
            }
            Reload();
        }
    }
}
