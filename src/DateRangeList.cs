/*
 * Base for date-filtered list screens: a subclass passes its name, caption and grid columns to the
 * constructor, may add editors through AddFilter, and supplies the rows through Rows. The top
 * panel holds the date pair, then each added filter, then the List and Excel buttons, placed on
 * Load after the last filter. On Load the dates take FirstBegin and FirstEnd, the grid is filled
 * once through List, and the screen is localized. List can run again at any time, and ToExcel
 * writes the grid as it stands to a chosen xlsx file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The body of the record-following screens (logins, change log, deleted records): the
    /// stored rows of a period, read again by List, in a grid that can be sent to Excel.</summary>
    public abstract class DateRangeList : XtraForm
    {
        protected internal readonly PanelControl filterPanel = new PanelControl { Name = "filterPanel", Dock = DockStyle.Top, Height = 40 };
        protected internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(80, 10), Width = 110 };
        protected internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(200, 10), Width = 110 };
        protected internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Width = 80 };
        protected internal readonly SimpleButton excelButton = new SimpleButton { Name = "excelButton", Text = "Excel", Width = 80 };
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        /// <summary>Where the next filter editor goes.</summary>
        protected int nextX = 320;

        protected DateRangeList(string name, string caption, params (string field, string caption)[] columns)
        {
            Name = name;
            Text = caption;
            Size = new Size(900, 500);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, columns);
            filterPanel.Controls.Add(new LabelControl { Text = "Tarih", Location = new Point(10, 13) });
            filterPanel.Controls.Add(beginDateEdit);
            filterPanel.Controls.Add(endDateEdit);
            Controls.Add(gridControl1);
            Controls.Add(filterPanel);
            listButton.Click += (s, e) => List();
            excelButton.Click += (s, e) => ToExcel();
            Load += (s, e) =>
            {
                // Buttons are placed on Load rather than in the constructor, so they come after
                // every filter a subclass constructor added; with one filter, nextX is 520, so
                // List sits at 520 and Excel at 610.
                PlaceButtons();
                beginDateEdit.DateTime = FirstBegin;
                endDateEdit.DateTime = FirstEnd;
                List();
                this.localize(false, Name);
            };
        }

        /// <summary>Adds a filter editor with its caption after the dates.</summary>
        protected void AddFilter(string caption, Control editor)
        {
            // The caption sits at nextX and the editor 70 to its right with width 120, so each
            // filter takes a 200-wide slot starting at 320.
            filterPanel.Controls.Add(new LabelControl { Text = caption, Location = new Point(nextX, 13), AutoSize = true });
            editor.Location = new Point(nextX + 70, 10);
            editor.Width = 120;
            filterPanel.Controls.Add(editor);
            nextX += 200;
        }

        void PlaceButtons()
        {
            listButton.Location = new Point(nextX, 8);
            excelButton.Location = new Point(nextX + 90, 8);
            filterPanel.Controls.Add(listButton);
            filterPanel.Controls.Add(excelButton);
        }

        /// <summary>The period shown first: today.</summary>
        protected virtual DateTime FirstBegin => DateTime.Today;
        /// <summary>
        /// With both defaults at today the first listing covers a single day; subclasses can
        /// override either bound.
        /// </summary>
        protected virtual DateTime FirstEnd => DateTime.Today;

        /// <summary>The stored rows of the period [begin, end] that the filters ask for.</summary>
        protected abstract IList Rows(DateTime begin, DateTime end);

        public void List()
        {
            // Only the date parts are passed, so any time in the editors is dropped and the end
            // bound reaches Rows as midnight of that day.
            gridControl1.DataSource = Rows(beginDateEdit.DateTime.Date, endDateEdit.DateTime.Date);
            gridView1.RefreshData();
        }

        void ToExcel()
        {
            // The suggested file name is the form's Name, and a cancelled dialog writes nothing.
            using (var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = Name + ".xlsx" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    gridControl1.ExportToXlsx(dialog.FileName);
        }
    }
}
