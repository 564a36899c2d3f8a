/*
 * Declares, as private fields of the partial ReservationOperatorList form, the DevExpress and
 * WinForms components that make up one screen: a bar manager with its bars, menus and items,
 * several grid controls with their views, columns, bands and in-place editors, stand-alone filter
 * editors, layout containers, binding sources and one background worker. Bar items, bars and popup
 * menus are linked through barManager1, and grids get their rows through BindingSource objects.
 * Lookup and search editors show text for stored keys. Every field is declared without an
 * initializer, so each holds null until assigned, and no code may use one before that.
 */
namespace BelteTix
{
    public partial class ReservationOperatorList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A BarManager owns every bar item; an item must be in its Items collection before it can
        /// be linked into a bar, a sub menu or a popup menu, and one item may have links in several
        /// places at once.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// A Bar holds links, not items, so the same button can appear here and in a popup menu,
        /// and disabling the item disables all of its links together.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// Bars attach to the form edges through BarDockControl surfaces, one per side in these
        /// four fields; docked bars take their space first and other docked controls fill what is
        /// left.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// A GridControl shows its DataSource through its MainView, and columns and editors belong
        /// to that view, not to the grid control itself.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        /// <summary>
        /// The numbered buttons are told apart only by reference; a handler attached to
        /// BarManager.ItemClick fires for every item and must test the event's Item property to
        /// know which was clicked.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        /// <summary>
        /// A GridColumn reads its cell values through FieldName; if no property of the row object
        /// matches, the column is unbound and shows empty cells unless unbound data is supplied.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        /// <summary>
        /// Repository items hold editor settings only, and one item can serve many columns, so a
        /// change to its properties alters every column that uses it as ColumnEdit.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        /// <summary>
        /// A BindingSource sits between a data list and its controls; assigning a new DataSource
        /// refreshes every bound control, and in-place list changes reach them only if the list
        /// raises change notifications, as BindingList does.
        /// </summary>
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        /// <summary>
        /// Despite the type-like name this is a BindingSource; a BindingSource may itself be
        /// another one's DataSource, with DataMember naming a child list, so moving the parent's
        /// Position refreshes the child.
        /// </summary>
        private System.Windows.Forms.BindingSource ReservationCustomer;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        /// <summary>
        /// Reading Current on a BindingSource returns null when its list is empty, so code that
        /// casts Current to a row type must check for null first.
        /// </summary>
        private System.Windows.Forms.BindingSource ReservationbindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colTitler;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPassNo;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// A DateEdit's EditValue is null when the user clears it, so a cleared date must be
        /// handled apart from a real date when building any filter.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtVoucherChckinEnd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// The Bgn and End editors are separate controls with no link between them; any check that
        /// the begin date does not fall after the end date has to be made where both values are
        /// read.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtVoucherChckinBgn;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Each BindingSource keeps its own Position, so two binding sources over related data do
        /// not follow each other unless one is chained to the other.
        /// </summary>
        private System.Windows.Forms.BindingSource ReserDetailbindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// An in-place date editor for grid cells; its display format and edit format are separate
        /// settings, so a cell can show a date one way and accept typing in another.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        /// <summary>
        /// Only the selected XtraTabPage is visible, and changing SelectedTabPage raises
        /// SelectedPageChanged, which is where per-page refresh work can be hooked.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        /// <summary>
        /// A SplitContainerControl divides its area into Panel1 and Panel2; the several split
        /// containers declared here can be nested to build a multi-pane layout.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        /// <summary>
        /// Each GridControl and its GridView keep their own filter, sort and focused row, so a
        /// selection in one grid does not move the others.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private System.Windows.Forms.BindingSource ReservationDetail;
        private System.Windows.Forms.BindingSource ResCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer2;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer3;
        /// <summary>
        /// Columns with generic names are best found by field; GridView.ColumnByFieldName returns
        /// null when no column has that field name, so its result needs a check.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer4;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer5;
        private System.Windows.Forms.BindingSource Customer;
        private DevExpress.XtraGrid.Columns.GridColumn colTitler1;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName1;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPassNo1;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private System.Windows.Forms.BindingSource adultTypeBindingSource;
        /// <summary>
        /// A TextEdit accepts any text unless MaxLength or a mask is set on its Properties.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit PassSerNotextEdit1;
        private DevExpress.XtraEditors.TextEdit AditextEdit1;
        /// <summary>
        /// Declared as a DateEdit despite the name, so its value is a date or null, never free
        /// text.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit BirtDatetextEdit2;
        private DevExpress.XtraEditors.TextEdit TCtextEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.TextEdit passtextEdit1;
        private DevExpress.XtraEditors.TextEdit SoyaditextEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult1;
        private DevExpress.XtraGrid.Columns.GridColumn colChild1;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardId1;
        /// <summary>
        /// A numeric column's grid summaries, such as a Sum, cover only the rows that pass the
        /// view's current filter, so totals change as filters change.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        /// <summary>
        /// A lookup editor stores a key and shows the DisplayMember text of the matching row in its
        /// DataSource; a key with no matching row shows the editor's NullText instead.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationDetail2;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationDetail3;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationDetail6;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationDetail7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Its Text is a string, so any numeric or key meaning must be parsed from it where it is
        /// read.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        /// <summary>
        /// A SearchLookUpEdit lists its rows in an embedded GridView, and its EditValue is the
        /// ValueMember of the chosen row, not the text the user sees.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        /// <summary>
        /// A GridView of this kind can be the drop-down view of a search lookup editor; only the
        /// columns added to it appear in the list.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.DateEdit dtVoucherChckOutEnd;
        private DevExpress.XtraEditors.DateEdit dtVoucherChckOutBgn;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.DateEdit dtVoucherRcrdEnd;
        private DevExpress.XtraEditors.DateEdit dtVoucherRcrdBgn;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        /// <summary>
        /// A GroupControl is a captioned container; disabling or hiding it does the same to every
        /// editor placed inside it.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.DateEdit dtCstRcrdBgn;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.DateEdit dtcstChckOutEnd;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.DateEdit dtCstChckOutBgn;
        private DevExpress.XtraEditors.DateEdit dtCstChckinBgn;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.DateEdit dtCstChckinEnd;
        private DevExpress.XtraEditors.DateEdit dtCstRcrdEnd;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private System.Windows.Forms.BindingSource RoomTypeBindingSource;
        private System.Windows.Forms.BindingSource CustomerInfoSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        /// <summary>
        /// A PopupMenu shows only when its Manager is set, and ShowPopup takes a point in screen
        /// coordinates, so a mouse position from a grid must first be converted with PointToScreen.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyAmount1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// A CheckedComboBoxEdit allows several checked items, and its EditValue joins their values
        /// into one value separated by the editor's separator character, so readers must split it.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationDetail1;
        /// <summary>
        /// A repository search lookup serves grid cells and holds its drop-down GridView as a
        /// separate field; columns are added to that view, not to the editor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName2;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        /// <summary>
        /// As with operatorSearchLookUpEdit, EditValue is null until a row is chosen.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem btnProformaBuy;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        /// <summary>
        /// CheckEdit.Checked is a bool, but with AllowGrayed set the editor has a third,
        /// indeterminate state that Checked alone does not show.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        /// <summary>
        /// A BarSubItem opens a list of linked items; clicking a child raises the child's
        /// ItemClick, not one on the sub item.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        /// <summary>
        /// A progress-bar editor draws a cell value between Minimum and Maximum, 0 and 100 unless
        /// changed, so a value of 50 fills half the bar.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        /// <summary>
        /// Used as a DataSource, a BindingSource lets the list behind it be swapped later without
        /// rebinding the editors that read from it.
        /// </summary>
        private System.Windows.Forms.BindingSource UserListSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        /// <summary>
        /// DoWork runs on a thread-pool thread, so it must not touch any control here; results go
        /// back through ReportProgress and RunWorkerCompleted, and calling RunWorkerAsync while
        /// IsBusy throws InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker;
        /// <summary>
        /// A BarStaticItem shows text in a bar and is set through its Caption, which makes it a
        /// place to show status or progress messages.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private System.Windows.Forms.BindingSource GroupSource;
        private System.Windows.Forms.BindingSource MarketSource;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem btnContractBuy;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private System.Windows.Forms.BindingSource SubregionSource;
        /// <summary>
        /// A BandedGridColumn belongs to a BandedGridView and is shown only after it is added to a
        /// band's Columns collection.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem btnPriceCalcBuy;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private System.Windows.Forms.BindingSource HotelFormSource;
        private System.Windows.Forms.BindingSource OperatorFormSource;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private System.Windows.Forms.BindingSource ResTypeSource;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit55;
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit56;
        private System.Windows.Forms.BindingSource companyBindingSource;
        private System.Windows.Forms.BindingSource RegionFormSource;
        private System.Windows.Forms.BindingSource SbFormSource;
        private System.Windows.Forms.BindingSource reclamationBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        /// <summary>
        /// A second popup menu works like popupMenu1 and needs the same Manager, since its items
        /// must belong to that bar manager.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu ReclamationpopupMenu2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        /// <summary>
        /// A stand-alone LookUpEdit maps its EditValue key to display text through ValueMember and
        /// DisplayMember; if either names no field in its DataSource, the list shows no usable
        /// values.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit4;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit12;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        /// <summary>
        /// As with checkedComboBoxEdit2, checked values come back as one separated value that must
        /// be split before use.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit8;
        /// <summary>
        /// Several binding sources may wrap lists of the same shape; each keeps its own Position
        /// and filter, so editors bound to different ones stay independent.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBuyComp;
        private System.Windows.Forms.BindingSource hotelCompSale;
        private System.Windows.Forms.BindingSource ResStSource;
        private DevExpress.XtraBars.BarButtonItem btnReservationCalculate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private System.Windows.Forms.BindingSource HotelCatbindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.BarSubItem barSubItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private System.Windows.Forms.BindingSource pivotReportBindingSource;
        /// <summary>
        /// A BarEditItem shows a repository editor inside a bar, and the chosen value is read from
        /// barEditItem1.EditValue, since the repository item holds only settings.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private System.Windows.Forms.BindingSource KontenjanSource;
        /// <summary>
        /// A BarLargeButtonItem is a bar button drawn with a large image above its caption; it
        /// raises ItemClick the same way as the other buttons.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colService;
        private DevExpress.XtraGrid.Columns.GridColumn collServiceType;
        /// <summary>
        /// A BandedGridView groups its columns under GridBand headers; a column that sits in no
        /// band's Columns collection is not shown even when it is visible.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView2;
        /// <summary>
        /// Moving a banded column to another band is done through the band's Columns collection,
        /// not by changing the column's index alone.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVoucher;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBeginDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEndDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAuthority1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode31;
        /// <summary>
        /// Id and audit columns can stay in the view with Visible set to false, which keeps their
        /// values open to code while hiding them from users.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn27;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCompanyId;
        /// <summary>
        /// Money columns show raw numbers unless a DisplayFormat is set, and their summaries, like
        /// other grid summaries, cover only rows that pass the current filter.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPackagePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colComissionPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelBuy;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelSale;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightBuy;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightSale;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferBuy;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferSale;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        /// <summary>
        /// Its drop-down view is repositoryItemSearchLookUpEdit1View; the columns in that view
        /// decide what the user can see and search on when picking a row.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        /// <summary>
        /// An id column shows its raw key unless a lookup editor is set as its ColumnEdit; the
        /// editor then maps each key to display text without changing the stored value.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelBuyCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelSaleCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        /// <summary>
        /// A column whose values are not stored must have UnboundType set and receive data through
        /// an UnboundExpression or the CustomUnboundColumnData event; otherwise FieldName must
        /// match a data property.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelFark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightBuyCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightSaleCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightFark;
        /// <summary>
        /// Bands can nest through their Children collection, and hiding a band hides every column
        /// placed in it and in its child bands.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferBuyCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferSaleCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferFark;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        /// <summary>
        /// Band order in the view's Bands collection sets the left-to-right order of the headers,
        /// whatever the order in which the band fields are declared here.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
    }
}
