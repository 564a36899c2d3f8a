/*
 * Loads one room type of a contract from the service and shows its prices in a modal dialog. Show
 * copies the contract's dates and settings into fields, then binds the accommodation types to
 * gridView1 and the price periods to gridView2. The grid handlers read these fields: BeginDate and
 * EndDate bound and seed periods, islem, esc and stopInitNewRow steer when a period is sent to the
 * service, and oRoom and oRoom2 feed the two market popups. Show must run before the form is used,
 * because the grids get their data only there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// The prices of one room type of a contract: its accommodation types (pax mixes) in gridView1 and
    /// its price periods in gridView2. The contract card opens it through Show for the focused room
    /// type; its other pieces hold its handlers.
    /// </summary>
    public partial class ContractPrices : XtraForm
    {
        /// <summary>The form that opened the prices (the contract card); refreshed after a save.</summary>
        public object acanForm;
        /// <summary>
        /// Set by Show, then set again by the period focus handler to new, cancel or edit before
        /// each save.
        /// </summary>
        private islemTipi islem;
        private ContractRoomType oRoomType;
        /// <summary>The room type whose prices are shown; the same object as oRoomType.</summary>
        private ContractRoomType ORoomType { get => oRoomType; set => oRoomType = value; }
        private List<ContractRoomType> oContractRoomType = new List<ContractRoomType>();
        /// <summary>
        /// One entry per other room type of the contract, checked in popupContainerEdit1. Its close
        /// button needs at least one check.
        /// </summary>
        private List<ContractEdit.MarketSelection> oRoom = new List<ContractEdit.MarketSelection>();
        /// <summary>
        /// Built from the same room types as oRoom but as separate objects, so the two popups keep
        /// their own checks. popupContainerEdit2 closes with nothing checked.
        /// </summary>
        private List<ContractEdit.MarketSelection> oRoom2 = new List<ContractEdit.MarketSelection>();
        private AccommodationType EditAcc;
        private AccommodationType newAcc;
        /// <summary>
        /// Put back into AccommodationTypes when Escape is pressed on an existing accommodation row
        /// with errors.
        /// </summary>
        private AccommodationType orjAcc;
        private ContractPeriod EditPeriod;
        private ContractPeriod newperiod;
        /// <summary>
        /// Serialized copy of the period that last gained focus, put back by Escape on an edited
        /// row with errors.
        /// </summary>
        private ContractPeriod orjinalPrice;
        /// <summary>
        /// Set by Escape on a new row. The focus handler then clears it and skips sending that row
        /// to the service.
        /// </summary>
        private bool esc;
        /// <summary>
        /// True only while template periods are added, so InitNewRow leaves their dates alone.
        /// </summary>
        private bool stopInitNewRow;
        private int HotelId;
        private int ChildCalc;
        /// <summary>
        /// Contract stay range that every period must lie in. With no saved period yet, a new row
        /// spans exactly this range.
        /// </summary>
        private DateTime BeginDate;
        private DateTime EndDate;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton9;
        private SimpleButton simpleButton10;
        private SimpleButton simpleButton11;
        private SimpleButton kopyalaSimpleButton;
        private SimpleButton kopyalaSimpleButton2;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerEdit popupContainerEdit2;
        private LookUpEdit lookUpEdit1;
        private LookUpEdit lookUpEdit2;
        private SearchLookUpEdit roomTypeSearchLookUpEdit;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private TextEdit tutarEk;
        private TextEdit yuzdeEk;
        private CheckEdit tutarEkle;
        private CheckEdit yuzdeEkle;
        private SpinEdit maxYetSpinEdit;
        private SpinEdit maxCocSpinEdit;
        private SpinEdit maxPaxSpinEdit;
        private System.Windows.Forms.BindingSource contractRoomTypesBindingSource;
        private System.Windows.Forms.BindingSource accommodationTypesBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        private DevExpress.XtraGrid.Columns.GridColumn colChild1Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild1End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild2Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild2End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild3Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild3End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild4Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild4End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild5Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild5End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild6Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild6End;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colBasicRoomPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;

        public ContractPrices()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the room type roomTypeId of the contract (with its accommodation types and periods)
        /// and shows its prices modally.
        /// </summary>
        public void Show(islemTipi iIslem, int roomTypeId, Contract contract)
        {
            islem = iIslem;
            // If the service finds no room type, Show returns and the dialog is never shown.
            ORoomType = BelteTixMain.rClient.GetContractRoomTypeById(roomTypeId);
            if (ORoomType == null) return;
            // Empty lists take the place of null, so the later Max, FindIndex and OrderBy calls
            // work on a room type without rows.
            ORoomType.AccommodationTypes = ORoomType.AccommodationTypes ?? new List<AccommodationType>();
            ORoomType.ContractPeriods = ORoomType.ContractPeriods ?? new List<ContractPeriod>();
            // A contract without a hotel gives HotelId 0.
            HotelId = contract.HotelId.GetValueOrDefault();
            ChildCalc = contract.ChildCalc;
            // A missing start becomes today. A missing end equals the start, so the range is one
            // day, for example 5 May to 5 May.
            BeginDate = contract.StayDateBegin ?? DateTime.Today;
            EndDate = contract.StayDateEnd ?? BeginDate;
            oContractRoomType = BelteTixMain.rClient.GetContractRoomType(contract.RecId);
            // The room type being edited is left out, so the popups list only the contract's other
            // room types.
            foreach (ContractRoomType room in oContractRoomType.Where(r => r.RecId != ORoomType.RecId))
            {
                string code = Convert.ToString(room.HotelRoomTypeId);
                oRoom.Add(new ContractEdit.MarketSelection { RecId = room.RecId, Remark = code });
                oRoom2.Add(new ContractEdit.MarketSelection { RecId = room.RecId, Remark = code });
            }
            contractRoomTypesBindingSource.DataSource = ORoomType;
            // ToList gives the grid a separate sorted list, for example 2+0, 2+1, 3+0. Sorting it
            // leaves the order of ORoomType.AccommodationTypes unchanged.
            accommodationTypesBindingSource.DataSource = ORoomType.AccommodationTypes.OrderBy(r => r.Adult).ThenBy(r => r.Child).ToList();
            gridControl1.DataSource = accommodationTypesBindingSource;
            // The periods are bound to the room type's own list, so the handlers' RemoveAt and
            // RecId updates change the rows the grid shows.
            gridControl2.DataSource = ORoomType.ContractPeriods;
            // ShowDialog blocks, so Show returns only after the form closes.
            ShowDialog();
        }
    }
}
