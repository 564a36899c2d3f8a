/*
 * Lists free-room records in a grid and lets the user start a new record in a separate editor
 * form. The constructor binds the lookup binding sources to shared lists on BelteTixMain. It also
 * builds two fixed code-to-text lists for the hotel confirmation and reservation type lookups,
 * loads the authority entries returned for formName, and fetches exchange rates for the first bank
 * in BankList as of today. The grid's rows come only from Yenile, which replaces the
 * freeRoomInfoBindingSource data with whatever GetFreeRooms returns, so the list stays empty until
 * some caller invokes Yenile. A toolbar click creates a FreeRoomEdit for a new entry, and pressing
 * Escape closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;

namespace BelteTix
{
    public partial class FreeRoomList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This string is passed to BelteTixMain.yetki when the authority list is loaded, so
        /// renaming it changes which authority entries the form receives.
        /// </summary>
        string formName = "FreeRooms";
        /// <summary>
        /// Starts as an empty list so the field is never null, but the constructor overwrites it
        /// with the result of GetExchangeRateByFirstDay before construction finishes. From then on
        /// it holds the rates for one bank and one day only.
        /// </summary>
        List<ExchangeRate> oExchangeRate = new List<ExchangeRate>();

        /// <summary>
        /// Container for components whose lifetime follows the form. It starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Backing source for the main free-room grid. The constructor leaves it unset, and Yenile
        /// replaces its DataSource with a freshly fetched list on every call rather than adding to
        /// the old one.
        /// </summary>
        private System.Windows.Forms.BindingSource freeRoomInfoBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleAmount;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.DateEdit dtVoucherRcrdEnd;
        private DevExpress.XtraEditors.DateEdit dtVoucherRcrdBgn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.DateEdit BBEdateEdit1;
        private DevExpress.XtraEditors.DateEdit BBdateEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.DateEdit EESbegEnddateEdit3;
        private DevExpress.XtraEditors.DateEdit EBSbegdateEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// The lookup sources from here to GroupSource all get their data in the constructor. Most
        /// are pointed at BelteTixMain lists, while authorityBindingSource gets the result of
        /// BelteTixMain.yetki for formName.
        /// </summary>
        private System.Windows.Forms.BindingSource MarketSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource HotelSource;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource GroupSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit AnacheckedComboBoxEdit2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit subregioncheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyAmount;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private System.Windows.Forms.BindingSource ReserDetailbindingSource;
        /// <summary>
        /// HotelConfirmeSource and ResTypeSource are filled with small fixed lists built in the
        /// constructor. currencyBindingSource and BoardbindingSource are pointed at the shared
        /// BelteTixMain lists.
        /// </summary>
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private System.Windows.Forms.BindingSource ResTypeSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckinDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit47;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBalloon;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOptionDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit40;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit41;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMainRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit42;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMarketId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit43;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit44;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomerName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bndTotalPax;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colbndAmount1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colbndBuyAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyContractCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit37;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleContractCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit48;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuySaleDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleDate;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalTransferPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalTransferCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit38;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyHotelExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleHotelExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyHotelExtraCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPacketExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePacketExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPacketExtraCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit39;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHtConfirme;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit45;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHtConfirmeDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpConfirme;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit46;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpConfirmeDate;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAuthority2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode32;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCompanyId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit57;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colB2bUserCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWebHotelRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPacketRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePacketRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyInvoiceDifference;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyInvoiceCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit49;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleInvoiceDifference;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleInvoiceCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit50;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleCaclUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleCalcDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyCaclUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyCaclDate;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleDueDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyDueDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
       
        /// <summary>
        /// Work is done here in a fixed order: build the controls, bind the lookups, then load
        /// authority entries and exchange rates. Any exception from the data calls at the end
        /// escapes the constructor, so no form instance is produced.
        /// </summary>
        public FreeRoomList()
        {
            // The binding source fields start out null, and every assignment below expects them to
            // exist after this call, so it has to come first.
            InitializeComponent();
            // Each lookup source is bound to whatever list the BelteTixMain member holds at this
            // moment. If that member is later given a new list, this form keeps showing the old
            // one until it is built again.
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.MarketSource.DataSource = BelteTixMain.MarketList;
            this.GroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            this.HotelSource.DataSource = BelteTixMain.hotelList;
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            this.regionBindingSource.DataSource = BelteTixMain.regionList;
            this.mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            this.currencyBindingSource.DataSource = BelteTixMain.currencyList;
            this.BoardbindingSource.DataSource = BelteTixMain.BoardList;
            // Five fixed entries with RecId 1 through 5, each paired with a display text. A stored
            // code outside 1 to 5 finds no matching entry in this list.
            var HotelConfirme = new List<ContractRemarkId>();
            HotelConfirme.Add(new ContractRemarkId { RecId = 1, Remark = "Evet" });
            HotelConfirme.Add(new ContractRemarkId { RecId = 2, Remark = "hayır" });
            HotelConfirme.Add(new ContractRemarkId { RecId = 3, Remark = "Beklemede" });
            HotelConfirme.Add(new ContractRemarkId { RecId = 4, Remark = "Gönderildi" });
            HotelConfirme.Add(new ContractRemarkId { RecId = 5, Remark = "Gönderilmedi" });
            // ToList hands the binding source a new list holding the same five objects. Adding to
            // or removing from HotelConfirme afterwards would not change what the lookup offers,
            // though no such change is made here.
            this.HotelConfirmeSource.DataSource = HotelConfirme.ToList<ContractRemarkId>();
          
            // Three fixed entries with RecId 1 through 3 for the reservation type lookup. A code
            // of 4 or higher has no entry here.
            var Tur = new List<ContractRemarkId>();
            Tur.Add(new ContractRemarkId { RecId = 1, Remark = "Yeni" });
            Tur.Add(new ContractRemarkId { RecId = 2, Remark = "Değişiklik" });
            Tur.Add(new ContractRemarkId { RecId = 3, Remark = "iptal" });
      
            // Unlike HotelConfirme, this list is bound as is, without a copy, so the binding
            // source and the local variable share one list object.
            this.ResTypeSource.DataSource = Tur;
            // yetki is called only once, while the form is built. The authority entries therefore
            // stay as they were at construction for the life of this instance, and a change to
            // them needs a new form.
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            oExchangeRate = new List<ExchangeRate>();
            // Takes the RecId of the first bank in BankList, whatever its order there is. On an
            // empty list FirstOrDefault yields 0, and that 0 is passed to the rate request below
            // without any check. A null BankList makes Select throw ArgumentNullException.
            int intBankId = BelteTixMain.BankList.Select(r => r.RecId).FirstOrDefault();
            // Rates are fetched once, using DateTime.Today, which is the local date at midnight. A
            // form left open past midnight keeps the previous day's rates until it is created
            // again, because nothing shown here refreshes them.
            oExchangeRate = BelteTixMain.rClient.GetExchangeRateByFirstDay(intBankId, DateTime.Today);
        }

        /// <summary>
        /// Each click starts a new record instead of editing the selected grid row. No row data is
        /// read and nothing in this handler touches the grid.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new FreeRoomEdit instance is built on every click. Nothing here checks whether one
            // already exists, so repeated clicks create several separate editor objects.
            FreeRoomEdit oForm = new FreeRoomEdit();
            // The call passes islemTipi.Yeni, the number 0 and this list form. The list is not
            // refreshed here; any refresh after editing has to come from elsewhere, for example
            // through the public Yenile.
            oForm.Show(islemTipi.Yeni, 0, this);
        }

        /// <summary>
        /// Only Escape is acted on. Every other key falls through with no effect from this handler,
        /// leaving it to the focused control.
        /// </summary>
        private void FreeRoomList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Close goes through the normal closing sequence, so any FormClosing handler can
                // still cancel it. Escape therefore does not guarantee the form goes away.
                Close();
            }

        }

        /// <summary>
        /// Public so other code can ask this form to reload its rows. isWaitFormShow is passed
        /// unchanged to GetFreeRooms and is not read anywhere else in this method.
        /// </summary>
        public void Yenile(bool isWaitFormShow)
        {
            // The fetch finishes before the binding is touched. If GetFreeRooms throws, the
            // exception leaves Yenile with the previous DataSource still in place, so the grid
            // keeps showing the rows from the last successful refresh.
            List<FreeRoomInfo> freeRooms = GetFreeRooms(isWaitFormShow);

            // Setting a new DataSource makes the binding source reset its list, so the grid
            // redraws from the new rows and its current position moves back to the first row. An
            // empty list leaves the grid with no rows.
            this.freeRoomInfoBindingSource.DataSource = freeRooms;
        }

    }
}
