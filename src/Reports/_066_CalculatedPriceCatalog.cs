/*
 * Builds a price catalog export from the form's filter pickers. On load, the operator, market,
 * season and subregion pickers are bound to lists held by BelteTixMain. The run button turns the
 * selections into a CatalogRequest and fetches contracts through BelteTixMain.rClient, keeping
 * those that have accommodations. It then collects the hotels and main regions those contracts
 * reference and hands them to GenerateExcel. The API call and the export are timed separately, and
 * the close button just closes the form.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using System.Dynamic;
using DevExpress.XtraGrid.Columns;

namespace BelteTix.Reports
{
    public partial class _066_CalculatedPriceCatalog : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.BindingSource SeasonBindingSource;
        private DevExpress.XtraEditors.LookUpEdit le_Season;
        private DevExpress.XtraEditors.LabelControl lc_Season;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.LookUpEdit le_operator;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit le_market;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.LabelControl lc_StopWatch;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LookUpEdit sle_SubRegion;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts empty and is replaced on every run that passes validation with the fetched
        /// contracts, filtered down to those with accommodations.
        /// </summary>
        List<XmlContract> contracts = new List<XmlContract>();
        public _066_CalculatedPriceCatalog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each picker gets the BelteTixMain list that exists when the form loads.
        /// </summary>
        private void _066_CalculatedPriceCatalog_Load(object sender, EventArgs e)
        {
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            SeasonBindingSource.DataSource = BelteTixMain.SeasonList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks run in a fixed order: markets may supply an operator, an explicit operator then
        /// overrides it, and subregion is optional. A missing season aborts before the operator
        /// check, so it is reported first. Example: with markets 3 and 5 checked and operator 12
        /// picked, the request uses operator 12.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CatalogRequest cRequest = new CatalogRequest();
            if (le_market.EditValue != null && !Convert.IsDBNull(le_market.EditValue) && le_market.EditValue.ToString() != "")
            {
                // The checked combo's EditValue is one string of the checked values joined by
                // SeparatorChar. It is split, trimmed and parsed, so "3, 5" becomes [3, 5]; a
                // non-numeric piece makes Convert.ToInt32 throw.
                List<int> mIds = le_market.EditValue.ToString().Split(new[] { le_market.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x.Trim())).ToList();
                // Only the first operator whose MarketId matches a checked market is taken; if none matches,
                // OperatorId stays 0 and the request is refused further down.
                cRequest.OperatorId = BelteTixMain.operatorList.Where(p => mIds.Any(m => p.MarketId == m)).Select(s => s.RecId).FirstOrDefault();
            }
            // Runs after the market branch, so a picked operator always replaces any operator
            // derived from the markets.
            if (le_operator.EditValue != null && !Convert.IsDBNull(le_operator.EditValue) && le_operator.EditValue.ToString() != "")
            {
                cRequest.OperatorId = Convert.ToInt32(le_operator.EditValue);
            }
            if (sle_SubRegion.EditValue != null && !Convert.IsDBNull(sle_SubRegion.EditValue) && sle_SubRegion.EditValue.ToString() != "")
            {
                cRequest.SubRegionId = Convert.ToInt32(sle_SubRegion.EditValue);
            }
            // Without a season the user is told to pick one, and the handler returns before any
            // request is built further or the wait form is shown.
            if (le_Season.EditValue != null && !Convert.IsDBNull(le_Season.EditValue) && le_Season.EditValue.ToString() != "")
            {
                cRequest.SeasonId = Convert.ToInt32(le_Season.EditValue);
            }
            else
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Sezon seçiniz"));
                return;
            }

            // Zero means neither the operator picker nor any checked market produced an operator
            // id.
            if (cRequest.OperatorId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operatör ya da Market seçiniz"));
            }
            else
            {
                Stopwatch stq = new Stopwatch();
                stq.Start();

                // The visibility check keeps the shared wait form from being shown a second time.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                cRequest.FromFile = true;
                string stTime = "";
                contracts = BelteTixMain.rClient.GetCatalogList(cRequest);
                // Contracts with null Accommodations are dropped here, so the empty-result check
                // below counts only usable contracts.
                contracts = contracts.Where(p => p.Accommodations != null).ToList();
                stq.Stop();
                // The "0" format rounds to whole seconds, so 2.6 s becomes "3". The stopwatch is
                // then reset so the same instance can time the Excel step from zero.
                stTime = stq.Elapsed.TotalSeconds.ToString("0");
                stq.Reset();

                // On an empty result the wait form is closed first, then the message is shown, and
                // no export runs.
                if (contracts.Count == 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Gösterilecek kayıt bulunamadı"));
                }
                else
                {
                    stq.Start();

                    // Hotel ids are made distinct. Any id with no entry in BelteTixMain.hotelList
                    // is simply missing from hotelList.
                    List<int> hotelIdList = contracts.GroupBy(g => g.HotelId).Select(s => s.Key).ToList();
                    List<Hotel> hotelList = BelteTixMain.hotelList.Where(p => hotelIdList.Contains(p.RecId)).ToList();
                    // Grouping is by the Region1 object, so two such objects with the same
                    // MainRegionId yield that id twice. The Contains filter below still returns
                    // each main region once.
                    List<int> regionIdList = hotelList.GroupBy(g => g.Region1).Select(s => s.Key.MainRegionId).ToList();
                    List<MainRegion> regionList = BelteTixMain.MainregionList.Where(p => regionIdList.Contains(p.RecId)).ToList();

                    GenerateExcel(regionList, hotelList);

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }

                    stq.Stop();

                    lc_StopWatch.Visible = true;
                    // Shows both durations, e.g. "Time Elapsed : Api =3--Excel =1 Seconds".
                    lc_StopWatch.Text = "Time Elapsed : Api =" + stTime + "--Excel =" + stq.Elapsed.TotalSeconds.ToString("0") + " Seconds";
                }
            }
        }
    }
}
