/*
 * Defines a DevExpress form with split panels, a bar manager, five grids, lookup and check
 * editors, and binding sources, plus public lists of Reservation and TextRezervasyon records. The
 * constructor builds the controls, detaches the focus and cell-change handlers of gridView1
 * through gridView4, and then points the hotel, board and adult-type binding sources at static
 * members of BelteTixMain. Those lookups therefore draw on data held outside the form rather than
 * on data loaded here.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TextIntegrationMatch : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// ORez and TextOrez are public and never assigned in the constructor, so they stay null
        /// until other code sets them; nothing here fills them.
        /// </summary>
        public List<Reservation> ORez;
        public List<TextRezervasyon> TextOrez;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl3;
        private SplitContainerControl splitContainerControl2;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridControl gridControl3;
        private GridView gridView3;
        private PanelControl panelControl1;
        private BarButtonItem barButtonItem1;
        private BindingSource reservationDetailBindingSource;
        private GridColumn colAccommodationType;
        private GridColumn colAdult;
        private GridColumn colBaby;
        private GridColumn colBoardId;
        private GridColumn colBuySaleDate;
        private GridColumn colCheckOutDate;
        private GridColumn colCheckinDate;
        private GridColumn colChild;
        private GridColumn colHotelId;
        private GridColumn colOrderNumber;
        private GridColumn colRecId;
        private GridColumn colReservationId;
        private GridColumn colRoomNumber;
        private GridColumn colRoomTypeId;
        private BindingSource reservationDetailCustomersBindingSource;
        private GridColumn colCustomer;
        private GridColumn colCustomer1;
        private GridColumn colCustomer2;
        private GridColumn colCustomer3;
        private GridColumn colCustomer4;
        private BindingSource reservationDetailBindingSource1;
        private BindingSource reservationDetailCustomersBindingSource1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BindingSource AdultSource;
        private BindingSource BoardSource;
        private BindingSource RoomSource;
        private BindingSource hotelBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private GridColumn gridColumn20;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn gridColumn1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private GridColumn gridColumn21;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private GridColumn colRecId1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private GridControl gridControl4;
        private GridView gridView4;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn22;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private GridColumn colSrcRegionId1;
        private GridColumn colSeperate;
        private GridColumn colReservation;
        private GridColumn colRemark;
        private GridColumn colCustomerId;
        private GridColumn colCustomerId1;
        private RepositoryItemProgressBar repositoryItemProgressBar1;
        private GridControl gridControl5;
        private GridView gridView5;
        private ProgressBarControl progressBarControl1;
        private ProgressBarControl progressBarControl2;
        private GridColumn colSalePacketRemark;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton7;
        private GridColumn colReservationType;
        private GridColumn gridColumn23;
        private SimpleButton simpleButton1;
        /// <summary>
        /// Aktarilmayanlar starts as an empty list rather than null, so callers can add to it or
        /// read its Count as soon as the form is constructed.
        /// </summary>
        public List<Reservation> Aktarilmayanlar = new List<Reservation>();
        /// <summary>
        /// Also starts as an empty list, but is private, so only code inside this class can fill
        /// it.
        /// </summary>
        List<ReservationDetail> OTextdetail = new List<ReservationDetail>();
        int FlightId = 0;
        /// <summary>
        /// Starts at int.MinValue rather than the default 0 that FlightId uses, so any code
        /// comparing i to 0 treats a freshly built form as different from zero.
        /// </summary>
        int i = int.MinValue;
        bool first=false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Binds the hotel, board and adult-type lookups to the shared lists held by BelteTixMain,
        /// after detaching the grid event handlers.
        /// </summary>
        public TextIntegrationMatch()
        {
            // This must run first, because the grid views and binding sources used below are null
            // until it creates them, and touching them earlier would throw a
            // NullReferenceException.
            InitializeComponent();

            // Removing a handler with -= does nothing if that handler was never attached, so these
            // lines cannot fail. Where a handler was attached, its focus or cell-change logic
            // stops firing, including while the binding sources below are assigned.
            gridView1.FocusedRowChanged -= this.gridView1_FocusedRowChanged;
            gridView1.CellValueChanged -= this.gridView1_CellValueChanged;
            gridView2.CellValueChanged -= this.gridView2_CellValueChanged;
            gridView3.CellValueChanged -= this.gridView3_CellValueChanged;
            gridView4.CellValueChanged -= this.gridView4_CellValueChanged;

            // Assigning a DataSource makes each lookup show whatever the BelteTixMain list holds
            // at that moment. If a list is null or empty here, the matching hotel, board or
            // adult-type lookup has no entries to offer.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            BoardSource.DataSource = BelteTixMain.BoardList;
            AdultSource.DataSource = BelteTixMain.AdultTypeList;
        }
    }
}
