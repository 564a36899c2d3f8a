/*
 * Declares the state and the controls of a DevExpress XtraForm built around four kinds of tour
 * records: TourPrice, TourCharge, TourQuotation and TourShop. Each kind has an Edited field, an
 * orjinal field and a new-row field, alongside Tour references and one list per kind where one
 * exists. The rest of the fields are the form's bars, grid controls with their views and columns,
 * repository cell editors, BindingSources and layout pieces. Grids reach their rows through
 * BindingSources, and lookup-style editors draw their choice lists from further BindingSources.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using BelteTix.Data;

namespace BelteTix
{
    public partial class TourPriceList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// islem has no initializer, so it holds the default value of islemTipi until something
        /// assigns it.
        /// </summary>
        islemTipi islem;
        /// <summary>
        /// The Edited, orjinal and new-row fields come in matching sets for TourPrice, TourCharge,
        /// TourQuotation and TourShop. Any of them still unassigned is null, so code that reads one
        /// must first check for null.
        /// </summary>
        TourPrice EditedPrice;
        TourCharge EditedTourCharge;
        TourQuotation EditedTourQuotation;
        /// <summary>
        /// orjinalTourQuotation and EditedTourQuotation are separate fields of one type, so the two
        /// can hold different objects at the same time.
        /// </summary>
        TourQuotation orjinalTourQuotation;
        TourShop EditedTourShop;
        TourShop orjinaTourShop;
        TourCharge orjinaTourCharge;
        TourPrice orjinalPrice;
        /// <summary>
        /// TourChargelist and TourShoplist are created with the form instance, so both exist and
        /// start with a count of zero before any load happens.
        /// </summary>
        List<TourCharge> TourChargelist = new List<TourCharge>();
        List<TourShop> TourShoplist = new List<TourShop>();
        /// <summary>
        /// Unlike the two lists above, tourPricelist has no initializer and stays null until it is
        /// assigned. Calling Count, foreach or Add on it before then throws a
        /// NullReferenceException.
        /// </summary>
        List<TourPrice> tourPricelist;
        /// <summary>
        /// newRow, NewTCrow, NewTQrow and NewTSrow hold one pending row each for TourPrice,
        /// TourCharge, TourQuotation and TourShop, and each starts as null.
        /// </summary>
        TourPrice newRow;
        TourCharge NewTCrow;
        TourQuotation NewTQrow;
        TourShop NewTSrow;
        /// <summary>
        /// oTour, HotelTimeFromTour and HotelTimeToTour are three independent Tour references that
        /// all start as null.
        /// </summary>
        Tour oTour;

        Tour HotelTimeFromTour;
        Tour HotelTimeToTour;

        /// <summary>
        /// bar3 can only dock because barManager1 owns it together with the four BarDockControls,
        /// one for each edge of the form. Removing a dock control leaves bars with no place to dock
        /// on that edge.
        /// </summary>
        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Each BindingSource sits between a data list and the controls bound to it. Position
        /// changes and edits made through one source show up in every grid or editor bound to that
        /// same source.
        /// </summary>
        private BindingSource tourPriceBindingSource;
        /// <summary>
        /// gridControl5 displays gridView5, and the GridColumns after it, from colTourCode to
        /// colUpdateUser, are that view's columns.
        /// </summary>
        private GridControl gridControl5;
        private GridView gridView5;
        private BindingSource currencyBindingSource;
        private BindingSource tourBindingSource;
        /// <summary>
        /// The BarButtonItems become visible only once they are linked into a bar or a popup menu
        /// owned by barManager1.
        /// </summary>
        private BarButtonItem yenbarButtonItem1;
        private GridColumn colTourCode;
        private GridColumn colTourName;
        private GridColumn colTourType;
        private GridColumn colTourType1;
        private GridColumn colRemark;
        private GridColumn colRecId1;
        /// <summary>
        /// A repeated name gets a numeric suffix, as in colRecordUser, colRecordUser1 and
        /// colRecordUser2, because C# allows only one field per name in a class, even when the
        /// columns sit in different views.
        /// </summary>
        private BarButtonItem barButtonItem2;
        private BarButtonItem duzbarButtonItem3;
        private BarButtonItem izbarButtonItem4;
        private BarButtonItem silbarButtonItem5;
        private GridColumn colHotelCode;
        private GridColumn colHotelName;
        private GridColumn colCode1;
        private GridColumn colCode2;
        private GridColumn colCode3;
        private BarButtonItem logbarButtonItem6;
        private GridColumn colRecordDate;
        private GridColumn colRecordUser;
        private GridColumn colUpdateDate;
        private GridColumn colUpdateUser;
        private BindingSource groupCardBindingSource;
        private BarButtonItem barButtonItem7;
        /// <summary>
        /// gridControlPrice uses bandedGridView1. A BandedGridColumn only appears when it is placed
        /// under a GridBand, so each banded column needs one of the gridBand fields as its owner.
        /// </summary>
        private GridControl gridControlPrice;
        private BandedGridView bandedGridView1;
        private BandedGridColumn colBeginDate1;
        /// <summary>
        /// A repository item is an editor template that a column picks up through its ColumnEdit
        /// property. One item can serve several columns, so changing its settings affects every
        /// column that uses it.
        /// </summary>
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private BandedGridColumn colEndDate1;
        private BandedGridColumn colRecId2;
        private BandedGridColumn colCurrency2;
        /// <summary>
        /// A RepositoryItemLookUpEdit stores the key taken from its value member and shows the
        /// matching display text. If its DataSource is missing or does not contain the stored key,
        /// the cell shows no text for that key.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BandedGridColumn colAdultPrice1;
        /// <summary>
        /// The RepositoryItemCalcEdit fields edit numeric cells through a dropdown calculator.
        /// </summary>
        private RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private BandedGridColumn colGroupId1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BandedGridColumn colRecordUser2;
        private BandedGridColumn colRecordDate2;
        private BandedGridColumn colUpdateUser2;
        private BandedGridColumn colUpdateDate2;
        /// <summary>
        /// The child-age, child-rate and baby columns share the banded view with colAdultPrice1,
        /// and colChildAge3, colChildAge4 and colChildPrice2 later join the same view.
        /// </summary>
        private BandedGridColumn colChildAge11;
        private RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private BandedGridColumn colChildAge21;
        private BandedGridColumn colChildRate1;
        private BandedGridColumn colChildPrice1;
        private BandedGridColumn colBabyAge11;
        private BandedGridColumn colBabyAge21;
        private BandedGridColumn colBabyRate1;
        private BandedGridColumn colBabyPrice1;
        /// <summary>
        /// gridView1 is a plain GridView, and its columns follow it from colAdultPrice to
        /// colUpdateUser1.
        /// </summary>
        private GridView gridView1;
        private GridColumn colAdultPrice;
        private GridColumn colBabyAge1;
        private GridColumn colBabyAge2;
        private GridColumn colBabyPrice;
        private GridColumn colBabyRate;
        private GridColumn colBeginDate;
        private GridColumn colChildAge1;
        private GridColumn colChildAge2;
        private GridColumn colChildPrice;
        private GridColumn colChildRate;
        private GridColumn colCurrency;
        private GridColumn colCurrency1;
        private GridColumn colEndDate;
        private GridColumn colGroupCard;
        private GridColumn colGroupId;
        private GridColumn colRecId;
        private GridColumn colRecordDate1;
        private GridColumn colRecordUser1;
        private GridColumn colTour;
        private GridColumn colTour1;
        private GridColumn colUpdateDate1;
        private GridColumn colUpdateUser1;
        private GridColumn colState;
        private GridColumn colAuthority;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private BindingSource authorityBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private BindingSource tourTypeBindingSource;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private GridColumn colCurrency3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        /// <summary>
        /// colSalesDateBegin and colSalesDateEnd are banded columns separate from colBeginDate1 and
        /// colEndDate1, so the same row carries two date ranges.
        /// </summary>
        private BandedGridColumn colSalesDateBegin;
        private BandedGridColumn colSalesDateEnd;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        /// <summary>
        /// tourChargeGridControl shows rows from tourChargeBindingSource through gridView2, whose
        /// columns follow down to colUpdateUser3.
        /// </summary>
        private GridControl tourChargeGridControl;
        private BindingSource tourChargeBindingSource;
        private GridView gridView2;
        private GridColumn colNecessary;
        private GridColumn colRecId3;
        private GridColumn colRecordDate3;
        private GridColumn colRecordUser3;
        private GridColumn colServisId;
        private GridColumn colSupplierId;
        private GridColumn colTourId;
        private GridColumn colUpdateDate3;
        private GridColumn colUpdateUser3;
        /// <summary>
        /// lookupHizmet, lookupAraBolge and lookupEsnaf are each declared right before the
        /// BindingSource with a matching type name.
        /// </summary>
        private RepositoryItemLookUpEdit lookupHizmet;
        private BindingSource serviceBindingSource;
        private RepositoryItemLookUpEdit lookupAraBolge;
        private BindingSource subRegionBindingSource;
        private RepositoryItemLookUpEdit lookupEsnaf;
        private BindingSource supplierBindingSource;
        private GridColumn colSubRegion;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// serviceBindingSourceBySupplier is a second service source apart from
        /// serviceBindingSource, so a lookup bound to it can show a different set of rows.
        /// </summary>
        private BindingSource serviceBindingSourceBySupplier;
        private RepositoryItemLookUpEdit LookupServiceAll;
        private GridColumn colDay;
        private RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private BandedGridColumn colSubRegionId;
        private RepositoryItemLookUpEdit repositoryItemRegion;
        private BindingSource shopBindingSource;
        /// <summary>
        /// gridControl2 uses gridView3, with tourShopBindingSource declared between them.
        /// colNeccesary and colNecessary are two different fields, so code must use the exact
        /// spelling of each.
        /// </summary>
        private GridControl gridControl2;
        private BindingSource tourShopBindingSource;
        private GridView gridView3;
        private GridColumn colNeccesary;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private GridColumn colRecId4;
        private GridColumn colShopId;
        private RepositoryItemLookUpEdit MagazaLookUpEdit11;
        private GridColumn colShopType;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private RepositoryItemCalcEdit repositoryItemCalcEdit3;
        /// <summary>
        /// TipiItemComboBox1, repositoryItemRadioGroup1 and TipiItemLookUpEdit11 are three
        /// different editor kinds. A combo box keeps the typed or picked text, while a lookup keeps
        /// a key from its source.
        /// </summary>
        private RepositoryItemComboBox TipiItemComboBox1;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private RepositoryItemLookUpEdit TipiItemLookUpEdit11;
        private GridColumn colChargeType;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private BindingSource opTypeBindingSource;
        private BindingSource subRegionBindingSource1;
        /// <summary>
        /// gridControl4 and tourPacketBindingSource are declared together, and
        /// repositoryItemButtonEdit1 adds buttons to a text cell editor.
        /// </summary>
        private GridControl gridControl4;
        private BindingSource tourPacketBindingSource;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private GridColumn colSubRegion1;
        /// <summary>
        /// A RepositoryItemGridLookUpEdit shows its dropdown through the GridView declared next to
        /// it. Columns for that dropdown are defined on that view, not on the grid that holds the
        /// cell.
        /// </summary>
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private GridView repositoryItemGridLookUpEdit1View;
        private GridColumn colRemark1;
        private GridColumn colCode;
        private GridView gridView4;
        private GridColumn bandedGridColumn5;
        private GridColumn bandedGridColumn6;
        private GridColumn colPacket;
        /// <summary>
        /// colOtelId, colOperatorId, colServiceId, colSupplierId1, colPacketId and colPriceType are
        /// more banded columns. Each sits beside a lookup editor and a BindingSource with a
        /// matching type name.
        /// </summary>
        private BandedGridColumn colOtelId;
        private RepositoryItemLookUpEdit OtelItemLookUpEdit12;
        private BindingSource hotelBindingSource;
        private BandedGridColumn colOperatorId;
        private RepositoryItemLookUpEdit OperatorItemLookUpEdit12;
        private BindingSource operatorBindingSource;
        private RepositoryItemLookUpEdit EsnafItemLookUpEdit12;
        private RepositoryItemLookUpEdit PaketItemLookUpEdit12;
        private BindingSource tourPacketsBindingSource;
        private BandedGridColumn colServiceId;
        private BandedGridColumn colSupplierId1;
        private RepositoryItemLookUpEdit HizmetItemLookUpEdit12;
        private BindingSource serviceBindingSource1;
        private BandedGridColumn colPacketId;
        private BandedGridColumn colPriceType;
        private RepositoryItemLookUpEdit PriceTypeItemLookUpEdit12;
        private BindingSource priceTypeBindingSource;
        private GridColumn colShoppingAge;
        private BarButtonItem barButtonItem8;
        private GridColumn colBeginDate2;
        private RepositoryItemDateEdit repositoryItemDateEdit3;
        private GridColumn colEndDate2;
        private GridColumn colBeginDate3;
        private GridColumn colEndDate3;
        private RepositoryItemDateEdit repositoryItemDateEdit4;
        private BarLinkContainerItem barLinkContainerItem1;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        /// <summary>
        /// gridControl3 uses gridView6, with tourQuotationBindingSource declared between them. Its
        /// adult, child and baby columns together with colBeginDate4 and colEndDate4 follow below.
        /// </summary>
        private GridControl gridControl3;
        private GridView gridView6;
        private BindingSource tourQuotationBindingSource;
        private GridColumn colAdult;
        private RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private GridColumn colBaby;
        private GridColumn colBeginDate4;
        private RepositoryItemDateEdit repositoryItemDateEdit5;
        private GridColumn colChild;
        private GridColumn colEndDate4;
        private GridColumn colRecId5;
        private GridColumn colServiceId1;
        private RepositoryItemLookUpEdit hizmetallpepo;
        private BindingSource serviceBindingSource3;
        private GridColumn colSubRegionId1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private GridColumn colSupplierId2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private RepositoryItemLookUpEdit HizmetSeclookup;
        private BindingSource serviceBindingSource2;
        private GridColumn colTourId1;
        private GridColumn colPacketId1;
        private RepositoryItemLookUpEdit PacketsItemLookUpEdit16;
        /// <summary>
        /// colGuideGroupId, colHotelGroupId and colTransferRegionGroupId are three banded id
        /// columns declared together, and three formGroup binding sources follow them.
        /// </summary>
        private BandedGridColumn colGuideGroupId;
        private BandedGridColumn colHotelGroupId;
        private BandedGridColumn colTransferRegionGroupId;
        /// <summary>
        /// Each RepositoryItemSearchLookUpEdit, numbers 1 through 11, has a GridView field named
        /// after it with a View suffix, and that view lays out its searchable dropdown list.
        /// </summary>
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private GridView repositoryItemSearchLookUpEdit1View;
        private BindingSource formGroupBindingSource;
        private GridColumn colGroupCode;
        private GridColumn colGroupName;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private BindingSource formGroupBindingSource1;
        private GridView repositoryItemSearchLookUpEdit2View;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private BindingSource formGroupBindingSource2;
        private GridView repositoryItemSearchLookUpEdit3View;
        private GridColumn colGroupCode1;
        private GridColumn colGroupName1;
        private GridColumn colGroupCode2;
        private GridColumn colGroupName2;
        private GridColumn colGroupCode3;
        private GridColumn colGroupName3;
        /// <summary>
        /// colFree, colPersonBasedCalc and colPassive are each declared right before their own
        /// RepositoryItemCheckEdit field.
        /// </summary>
        private GridColumn colFree;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private GridColumn colPersonBasedCalc;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private GridColumn colPassive;
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private BandedGridColumn colOperatorGroupId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private BindingSource OperatorFormbindingSource;
        private BandedGridColumn colBoardId;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private BindingSource BoardbindingSource;
        private GridView repositoryItemSearchLookUpEdit4View;
        private GridColumn colCode4;
        private GridColumn colRemark2;
        private BindingSource ProductSource;
        private BandedGridColumn colProductId;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private GridView repositoryItemSearchLookUpEdit5View;
        private GridColumn colHotelCode1;
        private GridColumn colHotelName1;
        private GridColumn colProductId1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private GridView repositoryItemSearchLookUpEdit6View;
        private GridColumn colHotelCode2;
        private GridColumn colHotelName2;
        private GridColumn colBoardId1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private GridView repositoryItemSearchLookUpEdit7View;
        private GridColumn colCode5;
        private GridColumn colRemark3;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private GridView repositoryItemGridLookUpEdit2View;
        /// <summary>
        /// layoutControl1 arranges its content through layoutControlGroup1, with LayoutControlItems
        /// hosting controls and SplitterItems letting the user resize neighbouring items at run
        /// time.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private SplitterItem splitterItem1;
        private SplitterItem splitterItem2;
        private SplitterItem splitterItem3;
        private SplitterItem splitterItem4;
        private SplitterItem splitterItem5;
        /// <summary>
        /// PanelControl fields come in numbered pairs, each near a SimpleButton and a
        /// LayoutControlItem.
        /// </summary>
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem7;
        private PanelControl panelControl3;
        private PanelControl panelControl4;
        private SimpleButton simpleButton2;
        private LayoutControlItem layoutControlItem4;
        private PanelControl panelControl5;
        private PanelControl panelControl6;
        private SimpleButton simpleButton3;
        private LayoutControlItem layoutControlItem3;
        private PanelControl panelControl7;
        private PanelControl panelControl8;
        private SimpleButton simpleButton4;
        private LayoutControlItem layoutControlItem2;
        private PanelControl panelControl9;
        private PanelControl panelControl10;
        private SimpleButton simpleButton5;
        private LayoutControlItem layoutControlItem6;
        private BarButtonItem barButtonItem9;
        /// <summary>
        /// PassivebarEditItem1 puts a cell-style editor into a bar, here repositoryItemCheckEdit6,
        /// while barCheckItem1 is a separate bar item that toggles on its own.
        /// </summary>
        private BarEditItem PassivebarEditItem1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit6;
        /// <summary>
        /// PassivecheckEdit1 to PassivecheckEdit4 are standalone CheckEdits, not grid editors, so
        /// they keep their own checked state apart from any grid row.
        /// </summary>
        private CheckEdit PassivecheckEdit1;
        private CheckEdit PassivecheckEdit4;
        private CheckEdit PassivecheckEdit3;
        private CheckEdit PassivecheckEdit2;
        private BarCheckItem barCheckItem1;
        /// <summary>
        /// colPassive1 is banded while colPassive2 to colPassive4 are plain GridColumns, so they
        /// belong to different kinds of view.
        /// </summary>
        private BandedGridColumn colPassive1;
        private GridColumn colPassive4;
        private GridColumn colPassive3;
        private GridColumn colPassive2;
        /// <summary>
        /// simpleButton6 to simpleButton13 add eight more SimpleButtons beyond the five declared
        /// with the panels.
        /// </summary>
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton9;
        private SimpleButton simpleButton10;
        private SimpleButton simpleButton11;
        private SimpleButton simpleButton12;
        private SimpleButton simpleButton13;
        private BandedGridColumn colChildAge3;
        private BandedGridColumn colChildAge4;
        private BandedGridColumn colChildPrice2;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        /// <summary>
        /// popupMenu1 shows BarButtonItems in a context menu, and like bar3 it depends on a
        /// BarManager to display its links.
        /// </summary>
        private PopupMenu popupMenu1;
        private BandedGridColumn colTransferRegion;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private GridView repositoryItemSearchLookUpEdit8View;
        private BindingSource regionBindingSource;
        private GridColumn colRegionCode;
        private GridColumn colRegionName;
        /// <summary>
        /// The five GridBand fields are the only band objects declared, so every BandedGridColumn
        /// has to sit under one of them to be shown.
        /// </summary>
        private GridBand gridBand4;
        private GridBand gridBand5;
        private GridBand gridBand1;
        private GridBand gridBand3;
        private GridBand gridBand2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private GridView repositoryItemSearchLookUpEdit9View;
        private GridColumn colShopCode;
        private GridColumn colShopName;
        private GridColumn colPassive5;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private GridView repositoryItemSearchLookUpEdit10View;
        private GridColumn colServiceCode;
        private GridColumn colServiceName;
        private GridColumn colPassive6;
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private GridColumn colShopOrder;
        /// <summary>
        /// repositoryItemSpinEdit1 edits numbers with up and down buttons and is declared right
        /// after colShopOrder.
        /// </summary>
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit11;
        private GridView repositoryItemSearchLookUpEdit11View;
        private GridColumn colSuplierCode;
        private GridColumn colTitle1;
        private GridColumn colPassive7;
        private PanelControl panelControl11;
        /// <summary>
        /// gc_Extra shows gv_Extra with rows from bs_ExtraPrice. Its columns run from
        /// colTourExtraId to colPaxLimit, and layoutControlItem5 and splitterItem6 follow them.
        /// </summary>
        private GridControl gc_Extra;
        private BindingSource bs_ExtraPrice;
        private GridView gv_Extra;
        private GridColumn colTourExtraId;
        private GridColumn colPacketId2;
        private GridColumn colBeginDate5;
        private GridColumn colEndDate5;
        private GridColumn colAdultPrice2;
        private GridColumn colChildPrice3;
        private GridColumn colInfantPrice;
        private GridColumn colServicePrice;
        private GridColumn colPaxLimit;
        private LayoutControlItem layoutControlItem5;
        private SplitterItem splitterItem6;
        /// <summary>
        /// bs_TourExtra is a second BindingSource declared near the extra-price grid and kept apart
        /// from bs_ExtraPrice.
        /// </summary>
        private BindingSource bs_TourExtra;
        /// <summary>
        /// The last editors are a lookup, two date editors and five calc editors, numbered
        /// repositoryItemLookUpEdit17, repositoryItemDateEdit6 and 7, and repositoryItemCalcEdit6
        /// to 10.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private RepositoryItemDateEdit repositoryItemDateEdit6;
        private RepositoryItemDateEdit repositoryItemDateEdit7;
        private RepositoryItemCalcEdit repositoryItemCalcEdit10;
        private RepositoryItemCalcEdit repositoryItemCalcEdit9;
        private RepositoryItemCalcEdit repositoryItemCalcEdit8;
        private RepositoryItemCalcEdit repositoryItemCalcEdit6;
        private RepositoryItemCalcEdit repositoryItemCalcEdit7;
    }
}
