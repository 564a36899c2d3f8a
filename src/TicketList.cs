/*
 * Declares the state of TicketList, a partial DevExpress form class. The top fields hold working
 * data: the loaded tour dates and tickets, the current tour date, the ticket being edited and two
 * more Ticket references kept beside it, available charges, two integer row markers, an operation
 * mode and a public voucher string. All other fields are control references: grid controls with
 * their plain and banded views and columns, shared in-place editors, BindingSource objects for
 * grids and lookups, bar items, and layout items. Apart from the starting values in the
 * declarations, nothing here sets or reads any of these fields.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using BelteTix;
using BelteTix.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fields declared without an access modifier, from here to AvailableCharges, are private
        /// by default. This list starts null, so any read of it has to handle null until a list is
        /// assigned.
        /// </summary>
        List<TourDate> tourDateList;
        /// <summary>
        /// The explicit null gives the same value a reference field gets by default, so a null test
        /// is the only way to tell that no TourDate has been assigned yet.
        /// </summary>
        TourDate CurrentTourDate = null;
        /// <summary>
        /// Starts null like tourDateList; a read before assignment throws on member access.
        /// </summary>
        List<Ticket> ticketList;
        /// <summary>
        /// Holds one Ticket object reference, null at construction.
        /// </summary>
        Ticket editedTicket;
        /// <summary>
        /// Defaults to 0. In a DevExpress grid, 0 is also the handle of the first data row, so a
        /// zero here does not by itself show that no row was recorded.
        /// </summary>
        int lnFocusedRowHandle;
        /// <summary>
        /// Typed as Ticket, so it holds an entity object rather than an integer grid handle like
        /// lnFocusedRowHandle, despite its name; starts null.
        /// </summary>
        private Ticket newRow;
        /// <summary>
        /// Ticket must be a reference type for the null initializer to compile. Assigning one of
        /// these two fields from the other therefore copies only the reference, and both then point
        /// at the same object.
        /// </summary>
        private Ticket orjinalTicket = null;
        /// <summary>
        /// Separate from orjinalTicket, so the two can refer to two different Ticket objects at the
        /// same time; both start null.
        /// </summary>
        private Ticket oldorjinalTicket = null;
        /// <summary>
        /// A list of TourCharge items, null at construction; it is typed separately from the ticket
        /// list and holds no tickets.
        /// </summary>
        List<TourCharge> AvailableCharges;

        /// <summary>
        /// The explicit initializer fixes the starting state at islemTipi.Yok instead of relying on
        /// the enum's zero value, so the start state stays Yok even if the members of islemTipi are
        /// reordered.
        /// </summary>
        private islemTipi islem = islemTipi.Yok;
        /// <summary>
        /// Starts at -1 rather than int's default 0. In a DevExpress grid, 0 is the handle of the
        /// first data row and negative handles belong to group rows, so -1 never names a data row.
        /// </summary>
        private int eskiRow = -1;
        /// <summary>
        /// Public, so code outside the class can read or replace it; it is never null at
        /// construction because it starts as string.Empty.
        /// </summary>
        public string voucher = string.Empty;


        /// <summary>
        /// A GridControl shows its data through a main view object; the GridView and BandedGridView
        /// fields in this class are the view types such a control can use.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        
        /// <summary>
        /// The BarManager owns the bars and their items; bar3 is a bar it manages, and each
        /// BarButtonItem, BarEditItem, BarStaticItem and BarSubItem here belongs to a bar manager.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// The four BarDockControl fields are the top, bottom, left and right areas of the form
        /// where a DevExpress bar can dock.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;


        /// <summary>
        /// A RepositoryItemLookUpEdit is an editor definition, not a control. A grid column uses it
        /// as its ColumnEdit to build the editor for its cells, and one repository item can serve
        /// more than one column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// A BindingSource sits between a data list and bound controls and passes on position and
        /// list-change notifications. Controls bound to the same BindingSource share its single
        /// Position and Filter.
        /// </summary>
        private BindingSource tourDatesBindingSource;
        private BindingSource tourBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private BindingSource subRegionBindingSource;
        private BindingSource ticketBindingSource;
        private BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// A DevExpress DateEdit's EditValue can be null when the editor is cleared, so a range
        /// read from endDateEdit and beginDateEdit has to allow for a missing begin or end date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit endDateEdit;
        private DevExpress.XtraEditors.DateEdit beginDateEdit;
        private BindingSource guideBindingSource;
        private BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private BindingSource currencyBindingSource;
        private BindingSource ticketCommissionsBindingSource;

        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
    
        /// <summary>
        /// A BandedGridView groups its columns under GridBand objects. A BandedGridColumn is
        /// displayed only while its OwnerBand is a band of that view.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuide;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperator;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalesDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNetPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private BindingSource ticketCustomersBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        /// <summary>
        /// These six GridColumn objects only share a name prefix. The data field each shows comes
        /// from its FieldName property, not from the field name used here.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer11;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer12;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer13;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer14;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private BindingSource titleBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private BindingSource commissionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colGuidId;
        private DevExpress.XtraGrid.Columns.GridColumn colCommisionId;
        /// <summary>
        /// Suffixed names such as colRecId1 to colRecId5 are distinct column objects. A DevExpress
        /// column belongs to one view's Columns collection only, so each view that shows the same
        /// data field needs its own column.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        /// <summary>
        /// A RepositoryItemCalcEdit edits a numeric value and offers a calculator dropdown; its
        /// value is a decimal.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;

        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;

        /// <summary>
        /// A RepositoryItemGridLookUpEdit shows its dropdown rows through a GridView of its own,
        /// set as its View. It writes the ValueMember value into the cell and shows the
        /// DisplayMember text. The same pattern of a lookup editor followed by a GridView and
        /// GridColumn fields repeats below.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repHotelAll;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;

        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;

        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        /// <summary>
        /// A RepositoryItemDateEdit gives grid cells a calendar dropdown; a cell whose value is
        /// null shows as empty.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Three lookup editors, repositoryCode1 to repositoryCode3, are declared beside the
        /// numbered codeDefaultsBindingSource fields. Lookups that need separate filters or
        /// positions must each use their own BindingSource, because controls bound to the same one
        /// share both.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCode1;
        private BindingSource codeDefaultsBindingSource;
        private BindingSource codeCaptionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCode2;
        private BindingSource codeDefaultsBindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCode3;
        private BindingSource codeDefaultsBindingSource2;

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSerial;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// A further grid control; gridView4 and ticketChargesBindingSource are declared with it,
        /// and each must be linked before the grid shows rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl5;
        private BindingSource ticketChargesBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount1;

        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId3;
        private DevExpress.XtraGrid.Columns.GridColumn colServisId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private BindingSource serviceBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private BindingSource supplierBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colApproval;
        /// <summary>
        /// A RepositoryItemCheckEdit shows a check box in each cell; by default, checked maps to
        /// true and unchecked to false.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colZorunlu;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVoucher;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSuppliers;
        /// <summary>
        /// A RepositoryItemButtonEdit raises ButtonClick when one of its buttons is pressed.
        /// Pressing a button does not change the cell value by itself.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary>
        /// A RepositoryItemSearchLookUpEdit is a grid lookup whose dropdown adds a find panel, so
        /// the user can type to filter the rows before picking one.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPickUpTime;
        /// <summary>
        /// A RepositoryItemTimeEdit edits the time part of a DateTime value; the date part is kept
        /// as it was.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        /// <summary>
        /// A second banded view; it has its own bands and columns, separate from bandedGridView1.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTour;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalNetPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTour1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelAdult1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelChild1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelBaby1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        /// <summary>
        /// repHotel is a separate editor object from repHotelAll, so its DataSource, filter and
        /// settings are independent. Changing one does not affect columns that use the other.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repHotel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private BindingSource hotelBindingSource1;
        private BindingSource regionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock;
        /// <summary>
        /// Several check-edit repository items are declared. Each is its own object, so a column's
        /// check-box behaviour depends on which one is assigned to that column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFree;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollectAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscountPlus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierIdDay;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private BindingSource tourChargeBindingSource;
        /// <summary>
        /// A BarEditItem hosts an editor inside a bar. Its value is read and written through
        /// EditValue, and its look and behaviour come from the repository item assigned to its Edit
        /// property.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        /// <summary>
        /// A BarStaticItem shows text in a bar and is not a pressable command.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.Columns.GridColumn colChargeType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourPacketId;
        /// <summary>
        /// repTourPacket and repTourPacketAll are separate lookup editors, each with a
        /// BindingSource field of its own, so their lists can differ.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repTourPacket;
        private BindingSource tourPacketBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colPacket;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repTourPacketAll;
        private BindingSource tourPacketBindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colPacket1;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierId2;
        /// <summary>
        /// Another grid control, declared with gridView7 and ticketShopsBindingSource; like the
        /// others, it needs a main view and a data source before it shows rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private BindingSource ticketShopsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colApproval1;
        private DevExpress.XtraGrid.Columns.GridColumn colNeccessary;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId5;
        private DevExpress.XtraGrid.Columns.GridColumn colShopId;
        private DevExpress.XtraGrid.Columns.GridColumn colShopTime;
        private DevExpress.XtraGrid.Columns.GridColumn colTourShopId;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private BindingSource shopBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        /// <summary>
        /// operationTypeBindingSource and opTypeBindingSource are two distinct objects, so each
        /// keeps its own Position and Filter even when both point at similar data.
        /// </summary>
        private BindingSource operationTypeBindingSource;
        private BindingSource opTypeBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShops;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colShopType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemark1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        /// <summary>
        /// A BarSubItem is a drop-down menu in a bar. It holds links to bar items rather than the
        /// items themselves, so one item can appear in more than one menu.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        /// <summary>
        /// A BarAndDockingController supplies shared look-and-feel settings to the bar managers and
        /// dock managers that use it.
        /// </summary>
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        /// <summary>
        /// Another sub-menu like barSubItem1; which button items it shows depends on the links
        /// added to it.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItemGridSecim;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraGrid.Columns.GridColumn colShopDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        /// <summary>
        /// In a RepositoryItemRadioGroup, the edit value is the Value of the selected item. If no
        /// item's Value matches the edit value, no button is shown as selected.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        /// <summary>
        /// A standalone SearchLookUpEdit displays its dropdown through its own GridView, here
        /// gridView14. Its EditValue is null until a row is chosen or a value is assigned.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Like searchLookUpEdit4, this lookup and TourGroupsearchLookUpEdit and
        /// ToursearchLookUpEdit below each have their own dropdown GridView and columns.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private BindingSource formGroupBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colManuealTicket;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SearchLookUpEdit TourGroupsearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SearchLookUpEdit ToursearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMeetingPlaceId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private BindingSource meetingPlaceBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCancel;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckInDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckOutDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPackets;
        private DevExpress.XtraGrid.Columns.GridColumn colLock2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colManuelPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        /// <summary>
        /// A BindingSource like the others; it is capitalised differently from its neighbours, and
        /// code has to use the name exactly as written.
        /// </summary>
        private BindingSource BoardbindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        /// <summary>
        /// A LayoutControl places and sizes its child controls through LayoutControlItem objects in
        /// its root group, layoutControlGroup1. A control inside it is positioned by the layout,
        /// not by its own Location and Size.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Each SplitterItem lets the user drag the boundary between neighbouring layout items at
        /// run time.
        /// </summary>
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem5;
        private DevExpress.XtraLayout.SplitterItem splitterItem6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNoShowType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        /// <summary>
        /// A PopupContainerControl is not shown on the form surface. It is displayed as the
        /// dropdown of a PopupContainerEdit, together with the child controls placed inside it.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// A CalcEdit's Value property is a decimal, so amounts read from calcEdit8 and calcEdit4
        /// need no parsing from text.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit calcEdit8;
        private DevExpress.XtraEditors.CalcEdit calcEdit4;
        /// <summary>
        /// A CheckEdit reports a bool through Checked. An indeterminate state exists only when
        /// AllowGrayed is set, and in that state Checked is false while CheckState is
        /// Indeterminate.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit manuel;
        private DevExpress.XtraEditors.CheckEdit fiyat;
        private DevExpress.XtraEditors.CheckEdit komisyon;
        private DevExpress.XtraEditors.CheckEdit esnafchk;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        /// <summary>
        /// GridBand numbers follow no order in these declarations. Left-to-right band order comes
        /// from each band's position in its view's Bands collection, not from the number in its
        /// name.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTour2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        /// <summary>
        /// Another independent CheckEdit; its Checked state is not tied to manuel, fiyat, komisyon
        /// or esnafchk unless code links them.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit minusCommision;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        /// <summary>
        /// hotelBuyComp is also a BindingSource, even though its name lacks the suffix the other
        /// BindingSource fields carry.
        /// </summary>
        private BindingSource hotelBuyComp;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSlipNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colslipAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        /// <summary>
        /// A banded column declared next to repositoryItemCheckEdit8. A check-box editor on a
        /// column shows the bound value as a box rather than as text.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPending;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        /// <summary>
        /// Another standalone SearchLookUpEdit with its own dropdown view, gridView11. Its
        /// EditValue starts null like the other lookups.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// A further drop-down menu; barButtonItem1, barButtonItem14 and barButtonItem15 appear in
        /// a menu only through links added to it.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        /// <summary>
        /// The last banded columns; like every BandedGridColumn here, each shows only once it is
        /// assigned to a band of its view.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraPrice;
    }
}
