/*
 * Holds the state and the DevExpress control fields of ReservationDetailEdit, an XtraForm whose
 * data fields are a BelteTix.Data.ReservationDetail, a BelteTix.Data.Reservation and a few dates,
 * ids and flags. The class declares only fields. Each one starts at its language default (null
 * references, zero ints, DateTime.MinValue dates), except the two currency ids, which are
 * initialized to 4 and 5. Any code that reads a control or an entity field must therefore run
 * after that field has been assigned, or it gets null. Because the class is partial, these private
 * fields are shared by every declaration of ReservationDetailEdit, so renaming or removing one
 * affects the whole class. The controls fall into a few groups: scalar editors, lookup editors
 * with grid popups, grids with banded views and in-cell repository editors, BindingSource objects
 * that supply data, and bar, tab and layout containers that arrange everything.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationDetailEdit : DevExpress.XtraEditors.XtraForm
    {

        #region + Degiskenler

        /// <summary>
        /// Starts at the default value of islemTipi until something assigns it, so code that
        /// branches on it sees that default value first.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Written with the full namespace so the name stays tied to BelteTix.Data, even though
        /// BelteTix.WebApiClient.Models is also imported at the top of the file.
        /// </summary>
        private BelteTix.Data.ReservationDetail oReservationDetail;
        /// <summary>
        /// Typed as object, so any instance can be stored here. Code that needs members of the
        /// stored instance must cast it first, and the cast fails at run time if the stored type
        /// differs.
        /// </summary>
        private object acanForm;
        /// <summary>
        /// Qualified with the full namespace like oReservationDetail, so it binds to the
        /// BelteTix.Data type. It is null until assigned, so dereferencing it before then throws a
        /// NullReferenceException.
        /// </summary>
        private BelteTix.Data.Reservation oRes;
        /// <summary>
        /// dtRez1 and dtRez2 have no access modifier, so C# makes them private. As DateTime structs
        /// they can never be null: until assigned each holds DateTime.MinValue, and any comparison
        /// or day difference computed before assignment uses that value.
        /// </summary>
        DateTime dtRez1;
        DateTime dtRez2;
        /// <summary>
        /// A plain int field, so it reads 0 until assigned. A check on it cannot tell an unset
        /// field from an id that really is 0.
        /// </summary>
        int OperatorID;
        /// <summary>
        /// A second ReservationDetail reference, separate from oReservationDetail. Assigning one
        /// field never changes the other field's reference, but if both are given the same
        /// instance, an edit through either one is visible through both.
        /// </summary>
        BelteTix.Data.ReservationDetail orjDetail;

        /// <summary>
        /// Instance field with an initializer, so it is set to 4 before any constructor body runs.
        /// It is neither const nor readonly, so code in the class can still reassign it per form
        /// instance.
        /// </summary>
        int specialBuyCurrencyId = 4;
        /// <summary>
        /// Initialized to 5 before any constructor body runs, in the same way as
        /// specialBuyCurrencyId. The two ids are separate fields, so changing one never changes the
        /// other.
        /// </summary>
        int specialSaleCurrencyId = 5;

        #endregion


        #region + FormEvents

        /// <summary>
        /// Ribbon BackstageView items: tab items that switch content panes, separators that only
        /// draw dividers, and button items that raise a click without opening a pane.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        /// <summary>
        /// GroupControl is a captioned container. Controls placed inside it move, hide and disable
        /// together with it, so toggling a group affects every editor in that group.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem4;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem5;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl grpMain;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// The four BarDockControl fields cover the left, right, bottom and top form edges. A
        /// DevExpress BarManager docks its bars into these controls, so removing one leaves bars
        /// docked on that edge with nowhere to go.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        /// <summary>
        /// A WinForms BindingSource sits between a data object or list and the controls bound to
        /// it. Replacing its DataSource, or changing Position, updates every bound editor at once,
        /// and edits flow back to the current item.
        /// </summary>
        private System.Windows.Forms.BindingSource HotelRoomTypeSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        /// <summary>
        /// BarManager owns the bars, bar items and popup menus that use it. Its items are created
        /// and tracked through it rather than placed directly on the form.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// A Bar is a toolbar or menu strip hosted by a BarManager. Its visible buttons are links
        /// to bar items, so a single item can appear in more than one bar.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// BarButtonItem raises ItemClick when any of its links is clicked. Handlers therefore run
        /// the same way whether the click comes from a toolbar or a popup menu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// SearchLookUpEdit shows its rows in a GridView popup with a search box. Its EditValue
        /// comes from the configured value member and is typed as object, so readers must cast or
        /// convert it.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit hotelSearchLookUpEdit;
        /// <summary>
        /// A GridView used as a lookup popup lists rows through GridColumn objects. Each column
        /// shows the data field named in its FieldName, and an empty or misspelled FieldName leaves
        /// that column blank instead of throwing.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        /// <summary>
        /// DateEdit editors store a date in EditValue as object. Code that compares or subtracts
        /// the two dates must convert each value first and handle the case where the editor is
        /// empty.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtStyEnd;
        private DevExpress.XtraEditors.DateEdit dtStyBeg;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// TextEdit holds free text in EditValue and Text. Nothing in its type limits the input to
        /// a fixed code list, unlike the GridLookUpEdit fields declared after it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        /// <summary>
        /// GridLookUpEdit restricts the choice to rows of its popup GridView. Selecting a row sets
        /// EditValue from the value member, while the text shown comes from the display member.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        /// <summary>
        /// LookUpEdit uses a simpler list popup instead of a GridView. Like the grid lookups, its
        /// EditValue is the chosen row's value member and comes back as object.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.BindingSource adultTypeBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        /// <summary>
        /// SpinEdit.Value is a decimal. Storing it in an int field needs an explicit conversion,
        /// and fractional input is truncated or rounded depending on the conversion used.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spbaby;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit spChild;
        private DevExpress.XtraEditors.SpinEdit spAdult;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// A board choice made through a SearchLookUpEdit. The popup's search box filters rows
        /// client-side, and only the selected row's value member is stored in EditValue.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit srcBoard;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// A room count held as a decimal SpinEdit value. Any minimum or maximum comes from its
        /// Properties settings, not from this declaration.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spRoom;
        private System.Windows.Forms.BindingSource ReservationBindingSource;
        /// <summary>
        /// GridControl hosts one or more views, and the active MainView decides how rows are drawn.
        /// Its data comes from DataSource, often a BindingSource, so changes to the list show up in
        /// the grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdCustomer;
        /// <summary>
        /// Repository items are in-place editors shared by every grid cell whose column uses them.
        /// Changing a property on one repository item therefore changes all those cells together.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// Room selection through a GridLookUpEdit. If the bound list is replaced while an
        /// EditValue is set and that value is missing from the new list, the editor can no longer
        /// show matching display text.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit lkpRoom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.BindingSource PacketSource;
        private System.Windows.Forms.BindingSource KontenjanSource;
        /// <summary>
        /// BandedGridView groups columns under GridBand headers. A BandedGridColumn is shown only
        /// when it belongs to a band, so moving a column between bands changes which header it sits
        /// under.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn149;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn150;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn151;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn152;
        /// <summary>
        /// A banded column, like the others in this view, takes its values from its FieldName on
        /// each row of the bound data. Its cell editor is either the default for that data type or
        /// a repository item assigned to it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colcheck;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        /// <summary>
        /// A captioned group container. Disabling or hiding it also disables or hides every child
        /// editor together.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpRezType;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit8;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        /// <summary>
        /// Separate BindingSource objects each keep their own current position. Two lookups fed
        /// from the same list through different sources can therefore show different selections
        /// without affecting each other.
        /// </summary>
        private System.Windows.Forms.BindingSource BaskiSource;
        private System.Windows.Forms.BindingSource FaturaAlisSource;
        private System.Windows.Forms.BindingSource FaturaSatisSource;
        private System.Windows.Forms.BindingSource OpConfirmeSource;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit11;
        private System.Windows.Forms.BindingSource ContractBuySource;
        private System.Windows.Forms.BindingSource ContractSaleSource;
        private System.Windows.Forms.BindingSource ResTypeSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg2ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg3ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTransfer;
        private System.Windows.Forms.BindingSource FlightDepSource;
        private System.Windows.Forms.BindingSource RegionSource;
        private System.Windows.Forms.BindingSource FlightArrSource;
        /// <summary>
        /// RepositoryItemSearchLookUpEdit gives grid cells the same searchable popup as
        /// SearchLookUpEdit. Each one has its own popup GridView and columns, so cell popups can
        /// show different fields.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc4ID;
        /// <summary>
        /// RepositoryItemDateEdit edits dates inside grid cells. It shares its settings, such as
        /// format and mask, with every cell that uses it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// A LookUpEdit field, so it uses a simple list popup. The item stored in EditValue is the
        /// value member of the chosen row, not the row object itself.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit mRoom;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgFrom;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.DateEdit dtSaleDate;
        private DevExpress.XtraEditors.DateEdit dtBuySaleDate;
        private System.Windows.Forms.BindingSource ContractSaleSource2;
        private System.Windows.Forms.BindingSource ContractBuySource2;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private System.Windows.Forms.BindingSource TransferTypeSource;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc5ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg5ID;
        private System.Windows.Forms.BindingSource ServiceSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark8;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit14;
        /// <summary>
        /// XtraTabControl shows one XtraTabPage at a time. Controls on hidden pages still exist and
        /// keep their values, so code can read them even when their page is not selected.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.DateEdit dateEdit6;
        private DevExpress.XtraEditors.DateEdit dateEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit15;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        /// <summary>
        /// Here the sale board editor is a GridLookUpEdit while srcBuyBoard is a SearchLookUpEdit.
        /// The two popups therefore behave differently: only the buy side offers the search panel.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit srcSaleBoard;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraEditors.GridLookUpEdit lkpBuyRoom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.SearchLookUpEdit srcBuyBoard;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        /// <summary>
        /// Check-in and check-out DateEdit pairs for the sale and buy sides. Each editor keeps its
        /// own EditValue, so changing one side never moves the other unless code copies the value
        /// across.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtSaleCheckOutDate;
        private DevExpress.XtraEditors.DateEdit dtSaleCheckinDate;
        private DevExpress.XtraEditors.DateEdit dtBuyCheckOutDate;
        private DevExpress.XtraEditors.DateEdit dtBuyCheckinDate;
        private DevExpress.XtraEditors.SearchLookUpEdit srcSaleHotel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SearchLookUpEdit srcBuyHotel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        /// <summary>
        /// Captioned containers for the sale and buy editor sets. Enabling or disabling one group
        /// switches all of that side's child editors at once.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpSale;
        private DevExpress.XtraEditors.GroupControl grpBuy;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        /// <summary>
        /// BindingSources for the buy-side lookups. Replacing one's DataSource refreshes only the
        /// editors bound to that source, not the sale-side ones.
        /// </summary>
        private System.Windows.Forms.BindingSource BuyBoardSource;
        private System.Windows.Forms.BindingSource BuyAdoultSource;
        private System.Windows.Forms.BindingSource BuyRoomSource;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit6;
        private System.Windows.Forms.BindingSource SaleContractSource2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit7;
        private System.Windows.Forms.BindingSource SaleContractSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit17;
        private System.Windows.Forms.BindingSource BuyContractSource2;
        private System.Windows.Forms.BindingSource BuyContractSource;
        private System.Windows.Forms.BindingSource SaleBoardSource;
        private System.Windows.Forms.BindingSource SaleRoomSource;
        private System.Windows.Forms.BindingSource SaleAdoultSource;
        /// <summary>
        /// CheckEdit exposes Checked as a bool and EditValue as object. Handlers of CheckedChanged
        /// run on both user clicks and programmatic assignments.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit18;
        private System.Windows.Forms.BindingSource ResStSource;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        /// <summary>
        /// SimpleButton raises Click. Setting Enabled to false stops the click from firing, whether
        /// it would come from the mouse or the keyboard.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        /// <summary>
        /// A day count held as a decimal SpinEdit value. It must be converted before any integer
        /// date arithmetic such as AddDays on whole days.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spDay;
        private System.Windows.Forms.BindingSource ContractBoardSource;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardCode1;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        /// <summary>
        /// BarSubItem opens a submenu made of links to other bar items. It raises no command of its
        /// own beyond opening that submenu.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        /// <summary>
        /// Declared as SpinEdit despite the txt prefix, so each value is a decimal Value and not a
        /// text string.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtSaleDay;
        private DevExpress.XtraEditors.SpinEdit txtBuyDay;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        /// <summary>
        /// A BindingSource that can feed a grid or editors. Its Current property returns the row at
        /// the current position, or null when the list is empty.
        /// </summary>
        private System.Windows.Forms.BindingSource pCustomerBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.DateEdit dateEdit11;
        /// <summary>
        /// A GridLookUpEdit whose popup is the gridLookUpEdit8View GridView declared next to it. It
        /// is a separate instance from lkpBuyRoom, so the sale and buy room choices are held apart.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit lkpSaleRoom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit8View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark9;
        /// <summary>
        /// Lookup repository items for grid cells. In each one, the cell value is matched against
        /// the value member and the display member text is drawn in its place.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId1;
        private DevExpress.XtraGrid.Columns.GridColumn colToId1;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// An operator choice through a searchable popup whose GridView columns are declared next
        /// to it. Reading EditValue gives the value member of the chosen row, not the whole row.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc2ID;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl55;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl56;
        /// <summary>
        /// Separate departure and arrival LookUpEdit fields. Each holds its own EditValue and can
        /// be fed from a different BindingSource.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit DepFlightlookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit ArrFlightlookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl58;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.LabelControl labelControl59;
        private DevExpress.XtraEditors.LabelControl labelControl60;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark10;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl62;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.CheckEdit checkEdit17;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        /// <summary>
        /// A second GridControl whose column fields are declared right after it. Rows shown in it
        /// come from whatever list its DataSource points to.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource additionalServiceBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceName;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPlace;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        /// <summary>
        /// LayoutControl places each hosted control inside a LayoutControlItem that also draws its
        /// caption. Hiding an item hides its control and closes up the space it used.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        /// <summary>
        /// CalcEdit holds a decimal Value and offers a calculator popup. Any rounding to currency
        /// precision has to be done by the code that reads it.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CalcEdit clEbAmount;
        /// <summary>
        /// A CheckEdit stored as a bool flag in Checked. An unchecked box and a box never touched
        /// both read false unless AllowGrayed is enabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditExport;
        /// <summary>
        /// Each default-remark LookUpEdit sits next to its own remark BindingSource. Its EditValue
        /// is the chosen remark's value member, or null when nothing is selected.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit resDefaultEdit;
        private DevExpress.XtraLayout.LayoutControlItem ResDefaultRemark;
        private DevExpress.XtraEditors.LookUpEdit transferdefaultEdit;
        private System.Windows.Forms.BindingSource transferRemarkbindingSource;
        private DevExpress.XtraEditors.LookUpEdit hoteldefaultEdit;
        private System.Windows.Forms.BindingSource hotelRemarkbindingSource;
        private System.Windows.Forms.BindingSource remarkBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem hotelremarkDefault;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// PopupMenu shows links to bar items at a given screen point. Its items must belong to a
        /// BarManager to display.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.BindingSource bindingSourceExtraService;
        private System.Windows.Forms.BindingSource bindingSourceExtraServiceType;
        /// <summary>
        /// PopupContainerControl holds the content that a PopupContainerEdit shows as its dropdown.
        /// The content is created together with the form, not when the popup opens.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupExtraService;
        /// <summary>
        /// The grid inside the extra-service popup, with its own GridView and columns. Its rows are
        /// edited in place through the lookup repository items declared after it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlExt;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewExt;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn colArrDep;
        /// <summary>
        /// Lookup repository items used as cell editors in that grid. Each one maps stored ids to
        /// display text through its own DataSource.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleted1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        /// <summary>
        /// A plain panel and a button inside the extra-service area. The button's Click is separate
        /// from any bar item command.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        /// <summary>
        /// Another BindingSource. It can serve as a lookup list for the direction-style repository
        /// items, with its position kept independently of other sources.
        /// </summary>
        private System.Windows.Forms.BindingSource Directionsbinding;
        /// <summary>
        /// GridBand headers for the banded view. Each band lists its BandedGridColumn children, and
        /// removing a band hides every column under it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        /// <summary>
        /// Further BandedGridColumn fields. Like the others, a column appears only when its
        /// OwnerBand is set and Visible is true.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;

        #endregion

    }
}
