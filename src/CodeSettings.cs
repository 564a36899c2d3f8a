using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The code settings (Kod Ayarları): the caption each screen shows for its free codes
    /// (Code1 to Code6) and whether a code must be filled in (Forced). The main window creates a
    /// row for each coded screen's codes; here they are named and stored.</summary>
    public class CodeSettings : XtraForm
    {
        protected internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        protected internal readonly GridView gridView1 = new GridView();
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Dock = DockStyle.Bottom };
        protected internal List<CodeCaption> captions = new List<CodeCaption>();

        public CodeSettings()
        {
            Name = "CodeSettings";
            Text = "Kod Ayarları";
            Size = new Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = true;
            int index = 0;
            foreach (var (field, caption) in new[] { ("TableName", "Form"), ("CodeName", "Kod"), ("Caption", "Başlık"), ("Forced", "Zorunlu") })
                gridView1.Columns.Add(new GridColumn { FieldName = field, Caption = caption, Visible = true, VisibleIndex = index++, OptionsColumn = { AllowEdit = field == "Caption" || field == "Forced" } });
            Controls.Add(gridControl1);
            Controls.Add(saveButton);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) => { LoadCaptions(); this.localize(false, Name); };
        }

        void LoadCaptions()
        {
            captions = BelteTixMain.rClient.GetCodeCaptionlist().OrderBy(c => c.TableName).ThenBy(c => c.CodeName).ToList();
            gridControl1.DataSource = captions;
            gridView1.RefreshData();
        }

        /// <summary>Stores the captions and hands them to the screens (BelteTixMain.codeCaptionList).</summary>
        public void Save()
        {
            gridView1.PostEditor();
            BelteTixMain.rClient.UpdateCodeCaption(captions);
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
