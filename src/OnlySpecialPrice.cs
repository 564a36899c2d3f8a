using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Transport.TransportForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Special price of a transfer-only booking (Özel Fiyat): copies of the booking's price
    /// lines, each with its amount, currency, remark and private-price flag; Yeni adds a private line
    /// (buy or sale) under a temporary id of its own (-1, -2, ...), so that the owner adds each one;
    /// Kaydet hands the lines to the owner's ApplySpecialPrice (the booking screen or the
    /// transfer-only list) and closes.</summary>
    public class OnlySpecialPrice : XtraForm
    {
        internal readonly BarManager barManager1 = new BarManager();
        internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        internal readonly BarButtonItem newItem = new BarButtonItem { Caption = "Yeni" };
        internal readonly BarButtonItem saveItem = new BarButtonItem { Caption = "Kaydet" };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();
        List<InvoiceCalcControl> lines = new List<InvoiceCalcControl>();
        int onlyTransferId;

        public OnlySpecialPrice()
        {
            Name = "OnlySpecialPrice";
            Text = "Özel Fiyat";
            Size = new Size(760, 360);
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            var currency = new RepositoryItemLookUpEdit { DataSource = BelteTixMain.currencyList, ValueMember = "RecId", DisplayMember = "CurencyCode" };
            gridControl1.RepositoryItems.Add(currency);
            int index = 0;
            foreach (var (field, caption) in new[] { ("BuySale", "Alış/Satış"), ("RoundTrip", "Yön"), ("Amount", "Tutar"), ("CurrencyId", "Döviz"), ("PrivatePrice", "Özel Fiyat"), ("Remark", "Açıklama") })
                gridView1.Columns.Add(new GridColumn { FieldName = field, Caption = caption, Name = "col" + field, Visible = true, VisibleIndex = index++, ColumnEdit = field == "CurrencyId" ? currency : null });
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            foreach (var item in new[] { newItem, saveItem })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            newItem.ItemClick += (s, e) => AddLine();
            saveItem.ItemClick += (s, e) => Save();
            Controls.Add(gridControl1);
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Opens on copies of the booking's price lines (the booking changes only on Kaydet).</summary>
        public void Show(List<InvoiceCalcControl> invoiceControls, int recId)
        {
            onlyTransferId = recId;
            lines = (invoiceControls ?? new List<InvoiceCalcControl>()).Select(l => BelteTixMain.DataContractSerialization(l)).ToList();
            gridControl1.DataSource = lines;
            Show();
        }

        void AddLine()
        {
            lines.Add(new InvoiceCalcControl { RecId = System.Math.Min(0, lines.Select(l => l.RecId).DefaultIfEmpty().Min()) - 1, PrivatePrice = 1, BuySale = 1, State = State.New, CurrencyId = BelteTixMain.currencyList.Select(c => c.RecId).FirstOrDefault() });
            gridControl1.RefreshDataSource();
            gridView1.FocusedRowHandle = lines.Count - 1;
        }

        void Save()
        {
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            if (Owner is OnlyTransferEdit edit)
                edit.ApplySpecialPrice(lines);
            if (Owner is OnlyTransfersList list)
                list.ApplySpecialPrice(lines);
            Close();
        }
    }
}
