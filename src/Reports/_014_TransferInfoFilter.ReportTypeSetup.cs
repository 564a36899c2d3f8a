/*
 * Prepares a DevExpress filter form whose visible controls, window title and selection grids
 * depend on the `kategori` value, and persists control state in the current user's registry. The
 * Load handler passes every radio-group caption through `BelteTixMain.kelimeKontrol`, binds a
 * hotel selection list and, for some categories, a flight selection list. It then switches
 * controls on or off per category, localizes the form and fills the report-file list with an
 * appended Default entry. `SetRegedit` turns a control's state into a string stored under
 * `Software\BelteTix` through `WriteSetting`, and `ReadSetting` reads values back from that key.
 * `setparam` and `deleteparam` find a report parameter by name and replace or remove it at the
 * same position.
 */
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    /// <inheritdoc />
    public partial class _014_TransferInfoFilter : XtraForm
    {
        /// <summary>
        /// Opens the existing key for writing and stores one value; `SetValue` picks the registry
        /// kind from the runtime type, so the strings passed by `SetRegedit` are stored as string
        /// values.
        /// </summary>
        private static void WriteSetting(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Returns the stored object, or null when the value name is absent; callers that call
        /// `ToString` on the result must handle that null.
        /// </summary>
        private static object ReadSetting(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix"))
            {
                return key.GetValue(name);
            }
        }

        /// <summary>
        /// Writes one setting whose name joins the control name and `kategori`, for example a
        /// `RadioGroup` named `rdFormatSelection` with `kategori` 10 and `SelectedIndex` 2 stores
        /// "2" under `rdFormatSelection_10`. The checks compare exact runtime types with `GetType`,
        /// so a control of a derived type matches none of the branches and nothing is written.
        /// </summary>
        private void SetRegedit(object owner)
        {
            // OpenSubKey returns null when Software\BelteTix does not exist, so every write here
            // needs that key to be present already.
            if (owner.GetType() == typeof(RadioGroup))
            {
                // No selection (-1) is stored as "0", so a later read always finds a valid index.
                if (((RadioGroup)owner).SelectedIndex != -1)
                {
                    WriteSetting(string.Format("{0}_{1}", ((RadioGroup)owner).Name, kategori), ((RadioGroup)owner).SelectedIndex.ToString());
                }
                else
                {
                    WriteSetting(string.Format("{0}_{1}", ((RadioGroup)owner).Name, kategori), "0");
                }
            }
            if (owner.GetType() == typeof(LookUpEdit))
            {
                // A null `EditValue` is stored as an empty string instead of being passed as null
                // to `SetValue`.
                WriteSetting(string.Format("{0}_{1}", ((LookUpEdit)owner).Name, kategori), ((LookUpEdit)owner).EditValue ?? "");
            }
            if (owner.GetType() == typeof(CheckEdit))
            {
                // Check state is stored as "1" or "0" rather than as a boolean.
                if (((CheckEdit)owner).Checked == true)
                {
                    WriteSetting(string.Format("{0}_{1}", ((CheckEdit)owner).Name, kategori), "1");
                }
                else
                {
                    WriteSetting(string.Format("{0}_{1}", ((CheckEdit)owner).Name, kategori), "0");
                }
            }
            if (owner.GetType() == typeof(SearchLookUpEdit))
            {
                WriteSetting(string.Format("{0}_{1}", ((SearchLookUpEdit)owner).Name, kategori), ((SearchLookUpEdit)owner).EditValue ?? "");
            }
            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                WriteSetting(string.Format("{0}_{1}", ((CheckedComboBoxEdit)owner).Name, kategori), ((CheckedComboBoxEdit)owner).EditValue ?? "");
            }
            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                // `Convert.ToString` turns a null `EditValue` into an empty string.
                WriteSetting(string.Format("{0}_{1}", ((GridLookUpEdit)owner).Name, kategori), Convert.ToString(((GridLookUpEdit)owner).EditValue));
            }
            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem))
            {
                // A null value is replaced on the bar item itself before saving, so the control
                // shows "0" afterwards as well as storing it.
                if (((DevExpress.XtraBars.BarEditItem)owner).EditValue == null)
                {
                    ((DevExpress.XtraBars.BarEditItem)owner).EditValue = "0";
                }
                WriteSetting(string.Format("{0}_{1}", ((DevExpress.XtraBars.BarEditItem)owner).Name, kategori), Convert.ToString(((DevExpress.XtraBars.BarEditItem)owner).EditValue ?? "0"));
            }
        }

        /// <summary>
        /// The order matters: visibility and defaults are set per category first,
        /// `FormExtensions.localize` runs after that, and the report list is bound near the end
        /// with the fallback selection of 0 applied last.
        /// </summary>
        private void _014_TransferInfoFilter_Load(object sender, EventArgs e)
        {
            // Each item caption in these five radio groups is replaced by the result of
            // `kelimeKontrol`, called with the form `Name`.
            for (int i = 0; i < rdServiceTypeSelection.Properties.Items.Count; i++)
            {
                rdServiceTypeSelection.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, rdServiceTypeSelection.Properties.Items[i].Description);
            }
            for (int i = 0; i < rdFormatSelection.Properties.Items.Count; i++)
            {
                rdFormatSelection.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, rdFormatSelection.Properties.Items[i].Description);
            }
            for (int i = 0; i < rdTransferTypeSelection.Properties.Items.Count; i++)
            {
                rdTransferTypeSelection.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, rdTransferTypeSelection.Properties.Items[i].Description);
            }
            for (int i = 0; i < rdVehicleSelection.Properties.Items.Count; i++)
            {
                rdVehicleSelection.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, rdVehicleSelection.Properties.Items[i].Description);
            }
            for (int i = 0; i < PrintTyperadioGroup2.Properties.Items.Count; i++)
            {
                PrintTyperadioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, PrintTyperadioGroup2.Properties.Items[i].Description);
            }
            // The report designer button is shown only for users whose `ReportDesigner` flag is
            // true.
            if (BelteTixMain.bizimUser.ReportDesigner == true)
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // Otel listesi çekiliyor
            Secimlist = BelteTixMain.hotelList.Select(cl => new secim
            {
                Sec = false,
                id = cl.RecId,
                Kod = cl.HotelCode,
                Ad = cl.HotelName
            }).OrderBy(f => f.Kod).ToList();
            // The grid and `bs1` share the same list instance, so ticks made in the grid's `Sec`
            // column can be seen through `bs1`.
            bs1.DataSource = Secimlist;
            gridControl1.DataSource = Secimlist;
            // Columns are looked up by the `secim` property names, so renaming `Sec` or `id`
            // breaks these lines; `id` is hidden because it only carries the record key.
            gridView6.Columns["Sec"].Width = 10;
            gridView6.Columns["Sec"].OptionsColumn.AllowSize = false;
            gridView6.Columns["id"].Visible = false;
            guidegruplookUpEdit.Visible = false;

            // Default selections are set before the category branches and before
            // `LoadRegedit(reportFileLookUpEdit)` runs.
            rdServiceTypeSelection.SelectedIndex = 1;

            LoadRegedit(reportFileLookUpEdit);
            // `gridLookUpEdit1` and its label stay visible only for category 28.
            if (kategori != 28)
            {
                gridLookUpEdit1.Visible = false;
                labelControl25.Visible = false;
            }
            // Categories 24 and 29 show the begin/end group-code pair and hide the single
            // group-code box; category 10 switches to the pair as well further down.
            if (kategori == 24 || kategori == 29)
            {
                grupkodubegintextEdit.Visible = true;
                grupkoduendtextEdit.Visible = true;
                GrupCodetextEdit3.Visible = false;
                simpleButton4.Visible = true;
            }
            else
            {
                grupkodubegintextEdit.Visible = false;
                grupkoduendtextEdit.Visible = false;
                GrupCodetextEdit3.Visible = true;
                simpleButton4.Visible = false;
            }

            //seçenek rehber transfer takip listesinde aktif edilir.
            if (kategori == 29)
            {
                driverCheckEdit.Visible = true;
            }

            // The vehicle selection defaults to its third item (index 2) for every category.
            rdVehicleSelection.SelectedIndex = 2;
            if (kategori == 14)
            {
                Text = "Transfer Listesi";
                checkEdit1.Visible = true;
            }
            if (kategori == 24)
            {
                Text = "Rehber Transfer Listesi";
                rdVehicleSelection.Visible = true;
                simpleButton3.Visible = true;
                Secimlist = BelteTixMain.hotelList.Select(cl => new secim
                {
                    Sec = false,
                    id = cl.RecId,
                    Kod = cl.HotelCode,
                    Ad = cl.HotelName
                }).OrderBy(f => f.Kod).ToList();
                bs1.DataSource = Secimlist;
                gridControl1.DataSource = Secimlist;
                gridView6.Columns["Sec"].Width = 10;
                gridView6.Columns["Sec"].OptionsColumn.AllowSize = false;
                gridView6.Columns["id"].Visible = false;
            }
            if (kategori == 25)
            {
                Text = "Uçuş Transfer Listesi";
            }
            // Category 10 is the only one that shows the format selection and the mail controls;
            // the else branch hides them for every other category.
            if (kategori == 10)
            {
                Text = "Info Listesi";
                rdFormatSelection.Visible = true;
                UseOperationEmail.Visible = true;
                rdVehicleSelection.Visible = true;
                grupkodubegintextEdit.Visible = true;
                grupkoduendtextEdit.Visible = true;
                GrupCodetextEdit3.Visible = false;

                lblMailHeader.Visible = true;
                txtMailHeader.Visible = true;
                ce_CC.Visible = true;
                ce_guide.Visible = true;
                te_CCMail.Visible = true;

                try
                {
                    // If either value is missing, `ReadSetting` returns null and `ToString`
                    // throws, so control moves to the catch. A stored "1" ticks `ce_CC`, and an
                    // empty CC address leaves the text box unchanged.
                    var UseCCMail = ReadSetting("Rpt_10_UseCCMail").ToString().Trim();
                    var CCMail = ReadSetting("Rpt_10_CCMail").ToString().Trim();
                    if (UseCCMail == "1") ce_CC.Checked = true;
                    if (!string.IsNullOrEmpty(CCMail)) te_CCMail.Text = CCMail;
                }
                catch (Exception)
                {
                    // `CreateSubKey` opens or creates the key and seeds both values with "0" and
                    // "", which also overwrites a value that was present; failures of this write
                    // are ignored, so the form still opens.
                    try
                    {
                        using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\BelteTix"))
                        {
                            key.SetValue("Rpt_10_UseCCMail", "0");
                            key.SetValue("Rpt_10_CCMail", "");
                        }
                    }
                    catch (Exception)
                    { }
                }

                // From and To are looked up in `regionList` by record id, and `FirstOrDefault`
                // leaves them null when no region matches. `LineInfo` 1 and `RoundTrip` 1 select
                // the first label of each pair; any other number selects the second.
                FlightSecimlist = flights.Select(cl => new secim
                {
                    Sec = false,
                    id = cl.RecId,
                    Kod = cl.FlightCode,
                    From = BelteTixMain.regionList.Where(p => p.RecId == cl.FromId).Select(s => s.RegionCode).FirstOrDefault(),
                    To = BelteTixMain.regionList.Where(p => p.RecId == cl.ToId).Select(s => s.RegionCode).FirstOrDefault(),
                    Hat = cl.LineInfo == 1 ? "Dış Hat" : "İç Hat",
                    GelisDonus = cl.RoundTrip == 1 ? "Dönüş" : "Geliş"
                }).OrderBy(f => f.Kod).ToList();
                bs2.DataSource = FlightSecimlist;
                gridControl3.DataSource = FlightSecimlist;
                gridView9.Columns["Sec"].Width = 15;
                gridView9.Columns["Sec"].OptionsColumn.AllowSize = false;
                gridView9.Columns["id"].Visible = false;
                // `Ad` is never filled in this projection, so its column is hidden.
                gridView9.Columns["Ad"].Visible = false;

                searchLookUpEdit5.Visible = false;
                popupContainerEdit2.Visible = true;
            }
            else
            {
                rdFormatSelection.Visible = false;
                lblMailHeader.Visible = false;
                txtMailHeader.Visible = false;
                ce_CC.Visible = false;
                ce_guide.Visible = false;
                te_CCMail.Visible = false;
            }
            if (kategori == 28)
            {
                Text = "Uçuş Takip Listesi";
                // The third transfer-type item (index 2) is enabled only for categories 28 and 29.
                rdTransferTypeSelection.Properties.Items[2].Enabled = true;
                UcuscomboBoxEdit1.Visible = true;
                UcuslabelControl22.Visible = true;
                checkEdit2.Visible = true;
                checkEdit3.Visible = true;
                checkEdit4.Visible = true;
                checkEdit5.Visible = true;
                LoadRegedit(checkEdit2);
                LoadRegedit(checkEdit3);
                LoadRegedit(checkEdit4);
                LoadRegedit(checkEdit5);
            }
            if (kategori == 29)
            {
                Text = "Transfer Takip Listesi";
                rdTransferTypeSelection.Properties.Items[2].Enabled = true;
                rdVehicleSelection.Visible = true;
                OzetcheckEdit1.Visible = true;
                // The vehicle selection is moved to the position of the format selection, which is
                // hidden for this category.
                rdVehicleSelection.Location = rdFormatSelection.Location;
                checkEdit2.Visible = true;
                LoadRegedit(checkEdit2);
                checkEdit3.Visible = true;
                CHangeTransferTypeLocation.Visible = true;

                checkEdit6.Visible = true;
                checkEdit7.Visible = true;

                checkEdit4.Visible = true;
                checkEdit5.Visible = true;
                LoadRegedit(checkEdit4);
                LoadRegedit(checkEdit5);
                LoadRegedit(checkEdit3);
                LoadRegedit(CHangeTransferTypeLocation);
                // Category 29 fills both `Kod` and `Ad` with the flight code and hides the route
                // columns that this projection leaves empty.
                FlightSecimlist = flights.Select(cl => new secim
                {
                    Sec = false,
                    id = cl.RecId,
                    Kod = cl.FlightCode,
                    Ad = cl.FlightCode
                }).OrderBy(f => f.Kod).ToList();
                bs2.DataSource = FlightSecimlist;
                gridControl3.DataSource = FlightSecimlist;
                gridView9.Columns["Sec"].Width = 10;
                gridView9.Columns["Sec"].OptionsColumn.AllowSize = false;
                gridView9.Columns["To"].Visible = false;
                gridView9.Columns["Hat"].Visible = false;
                gridView9.Columns["GelisDonus"].Visible = false;
                gridView9.Columns["From"].Visible = false;
                gridView9.Columns["id"].Visible = false;

                searchLookUpEdit5.Visible = false;
                popupContainerEdit2.Visible = true;
            }
            else
            {
                // For categories other than 10 and 29, flights are picked with
                // `searchLookUpEdit5`; those two categories use the popup with the flight grid
                // instead.
                if (kategori != 10)
                {
                    searchLookUpEdit5.Visible = true;
                    popupContainerEdit2.Visible = false;
                }
            }
            FormExtensions.localize(this, false, Name);
            // Both dates are set to today only when the first date is empty, so a value already
            // present in `dateEdit1` keeps both dates as they are.
            if (dateEdit1.EditValue == null)
            {
                dateEdit1.DateTime = System.DateTime.Today;
                dateEdit2.DateTime = System.DateTime.Today;
            }

            LangbarEditItem1.EditValue = BelteTixMain.language;

            // The local Default entry is appended to the list from `rClient`. The binding source
            // then shows only entries with `deleted` 0, sorted by `recId`, so the Default entry
            // with `recId` 0 comes before any entry with a positive `recId`.
            oReportList = BelteTixMain.rClient.getReportList(kategori);

            ReportInfo oR = new ReportInfo
            {
                deleted = 0,
                fileName = "Default",
                hash = "",
                recId = Convert.ToInt32(0),
                updateDate = System.DateTime.Today

            };
            oReportList.Add(oR);
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();

            CreateReportReg();

            // The fallback value 0 is the same as the Default entry's `recId`.
            if (reportFileLookUpEdit.EditValue == null)
            {
                reportFileLookUpEdit.EditValue = (int)0;
            }

            // Outside category 10, radio items 3 and 4 are disabled, and a current language of
            // "Fle" or "Ger" is reset to 0.
            if (kategori != 10)
            {
                repositoryItemRadioGroup1.Items[3].Enabled = false;
                repositoryItemRadioGroup1.Items[4].Enabled = false;
                if (Convert.ToString(LangbarEditItem1.EditValue) == "Fle" || Convert.ToString(LangbarEditItem1.EditValue) == "Ger")
                {
                    LangbarEditItem1.EditValue = (int)0;
                }
            }

            // `Convert.ToString` of a bare `object` returns its type name, so "System.Object" is
            // treated the same as null or empty and resets the selection to 0.
            if (reportFileLookUpEdit.EditValue == null || System.Convert.ToString(reportFileLookUpEdit.EditValue) == "System.Object" || System.Convert.ToString(reportFileLookUpEdit.EditValue) == "")
            {
                reportFileLookUpEdit.EditValue = (int)0;
            }
        }

        /// <summary>
        /// Replace the "Remark" parameter with the given one and maintain the same index
        /// </summary>
        /// <param name="report"></param>
        /// <param name="par1"></param>
        private void setparam(DevExpress.XtraReports.UI.XtraReport report, DevExpress.XtraReports.Parameters.Parameter par1)
        {
            // Only the first parameter named "Remark" is replaced, keeping its position. For
            // example, with `[A, Remark, B]` the loop stops at i = 1 and slot 1 gets `par1`.
            // Nothing changes when no parameter has that name.
            if (report.Parameters.Count > 0)
            {
                //find the old parameter
                DevExpress.XtraReports.Parameters.Parameter f = report.Parameters.Where(r => r.Name == "Remark").FirstOrDefault();
                if (f != null)
                {
                    int i = 0;
                    foreach (DevExpress.XtraReports.Parameters.Parameter par in report.Parameters)
                    {
                        if (par.Name == "Remark")
                        {
                            break;
                        }
                        i++;
                    }
                    // The earlier `FirstOrDefault` check ensures the loop broke on a match, so `i`
                    // is a valid index here.
                    report.Parameters[i] = par1;
                }
            }
        }

        /// <summary>
        /// Delete the parameter by name
        /// </summary>
        /// <param name="report"></param>
        /// <param name="name"></param>
        private void deleteparam(DevExpress.XtraReports.UI.XtraReport report, string name)
        {
            // Removes only the first parameter with the given name, at the position found by
            // counting; with `[A, X, B]` and name "X", `i` becomes 1 and the result is `[A, B]`. A
            // name with no match leaves the collection unchanged.
            if (report.Parameters.Count > 0)
            {
                //find the old parameter
                DevExpress.XtraReports.Parameters.Parameter f = report.Parameters.Where(c => c.Name == name).FirstOrDefault();
                if (f != null)
                {
                    int i = 0;
                    foreach (DevExpress.XtraReports.Parameters.Parameter par in report.Parameters)
                    {
                        if (par.Name == name)
                        {
                            break;
                        }
                        i++;
                    }
                    report.Parameters.RemoveAt(i);
                }
            }
        }
    }
}
