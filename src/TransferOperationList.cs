/*
 * Declares the private instance fields of a DevExpress XtraForm. One field is a list of
 * TransferInfo records, and the using alias makes that short name mean BelteTix.Data.TransferInfo.
 * The rest are the form's bar manager, bars, bar items, popup menus, editors, grid controls, grid
 * views, banded columns, repository editors and BindingSource components. No field has an
 * initializer and none is assigned here, so each starts as null and must be set before it is read.
 * Reading any of them earlier throws NullReferenceException.
 */
using System.Collections.Generic;
using TransferInfo = BelteTix.Data.TransferInfo;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A generic List of TransferInfo records held by this form instance. With no initializer
        /// it is null until something assigns it. Calling Add or Count on it, or looping over it
        /// with foreach, throws NullReferenceException before that assignment. A null field and an
        /// assigned empty list are therefore two different states to check. Assigning a list object
        /// shares that reference; it does not copy the list.
        /// </summary>
        private List<TransferInfo> secilenlerinfo;

        /// <summary>
        /// A DevExpress BarManager owns the bars, bar items and popup menus of a form. Bar items,
        /// BarEditItems and PopupMenus are shown through a manager, and the manager draws its bars
        /// into BarDockControl instances, one for each edge it can dock to.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// A Bar is a toolbar, menu or status strip made of links to BarItem objects. Because links
        /// point at shared items, one BarButtonItem can appear in this bar and in a PopupMenu at
        /// the same time. Disabling or hiding that item affects every place that links it.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// BarDockControl is the surface a BarManager docks bars into. The manager uses one per
        /// edge, so each of these four controls belongs to that manager and not to the form's other
        /// layout.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// DateEdit keeps its value in EditValue as an object, which is null when the editor is
        /// cleared. Its DateTime property reports DateTime.MinValue instead of throwing in that
        /// case. A range check against another date therefore has to treat MinValue as "no date",
        /// not as a real lower bound.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtTransferEnd;
        private DevExpress.XtraEditors.DateEdit dtTransferBegin;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// A BindingSource sits between a data list and the controls bound to it. It exposes
        /// Current and Position and passes on change notifications. Controls sharing one
        /// BindingSource share one current item and move together. Setting its DataSource replaces
        /// the list that every bound control sees.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// SearchLookUpEdit shows DisplayMember text but stores the ValueMember key of the chosen
        /// row in EditValue. Its dropdown is a GridView with a search box, so it handles long
        /// lists. EditValue is null when nothing is chosen.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit OtelsearchLookUpEdit1;
        /// <summary>
        /// A plain GridView. When it serves as the view of a SearchLookUpEdit, its columns decide
        /// what the dropdown lists. Those columns need FieldName values that match properties of
        /// the bound rows.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        /// <summary>
        /// A GridColumn shows the row property named by its FieldName. If that name matches no
        /// property of the bound type and the column is not set up as unbound, it has no data to
        /// display.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        /// <summary>
        /// SimpleButton raises Click when pressed. With no handler attached, pressing it has no
        /// effect.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// GridControl is the host surface of the grid. It displays rows through its MainView and
        /// can hold several views, each with its own columns, focused row and selection. Its
        /// DataSource is shared by those views.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlVoucher1;
        /// <summary>
        /// Repository items hold editor settings and are not controls. A grid column uses one
        /// through its ColumnEdit property, and one item can serve several columns. Changing its
        /// DataSource, DisplayMember or ValueMember therefore changes every column that points at
        /// it. A lookup item turns a stored key into display text, and a key missing from its
        /// DataSource has no matching text to show.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        /// <summary>
        /// A date repository item edits DateTime cells in place. The grid writes the edited value
        /// back to the row only when the edit is posted, for example on leaving the cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        /// <summary>
        /// Another BindingSource. Any grid or editor bound through it follows its Current item, and
        /// calling ResetBindings or replacing DataSource refreshes all of them at once.
        /// </summary>
        private System.Windows.Forms.BindingSource TransferInforBinding;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        /// <summary>
        /// A time repository item works on a DateTime value and shows its time part through the
        /// editor's mask. A cell edited with it therefore still holds a full DateTime, not a
        /// TimeSpan.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource FlightArrSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private System.Windows.Forms.BindingSource Regionsource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private System.Windows.Forms.BindingSource SubRegionSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private System.Windows.Forms.BindingSource FlightDepSource;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.BindingSource transferVehicleDetailsBindingSource;
        /// <summary>
        /// A PopupMenu opens on demand, for example through ShowPopup at a screen point. It lists
        /// links to BarItems of a BarManager, so every state change of a linked item shows up in
        /// the menu too.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu REZpopupMenu1;
        /// <summary>
        /// BarEditItem places an editor inside a bar through the repository item in its Edit
        /// property. The value lives in EditValue on the bar item, not on the repository item, and
        /// is null until set.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        /// <summary>
        /// A popup container repository item opens the PopupContainerControl named in its
        /// PopupControl property as its dropdown. Any controls placed on that container are what
        /// the user edits there.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        /// <summary>
        /// BarButtonItem raises ItemClick. The event arguments carry the clicked Item, so one
        /// handler can serve several buttons by checking e.Item.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// RadioGroup keeps the Value of the chosen item in EditValue. SelectedIndex is -1 while
        /// nothing is chosen, so code that indexes Properties.Items by it must check for -1 first.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup ServisradioGroup2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.PopupMenu ARACpopupMenu2;
        private DevExpress.XtraBars.PopupMenu ARDETpopupMenu3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        /// <summary>
        /// A second GridControl. Its focused row, selection and data source are independent of
        /// every other grid on the form.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlMusteri9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.BindingSource transferVehicleDetailsBindingSource1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.PopupMenu DetaypopupMenu1;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private System.Windows.Forms.BindingSource customerDetailBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        /// <summary>
        /// BandedGridView groups columns under GridBand headers. A BandedGridColumn is displayed
        /// only when it belongs to a band, so a column with no OwnerBand stays hidden even when its
        /// Visible flag is true.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView2;
        /// <summary>
        /// A banded column behaves like a GridColumn for binding, taking its data from the row
        /// property named by FieldName. Where it appears is set by its band and its row and column
        /// index inside that band.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPickUpTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegion;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAirPortName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourVehicleId;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.DateEdit BeginTime;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// LookUpEdit lists choices in a simple dropdown instead of a searchable grid. EditValue
        /// holds the ValueMember key of the chosen row. GetSelectedDataRow returns that row object,
        /// or null when nothing matches.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit IsyerilookUpEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        /// <summary>
        /// PopupContainerControl is a panel that stays hidden on the form. It is shown only as the
        /// dropdown of a popup container editor, and controls placed in it are created with the
        /// form and shown inside that dropdown.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl MusteripopupContainerControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colY;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMpRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMeetingTime1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMeetingPlaceCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriverCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVehicleRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriverName2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriverName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDriverCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrGuideName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrGuideCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRouteRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRouteCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colModel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperationCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPlate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCapacity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColor1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        /// <summary>
        /// BarSubItem opens a nested list of item links. Choosing an entry raises ItemClick on the
        /// child item that was clicked, not on the sub item itself.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        /// <summary>
        /// A BindingSource for lookup data. A lookup repository item bound to it finds display text
        /// by key in whatever list is current, so replacing or emptying that list changes the text
        /// shown in every bound cell.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        /// <summary>
        /// Another SearchLookUpEdit. Its EditValue is null until a row is chosen, so code that
        /// filters by it must handle the null case separately from a real key.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colServiceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLineNummer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalNummer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDutyCode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit4;
        /// <summary>
        /// CheckedComboBoxEdit lets several items be checked at once. EditValue is one string of
        /// the checked values joined by the separator character, a comma by default. Code that
        /// needs the individual values has to split that string, and with nothing checked there is
        /// nothing to split.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoundType;
        private DevExpress.XtraBars.BarButtonItem YetbarButtonItem27;
        private DevExpress.XtraBars.BarButtonItem CocbarButtonItem28;
        private DevExpress.XtraBars.BarButtonItem BebbarButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        /// <summary>
        /// A bar button item. Like every BarItem, its Caption can be rewritten at runtime, and
        /// every link to it in bars or menus shows the new text.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem TotalbarButtonItem28;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemark1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRemark;
        /// <summary>
        /// PanelControl is a skinned container. Hiding or disabling it does the same to every
        /// control placed inside it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private System.Windows.Forms.BindingSource customerDetailBindingSource1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        /// <summary>
        /// A LookUpEdit. Reading EditValue gives the stored key, which is null or DBNull when empty
        /// depending on how the editor was cleared. A plain cast to a numeric type should guard
        /// against both.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit OperatorLookup;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit MarketsearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        /// <summary>
        /// A column of a lookup dropdown view. Its FieldName must match a property of the rows in
        /// the lookup's data source, or the column is empty.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private System.Windows.Forms.BindingSource customerDetailBindingSource2;
        private DevExpress.XtraGrid.Columns.GridColumn colTitler;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colSira;
        private DevExpress.XtraGrid.Columns.GridColumn colSeperate;
        private DevExpress.XtraGrid.Columns.GridColumn colTcNo;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationDetailId;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colPassSerialNo;
        private DevExpress.XtraGrid.Columns.GridColumn colPassNo;
        private DevExpress.XtraGrid.Columns.GridColumn colMobilPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colFax;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAge;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private System.Windows.Forms.BindingSource customerDetailBindingSource3;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationId;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraEditors.DateEdit EndTime;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        /// <summary>
        /// ComboBoxEdit keeps the chosen item or typed text in EditValue. SelectedIndex is -1 when
        /// the current text matches no item in Properties.Items.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferType;
        /// <summary>
        /// A further LookUpEdit. Several lookups here can point at the same BindingSource, and in
        /// that case they share its Current position but keep separate EditValues.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit BolgeGrouplookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit trGroupBolgeLookUpEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit BolgelookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraEditors.SearchLookUpEdit TrBolgelookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarEditItem barEditItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraBars.BarEditItem barEditItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// Another ComboBoxEdit. Its items are plain objects, so comparing EditValue with a string
        /// works only when the items were added as strings.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit OnlyTrcomboBoxEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOnlyTansfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOnlyGelis;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOnlyVaris;
        private DevExpress.XtraGrid.Columns.GridColumn colorderno;
        /// <summary>
        /// CheckEdit exposes Checked as a bool and EditValue as an object. CheckedChanged fires on
        /// every toggle, including changes made in code.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit PricecheckEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransferCurr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeppTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeppTransferCurr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferCurr;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        /// <summary>
        /// Another GridControl. A grid's view holds its own filter and sort, so the rows it shows
        /// can be a subset of what its data source contains.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoutePlaningId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVehicleCompanyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private System.Windows.Forms.BindingSource vehicleCompanyBindingSource;
        /// <summary>
        /// A calc repository item edits numbers with a calculator dropdown. Its value is a decimal,
        /// so the grid writes a decimal back to the bound property.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource routePlanningBindingSource1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraBars.BarEditItem CostbarEditItem7;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarEditItem CostCurbarEditItem8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfoGuideId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfoGuideId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit GuiderepositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// BarStaticItem only displays its Caption. Updating Caption at runtime is how new text
        /// appears in it, and it has no value of its own.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarStaticItem TrfbarStaticItem3;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        /// <summary>
        /// TextEdit gives a string through Text but keeps EditValue as an object that may be null.
        /// The two need different empty checks.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit VouchertextEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDutyCodeRow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        /// <summary>
        /// PopupControlContainer is a panel of the bar system, shown from a dropdown bar button or
        /// with ShowPopup. It needs a BarManager to open, and the controls placed on it appear only
        /// while it is open.
        /// </summary>
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        /// <summary>
        /// A second CheckedComboBoxEdit. Its checked values come back as one separated string in
        /// EditValue, just as described for the first one.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit ServicelookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourVehicleLock;
        /// <summary>
        /// A check repository item edits a bool property in place. The new value reaches the bound
        /// row once the cell edit is posted.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHasRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFromAirport;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colToAirport;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer2;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;
        private DevExpress.XtraEditors.SimpleButton simpleButton14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraEditors.SimpleButton simpleButton15;
        private DevExpress.XtraGrid.Columns.GridColumn colETDSCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSeat;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit DutyEnd;
        private DevExpress.XtraEditors.TextEdit DutyBegin;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        /// <summary>
        /// Unlike the editors around it, this is a plain Windows Forms TextBox. It has no EditValue
        /// and is not drawn by DevExpress skins, and its Text is an empty string when nothing is
        /// typed.
        /// </summary>
        private System.Windows.Forms.TextBox FlightsText;
        private DevExpress.XtraEditors.SearchLookUpEdit FlightsSearchLookUp;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraEditors.SimpleButton simpleButton17;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraService;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colExtraService1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private System.Windows.Forms.BindingSource GuideGroupbindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherRemark;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraEditors.PanelControl panelControlFenriro;
        /// <summary>
        /// A further GridControl with its own views, focus and selection. Handlers that read a
        /// focused row must take it from this grid's view and not from another.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource bindingSourceFenriro;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId2;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId1;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult2;
        private DevExpress.XtraGrid.Columns.GridColumn colChild2;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby2;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId1;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Id1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId1;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceId1;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleType1;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId1;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colColor2;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colAirport;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstHotel;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferRemark2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton20;
        private DevExpress.XtraEditors.SimpleButton simpleButton19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        /// <summary>
        /// Each search lookup repository item carries its own dropdown GridView, declared as a
        /// separate field. That view's columns decide what the dropdown lists, and the ValueMember
        /// key of the picked row is what the grid cell stores.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit3View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit5View;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit6View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit7View;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightTo;
        private DevExpress.XtraGrid.Columns.GridColumn colOperator;
        private DevExpress.XtraGrid.Columns.GridColumn colArrHotel;
        private DevExpress.XtraGrid.Columns.GridColumn colDepHotel;
        private DevExpress.XtraGrid.Columns.GridColumn colFlight;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightTime1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferType1;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate1;
        private DevExpress.XtraGrid.Columns.GridColumn colTrGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightTime2;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit8View;
        private DevExpress.XtraGrid.Columns.GridColumn colTrGuideCode1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem61;
        private DevExpress.XtraEditors.SimpleButton simpleButton21;
        private DevExpress.XtraBars.BarButtonItem StrbarButtonItem62;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton simpleButton22;
        private DevExpress.XtraEditors.SimpleButton simpleButton23;
        private DevExpress.XtraGrid.Columns.GridColumn colOutOfCapacity;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCame;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer3;
        private DevExpress.XtraEditors.TextEdit remark1textEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton24;
        private DevExpress.XtraEditors.SimpleButton simpleButton25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLandingTime;
        /// <summary>
        /// A time repository item. Cells that use it still store a full DateTime, so two values
        /// compared by time alone must compare their TimeOfDay, not the whole value.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colMainRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPickUpTime1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem63;
        private DevExpress.XtraBars.BarButtonItem barButtonItem64;
        private DevExpress.XtraBars.BarButtonItem barButtonItem65;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit tvremark3textEdit;
        private DevExpress.XtraEditors.TextEdit trremark2textEdit;
        private DevExpress.XtraBars.BarButtonItem bebbarButtonItem66;
        private DevExpress.XtraEditors.CheckEdit ExtracheckEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem66;
        private DevExpress.XtraBars.BarButtonItem barButtonItem67;
        private DevExpress.XtraBars.BarButtonItem barButtonItem68;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCameDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSecondVehicleId;
        private DevExpress.XtraBars.BarButtonItem barButtonItem69;
        private DevExpress.XtraGrid.Columns.GridColumn colMainRecId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem70;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCostCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem71;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colDutyCode1;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer4;
        private DevExpress.XtraEditors.SimpleButton simpleButton26;
        private DevExpress.XtraEditors.SimpleButton simpleButton27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem72;
        /// <summary>
        /// A BindingSource for a lookup list. An empty list here leaves every cell bound through it
        /// with a key that matches no row.
        /// </summary>
        private System.Windows.Forms.BindingSource BreakPointbindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn colBreakPoint;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem73;
        private DevExpress.XtraBars.BarEditItem barEditItem8;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem74;
        /// <summary>
        /// Despite its name this field is a SpinEdit. Its Value is a decimal and not text, and when
        /// Minimum and Maximum are both zero the spin range is not limited.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit textEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate2;
        private DevExpress.XtraGrid.Columns.GridColumn colTabelaNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVehicleType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        /// <summary>
        /// GridBand is a header group in a banded view. Bands nest through Children, and a band's
        /// width follows the columns under it, so hiding a band hides every column it owns.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Columns.GridColumn colNoShow;
        /// <summary>
        /// Another check repository item. It is a separate object from the earlier ones, so its
        /// settings can differ without affecting those columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colNoShow1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate3;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName1;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName3;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName1;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode6;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit35;
        private DevExpress.XtraGrid.Columns.GridColumn colArrTrfRegion;
        /// <summary>
        /// A search lookup repository item with its own dropdown view. Cells using it show the
        /// DisplayMember text for the stored key, and a key that is missing from the list has no
        /// text.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit11View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit9View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit10View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastHotel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem75;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferType2;
        private DevExpress.XtraGrid.Columns.GridColumn colCIPSend;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem76;
        /// <summary>
        /// The last SimpleButton on the form. Its Click has no effect unless a handler is attached.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton28;
    }
}
