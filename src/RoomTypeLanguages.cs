using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The room type names in the languages (Oda Dilleri): for the chosen language, each room
    /// type with its name in that language; Save stores the names entered.</summary>
    public class RoomTypeLanguages : XtraForm
    {
        /// <summary>A room type and its name in the chosen language.</summary>
        public class Row
        {
            public int RoomTypeId { get; set; }
            public string Code { get; set; }
            public string Remark { get; set; }
            public string Name { get; set; }
            internal RoomTypeLanguage Stored;
        }

        protected internal readonly LookUpEdit languageLookUpEdit = new LookUpEdit { Name = "languageLookUpEdit", Location = new Point(60, 10), Width = 200 };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new Point(280, 8), Width = 90 };
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal List<Row> rows = new List<Row>();

        public RoomTypeLanguages()
        {
            Name = "RoomTypeLanguages";
            Text = "Oda Dilleri";
            Size = new Size(600, 450);
            StartPosition = FormStartPosition.CenterParent;
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Code", "Kod"), ("Remark", "Açıklama"), ("Name", "Dildeki Adı") }, "Name");
            var top = new PanelControl { Dock = DockStyle.Top, Height = 40 };
            top.Controls.Add(new LabelControl { Text = "Dil", Location = new Point(10, 13) });
            top.Controls.Add(languageLookUpEdit);
            top.Controls.Add(saveButton);
            Controls.Add(gridControl1);
            Controls.Add(top);
            languageLookUpEdit.Properties.ValueMember = "RecId";
            languageLookUpEdit.Properties.DisplayMember = "Name";
            languageLookUpEdit.EditValueChanged += (s, e) => LoadNames();
            saveButton.Click += (s, e) => Save();
            Load += (s, e) =>
            {
                languageLookUpEdit.Properties.DataSource = BelteTixMain.rClient.GetLanguagelist();
                this.localize(false, Name);
            };
        }

        int LanguageId => Convert.ToInt32(languageLookUpEdit.EditValue ?? 0);

        void LoadNames()
        {
            var names = LanguageId == 0 ? new List<RoomTypeLanguage>() : BelteTixMain.rClient.GetRoomTypeLanguages(LanguageId);
            rows = BelteTixMain.rClient.GetRoomTypelist().Select(r =>
            {
                var stored = names.FirstOrDefault(n => n.RoomTypeId == r.RecId);
                return new Row { RoomTypeId = r.RecId, Code = r.Code, Remark = r.Remark, Name = stored?.Name, Stored = stored };
            }).ToList();
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
        }

        /// <summary>Stores the names of the chosen language.</summary>
        public void Save()
        {
            gridView1.PostEditor();
            if (LanguageId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dil seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var names = rows.Where(r => r.Stored != null || !string.IsNullOrWhiteSpace(r.Name)).Select(r => new RoomTypeLanguage
            {
                RecId = r.Stored?.RecId ?? 0, RoomTypeId = r.RoomTypeId, LanguageId = LanguageId, Name = r.Name
            }).ToList();
            BelteTixMain.rClient.UpdateRoomTypeLanguages(names);
            LoadNames();
        }
    }
}
