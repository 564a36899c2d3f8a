/*
 * A DevExpress form that edits a grid of InvoiceMatch rows and works out invoice amounts from
 * InvoiceCalc records. The constructor binds the currency and invoice-type lookups. checkEdit1
 * switches the local and currency spin edits between stored totals (read-only) and free entry.
 * eksiyeÇevir sets the sign of the focused row's amounts from its Type. GetAmount and
 * GetLocalAmount add up InvoiceCalc components according to the public *Checked flags, so callers
 * must set those flags before calling either method.
 */
namespace BelteTix {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using BelteTix.Data;
    using BelteTix.Framework;

    public partial class InvoiceMatchEdit : DevExpress.XtraEditors.XtraForm {
        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private IContainer components = null;
        private BarButtonItem KaydetButtonItem1;
        private BarButtonItem SilButtonItem3;
        private BarButtonItem iptalButtonItem2;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;

        public double InvDiffDoviz = 0;
        public double InvDiffLocal = 0;
        public int vRentId = 0;
        public double? AccomRate;
        public byte BuySale;
        public int CalcControlId;
        public int CurrencyId;
        public double? ExtraRate;
        public DateTime FatDate;
        /// <summary>
        /// Starts as an empty list, so callers can add InvoiceCalc items without a null check.
        /// </summary>
        public List<InvoiceCalc> fatutaIdleri = new List<InvoiceCalc>();
        public string Fatno;
        public string FatRemark;
        public double? HandlingRate;
        public double? kur;
        public bool Lock;
        private int InvoiceNoLength = 0;
        public bool vehicleamount = true;
        public bool extraamount = false;
        public int OnlyTransferId;
        public int matchType = 0;
        public List<OperationControl> OperationControlList = new List<OperationControl>();
        public int PariteCurr;
        public int ResDetailId;
        public byte SorcheType;
        public int tab;
        public int TourVehicleId;
        public List<VehicleRentControls> vRentList = new List<VehicleRentControls>();
        public bool VehicleRent = false;
        public bool CheckBlockDate = false;
        private bool calcinvoice = false;
        private System.Windows.Forms.BindingSource invoiceMatchBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit dvzItemLookUpEdit1;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceControlId;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit dvzItemCalcEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit DovizspinEdit1;
        private DevExpress.XtraEditors.SpinEdit YerelspinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource invTypeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colBuySale;
        private DevExpress.XtraEditors.TextEdit RemarktextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Columns.GridColumn colControl;
        private DevExpress.XtraGrid.Columns.GridColumn colControlDate;
        private DevExpress.XtraGrid.Columns.GridColumn colControlUser;
        private DevExpress.XtraGrid.Columns.GridColumn colLock;
        private DevExpress.XtraGrid.Columns.GridColumn colLockDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLockUser;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit kurspinEdit;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccInt;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colAccIntNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private CheckEdit HandlingFeecheckEdit;
        private CheckEdit TransfercheckEdit;
        private CheckEdit EkstracheckEdit;
        private CheckEdit KonaklamacheckEdit;
        public TextEdit FatNotextEdit1;
        public DevExpress.XtraEditors.DateEdit FatdateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.CheckEdit KalancheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnType;
        private DevExpress.XtraEditors.CheckEdit ebcheckEdit2;
        private List<departmentType> departType = new List<departmentType>();
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private CheckEdit Iadecheckedit;
        private LabelControl labelControl9;
        public TextEdit textEditKod3;
        private LabelControl labelControl8;
        public TextEdit textEditKod2;
        private LabelControl labelControl7;
        public TextEdit textEditKod1;
        private BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private BarButtonItem barButtonItem1;
        private CheckEdit ce_Code3;
        private DevExpress.XtraGrid.Columns.GridColumn colAccomTaxIncluded;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colAccomTaxRatio;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private CheckEdit ce_AccomTaxIncluded;
        private LabelControl labelControl10;
        private SpinEdit se_AccomTaxRatio;

        /// <summary>
        /// InitializeComponent has to run first, because the binding sources are form fields that
        /// hold nothing until the designer code creates them. Then the currency and invoice-type
        /// lookups are pointed at the lists held by BelteTixMain.
        /// </summary>
        public InvoiceMatchEdit() {
            this.InitializeComponent();
            this.currencyBindingSource.DataSource = BelteTixMain.currencyList;
            this.invTypeBindingSource.DataSource = BelteTixMain.InvTypeList;
        }

        public double CurrencyAmount { get; set; }

        /// <summary>
        /// Each flag left true makes GetAmount and GetLocalAmount add the matching component of an
        /// InvoiceCalc. A flag left false leaves that component out of both totals.
        /// </summary>
        public bool TransferChecked = false;
        public bool ExtraChecked = false;
        public bool KnkindirimChecked = false;
        public bool HandlingChecked = false;
        public bool OtelExtraChecked = false;
        public bool FaturaFarkiChecked = false;
        public bool TrindirimChecked = false;
        public bool KbChecked = false;

        public bool TransferOperation = false;
        public double? TransferRate;

        /// <summary>
        /// When checked, the spin edits show YerelTutar and DovizTutar and become read-only,
        /// ebcheckEdit2 appears, and KalancheckEdit2 is cleared. When unchecked, editing is allowed
        /// again but the values stay as they are, so the user starts from the stored totals.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e) {
            if (this.checkEdit1.Checked) {
                this.YerelspinEdit.EditValue = this.YerelTutar;
                this.DovizspinEdit1.EditValue = this.DovizTutar;
                this.YerelspinEdit.Properties.ReadOnly = true;
                this.DovizspinEdit1.Properties.ReadOnly = true;
                this.ebcheckEdit2.Visible = true;
                // Checking this box turns KalancheckEdit2 off so the two options are not both
                // active; unchecking it later does not turn KalancheckEdit2 back on.
                this.KalancheckEdit2.Checked = false;

            }
            else {
                this.YerelspinEdit.Properties.ReadOnly = false;
                this.DovizspinEdit1.Properties.ReadOnly = false;
                this.ebcheckEdit2.Visible = false;
                // Clearing the hidden ebcheckEdit2 means it cannot stay selected while the user is
                // unable to see it.
                this.ebcheckEdit2.Checked = false;
            }
        }
        /// <summary>
        /// Starts at 0, so checkEdit1 puts zero into the currency edit unless another part of the
        /// class assigns this field first. YerelTutar below behaves the same way for the local
        /// edit.
        /// </summary>
        private double DovizTutar = 0;
        private void DovizspinEdit1_EditValueChanged(object sender, EventArgs e) {
        }
        private List<InvoiceMatch> InvoiceMatchList = new List<InvoiceMatch>();

        private double YerelTutar = 0;
        private CodeCaptioner oTool = new CodeCaptioner();

        /// <summary>
        /// Makes the focused row's signs match its Type. Types 1, 7 and 8 are made negative, and
        /// Type 0 or null is made positive. Rows of any other type and zero amounts are left as
        /// they are. For example, a type 7 row with CurrAmount 150 and LocalAmount -4500 ends up
        /// with CurrAmount -150 and LocalAmount -4500.
        /// </summary>
        private void eksiyeÇevir() {
            // GetFocusedRow gives null when no row has focus, and then the method does nothing.
            InvoiceMatch m = (InvoiceMatch)this.gridView1.GetFocusedRow();
            if (m != null) {
                if (((m.Type == 1) || (m.Type == 7)) || (m.Type == 8)) {
                    if ((m.CurrAmount > 0)) {
                        // A row already saved is flagged Updated only when a sign actually flips.
                        // A New row keeps the New state, so it is still saved as an insert and not
                        // as an update.
                        if (((StateObject)m).State != State.New) {
                            ((StateObject)m).State = State.Updated;
                        }
                        m.CurrAmount = (m.CurrAmount * -1);
                    }
                    if ((m.LocalAmount > 0)) {
                        if (((StateObject)m).State != State.New) {
                            ((StateObject)m).State = State.Updated;
                        }
                        m.LocalAmount = (m.LocalAmount * -1);
                    }
                }
                // GetValueOrDefault treats a null Type as 0, so such rows are made positive. The
                // comparisons with 1, 7 and 8 above are false for null.
                if ((m.Type.GetValueOrDefault() == 0)) {
                    if ((m.CurrAmount < 0)) {
                        if (((StateObject)m).State != State.New) {
                            ((StateObject)m).State = State.Updated;
                        }
                        m.CurrAmount = (m.CurrAmount * -1);
                    }
                    if ((m.LocalAmount < 0)) {
                        if (((StateObject)m).State != State.New) {
                            ((StateObject)m).State = State.Updated;
                        }
                        m.LocalAmount = (m.LocalAmount * -1);
                    }
                }
            }
        }
        private NumberFormatInfo nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
        /// <summary>
        /// Starts from AccomAmount. If ce_Code3 is checked and Code3 has text, the value parsed
        /// from Code3 replaces that accommodation figure instead of being added to it. Then each
        /// flagged component is added, and the result is returned as decimal.
        /// </summary>
        private decimal GetAmount(InvoiceCalc oinv) {
            double val = 0;

            val += oinv.AccomAmount;

            if (this.ce_Code3.Checked && !string.IsNullOrEmpty(oinv.Code3))
            {
                var code3 = oinv.Code3;

                // With both separators present, the text before the first dot decides which one
                // groups thousands. For "1,234.56" that text is "1,234", so commas are removed to
                // give "1234.56". For "1.234,56" that text is "1", so dots are removed to give
                // "1234,56". In both cases the remaining separator is then turned into the
                // culture's decimal separator.
                if (code3.Contains(".") && code3.Contains(","))
                {
                    var splitted = code3.Split('.');
                    if (splitted[0].Contains(","))
                    {
                        code3 = code3.Replace(",", "");
                        if (nfi.NumberDecimalSeparator != ".") code3 = code3.Replace(".", nfi.NumberDecimalSeparator);
                    }
                    else
                    {
                        code3 = code3.Replace(".", "");
                        if (nfi.NumberDecimalSeparator != ",") code3 = code3.Replace(",", nfi.NumberDecimalSeparator);
                    }
                }
                else
                {
                    // With only one kind of separator, it is always read as the decimal point. So
                    // "1.234" gives 1.234 under both dot and comma cultures, not 1234.
                    if (code3.Contains(".") && nfi.NumberDecimalSeparator != ".") code3 = code3.Replace(".", nfi.NumberDecimalSeparator);
                    if (code3.Contains(",") && nfi.NumberDecimalSeparator != ",") code3 = code3.Replace(",", nfi.NumberDecimalSeparator);
                }

                val = Convert.ToDouble(code3);
            }

            if (this.TransferChecked)
                val += oinv.TransferAmount;
            
            if (this.ExtraChecked)
                val += oinv.ExtraAmount;
            
            if (this.KnkindirimChecked)
                val += oinv.AccommDiscAmount;

            if (this.HandlingChecked)
                val += oinv.HandlingAmount;
            
            if (this.OtelExtraChecked)
                val += oinv.HotelExtraAmount;
            
            if (this.FaturaFarkiChecked)
                val += oinv.InvoiceDiffAmount;
            
            if (this.TrindirimChecked)
                val += oinv.TrfDiscAmount;
            
            // Math.Abs means a negative KbAmount still increases the total, for example -40 adds
            // 40.
            if (this.KbChecked)
                val += Math.Abs(oinv.KbAmount);

            // Convert.ToDecimal throws OverflowException for a double outside decimal's range,
            // including NaN and infinity.
            return Convert.ToDecimal(val);
        }

        /// <summary>
        /// Local amount minus the local amount already invoiced. A positive result means less has
        /// been invoiced than expected, for example 1000 - 850 gives 150.
        /// </summary>
        private decimal GetDiffLocalAmount(InvoiceCalc oinv) {
            double val = oinv.LocalAmount - oinv.InvoiceLocalAmount;
            return Convert.ToDecimal(val);
        }

        /// <summary>
        /// The same difference in currency terms: Amount minus InvoiceAmount, for example 200 - 200
        /// gives 0 for a fully invoiced record.
        /// </summary>
        private decimal GetDiffCurrAmount(InvoiceCalc oinv) {
            double val = oinv.Amount - oinv.InvoiceAmount;
            return Convert.ToDecimal(val);
        }

        /// <summary>
        /// Local-currency counterpart of GetAmount, using the same flags and the same absolute
        /// value for Kb. It has no Code3 override, so with ce_Code3 checked this total stays based
        /// on AccomLocalAmount while GetAmount uses the parsed Code3 figure.
        /// </summary>
        private decimal GetLocalAmount(InvoiceCalc oinv) {
            double val = oinv.AccomLocalAmount;

            if (this.TransferChecked)
                val += oinv.TransferLocalAmount;
            
            if (this.ExtraChecked)
                val += oinv.ExtraLocalAmount;
            
            if (this.KnkindirimChecked)
                val += oinv.AccommDiscLocalAmount;
            
            if (this.HandlingChecked)
                val += oinv.HandlingLocalAmount;
            
            if (this.OtelExtraChecked)
                val += oinv.HotelExtraLocalAmount;
            
            if (this.FaturaFarkiChecked)
                val += oinv.InvoiceDiffLocalAmount;
            
            if (this.TrindirimChecked)
                val += oinv.TrfDiscLocalAmount;
            
            if (this.KbChecked)
                val += Math.Abs(oinv.KbLocalAmount);

            return Convert.ToDecimal(val);
        }
    }
}
