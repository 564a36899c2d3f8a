using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The quota rows of a reservation line's room (quota, rooms sold, kind) shown before the
    /// line is saved: OK takes the room although the quota is full, Cancel leaves it.</summary>
    public class ResGuaranteQuota : XtraForm
    {
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Devam", Width = 90, DialogResult = DialogResult.OK };
        protected internal readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Width = 90, DialogResult = DialogResult.Cancel };

        /// <summary>The quota rows of the room for the stay.</summary>
        public List<ContractQuotaControl> oQuota { get; set; } = new List<ContractQuotaControl>();

        public ResGuaranteQuota()
        {
            Name = "ResGuaranteQuota";
            Text = "Kontenjan";
            Size = new Size(600, 350);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Remark", "Tür"), ("Quota", "Kontenjan"), ("RoomNumber", "Satılan"), ("GroupType", "Grup") });
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            okButton.Location = new Point(10, 8);
            cancelButton.Location = new Point(110, 8);
            bottom.Controls.Add(okButton);
            bottom.Controls.Add(cancelButton);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Load += (s, e) => { gridControl1.DataSource = oQuota; this.localize(false, Name); };
        }
    }
}
