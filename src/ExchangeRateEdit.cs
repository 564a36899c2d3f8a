/*
 * Shows one editable grid row per non-base currency for the chosen bank and day. Changing the bank
 * or the date runs LoadRates, which replaces the shared rates list that the grid is bound to. Save
 * reads the edited objects back from that same list, sends the rows that carry a rate or already
 * have an id, refreshes the global rate list and reloads the grid. Before any bank is chosen,
 * BankId is 0, so the grid shows only empty rows and Save refuses to run.
 */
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
    /// <summary>The exchange rates of a bank for a day (Döviz Kurları): one row per currency with the
    /// buying, selling and effective rates; Save stores the rows that have a rate and hands the
    /// rates to the screens (BelteTixMain.ExchangeRateList).</summary>
    public class ExchangeRateEdit : XtraForm
    {
        protected internal readonly LookUpEdit bankLookUpEdit = new LookUpEdit { Name = "bankLookUpEdit", Location = new Point(60, 10), Width = 200 };
        protected internal readonly DateEdit dateEdit = new DateEdit { Name = "dateEdit", Location = new Point(330, 10), Width = 120 };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new Point(470, 8), Width = 90 };
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        /// <summary>
        /// This is the grid's data source, and every edit lands in these objects. LoadRates swaps
        /// in a new list, and Save filters this one.
        /// </summary>
        protected internal List<ExchangeRate> rates = new List<ExchangeRate>();

        public ExchangeRateEdit()
        {
            Name = "ExchangeRateEdit";
            Text = "Döviz Kurları";
            Size = new Size(700, 450);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("CurrId", "Döviz"), ("Buying", "Alış"), ("Selling", "Satış"), ("EFectiveBuying", "Efektif Alış"), ("EfectiveSelling", "Efektif Satış") },
                "Buying", "Selling", "EFectiveBuying", "EfectiveSelling");
            gridView1.CustomColumnDisplayText += (s, e) =>
            {
                // The currency id is shown as its code from currencyList. A null value becomes 0,
                // and an id with no match shows an empty cell.
                if (e.Column.FieldName == "CurrId") e.DisplayText = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == Convert.ToInt32(e.Value ?? 0))?.CurencyCode ?? "";
            };
            var top = new PanelControl { Dock = DockStyle.Top, Height = 40 };
            top.Controls.Add(new LabelControl { Text = "Banka", Location = new Point(10, 13) });
            top.Controls.Add(bankLookUpEdit);
            top.Controls.Add(new LabelControl { Text = "Tarih", Location = new Point(280, 13) });
            top.Controls.Add(dateEdit);
            top.Controls.Add(saveButton);
            Controls.Add(gridControl1);
            Controls.Add(top);
            bankLookUpEdit.Properties.ValueMember = "RecId";
            bankLookUpEdit.Properties.DisplayMember = "Name";
            bankLookUpEdit.EditValueChanged += (s, e) => LoadRates();
            dateEdit.EditValueChanged += (s, e) => LoadRates();
            saveButton.Click += (s, e) => Save();
            Load += (s, e) =>
            {
                bankLookUpEdit.Properties.DataSource = BelteTixMain.rClient.GetBanklist();
                // Setting the date changes the editor's value and fires EditValueChanged, so the
                // first grid load happens here.
                dateEdit.DateTime = DateTime.Today;
                this.localize(false, Name);
            };
        }

        /// <summary>
        /// This is 0 while no bank is selected, and LoadRates and Save both treat 0 as "no bank".
        /// </summary>
        int BankId => Convert.ToInt32(bankLookUpEdit.EditValue ?? 0);

        /// <summary>The stored rates of the bank for the day, and an empty row for each other currency.</summary>
        public void LoadRates()
        {
            var day = dateEdit.DateTime.Date;
            // The server result is filtered again by bank and by the date part. A stored rate
            // saved with a time of day on the chosen day still matches.
            var stored = BankId == 0 ? new List<ExchangeRate>() : BelteTixMain.rClient.GetExchangeRatebyBank(BankId, day).Where(r => r.BankId == BankId && r.ExchangeDate.Date == day).ToList();
            // A stored rate is reused when its CurrId matches, and every other currency gets a
            // fresh row preset with the bank and day. For example, three non-base currencies with
            // one stored rate give one stored row and two new rows.
            rates = BelteTixMain.rClient.GetCurrencylist().Where(c => !c.IsBase)
                .Select(c => stored.FirstOrDefault(r => r.CurrId == c.RecId) ?? new ExchangeRate { BankId = BankId, CurrId = c.RecId, ExchangeDate = day }).ToList();
            gridControl1.DataSource = rates;
            gridView1.RefreshData();
        }

        /// <summary>Stores the rates entered for the bank and day.</summary>
        public void Save()
        {
            // This commits the cell still being edited, so its value is in rates before the filter
            // runs.
            gridView1.PostEditor();
            if (BankId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Banka seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A stored row (RecId > 0) is sent even if its rates were cleared. A new row with only
            // effective rates filled is dropped, because only Buying and Selling are tested.
            var entered = rates.Where(r => (r.Buying ?? 0) != 0 || (r.Selling ?? 0) != 0 || r.RecId > 0).ToList();
            foreach (var r in entered)
            {
                // The bank and date come from the editors at save time, so they override the
                // values set when the rows were loaded.
                r.BankId = BankId;
                r.ExchangeDate = dateEdit.DateTime.Date;
                r.State = r.RecId == 0 ? State.Added : State.Modified;
            }
            BelteTixMain.rClient.UpdateExchangeRate(entered);
            // The global list is reread so other screens see the new rates.
            BelteTixMain.ExchangeRateList = BelteTixMain.rClient.GetExchangeRatelist();
            LoadRates();
        }
    }
}
