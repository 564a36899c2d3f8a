/*
 * Declares the private controls and components of a DevExpress XtraForm: one grid control, a
 * banded grid view with its columns and bands, many binding sources, and in-place repository
 * editors for grid cells. It also holds standalone input editors (date, lookup, search lookup,
 * checked combo, combo, radio, check, text and memo editors), buttons and labels. A bar manager
 * with four dock controls, sub-menus and a popup menu carries button commands, and a background
 * worker is available for off-thread work. A tab control with two pages and a layout control with
 * pivot grids and splitters arrange the screen. Every field starts null, so each must be created
 * and wired before the form reads it.
 */
#region using

using DevExpress.XtraEditors;

#endregion

namespace BelteTix
{
    public partial class PayRecControlList : XtraForm
    {
        /// <summary>
        /// A GridControl only hosts data; rows appear through a view such as a BandedGridView set
        /// as its main view. Assigning the grid's DataSource rebinds every view it owns and resets
        /// their focused rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridlnvoice10;
        /// <summary>
        /// A RepositoryItemLookUpEdit holds editor settings, not a cell value; a column uses it
        /// through ColumnEdit. The cell stores the ValueMember value and shows the matching
        /// DisplayMember text. A value with no match in the lookup's DataSource shows as empty
        /// text, not as an error. One repository item can serve several columns, so changing its
        /// data source or members changes every column that uses it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        /// <summary>
        /// A BindingSource sits between a data list and the controls bound to it; replacing its
        /// DataSource refreshes every bound control at once. Its Current and Position follow the
        /// focused row. Its Filter and Sort work only when the list underneath supports them
        /// (IBindingListView for filtering); otherwise setting Filter throws NotSupportedException.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource Invoicelist;
        /// <summary>
        /// A search lookup shows its dropdown as a GridView with GridColumns, and the text typed in
        /// its search box filters the rows across that view's columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit HotelhLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit dovizrepositoryItemLookUpEdit1;
        /// <summary>
        /// A RepositoryItemTextEdit's DisplayFormat changes only how a cell value is shown. The
        /// stored value stays the underlying number, so a value of 1234.5 shown with an "n2" format
        /// still sorts and sums as 1234.5.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit tutarrepositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        /// <summary>
        /// In a BandedGridView a column is drawn only when it has an OwnerBand and that band is
        /// visible. A column left without a band stays in the Columns collection and can still be
        /// read or filtered, but it is not shown.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        /// <summary>
        /// Each BandedGridColumn reads the row member named by its FieldName. If that name matches
        /// no property or column of the bound rows, the cells stay empty rather than throwing.
        /// Unbound columns get their values from the view's CustomUnboundColumnData event instead.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrencyId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuySale;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colServiceType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckinDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrencyAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAccommodationType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVoucher;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private System.Windows.Forms.BindingSource RoomSource;
        private System.Windows.Forms.BindingSource BoardSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource AdultSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoundTrip;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// A PopupMenu shows its item links at a screen point when ShowPopup is called. It needs
        /// its Manager set to a BarManager, here barManager1, or its items have nothing to draw
        /// through.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// A BarButtonItem raises ItemClick; the same item can appear as several links in bars and
        /// menus. Setting Enabled or Visibility on the item changes all of its links together.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// The BarManager owns every bar and bar item and raises its own ItemClick for clicks on
        /// any of them. Bars can dock only on edges that have one of the four BarDockControl fields
        /// below. Its Form or container must be set before bars appear.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// A RepositoryItemCalcEdit edits a number through a calculator dropdown, and its edit
        /// value is a decimal. Code that casts the cell value to double rather than decimal throws
        /// InvalidCastException.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        /// <summary>
        /// A BarSubItem opens a nested menu of links; clicking it opens that menu rather than
        /// running a command.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExraAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExraLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraCurr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferCurr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelExtraAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelExtraLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelExtraCurr;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResId;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread, so the handler must not touch
        /// controls directly. When started from the UI thread, ProgressChanged and
        /// RunWorkerCompleted are raised back on that thread, where controls may be updated.
        /// Calling RunWorkerAsync while IsBusy is true throws InvalidOperationException.
        /// ReportProgress throws unless WorkerReportsProgress is true. An exception in DoWork does
        /// not escape; it comes back in RunWorkerCompleted's Error property.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// A RepositoryItemProgressBar draws a numeric cell value as a filled bar between Minimum
        /// and Maximum, which default to 0 and 100; a value of 40 then fills 40 percent of the
        /// cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit OprepositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAccReceiptNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colControl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colControltDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colControlUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLockDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLockUser;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnInvoiceAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReturnInvoiceLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceAmount;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFirst;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLast;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationStatus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colKbAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colKbLocalAmount;
        private System.Windows.Forms.BindingSource ResStSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraPriceId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleContractId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStayDay;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResDetailId;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource operatorPriceGroupBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomerName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        /// <summary>
        /// A RepositoryItemCheckEdit maps cell values to the checked and unchecked states through
        /// ValueChecked and ValueUnchecked, which default to true and false.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        /// <summary>
        /// A SimpleButton raises Click; with Enabled set to false, clicks raise nothing.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        /// <summary>
        /// A standalone LookUpEdit keeps the ValueMember value of the chosen row in EditValue and
        /// its display text in Text. EditValue is null when nothing has been chosen, so a cast to a
        /// value type needs a null check first.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit OperatorGrplookUpEdit1;
        /// <summary>
        /// A DateEdit's EditValue is null when the box is cleared; the DateTime property then
        /// returns DateTime.MinValue instead. Nothing in the type keeps a start date before an end
        /// date, so any range check has to be done by the code reading the pair.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtHotelChckinBgn;
        private DevExpress.XtraEditors.DateEdit dtHotelChckinEnd;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit dtHotelChckOutBgn;
        private DevExpress.XtraEditors.DateEdit dtHotelChckOutEnd;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit OtelGrplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit CurrlookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        /// <summary>
        /// A RadioGroup's EditValue is the Value of the selected item, not its caption.
        /// SelectedIndex is -1 while no item is selected.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private System.Windows.Forms.BindingSource payRecControlBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        /// <summary>
        /// An XtraTabControl shows one page at a time through SelectedTabPage. Controls on a hidden
        /// page still exist and keep their values.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.DateEdit InvoiceDateBegindateEdit;
        private DevExpress.XtraEditors.DateEdit InvoiceDateEnddateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.TextEdit FaturatextEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.BindingSource sortedHotelsBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmountEB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLocalAmountEB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmountEBBalance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLocalAmountEBBalance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotAmountBalance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotLocalAmountBalance;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEBRate;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtHotelRcrBegin;
        private DevExpress.XtraEditors.DateEdit dtHotelRcrdEnd;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        /// <summary>
        /// A ComboBoxEdit's EditValue is the selected item object, or the typed text when free
        /// typing is allowed.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit EbDurumcomboBoxEdit;
        /// <summary>
        /// A CheckedComboBoxEdit's EditValue joins the checked items' values with the separator
        /// character, a comma by default. Checking items with values 1 and 3 gives "1, 3", which
        /// has to be split and trimmed before the values can be used one by one.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit AnacheckedComboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEBPayDate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        /// <summary>
        /// A standalone SearchLookUpEdit draws its dropdown through a GridView, which is the type
        /// of the view field that follows. Its EditValue holds the ValueMember value of the chosen
        /// row.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.DateEdit PaydateBegin;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit PayDateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.CheckEdit TransfercheckEdit1;
        private DevExpress.XtraEditors.TextEdit MatchInvNotextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDueDate;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        /// <summary>
        /// A LayoutControl sizes and places controls through LayoutControlItems inside its root
        /// group, not through the controls' own bounds. A SplitterItem lets the user drag the
        /// border between neighbouring items and resizes both sides.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControlPay0001;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPaymentLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHandlingAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHandlingCurr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHandlingLocalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOnlyTransferId;
        /// <summary>
        /// A PivotGridControl groups rows by the values of its row and column area fields and
        /// summarises each data area field per cell, with Sum as the default. Two rows of 100 and
        /// 50 that share the same row and column values show a single cell of 150.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        /// <summary>
        /// A PivotGridField reads the data member named by its FieldName. A name with no match
        /// leaves its area empty rather than failing.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField8;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckedComboBoxEdit BalonComboCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.CheckedComboBoxEdit OpConfcheckedComboBoxEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.CheckedComboBoxEdit OtelConfcheckedComboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxRezType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPayRecTotal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colServisTotal;
        private DevExpress.XtraEditors.CheckEdit checkEditOnlyThisInvoice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrepaymentDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrepaymentAmount;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        /// <summary>
        /// A TextEdit's Text is a string, but its EditValue can be null before anything is typed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtMatch;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem bbi_Import;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        /// <summary>
        /// A CheckEdit reports its state through Checked; a third, indeterminate state appears only
        /// when AllowGrayed is on.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit proformaCheckEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProformaNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProformaType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProformaDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProformaDueDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProformaAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProformaCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProformaRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource payProcessTypeBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// A MemoEdit holds multi-line text; its Lines property splits that text at line breaks.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit VouchertextEdit1;
        private DevExpress.XtraBars.BarButtonItem bbi_ServiceCalc;
        private DevExpress.XtraEditors.ComboBoxEdit RezOrOnlyTrOrAll;
        private DevExpress.XtraEditors.LabelControl labelControl82;
        /// <summary>
        /// A GridBand is a header over a set of columns and can hold child bands. Hiding a band
        /// hides every column under it, while the columns stay in the view's Columns collection.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl21;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField41;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField51;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.SplitterItem splitterItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private System.Windows.Forms.BindingSource ResTypeBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.CheckEdit UnSelecteds;
        private DevExpress.XtraEditors.CheckEdit ce_directHotel;
        /// <summary>
        /// Like every field here, it is private but shared by all parts of this partial class.
        /// Renaming it means changing each reference to it in every part of the class.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbi_RenlatorImport;
    }
}
