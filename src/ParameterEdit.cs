/*
 * Edits the application-wide parameter settings in a dialog whose editors bind directly to the
 * shared parameter object and shared lookup lists in BelteTixMain. The constructor connects the
 * binding sources and builds two fixed lookup lists. The save handler commits pending edits,
 * writes a few editor values into the parameter object directly, and asks for confirmation. It
 * then sends the parameters, the error settings, and each photo size and social network entry to
 * the service client. Only the parameter update has a completion callback, which hides the wait
 * form and either closes the dialog on success or shows the returned message.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using BelteTix.Data;

using BelteTix.Framework;

namespace BelteTix
{
    public partial class ParameterEdit : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Toolbar button handled by Kaydet_ItemClick, which commits, confirms and sends the
        /// settings.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem Kaydet;
        /// <summary>
        /// Toolbar button handled by Vazgeç_ItemClick, which closes the dialog without sending
        /// anything.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem Vazgeç;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Set in the constructor to BelteTixMain.RenlatorParamater. Kaydet calls EndEdit on it
        /// before any value is read or sent.
        /// </summary>
        private System.Windows.Forms.BindingSource parameterBindingSource;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LookUpEdit localCurrIdSpinEdit;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.TextEdit passtextEdit2;
        private DevExpress.XtraEditors.TextEdit mailtextEdit1;
        private DevExpress.XtraEditors.TextEdit porttextEdit3;
        private DevExpress.XtraEditors.TextEdit smtptextEdit4;
        private DevExpress.XtraEditors.CheckEdit sslcheckEdit2;
        private DevExpress.XtraEditors.CheckEdit portusecheckEdit1;
        private DevExpress.XtraEditors.MemoEdit clientsmemoEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        /// <summary>
        /// Kaydet commits pending edits here with EndEdit, together with parameterBindingSource,
        /// before the error settings are sent.
        /// </summary>
        private System.Windows.Forms.BindingSource errorSettingBindingSource;
        private DevExpress.XtraEditors.TextEdit txtSmtpAddress;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit DatacheckEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit3;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.TextEdit buttonEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit4;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.CheckEdit checkEdit17;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private DevExpress.XtraEditors.CheckEdit checkEdit18;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.CheckEdit checkEdit19;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.CheckEdit checkEdit20;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraEditors.CheckEdit checkEdit22;
        private DevExpress.XtraEditors.CheckEdit checkEdit21;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// On save, index 0 or 1 becomes TourCalcType 0 or 1. Any other index leaves TourCalcType
        /// as it was.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit23;
        private DevExpress.XtraEditors.CheckEdit checkEdit24;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource photoSizeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn colWithSize;
        private DevExpress.XtraGrid.Columns.GridColumn colHeightSize;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit checkEdit25;
        private DevExpress.XtraEditors.LookUpEdit lookRoundType;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        /// <summary>
        /// Filled in the constructor with the fixed four-entry list whose RecId values run from 0
        /// to 3.
        /// </summary>
        private System.Windows.Forms.BindingSource RoundSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.BindingSource socialNetworkBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colLink;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        /// <summary>
        /// Filled in the constructor with the fixed five-entry list whose RecId values run from 1
        /// to 5.
        /// </summary>
        private System.Windows.Forms.BindingSource OpConfirmeSource;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.CheckEdit checkEdit28;
        private DevExpress.XtraEditors.CheckEdit checkEdit27;
        private DevExpress.XtraEditors.CheckEdit checkEdit29;
        private DevExpress.XtraEditors.CheckEdit checkEdit30;
        private DevExpress.XtraEditors.CheckEdit checkEdit31;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit SMSPassword;
        private DevExpress.XtraEditors.TextEdit SMSUser;
        private DevExpress.XtraEditors.CheckEdit checkEdit32;
        private DevExpress.XtraEditors.CheckEdit checkEdit33;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit34;
        private DevExpress.XtraEditors.CheckEdit checkEdit36;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit38;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SpinEdit lookUpEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit42;
        private DevExpress.XtraEditors.CheckEdit checkEdit44;
        private DevExpress.XtraEditors.CheckEdit checkEdit45;
        private DevExpress.XtraEditors.CheckEdit checkEdit46;
        private DevExpress.XtraEditors.CheckEdit checkEdit49;
        private DevExpress.XtraEditors.GroupControl groupControl14;
        private DevExpress.XtraEditors.CheckEdit checkEdit51;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        /// <summary>
        /// On save, its selected position, not the item's value, is cast to byte and stored as
        /// VirtualPosContactType.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraEditors.CheckEdit suppCalcTypeSpinEdit;
        private DevExpress.XtraEditors.GroupControl groupControl15;
        private DevExpress.XtraEditors.CheckEdit checkEdit39;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraEditors.GroupControl groupControl16;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit35;
        private DevExpress.XtraEditors.GroupControl groupControl17;
        private DevExpress.XtraEditors.CheckEdit checkEdit43;
        private DevExpress.XtraEditors.CheckEdit checkEdit47;
        private DevExpress.XtraEditors.CheckEdit checkEdit40;
        private DevExpress.XtraEditors.CheckEdit checkEdit41;
        /// <summary>
        /// Its item captions are replaced in the constructor with the text kelimeKontrol returns
        /// for them.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.CheckEdit checkEdit37;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit48;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit4;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource vehicleCompanyBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit50;
        private DevExpress.XtraEditors.CheckEdit checkEdit52;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit textEdit21;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit textEdit20;
        private DevExpress.XtraEditors.CheckEdit checkEdit53;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit5;
        /// <summary>
        /// Shown only by the Ctrl+Shift+Alt+F12 combination handled in AuthorityEdit_KeyDown.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pc_Hidden;
        /// <summary>
        /// Receives focus as soon as pc_Hidden is revealed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit te_Hidden;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraTab.XtraTabPage hiddenTab;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit54;
        private DevExpress.XtraEditors.CheckEdit checkEdit55;
        private DevExpress.XtraEditors.CheckEdit checkEdit56;
        private DevExpress.XtraEditors.CheckEdit checkEdit57;
        private DevExpress.XtraEditors.GroupControl groupControl18;
        private DevExpress.XtraEditors.TextEdit textEdit24;
        private DevExpress.XtraEditors.TextEdit textEdit23;
        private DevExpress.XtraEditors.TextEdit textEdit22;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.SpinEdit spinEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit58;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Photo size entries sent one by one when a save is confirmed. Each dialog instance starts
        /// with its own empty list.
        /// </summary>
        private List<PhotoSize> PhotoSizeList = new List<PhotoSize>();
        /// <summary>
        /// Social network entries sent one by one when a save is confirmed. Each dialog instance
        /// starts with its own empty list.
        /// </summary>
        private List<SocialNetwork> SocialNetworkList= new List<SocialNetwork>();
         
      

        /// <summary>
        /// Binds the editors directly to the shared objects in BelteTixMain. Edits already pushed by
        /// bound editors land in the same instances the rest of the application reads, even if the
        /// dialog is later closed without saving.
        /// </summary>
        public ParameterEdit()
        {
            // InitializeComponent has to run first, because it creates the binding sources and
            // editors that every later line in the constructor uses.
            InitializeComponent();

            // A null PosCommissionRatio is replaced with 0 before binding, so its editor starts
            // from a number instead of an empty value. The change is made on the shared object, so
            // it stays even if nothing is saved.
            if (BelteTixMain.RenlatorParamater.PosCommissionRatio == null) BelteTixMain.RenlatorParamater.PosCommissionRatio = 0;

            parameterBindingSource.DataSource = BelteTixMain.RenlatorParamater;
            // Lookup editors take their choices from the application's shared currency, operator,
            // vehicle company and vehicle type lists. They show whatever those lists hold when the
            // dialog is built.
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            vehicleCompanyBindingSource.DataSource = BelteTixMain.VehicleCompanyList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;

            // Each caption is passed through kelimeKontrol with the form Name as context. Only
            // Description is rewritten, so item values stay the same and a stored selection still
            // matches after the captions change.
            for (int i = 0; i < radioGroup3.Properties.Items.Count; i++)
            {
                radioGroup3.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup3.Properties.Items[i].Description, false);
            }
            // Fixed lookup list built in code: four entries with RecId 0, 1, 2 and 3, each paired
            // with display text in Remark.
            List<ContractRemarkId> my_list = new List<ContractRemarkId>();
            my_list.Add(new ContractRemarkId() { RecId = 0, Remark = "Yuvarlamasın" });
            my_list.Add(new ContractRemarkId() { RecId = 1, Remark = "Üste Yuvarlasın" });
            my_list.Add(new ContractRemarkId() { RecId = 2, Remark = "Alta Yuvarlasın" });
            my_list.Add(new ContractRemarkId() { RecId = 3, Remark = "0,5 Alt/Üst yuvarlasın" });

            // A new list is assigned on every construction, so each dialog instance has its own
            // copy of these entries.
            RoundSource.DataSource = my_list;

            // Second fixed list: five entries numbered from 1 to 5, with no entry for 0.
            List<ContractRemarkId> my_list2 = new List<ContractRemarkId>();
            my_list2.Add(new ContractRemarkId() { RecId = 1, Remark = "Evet" });
            my_list2.Add(new ContractRemarkId() { RecId = 2, Remark = "hayır" });
            my_list2.Add(new ContractRemarkId() { RecId = 3, Remark = "Beklemede" });
            my_list2.Add(new ContractRemarkId() { RecId = 4, Remark = "Gönderildi" });
            my_list2.Add(new ContractRemarkId() { RecId = 5, Remark = "Gönderilmedi" });
            OpConfirmeSource.DataSource = my_list2;
        }

        /// <summary>
        /// Completion callback that Kaydet_ItemClick passes to UpdateParameterAsync. It hides the
        /// wait form shown during saving, then either reports the service message or marks the
        /// parameters unchanged and closes the dialog.
        /// </summary>
        void rClient_UpdateParameterCompleted(returnMessage e)
        {

            // Visibility is checked first, so CloseWaitForm is called only when a wait form is
            // actually showing.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }



            // On any result other than Success, the message is translated with kelimeKontrol and
            // the dialog stays open with the edited values. The State set in Kaydet stays Edited,
            // so the user can correct the values and save again.
            if (e.ErrorType != returnMessage.ResultType.Success)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message, false));
            }
            else
            {
                // Only the parameter object is reset to State.None here. AgencyErrorSettings keeps
                // the Edited state that Kaydet gave it.
                BelteTixMain.RenlatorParamater.State = State.None;
                Close();
            }


        }

        /// <summary>
        /// Key handler for the dialog. The two checks are independent, so Escape closes the dialog
        /// even when modifier keys are held.
        /// </summary>
        private void AuthorityEdit_KeyDown(object sender, KeyEventArgs e)
        {
           
            // Escape closes without committing or sending, the same as Vazgeç. Values already
            // written by bound editors stay in the shared objects.
            if (e.KeyCode == Keys.Escape)
                Close();

            // All four keys must be down together. The single & on bool operands evaluates every
            // operand but gives the same result as &&.
            if (e.KeyCode == Keys.F12 & e.Control & e.Shift & e.Alt)
            {
                pc_Hidden.Visible = true;
                ActiveControl = te_Hidden;
            }
        }

        private void AuthorityEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Save handler. Pending edits are committed first, then values taken from editor
        /// properties are written directly. The State changes and service calls happen only after
        /// the user confirms.
        /// </summary>
        private void Kaydet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // EndEdit pushes a value still being edited into the bound object. Without it, the
            // last change typed before clicking could be missing from what is sent.
            parameterBindingSource.EndEdit();
            errorSettingBindingSource.EndEdit();
            // Only indexes 0 and 1 are mapped. For example, index 1 sets TourCalcType to 1, while
            // an index of 2 or no selection keeps the previous value.
            if (comboBoxEdit1.SelectedIndex == 1)
                BelteTixMain.RenlatorParamater.TourCalcType = 1;
            if (comboBoxEdit1.SelectedIndex == 0)
                BelteTixMain.RenlatorParamater.TourCalcType = 0;

            // The box's binding already holds its value in the flag; a ticked box sets it again.
            if (checkEdit58.Checked)
            {
                BelteTixMain.RenlatorParamater.TSOnlyOperatorCustomers = true;

            }

            // Stores the position of the selected item. For example, choosing the third item
            // stores 2.
            BelteTixMain.RenlatorParamater.VirtualPosContactType = (byte)radioGroup2.SelectedIndex;
            // Every assignment above has already changed the shared parameter object. Answering No
            // keeps those values and skips only the State changes and the service calls.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                
                // State is set only after confirmation, so a declined save leaves both objects'
                // states as they were.
                BelteTixMain.RenlatorParamater.State = State.Edited;
                BelteTixMain.AgencyErrorSettings.State = State.Edited;
                
                // This call alone decides whether the dialog closes, through its callback. The
                // error-setting, photo-size and social-network calls that follow have results that
                // are not examined here.
                BelteTixMain.rClient.UpdateParameterAsync(BelteTixMain.RenlatorParamater, rClient_UpdateParameterCompleted);
                BelteTixMain.rClient.UpdateErrorSetting(BelteTixMain.AgencyErrorSettings);

                // Pending edits are committed before the loop. One update call is then made per
                // entry, changed or not, and an empty list produces no calls.
                photoSizeBindingSource.EndEdit();
                foreach (var r in PhotoSizeList)
                {

                    BelteTixMain.rClient.UpdatePhotoSize(r);

                }
                // Same pattern for social networks: commit pending edits, then make one
                // UpdateSocialNetwork call per entry in SocialNetworkList.
                socialNetworkBindingSource.EndEdit();
                foreach (var r in SocialNetworkList)
                {

                    BelteTixMain.rClient.UpdateSocialNetwork(r);

                }
                // The wait form is shown after the calls have been issued and is hidden again by
                // rClient_UpdateParameterCompleted. It is not shown a second time when one is
                // already up.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    
                    BelteTixMain.Splash.ShowWaitForm();

                }


            }
        }

        /// <summary>
        /// Closes without EndEdit, State changes or service calls. Bound values already pushed, and
        /// the PosCommissionRatio default set in the constructor, remain in the shared objects.
        /// </summary>
        private void Vazgeç_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        int Id = int.MinValue;
        
    }
}
