/*
 * Declares the controls and in-place editors of a DevExpress form as private fields: layout
 * groups, a tab control with three tab pages, three grids, many lookup, search-lookup, date, time,
 * check and combo editor settings, and seven binding sources. No field is given a value here, so
 * each starts as null and must be created and configured before any use, or a
 * NullReferenceException follows. At run time the DevExpress types connect by property, not by
 * name or declaration order: a GridControl shows its MainView, a GridColumn can use a repository
 * item as its ColumnEdit, a search lookup opens the GridView set as its View, and binding sources
 * supply the lists.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using BelteTix.Data;
using System.Windows.Forms;
namespace BelteTix
{
    public partial class TransportCrossDefinition : XtraForm
    {
        /// <summary>
        /// A TabbedControlGroup shows LayoutControlGroup items as its tabs through its TabPages
        /// collection; the layoutControlGroup fields below share that type, but which of them are
        /// tabs, nested groups or a root depends only on how they are added, never on their
        /// numbering.
        /// </summary>
        private TabbedControlGroup tabbedControlGroup1;
        /// <summary>
        /// A LayoutControlGroup arranges its layout items in rows and columns and resizes them with
        /// its container, so a control inside it gets its bounds from the layout rather than from
        /// its own Location and Size.
        /// </summary>
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlGroup layoutControlGroup9;
        private LayoutControlGroup layoutControlGroup10;
        private LayoutControlGroup layoutControlGroup11;
        private LayoutControlGroup layoutControlGroup12;
        private LayoutControlGroup layoutControlGroup13;
        /// <summary>
        /// XtraTabControl is a tab mechanism apart from the TabbedControlGroup above; it shows
        /// XtraTabPage controls, and a page appears only once it is in the control's TabPages
        /// collection, so the page fields alone create no tabs.
        /// </summary>
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        /// <summary>
        /// A GridControl only hosts views: its rows come from its DataSource and its look from its
        /// MainView. gridView1 is declared next to it, but declaration order does not link the two;
        /// only assigning MainView does.
        /// </summary>
        private GridControl gridControl1;
        /// <summary>
        /// A GridView shows the rows of its grid in columns and edits each cell through that
        /// column's ColumnEdit repository item, or through a default editor chosen by the column's
        /// data type when no ColumnEdit is set.
        /// </summary>
        private GridView gridView1;
        /// <summary>
        /// A RepositoryItemLookUpEdit is editor settings, not a control: the cell keeps a key and
        /// shows the text found for it in the item's own DataSource through ValueMember and
        /// DisplayMember. One item can serve as ColumnEdit for many columns, so a property change
        /// reaches every column that uses it.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        /// <summary>
        /// RepositoryItemDateEdit edits DateTime cell values through a text box with a calendar
        /// dropdown; its mask and display format settings decide how a date is typed and shown.
        /// </summary>
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        /// <summary>
        /// RepositoryItemCheckEdit draws a cell as a check box; the cell values it treats as
        /// checked or unchecked, and writes back on a click, come from its ValueChecked and
        /// ValueUnchecked properties.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private RepositoryItemDateEdit repositoryItemDateEdit3;
        private RepositoryItemDateEdit repositoryItemDateEdit4;
        private RepositoryItemDateEdit repositoryItemDateEdit5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        /// <summary>
        /// A RepositoryItemSearchLookUpEdit opens a GridView popup with a search box, and the popup
        /// is whatever object its View property holds. The GridView and GridColumn fields declared
        /// after each search lookup sit beside it only by order, which connects nothing.
        /// </summary>
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        /// <summary>
        /// gridView11 has the same type as a grid's main view, so its position after
        /// repositoryItemSearchLookUpEdit1 says nothing; only the assignment that uses it shows
        /// whether it is a popup or a main view.
        /// </summary>
        private GridView gridView11;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private GridView gridView12;
        /// <summary>
        /// colCode, colPlate, colMark and the other columns read data through their FieldName
        /// property; the variable name plays no part, so renaming a field changes nothing at run
        /// time, while changing FieldName changes which property the cell shows.
        /// </summary>
        private GridColumn colCode;
        private GridColumn colPlate;
        private GridColumn colMark;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private GridView gridView13;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private GridView gridView14;
        private GridColumn colDriverCode;
        private GridColumn colDriverName;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private GridView gridView15;
        private GridColumn colGuideCode;
        private GridColumn colGuideName;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private GridView gridView16;
        private GridColumn colMeetingPlaceCode;
        private GridColumn colRemark1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private GridView gridView17;
        private GridColumn colVehicleCode;
        private GridColumn colRemark2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private GridView gridView18;
        private GridColumn colCode1;
        private GridColumn colRemark3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private GridView gridView19;
        private GridColumn colCode2;
        private GridColumn colRemark4;
        private RepositoryItemDateEdit repositoryItemDateEdit6;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private GridView gridView2;
        private GridColumn colCode3;
        private GridColumn colPlate1;
        private GridColumn colModel;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit11;
        private GridView gridView3;
        private GridColumn colDriverCode1;
        private GridColumn colDriverName1;
        /// <summary>
        /// RepositoryItemTimeEdit edits times through a masked text box with spin buttons; its mask
        /// setting decides the format the user types and sees.
        /// </summary>
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit12;
        private GridView gridView4;
        private GridColumn colVehicleCode1;
        private GridColumn colRemark5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit13;
        private GridView gridView5;
        private GridColumn colCode4;
        private GridColumn colRemark6;
        private GridColumn colRemark21;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit14;
        private GridView gridView6;
        private GridColumn colCode5;
        private GridColumn colRemark7;
        /// <summary>
        /// RepositoryItemComboBox offers a fixed Items list instead of a bound one, so unlike the
        /// lookup editors the cell stores the chosen item itself, and typed text is accepted unless
        /// its TextEditStyle forbids typing.
        /// </summary>
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit15;
        private GridView gridView7;
        private GridColumn colCode6;
        private GridColumn colPlate2;
        private GridColumn colModel1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit16;
        private GridView gridView8;
        private GridColumn colCode7;
        private GridColumn colPlate3;
        private GridColumn colModel2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit17;
        private GridView gridView9;
        private GridColumn colCode8;
        private GridColumn colPlate4;
        private GridColumn colModel3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit18;
        private GridView gridView10;
        private GridColumn colOperatorCode;
        private GridColumn colOperatorName;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        /// <summary>
        /// gridControl2 needs its own DataSource and MainView just as gridControl1 does, and any
        /// repository item its columns use must be reachable by this grid, either in its own
        /// RepositoryItems or in a shared repository it is given.
        /// </summary>
        private GridControl gridControl2;
        private GridView gridView20;
        /// <summary>
        /// The editor fields from here to repositoryItemTimeEdit4 are of the same kinds as those
        /// declared after gridControl1, but they are separate fields; changing the settings of one
        /// block's editor leaves the other blocks' editors as they are, unless both fields hold the
        /// same instance.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit35;
        private RepositoryItemDateEdit repositoryItemDateEdit7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit37;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit38;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit39;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit40;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit41;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit42;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit43;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit44;
        private RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit45;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit46;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit47;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit48;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit49;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit50;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit51;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit52;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit53;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit54;
        private RepositoryItemDateEdit repositoryItemDateEdit8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit55;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit56;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit57;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit58;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit59;
        private RepositoryItemDateEdit repositoryItemDateEdit9;
        private RepositoryItemDateEdit repositoryItemDateEdit10;
        private RepositoryItemDateEdit repositoryItemDateEdit11;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit60;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit19;
        private GridView gridView21;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit20;
        private GridView gridView22;
        /// <summary>
        /// Columns with generic names such as gridColumn1 work the same as the named ones: only
        /// their FieldName and the view whose Columns collection holds them decide what they show.
        /// </summary>
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit21;
        private GridView gridView23;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit22;
        private GridView gridView24;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit23;
        private GridView gridView25;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit24;
        private GridView gridView26;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit25;
        private GridView gridView27;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit26;
        private GridView gridView28;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit27;
        private GridView gridView29;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private RepositoryItemDateEdit repositoryItemDateEdit12;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit28;
        private GridView gridView30;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit29;
        private GridView gridView31;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private RepositoryItemTimeEdit repositoryItemTimeEdit3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit30;
        private GridView gridView32;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit61;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit31;
        private GridView gridView33;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit62;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit32;
        private GridView gridView34;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit33;
        private GridView gridView35;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit34;
        private GridView gridView36;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit35;
        private GridView gridView37;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit36;
        private GridView gridView38;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private RepositoryItemTimeEdit repositoryItemTimeEdit4;
        /// <summary>
        /// A BindingSource sits between a list and the controls bound to it, tracks a current item
        /// and raises ListChanged when the list changes; swapping its DataSource updates every grid
        /// or lookup bound to it without rebinding each control.
        /// </summary>
        private BindingSource vehicleTypeBindingSource;
        private BindingSource operatorBindingSource;
        private BindingSource crossOperatorsBindingSource;
        /// <summary>
        /// This name uses a different letter case from the other binding sources; C# names are
        /// case-sensitive, so any reference must spell CrossDeffbindingSource1 exactly.
        /// </summary>
        private BindingSource CrossDeffbindingSource1;
        /// <summary>
        /// When a column uses a lookup editor as ColumnEdit, the cell keeps the key from the
        /// lookup's ValueMember and shows its DisplayMember text; a key with no match in the
        /// lookup's list shows no text.
        /// </summary>
        private GridColumn colOperatorId;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit37;
        /// <summary>
        /// Its name ties it to repositoryItemSearchLookUpEdit37, but that holds only if the
        /// editor's View is set to this object; colOperatorCode1 and colOperatorName1 show in the
        /// popup only after being added to this view's Columns.
        /// </summary>
        private GridView repositoryItemSearchLookUpEdit37View;
        private GridColumn colOperatorCode1;
        private GridColumn colOperatorName1;
        private GridColumn colOperatorText;
        private GridColumn colRecordUser;
        /// <summary>
        /// colRecordUser, colRecordDate and colRecId recur with suffixes 1 and 2; each is a
        /// distinct GridColumn, and a column belongs to one view's Columns collection, so each view
        /// needs its own set even when the FieldName values match.
        /// </summary>
        private GridColumn colRecordDate;
        private GridColumn colRecId;
        private BindingSource crossTransferTypeBindingSource;
        /// <summary>
        /// colTransferTypeId and colOperatorTransferType are plain GridColumn fields like the
        /// others; whether the id column shows a key or lookup text depends on the ColumnEdit it is
        /// given.
        /// </summary>
        private GridColumn colTransferTypeId;
        private GridColumn colOperatorTransferType;
        private GridColumn colRecordUser1;
        private GridColumn colRecordDate1;
        private GridColumn colRecId1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit38;
        private GridView repositoryItemSearchLookUpEdit38View;
        private GridColumn colVehicleCode2;
        private GridColumn colRemark;
        /// <summary>
        /// xtraTabPage3 hosts its controls as ordinary WinForms children, so a grid appears on it
        /// only once added to the page's Controls or placed in a layout on it.
        /// </summary>
        private XtraTabPage xtraTabPage3;
        /// <summary>
        /// gridControl3 is followed by editor and popup view fields of the same kinds as those
        /// after the first two grids; as with them, which grid uses which editor is set by
        /// ColumnEdit and RepositoryItems, not by position here.
        /// </summary>
        private GridControl gridControl3;
        private GridView gridView39;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit39;
        private GridView gridView40;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit63;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit64;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit65;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit66;
        private RepositoryItemDateEdit repositoryItemDateEdit13;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit67;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit68;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit69;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit70;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit71;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit72;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit73;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit74;
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit75;
        private RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit76;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit77;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit78;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit79;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit80;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit81;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit82;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit83;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit84;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit85;
        private RepositoryItemDateEdit repositoryItemDateEdit14;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit86;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit87;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit88;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit89;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit90;
        private RepositoryItemDateEdit repositoryItemDateEdit15;
        private RepositoryItemDateEdit repositoryItemDateEdit16;
        private RepositoryItemDateEdit repositoryItemDateEdit17;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit91;
        /// <summary>
        /// Search lookups with no popup columns declared after them, such as this one, still open a
        /// GridView popup; the columns it shows are those in its View's Columns collection.
        /// </summary>
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit40;
        private GridView gridView41;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit41;
        private GridView gridView42;
        private GridColumn gridColumn46;
        private GridColumn gridColumn47;
        private GridColumn gridColumn48;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit42;
        private GridView gridView43;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit43;
        private GridView gridView44;
        private GridColumn gridColumn49;
        private GridColumn gridColumn50;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit44;
        private GridView gridView45;
        private GridColumn gridColumn51;
        private GridColumn gridColumn52;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit45;
        private GridView gridView46;
        private GridColumn gridColumn53;
        private GridColumn gridColumn54;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit46;
        private GridView gridView47;
        private GridColumn gridColumn55;
        private GridColumn gridColumn56;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit47;
        private GridView gridView48;
        private GridColumn gridColumn57;
        private GridColumn gridColumn58;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit48;
        private GridView gridView49;
        private GridColumn gridColumn59;
        private GridColumn gridColumn60;
        private RepositoryItemDateEdit repositoryItemDateEdit18;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit49;
        private GridView gridView50;
        private GridColumn gridColumn61;
        private GridColumn gridColumn62;
        private GridColumn gridColumn63;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit50;
        private GridView gridView51;
        private GridColumn gridColumn64;
        private GridColumn gridColumn65;
        /// <summary>
        /// Each time editor is a separate field, so a mask set on repositoryItemTimeEdit5 does not
        /// change repositoryItemTimeEdit6 or the time editors of the other blocks.
        /// </summary>
        private RepositoryItemTimeEdit repositoryItemTimeEdit5;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit51;
        private GridView gridView52;
        private GridColumn gridColumn66;
        private GridColumn gridColumn67;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit92;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit52;
        private GridView gridView53;
        private GridColumn gridColumn68;
        private GridColumn gridColumn69;
        private GridColumn gridColumn70;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit93;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit53;
        private GridView gridView54;
        private GridColumn gridColumn71;
        private GridColumn gridColumn72;
        private RepositoryItemComboBox repositoryItemComboBox3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit54;
        private GridView gridView55;
        private GridColumn gridColumn73;
        private GridColumn gridColumn74;
        private GridColumn gridColumn75;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit55;
        private GridView gridView56;
        private GridColumn gridColumn76;
        private GridColumn gridColumn77;
        private GridColumn gridColumn78;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit56;
        private GridView gridView57;
        private GridColumn gridColumn79;
        private GridColumn gridColumn80;
        private GridColumn gridColumn81;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit57;
        private GridView gridView58;
        private GridColumn gridColumn82;
        private GridColumn gridColumn83;
        private RepositoryItemTimeEdit repositoryItemTimeEdit6;
        /// <summary>
        /// routePlanningBindingSource is declared after the third grid's editors, but position sets
        /// no binding; which grid or lookup it feeds depends only on which DataSource properties
        /// refer to it.
        /// </summary>
        private BindingSource routePlanningBindingSource;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit58;
        private GridView repositoryItemSearchLookUpEdit58View;
        private GridColumn colCode9;
        private GridColumn colRemark8;
        private BindingSource crossSeasonBindingSource;
        /// <summary>
        /// colSeasonId and colOperatorSeason follow the pattern of colTransferTypeId and
        /// colOperatorTransferType; here colRecordDate2 comes before colRecordUser2, yet on screen
        /// the column order comes from each column's VisibleIndex, not declaration order.
        /// </summary>
        private GridColumn colSeasonId;
        private GridColumn colOperatorSeason;
        private GridColumn colRecordDate2;
        private GridColumn colRecordUser2;
        private GridColumn colRecId2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit59;
        /// <summary>
        /// repositoryItemSearchLookUpEdit59View is an ordinary GridView; colCode10, colRemark9 and
        /// colRemark22 show in it only when added to its Columns and left visible.
        /// </summary>
        private GridView repositoryItemSearchLookUpEdit59View;
        private GridColumn colCode10;
        private GridColumn colRemark9;
        /// <summary>
        /// colRemark22 is the last field; a field name can appear only once per class, so a new
        /// control or column needs a fresh name, and numbered names like colRemark22 must not reuse
        /// an existing number within the same prefix.
        /// </summary>
        private GridColumn colRemark22;
    }
}
