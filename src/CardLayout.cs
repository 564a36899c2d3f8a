using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace BelteTix
{
    /// <summary>Placing helpers the cards' designer parts written here share: a control at its bounds, a label's
    /// caption, a captioned editor, a group of dates, a docked control, a drop-down with its choice over its list, hidden controls, a grid column, a lookup over a code list, the
    /// code lookups' views, a row of codes and the operator page of a packet card.</summary>
    static class CardLayout
    {
        public static void Add(Control parent, Control control, int left, int top, int width, int height)
        {
            control.SetBounds(left, top, width, height);
            parent.Controls.Add(control);
        }

        public static void Caption(Control parent, LabelControl label, string text, int left, int top)
        {
            label.Text = text;
            label.Location = new System.Drawing.Point(left, top + 3);
            parent.Controls.Add(label);
        }

        /// <summary>The editor 110 pixels right of its caption (none for an editor that shares another's spot).</summary>
        public static void Captioned(Control parent, LabelControl label, string text, Control edit, int left, int top, int width = 220)
        {
            if (label != null) Caption(parent, label, text, left, top);
            Add(parent, edit, left + 110, top, width, 20);
        }

        public static void Fill(Control parent, Control control, DockStyle dock = DockStyle.Fill)
        {
            control.Dock = dock;
            parent.Controls.Add(control);
        }

        /// <summary>A group captioned with its dates' meaning, 280 wide at the top given, holding a date range (or one date).</summary>
        public static void Dates(Control parent, GroupControl group, string text, Control first, Control second, int top)
        {
            group.Text = text;
            Add(parent, group, 8, top, 280, 54);
            Add(group, first, 8, 24, 128, 20);
            if (second != null) Add(group, second, 144, 24, 128, 20);
        }

        /// <summary>A drop-down the card shows from an editor or a cell, as wide as given and 300 high: on top a panel with
        /// the choice of what the list holds and the button that closes it (Tamam), under them the list to tick.</summary>
        public static void ChoicePopup(Control form, PopupContainerControl popup, Control panel, Control choice, SimpleButton done, Control list, int width)
        {
            form.Controls.Add(popup);
            popup.Size = new System.Drawing.Size(width, 300);
            popup.Visible = false;
            Fill(popup, list);
            Fill(popup, panel, DockStyle.Top);
            panel.Height = 36;
            Add(panel, choice, 6, 6, width - 120, 24);
            done.Text = "Tamam";
            Add(panel, done, width - 100, 6, 80, 24);
        }

        /// <summary>Controls the card keeps but does not show (no code binds, reads or handles them).</summary>
        public static void HideIn(Control parent, params Control[] controls)
        {
            foreach (var control in controls)
            {
                control.Visible = false;
                parent.Controls.Add(control);
            }
        }

        /// <summary>A column of the view on the field, shown at the index (not shown when below 0), in the editor when given.</summary>
        public static void Column(GridView view, GridColumn column, string field, string caption, int index = -1, RepositoryItem edit = null)
        {
            view.Columns.Add(column);
            column.FieldName = field;
            column.Caption = caption;
            column.Visible = index >= 0;
            column.VisibleIndex = index;
            if (edit == null) return;
            column.ColumnEdit = edit;
            view.GridControl?.RepositoryItems.Add(edit);
        }

        /// <summary>A lookup over a code list: its id as value, its code shown.</summary>
        public static void Codes(RepositoryItemLookUpEdit edit, BindingSource source)
        {
            edit.DataSource = source;
            edit.ValueMember = "RecId";
            edit.DisplayMember = "Code";
        }
    
        /// <summary>The code lookups' drop-down views: each code's Kod and Açıklama.</summary>
        public static void CodeViews(params (GridLookUpEdit lookup, GridView view, GridColumn code, GridColumn remark)[] lookups)
        {
            foreach (var (lookup, view, code, remark) in lookups)
            {
                Column(view, code, "Code", "Kod", 0);
                Column(view, remark, "Remark", "Açıklama", 1);
                lookup.Properties.PopupView = view;
            }
        }

        /// <summary>The three codes in a row, Kod 1: to Kod 3: (the captions the code caption list replaces), each code's
        /// free-text box and its lookup on one spot.</summary>
        public static void CodeRow(Control parent, int top, params (LabelControl label, Control box, Control lookup)[] codes)
        {
            for (int i = 0; i < codes.Length; i++)
            {
                var (label, box, lookup) = codes[i];
                Caption(parent, label, "Kod " + (i + 1) + ":", 12 + i * 288, top);
                Add(parent, box, 90 + i * 288, top, 200, 20);
                Add(parent, lookup, 90 + i * 288, top, 200, 20);
            }
        }

        /// <summary>The ticking grid of a packet card's operator page: its box, grid, view and tick column's editor.</summary>
        public readonly struct TickGrid
        {
            public readonly GroupControl Box;
            public readonly GridControl Grid;
            public readonly GridView View;
            public readonly RepositoryItem Tick;
            public TickGrid(GroupControl box, GridControl grid, GridView view, RepositoryItem tick) { Box = box; Grid = grid; View = view; Tick = tick; }
        }

        /// <summary>The operator page of a packet card (early booking, special offer): the markets, operator groups, operators
        /// and excluded operators to tick in their boxes on the choice page, and the operators the ticks select on the other
        /// page. Columns (in this order) are ticks, codes, a market's parent market, nationality (none of a market's) and id;
        /// an operator group's tick and code; an operator's or excluded operator's tick, code, market, group and id; a selected
        /// operator's code, market, group and a column of which no code says what it holds. Markets and groups show by their
        /// codes through the lookups (the market lookups: parent, operator, excluded, selected; the group lookups: operator,
        /// excluded, selected).</summary>
        public static void PacketOperators(XtraTabPage choice, XtraTabPage chosen, TickGrid markets, TickGrid groups, TickGrid operators, TickGrid excluded,
            GridColumn[] marketColumns, GridColumn[] groupColumns, GridColumn[] operatorColumns, GridColumn[] excludedColumns,
            GridControl selectedGrid, GridView selected, GridColumn[] selectedColumns,
            RepositoryItemLookUpEdit[] marketLookups, BindingSource marketList, RepositoryItemLookUpEdit[] groupLookups, BindingSource groupList)
        {
            choice.Text = "Seçim";
            chosen.Text = "Seçilen Operatörler";
            var boxes = new[] { (markets, "Marketler"), (groups, "Operatör Grupları"), (operators, "Operatörler"), (excluded, "Hariç Tutulan Operatörler") };
            for (int i = 0; i < boxes.Length; i++)
            {
                var (tick, text) = boxes[i];
                tick.Box.Text = text;
                Add(choice, tick.Box, 4 + i % 2 * 424, 4 + i / 2 * 152, 420, 148);
                Fill(tick.Box, tick.Grid);
            }
            Column(markets.View, marketColumns[0], "Check", "Seç", 0, markets.Tick);
            Column(markets.View, marketColumns[1], "Code", "Market", 1);
            Column(markets.View, marketColumns[2], "ParentId", "Üst Market", 2, marketLookups[0]);
            Column(markets.View, marketColumns[3], "Nationality", "Uyruk");
            Column(markets.View, marketColumns[4], "MarketId", "Market No");
            Column(groups.View, groupColumns[0], "Check", "Seç", 0, groups.Tick);
            Column(groups.View, groupColumns[1], "Code", "Operatör Grubu", 1);
            foreach (var (list, columns, tickCaption, market, group) in new[] { (operators, operatorColumns, "Seç", marketLookups[1], groupLookups[0]), (excluded, excludedColumns, "Hariç", marketLookups[2], groupLookups[1]) })
            {
                Column(list.View, columns[0], "Check", tickCaption, 0, list.Tick);
                Column(list.View, columns[1], "Code", "Operatör", 1);
                Column(list.View, columns[2], "MarketId", "Market", 2, market);
                Column(list.View, columns[3], "GroupId", "Operatör Grubu", 3, group);
                Column(list.View, columns[4], "RecId", "Operatör No");
            }
            Column(selected, selectedColumns[0], "Code", "Operatör", 0);
            Column(selected, selectedColumns[1], "MarketId", "Market", 1, marketLookups[3]);
            Column(selected, selectedColumns[2], "GroupId", "Operatör Grubu", 2, groupLookups[2]);
            Column(selected, selectedColumns[3], "", "");
            foreach (var lookup in marketLookups) Codes(lookup, marketList);
            foreach (var lookup in groupLookups) Codes(lookup, groupList);
            Fill(chosen, selectedGrid);
        }
    }
}
