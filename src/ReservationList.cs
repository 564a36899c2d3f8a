/*
 * Builds a reservation list form that shows reservations in grids and remembers each user's filter
 * choices. The constructor binds every lookup source, mostly to lists already held on
 * BelteTixMain, and fills the filter combos with coded options whose captions pass through
 * BelteTixMain.kelimeKontrol. RegistryControl seeds and restores the filters from HKCU, and
 * SaveRegistry writes them back. Dates travel through the registry as ToShortDateString text and
 * are read back with Convert.ToDateTime, so both ends use the current culture's date format.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Microsoft.Win32;
using BelteTix.Data;
using Sedna.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.Remoting.Lifetime;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// Helper whose UpdateGrid call is applied to gridView4 as the very last step of the
        /// constructor, after every binding source has its data.
        /// </summary>
        CodeCaptioner oTool = new CodeCaptioner();
        private List<TourPacket> PacketList = new List<TourPacket>();
        /// <summary>
        /// Holds three Gridler entries, one each for gridView1, gridView2 and gridView3. Each entry
        /// uses the same gridView4 as its bangGrid.
        /// </summary>
        List<Gridler> Gridlist = new List<Gridler>();
        /// <summary>
        /// Passed to BelteTixMain.yetki to load this form's authority rows. The grid layout call at
        /// the end of the constructor uses its own "Reservations" literal rather than this field.
        /// </summary>
        string formName = "Reservations";
        double SINPrice = 0.0;
        string SINRemark = "";
        bool PercentCalc = false;
        bool PercentCalcContract = false;
        double Percent = 0.0;
        bool PPCalc = false;
        double PP = 0.0;
        double PPPrice = 0.0;
        bool KBUsed = false;
        bool KBNotu = false;

        public ReservationList()
		{
			InitializeComponent();

            // A fresh Gridler is created before each pair is set. Reusing one instance would add
            // the same object three times, so every entry would end up pointing at gridView3.
            Gridler grd = new Gridler();
            grd.bangGrid = gridView4;
            grd.Grid = gridView1;
            Gridlist.Add(grd);
            grd = new Gridler();
            grd.Grid = gridView2;
            grd.bangGrid = gridView4;
            Gridlist.Add(grd);
            grd = new Gridler();
            grd.Grid = gridView3;
            grd.bangGrid = gridView4;
            Gridlist.Add(grd);

            // Authority is looked up by formName. Changing that string changes which permission
            // set the form receives.
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            Customer.DataSource = BelteTixMain.Customerlist;
            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList;
            RoomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            // This is the only source filled by a server call at construction time. The others are
            // assigned the lists BelteTixMain already holds, so they show whatever those lists
            // contain at this moment.
            UserListSource.DataSource = BelteTixMain.rClient.GetUserlist();
            MarketSource.DataSource = BelteTixMain.MarketList;
            GroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            SubregionSource.DataSource = BelteTixMain.SubregionList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            companyBindingSource.DataSource = BelteTixMain.companyList;
            HotelCatbindingSource.DataSource = BelteTixMain.HotelCategoryList;
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            FlightSource.DataSource = BelteTixMain.FlightList;
            HotelConfirmeSource.DataSource = BelteTixMain.Confirmation;

            // Each ContractRemarkId pairs a stored code (RecId) with a caption. Here -1, 1 and 0
            // give a three-way choice, with -1 as the "Tümü" entry.
            List<ContractRemarkId> hbcomp = new List<ContractRemarkId>();
            hbcomp.Add(new ContractRemarkId { RecId = -1, Remark = BelteTixMain.kelimeKontrol(Name, "Tümü") });
            hbcomp.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Comp olanlar") });
            hbcomp.Add(new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(Name, "Comp olmayanlar") });
            hotelBuyComp.DataSource = hbcomp;

            // Codes 1 to 4 are the same values used for the items of checkedComboBoxEdit1 below,
            // so the grid's reservation type lookup and the filter agree on meaning.
            List<ContractRemarkId> res = new List<ContractRemarkId>();
            res.Add(new ContractRemarkId { RecId = 1, Remark =BelteTixMain.kelimeKontrol(Name, "Yeni") });
            res.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "Değişiklik") });
            res.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "iptal") });
            res.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(Name, "Pasif") });
            ResTypeSource.DataSource = res;

            // Items 1 and 2 start checked. SaveRegistry falls back to the same "1,2" text when
            // this box is empty, so a cleared box returns to this default on the next restore.
            checkedComboBoxEdit1.Properties.Items.Add(1, BelteTixMain.kelimeKontrol(Name,"Yeni"), CheckState.Checked, true); //Yeni
            checkedComboBoxEdit1.Properties.Items.Add(2, BelteTixMain.kelimeKontrol(Name, "Değişiklik"), CheckState.Checked, true); //Değişiklik
            checkedComboBoxEdit1.Properties.Items.Add(3, BelteTixMain.kelimeKontrol(Name, "iptal")); //Iptal
            checkedComboBoxEdit1.Properties.Items.Add(4, BelteTixMain.kelimeKontrol(Name, "Pasif")); //Pasif

            // The hotel confirmation filter has six codes. The operator filter below stops at
            // five, so code 6 exists only on the hotel side.
            checkedComboBoxEdit3.Properties.Items.Add(1, BelteTixMain.kelimeKontrol(Name, "Evet")); //Hotel Confirme
            checkedComboBoxEdit3.Properties.Items.Add(2, BelteTixMain.kelimeKontrol(Name, "Hayır"));
            checkedComboBoxEdit3.Properties.Items.Add(3, BelteTixMain.kelimeKontrol(Name, "Beklemede"));
            checkedComboBoxEdit3.Properties.Items.Add(4, BelteTixMain.kelimeKontrol(Name, "Gönderildi"));
            checkedComboBoxEdit3.Properties.Items.Add(5, BelteTixMain.kelimeKontrol(Name, "Gönderilmedi"));
            checkedComboBoxEdit3.Properties.Items.Add(6, BelteTixMain.kelimeKontrol(Name, "Hesaplatılacak"));

            checkedComboBoxEdit4.Properties.Items.Add(1, BelteTixMain.kelimeKontrol(Name, "Evet")); //Operator Confirme
            checkedComboBoxEdit4.Properties.Items.Add(2, BelteTixMain.kelimeKontrol(Name, "Hayır"));
            checkedComboBoxEdit4.Properties.Items.Add(3, BelteTixMain.kelimeKontrol(Name, "Beklemede"));
            checkedComboBoxEdit4.Properties.Items.Add(4, BelteTixMain.kelimeKontrol(Name, "Gönderildi"));
            checkedComboBoxEdit4.Properties.Items.Add(5, BelteTixMain.kelimeKontrol(Name, "Gönderilmedi"));

            // Starts with 1 and 2 checked, like checkedComboBoxEdit1. This combo has no registry
            // name, so its choice is not persisted.
            checkedComboBoxEdit2.Properties.Items.Add(1, BelteTixMain.kelimeKontrol(Name, "Yeni"), CheckState.Checked, true); //Şirket Res Type
            checkedComboBoxEdit2.Properties.Items.Add(2, BelteTixMain.kelimeKontrol(Name, "Değişiklik"), CheckState.Checked, true);
            checkedComboBoxEdit2.Properties.Items.Add(3, BelteTixMain.kelimeKontrol(Name, "iptal"));

            List<ContractRemarkId> kontList = new List<ContractRemarkId>();
            kontList.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Normal") });
            kontList.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "Garanti") });
            kontList.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "Sor-Sat") });
            KontenjanSource.DataSource = kontList;

            // Plain combos keep only captions, so a choice is identified by its position.
            // SelectedIndex 0 selects the "Tümü" caption.
            directbuycomboBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(Name, "Tümü"));
            directbuycomboBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(Name, "Direk Otel Olanlar"));
            directbuycomboBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(Name, "Direk Otel Olmayanlar"));
            directbuycomboBox.SelectedIndex = 0;
            directsalecomboBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(Name, "Tümü"));
            directsalecomboBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(Name, "Direk Otel Olanlar"));
            directsalecomboBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(Name, "Direk Otel Olmayanlar"));
            directsalecomboBox.SelectedIndex = 0;

            // One list instance feeds both searchLookUpEdit16 and searchLookUpEdit7, and both
            // start at -1, the "Tümü" entry. searchLookUpEdit13 and searchLookUpEdit14 are also
            // set to -1, but their data sources are not assigned here.
            List<ContractRemarkId> freelist = new List<ContractRemarkId>();
            freelist.Add(new ContractRemarkId { RecId = -1, Remark = BelteTixMain.kelimeKontrol(Name, "Tümü") });
            freelist.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Free olanlar") });
            freelist.Add(new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(Name, "Free olmayanlar") });
            searchLookUpEdit16.Properties.DataSource = freelist;
            searchLookUpEdit7.Properties.DataSource = freelist;
            searchLookUpEdit16.EditValue = -1;
            searchLookUpEdit7.EditValue = -1;
            searchLookUpEdit13.EditValue = -1;
            searchLookUpEdit14.EditValue = -1;

            oExchangeRate = new List<ExchangeRate>();

            int OpBankId = BelteTixMain.BankList.Select(r => r.RecId).FirstOrDefault();

            // From here on the field refers to BelteTixMain.ExchangeRateList itself. Adding to or
            // removing from either one affects both.
            oExchangeRate = BelteTixMain.ExchangeRateList;

            // These status captions are literals and are not passed through kelimeKontrol, unlike
            // the other option lists.
            List<ContractRemarkId> ReslistSt = new List<ContractRemarkId>();
            ReslistSt.Add(new ContractRemarkId { RecId = 1, Remark = "O.K" });
            ReslistSt.Add(new ContractRemarkId { RecId = 2, Remark = "No Show" });
            ReslistSt.Add(new ContractRemarkId { RecId = 3, Remark = "Go Show" });
            ReslistSt.Add(new ContractRemarkId { RecId = 4, Remark = "Opsiyon" });
            ReslistSt.Add(new ContractRemarkId { RecId = 5, Remark = "Cancel Request" });
            ResStSource.DataSource = ReslistSt;
            
            

            // Runs after all data sources are set, so the grid layout is applied to a view whose
            // lookups are already bound.
            oTool.UpdateGrid(gridView4, "Reservations", "");
		}
		/// <summary>
		/// Makes sure the per-user key HKCU\Software\BelteTix\Reservation exists and gives any
		/// missing value name an empty string. It then copies each non-empty stored value back into
		/// its filter control. Run it before SaveRegistry, because SaveRegistry opens the key
		/// without creating it.
		/// </summary>
		public void RegistryControl()
		{
			// OpenSubKey returns null when the key does not exist. CreateSubKey then builds the
			// whole nested path in one call.
			if (Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true) == null)
			{
				Registry.CurrentUser.CreateSubKey("Software\\BelteTix\\Reservation");
			}
			// The names are read once before the loop. Values written inside the loop are not
			// added to this array, so a name seeded in this run is not read back in the same run.
			string[] valueNames = Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation").GetValueNames();
			// Every one of these 29 names is seeded when missing. Only 26 have a restore branch
			// below: HOperator, HMarket and HSpecialPrice are seeded but never read back here.
			string[] array = new string[29]
			{
				"HCheckinDateBgn",
				"HCheckinDateEnd",
				"HCheckOutDateBgn",
				"HCheckOutDateEnd",
				"HStayDateBgn",
				"HStayDateEnd",
				"HRecordDateBgn",
				"HRecordDateEnd",
				"HHotel",
				"HOperator",
				"HReservationType",
				"HVoucher",
				"HMarket",
				"HPackets",
				"HRecordSource",
				"HOperatorGroup",
				"HBuySaleDateBgn",
				"HBuySaleDateEnd",
				"HSaleDateBgn",
				"HSaleDateEnd",
				"HRecordUser",
				"HSpecialPrice",
				"HRoomType",
				"HBoard",
				"HRegion",
				"HSubRegion",
				"HMainRegion",
				"HHotelConfirme",
				"HOperatorConfirme"
			};
			foreach (string item in array)
			{
				// A missing name is written as an empty string, and the loop moves on. On a first
				// run every control therefore keeps its constructor default, for example items 1
				// and 2 stay checked in checkedComboBoxEdit1.
				if (!valueNames.Contains(item))
				{
					Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue(item, "");
					continue;
				}
				// GetValue returns an object, so ToString and Trim turn it into text. An empty or
				// blank stored value fails every IsNullOrEmpty check, and that control is left
				// untouched.
				string text = Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation").GetValue(item).ToString()
					.Trim();
				// The text is parsed with Convert.ToDateTime under the current culture. It parses
				// only if it was written in the same culture's short date format.
				if (!string.IsNullOrEmpty(text) && item == "HCheckinDateBgn")
				{
					dtHotelChckinBgn.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HCheckinDateEnd")
				{
					dtHotelChckinEnd.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HStayDateBgn")
				{
					dateEdit10.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HStayDateEnd")
				{
					dateEdit9.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HRecordDateBgn")
				{
					dtHotelRcrBegin.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HRecordDateEnd")
				{
					dtHotelRcrdEnd.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HCheckOutDateBgn")
				{
					dtHotelChckOutBgn.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HCheckOutDateEnd")
				{
					dtHotelChckOutEnd.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HHotel")
				{
					// Lookup values are stored as the text of their EditValue. For example, "42"
					// is converted back to the int 42 before it is assigned.
					searchLookUpEdit1.EditValue = Convert.ToInt32(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HReservationType")
				{
					// Checked combos receive the comma-separated text exactly as SaveRegistry
					// wrote it. For example, "1,3" restores items 1 and 3 as checked.
					checkedComboBoxEdit1.EditValue = text;
				}
				if (!string.IsNullOrEmpty(text) && item == "HVoucher")
				{
					// The voucher filter is free text, so it is restored into Text without
					// conversion.
					VouchertextEdit1.Text = text;
				}
				if (!string.IsNullOrEmpty(text) && item == "HPackets")
				{
					checkedComboBoxEdit5.EditValue = text;
				}
				if (!string.IsNullOrEmpty(text) && item == "HRecordSource")
				{
					checkedComboBoxEdit6.EditValue = text;
				}
				if (!string.IsNullOrEmpty(text) && item == "HOperatorGroup")
				{
					OpGroupCheckedCombo.EditValue = text;
				}
				if (!string.IsNullOrEmpty(text) && item == "HBuySaleDateBgn")
				{
					dateEdit2.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HBuySaleDateEnd")
				{
					dateEdit1.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HSaleDateBgn")
				{
					dateEdit4.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HSaleDateEnd")
				{
					dateEdit3.EditValue = Convert.ToDateTime(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HBoard")
				{
					searchLookUpEdit2.EditValue = Convert.ToInt32(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HRoomType")
				{
					searchLookUpEdit3.EditValue = Convert.ToInt32(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HRecordUser")
				{
					// The record user is restored into Text, not EditValue, while SaveRegistry
					// stores this control's EditValue.
					searchLookUpEdit6.Text = text;
				}
				if (!string.IsNullOrEmpty(text) && item == "HSubRegion")
				{
					searchLookUpEdit9.EditValue = Convert.ToInt32(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HRegion")
				{
					searchLookUpEdit10.EditValue = Convert.ToInt32(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HMainRegion")
				{
					searchLookUpEdit11.EditValue = Convert.ToInt32(text);
				}
				if (!string.IsNullOrEmpty(text) && item == "HHotelConfirme")
				{
					// Like checkedComboBoxEdit1, the confirmation filters take their stored
					// comma-separated code list directly.
					checkedComboBoxEdit3.EditValue = text;
				}
				if (!string.IsNullOrEmpty(text) && item == "HOperatorConfirme")
				{
					checkedComboBoxEdit4.EditValue = text;
				}
			}
		}

		/// <summary>
		/// Writes each persisted filter to the same key that RegistryControl reads. Each SetValue
		/// reopens the key for writing, so every value name in the registry is overwritten on each
		/// save.
		/// </summary>
		private void SaveRegistry()
		{
			// The cast assumes a non-null EditValue holds a DateTime. A null date is stored as an
			// empty string, which RegistryControl later skips, so that control keeps its default.
			if (dtHotelChckinBgn.EditValue != null)
			{ Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckinDateBgn", ((DateTime)dtHotelChckinBgn.EditValue).ToShortDateString()); }
			else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckinDateBgn", "");}

            if (dtHotelChckinEnd.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckinDateEnd", ((DateTime)dtHotelChckinEnd.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckinDateEnd", "");}

            if (dtHotelChckOutBgn.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckOutDateBgn", ((DateTime)dtHotelChckOutBgn.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckOutDateBgn", "");}

            if (dtHotelChckOutEnd.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckOutDateEnd", ((DateTime)dtHotelChckOutEnd.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HCheckOutDateEnd", "");}

            if (dateEdit10.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HStayDateBgn", ((DateTime)dateEdit10.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HStayDateBgn", "");}

            if (dateEdit9.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HStayDateEnd", ((DateTime)dateEdit9.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HStayDateEnd", "");}

            if (dtHotelRcrBegin.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRecordDateBgn", ((DateTime)dtHotelRcrBegin.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRecordDateBgn", "");}

            if (dtHotelRcrdEnd.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRecordDateEnd", ((DateTime)dtHotelRcrdEnd.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRecordDateEnd", "");}

            // The ?? operator turns a null EditValue into an empty string. That empty string is
            // what tells RegistryControl to skip the control on the next restore.
            Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HHotel", (searchLookUpEdit1.EditValue ?? "").ToString());
			// An empty selection is saved as "1,2", not as an empty string. The next restore
			// therefore checks items 1 and 2 again, matching the constructor's default.
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HReservationType", (checkedComboBoxEdit1.EditValue ?? "1,2").ToString());
			// The text is written as typed. A blank box is stored as an empty string and is
			// skipped on the next restore.
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HVoucher", VouchertextEdit1.Text);
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HPackets", (checkedComboBoxEdit5.EditValue ?? "").ToString());
			// A null EditValue falls back to "0,1,2" rather than an empty string, so the next
			// restore puts those three codes back in checkedComboBoxEdit6.
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRecordSource", (checkedComboBoxEdit6.EditValue ?? "0,1,2").ToString());
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HOperatorGroup", (OpGroupCheckedCombo.EditValue ?? "").ToString());

            // The sale date ranges follow the same rule as the stay and record dates: short date
            // text, or an empty string when null.
            if (dateEdit2.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HBuySaleDateBgn", ((DateTime)dateEdit2.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HBuySaleDateBgn", "");}

            if (dateEdit1.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HBuySaleDateEnd", ((DateTime)dateEdit1.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HBuySaleDateEnd", "");}

            if (dateEdit4.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HSaleDateBgn", ((DateTime)dateEdit4.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HSaleDateBgn", "");}

            if (dateEdit3.EditValue != null)
            { Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HSaleDateEnd", ((DateTime)dateEdit3.EditValue).ToShortDateString()); }
            else
			{Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HSaleDateEnd", "");}

            Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HBoard", (searchLookUpEdit2.EditValue ?? "").ToString());
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRoomType", (searchLookUpEdit3.EditValue ?? "").ToString());
			// The record user is saved from EditValue, while RegistryControl puts the stored text
			// into the control's Text.
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRecordUser", (searchLookUpEdit6.EditValue ?? "").ToString());
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HSubRegion", (searchLookUpEdit9.EditValue ?? "").ToString());
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HRegion", (searchLookUpEdit10.EditValue ?? "").ToString());
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HMainRegion", (searchLookUpEdit11.EditValue ?? "").ToString());
			// Null confirmation selections are stored as empty strings, so no codes are restored
			// and the combos keep whatever the constructor left in them.
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HHotelConfirme", (checkedComboBoxEdit3.EditValue ?? "").ToString());
			Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Reservation", writable: true).SetValue("HOperatorConfirme", (checkedComboBoxEdit4.EditValue ?? "").ToString());
		}

        public BelteTix.Data.FlightTicket ticket = new BelteTix.Data.FlightTicket();

        private List<PacketTypeInfo> oPacketTypeList = new List<PacketTypeInfo>();
        /// <summary>
        /// The constructor replaces this empty list with BelteTixMain.ExchangeRateList.
        /// </summary>
        private List<ExchangeRate> oExchangeRate = new List<ExchangeRate>(); 


        public List<BelteTix.Data.CustomerInfo> oReservationCustomerList = new List<BelteTix.Data.CustomerInfo>();
        public List<BelteTix.Data.ReservationDetailInfo> oReservationDetailList = new List<BelteTix.Data.ReservationDetailInfo>();
        public List<BelteTix.Data.ReservationInfo> oReservationList = new List<BelteTix.Data.ReservationInfo>();
        private List<BelteTix.Data.CustomerInfo> CustomerInfoDetail = new List<BelteTix.Data.CustomerInfo>();
        private int ActionType = 0;
        private List<BelteTix.Data.ReservationDetailInfo> CalculatedReservation = new List<BelteTix.Data.ReservationDetailInfo>();
        private List<BelteTix.Data.ReservationDetailInfo> SelectedReservation = new List<BelteTix.Data.ReservationDetailInfo>();
        private List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();
        private List<BelteTix.Data.InvoiceCalcControl> invoiceList = new List<BelteTix.Data.InvoiceCalcControl>();
        private int category = 36;
        private System.ComponentModel.IContainer components = null;
	}
}
