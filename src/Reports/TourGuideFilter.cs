/*
 * Collects filter choices for a tour guide report, fetches matching rows through
 * BelteTixMain.rClient and shows the result in a ReportPreview. The Load handler snapshots the
 * registry value names and restores the saved report layout and format choice; the Getir handler
 * writes both back before building the report. The default format turns flat TourGeneralReport
 * rows into TourVehicle objects with their tickets, fills them from the caches on BelteTixMain,
 * sorts them and passes them to the report. Format1 sends the comma-separated TourVehicleId list
 * to the server and uses its TourCombine list as is. The kategori field is shared state: it picks
 * the report list and suffixes every registry value name.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UserDesigner;
using Microsoft.Win32;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using Parameter = DevExpress.XtraReports.Parameters.Parameter;
using BelteTix;


namespace BelteTix.Reports
{
    public partial class TourGuideFilter : XtraForm
    {
        public int Tour = 0;
        public int RegionId = 0;
        public int Guide = 0;
        public DateTime Date = new DateTime(1, 1, 1, 0, 0, 0);
        /// <summary>
        /// Data source for the default-format report. It is cleared and then replaced on every run
        /// of barButtonItem3_ItemClick, so it only holds the last result.
        /// </summary>
        List<TourVehicle> oTourGuideListReport = new List<TourVehicle>();
        /// <summary>
        /// Report category number: 1 for the default layout and 39 for Format1. It also suffixes
        /// every registry value name, so radioGroup1 is saved as "radioGroup1_1" while kategori is
        /// 1 and as "radioGroup1_39" while it is 39. Changing it therefore switches which saved
        /// settings are read and written.
        /// </summary>
        int kategori = 1;

        /// <summary>
        /// Runs checkReport on a stored layout before it is loaded, and SyncReport for a category
        /// when the list is refreshed.
        /// </summary>
        ReportTool oTool = new ReportTool();

        /// <summary>
        /// Comma-separated vehicle ids set by the caller. When it is empty, Load forces the default
        /// format and hides radioGroup1. In the Format1 path each piece goes through
        /// Convert.ToInt32, so "12,15" yields 12 and 15, and an empty piece throws FormatException.
        /// The default path passes the raw string to the server.
        /// </summary>
        public string TourVehicleId = "";

        /// <summary>
        /// Report files for the current kategori plus a local "Default" entry with recId 0.
        /// barEditItem1 holds a recId from this list, and every layout lookup by that id assumes
        /// the id is present: FirstOrDefault returns null otherwise, and the following fileName
        /// access throws.
        /// </summary>
        List<ReportInfo> oReportList;

        /// <summary>
        /// Value names found under HKCU\Software\BelteTix when the form loaded.
        /// </summary>
        string[] regRootDegerler;

        /// <summary>
        /// Controller of the most recently opened designer. It is reassigned each time
        /// barButtonItem2_ItemClick opens a new XRDesignForm.
        /// </summary>
        XRDesignMdiController mdiController;

        public TourGuideFilter()
        {
            // Must run first: the binding sources assigned below are created inside
            // InitializeComponent, and assigning to them earlier would throw
            // NullReferenceException.
            InitializeComponent();
            // The lookups are bound to lists cached on BelteTixMain. Only the operator groups are
            // fetched from the server here.
            tourBindingSource.DataSource = BelteTixMain.tourList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;

            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            formGroupBindingSource6.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
        }

        /// <summary>
        /// Registry den gelen değerleri forma atama
        /// </summary>
        /// <param name="owner"></param>
        void LoadRegedit(object owner)
        {
            // Dispatches on the exact runtime type, because GetType() == typeof(...) does not
            // match subclasses. Each branch builds the value name from the control Name plus "_"
            // plus kategori. If that name was missing from the snapshot taken in Load, the branch
            // writes a default; otherwise it reads the stored value back into the control. The
            // writes open the key with writable = true, while the reads open it read-only.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.RadioGroup))
            {
                // A missing value is seeded with the current SelectedIndex, which is stored as an
                // int. A stored value is parsed back as an int and set as EditValue. radioGroup1's
                // item values 0 and 1 equal their indexes, so storing an index and restoring it as
                // a value selects the same item.
                if (!regRootDegerler.Contains(((RadioGroup)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex);
                }
                else
                {
                    ((RadioGroup)owner).EditValue = Convert.ToInt32(Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((RadioGroup)owner).Name + "_" + kategori.ToString()).ToString().Trim());
                }                
            }

            if (owner.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
            {
                // The default is the string "0". A stored value comes back as a trimmed string,
                // not a number, so it only selects a row if the lookup's value comparison accepts
                // that string.
                if (!regRootDegerler.Contains(((LookUpEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    ((LookUpEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
            {
                // Check state is stored as "1" or "0". On restore, any text other than "1"
                // unchecks the box.
                if (!regRootDegerler.Contains(((CheckEdit)owner).Name + "_" + kategori.ToString()))
                {
                    if (((CheckEdit)owner).Checked)
                    {
                        Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                    }
                    else
                    {
                        Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                    }
                }
                else
                {
                    if (Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((CheckEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim() == "1")
                    {
                        ((CheckEdit)owner).Checked = true;
                    }
                    else
                    {
                        ((CheckEdit)owner).Checked = false;
                    }
                }
            }

            // Same scheme as the LookUpEdit branch: the default is "0" and a stored value is
            // restored as a trimmed string.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
            {
                if (!regRootDegerler.Contains(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    ((SearchLookUpEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            // The default is an empty string rather than "0". The stored text is assigned back
            // unchanged apart from trimming.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))
            {
                if (!regRootDegerler.Contains(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else
                {
                    ((CheckedComboBoxEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            // The default is an empty string. Code1 to Code3 are GridLookUpEdits, but they are not
            // passed to this method, and Load clears them anyway.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
            {
                if (!regRootDegerler.Contains(((GridLookUpEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else
                {
                    ((GridLookUpEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            // The default is "0", meaning the built-in layout.
            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem))
            {
                if (!regRootDegerler.Contains(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    // Stored text containing "System.Object" is treated as no selection and mapped
                    // to 0. Any other text must parse as an int, so "5" selects recId 5 and
                    // non-numeric text throws FormatException.
                    if (Convert.ToString(Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString()).ToString().Trim() ?? "0").Contains("System.Object"))
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = 0;
                    }
                    else
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = Convert.ToInt32(Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString()).ToString().Trim() ?? "0");
                    }
                }
            }

        }

        /// <summary>
        /// Formdaki değerleri registry'e kaydet
        /// </summary>
        /// <param name="owner"></param>
        void SetRegedit(object owner)
        {
            // Mirrors LoadRegedit, with the same exact-type dispatch and the same Name + "_" +
            // kategori value names. barEditItem1 and radioGroup1 are the only callers, from
            // barButtonItem3_ItemClick. It writes the index as a string, while LoadRegedit seeds
            // an int. Reads go through ToString, so both kinds parse back the same.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.RadioGroup))
            {
                // SelectedIndex is -1 when nothing is selected. That case is saved as "0", so the
                // next load selects the first item.
                if (((RadioGroup)owner).SelectedIndex != -1)
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex.ToString());
                }
                else
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), "0");
                }
            }

            if (owner.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
            {
                // The EditValue object is written as is, so its kind in the registry depends on
                // the runtime type of the value.
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString(), ((LookUpEdit)owner).EditValue);
            }
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
            {
                // Same "1"/"0" encoding that LoadRegedit compares against.
                if (((CheckEdit)owner).Checked)
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                }
                else
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
            }

            if (owner.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
            {
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), ((SearchLookUpEdit)owner).EditValue);
            }

            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))
            {
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), ((CheckedComboBoxEdit)owner).EditValue);
            }

            if (owner.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
            {
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString(), ((GridLookUpEdit)owner).EditValue);
            }

            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem))
            {
                // A null EditValue is replaced with "0" on the item itself before writing, because
                // RegistryKey.SetValue does not accept null. This also leaves the item showing no
                // saved layout, which is the same meaning as recId 0.
                if (((DevExpress.XtraBars.BarEditItem)owner).EditValue == null)
                {
                    ((DevExpress.XtraBars.BarEditItem)owner).EditValue = "0";
                }
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString(), ((DevExpress.XtraBars.BarEditItem)owner).EditValue);
            }
        }

        /// <summary>
        /// tour guide report  form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TourGuideFilter_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            // Only users with the ReportDesigner flag see the status-bar Düzeltme button that
            // opens the layout designer.
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            LogocheckEdit1.Properties.ReadOnly = false;
            // This snapshot of value names is what LoadRegedit checks, so it must be taken before
            // the LoadRegedit calls below. Values written later are not seen until the form
            // reloads. OpenSubKey returns null when HKCU\Software\BelteTix does not exist, so that
            // key must already be there.
            regRootDegerler = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValueNames();
            // This read happens while kategori still holds 1, so the layout choice always comes
            // from the "_1" value here.
            LoadRegedit(barEditItem1);
            LoadRegedit(radioGroup1);
            // Without preset vehicles only the default format is offered: kategori is pinned to 1,
            // the first item is selected and the format choice is hidden. Otherwise the radio is
            // made editable so Format1 can be picked.
            if (TourVehicleId == "")
            {
                kategori = 1;
                radioGroup1.SelectedIndex = 0;
                radioGroup1.Visible = false;
            }
            else
            {
                radioGroup1.Properties.ReadOnly = false;
            }
            // Dates are not persisted, so both ends of the range start at today on every open.
            dateDateEdit.DateTime = DateTime.Today;
            dateDateEdit2.DateTime = DateTime.Today;

            // A synthetic "Default" entry with recId 0 stands for the report's built-in layout.
            // Deleted entries are filtered out, and the list is ordered by recId, so Default sorts
            // ahead of any positive id.
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo oReportNew = new ReportInfo() { deleted = 0, fileName = "Default", hash = "", recId = Convert.ToInt32(0), updateDate = DateTime.Today };
            oReportList.Add(oReportNew);
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();

            // Looks up the captions for the three ticket code fields of the "Tours" table. Each
            // lookup is null when no caption row exists.
            CodeCaption cckodCaption = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code1").FirstOrDefault();
            CodeCaption cckodCaption1 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code2").FirstOrDefault();
            CodeCaption cckodCaption2 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code3").FirstOrDefault();

            // All three captions must exist. If any is missing, the designer labels stay as they
            // are and both editors of each pair stay visible at the same location.
            if (cckodCaption != null && cckodCaption1 != null && cckodCaption2 != null)
            {
                // A null caption falls back to a fixed label text.
                Code1labelControl7.Text = cckodCaption.Caption ?? "Kod1";
                Code2labelControl8.Text = cckodCaption1.Caption ?? "Kod2";
                Code3labelControl6.Text = cckodCaption2.Caption ?? "Kod3";

                // Picking from a list is offered only when the caption has at least one default
                // value. For example, three CodeDefaults show the grid lookup, while null or an
                // empty list shows the free-text box.
                if (cckodCaption.CodeDefaults != null)
                {
                    if (cckodCaption.CodeDefaults.Count > 0)
                    {
                        code1LookUpEdit.Visible = true;
                        code1TextEdit.Visible = false;
                    }
                    else
                    {
                        code1LookUpEdit.Visible = false;
                        code1TextEdit.Visible = true;
                    }
                }
                else
                {
                    code1LookUpEdit.Visible = false;
                    code1TextEdit.Visible = true;
                }
                if (cckodCaption1.CodeDefaults != null)
                {
                    if (cckodCaption1.CodeDefaults.Count > 0)
                    {
                        code2LookUpEdit.Visible = true;
                        code2TextEdit.Visible = false;
                    }
                    else
                    {
                        code2LookUpEdit.Visible = false;
                        code2TextEdit.Visible = true;
                    }
                }
                else
                {
                    code2LookUpEdit.Visible = false;
                    code2TextEdit.Visible = true;
                }
                if (cckodCaption2.CodeDefaults != null)
                {
                    if (cckodCaption2.CodeDefaults.Count > 0)
                    {
                        code3LookUpEdit.Visible = true;
                        code3TextEdit.Visible = false;
                    }
                    else
                    {
                        code3LookUpEdit.Visible = false;
                        code3TextEdit.Visible = true;
                    }
                }
                else
                {
                    code3LookUpEdit.Visible = false;
                    code3TextEdit.Visible = true;
                }

                // The lists are bound after the visibility choice. Both editors of each pair are
                // then emptied; barButtonItem3_ItemClick reads the lookup first and falls back to
                // the text box.
                codeDefaultsBindingSource.DataSource = cckodCaption.CodeDefaults;
                codeDefaultsBindingSource1.DataSource = cckodCaption1.CodeDefaults;
                codeDefaultsBindingSource2.DataSource = cckodCaption2.CodeDefaults;
                code1LookUpEdit.EditValue = null;
                code2LookUpEdit.EditValue = null;
                code3LookUpEdit.EditValue = null;
                code1TextEdit.Text = "";
                code2TextEdit.Text = "";
                code3TextEdit.Text = "";

            }
            NotesmemoEdit1.Properties.ReadOnly = false;
        }


        private void simpleButton3_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// rapor designer  yüklenmesi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            // Sets the file name the designer saves to. With a stored layout selected it is
            // reportPath plus that entry's fileName. Otherwise it is the report's Name without its
            // first character plus ".repx", so a name "_Sample" gives "Sample.repx".
            XRDesignPanel panel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int ReportId = Convert.ToInt32(barEditItem1.EditValue);
                var oxx = oReportList.Where(cl => cl.recId == ReportId).FirstOrDefault();
                panel.FileName = BelteTixMain.reportPath + @"\" + oxx.fileName.Trim();
            }
            else
            {
                panel.FileName = BelteTixMain.reportPath + @"\" + panel.Report.Name.Substring(1, panel.Report.Name.Length - 1) + ".repx";
                panel.Refresh();
            }
            // Undoes the wait cursor that barButtonItem2_ItemClick sets before opening the
            // designer.
            this.Cursor = Cursors.Default;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton4_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shared Delete-button handler for the tour, subregion, operator and operator-group
        /// lookups. The cast requires the sender to be a LookUpEdit, so it cannot be attached to
        /// the search or grid lookups, which have their own handlers.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Shared by both date edits. Clearing sets EditValue to null; the report path later reads
        /// the DateTime property, not EditValue.
        /// </summary>
        private void dateDateEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Delete-button handler of the three Code grid lookups. After clearing, the report falls
        /// back to the matching text box value.
        /// </summary>
        private void code1LookUpEdit_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((GridLookUpEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Loads the tour groups from the server each time. When at least one exists, the group
        /// lookup is moved on top of the tour lookup, which sits at the same spot, and the tour
        /// value is cleared. This way only one of the two carries a value when the popup opens.
        /// With no groups, nothing changes.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            if (formGroupBindingSource.Count > 0)
            {
                tourLookUpEdit.EditValue = null;
                TurGrouplookUpEdit1.BringToFront();
                TurGrouplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same swap for regions: the region group lookup covers the subregion lookup at almost the
        /// same position, and the subregion value is cleared first.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource2.Count > 0)
            {
                subRegionLookUpEdit.EditValue = null;
                BolgeGrplookUpEdit1.BringToFront();
                BolgeGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Clearing the group also hands the spot back to the tour lookup. Its value was already
        /// cleared when the group popup was opened, so both end up empty.
        /// </summary>
        private void TurGrouplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                tourLookUpEdit.BringToFront();
            }
        }

        /// <summary>
        /// Region counterpart of the tour-group handler: it clears the group and puts the subregion
        /// lookup back in front.
        /// </summary>
        private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                subRegionLookUpEdit.BringToFront();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
        }

        private void guideLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the guide and meeting-place search lookups, both of which are
        /// SearchLookUpEdits.
        /// </summary>
        private void guideLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((SearchLookUpEdit)sender).EditValue = null;
            }
        }

        private void TourGuideFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on for this form, so Escape reaches this handler even while an editor
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the layout designer for the format chosen in radioGroup1 and sets kategori to
        /// match. Index 1 gives kategori 39 and the by-code report; anything else gives kategori 1
        /// and the default report. Later SetRegedit calls use this kategori for their value names.
        /// ShowDialog blocks until the designer closes, and the active panel is closed afterwards.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (radioGroup1.SelectedIndex == 1)
            {
                kategori = 39;
                this.Cursor = Cursors.WaitCursor;
                XRDesignForm mDesigner = new XRDesignForm();
                mdiController = mDesigner.DesignMdiController;
                mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
                _039_TourGuideReportByCode report = new _039_TourGuideReportByCode();
                // The stored layout is loaded into the report before OpenReport, so the designer
                // opens on it. DesignPanelLoaded then points the save target at the same file.
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int ReportId = Convert.ToInt32(barEditItem1.EditValue);
                    var oxx = oReportList.Where(cl => cl.recId == ReportId).FirstOrDefault();
                    report.LoadLayout(BelteTixMain.reportPath + @"\" + oxx.fileName.Trim());
                }
                mdiController.OpenReport(report);
                mDesigner.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                    mdiController.ActiveDesignPanel.CloseReport();
            }
            else
            {
                kategori = 1;
                this.Cursor = Cursors.WaitCursor;
                XRDesignForm mDesigner = new XRDesignForm();
                mdiController = mDesigner.DesignMdiController;
                mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
                _001_TourGuideReport1 report = new _001_TourGuideReport1();
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int ReportId = Convert.ToInt32(barEditItem1.EditValue);
                    var oxx = oReportList.Where(cl => cl.recId == ReportId).FirstOrDefault();
                    report.LoadLayout(BelteTixMain.reportPath + @"\" + oxx.fileName.Trim());
                }
                mdiController.OpenReport(report);
                mDesigner.ShowDialog();
                if (mdiController.ActiveDesignPanel != null)
                    mdiController.ActiveDesignPanel.CloseReport();
            }
        }

        /// <summary>
        /// Sets the global report language from the Tur/Eng/Rus radio. It then saves the layout and
        /// format choices under the current kategori, which this method does not recompute.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);
            marqueeProgressBarControl1.Visible = true;

            SetRegedit(barEditItem1);
            SetRegedit(radioGroup1);
            if (radioGroup1.SelectedIndex == 1)
            {
                if (barEditItem1.EditValue == null)
                {
                    barEditItem1.EditValue = 0;
                }

                _039_TourGuideReportByCode report = new _039_TourGuideReportByCode();
                List<int> oTourVehicles = new List<int>();
                // Each comma-separated piece must be an integer. This runs outside any try, so a
                // bad piece such as an empty TourVehicleId throws out of the handler.
                string[] vehicleArray = TourVehicleId.Split(',');
                foreach (string x in vehicleArray)
                {

                    oTourVehicles.Add(Convert.ToInt32(x));
                }
                // The server's TourCombine list is bound directly. Unlike the default path, it is
                // not regrouped or sorted here.
                List<TourCombine> blah = BelteTixMain.rClient.GetTourCombineList(oTourVehicles);

                report.DataSource = blah;

                // Any failure in checking or loading the stored layout is swallowed, and the
                // report keeps its built-in layout.
                try
                {
                    if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                    {
                        int ReportId = Convert.ToInt32(barEditItem1.EditValue);
                        var oxx = oReportList.Where(cl => cl.recId == ReportId).FirstOrDefault();
                        oTool.checkReport(oxx);
                        report.LoadLayout(BelteTixMain.reportPath + @"\" + oxx.fileName.Trim());
                    }
                }
                catch { }
                
                marqueeProgressBarControl1.Visible = false;

                ReportPreview dd = new ReportPreview();
                dd.Show(report, "Tur Rehber Listesi");
            }
            else if (radioGroup1.SelectedIndex == 0)
            {
                // The whole default path runs inside one try; any exception hides the progress bar
                // and shows its message.
                _001_TourGuideReport1 report = new _001_TourGuideReport1();
                try
                {

                    // Builds a comma list of operator ids: the single operator first, then every
                    // FormId of the selected operator group. For example, operator 7 and a group
                    // holding 3 and 9 give "7,3,9". With neither selected, the list stays empty.
                    string OpGroupCode = "";
                    if (Convert.ToInt32(OplookUpEdit1.EditValue ?? 0) > 0)
                    {
                        OpGroupCode = Convert.ToString(OplookUpEdit1.EditValue ?? "") + ",";
                    }

                    if (Convert.ToInt32(OpgrplookUpEdit2.EditValue ?? 0) > 0)
                    {
                        FormGroup group = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(OpgrplookUpEdit2.EditValue ?? 0));
                        foreach (FormGroupDetail oDetail in group.FormGroupDetails)
                        {
                            OpGroupCode += oDetail.FormId + ",";
                        }
                    }
                    OpGroupCode = OpGroupCode.TrimEnd(',');

                    string remark = (textEdit1.Text ?? "").Trim();

                    // ItemIndex < 0 means the value matches no row, for example after the Delete
                    // button cleared it. The filter is then sent as 0.
                    int? Tour = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
                    // The search lookups are read with ?? 0 instead, so a cleared guide is also
                    // sent as 0.
                    int? Guide = Convert.ToInt32(guideLookUpEdit.EditValue ?? 0);
                    int? guide2 = Convert.ToInt32(searchLookUpTDRehber.EditValue ?? 0);
                    int? Subregion = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
                    int SalesRegion = SalesRegionlookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(SalesRegionlookUpEdit.EditValue);

                    int? Tourgroup = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
                    int? Subgroup = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
                    int meetingplace = Convert.ToInt32(MeetsearchLookUpEdit1.EditValue ?? 0);

                    DateTime date = dateDateEdit.DateTime;
                    DateTime Date2 = dateDateEdit2.DateTime;

                    string valCode1, valCode2, valCode3;

                    // A non-empty lookup value wins; otherwise the text box is used. For example,
                    // a lookup value "A12" gives "A12", while an empty lookup with text "X" gives
                    // "X".
                    if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
                    {
                        valCode1 = code1TextEdit.Text ?? "";
                    }
                    else
                    {
                        valCode1 = Convert.ToString(code1LookUpEdit.EditValue ?? "");
                    }

                    if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
                    {
                        valCode2 = code2TextEdit.Text ?? "";
                    }
                    else
                    {
                        valCode2 = Convert.ToString(code2LookUpEdit.EditValue ?? "");
                    }

                    if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
                    {
                        valCode3 = code3TextEdit.Text ?? "";
                    }
                    else
                    {
                        valCode3 = Convert.ToString(code3LookUpEdit.EditValue ?? "");
                    }
                    oTourGuideListReport.Clear();
                    // Sends all filters in one call. The returned rows are flat and can repeat a
                    // vehicle RecId and a TicketId, which the loop below folds into vehicles with
                    // ticket lists.
                    List<TourGeneralReport> test = BelteTixMain.rClient.oreport(0, 0, Convert.ToInt32(Tour), Convert.ToInt32(Subregion), date, Date2, Convert.ToInt32(Guide), valCode1, valCode2, valCode3, Convert.ToInt32(Tourgroup), Convert.ToInt32(Subgroup), meetingplace, remark, TourVehicleId, OpGroupCode, SalesRegion, Convert.ToInt32(guide2), ce_Age.Checked);



                    List<TourVehicle> TourVehicles = new List<TourVehicle>();
                    List<TourVehicleTicket> oTvts = new List<TourVehicleTicket>();
                    // Both lookups inside this loop are linear scans over the lists built so far,
                    // so the work grows with the square of the row count.
                    foreach (TourGeneralReport x in test)
                    {
                        // Only the first row of each RecId fills the vehicle fields. Later rows
                        // with the same RecId contribute only their tickets.
                        TourVehicle existsTourVehicle = TourVehicles.Where(p => p.RecId == x.RecId).FirstOrDefault();

                        TourVehicle NewTourVehicle = new TourVehicle();
                        if (existsTourVehicle == null)
                        {
                            NewTourVehicle.VehicleType = x.VehicleType;
                            NewTourVehicle.RecId = x.RecId;
                            NewTourVehicle.OperationCode = x.OperationCode;
                            NewTourVehicle.Adult = x.VAdult;
                            NewTourVehicle.Baby = x.VBaby;
                            NewTourVehicle.Child = x.VChild;
                            NewTourVehicle.MeetingTime = x.VMeetingTime;
                            NewTourVehicle.GroupCode = x.GroupCode;


                            NewTourVehicle.Driver = new Driver();
                            NewTourVehicle.Driver.DriverCode = x.DriverCode;
                            NewTourVehicle.Driver.DriverName = x.DriverName;

                            NewTourVehicle.Driver1 = new Driver();
                            NewTourVehicle.Driver1.DriverCode = x.Driver2Code;
                            NewTourVehicle.Driver1.DriverName = x.Driver2Name;

                            // Resolves the driver id from the cached driver list by code. It is 0
                            // when the code is empty or not found, because FirstOrDefault on an
                            // int returns 0. The second pass uses this id to replace the Driver
                            // stub.
                            NewTourVehicle.DriverId = (x.DriverCode ?? "") != "" ? BelteTixMain.DriverList.Where(p => p.DriverCode == x.DriverCode).Select(s => s.RecId).FirstOrDefault() : 0;

                            NewTourVehicle.Guide = new Guide();
                            NewTourVehicle.Guide.GuideCode = x.GuideCode;
                            NewTourVehicle.Guide.GuideName = x.GuideName;
                            // Replaces the stub with the cached Guide that has this code. It
                            // becomes null if the code is not in guideList.
                            if (!string.IsNullOrEmpty(NewTourVehicle.Guide.GuideCode))
                            {
                                NewTourVehicle.Guide = BelteTixMain.guideList.FirstOrDefault(c => c.GuideCode == x.GuideCode);
                            }

                            NewTourVehicle.MeetingPlace = new MeetingPlace();
                            NewTourVehicle.MeetingPlace.Remark = x.MpRemark;
                            NewTourVehicle.MeetingPlace.MeetingPlaceCode = x.MeetingPlaceCode;
                            NewTourVehicle.MeetingPlaceId = x.MeetingPlaceId;

                            NewTourVehicle.Vehicle = new Vehicle();
                            NewTourVehicle.Vehicle.Plate = x.Plate;
                            NewTourVehicle.Vehicle.Mark = x.Mark;
                            NewTourVehicle.VehicleId = x.VehicleId;
                            NewTourVehicle.Vehicle.Model = x.VehicleCompany;

                            NewTourVehicle.TourDate = new TourDate();
                            // TourDateRecId is nullable; a row without it throws
                            // InvalidOperationException here, which the outer catch turns into a
                            // message box.
                            NewTourVehicle.TourDate.RecId = x.TourDateRecId.Value;
                            NewTourVehicle.TourDate.TourId = x.TourRecId;
                            NewTourVehicle.TourDate.TourDate1 = x.TourDate;
                            NewTourVehicle.TourDate.Tour = new Tour();
                            NewTourVehicle.TourDate.Tour.Remark = x.TourRemark;
                            NewTourVehicle.TourDate.Tour.TicketRemark = x.TicketRemark;
                            NewTourVehicle.Remark = x.VRemark;

                            NewTourVehicle.Guide1 = new Guide();
                            NewTourVehicle.Guide1.GuideCode = x.TDGuideCode;
                            NewTourVehicle.Guide1.GuideName = x.TDGuideName;
                            if (!string.IsNullOrEmpty(NewTourVehicle.Guide1.GuideCode))
                            {
                                NewTourVehicle.Guide1 = BelteTixMain.guideList.FirstOrDefault(c => c.GuideCode == x.TDGuideCode);
                            }
                            // The stub's id and code are overwritten on the next line by the
                            // cached Tour with the same RecId. That cached value is null if the
                            // tour is not in tourList, and the TourName sort below dereferences
                            // it.
                            NewTourVehicle.TourDate.Tour.RecId = x.TourRecId.Value;
                            NewTourVehicle.TourDate.Tour.TourCode = x.TourCode;
                            NewTourVehicle.TourDate.Tour = BelteTixMain.tourList.FirstOrDefault(c => c.RecId == x.TourRecId.Value);

                            NewTourVehicle.TourDate.SubRegion = new SubRegion();
                            NewTourVehicle.TourDate.SubRegion.Code = x.RegCode;
                            NewTourVehicle.TourDate.SubRegion.Remark = x.RegName;

                            // Gives the vehicle an empty ticket list until the attachment loop
                            // below assigns the real one.
                            if (NewTourVehicle.TourVehicleTickets == null)
                            {
                                NewTourVehicle.TourVehicleTickets = new List<TourVehicleTicket>();
                            }
                            TourVehicles.Add(NewTourVehicle);
                        }

                        // One ticket entry per TicketId per vehicle. A null TourVehicle on an
                        // earlier entry counts as matching. For example, ticket 50 seen on
                        // vehicles 3 and 4 yields two entries.
                        TourVehicleTicket existsTVT = oTvts.Where(p => p.TicketId == x.TicketId && (p.TourVehicle ?? x.RecId) == x.RecId).FirstOrDefault();
                        if (existsTVT == null)
                        {
                            TourVehicleTicket oTic = new TourVehicleTicket();
                            oTic.TicketId = x.TicketId;
                            oTic.TourVehicle = x.RecId;
                            oTic.Ticket = new Ticket();
                            // Suppliers is dereferenced without a null check, so every row must
                            // carry a non-null Suppliers. Shops may be null and is guarded with ?.
                            // and ?? "".
                            if (x.Suppliers.Contains("12:00 AM") || x.Shops !=null && x.Shops.Contains("12:00 AM"))
                            {
                                oTic.Ticket.Suppliers = x.Suppliers.Replace("12:00 AM", " ");
                                oTic.Ticket.Shops = x.Shops?.Replace("12:00 AM", " ");
                            }
                            else
                            {
                                oTic.Ticket.Suppliers = x.Suppliers;
                                oTic.Ticket.Shops = x.Shops ?? "";
                            }

                            if (x.Suppliers.Contains("00:00") || x.Shops != null && x.Shops.Contains("00:00"))
                            {
                                oTic.Ticket.Suppliers = x.Suppliers.Replace("00:00", " ");
                                oTic.Ticket.Shops = x.Shops?.Replace("00:00", " ");
                            }
                            else
                            {
                                oTic.Ticket.Suppliers = x.Suppliers;
                                oTic.Ticket.Shops = x.Shops ?? "";
                            }

                            // The fresh Tour is immediately replaced by the cached tour with this
                            // id, or by null if it is not cached.
                            oTic.Ticket.TourDate1 = new TourDate();
                            oTic.Ticket.TourDate1.Tour = new Tour();
                            oTic.Ticket.TourDate1.Tour = BelteTixMain.tourList.FirstOrDefault(c => c.RecId == x.TourRecId);
                            oTic.Ticket.Code1 = x.Code1;
                            oTic.Ticket.Code2 = x.Code2;
                            oTic.Ticket.Code3 = x.Code3;
                            oTic.Ticket.Customers = x.Customers;
                            oTic.Ticket.Adult = x.TAdult;
                            oTic.Ticket.Baby = x.TBaby;
                            oTic.Ticket.Child = x.TChild;
                            oTic.Ticket.RecId = x.TicketId;
                            oTic.Ticket.TransferTime = x.TransferTime;
                            oTic.Ticket.TourPacket = new TourPacket();
                            oTic.Ticket.TourPacket.Packet = x.Packet;
                            oTic.Ticket.Operator1 = new Operator();

                            oTic.Ticket.Customers = x.Customers;
                            oTic.Ticket.GroupCode5 = x.CustomerAges;

                            oTic.Ticket.Remark = x.TRemark;
                            oTic.Ticket.Room = x.Room;
                            oTic.Ticket.Packets = x.Packets;

                            oTic.Ticket.Operator1.OperatorCode = x.OperatorCode;
                            oTic.Ticket.Operator1.OperatorName = x.OperatorName;
                            // FirstOrDefault().RecId throws NullReferenceException when the row's
                            // OperatorCode is not in operatorList, so every operator code must be
                            // cached.
                            oTic.Ticket.Operator = BelteTixMain.operatorList.Where(p => p.OperatorCode == x.OperatorCode).FirstOrDefault().RecId;

                            oTic.Ticket.Hotel1 = new Hotel();
                            oTic.Ticket.Hotel1.HotelCode = x.HotelCode;
                            oTic.Ticket.Hotel1.HotelName = x.HotelName;
                            // The cached hotel replaces the stub. The lines below dereference
                            // Hotel1, so the hotel code must exist in hotelList.
                            oTic.Ticket.Hotel1 = BelteTixMain.hotelList.Where(p => p.HotelCode == x.HotelCode).FirstOrDefault();
                            oTic.Ticket.Guide1 = new Guide();
                            oTic.Ticket.Guide1.GuideCode = x.SellGuideCode;
                            oTic.Ticket.Guide1.GuideName = x.SellGuideName;
                            // The sell guide id is 0 when the row has no code, and also 0 when the
                            // code is not cached.
                            oTic.Ticket.Guide = (x.SellGuideCode ?? "") != "" ? BelteTixMain.guideList.Where(p => p.GuideCode == x.SellGuideCode).Select(s => s.RecId).FirstOrDefault() : 0;
                            oTic.Ticket.TicketNo = x.TicketNo;
                            oTic.Ticket.Hotel = x.HotelRecId;


                            oTic.Ticket.MeetingPlaceId = x.MeetingPlaceId;
                            oTic.Ticket.Hotel1.Region1 = new Region();
                            oTic.Ticket.Hotel1.Region2 = new Region();
                            // Region1 and Region2 are the cached regions for the hotel's Region
                            // and TransferRegion ids. The new Region objects above are discarded,
                            // and either value is null when its id is not in regionList.
                            oTic.Ticket.Hotel1.Region1 = BelteTixMain.regionList.Where(p => p.RecId == oTic.Ticket.Hotel1.Region).FirstOrDefault();
                            oTic.Ticket.Hotel1.Region2 = BelteTixMain.regionList.Where(p => p.RecId == oTic.Ticket.Hotel1.TransferRegion).FirstOrDefault();

                            oTic.Ticket.Remark2 = x.Ulke;
                            oTic.Transfer = x.Transfer;
                            oTic.TransferId = x.TransferId;

                            // The voucher text is the meeting place remark, for positive ids only.
                            // The id must exist in MeetingPlaceList, because the remark is read
                            // without a null check.
                            if (oTic.Ticket.MeetingPlaceId > 0)
                            {
                                var tmpMeetingPlace = BelteTixMain.MeetingPlaceList.Where(p => p.RecId == oTic.Ticket.MeetingPlaceId).FirstOrDefault();
                                oTic.Ticket.Voucher = tmpMeetingPlace.Remark;
                            }
                            oTvts.Add(oTic); 
                        };

                    }
                    // Assigns each vehicle every collected ticket whose TourVehicle equals its
                    // RecId, replacing the empty list set earlier.
                    foreach (TourVehicle xNewTourVehicle in TourVehicles)
                    {
                        TourVehicle oNewTourVehicle = new TourVehicle();
                        xNewTourVehicle.TourVehicleTickets = oTvts.Where(cl => cl.TourVehicle == xNewTourVehicle.RecId).ToList();
                    }

                    // The copy holds the same TourVehicle objects, so the upper-casing and the
                    // later cache refills also reach the report data.
                    oTourGuideListReport = TourVehicles.ToList();

                    if (oTourGuideListReport.Count > 0)
                    {
                        foreach (TourVehicle item in oTourGuideListReport)
                        {
                            if (!string.IsNullOrEmpty(item.Remark))
                            {
                                item.Remark = item.Remark.ToUpper();
                            }

                        }
                    }

                    // The three boxes add sort keys in a fixed order: tour name, then date, then
                    // region. Each later block rebuilds the order from scratch, so the final order
                    // uses every checked key. For example, Tur plus Bölge sorts by TourName and
                    // then SubRegion.Remark. With none checked, vehicles stay in the order of
                    // their first row.
                    if (TurcheckEdit1.Checked)
                    {
                        oTourGuideListReport = oTourGuideListReport.OrderBy(p => p.TourDate.Tour.TourName).ToList();
                    }
                    if (TarihcheckEdit2.Checked)
                    {
                        if (TurcheckEdit1.Checked)
                        {
                            oTourGuideListReport = oTourGuideListReport.OrderBy(p => p.TourDate.Tour.TourName).ThenBy(s => s.TourDate.TourDate1).ToList();
                        }
                        else
                        {
                            oTourGuideListReport = oTourGuideListReport.OrderBy(p => p.TourDate.TourDate1).ToList();
                        }
                    }
                    if (BolgecheckEdit3.Checked)
                    {
                        if (TarihcheckEdit2.Checked)
                        {
                            if (TurcheckEdit1.Checked)
                            {
                                oTourGuideListReport = oTourGuideListReport.OrderBy(p => p.TourDate.Tour.TourName).ThenBy(s => s.TourDate.TourDate1).ThenBy(x => x.TourDate.SubRegion.Remark).ToList();
                            }
                            else
                            {
                                oTourGuideListReport = oTourGuideListReport.OrderBy(p => p.TourDate.TourDate1).ThenBy(x => x.TourDate.SubRegion.Remark).ToList();
                            }
                        }
                        else
                        {
                            if (TurcheckEdit1.Checked)
                            {
                                oTourGuideListReport = oTourGuideListReport.OrderBy(p => p.TourDate.Tour.TourName).ThenBy(x => x.TourDate.SubRegion.Remark).ToList();
                            }
                            else
                            {
                                oTourGuideListReport = oTourGuideListReport.OrderBy(x => x.TourDate.SubRegion.Remark).ToList();
                            }
                        }
                    }

                    // The data source is set before the empty check. An empty result hides the
                    // progress bar and returns without a preview or a message.
                    report.DataSource = oTourGuideListReport;

                    if (oTourGuideListReport.Count == 0)
                    {
                        marqueeProgressBarControl1.Visible = false;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    // The stored layout goes through checkReport before it is loaded; recId 0
                    // keeps the built-in layout.
                    if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                    {
                        int ReportId = Convert.ToInt32(barEditItem1.EditValue);
                        var oxx = oReportList.Where(cl => cl.recId == ReportId).FirstOrDefault();
                        oTool.checkReport(oxx);
                        report.LoadLayout(BelteTixMain.reportPath + @"\" + oxx.fileName.Trim());
                    }

                    // Second pass: swaps the stubs for cached objects by id. The driver comes from
                    // DriverId, so 0 gives null unless a cached driver has RecId 0. The vehicle
                    // comes from VehicleId, and each ticket's guide, hotel and operator come from
                    // their ids.
                    if (TourVehicles != null)
                    {
                        foreach (TourVehicle tVehicle in TourVehicles)
                        {
                            if (tVehicle.RecId > 0)
                            {
                                tVehicle.Driver = BelteTixMain.DriverList.Where(cl => cl.RecId == tVehicle.DriverId).FirstOrDefault();
                                tVehicle.Vehicle = BelteTixMain.VehicleList.Where(cl => cl.RecId == tVehicle.VehicleId).FirstOrDefault();

                                foreach (TourVehicleTicket oTvt in tVehicle.TourVehicleTickets)
                                {
                                    oTvt.Ticket.Guide1 = BelteTixMain.guideList.Where(cl => cl.RecId == oTvt.Ticket.Guide).FirstOrDefault();
                                    oTvt.Ticket.Hotel1 = BelteTixMain.hotelList.Where(cl => cl.RecId == oTvt.Ticket.Hotel).FirstOrDefault();
                                    oTvt.Ticket.Operator1 = BelteTixMain.operatorList.Where(cl => cl.RecId == oTvt.Ticket.Operator).FirstOrDefault();

                                    // Hotel1 must be non-null here, so every ticket's Hotel id has
                                    // to match a cached hotel.
                                    oTvt.Ticket.Hotel1.Region1 = new Region();
                                    oTvt.Ticket.Hotel1.Region2 = new Region();
                                    oTvt.Ticket.Hotel1.Region1 = BelteTixMain.regionList.Where(cl => cl.RecId == oTvt.Ticket.Hotel1.Region).FirstOrDefault();
                                    oTvt.Ticket.Hotel1.Region2 = BelteTixMain.regionList.Where(cl => cl.RecId == oTvt.Ticket.Hotel1.TransferRegion).FirstOrDefault();
                                }
                            }
                        }
                    }


                    marqueeProgressBarControl1.Visible = false;
                    ReportPreview dd = new ReportPreview();
                    // The preview gets this form's owner rather than this form.
                    dd.Owner = this.Owner;
                    // When Logo is checked, a hidden parameter Logo = 1 is added. When it is
                    // unchecked, any parameter named Logo is removed from the layout.
                    if (LogocheckEdit1.Checked)
                    {
                        Parameter par2 = new Parameter();
                        par2.Name = "Logo";
                        par2.Value = 1;

                        par2.Visible = false;
                        report.Parameters.Add(par2);
                    }
                    else
                    {
                        deleteparam(report, "Logo");
                    }

                    // Carries the note memo text. setparam only replaces an existing "Remark"
                    // parameter, so a layout without one gets no note.
                    Parameter par3 = new Parameter();
                    par3.Name = "Remark";
                    par3.Value = NotesmemoEdit1.Text;

                    par3.Visible = false;
                    setparam(report, par3);
                    dd.Show(report, BelteTixMain.kelimeKontrol(Name, "Tur Rehber Listesi", false));
                }
                catch (Exception frx)
                {
                    marqueeProgressBarControl1.Visible = false;
                    MessageBox.Show(frx.Message);
                }
            }
        }

        /// <summary>
        /// Cıkıs butonu 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rapor dosyalarını eşitle ve rapor listesini yenile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Refresh: kategori follows the radio (index 1 gives 39, otherwise 1). SyncReport runs
            // for that category, and the report list is then rebuilt with the same local Default
            // entry as in Load.
            marqueeProgressBarControl1.Visible = true;
            if (radioGroup1.SelectedIndex == 1)
            {
                kategori = 39;
            }
            else
            {
                kategori = 1;
            }
            oTool.SyncReport(kategori);

            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo oReportNew = new ReportInfo() { deleted = 0, fileName = "Default", hash = "", recId = Convert.ToInt32(0), updateDate = DateTime.Today };
            oReportList.Add(oReportNew);
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            marqueeProgressBarControl1.Visible = false;
        }


        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// barButtonItem8 shares barButtonItem1_ItemClick, which recomputes kategori from the radio
        /// and replaces oReportList. The list bound after PerformClick and the final kategori
        /// therefore come from that refresh: index 1 ends with 39 and index 0 with 1. Both dates
        /// are reset to today as well.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioGroup1.SelectedIndex == 1)
                {
                    kategori = 1;
                    dateDateEdit.DateTime = DateTime.Today;
                    dateDateEdit2.DateTime = DateTime.Today;

                    oReportList = BelteTixMain.rClient.getReportList(kategori);
                    ReportInfo oReportNew = new ReportInfo() { deleted = 0, fileName = "Default", hash = "", recId = Convert.ToInt32(0), updateDate = DateTime.Today };
                    oReportList.Add(oReportNew);
                    barButtonItem8.PerformClick();
                    reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
                }
                else
                {

                    kategori = 39;
                    dateDateEdit.DateTime = DateTime.Today;
                    dateDateEdit2.DateTime = DateTime.Today;

                    oReportList = BelteTixMain.rClient.getReportList(kategori);
                    ReportInfo oReportNew = new ReportInfo() { deleted = 0, fileName = "Default", hash = "", recId = Convert.ToInt32(0), updateDate = DateTime.Today };
                    oReportList.Add(oReportNew);
                    barButtonItem8.PerformClick();
                    reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
                }
            }
            catch (Exception g)
            {
                MessageBox.Show(g.Message);
            }
        }

        /// <summary>
        /// Replaces the parameter named "Remark" at its index with par1; par1's own name is not
        /// checked. For example, with [Logo, Remark] the scan stops at index 1 and slot 1 is
        /// replaced. With no parameters or no "Remark", nothing changes.
        /// </summary>
        void setparam(XtraReport report, Parameter par1)
        {
            if (report.Parameters.Count > 0)
            {
                Parameter oParameter = report.Parameters.Where(c => c.Name == "Remark").FirstOrDefault();
                if (oParameter != null)
                {
                    int x = 0;
                    foreach (Parameter par in report.Parameters)
                    {
                        if (par.Name == "Remark")
                            break;
                        x++;
                    }
                    report.Parameters[x] = par1;
                }
            }

        }

        /// <summary>
        /// Removes the first parameter with the given name. For example, removing "Logo" from
        /// [Remark, Logo] finds index 1 and removes it. The report is unchanged when no parameter
        /// has that name.
        /// </summary>
        void deleteparam(XtraReport report, string name)
        {
            if (report.Parameters.Count > 0)
            {
                Parameter oParameter = report.Parameters.Where(c => c.Name == name).FirstOrDefault();
                if (oParameter != null)
                {
                    int x = 0;
                    foreach (Parameter par in report.Parameters)
                    {
                        if (par.Name == name)
                            break;
                        x++;
                    }
                    report.Parameters.RemoveAt(x);
                }


            }

        }

        /// <summary>
        /// Delete-button handler of the sales region lookup, which is bound to the same subregion
        /// list as the region filter.
        /// </summary>
        private void SalesRegionlookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Delete-button handler of the second guide search lookup; the report then sends 0 for
        /// that guide.
        /// </summary>
        private void searchLookUpTDRehber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((SearchLookUpEdit)sender).EditValue = null;
            }
        }


        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Opens the agency note picker modally with select set to true.
            AgencyNoteForm noteForm = new AgencyNoteForm();
            noteForm.select = true;
            noteForm.ShowDialog();
        }

        /// <summary>
        /// Sets the memo text that barButtonItem3_ItemClick passes to the report as the Remark
        /// parameter.
        /// </summary>
        public void SetText(string note)
        {
            NotesmemoEdit1.Text = note;
        }
    }
}
