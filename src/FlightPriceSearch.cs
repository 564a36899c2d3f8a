/*
 * Builds a price search window in code: a top panel of filter editors over a read-only grid whose
 * twelve columns map to PriceRow properties. The flight and operator lookups are filled from
 * BelteTixMain lists when the form is constructed. Search reads the editors into one price request
 * and asks the service for prices. It joins each result in memory to its contract, flight code,
 * currency code and insurance name, then binds the rows to the grid. Rows appear in the order the
 * service returns them.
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
    /// <summary>The flight price search (Uçak Fiyat Arama): the flight contracts that cover a flight's
    /// dates, each with its price for the people asked, the operator's markup and commission, the
    /// sale price and the insurance offered with it, cheapest first.</summary>
    public class FlightPriceSearch : XtraForm
    {
        /// <summary>One price found: the contract and what its seats cost and sell for.</summary>
        public class PriceRow
        {
            /// <summary>
            /// Contract fields come from the matched FlightContract and keep their type defaults
            /// when no contract matches.
            /// </summary>
            public string ContractCode { get; set; }
            public string FlightCode { get; set; }
            public DateTime BeginDate { get; set; }
            public DateTime EndDate { get; set; }
            public int Capacity { get; set; }
            public string Currency { get; set; }
            public double Price { get; set; }
            public double Markup { get; set; }
            /// <summary>
            /// SalePrice is Price plus Markup, so 120 and 15 give 135; InsurancePrice likewise adds
            /// the insurance price and its markup.
            /// </summary>
            public double SalePrice { get; set; }
            public decimal Commission { get; set; }
            public string Insurance { get; set; }
            public double InsurancePrice { get; set; }
        }

        /// <summary>
        /// Both lookups hand Search a RecId through EditValue, and Search treats a null flight
        /// value as nothing chosen.
        /// </summary>
        internal readonly LookUpEdit flightLookUpEdit = new LookUpEdit { Name = "flightLookUpEdit", Location = new Point(80, 10), Width = 150 };
        internal readonly LookUpEdit operatorLookUpEdit = new LookUpEdit { Name = "operatorLookUpEdit", Location = new Point(80, 40), Width = 150 };
        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(320, 10), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(320, 40), Width = 110 };
        internal readonly SpinEdit adultSpinEdit = new SpinEdit { Name = "adultSpinEdit", Location = new Point(510, 10), Width = 60 };
        internal readonly SpinEdit childSpinEdit = new SpinEdit { Name = "childSpinEdit", Location = new Point(510, 40), Width = 60 };
        internal readonly SimpleButton searchButton = new SimpleButton { Name = "searchButton", Text = "Ara", Location = new Point(590, 10), Width = 90 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();

        public FlightPriceSearch()
        {
            Name = "FlightPriceSearch";
            Text = "Uçak Fiyat Arama";
            Size = new Size(900, 500);
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 75 };
            panel.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Uçuş", Location = new Point(10, 13) }, flightLookUpEdit,
                new LabelControl { Text = "Operatör", Location = new Point(10, 43) }, operatorLookUpEdit,
                new LabelControl { Text = "Başlangıç", Location = new Point(250, 13) }, beginDateEdit,
                new LabelControl { Text = "Bitiş", Location = new Point(250, 43) }, endDateEdit,
                new LabelControl { Text = "Yetişkin", Location = new Point(450, 13) }, adultSpinEdit,
                new LabelControl { Text = "Çocuk", Location = new Point(450, 43) }, childSpinEdit,
                searchButton,
            });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            // Each field name must match a PriceRow property for its column to show data; the
            // second value is the caption.
            foreach (var (field, caption) in new[] { ("ContractCode", "Kontrat"), ("FlightCode", "Uçuş"), ("BeginDate", "Başlangıç"), ("EndDate", "Bitiş"), ("Capacity", "Koltuk"),
                ("Currency", "Döviz"), ("Price", "Fiyat"), ("Markup", "Markup"), ("SalePrice", "Satış Fiyatı"), ("Commission", "Komisyon"), ("Insurance", "Sigorta"), ("InsurancePrice", "Sigorta Fiyatı") })
                gridView1.Columns.AddVisible(field, caption);
            // The Fill grid is added before the Top panel because docking lays out the last-added
            // control first, so the panel takes the top 75 pixels and the grid fills the rest.
            Controls.Add(gridControl1);
            Controls.Add(panel);

            // DataSource takes the list object BelteTixMain.FlightList holds at construction, so a
            // later reassignment of that field does not reach this lookup.
            flightLookUpEdit.Properties.DataSource = BelteTixMain.FlightList;
            flightLookUpEdit.Properties.ValueMember = "RecId";
            flightLookUpEdit.Properties.DisplayMember = "FlightCode";
            operatorLookUpEdit.Properties.DataSource = BelteTixMain.operatorList;
            operatorLookUpEdit.Properties.ValueMember = "RecId";
            operatorLookUpEdit.Properties.DisplayMember = "OperatorName";
            // Defaults are today for both dates and two adults, and the child count keeps the
            // editor's default.
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today;
            adultSpinEdit.Value = 2;
            // The button ignores the list Search returns, because Search also binds it to the
            // grid.
            searchButton.Click += (s, e) => Search();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Asks the prices of the chosen flight for the dates and people; the rows it shows.</summary>
        public List<PriceRow> Search()
        {
            // With no flight chosen the user is warned and an empty list comes back, while the
            // grid keeps its previous rows.
            if (flightLookUpEdit.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Uçuş Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new List<PriceRow>();
            }
            // An empty operator becomes 0, SaleDate is always today, and the decimal spin values
            // are cast to int, which drops any fraction (2.7 gives 2).
            var request = new FligtPriceRequest
            {
                FlightId = Convert.ToInt32(flightLookUpEdit.EditValue),
                OperatorId = Convert.ToInt32(operatorLookUpEdit.EditValue ?? 0),
                BeginDate = beginDateEdit.DateTime,
                EndDate = endDateEdit.DateTime,
                SaleDate = DateTime.Today,
                Adult = (int)adultSpinEdit.Value,
                Child = (int)childSpinEdit.Value,
            };
            // Contracts and insurances are fetched whole once per search and then matched to each
            // price in memory.
            var contracts = BelteTixMain.rClient.GetFlightContractList();
            var insurances = BelteTixMain.rClient.GetFlightInsurances();
            var rows = BelteTixMain.rClient.GetFlightPrices(request).Select(p =>
            {
                // A price whose ArrivalContractId matches no contract still yields a row, built
                // from an empty FlightContract.
                var c = contracts.FirstOrDefault(x => x.RecId == p.ArrivalContractId) ?? new FlightContract();
                // FlightCode goes through the contract's FlightId into BelteTixMain.FlightList and
                // Currency through currencyList, and either is null when no entry matches.
                return new PriceRow
                {
                    ContractCode = c.ContractCode, FlightCode = BelteTixMain.FlightList.FirstOrDefault(f => f.RecId == c.FlightId)?.FlightCode,
                    BeginDate = c.BeginDate, EndDate = c.EndDate, Capacity = c.Capacity, Currency = BelteTixMain.currencyList.FirstOrDefault(x => x.RecId == c.CurrencyId)?.CurencyCode,
                    Price = p.ArrivalPrice, Markup = p.FlightMarkupPrice, SalePrice = p.ArrivalPrice + p.FlightMarkupPrice, Commission = p.CommisionPrice,
                    Insurance = insurances.FirstOrDefault(i => i.RecId == p.InsuranceId)?.Name, InsurancePrice = p.InsurancePrice + p.InsuranceMarkupPrice,
                };
            }).ToList();
            // The grid is bound to the new list, and that same list is returned to the caller.
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
            return rows;
        }
    }
}
