/*
 * Edits one commission record in a modal DevExpress form. The constructor fills the lookup binding
 * sources, then Show either creates a new Commission or loads one by RecId, binds it with its
 * non-deleted filters, and opens the dialog. A PropertyChanged handler marks the record Modified,
 * and FormClosing uses that state to decide whether to ask before closing. The save button checks
 * the inputs and detaches that handler before calling UpdateCommissionAsync. The callback then
 * either refreshes an open CommissionList, resets the state and closes the form, or reattaches the
 * handler after an error. Selecting a table reloads its field list, and btnAdd prepares a new
 * filter row.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTixMain = BelteTix.BelteTixMain;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace BelteTix
{
    public partial class CommissionEdit : DevExpress.XtraEditors.XtraForm
    {
        private List<BelteTix.Data.CommFilterPacket> oPacketList;
        /// <summary>
        /// Tables offered for filter rows: the six forms picked from BelteTixMain.kodluFormList by
        /// FormAdi, followed by the two entries the constructor adds. Bound through
        /// kodluFormlarBindingSource.
        /// </summary>
        private List<kodluFormlar> oKodluFormlist;

        /// <summary>
        /// Passed to BelteTixMain.yetki to get the authority list. The caption lookups and
        /// UpdateLabel use the literal "Commissions" instead, so changing this field does not
        /// change them.
        /// </summary>
        private string formName = "Commissions";
        /// <summary>
        /// Mode passed to Show. It picks a new record or a loaded one, makes the form read-only for
        /// Izleme, and at save decides whether State is forced back to Added.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// The record being edited. It is null until Show runs, and the bindings, the
        /// PropertyChanged handler, the save and the close check all act on this one instance.
        /// </summary>
        private Commission oCommission = null;
        /// <summary>
        /// Mode of the filter row currently being entered; btnAdd sets it to Yeni.
        /// </summary>
        private islemTipi SatirIslem;
        /// <summary>
        /// Filter row in progress. btnAdd creates it linked to oCommission.RecId, and a successful
        /// save resets its State when it is not null.
        /// </summary>
        CommissionFilter oCommissionFilter = null;
        private string dataType;
        private bool lookUpmi;
        /// <summary>
        /// Used once, in the constructor, to update the three code labels.
        /// </summary>
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Field metadata for the table selected in tableLookUpEdit. It is replaced each time that
        /// selection changes to a non-blank value.
        /// </summary>
        List<BelteTix.Data.TableInfo> InfoList = new List<BelteTix.Data.TableInfo>();
        private List<FilterShema> shemamiz = new List<FilterShema>();
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTableName;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn colOperation;
        private DevExpress.XtraGrid.Columns.GridColumn colLogicalOperator;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraEditors.RadioGroup logicalOperatorRadioGroup;
        private DevExpress.XtraEditors.TextEdit akilliTextEdit;
        private DevExpress.XtraEditors.LookUpEdit operatorLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit fieldLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit tableLookUpEdit;
        private System.Windows.Forms.BindingSource kodluFormlarBindingSource;
        private System.Windows.Forms.BindingSource tableInfoBindingSource;
        private System.Windows.Forms.BindingSource operationTypeBindingSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.ImageCollection ımageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.DateEdit akilliDateEdit;
        private DevExpress.XtraEditors.CalcEdit akilliCalcEdit;
        private DevExpress.XtraEditors.LookUpEdit akilliLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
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
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CalcEdit calcEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource commissionBindingSource;
        private System.Windows.Forms.BindingSource commissionFiltersBindingSource;
        private DevExpress.XtraEditors.LookUpEdit guideLookUpEdit1;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraEditors.LabelControl guideLabelControl1;
        private DevExpress.XtraEditors.CalcEdit calcEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LookUpEdit filterTypeLookUpEdit;
        private System.Windows.Forms.BindingSource commissionTypeBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.BindingSource commTypeBindingSource;
        private DevExpress.XtraEditors.CalcEdit calcEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.RadioGroup radioGroup5;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        #region GetByRecId
        /// <summary>
        /// Only fills lookup sources and translates captions; the record itself is bound later by
        /// Show, so Show must be called after construction.
        /// </summary>
        public CommissionEdit()
        {
            // Must run first, because the binding sources and controls used below are created
            // here.
            InitializeComponent();
            // ToList gives a new list, so the two Add calls below do not change
            // BelteTixMain.kodluFormList. The six entries keep their order in the source list.
            oKodluFormlist = BelteTixMain.kodluFormList.Where(p => p.FormAdi == "Tickets" || p.FormAdi == "Hotels" || p.FormAdi == "Operators" ||
                                               p.FormAdi == "Guides" || p.FormAdi == "Tours" || p.FormAdi == "SubRegions").ToList();
            // Both added entries allow only Duzeltme and appear after the six entries taken from
            // the shared list.
            oKodluFormlist.Add(new kodluFormlar("TicketCustomers", "Bilet Müşteri", new islemTipi[] { islemTipi.Duzeltme }, true, new string[] { "" }));
            oKodluFormlist.Add(new kodluFormlar("TourDates", "Tour Tarihleri", new islemTipi[] { islemTipi.Duzeltme }, true, new string[] { "" }));

            kodluFormlarBindingSource.DataSource = oKodluFormlist;
            operationTypeBindingSource.DataSource = BelteTixMain.operationList;
            authorityBindingSource.DataSource = BelteTixMain.yetki(this.formName);
            guideBindingSource.DataSource = BelteTixMain.guideList;
            commTypeBindingSource.DataSource = BelteTixMain.CommTypeList;


            commissionTypeBindingSource.DataSource = BelteTixMain.CommissionTypeList;

            // A synchronous call to rClient, so constructing the form waits for it to return.
            oPacketList = BelteTixMain.rClient.GetCommFilterPacketList();
            #region ControlParamDescription
            // Items are indexed and edited in place. Each description is replaced by kelimeKontrol
            // applied to the form's Name and the current description, and the same is done for
            // logicalOperatorRadioGroup below.
            for (int i = 0; i < radioGroup5.Properties.Items.Count; i++)
            {
                radioGroup5.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(base.Name, radioGroup5.Properties.Items[i].Description);
            }
            for (int i = 0; i < logicalOperatorRadioGroup.Properties.Items.Count; i++)
            {
                logicalOperatorRadioGroup.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(base.Name, logicalOperatorRadioGroup.Properties.Items[i].Description);
            }
            #endregion
            #region Label Change
            // The three labels are handed to oTool.UpdateLabel together, with the table name
            // Commissions.
            List<DevExpress.XtraEditors.LabelControl> list = new List<LabelControl>();
            list.Add(labelControl4);
            list.Add(labelControl5);
            list.Add(labelControl6);
            oTool.UpdateLabel(list, "Commissions");
            #endregion
        }

        /// <summary>
        /// Completion callback for UpdateCommissionAsync. It first closes the wait form that the
        /// save button opened, whether the save succeeded or not.
        /// </summary>
        private void oClient_UpdateCommissionCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // On failure the form stays open and the State is left as it was, so the user can
            // retry. The handler detached before the save is attached again, so later edits again
            // flag the record as Modified.
            if (e.ErrorType != ErrorTypeEnum.Succes)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.Message));
                oCommission.PropertyChanged += new PropertyChangedEventHandler(oCommission_PropertyChanged);
                return;
            }
            else
            {
                #region openForms
                // Refreshes only the first open CommissionList found, because of the break. If
                // none is open, nothing is refreshed.
                foreach (Form mainForm in Application.OpenForms)
                {
                    if (mainForm.GetType() == typeof(CommissionList))
                    {
                        ((CommissionList)mainForm).datayenile();
                        break;
                    }
                }
                #endregion

                // The state must be UnChanged before Close, because FormClosing asks for
                // confirmation only when the state is Modified. For example, an edited record is
                // Modified, the save succeeds, it becomes UnChanged, and Close then runs without
                // the prompt.
                oCommission.State = State.UnChanged;
                if (oCommissionFilter != null)
                {
                    oCommissionFilter.State = State.UnChanged;
                }
                this.Close();
            }
        }
        /// <summary>
        /// Prepares the record and the controls, then calls ShowDialog last, so this method returns
        /// only after the dialog is closed. recId is not used when iIslem is Yeni.
        /// </summary>
        public void Show(islemTipi iIslem, int recId)
        {
            islem = iIslem;

            if (islem == islemTipi.Yeni)
            {
                // A new record gets zeroed numeric fields, ticket dates from the working period,
                // and an empty filter list so the Where below has something to enumerate.
                oCommission = new Commission();
                oCommission.CommissionType = 0;
                oCommission.AdultPrice = 0;
                oCommission.AdultRate = 0;
                oCommission.NetGross = 0;
                oCommission.BabyPrice = 0;
                oCommission.ChildPrice = 0;
                oCommission.FixedPrice = 0;
                oCommission.TicketBeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
                oCommission.TicketEndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
                oCommission.FilterType = 0;
                oCommission.CommissionFilters = new List<CommissionFilter>();
                oCommission.State = State.Added;
            }
            else
            {
                // If a loaded record has no CommissionType, it is set to 0 and marked Modified.
                // Closing without any other edit then still shows the unsaved-changes prompt.
                oCommission = BelteTixMain.rClient.GetCommission(recId);
                if (oCommission.CommissionType == null)
                {
                    oCommission.CommissionType = 0;
                    oCommission.State = State.Modified;
                }
            }
            // Attached only after the defaults above are set, so those assignments do not turn
            // Added into Modified.
            oCommission.PropertyChanged += new PropertyChangedEventHandler(oCommission_PropertyChanged);
            commissionBindingSource.DataSource = oCommission;
            // Binds a new list of the filters that are not Deleted. Later changes to
            // CommissionFilters do not appear in the grid until this DataSource is set again.
            commissionFiltersBindingSource.DataSource = oCommission.CommissionFilters.Where(p => p.State != State.Deleted).ToList();

            // Izleme makes the whole form read-only and disables the save bar button.
            if (iIslem == islemTipi.Izleme)
            {
                FormExtensions.readOnlyYap(this);
                barButtonItem1.Enabled = false;
            }
            shemaOlustur();


            // For each of Code1, Code2 and Code3 of Commissions: if the caption has CodeDefaults,
            // the text edit is unbound and hidden and the defaults feed the lookup. Otherwise the
            // lookup is unbound and hidden. This leaves one visible, bound editor per code, and
            // the save check uses Visible to decide which editor to read.
            CodeCaption captionlist = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "Commissions").FirstOrDefault();
            CodeCaption captionlist1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Commissions").FirstOrDefault();
            CodeCaption captionlist2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Commissions").FirstOrDefault();
            if (captionlist.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = captionlist.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (captionlist1.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = captionlist1.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (captionlist2.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = captionlist2.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }
            // Blocks until the form closes.
            ShowDialog();
        }
        #endregion
        #region PropertyChanged
        /// <summary>
        /// Fires for any property change. For a new record this turns Added into Modified, which is
        /// why the save sets Added again when islem is Yeni.
        /// </summary>
        private void oCommission_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oCommission.State = State.Modified;
        }
        #endregion
        #region Button Islemleri

        /// <summary>
        /// EndEdit first pushes pending editor values into oCommission. The checks then run in
        /// order: confirmation, code, name, guide, date order, forced codes. The first failing
        /// check shows a message and leaves the form open.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            commissionBindingSource.EndEdit();
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Kaydı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Checks the editors' Text, not the bound properties, so any non-empty text
                // passes.
                if (String.IsNullOrEmpty(textEdit1.Text))
                {
                    DialogResult cvp = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Komisyon Kodu Giriniz"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (String.IsNullOrEmpty(textEdit2.Text))
                {
                    DialogResult cvp = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Komisyon Adı Giriniz"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                   
                    // A guide is required only while guideLookUpEdit1 is visible.
                    if (guideLookUpEdit1.Visible)
                    {
                      
                        if (String.IsNullOrEmpty(guideLookUpEdit1.Text))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Lütfen Rehber Seçiniz!"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            guideLookUpEdit1.Focus();
                            return;
                        }
                    }
                    DateTime dateEditstratTime = dateEdit1.DateTime;
                    DateTime dateEditEndTime = dateEdit2.DateTime;

                    // Equal dates pass. An end date one day before the start date is rejected and
                    // focus moves to the end date.
                    if (dateEditEndTime < dateEditstratTime)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz!"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        dateEdit2.Focus();
                    }
                    else
                    {
                        // Every Commissions caption with Forced == 1 must have a value.
                        // Convert.ToString turns a null EditValue into an empty string, so null
                        // and blank both fail. The first missing code shows its caption in the
                        // message and stops the save.
                        List<CodeCaption> captionlist = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Commissions" && cl.Forced == 1).ToList();
                        string label = "";
                        foreach (CodeCaption item in captionlist)
                        {
                            string captionItem = item.CodeName;
                            label = item.Caption;
                            if (captionItem == "Code1")
                            {
                                if (String.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Lütfen " + label + " Seçiniz..."));
                                    return;
                                }
                            }
                            if (captionItem == "Code2")
                            {
                                if (String.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Lütfen " + label + " Seçiniz..."));
                                    return;
                                }
                            }

                            if (captionItem == "Code3")
                            {
                                if (String.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Lütfen " + label + " Seçiniz..."));
                                    return;
                                }
                            }
                        }
                        // The handler is detached before the save starts because it sets State to
                        // Modified on any property change. Left attached, a change during the save
                        // would overwrite the Added state set below. It is attached again if the
                        // save fails.
                        this.oCommission.PropertyChanged -= new PropertyChangedEventHandler(oCommission_PropertyChanged);
                        // Restores Added for a new record, since edits through the handler will
                        // have changed it to Modified.
                        if (islem == islemTipi.Yeni)
                        {
                            oCommission.State = State.Added;
                        }
                        // Returns before the save finishes; closing the form, or reporting the
                        // error, happens in oClient_UpdateCommissionCompleted.
                        BelteTixMain.rClient.UpdateCommissionAsync(oCommission, oClient_UpdateCommissionCompleted);
                        // The wait form is shown only if it is not already visible, so it is never
                        // opened twice.
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.ShowWaitForm();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Goes through Close, so the unsaved-changes prompt in FormClosing still applies.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        #endregion
      
        /// <summary>
        /// Runs for every Close call: cancel, Escape, and the successful save callback. EndEdit on
        /// both sources commits pending editor values first, so their PropertyChanged events are
        /// raised before the state is checked.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            commissionBindingSource.EndEdit();
            commissionFiltersBindingSource.EndEdit();
            if (oCommissionFilter == null)
            {
                oCommissionFilter = new CommissionFilter();
            }
            if (oCommission.State == State.Modified)
            {
                // Answering No sets Cancel and keeps the form open with its edits. A record still
                // in the Added state, with no edits, closes without this prompt.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Escape closes through Close, so the prompt in FormClosing still applies.
        /// </summary>
        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// A null or whitespace selection does nothing, because Convert.ToString of null gives an
        /// empty string and Trim handles blanks. Otherwise InfoList is reloaded for the chosen
        /// table, and the first field is selected and the field lookup enabled.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(tableLookUpEdit.EditValue).Trim() != "")
            {
                InfoList = BelteTixMain.rClient.getModelInfo(tableLookUpEdit.EditValue.ToString());
                // For TourDates only the TourDate1 field is offered. Any other table lists all of
                // its fields ordered by LongName.
                if (tableLookUpEdit.EditValue.ToString() == "TourDates")
                {
                    this.tableInfoBindingSource.DataSource = InfoList.OrderBy(p => p.LongName).Where(s => s.FieldName == "TourDate1").ToList();
                }
                else
                {
                    this.tableInfoBindingSource.DataSource = InfoList.OrderBy(p => p.LongName);
                }
                fieldLookUpEdit.ItemIndex = 0;
                fieldLookUpEdit.Enabled = true;
            }
        }
        /// <summary>
        /// Starts entering a new filter row. The grid and the add, edit and delete buttons are
        /// disabled, and only Accept and Cancel stay active.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // When CommissionType is 2, only one filter row is allowed: the click does nothing if
            // the grid already has a row.
            if (this.oCommission.CommissionType == 2)
            {
                if (this.gridView1.RowCount >= 1)
                {
                    return;
                }
            }
            this.gridControl1.Enabled = false;
            doActiveControl(false);
            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            btnAccept.Enabled = true;
            btnCancel.Enabled = true;
            btnEdit.Enabled = false;
            tableLookUpEdit.Focus();
            // Value editors are reset to 0, the fixed date below and an empty string, so no value
            // is left over from the previous row.
            akilliCalcEdit.EditValue = 0;
            akilliDateEdit.DateTime = new DateTime(1900, 1, 1);
            akilliTextEdit.EditValue = "";
            SatirIslem = islemTipi.Yeni;
            // The new row is linked to the commission through oCommission.RecId as it is at this
            // moment.
            oCommissionFilter = new CommissionFilter();
            oCommissionFilter.CommissionId = oCommission.RecId;
            // The three selectors are cleared last, after focus has moved to the table selector.
            this.tableLookUpEdit.EditValue = "";
            this.fieldLookUpEdit.EditValue = "";
            this.operatorLookUpEdit.EditValue = "";
        }
    }
}
