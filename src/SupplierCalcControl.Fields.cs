/*
 * Declares the form's control fields, and the two handler methods elsewhere in this document read
 * many of them. simpleButton1_Click reads the filter editors, the lookups and the group pickers,
 * then sends their values to the server in one asynchronous call. SetFilterGrid reads some of the
 * same date, number and control editors again to narrow oChargeInvoiceList in memory, clears
 * bandedGridView1's filter and binds the narrowed list to gridControl99299. The five group buttons
 * all reload the one formGroupBindingSource, so it holds whichever group list was loaded last.
 * Each field is null until assigned, so none can be read before then.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SupplierCalcControl : XtraForm
    {
        /// <summary>
        /// Declared without an initializer, so this list is null until some code assigns it; an Add
        /// or a read before then throws NullReferenceException. A List&lt;int&gt; also keeps
        /// duplicates, so adding the same id twice leaves two entries, and Remove takes out only
        /// the first.
        /// </summary>
        private List<int> kilitListesi;
        /// <summary>
        /// These four path strings also start out null. System.IO path methods reject a null path
        /// with ArgumentNullException, so each one must be set before it is used as a file name.
        /// </summary>
        private string xmlFileNameDock;
        private string xmlFileNameTAmounts;
        /// <summary>
        /// This name is spelled with a lower-case "f" in "file", unlike its three neighbours. C#
        /// names are case-sensitive, so every reference must use this exact spelling.
        /// </summary>
        private string xmlfileNameTCollects;
        private string xmlFileNameTic;
        private LabelControl labelControl11;
        /// <summary>
        /// A BindingSource hands its DataSource to every control bound to it. Replacing DataSource
        /// rebinds all of those controls at once, which is how the group buttons swap the list
        /// behind formGroupBindingSource.
        /// </summary>
        private BindingSource subRegionBindingSource;
        private LabelControl labelControl5;
        /// <summary>
        /// A DateEdit reports a cleared date in two ways: EditValue becomes null, while its
        /// DateTime property gives DateTime.MinValue. Read EditValue when an empty bound has to be
        /// told apart from a real date. The same holds for every DateEdit declared in this class.
        /// </summary>
        private DateEdit invoiceDateEndDateEdit;
        private LabelControl labelControl4;
        /// <summary>
        /// Both invoice-date bounds are used twice. simpleButton1_Click always sends their DateTime
        /// values as invoiceDate1 and invoiceDate2, even DateTime.MinValue when cleared.
        /// SetFilterGrid then skips a cleared bound but applies a set one again with &gt;= and
        /// &lt;=. DateTime keeps the time of day, so an end bound at 00:00 keeps an invoice stamped
        /// 00:00 that day but drops one stamped 09:00.
        /// </summary>
        private DateEdit invoiceDateBeginDateEdit;
        private BindingSource guideBindingSource;
        private BindingSource tourBindingSource;
        /// <summary>
        /// SetFilterGrid sets DataSource to a plain List, which raises no change events. Items
        /// added to or removed from that list later are not shown until DataSource is assigned
        /// again.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl99299;
        private SimpleButton simpleButton1;
        private BindingSource ticketBindingSource;
        private BindingSource currencyBindingSource;
        private BindingSource serviceBindingSource;
        private BindingSource supplierBindingSource;
        /// <summary>
        /// A banded view places each BandedGridColumn by the GridBand it belongs to. Moving a
        /// column to another band changes where it appears, but it stays bound to the same field.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        /// <summary>
        /// SetFilterGrid calls bandedGridView1.ActiveFilter.Clear() before it rebinds. Any column
        /// filter the user set on these banded columns is therefore dropped each time the in-memory
        /// filter runs.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChiefGuide;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuide;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperator;
        /// <summary>
        /// colRecId, colRecId1 and colRecId2 are three separate column fields. Their names alone do
        /// not tell which view or bound field each belongs to.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalesDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSerial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSuppliers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVoucher;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNetPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode3;
        /// <summary>
        /// The bandedGridColumn fields are numbered only, so their names say nothing about their
        /// bound field or band.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        /// <summary>
        /// A repository item is an in-place editor that any number of grid columns can share.
        /// Changing one of these RepositoryItem settings therefore changes every column that uses
        /// it, across all the views that reference it.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        /// <summary>
        /// hotelBindingSource and operatorBindingSource are separate from the lists the group
        /// buttons load into formGroupBindingSource. Reloading that shared source does not change
        /// these two.
        /// </summary>
        private BindingSource hotelBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        /// <summary>
        /// A BarManager shows its bars inside BarDockControls, one for each form edge. Removing one
        /// of these four leaves any bar docked on that edge with nowhere to be drawn.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        /// <summary>
        /// A BarManager owns the bars and bar items it manages. An item appears on that manager's
        /// bars or menus only when it belongs to the manager's Items collection.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// A BarButtonItem raises ItemClick, not Click. A handler for it takes ItemClickEventArgs,
        /// whose Item and Link tell which item and which placement of it was clicked.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem faturaBarButtonItem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollectAmount;
        /// <summary>
        /// A RepositoryItemCalcEdit edits a number with a drop-down calculator and gives its value
        /// as a decimal.
        /// </summary>
        private RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        /// <summary>
        /// A BarSubItem opens a drop-down of other bar items. It does nothing when clicked itself;
        /// the work belongs to the items linked under it.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private BindingSource regionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        /// <summary>
        /// These nine SpinEdits, like spinEdit1 through spinEdit9 further down, give a decimal
        /// Value. A SpinEdit limits typed values to Properties.MinValue and MaxValue only when
        /// those two differ. With both left at zero there is no limit.
        /// </summary>
        private SpinEdit iptalBebSpinEdit;
        private SpinEdit iptalCocSpinEdit;
        private SpinEdit iptalYetSpinEdit;
        private SpinEdit katilanBebSpinEdit;
        private SpinEdit katilanCocSpinEdit;
        private SpinEdit katilanYetspinEdit;
        private SpinEdit topBebSpinEdit;
        private SpinEdit topCocSpinEdit;
        private SpinEdit topYetSpinEdit;
        private LabelControl labelControl18;
        private LabelControl labelControl17;
        private LabelControl labelControl16;
        private PanelControl panelControl1;
        private LabelControl labelControl15;
        private LabelControl labelControl14;
        private LabelControl labelControl13;
        /// <summary>
        /// A GridControl draws its rows through its MainView. gridControl5 and gridView1 are
        /// declared together, but only MainView decides which view a grid shows. The same holds for
        /// each later grid and view pair.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl5;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// A RepositoryItemLookUpEdit stores a key and shows text for it. The cell holds the
        /// ValueMember value and displays the DisplayMember of the row with that key in the item's
        /// DataSource. A key with no matching row leaves no display text, though the cell value
        /// itself stays.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private GroupControl groupControl5;
        private GroupControl groupControl6;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIlkSatir;
        private RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private LabelControl labelControl3;
        private DateEdit tourDateDateEditBegin;
        /// <summary>
        /// SetFilterGrid assigns gridControl99299.DataSource directly and does not touch
        /// chargeInvoiceBindingSource.
        /// </summary>
        private BindingSource chargeInvoiceBindingSource;
        /// <summary>
        /// Read in two ways. simpleButton1_Click sends Convert.ToString(EditValue), so a null
        /// EditValue goes to the server as an empty string. SetFilterGrid tests whether the trimmed
        /// EditValue is non-empty, but then matches the untrimmed Text exactly. With " A12 " typed,
        /// the test passes and only an InvoiceNo of " A12 ", spaces included, is kept.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit invoiceNoTextEdit;
        /// <summary>
        /// The colSupplierInvoice fields, like colTicketCharge and colCollect further down, differ
        /// only by a trailing number. That number does not say which field a column binds to or
        /// where it sits.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupllierId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge8;
        /// <summary>
        /// repositoryItemLookUpEdit1 and the other numbered repository items are shared editors, so
        /// one of them can serve several columns.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId2;
        private DevExpress.XtraBars.BarButtonItem ekleBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem duzeltmeBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem topluFaturaBarButtonItem;
        /// <summary>
        /// A BarEditItem hosts a repository editor inside a bar. The value the user picks is held
        /// in the BarEditItem's EditValue, not in the repository item.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        /// <summary>
        /// A BarCheckItem flips its Checked state on every click. Code that reacts to the click
        /// sees the state after it has flipped.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        /// <summary>
        /// A RepositoryItemCheckEdit maps checked and unchecked to ValueChecked and ValueUnchecked,
        /// which are true and false by default. A column holding other values, such as integer 1
        /// and 0, needs those two set to match.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private CheckEdit checkEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFree;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice9;
        private DevExpress.XtraBars.BarButtonItem iptalBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem kilitBarButtonItem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraBars.BarButtonItem kontrolBarButtonItem;
        /// <summary>
        /// A DockPanel holds its child controls in a ControlContainer. Controls added to the panel
        /// go into this container, not directly into the panel. Each DockPanel and ControlContainer
        /// pair below follows the same rule.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dockPanel3;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        /// <summary>
        /// bandedGridView2 is a separate banded view. SetFilterGrid clears the ActiveFilter of
        /// bandedGridView1 only, so a filter set on this view survives that call.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn23;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicket1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn24;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn27;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn28;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn29;
        private RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn31;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn32;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn33;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn34;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn35;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn36;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn37;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn38;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn39;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn40;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn41;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        /// <summary>
        /// colCollect through colCollect12 are separate columns that share one name stem.
        /// colCollect has no number and is not the same column as colCollect1.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollect12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn42;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel4;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private CheckEdit checkEdit2;
        /// <summary>
        /// A plain LookUpEdit, unlike the SearchLookUpEdits further down, has no search grid in its
        /// drop-down. Its EditValue is the ValueMember value of the chosen row, or null when
        /// nothing is chosen.
        /// </summary>
        private LookUpEdit TransferRegionlookUpEdit;
        private LabelControl labelControl19;
        private SimpleButton simpleButton2;
        private GroupControl groupControl3;
        /// <summary>
        /// SpinEdit.Value is a decimal. Turning it into a whole ticket number needs an explicit
        /// cast, which drops any fraction: 1234.7 becomes 1234. A value outside the Int32 range
        /// makes that cast throw OverflowException.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit ticketNoEndSpinEdit;
        private LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit ticketNoBeginSpinEdit;
        private LabelControl labelControl8;
        /// <summary>
        /// The serial bounds are plain TextEdits, so they arrive as text. An ordinal string
        /// comparison puts "10" before "9", so a range checked on text can differ from the same
        /// range checked on numbers.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit serialEndTextEdit;
        private LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit serialBeginTextEdit;
        private LabelControl labelControl9;
        private GroupControl groupControl2;
        private LabelControl labelControl20;
        /// <summary>
        /// These tour-date editors differ only in word order from tourDateDateEditBegin and
        /// tourDateDateEditEnd declared elsewhere in this class. They are separate controls, so
        /// check which pair a filter reads before changing either one.
        /// </summary>
        private DateEdit tourDateEndDateEdit;
        private LabelControl labelControl21;
        private DateEdit tourDateBeginDateEdit;
        private LookUpEdit subRegionLookUpEdit;
        private LabelControl labelControl22;
        private GroupControl groupControl1;
        private LabelControl labelControl23;
        /// <summary>
        /// simpleButton1_Click reads neither sales-date editor, nor the guide lookups, the
        /// sub-region lookup or the ticket and serial bounds. None of these editors changes the
        /// charge-invoice query sent from that handler.
        /// </summary>
        private DateEdit salesDateEndDateEdit;
        private LabelControl labelControl24;
        private DateEdit salesDateBeginDateEdit;
        private LookUpEdit chiefGuideLookUpEdit;
        private LabelControl labelControl25;
        private LookUpEdit guideLookUpEdit;
        private LabelControl labelControl26;
        private LabelControl labelControl27;
        /// <summary>
        /// panelContainer1 is typed as a DockPanel like the others. A DockPanel can also hold other
        /// dock panels, which is how panels are grouped as tabs or side-by-side parts.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel5;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        /// <summary>
        /// A SplitContainerControl has Panel1 and Panel2 with a splitter between them.
        /// SplitterPosition is counted in pixels from the edge of the fixed panel.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private GroupControl groupControl7;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraEditors.SpinEdit spinEdit5;
        private DevExpress.XtraEditors.SpinEdit spinEdit6;
        private DevExpress.XtraEditors.SpinEdit spinEdit7;
        private DevExpress.XtraEditors.SpinEdit spinEdit8;
        private DevExpress.XtraEditors.SpinEdit spinEdit9;
        private LabelControl labelControl28;
        private LabelControl labelControl29;
        private LabelControl labelControl30;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private LabelControl labelControl31;
        private LabelControl labelControl32;
        private LabelControl labelControl33;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private GroupControl groupControl8;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private GroupControl groupControl9;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private RepositoryItemCalcEdit repositoryItemCalcEdit6;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private GroupControl groupControl10;
        private DevExpress.XtraGrid.GridControl gridControl7;
        private GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private RepositoryItemCalcEdit repositoryItemCalcEdit7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        /// <summary>
        /// The container names do not follow the panel numbers: dockPanel7 is declared with
        /// dockPanel3_Container, dockPanel8 with dockPanel4_Container and dockPanel9 with
        /// dockPanel5_Container. When looking for a panel's controls, follow the pairing and not
        /// the number.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel dockPanel7;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraGrid.GridControl gridControl8;
        private GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCommisionId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private DevExpress.XtraGrid.Columns.GridColumn colCommission;
        private DevExpress.XtraGrid.Columns.GridColumn colGuidId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private DevExpress.XtraGrid.Columns.GridColumn colGuide2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuidId1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel8;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel4_Container;
        private DevExpress.XtraGrid.GridControl gridControl9;
        private GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount1;
        /// <summary>
        /// colApproval is declared next to repositoryItemCheckEdit4. The ValueChecked and
        /// ValueUnchecked rule for check edits applies to whatever values that column holds.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colApproval;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit35;
        private DevExpress.XtraGrid.Columns.GridColumn colServisId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit37;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit38;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit39;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit40;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel9;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel5_Container;
        private DevExpress.XtraGrid.GridControl gridControl10;
        private GridView gridView8;
        /// <summary>
        /// colCustomer1 and colCustomer11 through colCustomer14 are five different columns.
        /// colCustomer11 is not a variant of colCustomer1.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer11;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer12;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer13;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer14;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit41;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit42;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit43;
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit44;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit45;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit46;
        /// <summary>
        /// These four are separate from barDockControlLeft, Right, Bottom and Top. Bars dock only
        /// into the dock controls that belong to their own BarManager.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private LabelControl labelControl34;
        private LabelControl labelControl40;
        private LabelControl labelControl38;
        private DateEdit kontrolEndDateEdit;
        private LabelControl labelControl39;
        /// <summary>
        /// Both control-date bounds are used twice. simpleButton1_Click always sends them, cleared
        /// or not. SetFilterGrid applies a set bound again to SupplierInvoice.ControlDate, and a
        /// null ControlDate passes. Example: with bounds day 10 to day 20 of a month, a row
        /// controlled on day 25 is dropped and a row with no ControlDate stays.
        /// </summary>
        private DateEdit kontrolBeginDateEdit;
        private LabelControl labelControl37;
        private LabelControl labelControl36;
        private LabelControl labelControl35;
        /// <summary>
        /// A ComboBoxEdit returns its chosen entry as an object through EditValue or SelectedItem.
        /// SelectedIndex is -1 while no listed entry is selected. The same holds for the two combo
        /// boxes below.
        /// </summary>
        private ComboBoxEdit bakiyeComboBoxEdit;
        /// <summary>
        /// SelectedIndex decides SetFilterGrid's control filter and is also sent raw to the server.
        /// With nothing selected it is -1: SetFilterGrid then skips the control filter, and -1 is
        /// what the server receives.
        /// </summary>
        private ComboBoxEdit kontrolComboBoxEdit;
        /// <summary>
        /// invoiceComboBoxEdit and bakiyeComboBoxEdit are read only by simpleButton1_Click, as raw
        /// indices. SetFilterGrid has no in-memory step for either of them.
        /// </summary>
        private ComboBoxEdit invoiceComboBoxEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private LabelControl labelControl41;
        /// <summary>
        /// simpleButton1_Click sends tourDateDateEditBegin and this editor as tourDate1 and
        /// tourDate2. SetFilterGrid has no tour-date step, so unlike the invoice and control dates
        /// these bounds are applied only by the server.
        /// </summary>
        private DateEdit tourDateDateEditEnd;
        private GroupControl groupControl14;
        private GroupControl groupControl13;
        private GroupControl groupControl12;
        private RepositoryItemCalcEdit repositoryItemCalcEdit8;
        private GroupControl groupControl11;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        /// <summary>
        /// The service-date pair works like the tour dates. simpleButton1_Click sends both as
        /// serviceDate1 and serviceDate2, MinValue included when cleared, and SetFilterGrid does
        /// not apply them again.
        /// </summary>
        private DateEdit serviceDateBeginDateEdit;
        private LabelControl labelControl7;
        private DateEdit serviceDateEndDateEdit;
        private LabelControl labelControl6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge9;
        private LabelControl labelControl42;
        /// <summary>
        /// A CheckedComboBoxEdit lets several items be checked at once. Its EditValue joins the
        /// checked values with the editor's separator character, which is a comma by default. A
        /// value that itself contains that character cannot be split back apart unambiguously.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit CancelcheckedComboBoxEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge14;
        /// <summary>
        /// A RepositoryItemDateEdit edits DateTime cells. Its mask and display format decide
        /// whether the time of day is shown, but the stored value keeps its time either way.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        /// <summary>
        /// A PopupMenu shows its linked bar items at a screen point when ShowPopup is called. It
        /// needs a BarManager to draw its items.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// A SearchLookUpEdit shows its drop-down through a GridView. The GridView declared next is
        /// that drop-down, and its columns set what the user sees and searches. EditValue holds the
        /// ValueMember value of the chosen row. The same holds for each SearchLookUpEdit and
        /// GridView pair that follows.
        /// </summary>
        private SearchLookUpEdit esnafLookUpEdit;
        private GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colSuplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle1;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle2;
        /// <summary>
        /// simpleButton1_Click converts this editor, esnafLookUpEdit, tourLookUpEdit,
        /// regionLookUpEdit, HotelsearchLookUpEdit, OperatorsearchLookUpEdit and the hotel and
        /// operator group pickers with an (int) unboxing cast. EditValue must therefore hold a
        /// boxed Int32, and a boxed long or string throws InvalidCastException. searchLookUpEdit1,
        /// 2 and 3 go through Convert.ToInt32 instead, which also accepts other numeric types and
        /// numeric strings.
        /// </summary>
        private SearchLookUpEdit serviceLookUpEdit;
        private GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceCode;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceName;
        /// <summary>
        /// simpleButton4_Click sets this editor to null when it opens searchLookUpEdit2, but only
        /// if the group list it loaded is not empty. After that, simpleButton1_Click sends tourId
        /// as 0.
        /// </summary>
        private SearchLookUpEdit tourLookUpEdit;
        private GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName;
        /// <summary>
        /// simpleButton7_Click clears this editor when it opens searchLookUpEdit3 with a non-empty
        /// group list, so regionId is then sent as 0.
        /// </summary>
        private SearchLookUpEdit regionLookUpEdit;
        private GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        /// <summary>
        /// Each of the five group buttons follows the same order. It reloads formGroupBindingSource
        /// through a blocking GetFormGroupList call, checks Count, and only then shows, raises and
        /// opens its picker and clears the matching single-item editor. With an empty list nothing
        /// changes on screen.
        /// </summary>
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton7;
        /// <summary>
        /// simpleButton5_Click fills formGroupBindingSource with the "Esnaf" group list before
        /// opening this picker. simpleButton1_Click reads its value with Convert.ToInt32 into the
        /// variable passed in the UserId argument slot.
        /// </summary>
        private SearchLookUpEdit searchLookUpEdit1;
        /// <summary>
        /// This source is shared by all five group buttons. Each call replaces DataSource with a
        /// different GetFormGroupList result, so any editor bound to it sees only the list loaded
        /// last. A key chosen from an earlier list may have no matching row after the swap.
        /// </summary>
        private BindingSource formGroupBindingSource;
        private GridView gridView12;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        /// <summary>
        /// Opened by simpleButton7_Click after the "Bölge" list is loaded. simpleButton1_Click
        /// sends its value as FormGrpID2.
        /// </summary>
        private SearchLookUpEdit searchLookUpEdit3;
        private GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName2;
        /// <summary>
        /// Opened by simpleButton4_Click after the "Tur" list is loaded. simpleButton1_Click sends
        /// its value as FormGrpID1.
        /// </summary>
        private SearchLookUpEdit searchLookUpEdit2;
        private GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceRecId;
        /// <summary>
        /// Opened by simpleButton8_Click after the "Operatör" list is loaded. simpleButton1_Click
        /// unboxes its value into OperatorGrpID.
        /// </summary>
        private SearchLookUpEdit OperatorGrpsearchLookUpEdit;
        private GridView gridView18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private SimpleButton simpleButton8;
        private LabelControl labelControl43;
        private SearchLookUpEdit OperatorsearchLookUpEdit;
        private GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        /// <summary>
        /// Opened by simpleButton3_Click after the "Otel" list is loaded. simpleButton1_Click
        /// unboxes its value into HotelGrpID.
        /// </summary>
        private SearchLookUpEdit OtelGrpsearchLookUpEdit;
        private GridView gridView16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private SimpleButton simpleButton3;
        private LabelControl labelControl44;
        /// <summary>
        /// simpleButton3_Click clears this editor when the hotel group picker opens with a
        /// non-empty list, so HotelId is then sent as 0 and only HotelGrpID carries the choice.
        /// </summary>
        private SearchLookUpEdit HotelsearchLookUpEdit;
        private GridView gridView17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private LabelControl labelControl45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketChargeLock;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge16;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit47;
        private BindingSource tourPacketBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice13;
        private RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoice14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private SimpleButton CalcsimpleButton6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn43;
        private GroupControl groupControl15;
        private DevExpress.XtraGrid.GridControl gridControl11;
        private GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit48;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private RepositoryItemCalcEdit repositoryItemCalcEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit49;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit50;
        /// <summary>
        /// A FlowLayoutPanel lays its children out one after another in FlowDirection and wraps
        /// them when WrapContents is true. The order of its Controls collection, not each child's
        /// Location, decides where a child sits.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private LabelControl labelControl46;
        /// <summary>
        /// These two SpinEdits also give a decimal Value. The same truncation and overflow rules as
        /// for the ticket-number bounds apply to any integer conversion.
        /// </summary>
        private SpinEdit spinEdit10;
        private LabelControl labelControl47;
        private SpinEdit spinEdit11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn44;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn45;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn46;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn47;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn48;
        private LabelControl labelControl48;
        /// <summary>
        /// simpleButton1_Click sends the Text of the five group text editors as plain strings in
        /// the order txtGroup1, txtGroup2, txtGrup3, txtGroup4, txtGroup5. txtGrup3 is spelled
        /// without the "o" but still fills the third slot, and an empty editor sends an empty
        /// string.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtGroup5;
        private DevExpress.XtraEditors.TextEdit txtGroup4;
        private DevExpress.XtraEditors.TextEdit txtGrup3;
        private DevExpress.XtraEditors.TextEdit txtGroup2;
        private DevExpress.XtraEditors.TextEdit txtGroup1;
        private BindingSource BoardbindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn49;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit51;
        /// <summary>
        /// Inside a LayoutControl, a control's position and size come from its LayoutControlItem,
        /// not from its own Location or Size. Layout changes have to be made on the items.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private PanelControl panelControl5;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        /// <summary>
        /// A LayoutControlGroup holds layout items arranged relative to one another. Hiding an item
        /// lets its neighbours take over its space, so layout changes belong on these items and
        /// groups.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private PanelControl panelControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private PanelControl panelControl3;
        /// <summary>
        /// A ProgressBarControl keeps Position between Properties.Minimum and Properties.Maximum,
        /// which are 0 and 100 unless set otherwise. Any value outside that range is clamped, so
        /// with the defaults a step count above 100 shows as a full bar before the work ends.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        /// <summary>
        /// A SplitterItem lets the user resize the layout items on either side of it at run time.
        /// Sizes set in code can therefore change while the form is open.
        /// </summary>
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private LabelControl labelControl49;
        /// <summary>
        /// simpleButton1_Click does not read checkedComboBoxEdit2, so its checked items do not
        /// reach that query. Only CancelcheckedComboBoxEdit is split on commas there.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit2;
        private System.Windows.Forms.BindingSource noshowtype;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit52;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit53;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit54;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge19;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// This plain GridView takes GridColumn, not banded columns. Bands exist only in the
        /// BandedGridView instances in this class.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        /// <summary>
        /// The colTicketCharge fields run from the unnumbered colTicketCharge up to
        /// colTicketCharge24 and are declared out of order. Find a column by its field, not by
        /// where its number would suggest.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideName;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge21;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit56;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge22;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoiceCode6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoiceCode5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoiceCode4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoiceCode3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoiceCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierInvoiceCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge23;
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketCharge24;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn50;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        /// <summary>
        /// The GridBand fields group the banded columns under shared headers. A column placed in no
        /// band is not shown in a banded view, so every visible BandedGridColumn needs a band.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        /// <summary>
        /// The bands are declared out of numeric order. The order in which they appear comes from
        /// their place in the view's Bands collection, not from these declarations.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
    }
}
