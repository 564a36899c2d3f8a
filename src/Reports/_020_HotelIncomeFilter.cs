/*
 * Sets up a report filter form and keeps each filter control's last choice per user between
 * sessions. The constructor fills binding sources with fixed status lists worded through
 * BelteTixMain.kelimeKontrol, an operator price group list from the remote client, and the region,
 * market, hotel and operator lists BelteTixMain holds. It then makes labelControl29,
 * panelControl2, labelControl30 and KontenjancomboBoxEdit1 visible. LoadRegedit and SetRegedit
 * move one control's choice between the form and a value under
 * HKEY_CURRENT_USER\Software\BelteTix, named from the control's Name and the kategori field.
 * LoadRegedit either writes a first default or restores the control, and SetRegedit overwrites the
 * value from the control's current state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using BelteTix.Reports;
using BelteTix.Data;
using Microsoft.Win32;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlTypes;

namespace BelteTix.Reports
{
    public partial class _020_HotelIncomeFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The constructor uses these editors, bar items and binding sources right after
        /// InitializeComponent returns, so they must already exist by then. The constructor itself
        /// only sets data sources, one EditValue and a few Visible flags on them.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource OpGroupBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit RecEndDate;
        private DevExpress.XtraEditors.DateEdit RecBegdate;
        private DevExpress.XtraEditors.TextEdit VEndtextEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit coenddateEdit4;
        private DevExpress.XtraEditors.DateEdit cobegdateEdit3;
        private DevExpress.XtraEditors.DateEdit ciEnddateEdit2;
        private DevExpress.XtraEditors.DateEdit ciBegdateEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SearchLookUpEdit OtelsearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit VBegtextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit OtelGrouplookUpEdit1;
        private System.Windows.Forms.BindingSource ResStSource;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit2;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckedComboBoxEdit RegioncheckedComboBoxEdit3;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.CheckEdit ShowCustomercheckEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CompcheckedComboBoxEdit4;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private DevExpress.XtraEditors.CheckedComboBoxEdit TrcheckedComboBoxEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.DateEdit SaleEnddateEdit2;
        private DevExpress.XtraEditors.DateEdit SaledateEdit1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit HotelConfirmelookUpEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckedComboBoxEdit OperatorcheckedComboBoxEdit3;
        private DevExpress.XtraEditors.CheckedComboBoxEdit statulookUpEdit18;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit3;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LookUpEdit SubRegionGrouplookUpEdit2;
        private System.Windows.Forms.BindingSource SubRegionFormGroupbindingSource1;
        private DevExpress.XtraEditors.LookUpEdit TransBolgeGrouplookUpEdit1;
        private System.Windows.Forms.BindingSource BolgeformGroupBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.CheckedComboBoxEdit MarketsearchLookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckedComboBoxEdit OperatorGrouplookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.DateEdit StayDateEnd;
        private DevExpress.XtraEditors.DateEdit StayDateBegin;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.CheckedComboBoxEdit FormcheckedComboBoxEdit4;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.MemoEdit PageNotememoEdit2;
        private DevExpress.XtraEditors.MemoEdit ReportNotememoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.MemoEdit BasmemoEdit1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.ComboBoxEdit checkedComboBoxEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit5;
        private System.Windows.Forms.BindingSource hotelRoomTypeBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.ComboBoxEdit KontenjancomboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit textGroupName;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.ComboBoxEdit comboEB;

        private CodeCaptioner codeCaptioner = new CodeCaptioner();
        private ReportTool oTool = new ReportTool();
        private List<ReportInfo> oReportList = new List<ReportInfo>();
        /// <summary>
        /// Report category. It ends every registry value name that LoadRegedit and SetRegedit use,
        /// so forms with different kategori values keep separate saved choices for controls with
        /// the same name. Changing it between a save and a load makes the load read a different
        /// value.
        /// </summary>
        public int kategori = 20;

        private bool Gondermeden_Sor = false;
        private bool mail = false;
        private bool mail2 = false;
        private bool fax = false;

        private bool excel = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list contents and data sources are set after InitializeComponent, because the
        /// binding sources and editors it creates must exist first. Labels are passed through
        /// BelteTixMain.kelimeKontrol with this form's Name, so the form name must be set before
        /// this point for the right wording to be looked up.
        /// </summary>
        public _020_HotelIncomeFilter()
        {
            InitializeComponent();

            // Reservation status choices with RecId 1 to 4. Each Remark is the wording
            // kelimeKontrol returns for this form's Name and the given text. ResStSource is bound
            // to this list further down.
            List<ContractRemarkId> ListResSt = new List<ContractRemarkId>();
            ListResSt.Add(new ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "O.K", false) });
            ListResSt.Add(new ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "No Show", false) });
            ListResSt.Add(new ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Go Show", false) });
            ListResSt.Add(new ContractRemarkId() { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Opsiyon", false) });

            // This is the only list here fetched through the remote client at construction; the
            // others come from lists BelteTixMain already holds in memory, so opening the form
            // waits on this call.
            OpGroupBindingSource.DataSource = BelteTixMain.rClient.GetOperatorPriceGroupList();

            // These four sources are bound to lists BelteTixMain exposes, so no remote call
            // happens here. They show whatever those lists hold when the form is built.
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;

            // Hotel confirmation choices with RecId 1 to 5, worded the same way as the reservation
            // statuses above.
            List<ContractRemarkId> HotelConfirmelist = new List<ContractRemarkId>();
            HotelConfirmelist.Add(new ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Evet", false) });
            HotelConfirmelist.Add(new ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "hayır", false) });
            HotelConfirmelist.Add(new ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Beklemede", false) });
            HotelConfirmelist.Add(new ContractRemarkId() { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderildi", false) });
            HotelConfirmelist.Add(new ContractRemarkId() { RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderilmedi", false) });

            // ToList hands the binding source a new list with the same items, while ResStSource on
            // the next line is bound to ListResSt itself. Both lists are local, so only their
            // binding sources keep them after the constructor ends.
            HotelConfirmeSource.DataSource = HotelConfirmelist.ToList();
            ResStSource.DataSource = ListResSt;
            // The language bar item starts at BelteTixMain.language by direct assignment, not
            // through a registry restore with LoadRegedit.
            LangbarEditItem1.EditValue = BelteTixMain.language;

            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;

            // The field initializer sets kategori to 20 before this body runs, so this branch is
            // taken on every construction. Setting kategori later does not undo these Visible
            // settings.
            if (kategori == 20)
            {
                labelControl29.Visible = true;

                panelControl2.Visible = true;

                labelControl30.Visible = true;
                KontenjancomboBoxEdit1.Visible = true;
            }
        }

        /// <summary>
        /// Restores one control's saved choice, or records a default when none is saved yet. The
        /// control arrives as object, and a branch is chosen by the full name of its runtime type,
        /// so at most one branch runs. A type not listed, such as a TextEdit or DateEdit, is left
        /// untouched. On the first call the control is not changed; on later calls the stored text
        /// is trimmed and assigned back to it.
        /// </summary>
        private void LoadRegedit(object owner)
        {
            // OpenSubKey returns null when the key does not exist, so every branch here needs
            // Software\BelteTix under the current user before the first call. Each value is keyed
            // as control name, underscore, category, for example "radioGroup1_20", so the same
            // control keeps a separate choice per report category.
            string[] valueNames = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValueNames();
            // The first save writes SelectedIndex as an int, which SetValue stores as a DWORD,
            // while SetRegedit stores it as text. The restore calls ToString before
            // Convert.ToInt32, so both forms read back alike: DWORD 2 and text "2" both give 2.
            // That number becomes EditValue, so it picks the item whose value equals the saved
            // index.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.RadioGroup")
            {
                if (!valueNames.Contains(((RadioGroup)owner).Name + "_" + kategori))
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori, ((RadioGroup)owner).SelectedIndex);
                }
                else
                {
                    ((RadioGroup)owner).EditValue =Convert.ToInt32( Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((RadioGroup)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim());
                }
            }

            // A missing value is seeded with the text "0". A stored value comes back as a trimmed
            // string and is assigned to EditValue as a string, whatever type the lookup's key
            // column has.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.LookUpEdit")
            {
                if (!valueNames.Contains(((LookUpEdit)owner).Name + "_" + kategori))
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    ((LookUpEdit)owner).EditValue = (Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((LookUpEdit)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim());
                }
            }

            // On the first call the current Checked state is saved as "1" or "0". On restore, only
            // the exact trimmed text "1" checks the box; any other stored text, such as "0" or
            // "True", leaves it unchecked.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.CheckEdit")
            {
                if (!valueNames.Contains(((CheckEdit)owner).Name + "_" + kategori))
                {
                    if (((CheckEdit)owner).Checked)
                    {
                        Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori, "1");
                    }
                    else
                    {
                        Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori, "0");
                    }
                }
                else
                {
                    if (Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((CheckEdit)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim() == "1")
                    {
                        ((CheckEdit)owner).Checked = true;
                    }
                    else
                    {
                        ((CheckEdit)owner).Checked = false;
                    }
                }
            }

            // Handled the same way as LookUpEdit: a missing value is seeded with "0", and a stored
            // one is restored as a trimmed string.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.SearchLookUpEdit")
            {
                if (!valueNames.Contains(((SearchLookUpEdit)owner).Name + "_" + kategori))
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    ((SearchLookUpEdit)owner).EditValue = (Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((SearchLookUpEdit)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim());
                }
            }

            // The default here is an empty string rather than "0". On the next load, the split
            // then yields one empty entry, so only an item whose value converts to an empty string
            // would be checked.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.CheckedComboBoxEdit")
            {
                if (!valueNames.Contains(((CheckedComboBoxEdit)owner).Name + "_" + kategori))
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori, "");
                }
                else
                {
                    // The passed-in control's items are checked by comparing each item value with
                    // the stored value list, split at the control's separator character.
                    string dene = (Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((CheckedComboBoxEdit)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim());
                    ((CheckedComboBoxEdit)owner).EditValue = (Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((CheckedComboBoxEdit)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim());
                    foreach (CheckedListBoxItem item in ((CheckedComboBoxEdit)owner).Properties.Items)
                    {
                        // Example: with SeparatorChar ',' and stored text "3, 5", Split gives "3"
                        // and " 5", and Trim turns them into "3" and "5". Items whose Value
                        // converts to "3" or "5" are checked and all others are unchecked. The
                        // split is redone for each item, and each item's CheckState is set here
                        // explicitly after the EditValue assignment.
                        if (dene.Split(((CheckedComboBoxEdit)owner).Properties.SeparatorChar).Select(s => s.Trim()).Contains(Convert.ToString(item.Value)))
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }

            // As with the checked combo, a missing value is seeded with an empty string. A stored
            // value is assigned back to EditValue as trimmed text.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.GridLookUpEdit")
            {
                if (!valueNames.Contains(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori))
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori, "");
                }
                else
                {
                    ((DevExpress.XtraEditors.GridLookUpEdit)owner).EditValue = (Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim());
                }
            }

            // A missing value is seeded with the text "0", which the restore branch later parses
            // to the integer 0.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraBars.BarEditItem")
            {
                if (!valueNames.Contains(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori))
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    // RegistryKey.SetValue stores an object that is not an int, string, string
                    // array or byte array as its ToString text. An EditValue that was a plain
                    // object is therefore saved as "System.Object", and that text is caught here
                    // and replaced by 0. Any other text must parse as an integer, for example "2"
                    // becomes 2; otherwise Convert.ToInt32 throws FormatException.
                    if (Convert.ToString(Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((DevExpress.XtraBars.BarEditItem)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim()).Contains("System.Object"))
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = Convert.ToInt32(0);
                    }
                    else
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = Convert.ToInt32(Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValue(((DevExpress.XtraBars.BarEditItem)owner).Name.ToString() + "_" + kategori.ToString()).ToString().Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Saves one control's current choice under the same name-plus-kategori value that
        /// LoadRegedit reads. It writes for every handled type without checking whether a value
        /// already exists, so it overwrites earlier saves. It also reads the value names through
        /// OpenSubKey, which returns null when the key is absent, so Software\BelteTix must exist
        /// here too.
        /// </summary>
        private void SetRegedit(object owner)
        {
            string[] valueNames = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix").GetValueNames();
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.RadioGroup")
            {
                // SelectedIndex is -1 when no item is selected. That case is saved as "0", so the
                // next load assigns EditValue 0 instead of restoring an empty selection.
                if (!(((RadioGroup)owner).SelectedIndex==-1))
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori, ((RadioGroup)owner).SelectedIndex.ToString());
                }
                else
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori, "0");
                }
            }

            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.LookUpEdit")
            {
                // EditValue is handed to SetValue, with an empty string in place of null, because
                // RegistryKey.SetValue throws ArgumentNullException on a null value; this applies
                // to lookup, search lookup, grid lookup and checked combo alike.
                Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori, ((LookUpEdit)owner).EditValue ?? "");
            }

            // Saves the same "1" or "0" text that LoadRegedit compares against when restoring
            // Checked.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.CheckEdit")
            {
                if (((CheckEdit)owner).Checked)
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori, "1");
                }
                else
                {
                    Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori, "0");
                }
            }

            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.SearchLookUpEdit")
            {
                Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori, ((SearchLookUpEdit)owner).EditValue ?? "");
            }

            // EditValue is saved as it is. When it holds separator-joined item values as a string,
            // this is the text that LoadRegedit later splits to check items.
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.CheckedComboBoxEdit")
            {
                Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori, ((CheckedComboBoxEdit)owner).EditValue ?? "");
            }
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraEditors.GridLookUpEdit")
            {
                Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori, ((DevExpress.XtraEditors.GridLookUpEdit)owner).EditValue ?? "");
            }
            if (Convert.ToString(owner.GetType()) == "DevExpress.XtraBars.BarEditItem")
            {
                // A null EditValue is replaced on the control itself with the text "0" before
                // saving. This changes what the bar item holds, and the next load parses "0" back
                // to the integer 0.
                if (((DevExpress.XtraBars.BarEditItem)owner).EditValue==null)
                {
                    ((DevExpress.XtraBars.BarEditItem)owner).EditValue = "0";
                }
                // SetValue stores an int EditValue as a DWORD and a string as text. Any other type
                // is stored as its ToString text, which is why LoadRegedit checks for
                // "System.Object".
                Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true).SetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori, ((DevExpress.XtraBars.BarEditItem)owner).EditValue);
            }
        }
    }
}
