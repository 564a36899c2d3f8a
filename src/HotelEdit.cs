/*
 * Declares the fields of HotelEdit, a DevExpress XtraForm: a Hotel, two islemTipi values, and for
 * each of TourCharge and TourPrice three single values plus a List, followed by the bar, tab,
 * grid, editor and BindingSource objects that make up the window. Every field here is private and
 * has no initializer, so each starts as null, or as the default of islemTipi, until form code
 * assigns it. The controls fall into groups that work together through the DevExpress model: a
 * BarManager with its bars and items, a tab control with its pages, grids with their views,
 * columns and repository editors, and BindingSource objects that connect data lists to those
 * controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;

namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Has no initializer, so it holds the default of islemTipi until assigned, and any code
        /// that reads it before then sees that default rather than a chosen value.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Starts as null, so a member access on it before assignment throws
        /// NullReferenceException.
        /// </summary>
        private Hotel otel;
        /// <summary>
        /// First of three separate TourCharge fields. Because they are distinct fields, assigning
        /// one does not change the other two; whether two of them end up sharing one object depends
        /// only on the code that assigns them.
        /// </summary>
        private TourCharge EditedTourCharge;
        /// <summary>
        /// Kept as a field apart from EditedTourCharge, so it can hold a different TourCharge than
        /// the one currently being edited.
        /// </summary>
        private TourCharge orjinaTourCharge;
        /// <summary>
        /// A third, independent TourCharge slot that starts as null like the other two.
        /// </summary>
        private TourCharge NewTCrow;
        /// <summary>
        /// Starts as null rather than as an empty list, so Add, Count or a foreach on it throws
        /// NullReferenceException until a List&lt;TourCharge&gt; has been created and assigned.
        /// </summary>
        private List<TourCharge> TourChargelist;
        /// <summary>
        /// A second islemTipi field, declared among the TourPrice fields and independent of islem;
        /// setting one leaves the other at whatever value it already held.
        /// </summary>
        private islemTipi Mislem;
        /// <summary>
        /// TourPrice counterpart of EditedTourCharge; it, orjinalPrice and newRow are three
        /// independent fields that each start as null.
        /// </summary>
        private TourPrice EditedPrice;
        private TourPrice orjinalPrice;
        private TourPrice newRow;
        /// <summary>
        /// Like TourChargelist, this is null until a List&lt;TourPrice&gt; is assigned, so it must
        /// be created before items are added or it is enumerated.
        /// </summary>
        private List<TourPrice> tourPricelist;

        /// <summary>
        /// A BarManager owns the bars and bar items of the form. An item such as a BarButtonItem
        /// shows only where a link to it is placed on a bar or popup menu that belongs to this
        /// manager.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// A Bar displays item links in the order of its LinksPersistInfo or ItemLinks collection;
        /// it takes effect only when it is in the BarManager's Bars collection.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// The four BarDockControl fields are the top, bottom, left and right docking areas; a bar
        /// docked to an edge is drawn inside the matching dock control.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// A BarButtonItem raises ItemClick when any of its links is pressed, so one item reached
        /// from both a bar and a menu runs the same handler.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// A LookUpEdit writes the ValueMember of the chosen row to EditValue and shows the
        /// DisplayMember text; if EditValue matches no row of its data source, no matching text is
        /// found to display.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        /// <summary>
        /// When the list behind a BindingSource is empty, its Position is -1 and Current is null,
        /// so code reading Current must allow for null.
        /// </summary>
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraEditors.LabelControl lblRegion;
        /// <summary>
        /// Controls bound to the same BindingSource share its current item, so moving Position here
        /// moves every control bound to it at once.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Six BindingSource fields follow in three pairs with the suffixes none, 2 and 1. Each
        /// keeps its own current position, so moving one does not move the others unless one is
        /// chained to another through its DataSource.
        /// </summary>
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        /// <summary>
        /// A GridLookUpEdit lists its choices as rows in the GridView set as its View; picking a
        /// row writes that row's ValueMember to EditValue.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        /// <summary>
        /// A GridView's columns show only when they are in its Columns collection and visible;
        /// being declared next to the view does not place them there.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        /// <summary>
        /// Its field name does not bind it to an editor; the GridLookUpEdit whose View property
        /// points to this object is the one that shows it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        /// <summary>
        /// A LookUpEdit like lookUpEdit3; its EditValue follows the ValueMember of the row the user
        /// picks.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// A separate BindingSource, so its current row is independent of hotelBindingSource unless
        /// one is chained to the other.
        /// </summary>
        private System.Windows.Forms.BindingSource samoHotelBindingSource;
        /// <summary>
        /// Despite its name, the field is typed as a GridLookUpEdit, not a SpinEdit, so its value
        /// is picked from rows in a popup grid rather than stepped with spin buttons.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit crossHotelSpinEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraEditors.TextEdit txtArrivalOrderNo;
        /// <summary>
        /// An XtraTabControl shows the page in SelectedTabPage. Ten XtraTabPage fields are declared
        /// here, and a page appears only after it is added to a tab control's TabPages collection.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabContainerHotel;
        private DevExpress.XtraTab.XtraTabPage tabHotel;
        private DevExpress.XtraTab.XtraTabPage tabRoom;
        private System.Windows.Forms.BindingSource roomTypeBindingSource;
        private DevExpress.XtraTab.XtraTabPage tabChild;
        /// <summary>
        /// A GridControl draws its data through its MainView, and the grid shows a column only when
        /// that column belongs to the view and is visible.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxChildren;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxGuest;
        private DevExpress.XtraGrid.Columns.GridColumn colMinPaidAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomTypeId;
        /// <summary>
        /// A repository item is an editor template: a grid column uses it only when it is assigned
        /// to the column's ColumnEdit, and the grid then creates an in-place editor from it each
        /// time a cell is edited.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxAge;
        private DevExpress.XtraGrid.Columns.GridColumn colMinAge;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        /// <summary>
        /// Another BarButtonItem; like barButtonItem1 it does nothing visible until a link to it
        /// sits on a bar or menu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        /// <summary>
        /// Two further BindingSource fields; each carries its own list and current position.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelRoomTypesBindingSource;
        private System.Windows.Forms.BindingSource hotelChildAgesBindingSource;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit txtDepartureOrderNo;
        /// <summary>
        /// A LookUpEdit whose EditValue is null when nothing is chosen, so code reading it must
        /// allow for null.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.BindingSource hotelCategoryBindingSource;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        /// <summary>
        /// A GroupControl is a captioned container. Setting Enabled to false on it disables every
        /// child control it holds, and hiding it hides them as well.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpRegion;
        private DevExpress.XtraEditors.GroupControl grpHotel;
        private DevExpress.XtraEditors.GroupControl grpCode;
        private DevExpress.XtraEditors.GroupControl grpComination;
        private DevExpress.XtraEditors.GroupControl grpManeger;
        private DevExpress.XtraEditors.LabelControl kullanimlabel;
        private DevExpress.XtraEditors.GroupControl grpRoute;
        private DevExpress.XtraEditors.TextEdit textEdit20;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit textEdit22;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit textEdit21;
        /// <summary>
        /// A CheckEdit exposes Checked as a bool; when AllowGrayed is on it can also be in the
        /// indeterminate state, where CheckState is Indeterminate.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit textEdit24;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        /// <summary>
        /// One of the ten XtraTabPage fields; like the rest, it shows only after it is added to a
        /// tab control's TabPages collection.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabHotelFeature;
        /// <summary>
        /// A BindingSource named only by number; which list it supplies depends on the DataSource
        /// assigned to it.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// GridControl whose view gridView19 is declared next; the check-box repository item below
        /// it affects a column only if that column's ColumnEdit is set to it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        /// <summary>
        /// A RepositoryItemCheckEdit in a grid edits a bool cell in place; a click toggles the
        /// value of the row under the cursor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit textEdit25;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private System.Windows.Forms.BindingSource hotelGroupBindingSource;
        /// <summary>
        /// A SearchLookUpEdit works like a GridLookUpEdit but adds a find panel to its popup view,
        /// so typed text filters the popup rows before a row is chosen.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private System.Windows.Forms.BindingSource countryBindingSource;
        /// <summary>
        /// Despite its name, the field is typed as a LookUpEdit, so it picks a row from a list and
        /// does not spin a number.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit countrySpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        /// <summary>
        /// Each BindingSource such as this one keeps its own Position, and that Position is -1
        /// while its list is empty.
        /// </summary>
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraTab.XtraTabPage tabCompany;
        /// <summary>
        /// A GridControl with view gridView6; the three repository editors declared with it take
        /// effect only on columns whose ColumnEdit points to them.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        /// <summary>
        /// A separate BindingSource, so its current row is independent of those of the other
        /// sources.
        /// </summary>
        private System.Windows.Forms.BindingSource CompanySource;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit textEdit32;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit textEdit34;
        private System.Windows.Forms.BindingSource guideBindingSource;
        /// <summary>
        /// Another SearchLookUpEdit; its find panel filters the rows of whichever GridView is set
        /// as its View.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        /// <summary>
        /// Two route BindingSource fields; as separate objects they track separate current rows.
        /// </summary>
        private System.Windows.Forms.BindingSource RoutebindingSource2;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private System.Windows.Forms.BindingSource OpConfirmeSource;
        /// <summary>
        /// Despite its name, the field is typed as a SearchLookUpEdit, so its popup is a searchable
        /// grid rather than a plain list.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit2;
        /// <summary>
        /// The names of this view and of the editor declared before it differ; the editor that
        /// shows this view is the one whose View property is set to it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit5View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn colMinAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colMinChild;
        /// <summary>
        /// One of the ten XtraTabPage fields; it shows only after it is added to a tab control's
        /// TabPages collection.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabConnection;
        /// <summary>
        /// A GridControl with view gridView10; of the repository items declared after it, each
        /// affects only a column whose ColumnEdit is set to it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private System.Windows.Forms.BindingSource operatorServiceSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorId;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit5;
        /// <summary>
        /// One of the ten XtraTabPage fields.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabDailyPlain;
        /// <summary>
        /// A GridControl fed through DailyPlanSource only if its DataSource is set to that
        /// BindingSource, since declaring the two together does not bind them.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl5;
        private System.Windows.Forms.BindingSource DailyPlanSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDay;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId;
        /// <summary>
        /// A RepositoryItemPopupContainerEdit shows the PopupContainerControl set as its
        /// PopupControl. The cell value is not taken from the popup's contents by itself: it
        /// changes only through the QueryResultValue event when the popup closes.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardId;
        /// <summary>
        /// A PopupContainerControl is shown inside a popup editor and can hold any controls, such
        /// as a grid and buttons. It should be shown only through its popup editor and not also
        /// placed as a normal visible child of the form.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        /// <summary>
        /// A RadioGroup's EditValue is the Value of the selected item, and its SelectedIndex is -1
        /// when no item is selected.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup4;
        private System.Windows.Forms.BindingSource ArrivalToSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private System.Windows.Forms.BindingSource CalcTypeSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelRoomTypeId;
        /// <summary>
        /// A search lookup used as an in-grid editor; like the standalone SearchLookUpEdit, it
        /// filters its popup rows with a find panel before writing the chosen row's ValueMember to
        /// the cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private System.Windows.Forms.BindingSource RoomType;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        /// <summary>
        /// One of the ten XtraTabPage fields.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabContract;
        private System.Windows.Forms.BindingSource BuyContractBindingSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        /// <summary>
        /// Two grid views follow this GridControl. A GridControl draws only its MainView at the top
        /// level, and a second view is shown only if it is registered in the grid's LevelTree.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdContract;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority5;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckInDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckOutDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode15;
        private DevExpress.XtraGrid.Columns.GridColumn colCode25;
        private DevExpress.XtraGrid.Columns.GridColumn colCode35;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId9;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate5;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser5;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark8;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateBegin5;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateEnd5;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate5;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser5;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardId1;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupRemark2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateBegin;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn colSeasonId7;
        /// <summary>
        /// A PopupMenu shows only the item links added to it, needs a BarManager through its
        /// Manager property, and opens when ShowPopup is called with a screen point.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// A BarButtonItem; its ItemClick fires from any of its links, including a link inside
        /// popupMenu1.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        /// <summary>
        /// A PanelControl is a plain container. Like a GroupControl, disabling or hiding it
        /// disables or hides every control it holds.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private System.Windows.Forms.BindingSource productPlanTemplateBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// A SearchLookUpEdit, and gridView15 is declared next. Which GridView it shows in its
        /// popup is decided by its View property, not by the order of the fields.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl lblArrivalOrderNo;
        private DevExpress.XtraEditors.LabelControl lblDepartureOrderNo;
        /// <summary>
        /// One of the ten XtraTabPage fields.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabTourPrice;
        private System.Windows.Forms.BindingSource tourChargeBindingSource;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        private System.Windows.Forms.BindingSource serviceBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource opTypeBindingSource;
        /// <summary>
        /// A GridControl declared with the TourCharge columns that follow; a column belongs to the
        /// view only when it is in gridView16's Columns collection.
        /// </summary>
        private DevExpress.XtraGrid.GridControl tourChargeGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private DevExpress.XtraGrid.Columns.GridColumn colNecessary;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId3;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate3;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser3;
        private DevExpress.XtraGrid.Columns.GridColumn colServisId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit LookupServiceAll;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupEsnaf;
        private DevExpress.XtraGrid.Columns.GridColumn colTourId;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate3;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser3;
        private DevExpress.XtraGrid.Columns.GridColumn colSubRegion;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupAraBolge;
        private DevExpress.XtraGrid.Columns.GridColumn colDay;
        /// <summary>
        /// A RepositoryItemCalcEdit edits a decimal through a popup calculator. For example, typing
        /// 12, then "*", then 3 and Enter writes 36 to the cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colChargeType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate2;
        /// <summary>
        /// A RepositoryItemDateEdit edits a DateTime cell through a calendar popup; a cleared cell
        /// holds null.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupHizmet;
        private System.Windows.Forms.BindingSource serviceBindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode6;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark9;
        private System.Windows.Forms.BindingSource groupCardBindingSource;
        private System.Windows.Forms.BindingSource tourPacketsBindingSource;
        private System.Windows.Forms.BindingSource priceTypeBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource tourPriceBindingSource;
        private System.Windows.Forms.BindingSource OperatorFormbindingSource;
        private DevExpress.XtraGrid.GridControl gridControlPrice;
        /// <summary>
        /// In a BandedGridView, each column shows only when it is placed in a GridBand's Columns
        /// collection. Five GridBand fields are declared below, and a column left out of every band
        /// is not shown even if it is visible.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBeginDate1;
        /// <summary>
        /// A date editor; when its column's ColumnEdit points to it, a cleared cell holds null
        /// rather than a date.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEndDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalesDateBegin;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalesDateEnd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelGroupId;
        /// <summary>
        /// In-grid search lookups such as this one write the chosen row's ValueMember to the cell
        /// and show its DisplayMember text, each through its own popup GridView.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRegionGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrency2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemRegion;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdultPrice1;
        /// <summary>
        /// Another calculator editor. It applies only to columns whose ColumnEdit is set to it, and
        /// any number of columns can share it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit OperatorItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtelId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit OtelItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplierId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit EsnafItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colServiceId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit HizmetItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPacketId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit PaketItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPriceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit PriceTypeItemLookUpEdit12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit5View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate2;
        /// <summary>
        /// Age, rate and price columns for babies and children. Each one shows only after it is
        /// placed in one of the five bands.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBabyAge11;
        /// <summary>
        /// A single repository item can serve several columns. Changing its properties, such as a
        /// display format, changes how every column that uses it edits its cells.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBabyAge21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBabyRate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBabyPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChildAge11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChildAge21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChildRate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChildPrice1;
        /// <summary>
        /// A separate GridView with columns of similar names. Its columns belong to it and not to
        /// bandedGridView1, so settings on one view do not reach the other.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn colAdultPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colBabyAge1;
        private DevExpress.XtraGrid.Columns.GridColumn colBabyAge2;
        private DevExpress.XtraGrid.Columns.GridColumn colBabyPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colBabyRate;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colChildAge1;
        private DevExpress.XtraGrid.Columns.GridColumn colChildAge2;
        private DevExpress.XtraGrid.Columns.GridColumn colChildPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colChildRate;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrency1;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCard;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser1;
        private DevExpress.XtraGrid.Columns.GridColumn colTour;
        private DevExpress.XtraGrid.Columns.GridColumn colTour1;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser1;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        /// <summary>
        /// A SplitContainerControl holds two panels, Panel1 and Panel2, divided by a movable
        /// splitter; collapsing one panel gives the whole area to the other.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        /// <summary>
        /// The five GridBand fields are declared out of numeric order. Bands are shown in the order
        /// of the view's Bands collection, not in the order of their names.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTour2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit9View;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private System.Windows.Forms.BindingSource bindingSource2;
        /// <summary>
        /// A SimpleButton raises Click when pressed, and is enabled or disabled through its Enabled
        /// property.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton masrafsilsimpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.BindingSource tourPacketBindingSource;
        /// <summary>
        /// A second split container with the same two-panel behavior as splitContainerControl1.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        /// <summary>
        /// A GridControl with view gridView22; the repository editors declared after it affect only
        /// columns whose ColumnEdit points to them.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        /// <summary>
        /// Like repositoryItemPopupContainerEdit1, this editor shows the control set as its
        /// PopupControl. It yields a value only through QueryResultValue.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        /// <summary>
        /// A SearchLookUpEdit with searchLookUpEdit6View declared next; filtering and the chosen
        /// value work as in the other search lookups.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit6View;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        /// <summary>
        /// A separate BindingSource; its Current is null while its list is empty.
        /// </summary>
        private System.Windows.Forms.BindingSource ChargeDaySource;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        /// <summary>
        /// A RadioGroup; its EditValue is the Value of the checked item, so setting EditValue to a
        /// value no item carries leaves no item checked.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rdContract;
        /// <summary>
        /// Another BarButtonItem; it can be pressed only where a link to it is shown on a bar or
        /// menu.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        /// <summary>
        /// Three lookup repository items. Each shows a display text for the key held in a cell and
        /// writes the chosen key back to that cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit YetkirepositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit DvzrepositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit HotelrepositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        /// <summary>
        /// Like the other BindingSource fields, it keeps its own position and current item.
        /// </summary>
        private System.Windows.Forms.BindingSource IntegrationUserBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIntegrationId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        /// <summary>
        /// Minimum and maximum child-age columns. They show only after they are added to a view's
        /// Columns collection and made visible.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colMinCHildAge;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxChildAge;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        /// <summary>
        /// A SpinEdit holds a decimal Value stepped by Increment, which is 1 by default, so
        /// pressing the up button at 3 gives 4. When MinValue and MaxValue are both 0, the value
        /// has no range limit.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit RoomSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit textEdit26;
        /// <summary>
        /// A grid column that shows only after it is added to a view's Columns collection and made
        /// visible.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPassive;
        /// <summary>
        /// A BarEditItem hosts the repository editor set as its Edit property, here likely
        /// repositoryItemCheckEdit4, and keeps the current value in its EditValue.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        /// <summary>
        /// A BarCheckItem flips Checked on each click. Items that share a nonzero GroupIndex act
        /// like radio buttons, so checking one unchecks the others.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraEditors.TextEdit textEdit28;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.TextEdit textEdit27;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        /// <summary>
        /// A CheckEdit; Checked reads false both when the box is unchecked and, if AllowGrayed is
        /// on, when it is indeterminate.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        /// <summary>
        /// One of the ten XtraTabPage fields. Like the others, it shows only after it is added to a
        /// tab control's TabPages collection.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtp_AuthOperator;
        /// <summary>
        /// Two more BindingSource fields with separate current rows.
        /// </summary>
        private System.Windows.Forms.BindingSource MarketViewSource;
        private System.Windows.Forms.BindingSource operatorViewBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        /// <summary>
        /// A GridControl with view gridView24; its check-box and lookup repository items apply to a
        /// column only through that column's ColumnEdit.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl16;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn139;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        /// <summary>
        /// A GridControl with view gridView25. Its columns and editors follow the same rules as the
        /// other grids: a column shows only in its view, and an editor applies only through
        /// ColumnEdit.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId4;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn141;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// A GridControl with view gridView26; the editors declared with it are not tied to it
        /// until a column's ColumnEdit is set.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit35;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit37;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        /// <summary>
        /// A separate BindingSource; it tracks its own current row and has Position -1 while empty.
        /// </summary>
        private System.Windows.Forms.BindingSource usedOperatorBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        /// <summary>
        /// A captioned container; disabling it disables every control placed inside it.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        /// <summary>
        /// A second SpinEdit. Its Value is a decimal with the same Increment and MinValue/MaxValue
        /// rules as RoomSpinEdit.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl44;
    }
}
