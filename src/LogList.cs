/*
 * Shows one record's change history in a read-only grid. The caller sets TableName, RecId, and
 * optionally FieldName and objrecorddate, before the form loads. The Load handler then builds the
 * caption and fetches the rows. Grid columns are created in code, so a column whose FieldName
 * matches no property of the returned rows stays empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The change log of one record (of one of its fields when FieldName is set): who changed
    /// which field from what to what, and when, newest first.</summary>
    public class LogList : XtraForm
    {
        readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        readonly GridView gridView1 = new GridView();

        public string TableName { get; set; }
        public int RecId { get; set; }
        public string FieldName { get; set; }
        /// <summary>The record's own record date, shown in the caption.</summary>
        public DateTime objrecorddate { get; set; }

        public LogList()
        {
            Name = "LogList";
            Text = "Log";
            Size = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            int index = 0;
            foreach (var column in new[] { ("ActionDate", "Tarih"), ("UserCode", "Kullanıcı"), ("FieldName", "Alan"), ("OldValue", "Eski Değer"), ("NewValue", "Yeni Değer"), ("PcName", "Bilgisayar") })
                gridView1.Columns.Add(new GridColumn { FieldName = column.Item1, Caption = column.Item2, Visible = true, VisibleIndex = index++ });
            Controls.Add(gridControl1);
            Load += LogList_Load;
        }

        private void LogList_Load(object sender, EventArgs e)
        {
            // new DateTime(1, 1, 1) is DateTime.MinValue, the default of an unset DateTime, so an
            // unset date fails the test and nothing is appended. For example, TableName "Tours"
            // and RecId 42 with no date give the caption "Tours 42".
            Text = TableName + " " + RecId + (objrecorddate > new DateTime(1, 1, 1) ? " (" + objrecorddate.ToShortDateString() + ")" : "");
            // The properties are read only once, when the form loads. Changing them after the form
            // is shown refreshes neither the grid nor the caption.
            gridControl1.DataSource = BelteTixMain.rClient.GetLogList(TableName, RecId, FieldName);
            this.localize(false, Name);
        }
    }
}
