/*
 * Edits one Operator record in a modal DevExpress form. The constructor fills the lookup and grid
 * sources from lists cached on BelteTixMain and from rClient calls, and wraps airport regions as
 * unchecked TransferRegionInfo rows. Show then either builds an empty Operator or loads one with
 * its logo, ticks its airports, binds it, sets up the three code editors and opens the dialog.
 * Bound edits mark the operator for Update through its PropertyChanged handler.
 * oClient_UpdateOperatorCompleted takes the save result, writes the logo in a separate call,
 * refreshes an open OperatorList and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using BelteTix.Data;

namespace BelteTix
{
	public partial class OperatorEdit : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Loads every lookup source before Show runs. Field initializers run before this body, so
		/// formName is already set when it is passed to yetki, and AirportInfo and oInfo already
		/// exist as empty lists.
		/// </summary>
		public OperatorEdit()
		{
			InitializeComponent();
			// The authority list is fetched for this form's name, so changing formName changes
			// which authority rows are offered.
			authorityBindingSource.DataSource = BelteTixMain.yetki(this.formName);
			countryBindingSource.DataSource = BelteTixMain.CountryList;
			MarketSource.DataSource = BelteTixMain.MarketList;
			bankBindingSource.DataSource = BelteTixMain.BankList;
			operatorPriceGroupBindingSource.DataSource = BelteTixMain.OperatorPriceGroupList;
			lookUpEdit5.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
			lookUpEdit9.Properties.DataSource = BelteTixMain.companyList;
			payDayTypeBindingSource.DataSource = BelteTixMain.PayDayTypeList;
			userBindingSource.DataSource = BelteTixMain.rClient.GetUserlist();
			// Only service types whose SType equals 1 go to the transfer lookup. A null SType
			// compares unequal and is left out.
			TransferSource.DataSource = BelteTixMain.rClient.GetServiceTypeList().Where(r => ((int?)(r.SType)) == 1).ToList();
			OpConfirmeSource.DataSource = BelteTixMain.Confirmation;
			oInfo = BelteTixMain.rClient.GetFlightInfo("");
			// Only regions whose AirPort equals 1 become rows. Each row starts with Check set to
			// false, and Show ticks the rows the loaded operator uses by matching their RecId.
			var list = BelteTixMain.regionList.Where(r => ((int?)(r.AirPort)) == 1).ToList();
			list.ForEach(r => AirportInfo.Add(new TransferRegionInfo() { Check = false, Code = r.RegionCode, Name = r.RegionName, RecId = r.RecId }));
			gridControl3.DataSource = AirportInfo;
			// RoundTrip 0 feeds the arrival source and RoundTrip 1 the departure source. A flight
			// with any other or null value appears in neither list.
			FlightArrSource.DataSource = oInfo.Where(r => ((int?)(r.RoundTrip)) == 0).ToList();
			FlightDepSource.DataSource = oInfo.Where(r => ((int?)(r.RoundTrip)) == 1).ToList();
		}
		#region Class Variables
		/// <summary>
		/// Used both as the key for the authority list and as the form name given to oTool when the
		/// code labels are renamed.
		/// </summary>
		string formName = "Operators";
		/// <summary>
		/// Holds the logo bytes currently shown. Show sets it from the stored logo, and the save
		/// callback compares it with oLogo.Logo to decide whether a logo write is needed.
		/// </summary>
		private byte[] picture;
		/// <summary>
		/// Records the mode passed to Show. Show itself branches on its parameter iIslem.
		/// </summary>
		private islemTipi islem;

		CodeCaptioner oTool = new CodeCaptioner();
		/// <summary>
		/// The record being edited. Show assigns it before any binding, and the save callback
		/// resets its State to None.
		/// </summary>
		Operator oOperator;
		/// <summary>
		/// The stored logo row. It can stay null after loading an operator without a logo, and the
		/// save callback creates one on demand.
		/// </summary>
		OperatorLogo oLogo;
		List<FlightInfo> oInfo = new List<FlightInfo>();
		/// <summary>
		/// Receives the loaded operator's service addresses in Show. The grid itself binds to
		/// oOperator.OperatorServiceAddresses directly.
		/// </summary>
		List<OperatorServiceAddress> ServiceAddress = new List<OperatorServiceAddress>();
		/// <summary>
		/// Backing rows for gridControl3. The Check flag on each row marks an airport linked to the
		/// operator.
		/// </summary>
		List<TransferRegionInfo> AirportInfo = new List<TransferRegionInfo>();
		#endregion

		#region Controls
		/// <summary>
		/// Designer-created editors and binding sources. InitializeComponent must create them
		/// before the constructor assigns their data sources.
		/// </summary>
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
		private System.Windows.Forms.BindingSource operatorBindingSource;
		private System.Windows.Forms.BindingSource codeCaptionBindingSource;
		private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
		private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
		private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
		private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
		private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
		private DevExpress.XtraEditors.TextEdit code3TextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit code2TextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit code1TextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
		private DevExpress.XtraGrid.Columns.GridColumn colCode2;
		private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
		private DevExpress.XtraGrid.Columns.GridColumn colCode1;
		private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
		private DevExpress.XtraGrid.Columns.GridColumn colRemark;
		private DevExpress.XtraGrid.Columns.GridColumn colCode;
		private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
		private System.Windows.Forms.BindingSource authorityBindingSource;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private System.Windows.Forms.BindingSource countryBindingSource;
		private DevExpress.XtraEditors.LookUpEdit countrySpinEdit;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private System.Windows.Forms.BindingSource MarketSource;
		private DevExpress.XtraEditors.CheckEdit checkEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private System.Windows.Forms.BindingSource operatorPriceGroupBindingSource;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.GridLookUpEdit crossHotelSpinEdit;
		private System.Windows.Forms.BindingSource partnerBindingSource;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
		private DevExpress.XtraGrid.Columns.GridColumn colname;
		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
		private System.Windows.Forms.BindingSource userBindingSource;
		private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
		private DevExpress.XtraGrid.Columns.GridColumn colUserCode;
		private DevExpress.XtraGrid.Columns.GridColumn colUserName;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.TextEdit textEdit3;
		private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit2;
		private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
		private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
		private DevExpress.XtraGrid.Columns.GridColumn colCode4;
		private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
		private DevExpress.XtraGrid.Columns.GridColumn colCode3;
		private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
		private System.Windows.Forms.BindingSource OpConfirmeSource;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit8;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
		private System.Windows.Forms.BindingSource TransferSource;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.TextEdit textEdit4;
		private DevExpress.XtraEditors.TextEdit textEdit6;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.TextEdit textEdit5;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.MemoEdit memoEdit2;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		/// <summary>
		/// Shows the operator's airport codes joined by commas. Show fills it from the checked
		/// AirportInfo rows.
		/// </summary>
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
		private System.Windows.Forms.BindingSource bindingSource2;
		private DevExpress.XtraGrid.GridControl gridControl3;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraEditors.PanelControl panelControl5;
		private DevExpress.XtraEditors.SimpleButton simpleButton18;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private System.Windows.Forms.BindingSource FlightDepSource;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
		private System.Windows.Forms.BindingSource FlightArrSource;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
		private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
		private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
		private DevExpress.XtraEditors.LabelControl labelControl23;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
		private System.Windows.Forms.BindingSource bankBindingSource;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
		private System.Windows.Forms.BindingSource operatorEmailsBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn colEmail;
		private DevExpress.XtraGrid.Columns.GridColumn colOperatorId;
		private DevExpress.XtraGrid.Columns.GridColumn colRecId;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraEditors.CheckEdit checkEdit2;
		private DevExpress.XtraEditors.CheckEdit checkEdit3;
		private DevExpress.XtraEditors.TextEdit textEdit7;
		private DevExpress.XtraEditors.LabelControl labelControl24;
		private DevExpress.XtraEditors.LabelControl labelControl34;
		private DevExpress.XtraEditors.TextEdit textEdit34;
		private DevExpress.XtraEditors.LabelControl labelControl30;
		private DevExpress.XtraEditors.TextEdit textEdit32;
		private DevExpress.XtraEditors.TextEdit textEdit14;
		private DevExpress.XtraEditors.LabelControl labelControl25;
		private DevExpress.XtraEditors.TextEdit textEdit8;
		private DevExpress.XtraEditors.LabelControl labelControl26;
		private DevExpress.XtraEditors.LabelControl labelControl29;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit4;
		private DevExpress.XtraEditors.CheckEdit checkEdit4;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl labelControl32;
		private DevExpress.XtraEditors.TextEdit textEdit11;
		private DevExpress.XtraEditors.LabelControl labelControl31;
		private DevExpress.XtraEditors.TextEdit textEdit10;
		private DevExpress.XtraEditors.LabelControl labelControl27;
		private DevExpress.XtraEditors.LabelControl labelControl28;
		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraEditors.TextEdit textEdit9;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private System.Windows.Forms.BindingSource ServiceAddresseSource;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
		private DevExpress.XtraGrid.Columns.GridColumn colName1;
		private DevExpress.XtraGrid.Columns.GridColumn colAddress;
		private DevExpress.XtraGrid.Columns.GridColumn colUserName1;
		private DevExpress.XtraGrid.Columns.GridColumn colPassword;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton6;
		private DevExpress.XtraEditors.LabelControl labelControl33;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit5;
		private DevExpress.XtraEditors.LabelControl labelControl36;
		private DevExpress.XtraEditors.LabelControl labelControl35;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit6;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit7;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit9;
		private DevExpress.XtraEditors.LabelControl labelControl37;
		private DevExpress.XtraEditors.LabelControl labelControl38;
		private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
		private System.Windows.Forms.BindingSource payDayTypeBindingSource;
		private DevExpress.XtraEditors.SpinEdit spinEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl39;
		private DevExpress.XtraEditors.LookUpEdit paymentDayLookup;
		private DevExpress.XtraEditors.LabelControl labelControl42;
		private DevExpress.XtraEditors.TextEdit textEdit15;
		private DevExpress.XtraEditors.LabelControl labelControl41;
		private DevExpress.XtraEditors.TextEdit textEdit13;
		private DevExpress.XtraEditors.LabelControl labelControl40;
		private DevExpress.XtraEditors.TextEdit textEdit12;
		private DevExpress.XtraEditors.SpinEdit spinEdit3;
		private DevExpress.XtraEditors.SpinEdit spinEdit2;
		private DevExpress.XtraEditors.LabelControl labelControl44;
		private DevExpress.XtraEditors.LabelControl labelControl43;
		private DevExpress.XtraEditors.LabelControl labelControl46;
		private DevExpress.XtraEditors.TextEdit textEdit16;
		private DevExpress.XtraEditors.LabelControl labelControl45;
		private DevExpress.XtraEditors.CheckEdit checkEdit5;
		#endregion

		/// <summary>
		/// Handles the result of an operator save. The wait form is closed first, so an error
		/// message never shows behind it. On error the form stays open with its state unchanged. On
		/// success the logo is written, the list form is refreshed and this form closes.
		/// </summary>
		private void oClient_UpdateOperatorCompleted(BelteTix.Framework.returnMessage e)
		{
			if (BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.CloseWaitForm();

			}
			if (e.ErrorType != BelteTix.Framework.ErrorType.None)
			{
				MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.Message, false));
			}
			else
			{
				// An operator loaded without a stored logo leaves oLogo null, so a fresh row is
				// made here before the comparison.
				if (oLogo == null)
				{
					oLogo = new OperatorLogo();
				}

				// Compares array references. The logo call runs whenever picture no longer refers
				// to the same array as oLogo.Logo.
				if (oLogo.Logo != this.picture)
				{
					// The id comes from the save result, so a newly inserted operator's logo is
					// tied to the id the server returned.
					oLogo.OperatorId = e.RecId;
					// The state follows the old and new bytes. Stored null with new bytes gives
					// Insert. Stored bytes with different new bytes give Update. Stored bytes with
					// picture null are overridden to Delete on the next line.
					oLogo.State = oLogo.Logo == null ? BelteTix.Data.State.Insert : BelteTix.Data.State.Update;
					if (this.picture == null && oLogo.Logo != null)
						oLogo.State = BelteTix.Data.State.Delete;
					oLogo.Logo = this.picture;
					var h2 = BelteTixMain.rClient.UpdateOperatorLogo(oLogo);
					// State is reset right after the call, whether or not it failed, so the same
					// logo row is not re-sent with a stale state.
					oLogo.State = BelteTix.Data.State.None;
					if (h2.ErrorType != BelteTix.Framework.ErrorType.None)
					{
						MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, h2.Message, false));
					}
				}
				// Only the first open OperatorList is reloaded. The break stops the search there.
				foreach (Form oForm in Application.OpenForms)
				{
					if (oForm.GetType() == typeof(OperatorList))
					{
						OperatorList op = (OperatorList)oForm;
						op.datayenile();
						break;
					}
				}
				// Clearing the state before Close means the operator no longer counts as changed
				// once the save is confirmed.
				oOperator.State = BelteTix.Data.State.None;
				this.Close();
			}
			
		}

		/// <summary>
		/// Prepares oOperator for the given mode, binds it and blocks in ShowDialog until the form
		/// closes. It must be called on a form built by the constructor, because it relies on
		/// AirportInfo already holding the airport rows.
		/// </summary>
		public void Show(islemTipi iIslem, int recId)
		{
			islem = iIslem;
			// A Yeni operation starts with empty airport and address lists and zero ids for
			// country, market and operator group, so the bound lookups begin with no match.
			if (islem == islemTipi.Yeni)
			{
				oOperator = new Operator();
				oLogo = new OperatorLogo();
				oOperator.OperatorAirPorts = new List<OperatorAirPort>();
				oOperator.OperatorServiceAddresses = new List<OperatorServiceAddress>();
				oOperator.CountryId = 0;
				oOperator.MarketId = 0;
				oOperator.OperatorGroupId = 0;

			}
			else
			{
				// Any other mode loads the existing operator and its logo by id. The logo call
				// uses the loaded record's RecId rather than the recId argument.
				oOperator = BelteTixMain.rClient.GetOperator(recId);
				oLogo = BelteTixMain.rClient.GetOperatorLogo(oOperator.RecId);
				ServiceAddress.AddRange(oOperator.OperatorServiceAddresses);
				if (oOperator.OperatorAirPorts.Any())
				{
					string sAirPort = string.Empty;
					// Each linked airport ticks every AirportInfo row with the same RecId and
					// appends its code. For rows with codes X and Y this builds "X,Y,", which the
					// trim below turns into "X,Y". A duplicated AirPortId would add its code
					// twice.
					foreach (var item in oOperator.OperatorAirPorts)
					{
						foreach (var item2 in AirportInfo)
						{
							if (item2.RecId == item.AirPortId)
							{
								item2.Check = true;
								sAirPort = sAirPort + item2.Code + ",";
							}
						}
					}
					popupContainerEdit1.Text = sAirPort.TrimEnd(',');
					// The Check values were changed on the list items directly, so the grid is
					// told to redraw them.
					gridControl3.RefreshDataSource();
				}

				if (oLogo != null)
				{
					// The stream stays open for the bitmap's lifetime, as GDI+ reads from it later.
					MemoryStream bytesM = new MemoryStream(oLogo.Logo);
					{
						// The loaded bytes are shown, and picture keeps the same array. The save
						// callback therefore skips the logo call unless picture is replaced.
						System.Drawing.Image img = new System.Drawing.Bitmap(bytesM);
						pictureEdit1.Image = img;

						this.picture = oLogo.Logo;
					}
				}
			}
			// Subscribing before binding means any later property change, including one made
			// through the bound editors, marks the operator for Update.
			oOperator.PropertyChanged += oOperator_PropertyChanged;
			operatorBindingSource.DataSource = oOperator;
			// The address grid edits the operator's own list, so added or removed rows travel with
			// oOperator.
			ServiceAddresseSource.DataSource = oOperator.OperatorServiceAddresses;
			// Izleme mode makes the controls read-only through readOnlyYap and disables
			// barButtonItem1.
			if (iIslem == islemTipi.Izleme)
			{
				this.readOnlyYap();
				barButtonItem1.Enabled = false;
			}
			
			// Each of the three code captions is looked up by code name within the "Operators"
			// table.
			CodeCaption oCode1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName=="Code1" && cl.TableName=="Operators").FirstOrDefault();
			CodeCaption oCode2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Operators").FirstOrDefault();
			CodeCaption oCode3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Operators").FirstOrDefault();
			// A caption that has default values gets a lookup editor fed from those defaults.
			// Otherwise the free-text editor stays. The other editor is hidden and unbound, so it
			// cannot also write into the same operator field. The same rule repeats for Code2 and
			// Code3.
			if (oCode1.CodeDefaults.Count > 0)
			{
				code1TextEdit.DataBindings.Clear();
				code1TextEdit.Visible = false;
				codeDefaultsBindingSource.DataSource = oCode1.CodeDefaults;
			}
			else
			{
				code1LookUpEdit.DataBindings.Clear();
				code1LookUpEdit.Visible = false;
			}
			if (oCode2.CodeDefaults.Count > 0)
			{
				code2TextEdit.DataBindings.Clear();
				code2TextEdit.Visible = false;
				codeDefaultsBindingSource1.DataSource = oCode2.CodeDefaults;
			}
			else
			{
				code2LookUpEdit.DataBindings.Clear();
				code2LookUpEdit.Visible = false;
			}
			if (oCode3.CodeDefaults.Count > 0)
			{
				code3TextEdit.DataBindings.Clear();
				code3TextEdit.Visible = false;
				codeDefaultsBindingSource2.DataSource = oCode3.CodeDefaults;
			}
			else
			{
				code3LookUpEdit.DataBindings.Clear();
				code3LookUpEdit.Visible = false;
			}
			// The three labels beside the code editors are renamed by oTool for this form's name,
			// so they show the configured captions.
			List<DevExpress.XtraEditors.LabelControl> Kelimeler = new List<DevExpress.XtraEditors.LabelControl>();
			Kelimeler.Add(this.labelControl3);
			Kelimeler.Add(this.labelControl4);
			Kelimeler.Add(this.labelControl5);
			oTool.UpdateLabel(Kelimeler, this.formName);
			// Modal call. Show returns only after the form closes, for example through the Close
			// in the save callback.
			this.ShowDialog();
		}

		/// <summary>
		/// Any property change flags the record for Update, whatever its earlier state. The save
		/// callback resets it to None.
		/// </summary>
		private void oOperator_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			oOperator.State = BelteTix.Data.State.Update;
		}
		
	}
}
