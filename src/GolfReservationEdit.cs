/*
 * Edits a golf reservation: Show either creates an empty one or loads a stored one from the
 * service, and Save checks it, fills in missing contracts and prices, and sends it back. On load,
 * each customer attached to the reservation becomes a GolfCustomerDto row in ReservationCustomers.
 * Each row gets its customer record and, when a linked hotel reservation exists, that hotel
 * reservation's hotel and dates. Those rows are bound to golfReservationCustomersBindingSource,
 * and Save merges them back into oReservation.GolfReservationCustomers before the update call.
 * State flags on the reservation, customers and details tell the service what changed. Show must
 * run before Save, and AcanForm must be set before a save can succeed.
 */
using BelteTix.Data;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using BelteTix.Samo.Data;
using Renlator.Library;

namespace BelteTix
{
    public partial class GolfReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        #region private variable
        /// <summary>
        /// Holds the islemTipi passed to Show. islemTipi.Yeni takes the new-record path there, and
        /// Save forces State New again just before the update call.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// The reservation being edited. Show binds it to golfReservationBindingSource, and Save
        /// sends it to UpdateReservationForGolf and then writes the returned RecId back into it.
        /// </summary>
        private GolfReservation oReservation;
        /// <summary>
        /// Receives the DataContractSerialization result of oReservation, taken after Customer
        /// objects are attached but before the event is hooked and the form is bound. It is set
        /// only when a stored reservation is loaded.
        /// </summary>
        private GolfReservation orjRes;
        /// <summary>
        /// Loaded in Show only when HotelReservationId is above zero, looked up by voucher and
        /// operator. Its detail whose RecId equals the highest HotelReservationDetailId among the
        /// golf details supplies the hotel and dates for every customer row.
        /// </summary>
        Reservation HotelReservation;
        /// <summary>
        /// The form that opened this editor, set through AcanForm. After a successful save it is
        /// refreshed, but only when its exact type is GolfReservationList.
        /// </summary>
        private object acanForm;
        string formName = "Reservations";
        /// <summary>
        /// Room types returned for the course ids of the loaded details, bound to
        /// HotelRoomTypeSource. It stays empty for a new reservation.
        /// </summary>
        List<HotelRoomType> HotelRooms = new List<HotelRoomType>();
        bool ageChange = false;
        #endregion
        #region public variable
        /// <summary>
        /// Set from the loaded reservation's Voucher in Show. It is not set for a new reservation
        /// and is not updated by Save.
        /// </summary>
        public string VoucherNo { get; set; }
        #endregion

        int customerStartId = int.MinValue;
        /// <summary>
        /// Grid rows for the reservation's customers. Show builds one row per
        /// GolfReservationCustomer with State Unchanged. Save matches rows back to customer
        /// entities by RecId and to details by CustomerId.
        /// </summary>
        List<GolfCustomerDto> ReservationCustomers = new List<GolfCustomerDto>();
        bool IsCustomerGrid = false;

        #region designer variable
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId;
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private System.Windows.Forms.BindingSource golfReservationBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource golfReservationCustomersBindingSource;
        /// <summary>
        /// Rows of gridView4 are GolfCustomerDto items: the cell-change handler casts its focused
        /// row to that type, and Save stops while this view has column errors.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bndOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomerId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId1;
        private DevExpress.XtraGrid.Columns.GridColumn colToId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        private System.Windows.Forms.BindingSource titleBindingSource;
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource DetailBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCourseId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCoursenote;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequestDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequestTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGameDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGameTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGameTypeId;
        private System.Windows.Forms.BindingSource CourseSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource RoomTypeBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit7View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomerId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit9View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit8View;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer6;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer7;
        private System.Windows.Forms.BindingSource HotelRoomTypeSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckinDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckOutDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        #endregion


        /// <summary>
        /// Binds the lookup sources to lists held on BelteTixMain. CourseSource gets a new list
        /// holding only the hotelList entries whose IsProduct is 2, while hotelBindingSource gets
        /// the whole hotelList.
        /// </summary>
        public GolfReservationEdit()
        {
            InitializeComponent();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            titleBindingSource.DataSource = BelteTixMain.TitleList;
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            CourseSource.DataSource = BelteTixMain.hotelList.Where(r => r.IsProduct == 2).ToList();
            RoomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
        }

        #region public Method
        /// <summary>
        /// Prepares the form for iIslem and displays it. Yeni creates an empty reservation with
        /// State New and empty customer and detail lists; any other value loads recId from the
        /// service and builds the customer rows. Both paths then hook PropertyChanged, bind the
        /// reservation, run DetailRefresh and bind ReservationCustomers before base.Show, so every
        /// binding is in place when the form first appears.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int detailId)
        {
            islem = iIslem;

            if (islem == islemTipi.Yeni)
            {
                oReservation = new GolfReservation();
                oReservation.State = BelteTix.Data.State.New;
                oReservation.GolfReservationCustomers = new List<GolfReservationCustomer>();
                oReservation.GolfReservationDetails = new List<GolfReservationDetail>();             
            }
            else
            {
                oReservation = BelteTixMain.rClient.GetReservationForGolf(recId);
                #region tüm Müşteriler
              
                // The customer and hotel steps run only when the loaded reservation has customers;
                // without them ReservationCustomers stays empty and no hotel reservation is
                // fetched.
                if(oReservation.GolfReservationCustomers.Any())
                {
                    // Only positive ids are sent; a null CustomerId fails the lifted comparison
                    // and is dropped. Example: customer ids {5, null, 0, 9} send [5, 9].
                    var customerListId = oReservation.GolfReservationCustomers.Where(r => r.CustomerId > 0).Select(r => r.CustomerId.GetValueOrDefault()).ToList();
                    if (customerListId.Any()) { 
                    var customerList = BelteTixMain.rClient.GetReservationByCustomer(customerListId); 
                    if(customerList!=null && customerList.Any()) {
                        // Each customer gets the record whose RecId equals its CustomerId, or null
                        // when the returned list has no match. If the call returns null or an
                        // empty list, the Customer values stay as loaded.
                        foreach (var item in oReservation.GolfReservationCustomers) {
                            Customer cust = customerList.FirstOrDefault(r => r.RecId == item.CustomerId);
                            item.Customer = cust;
                        }
                    }
                    }

                    // Max over nullable ints skips nulls and yields null when there are no values,
                    // so roomId is then null and no hotel detail can match. Example: detail ids
                    // {null, 12, 7} give 12.
                    int? roomId = oReservation.GolfReservationDetails.Max(r => r.HotelReservationDetailId);
                    ReservationDetail hotelRes = null;
                    if(oReservation.HotelReservationId.GetValueOrDefault()>0)
                    {
                        HotelReservation = new Reservation();
                        // HotelReservation becomes whatever GetReservationByVoucher returns for
                        // this voucher and operator. Its ReservationDetails is read directly on
                        // the next line.
                        HotelReservation = BelteTixMain.rClient.GetReservationByVoucher(oReservation.Voucher, oReservation.OperatorId.GetValueOrDefault());
                        hotelRes = HotelReservation.ReservationDetails.FirstOrDefault(r => r.RecId == roomId);                     
                    }

                    // Every row gets the hotel data from the same single hotelRes, not from a
                    // lookup per customer. Rows start Unchanged, so only grid edits or Save change
                    // their state.
                    foreach (var item in oReservation.GolfReservationCustomers)
                    {
                        GolfCustomerDto gCustomer = new GolfCustomerDto() {RecId=item.RecId,State=BelteTix.Data.State.Unchanged,Customer=item.Customer,CustomerId=item.CustomerId.GetValueOrDefault() };
                        if (hotelRes!=null) {

                            gCustomer.HotelReservationDetailId = roomId;
                            gCustomer.CheckinDate = hotelRes.CheckinDate;
                            gCustomer.CheckOutDate = hotelRes.CheckOutDate;
                            gCustomer.HotelId = hotelRes.HotelId.GetValueOrDefault();
                        }
                        ReservationCustomers.Add(gCustomer);
                    }
                }


                // Taken before PropertyChanged is hooked, so it reflects the reservation as loaded
                // plus the attached Customer objects.
                orjRes = BelteTixMain.DataContractSerialization(oReservation);
                Text = "Voucher No :" + oReservation.Voucher;
                VoucherNo = oReservation.Voucher;

                // A detail without a course adds a null id, which is passed on as it is. With no
                // details, HotelRooms stays empty and HotelRoomTypeSource is not assigned here.
                var CourseIds = oReservation.GolfReservationDetails.Select(r => r.CourseId).ToList();
                if(CourseIds.Any())
                {
                    HotelRooms = BelteTixMain.rClient.GetHotelRoomTypelistAll(CourseIds);
                    HotelRoomTypeSource.DataSource = HotelRooms;
                }

                #endregion
            }

            // Hooked only after loading, so the assignments made while building the record do not
            // change its State. From here on, a property change on a stored record marks it
            // Modified.
            oReservation.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oReservation_PropertyChanged);
            golfReservationBindingSource.DataSource = oReservation;
            DetailRefresh();
            golfReservationCustomersBindingSource.DataSource = ReservationCustomers;
            base.Show();
        }

        /// <summary>
        /// Returns true only when the service accepts the update. The steps run in a fixed order:
        /// commit pending edits, check grid errors, operator and voucher, ask for confirmation,
        /// merge the customer rows, fill contracts for each detail, then call
        /// UpdateReservationForGolf. Every early exit returns false with nothing sent.
        /// </summary>
        public bool Save()
        {
            bool retVal = false;
            // Pushes pending control edits into oReservation, so the OperatorId check below sees
            // the value just chosen in the editor.
            golfReservationBindingSource.EndEdit();
            if (gridView4.HasColumnErrors) return retVal;

            if (oReservation.OperatorId==null)
            {
                DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operatör Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return retVal;
            }

            // Reads the text box rather than oReservation.Voucher. Only null or empty text is
            // rejected, so text made only of spaces passes.
            if (string.IsNullOrEmpty(txtVoucher.Text))
            {
                DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Voucher Yazınız"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return retVal;
            }
            
            // Answering No returns false and sends nothing.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yapılan değişiklikler kaydedilsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return retVal;

            // cs is looked up before anything is added. A row marked New produces a new
            // GolfReservationCustomer with State New and no RecId copied. Any other row copies its
            // State and Customer onto the existing entity with the same RecId, and a non-new row
            // whose RecId matches no entity is ignored.
            foreach (var item in ReservationCustomers)
            {
                var cs = oReservation.GolfReservationCustomers.FirstOrDefault(r => r.RecId == item.RecId);                
                if(item.State==BelteTix.Data.State.New)
                {
                    GolfReservationCustomer newCust = new GolfReservationCustomer();
                    newCust.Customer = new Customer();
                    newCust.Customer = item.Customer;
                    newCust.CustomerId = item.CustomerId;
                    newCust.State = BelteTix.Data.State.New;
                    newCust.ReservationId = item.ReservationId;
                    oReservation.GolfReservationCustomers.Add(newCust);
                }
                if(cs!=null)
                if (item.State != BelteTix.Data.State.New)
                {
                    cs.State = item.State;
                    cs.Customer = item.Customer;
                }

            }
            // Each detail's HotelReservationDetailId is overwritten from the first grid row with
            // the same CustomerId, or cleared to null when no row matches.
            foreach (var item in oReservation.GolfReservationDetails)
            {
                var rr = ReservationCustomers.FirstOrDefault(r => r.CustomerId == item.CustomerId);
                
                item.HotelReservationDetailId = rr != null ? rr.HotelReservationDetailId : null;

                // The sale side is looked up only for details that are not Deleted and have
                // neither a sale contract nor a sale packet. A found contract sets SaleContractId
                // and SalePrice from AgencyPrice; stored details become Modified, while new ones
                // keep New. GameDate must have a value, because .Value on null throws
                // InvalidOperationException.
                if (item.State != BelteTix.Data.State.Deleted && item.SaleContractId.GetValueOrDefault()==0 && item.SalePacketId.GetValueOrDefault() == 0)
                {
                    GolfContractRequest cRequest = new GolfContractRequest();
                    cRequest.GameDate = item.GameDate.Value;
                    cRequest.GameTypeId = item.GameTypeId.GetValueOrDefault();
                    cRequest.OperatorId = oReservation.OperatorId.GetValueOrDefault();
                    cRequest.CourseId = item.CourseId.GetValueOrDefault();
                    cRequest.IsSaleContract = true;
                    var contractData = BelteTixMain.rClient.GetGolfContract(cRequest);
                    if (contractData != null)
                    {
                        item.SaleContractId = contractData.ContractId;
                        item.SalePrice = contractData.AgencyPrice;
                        if(item.State != BelteTix.Data.State.New)
                        {
                            item.State = BelteTix.Data.State.Modified;
                        }                        
                    }
                }

                // Same lookup for the purchase side with IsSaleContract false, filling ContractId
                // and Price. It is skipped when ContractId or PurchasePacketId is already set.
                if (item.State != BelteTix.Data.State.Deleted && item.ContractId.GetValueOrDefault()==0 && item.PurchasePacketId.GetValueOrDefault()==0)
                {
                    GolfContractRequest cRequest = new GolfContractRequest();
                    cRequest.GameDate = item.GameDate.Value;
                    cRequest.GameTypeId = item.GameTypeId.GetValueOrDefault();
                    cRequest.OperatorId =oReservation.OperatorId.GetValueOrDefault();
                    cRequest.CourseId = item.CourseId.GetValueOrDefault();
                    cRequest.IsSaleContract = false;
                    var contractData=BelteTixMain.rClient.GetGolfContract(cRequest);
                    if(contractData!=null)
                    {
                        item.ContractId = contractData.ContractId;
                        item.Price = contractData.AgencyPrice;
                        if (item.State != BelteTix.Data.State.New)
                        {
                            item.State = BelteTix.Data.State.Modified;
                        }    
                    }
                }
                
                // These warnings do not stop the save. They appear for every detail whose contract
                // id is still zero, including deleted details and details priced by a packet.
                // Example: a detail with SalePacketId 4 and no SaleContractId skips the sale
                // lookup yet still shows the missing sale contract message.
                if(item.ContractId.GetValueOrDefault()==0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Alış kontratı bulunamadı"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if(item.SaleContractId.GetValueOrDefault()==0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış kontratı bulunamadı"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Removing with a new delegate works because delegate equality compares target and
            // method. Once detached, the RecId and State assignments after the update cannot run
            // oReservation_PropertyChanged and turn the record back to Modified.
            oReservation.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(oReservation_PropertyChanged);
            // A reservation opened as new is sent with State New, whatever state changes happened
            // while editing.
            if (islem == islemTipi.Yeni)
            {
                oReservation.State = BelteTix.Data.State.New;
            }
            returnMessage rMessage = BelteTixMain.rClient.UpdateReservationForGolf(oReservation);

            // ErrorType 3 counts as failure: its message is shown, false is returned, and RecId
            // and State are left as they were. Any other type counts as success, and type 4 shows
            // its message first.
            if (rMessage.ErrorType == 3)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rMessage.Message));
                return false;
            }
            else
            {
                if (rMessage.ErrorType == 4)
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rMessage.Message));
                // Takes RecId from the reply, so a new reservation gets its stored id, then marks
                // the record Unchanged.
                oReservation.RecId = rMessage.RecId;
                oReservation.State = BelteTix.Data.State.Unchanged;
                retVal = true;
                // AcanForm must be set here, since GetType on null throws NullReferenceException.
                // The comparison is by exact type, so a form derived from GolfReservationList is
                // not refreshed.
                if (acanForm.GetType() == typeof(GolfReservationList))
                {
                    ((GolfReservationList)acanForm).RefreshList(oReservation);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Marks a changed reservation Modified only when its RecId is above zero. A new
        /// reservation with RecId 0 keeps State New after any edit.
        /// </summary>
        private void oReservation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (oReservation.RecId > 0)
                oReservation.State = BelteTix.Data.State.Modified;
        }

        #region Property Methods

        /// <summary>
        /// Exposes the opening form. Save reads it after a successful update to refresh the list it
        /// came from.
        /// </summary>
        public object AcanForm
        {
            get { return acanForm; }
            set { acanForm = value; }
        }

        #endregion

        #endregion



        /// <summary>
        /// Escape closes the form without saving and without asking for confirmation.
        /// </summary>
        private void GolfReservationEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Marks the focused row, which is not taken from e, as Modified together with its
        /// Customer. New rows keep New, so Save adds them instead of updating them. A non-new row
        /// must have a Customer here, which holds only when the lookup in Show found its record.
        /// </summary>
        private void gridView4_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var rr = (GolfCustomerDto)gridView4.GetFocusedRow();
            if (rr!=null) {
                if (rr.State != BelteTix.Data.State.New)
                {
                    rr.State = BelteTix.Data.State.Modified;
                    rr.Customer.State = BelteTix.Data.State.Modified;
                }
            }
        }

    
    }
}
