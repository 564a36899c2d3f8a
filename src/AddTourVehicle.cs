/*
 * Sets up a modal form for creating or editing one tour vehicle record, with every lookup fed from
 * the shared lists on BelteTixMain. The constructor binds those lists and first attaches each
 * vehicle's company object. Show then builds the record. In new mode it takes the tour date from
 * Odate, the operation date from fromDate, a default tour type from index and, when a ticket has a
 * reservation, stay dates from the reservation. In edit mode it loads the record through rClient,
 * fills missing fields and resets ticket states. Callers must set index, Odate, fromDate and
 * EklenecekBiletler before calling Show, because Show reads them once.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace BelteTix
{
    public partial class AddTourVehicle : XtraForm
    {

        /// <summary>
        /// Chooses the default tour type in Show for a new record: 0 or 1 gives 2, 2 gives 4, and
        /// any other value leaves lookUpEdit5 unchanged.
        /// </summary>
        public int index = 0;
        List<Service> hizmetler = new List<Service>();
        List<Supplier> Esnaflar = new List<Supplier>();
        /// <summary>
        /// Tour date that a new record is attached to: Show copies its RecId into TourDateId and
        /// its TourDate1 into MeetingTime.
        /// </summary>
        public TourDate Odate = new TourDate();
        string[] allColors = Enum.GetNames(typeof(KnownColor));
        /// <summary>
        /// Tickets that go with the vehicle. Show reads ReservationId, ProductId, Adult and Child
        /// from them. Setting this to null skips both the reservation-date lookup and the automatic
        /// vehicle type choice.
        /// </summary>
        List<Ticket> eklenecekBiletler = new List<Ticket>();
        List<string> Soforler;
        List<string> Rehberler;
        List<string> Araclar;
        List<TourVehicle> DigerSeciliAraclar;
        Ticket ticket = new Ticket();
        List<TicketCharge> ticketCharge = new List<TicketCharge>();
        List<TourVehicleTicket> digerleri;
        List<Ticket> Oticlist = new List<Ticket>();
        List<SednaColors> ColorList = new List<SednaColors>();
        /// <summary>
        /// Mode passed to Show: Yeni builds a new record, and any other value loads the one given
        /// by recId.
        /// </summary>
        islemTipi islem;
        /// <summary>
        /// The record the whole form binds to. Show creates or loads it, then hands it to
        /// tourVehicleBindingSource.
        /// </summary>
        TourVehicle oTourVehicle;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit4;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TimeEdit timeEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.BindingSource tourVehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        private System.Windows.Forms.BindingSource serviceBindingSource;
        private System.Windows.Forms.BindingSource serviceBindingSource1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn ColorName;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.BindingSource renlatorColorsBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit9;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit8;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit5View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDistance;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private System.Windows.Forms.BindingSource tourVehicleCostsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourType;
        private DevExpress.XtraGrid.Columns.GridColumn colTourVehicleId;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.Columns.GridColumn colTourVehicleCostDefId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource tourVehicleCostDefBindingSource;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCompany;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit10;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private DevExpress.XtraEditors.LookUpEdit aractipilookup;
        private DevExpress.XtraEditors.SimpleButton btnaractipi;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.DateEdit beginDate;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtTabela;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;

        public AddTourVehicle()
        {
            // Must run before the assignments below, because the binding sources they set are null
            // until the form's controls are created.
            InitializeComponent();
            // Attaches the matching company object to each vehicle that has a CompanyId, so the
            // vehicle lookup can show the company. This changes the shared BelteTixMain.VehicleList
            // in place. If no company matches, FirstOrDefault leaves VehicleCompany null.
            foreach (var item in BelteTixMain.VehicleList)
            {
                if (item.CompanyId > 0)
                {
                    item.VehicleCompany = BelteTixMain.VehicleCompanyList.FirstOrDefault(c=> c.RecId == item.CompanyId);
                } 
            }
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;

            driverBindingSource.DataSource = BelteTixMain.DriverList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            // Only meeting places with Passive false are offered. ToList takes a copy, so places
            // added or deactivated later only show up in a form created after that.
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList.Where(p => p.Passive==false).ToList();
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            serviceBindingSource.DataSource = BelteTixMain.ServiceList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            tourVehicleCostDefBindingSource.DataSource = BelteTixMain.TourVehicleCostDefList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
        }

        public List<string> Sofor { get => Soforler; set => Soforler = value; }
        public List<string> Rehber { get => Rehberler; set => Rehberler = value; }
        public List<string> Arac { get => Araclar; set => Araclar = value; }
        /// <summary>
        /// Starts as an empty list. In edit mode an empty list gives a passenger total of 0, so
        /// Show picks no vehicle type.
        /// </summary>
        public List<Ticket> EklenecekBiletler { get => eklenecekBiletler; set => eklenecekBiletler = value; }
        public List<TourVehicle> seciliArac { get => DigerSeciliAraclar; set => DigerSeciliAraclar = value; }
        public List<TourVehicleTicket> Diger { get => digerleri; set => digerleri = value; }

        public object OpenedForm { get; set; }

        /// <summary>
        /// Becomes OperationDate of a new record and may stay null. Edit mode ignores it and keeps
        /// or derives the stored date.
        /// </summary>
        public System.DateTime? fromDate;
        /// <summary>
        /// Fills oTourVehicle according to Islem, binds it and blocks in ShowDialog until the user
        /// closes the form. recId is only read in edit mode.
        /// </summary>
        public void Show(int recId, islemTipi Islem, TourVehicle oVehicle)
        {
            islem = Islem;
            if (islem == islemTipi.Yeni)
            {
                // The two checks overlap: index 0 is handled here, and the following if/else-if
                // only matches 1 or 2. So index 0 gives 2, index 2 gives 4, and index 5 leaves the
                // editor's current value.
                if(index==0)
                {
                    lookUpEdit5.EditValue = 2;
                }
                if (index == 1)
                {
                    lookUpEdit5.EditValue = 2;
                }
                else if (index == 2)
                {
                    lookUpEdit5.EditValue = 4;
                }
                oTourVehicle = new TourVehicle();
                // Any exception while reading the tour date, such as a null Odate, falls back to
                // today's date as the meeting time.
                try
                {
                    oTourVehicle.MeetingTime = Odate.TourDate1;
                }
                catch 
                {
                    oTourVehicle.MeetingTime = DateTime.Today;
                }

                // Reads back the value chosen above. Convert.ToInt32 turns a null editor value
                // into 0.
                oTourVehicle.TourType = Convert.ToInt32(lookUpEdit5.EditValue);
                oTourVehicle.TourDateId = Odate.RecId;
                oTourVehicle.OperationDate = fromDate;
                // Marks the record as new and gives it an empty ticket list, so the form starts
                // with no tickets linked.
                oTourVehicle.State = State.New;
                oTourVehicle.TourVehicleTickets = new List<TourVehicleTicket>();
                if (EklenecekBiletler !=null)
                {
                    if (EklenecekBiletler.Any(r => r.ReservationId > 0))
                    {
                        // Check-in and check-out come from the reservation of the first ticket that has one. The
                        // dates are taken from the detail row whose HotelId equals that ticket's
                        // ProductId. If no row matches, BeginDate and EndDate stay unset.
                        Ticket oBilet = EklenecekBiletler.FirstOrDefault(r => r.ReservationId > 0);
                        List<ReservationDetailInfo> odayList = BelteTixMain.rClient.GetReservationDetailByResId(Convert.ToInt32(oBilet.ReservationId));
                        if (odayList.Any())
                        {
                            ReservationDetailInfo oRoom = odayList.FirstOrDefault(r => r.HotelId == oBilet.ProductId);
                            if (oRoom != null)
                            {
                                oTourVehicle.BeginDate = oRoom.CheckinDate;
                                oTourVehicle.EndDate = oRoom.CheckOutDate;
                            }
                        } 
                    } 
                }
            }
            else
            {
                // Edit mode: the record, with its tickets and linked TourDate, comes from the
                // service by its record id.
                oTourVehicle = BelteTixMain.rClient.GetTourVehicle(recId);
                // When TourType is missing, the stored VehicleType value is moved into TourType,
                // and VehicleType is re-derived by matching OperationCode to a VehicleCode.
                // Example: TourType null, VehicleType 3, OperationCode "A1" gives TourType 3, and
                // VehicleType becomes the RecId of the type coded "A1". If no type has that code,
                // VehicleType stays 3.
                if (!oTourVehicle.TourType.HasValue)
                {
                    oTourVehicle.TourType = oTourVehicle.VehicleType;
                    VehicleType oVType = BelteTixMain.VehicleTypeList.Where(p => p.VehicleCode == oTourVehicle.OperationCode).FirstOrDefault();
                    if(oVType!=null)
                    {
                        oTourVehicle.VehicleType = oVType.RecId;
                    }
                }//jsondan gelirken tour type null geliyor o nedenle bu satır eklendi
                if(!oTourVehicle.OperationDate.HasValue)
                {
                    // With no stored operation date, the date of the linked tour is used instead.
                    oTourVehicle.OperationDate = oTourVehicle.TourDate.TourDate1;
                }
                // Loaded tickets start with State.None and the vehicle itself with State.Modified,
                // so loaded tickets begin with no pending change while the vehicle is marked as
                // changed.
                foreach (var item in oTourVehicle.TourVehicleTickets)
                {
                    item.State = State.None;
                }

                oTourVehicle.State = State.Modified;

            }
            if(EklenecekBiletler!=null)
            {
                // Runs in both modes. A type is only chosen when the record has no VehicleType,
                // meaning null or 0, and only from types flagged UseAtOperation.
                List<VehicleType> vehicleBusList = BelteTixMain.VehicleTypeList.Where(c => c.UseAtOperation == true).ToList();
                if (vehicleBusList!=null && oTourVehicle.VehicleType.GetValueOrDefault()==0)
                {
                    if (vehicleBusList.Count > 0)
                    {
                        // Convert.ToInt32 counts a null Adult or Child as 0. If the total comes to
                        // 0, no vehicle type is chosen.
                        int Adult = EklenecekBiletler.Sum(c => Convert.ToInt32(c.Adult));
                        int Child = EklenecekBiletler.Sum(c => Convert.ToInt32(c.Child));
                        if ((Adult + Child) > 0)
                        {
                            // Takes the first type, in list order, whose capacity range holds the
                            // passenger total, with both ends inclusive. Example: 12 adults and 3
                            // children make 15; with ranges 1–8 and 9–20, the 9–20 type is chosen.
                            // With a total of 25, nothing matches and the fields stay empty.
                            VehicleType oBus = vehicleBusList.Where(p => p.MinCapacity <= (Adult + Child) && p.MaxCapacity >= (Adult + Child)).FirstOrDefault();
                            if (oBus != null)
                            {
                                oTourVehicle.VehicleType = oBus.RecId;
                                oTourVehicle.OperationCode = oBus.VehicleCode;
                                // The code is also written straight into the editor, so it is
                                // visible before the binding below refreshes the controls.
                                textEdit2.Text = oBus.VehicleCode;
                            }
                        }
                    }
                }
            }
            // Bound only after every default and derived value is set, so the editors show the
            // final record.
            tourVehicleBindingSource.DataSource = oTourVehicle;

            // Modal: Show returns only after the dialog closes, and any edits have then been
            // written into oTourVehicle through the binding.
            this.ShowDialog();
        }

    }
}
