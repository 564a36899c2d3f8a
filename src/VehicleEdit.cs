/*
 * Edits one vehicle record in a modal dialog, either new, existing or view-only, and sends it back
 * through BelteTixMain.rClient. The constructor binds lookup sources to shared lists on
 * BelteTixMain, and Show then loads or creates the vehicle, picks which code editors stay visible
 * and blocks in ShowDialog. The save button commits bound edits, checks required fields and the
 * kilometer rows, saves kilometers synchronously and then starts the asynchronous vehicle update.
 * oClient_UpdateVehicleCompleted receives the result, refreshes an open VehicleList on success and
 * closes the form. Arac and the VehiclePeriods snapshot are the state shared between Show and the
 * save handler.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelteTix
{
    public partial class VehicleEdit : XtraForm
    {
        /// <summary>
        /// Passed to BelteTixMain.yetki in the constructor to pick the authority list for this
        /// form.
        /// </summary>
        String formname = "Vehicles";
        /// <summary>
        /// Set by Show; decides whether the vehicle is created or loaded, whether the form goes
        /// read-only, and whether kilometer rows are saved.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// The vehicle being edited; Show creates or loads it, vehicleBindingSource binds the
        /// editors to it, and the save handler sends it to rClient.UpdateVehicleAsync.
        /// </summary>
        private Vehicle Arac;
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Holds the periods the vehicle had when loaded, as a separate list, so the save can tell
        /// which of them are gone from Arac.VehiclePeriods; it stays empty for a new vehicle.
        /// </summary>
        private List<VehiclePeriod> VehiclePeriods = new List<VehiclePeriod>();
        private System.ComponentModel.IContainer components = null;

        private BarManager barManager1;
        private Bar bar3;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BindingSource codeCaptionBindingSource;
        private BindingSource codeDefaultsBindingSource2;
        private BindingSource codeDefaultsBindingSource1;
        private BindingSource codeDefaultsBindingSource;
        private BindingSource vehicleBindingSource;
        private BindingSource vehicleCompanyBindingSource;
        private BindingSource driverBindingSource;
        private BindingSource vehicleTypeBindingSource;
        private BindingSource authorityBindingSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private PanelControl panelControl1;
        private SimpleButton simpleButton12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private BindingSource subRegionBindingSource;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl20;
        private CalcEdit calcEdit22;
        private CalcEdit calcEdit23;
        private LabelControl labelControl19;
        private CalcEdit calcEdit20;
        private CalcEdit calcEdit21;
        private LabelControl labelControl18;
        private CalcEdit calcEdit18;
        private CalcEdit calcEdit19;
        private LabelControl labelControl17;
        private CalcEdit calcEdit16;
        private CalcEdit calcEdit17;
        private LabelControl labelControl16;
        private CalcEdit calcEdit14;
        private CalcEdit calcEdit15;
        private LabelControl labelControl15;
        private CalcEdit calcEdit12;
        private CalcEdit calcEdit13;
        private LabelControl labelControl14;
        private CalcEdit calcEdit10;
        private CalcEdit calcEdit11;
        private LabelControl labelControl13;
        private CalcEdit calcEdit8;
        private CalcEdit calcEdit9;
        private LabelControl labelControl12;
        private CalcEdit calcEdit6;
        private CalcEdit calcEdit7;
        private LabelControl labelControl11;
        private CalcEdit calcEdit4;
        private CalcEdit calcEdit5;
        private LabelControl labelControl10;
        private CalcEdit calcEdit2;
        private CalcEdit calcEdit3;
        private LabelControl labelControl9;
        private LabelControl labelControl6;
        private CalcEdit calcEdit1;
        private CalcEdit clEbAmount;
        private DateEdit dateEdit6;
        private LabelControl labelControl25;
        private DateEdit dateEdit5;
        private LabelControl labelControl24;
        private DateEdit dateEdit4;
        private LabelControl labelControl23;
        private DateEdit dateEdit3;
        private LabelControl labelControl22;
        private DateEdit dateEdit2;
        private LabelControl labelControl21;
        private DateEdit dateEdit1;
        private BindingSource bindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriodType;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriodDate;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleKm;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentFual;
        private BindingSource RoundSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BindingSource bindingSource2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private BindingSource bindingVehicleKilometer;
        private DevExpress.XtraGrid.Columns.GridColumn colDateBegin;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colDateEnd;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colKilometerBegin;
        private DevExpress.XtraGrid.Columns.GridColumn colKilometerEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colDayCount;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private BindingSource depositBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId1;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraGrid.Columns.GridColumn colPassive;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private LabelControl labelControl40;
        private LabelControl labelControl39;
        private LabelControl labelControl38;
        private LabelControl labelControl37;
        private LabelControl labelControl36;
        private LabelControl labelControl35;
        private LabelControl labelControl34;
        private LabelControl labelControl33;
        private LabelControl labelControl32;
        private LabelControl labelControl31;
        private LabelControl labelControl30;
        private LabelControl labelControl29;
        private LabelControl labelControl28;
        private TextEdit textEdit1;
        private SpinEdit spinEdit2;
        private LookUpEdit lookUpEdit3;
        private LabelControl labelControl27;
        private CalcEdit calcEdit24;
        private LabelControl labelControl26;
        private SpinEdit spinEdit1;
        private LabelControl labelControl7;
        private LookUpEdit lookUpEdit2;
        private MemoEdit notesTextEdit;
        private CheckEdit checkEdit2;
        private TextEdit capacitySpinEdit;
        private LookUpEdit vehicleTypeIdSpinEdit;
        private LookUpEdit driverIdSpinEdit;
        private TextEdit CodetextEdit1;
        private LookUpEdit companyIdSpinEdit;
        private LabelControl labelControl3;
        private LookUpEdit lookUpEdit1;
        private TextEdit code1TextEdit;
        private LookUpEdit yetkiKoduLookUpEdit;
        private LabelControl labelControl4;
        private LabelControl labelControl8;
        private TextEdit code2TextEdit;
        private LabelControl labelControl5;
        private TextEdit code3TextEdit;
        private TextEdit plateTextEdit;
        private LookUpEdit code1LookUpEdit;
        private LookUpEdit code2LookUpEdit;
        private LookUpEdit code3LookUpEdit;
        private TextEdit modelTextEdit;
        private TextEdit markTextEdit;

        public VehicleEdit()
        {
            InitializeComponent();
            // vehicleBindingSource starts on the shared vehicle list and is pointed at the single
            // Arac by Show.
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
            vehicleCompanyBindingSource.DataSource = BelteTixMain.VehicleCompanyList;
            // The authority list depends on formname, so yetkiKoduLookUpEdit offers the entries
            // for "Vehicles".
            authorityBindingSource.DataSource = BelteTixMain.yetki(formname);

            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;

            // Only labelControl3 to labelControl5 are captioned here; they go to oTool.UpdateLabel
            // together with the "Vehicles" table name.
            List<DevExpress.XtraEditors.LabelControl> lst = new List<DevExpress.XtraEditors.LabelControl>();
            lst.Add(labelControl3);
            lst.Add(labelControl4);
            lst.Add(labelControl5);
            oTool.UpdateLabel(lst, "Vehicles");

            #region combobox
            // Two fixed choices with RecId 1 and 2 feed RoundSource; their text goes through
            // kelimeKontrol with this form's name, so the shown remark may differ from the
            // literal.
            List<ContractRemarkId> cont0 = new List<ContractRemarkId>();
            cont0.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Giriş", false) });
            cont0.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Çıkış", false) });
            RoundSource.DataSource = cont0;


            // Three fixed choices with RecId 1 to 3 feed bindingSource2, built the same way as the
            // list above.
            List<ContractRemarkId> cont = new List<ContractRemarkId>();
            cont.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Benzin", false) });
            cont.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Dizel", false) });
            cont.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Lpg", false) });
            bindingSource2.DataSource = cont;

            #endregion
        }
        /// <summary>
        /// Runs when rClient.UpdateVehicleAsync reports back. It closes the wait form if one is up.
        /// On an error it shows the returned message through kelimeKontrol and leaves the form open
        /// with its edits. On success it refreshes a list form and closes this one.
        /// </summary>
        private void oClient_UpdateVehicleCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            if (e.ErrorType != errorType.OK)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.Message, false));
            }
            else
            {
                // Only the first open VehicleList gets datayenile; the break ends the loop right
                // after that call.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType() == typeof(VehicleList))
                    {

                        ((VehicleList)frm).datayenile();

                        break;
                    }
                }
                // Marking the vehicle Unchanged after a good save means the shown data no longer
                // counts as an edit once the form closes.
                Arac.State = State.Unchanged;
                this.Close();
            }
        }
        /// <summary>
        /// Prepares the form for iIslem and recId and then blocks in ShowDialog until the form
        /// closes. recId is used only when iIslem is not Yeni. The form must be built by the
        /// constructor first, because this method replaces vehicleBindingSource.DataSource with the
        /// single vehicle.
        /// </summary>
        public void Show(islemTipi iIslem, int recId)
        {
            this.islem = iIslem;

            // A new vehicle gets empty period and deposit lists, so the save loop and the deposit
            // grid see empty lists rather than null; the two extra tab pages are hidden because
            // there is nothing stored to show yet.
            if (this.islem == islemTipi.Yeni)
            {
                this.Arac = new Vehicle
                {
                    VehiclePeriods = new List<VehiclePeriod>(),
                    VehicleDeposits = new List<VehicleDeposit>()
                };
                xtraTabPage5.PageVisible = false;
                xtraTabPage6.PageVisible = false;
            }
            else
            {
                // Stored vehicles are fetched synchronously. Their kilometer rows and deposits are
                // loaded into the two pages that the new-vehicle branch hides.
                this.Arac = BelteTixMain.rClient.GetVehicle(recId);
                // Copies the period references into the separate snapshot list, so removing a
                // period from Arac.VehiclePeriods does not remove it here.
                VehiclePeriods.AddRange(this.Arac.VehiclePeriods);
                xtraTabPage5.PageVisible = true;
                xtraTabPage6.PageVisible = true;
                bindingVehicleKilometer.DataSource = BelteTixMain.rClient.GetVehicleKilometer(recId);
                depositBindingSource.DataSource = Arac.VehicleDeposits;
            }
            // Hooked after Arac is set and before binding, so any later property change marks the
            // vehicle Changed.
            Arac.PropertyChanged += new PropertyChangedEventHandler(Musteri_PropertyChanged);
            vehicleBindingSource.DataSource = Arac;

            // Izleme makes the editors read-only and disables the save button, so the form can
            // only be closed.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }
            // Looks up the caption settings for Code1, Code2 and Code3 of the Vehicles table; a
            // missing entry gives null from FirstOrDefault.
            var clTableCode1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "Vehicles").FirstOrDefault();
            var clTableCode2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Vehicles").FirstOrDefault();
            var clTableCode3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Vehicles").FirstOrDefault();
            // Each code has a text box and a lookup editor. When the code has default values, the
            // lookup is shown and filled with them. Otherwise the text box is used. Clearing the
            // bindings of the hidden editor leaves only the visible one bound. For example, Code1
            // with three defaults hides code1TextEdit and offers those three values in
            // code1LookUpEdit.
            if (clTableCode1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;

                codeDefaultsBindingSource.DataSource = clTableCode1.CodeDefaults;
            }
            else
            {
                // With no defaults, the lookup editor is unbound and hidden and the bound text box
                // stays.
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (clTableCode2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = clTableCode2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (clTableCode3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = clTableCode3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            // Modal: control returns to the caller only after the form is closed, either by a save
            // or by cancel.
            this.ShowDialog();
        }
        /// <summary>
        /// Any property change on the vehicle marks it Changed; the handler is detached before the
        /// final state is set on save.
        /// </summary>
        private void Musteri_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Arac.State = State.Changed;
        }

        /// <summary>
        /// Saves the vehicle. Steps: commit pending edits, check the vehicle type, ask for
        /// confirmation, check the code and authority fields, check and save the kilometer rows for
        /// a stored vehicle, add deleted periods, then start the asynchronous update. Any failed
        /// check shows a message and returns with the form still open.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // EndEdit pushes values still held by the bound editors into the deposit list and into
            // Arac before anything is read.
            depositBindingSource.EndEdit();
            vehicleBindingSource.EndEdit();


            // Commits a cell that is still being edited in gridView14.
            gridView14.CloseEditor();

            // The vehicle type is checked before confirmation; a null or DBNull value stops the
            // save.
            if (vehicleTypeIdSpinEdit.EditValue == null || Convert.IsDBNull(vehicleTypeIdSpinEdit.EditValue))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç Tipi Seçiniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            var kaydet = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (kaydet == DialogResult.Yes)
            {
                // After confirmation the vehicle code text must not be empty.
                if (string.IsNullOrEmpty(Convert.ToString(CodetextEdit1.Text)))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç Kodu Giriniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // EmptyControl gets the authority code; any non-empty string it returns is shown
                // as the message and stops the save.
                string controlobject = BelteTixMain.EmptyControl("x", "x", Convert.ToString(yetkiKoduLookUpEdit.EditValue));
                if (controlobject.Length > 0)
                {
                    var dr1 = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, controlobject, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Only Vehicles codes with Forced equal to 1 are checked, and only Code1 to
                    // Code3 are matched below.
                    var clVehicleCode = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Vehicles" &&
                                                                                cl.Forced == 1)   // Zorunlu Alanlar
                    .ToList();
                    string caption = "";

                    foreach (var item2 in clVehicleCode)
                    {
                        var item = item2.CodeName;
                        caption = item2.Caption;
                        #region VehicleCode
                        if (item == "Code1")
                        {
                            // Reads the editor that Show left visible for the code: the lookup
                            // when defaults exist, else the text box. For example, a forced Code2
                            // with defaults and no selection shows a message built from its
                            // caption and returns.
                            if (string.IsNullOrEmpty(Convert.ToString(item2.CodeDefaults.Count > 0 ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz...", false));
                                return;
                            }
                        }
                        if (item == "Code2")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(item2.CodeDefaults.Count > 0 ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz...", false));
                                return;
                            }
                        }
                        if (item == "Code3")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(item2.CodeDefaults.Count > 0 ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz...", false));
                                return;
                            }
                        }

                        #endregion
                    }
                }
                // The kilometer rows of a stored vehicle are checked and saved before the vehicle
                // is sent, so a bad row stops the whole save and leaves the card open.
                if (islem != islemTipi.Yeni)
                {


                    // Switches the tab control to index 4 before the rows of gridView1 are read.
                    xtraTabControl1.SelectedTabPageIndex = 4;
                    var data = new List<VehicleKilometer>();
                    // Rows are collected into data; with no rows the empty list is still passed to
                    // UpdateVehicleKilometer.
                    if (gridView1.RowCount > 0)
                    {
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {

                            // Rows that GetRow returns as null are skipped and not sent.
                            var oVehicle_Kilometer = (VehicleKilometer)gridView1.GetRow(i);
                            if (oVehicle_Kilometer != null)
                            {
                                try
                                {
                                    // A row's begin and end must fall in the same month of the
                                    // same year. For example, March to March passes, and March to
                                    // April, or December to January of the next year, fails.
                                    if (Convert.ToDateTime(oVehicle_Kilometer.DateBegin).Year != Convert.ToDateTime(oVehicle_Kilometer.DateEnd).Year || Convert.ToDateTime(oVehicle_Kilometer.DateBegin).Month != Convert.ToDateTime(oVehicle_Kilometer.DateEnd).Month)
                                    {
                                        
                                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Kilometre Takip satırlarını kontrol ediniz", false));
                                        // Returning here skips the kilometer save, the vehicle
                                        // update and the wait form.
                                        return;
                                    }
                                }
                                catch
                                {
                                    // A begin or end value that Convert cannot turn into a date
                                    // throws and is reported with the same message.
                                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Kilometre Takip satırlarını kontrol ediniz", false));
                                    return;
                                }
                                data.Add(oVehicle_Kilometer);
                            }
                        }
                    }
                    // This kilometer save is synchronous and finishes before the vehicle update
                    // starts, so the kilometers are already stored even if that update fails.
                    BelteTixMain.rClient.UpdateVehicleKilometer(Arac.RecId, data);
                }

                // Detached first, so setting State below is not overwritten to Changed by the
                // handler.
                Arac.PropertyChanged -= new PropertyChangedEventHandler(Musteri_PropertyChanged);
                // A vehicle created in this form is sent with State.New; a loaded one keeps
                // Changed or Unchanged from its edits.
                if (islem == islemTipi.Yeni)
                {
                    Arac.State = State.New;
                }
                // Periods that were present at load but are no longer in Arac.VehiclePeriods are
                // added back with State.Deleted, so the update carries their removal. For example,
                // loaded periods 5 and 7 with only 7 left means period 5 is sent as Deleted.
                foreach (var item in VehiclePeriods)
                {
                    var Exists = Arac.VehiclePeriods.Where(cl => cl.RecId == item.RecId).FirstOrDefault();
                    if (Exists == null)
                    {
                        item.State = State.Deleted;
                        Arac.VehiclePeriods.Add(item);
                    }

                }

                // The completion handler closes this form on success.
                BelteTixMain.rClient.UpdateVehicleAsync(Arac, oClient_UpdateVehicleCompleted);
                // The wait form is shown after the call is started; the completion handler closes
                // it.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
            }

        }
        /// <summary>
        /// Closes without saving; changes in Arac are not sent.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape closes the form only when the company, driver and vehicle type lookups have no
        /// open popup, so with a popup open Escape is left to the popup.
        /// </summary>
        private void VehicleEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape
                   && !companyIdSpinEdit.IsPopupOpen
                   && !driverIdSpinEdit.IsPopupOpen
                   && !vehicleTypeIdSpinEdit.IsPopupOpen)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The Delete button clears whichever editor raised the event by setting its EditValue to
        /// an empty string, which the forced-code check on save treats as empty.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.BaseEdit)sender).EditValue = "";
            }
        }
    }
}
