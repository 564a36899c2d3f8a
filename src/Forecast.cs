/*
 * A filter-and-report form: it collects hotel, operator, region, season, date and country/city
 * filters, fetches forecast records through `BelteTixMain.rClient`, and builds the grid from the
 * results. The search handler gathers distinct hotel, room-type, adult, operator and contract IDs
 * from those records. It then makes three further client calls scoped to those IDs: report lines,
 * stop sales and releases. Everything is finally handed to `LoadData`. Group lookup editors are
 * shown over the single hotel or operator editors by buttons, and their Close button hides them
 * again. The constructor binds every lookup before any search can run.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Properties;

namespace BelteTix {
    public partial class Forecast : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Holds the report rows from `GetForeCastReport`. It is replaced on each search that
        /// returns forecast records and is passed to `LoadData` together with `oList`.
        /// </summary>
        private List<ForeCastObject> fList = new List<ForeCastObject>();
        /// <summary>
        /// Holds the forecast records from `GetForeCasts`. When room detail is checked, a
        /// placeholder record is appended to it before `LoadData`.
        /// </summary>
        private List<ForeCastInfo> oList = new List<ForeCastInfo>();
        /// <summary>
        /// Pairs of Id and label that let `repositoryItemLookUpEdit1` show a readable name for each
        /// numeric row kind. The list is built once in the constructor.
        /// </summary>
        private List<yetkiIslemTip> rowTypeList;

        #region global tabale data
        /// <summary>
        /// Replaced on each non-empty search. `LoadData` receives only the two forecast lists, so
        /// other code reaches the stop-sale and release data only through these fields.
        /// </summary>
        private List<StopSaleByDate> Stops = new List<StopSaleByDate>();
        private List<ForecastReleaseLine> Release = new List<ForecastReleaseLine>();
        #endregion
        /// <summary>
        /// Searched by `RecId` when an operator group is selected, to expand that group into its
        /// form IDs.
        /// </summary>
        private List<FormGroup> opFormGroupList = new List<FormGroup>();

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.DateEdit endDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit beginDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit OtelGrplookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LookUpEdit OperatorlookUpEdit2;
        private DevExpress.XtraEditors.LookUpEdit OperatorGrplookUpEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit HotellookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource operatorPriceGroupBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.GridControl foreCastGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.RadioGroup rdDetail;
        private DevExpress.XtraEditors.CheckEdit chRoomDetail;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource SubregionSource;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.CheckEdit chGaranty;
        private System.Windows.Forms.BindingSource OpConfirmeSource;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lookUpEdit7;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lookUpEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dtSaleDateEnd;
        private DevExpress.XtraEditors.DateEdit dtSaleDateBegin;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SearchLookUpEdit SeasonLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SearchLookUpEdit MainRegionLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource SeasonbindingSource;
        private DevExpress.XtraEditors.CheckEdit chyuzde;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit opsiyoncmbBox;
        private System.Windows.Forms.BindingSource opFormGrpbindingSource;

        public Forecast () {
            InitializeComponent();
            // Binds to the list objects held by `BelteTixMain`, so these editors offer whatever
            // those lists contain.
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.operatorPriceGroupBindingSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            // The default range is the current calendar month. For example, in a 30-day month,
            // begin is day 1 and end is day 1 of the next month minus one day, which is day 30.
            beginDate.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            endDate.DateTime = beginDate.DateTime.AddMonths(1).AddDays(-1);
            rowTypeList = new List<yetkiIslemTip>();
            yetkiIslemTip item;

            // The grid column stores these Ids (0 to 6) and displays the `Remark` whose Id
            // matches. Ids must stay unique, or the lookup cannot tell rows apart.
            item = new yetkiIslemTip();
            item.Id = 0;
            item.Remark = "Kontenjan";
            rowTypeList.Add(item);

            item = new yetkiIslemTip();
            item.Id = 1;
            item.Remark = "Kullanılan";
            rowTypeList.Add(item);

            item = new yetkiIslemTip();
            item.Id = 2;
            item.Remark = "Boş";
            rowTypeList.Add(item);

            item = new yetkiIslemTip();
            item.Id = 3;
            item.Remark = "Garanti Kon.";
            rowTypeList.Add(item);

            item = new yetkiIslemTip();
            item.Id = 4;
            item.Remark = "Garanti Kalan.";
            rowTypeList.Add(item);

            item = new yetkiIslemTip();
            item.Id = 5;
            item.Remark = "Garanti Doluluk(%)";
            rowTypeList.Add(item);

            item = new yetkiIslemTip();
            item.Id = 6;
            item.Remark = "Release";
            rowTypeList.Add(item);

            // Binding is by property name strings, so renaming `Remark` or `Id` on `yetkiIslemTip`
            // breaks the display without a compile error.
            this.repositoryItemLookUpEdit1.DataSource = rowTypeList;
            this.repositoryItemLookUpEdit1.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";

            SubregionSource.DataSource = BelteTixMain.SubregionList;
            // Confirmation choices use `RecId` 1 to 5, with labels passed through `kelimeKontrol`
            // and keyed by the form `Name`. Each source gets its own `ToList` copy, so the hotel
            // and operator sources never share one list instance.
            var texts = new List<ContractRemarkId>();
            texts.Add(new ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Evet", false) });
            texts.Add(new ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "hayır", false) });
            texts.Add(new ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "Beklemede", false) });
            texts.Add(new ContractRemarkId() { RecId = 4, Remark = BelteTixMain.kelimeKontrol(Name, "Gönderildi", false) });
            texts.Add(new ContractRemarkId() { RecId = 5, Remark = BelteTixMain.kelimeKontrol(Name, "Gönderilmedi", false) });
            HotelConfirmeSource.DataSource = texts.ToList();
            OpConfirmeSource.DataSource = texts.ToList();
        }

        /// <summary>
        /// Clears whichever editor raised the event, for any button pressed, not just Close. The
        /// check compares exact types, so a subclass of either editor would not match and would not
        /// be cleared.
        /// </summary>
        private void HotellookUpEdit1_ButtonClick (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if (sender.GetType() == typeof(SearchLookUpEdit)) {
                ((SearchLookUpEdit)sender).EditValue = null;
            }
            if (sender.GetType() == typeof(LookUpEdit)) {
                ((LookUpEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Reacts only to the Close button: it drops the group selection, hides the group editor
        /// and puts the single-hotel editor back in front. The cast throws `InvalidCastException`
        /// if this handler is attached to an editor that is not a `LookUpEdit`.
        /// </summary>
        private void OtelGrplookUpEdit1_ButtonClick (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close) {
                ((LookUpEdit)sender).EditValue = null;
                OtelGrplookUpEdit1.Visible = false;
                HotellookUpEdit1.BringToFront();
            }
        }

        /// <summary>
        /// Same as the hotel group handler: Close clears the operator group, hides its editor and
        /// brings the single-operator editor forward.
        /// </summary>
        private void OperatorGrplookUpEdit1_ButtonClick (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close) {
                ((LookUpEdit)sender).EditValue = null;
                OperatorGrplookUpEdit1.Visible = false;
                OperatorlookUpEdit2.BringToFront();
            }
        }

        private void simpleButton6_Click (object sender, EventArgs e) {
            // Fetches the hotel form groups on every click. The group editor opens only when at
            // least one group comes back; otherwise the current hotel choice is left untouched.
            // Opening it clears the single hotel.
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (formGroupBindingSource.Count > 0) {
                HotellookUpEdit1.EditValue = null;
                OtelGrplookUpEdit1.Visible = true;
                OtelGrplookUpEdit1.BringToFront();
                OtelGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Unlike the hotel button, nothing is fetched here: the editor opens with whatever its
        /// data source already holds, and the single operator is cleared first.
        /// </summary>
        private void simpleButton7_Click (object sender, EventArgs e) {
            OperatorlookUpEdit2.EditValue = null;
            OperatorGrplookUpEdit1.Visible = true;
            OperatorGrplookUpEdit1.BringToFront();
            OperatorGrplookUpEdit1.ShowPopup();
        }

        /// <summary>
        /// The grid is emptied and its columns dropped first. This keeps an empty or failed search
        /// from leaving the previous result on screen.
        /// </summary>
        private void simpleButton1_Click (object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            foreCastGridControl.DataSource = "";
            gridView1.Columns.Clear();

            DateTime begin = beginDate.DateTime;
            DateTime end = endDate.DateTime;

            // Each editor left unset converts to 0 through `?? 0`, and that 0 is passed to
            // `GetForeCasts` unchanged.
            int otelId = Convert.ToInt32(HotellookUpEdit1.EditValue ?? 0);
            int otelGrpId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue ?? 0);

            int subRegionId = Convert.ToInt32(searchLookUpEdit6.EditValue ?? 0);
            int mainRegionId = Convert.ToInt32(MainRegionLookUpEdit.EditValue ?? 0);

            int seasonId = Convert.ToInt32(SeasonLookUpEdit.EditValue ?? 0);

            List<int> forms = new List<int>();

            // The operator filter becomes a list of form IDs: the selected group's members that
            // have a `FormId`, plus the single operator. For example, a group with forms 4 and 7
            // plus operator 9 gives [4, 7, 9], with duplicates kept. If no entry in
            // `opFormGroupList` has the selected `RecId`, `s` is null and the next line throws;
            // `finally` still closes the splash.
            if (Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0) != 0) {
                var s = opFormGroupList.Where(p => p.RecId == Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0)).FirstOrDefault();
                forms.AddRange(s.FormGroupDetails.Where(d => d.FormId != null).Select(p => p.FormId.GetValueOrDefault()).ToList());
            }

            if (Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0) != 0) {
                forms.Add(Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0));
            }

            // The wait form is shown only if not already visible. Because every close also checks
            // visibility, the early return plus `finally` never closes it twice.
            if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
            try {
            oList = BelteTixMain.rClient.GetForeCasts(begin, end, otelGrpId, otelId, forms, subRegionId,  mainRegionId, seasonId);

            // On an empty result, the method returns with the grid cleared. The follow-up calls
            // and `LoadData` are skipped, so `fList`, `Stops` and `Release` keep their previous
            // values.
            if (!oList.Any()) {
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                this.Cursor = Cursors.Default;
                return;
            }
            
            // Builds distinct-value lists with `Contains`. Null adult counts are skipped, and a
            // null room type maps to 0, which is added once. Operator, hotel and contract IDs keep
            // nulls. Contracts include each record's own `ContractId` plus every entry of its
            // `QuotaContracts`.
            List<int?> OperatorIds = new List<int?>();
            List<int?> HotelRoomTypeIds = new List<int?>();
            List<int?> HotelIds = new List<int?>();
            List<int?> contractIds = new List<int?>();
            List<byte?> Adults = new List<byte?>();

            foreach (var item in oList) {
                foreach (var roomType in item.Accommodations) {
                    if (Adults.Contains(roomType.Adult) == false && roomType.Adult != null) {
                        Adults.Add(roomType.Adult);
                    }
                    if (HotelRoomTypeIds.Contains(roomType.HotelRoomTypeId ?? 0) == false) {
                        HotelRoomTypeIds.Add(roomType.HotelRoomTypeId ?? 0);
                    }
                }
                foreach (var ope in item.Operators) {
                    if (OperatorIds.Contains(ope.OperatorId) == false) {
                        OperatorIds.Add(ope.OperatorId);
                    }
                }
                if (HotelIds.Contains(item.HotelID) == false) {
                    HotelIds.Add(item.HotelID);
                }

                if (contractIds.Contains(item.ContractId) == false) {
                    contractIds.Add(item.ContractId);
                }
                // `QuotaContracts` may be null, so it is guarded; `Accommodations` and `Operators`
                // are iterated without a check.
                if (item.QuotaContracts != null) {
                    foreach (var message in item.QuotaContracts) {
                        if (contractIds.Contains(message) == false) {
                            contractIds.Add(message);
                        }
                    }
                }
            }

            #region countries
            List<int> countries = new List<int>();
            // The checked combo's value is a comma-separated ID string. For example, "3,5" gives
            // [3, 5], an empty value gives an empty list, and a non-numeric piece makes
            // `Convert.ToInt32` throw `FormatException`.
            string text = Convert.ToString(lookUpEdit7.EditValue ?? "");
            string[] arrText = text.Split(',');
            foreach (string item in arrText) {
                if (!String.IsNullOrEmpty(item)) {
                    countries.Add(Convert.ToInt32(item));
                }
            }
            #endregion
            /*cities*/
            List<int> cities = new List<int>();
            // Cities are parsed the same way as countries, reusing `text` and `arrText`.
            text = Convert.ToString(lookUpEdit8.EditValue ?? "");
            arrText = text.Split(',');
            foreach (string item in arrText) {
                if (!String.IsNullOrEmpty(item)) {
                    cities.Add(Convert.ToInt32(item));
                }
            }
            /*cities*/
            fList = BelteTixMain.rClient.GetForeCastReport(begin, end, OperatorIds, HotelRoomTypeIds, Adults, HotelIds, contractIds, checkEdit2.Checked, countries, cities, dtSaleDateBegin.DateTime, dtSaleDateEnd.DateTime, opsiyoncmbBox.SelectedIndex);
            // The placeholder record with `HotelID` and `ContractId` of -1 is appended after the
            // ID lists are built. So -1 never enters the report, stop-sale or release queries; it
            // reaches only `LoadData`.
            if (chRoomDetail.Checked) {
                oList.Add(new ForeCastInfo() { HotelID = -1, ContractId = -1, BeginDate = beginDate.DateTime, EndDate = endDate.DateTime });
            }
            var opeds = OperatorIds.GroupBy(r => r.GetValueOrDefault()).Select(r => r.Key).ToList();
            var acoms = HotelRoomTypeIds.Select(r => r.GetValueOrDefault()).ToList();
            var hots  = HotelIds.GroupBy(r => r.GetValueOrDefault()).Select(r => r.Key).ToList();

            Stops = BelteTixMain.rClient.GetStopsaleByPeriod(opeds, hots, acoms, beginDate.DateTime, endDate.DateTime);

            // Releases are requested for every collected contract, including quota contracts; the
            // list may contain null entries.
            ForecastReleaseRequest request = new ForecastReleaseRequest() { Contracts = contractIds, BeginDate = beginDate.DateTime, EndDate = endDate.DateTime };
            Release = BelteTixMain.rClient.GetForecastRelease(request);

            // `LoadData` receives the forecast records, with the placeholder if room detail is
            // checked, and the report rows.
            LoadData(oList, fList);
            } finally {
            // Runs on every exit, including exceptions from any client call, so the wait form and
            // cursor are always restored.
            if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            this.Cursor = Cursors.Default;
            }
        }
    }
}
