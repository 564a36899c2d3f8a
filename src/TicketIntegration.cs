/*
 * Downloads ticket or transfer records for a chosen operator from a SOAP web service and shows
 * them in a grid, and can also read the first sheet of an Excel workbook into a DataTable.
 * ImportType must be set before the form loads, and it picks one of two modes: 0 fetches a ticket
 * list for one date range, and 1 fetches a transfer-only list for two date ranges. The Load
 * handler uses ImportType to choose the visible tab and buttons. The fetch button resets the Arr
 * and depp flags, loads definitions and then calls GetData, which keeps the last downloaded table
 * in DATA. Operator, hotel, tour, region, flight and service-type lookups are bound to lists held
 * by BelteTixMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Samo.Data;
using BelteTix.Data;
using Data = BelteTix.Data;
using BelteTixMain = BelteTix.BelteTixMain;
using DevExpress.XtraBars;
using System.Xml;
using System.Net;
using System.Text;
using System.IO;
using System.Data.Sql;
using System.Data.SqlClient;
using Renlator.Library;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Excel1 = Microsoft.Office.Interop.Excel;
using DevExpress.XtraGrid;
using Newtonsoft.Json;

namespace BelteTix
{
    public partial class TicketIntegration : Form
    {
        /// <summary>
        /// Buffer for Excel import errors. It stays null until ConvertXLStoDT or the ErrorMessages
        /// setter assigns it, and XLStoDTusingInterOp appends to it when reading a workbook fails.
        /// </summary>
        private StringBuilder errorMessages;
        private string ArrService;
        private string DeppService;
        /// <summary>
        /// Cross-definition lists. The constructor hands the hotel, tour and region lists to the
        /// Otel, Tour and Transfer cross binding sources, so grids bound there show these same list
        /// instances.
        /// </summary>
        private List<Deffination> TourDefination = new List<Deffination>();
        private List<Deffination> RegionDefination = new List<Deffination>();
        private List<Deffination> HotelDefination = new List<Deffination>();
        /// <summary>
        /// Holds a reference to the BelteTixMain region list object as it is when the form is
        /// created, not a separate list.
        /// </summary>
        private List<Data.Region> UcusBolge = BelteTixMain.regionList;
        private List<Deffination> OperatorDefination = new List<Deffination>();
        private List<Deffination> ServiceTypeDefination = new List<Deffination>();
        private List<Deffination> FlightDefination = new List<Deffination>();
        private List<Data.Hotel> Hotellist = new List<Data.Hotel>();
        private List<Data.Region> RegionList = new List<Data.Region>();
        private List<Data.Tour> TourList = new List<Data.Tour>();
        private List<Data.ServiceType> ServiceTypeList = new List<Data.ServiceType>();
        /// <summary>
        /// Filled by a call to rClient.GetServiceTypeList while the instance is being constructed,
        /// before the constructor body runs.
        /// </summary>
        private List<Data.ServiceType> ServiceTypeListAll = BelteTixMain.rClient.GetServiceTypeList();
        private List<Data.Operator> OperatorList = new List<Data.Operator>();
        private List<Data.Flight> FlightList = new List<Data.Flight>();
        /// <summary>
        /// Holds the table read from the most recent GetData reply. Each fetch that completes
        /// replaces it with the first table of a new DataSet.
        /// </summary>
        private System.Data.DataTable DATA = new DataTable("tbl");
        private string DonusYonu = "";
        private string ArrHotel;
        private string ArrFlight;
        private string ArrRegion;
        private string toArrHotel;
        private string toArrFlight;
        private string toArrRegion;
        private string OperatorCode;
        private string DepHotel;
        private string DepFlight;
        private string DepRegion;
        private string toDepHotel;
        private string toDepFlight;
        private string toDepRegion;
        private string GelisYonu;
        private int? ArrTransferTypeId;
        private int? DepTransferTypeId;
        private int? ArrHotelId;
        private int? ArrFlightId;
        private int? ArrRegionId;
        private int? toArrHotelId;
        private int? toArrFlightId;
        private int? toArrRegionId;
        private int? OperatorId;
        private int? DepHotelId;
        private int? DepFlightId;
        private int? DepRegionId;
        private int? toDepHotelId;
        private int? toDepFlightId;
        private int? toDepRegionId = null;

        /// <summary>
        /// Designer-created controls and binding sources. InitializeComponent creates them, so none
        /// may be touched before that call in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage AktarimPage;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabPage TicketPage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.BindingSource OtelCrossbindingSource;
        private System.Windows.Forms.BindingSource TourCrossbindingSource;
        private System.Windows.Forms.BindingSource TransferCrossbindingSource;
        private System.Windows.Forms.BindingSource HotelbindingSource1;
        private System.Windows.Forms.BindingSource TourbindingSource1;
        private System.Windows.Forms.BindingSource RegionbindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossCode;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private System.Windows.Forms.BindingSource deffinationBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource HotelbindingSource2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource TourbindingSource2;
        private System.Windows.Forms.BindingSource RegionbindingSource2;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.DateEdit dateEdit5;
        private DevExpress.XtraEditors.DateEdit dateEdit6;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraTab.XtraTabPage OnlyPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraGrid.GridControl gridControl9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraGrid.GridControl gridControl7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private System.Windows.Forms.BindingSource OperatorbindingSource;
        private System.Windows.Forms.BindingSource OperatorbindingSource2;
        private System.Windows.Forms.BindingSource FlightbindingSource;
        private System.Windows.Forms.BindingSource FligtbindingSource2;
        private System.Windows.Forms.BindingSource ServicetypebindingSource;
        private System.Windows.Forms.BindingSource ServiceTypebindingSource2;
        private System.Windows.Forms.BindingSource ServicetypeCrossbindingSource;
        private System.Windows.Forms.BindingSource FlightCrossbindingSource;
        private System.Windows.Forms.BindingSource OperatorCrossbindingSource;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;

        /// <summary>
        /// Lookups bind to the shared lists in BelteTixMain. The operator picker displays
        /// OperatorCode and returns RecId, which GetData looks up again in the same list.
        /// </summary>
        public TicketIntegration()
        {
            // Must come first, because the binding sources and lookUpEdit1 assigned below are
            // created here.
            InitializeComponent();
            HotelbindingSource1.DataSource = BelteTixMain.hotelList;
            TourbindingSource1.DataSource = BelteTixMain.tourList;
            RegionbindingSource1.DataSource = BelteTixMain.regionList;
            OperatorbindingSource.DataSource = BelteTixMain.operatorList;
            // Calls GetServiceTypeList again instead of reusing ServiceTypeListAll.
            ServicetypebindingSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            FlightbindingSource.DataSource = BelteTixMain.FlightList;
            OtelCrossbindingSource.DataSource = HotelDefination;
            TourCrossbindingSource.DataSource = TourDefination;
            TransferCrossbindingSource.DataSource = RegionDefination;
            lookUpEdit1.Properties.DataSource = BelteTixMain.operatorList;
            lookUpEdit1.Properties.DisplayMember = "OperatorCode";
            lookUpEdit1.Properties.ValueMember = "RecId";


        }
        /// <summary>
        /// Chooses the mode: 0 for the ticket list and 1 for the transfer-only list. It is read in
        /// the Load handler and on each fetch, so it has to be set before the form is shown. Any
        /// other value hides neither OnlyPage nor TicketPage, and makes GetData do nothing after
        /// its operator checks.
        /// </summary>
        public int ImportType { get; set; }
        private void TicketIntegration_Load(object sender, EventArgs e)
        {
            // Localizes the captions of this form before the control defaults and dates below are
            // applied.
            this.localize(false, this.Name);
            lookUpEdit1.ChangeControlDefaults();
            dateEdit1.ChangeControlDefaults();
            dateEdit2.ChangeControlDefaults();
            dateEdit3.ChangeControlDefaults();
            dateEdit4.ChangeControlDefaults();
            dateEdit5.ChangeControlDefaults();
            dateEdit6.ChangeControlDefaults();
            // Only the first four date editors get today's date. dateEdit5 and dateEdit6 are left
            // unset here, and GetData treats an unset value as an open bound.
            dateEdit1.DateTime=DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;
            dateEdit3.DateTime = DateTime.Today;
            dateEdit4.DateTime = DateTime.Today;

            // Tab headers are hidden, so the page of xtraTabControl2 can only be picked by
            // ImportType, which serves directly as the page index.
            xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            xtraTabControl2.SelectedTabPageIndex = ImportType;
            // In transfer-only mode the caption is replaced, the ticket page, panelControl2 and
            // the two bar buttons are hidden, and simpleButton8 and simpleButton10 are shown. In
            // ticket mode only OnlyPage is hidden.
            if (ImportType == 1) this.Text = BelteTixMain.kelimeKontrol(this.Name, "Only Transfer Aktarımı", false);
            if (ImportType == 0) OnlyPage.PageVisible = false;
            if (ImportType == 1) TicketPage.PageVisible = false;
            if (ImportType == 1) panelControl2.Visible = false;
            if (ImportType == 1) simpleButton8.Visible = true;
            if (ImportType == 1) simpleButton10.Visible = true;
            if (ImportType == 1) barButtonItem3.Visibility = BarItemVisibility.Never;
            if (ImportType == 1) barButtonItem4.Visibility = BarItemVisibility.Never;
        }

        private bool lgn
        {
            get;
            set;
        }
        /// <summary>
        /// UserCode and Pasword are overwritten by GetData from the operator's integration user on
        /// each fetch.
        /// </summary>
        private string UserCode
        {
            get
            ;
            set;
        }
        private string Pasword
        {
            get;
            set;
        }
        /// <summary>
        /// Set by GetData in ticket mode from the part of the operator's address after the '*'
        /// separator, and sent as the Operator element.
        /// </summary>
        private string Suppliers
        {
            get;
            set;
        }

        /// <summary>
        /// Validates the selected operator, then posts a SOAP request built from the date editors
        /// and the operator's integration user to the operator's address. It saves the reply as an
        /// XML file and binds the first table read back from it to gridControl1. Each of the three
        /// checks returns early with a localized message, so nothing is sent and the grid keeps its
        /// previous data.
        /// </summary>
        private void GetData()
        {
            if (lookUpEdit1.EditValue == null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Operatör seçiniz", false));
                return;
            }
            // Matches the lookup's RecId value back to an operator. The lookup is bound to this
            // same operatorList, so a selected value is looked up in the list it came from.
            Data.Operator ops = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == Convert.ToInt32(lookUpEdit1.EditValue));
            // An operator without an integration user is rejected here, because GetUser below
            // reads WebIntegrationUser.Value.
            if (ops.WebIntegrationUser == null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatöre Kullanıcı Tanımlanmamış", false));
                return;
            }
            if (string.IsNullOrEmpty(ops.WebIntegrationAddress))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatöre Adres Tanımlanmamış", false));
                return;
            }
            if (ImportType == 0)
            {

                var address = "";
                // The address field holds the service URL and the supplier code separated by '*';
                // for example, "url*ABC" gives address "url" and Suppliers "ABC". Split always
                // returns at least one element, so the count test passes, and a value with no '*'
                // stops at the message below.
                string[] adresler = ops.WebIntegrationAddress.Split('*');
                if (adresler.Count() > 0)
                {
                    address = adresler[0];
                    if (adresler.Count() == 1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator Tanımlanmamış", false));
                        return;
                    }
                    Suppliers = adresler[1];
                }

                // The credentials sent in the request body come from the user record linked to the
                // operator, fetched again on every call.
                Data.User US = BelteTixMain.rClient.GetUser(ops.WebIntegrationUser.Value);
                UserCode = US.UserCode;
                Pasword = US.Password;

                XmlDocument doc = new XmlDocument();

                // A DateTimeFormatInfo created this way is culture-independent. Convert.ToString
                // uses its general pattern: the short date set here, a space, then the long time
                // pattern. Values therefore render as dd.MM.yyyy HH:mm:ss.
                System.Globalization.DateTimeFormatInfo format = new System.Globalization.DateTimeFormatInfo();
                format.ShortDatePattern = "dd.MM.yyyy";
                String AS1 = Convert.ToString(dateEdit1.DateTime, format);
                String AS2 = Convert.ToString(dateEdit2.DateTime, format);

                // Operator, user and password pass through SecurityElement.Escape, so characters
                // such as < or & cannot break the envelope. The dates contain only digits, dots,
                // colons and a space, and are inserted as they are.
                string xmlData =
                   @"<?xml version=""1.0"" encoding=""utf-8""?>
                  <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                  <soap:Body>
                  <GetTicketList xmlns=""http://tempuri.org/"">
                  <Begin>" + AS1 + "</Begin><End>" + AS2 + "</End><Operator>" + System.Security.SecurityElement.Escape(Suppliers) + "</Operator><User>" + System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetTicketList></soap:Body></soap:Envelope>";

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(address);
                webRequest.Method = "POST";
                // Sends the Windows credentials of the current process if the server asks for
                // them. The SOAP user and password travel separately in the body.
                webRequest.Credentials = CredentialCache.DefaultCredentials;
                webRequest.ContentType = "text/xml; charset=utf-8";
                // ContentLength must equal the bytes written. A StreamWriter over a stream writes
                // UTF-8 without a byte order mark, so the UTF-8 byte count of the same string
                // matches.
                webRequest.ContentLength = Encoding.UTF8.GetByteCount(xmlData);
                // The writer is disposed, closing the request stream, before GetResponse, so the
                // full body has been written when the reply is requested.
                using (StreamWriter writer = new StreamWriter(webRequest.GetRequestStream()))
                    writer.Write(xmlData);

                // A non-success HTTP status makes GetResponse throw a WebException. GetData does
                // not catch it, so it reaches the button handler.
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                Stream streamResponse = webResponse.GetResponseStream();
                StreamReader reader = new StreamReader(streamResponse);
                string Response = reader.ReadToEnd();
                reader.Close();
                streamResponse.Close();
                webResponse.Close();

                // LoadXml throws if the reply is not well-formed XML, and it does so before any
                // file is written.
                doc.LoadXml(Response);

                // The file name is month, day, year, hour, minute and second, with every part but
                // the year padded to two digits. For example, month 3 and day 7 start the name
                // with "0307".
                string rs = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + ".xml";
                // Ticket replies are kept in BelteTixMain.xmlPath, whereas transfer-only replies
                // below go to the temp folder.
                string tempdir = BelteTixMain.xmlPath;

                var Path1 = tempdir;
                var Path = Path1 + "\\" + rs + ""; 

                DataSet dsXml = new System.Data.DataSet();
                // The reply is written to disk and read back with ReadXml in Fragment mode, which
                // infers tables from the elements. The grid shows whichever table the DataSet
                // lists first.
                doc.Save(Path);
                dsXml.ReadXml(Path, System.Data.XmlReadMode.Fragment);
                DATA = dsXml.Tables[0];
                // A BindingSource wraps the table so a ticket-number filter can narrow the view
                // without altering DATA.
                BindingSource dt = new BindingSource();
                dt.DataSource = DATA;

                // A spin value above zero narrows the grid to one ticket; for example, 1234 gives
                // the filter "TicketNo =1234", which relies on the reply having a TicketNo column.
                // Zero or less shows every row.
                if (Convert.ToInt32(spinEdit1.EditValue) > 0)
                {
                    dt.Filter = "TicketNo =" + Convert.ToInt32(spinEdit1.EditValue).ToString();
                }
                gridControl1.DataSource = dt;

            }



            // Transfer-only mode uses the whole address field as the URL, with no supplier part,
            // and sends two date ranges: Begin1 to Begin2 and End1 to End2.
            if (ImportType == 1)
            {
                var address = ops.WebIntegrationAddress;

                Data.User US = BelteTixMain.rClient.GetUser(ops.WebIntegrationUser.Value);
                UserCode = US.UserCode;
                Pasword = US.Password;

                XmlDocument doc = new XmlDocument();

                System.Globalization.DateTimeFormatInfo format = new System.Globalization.DateTimeFormatInfo();
                format.ShortDatePattern = "dd.MM.yyyy";
                String AS1 = Convert.ToString(dateEdit3.DateTime, format);
                String AS2 = Convert.ToString(dateEdit4.DateTime, format);
                String AS3 = Convert.ToString(dateEdit5.DateTime, format);
                String AS4 = Convert.ToString(dateEdit6.DateTime, format);

                // An unset DateEdit holds DateTime.MinValue, which renders as the string tested
                // here with this format. Each such bound is replaced with the fixed early date for
                // the lower end of a range or the fixed late date for the upper end. Leaving an
                // editor empty therefore leaves that side of its range open.
                if (AS3 == "01.01.0001 00:00:00")
                    AS3 = "01.01.1900";
                if (AS4 == "01.01.0001 00:00:00")
                    AS4 = "31.12.2099";

                if (AS1 == "01.01.0001 00:00:00")
                    AS1 = "01.01.1900";
                if (AS2 == "01.01.0001 00:00:00")
                    AS2 = "31.12.2099";


                string xmlData =
                   @"<?xml version=""1.0"" encoding=""utf-8""?>
                  <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                  <soap:Body>
                  <GetOnlyTransferList xmlns=""http://tempuri.org/"">
                  <Begin1>" + AS1 + "</Begin1><Begin2>" + AS2 + "</Begin2><End1>" + AS3 + "</End1><End2>" + AS4 + "</End2><User>" + System.Security.SecurityElement.Escape(UserCode) + "</User><Password>" + System.Security.SecurityElement.Escape(Pasword) + "</Password></GetOnlyTransferList></soap:Body></soap:Envelope>";

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(address);
                webRequest.Method = "POST";
                webRequest.Credentials = CredentialCache.DefaultCredentials;
                webRequest.ContentType = "text/xml; charset=utf-8";
                webRequest.ContentLength = Encoding.UTF8.GetByteCount(xmlData);
                using (StreamWriter writer = new StreamWriter(webRequest.GetRequestStream()))
                    writer.Write(xmlData);

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                Stream streamResponse = webResponse.GetResponseStream();
                StreamReader reader = new StreamReader(streamResponse);
                string Response = reader.ReadToEnd();
                reader.Close();
                streamResponse.Close();
                webResponse.Close();

                doc.LoadXml(Response);

                string rs = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + ".xml";
                string tempdir = System.IO.Path.GetTempPath();

                var Path1 = tempdir;
                var Path = Path1 + "\\" + rs + "";

                DataSet dsXml = new System.Data.DataSet();
                doc.Save(Path);
                dsXml.ReadXml(Path, System.Data.XmlReadMode.Fragment);
                // Here the table is bound directly, with no ticket-number filter, and is kept in
                // DATA as in ticket mode.
                gridControl1.DataSource = dsXml.Tables[0];
                DATA = dsXml.Tables[0];

            }

        }
        public StringBuilder ErrorMessages
        {
            get { return errorMessages; }
            set { errorMessages = value; }
        }

        /// <summary>
        /// Only sets ErrorMessages to an empty buffer. Call it before XLStoDTusingInterOp so that a
        /// failure there has a buffer to append to.
        /// </summary>
        public void ConvertXLStoDT()
        {

            ErrorMessages = new StringBuilder();

        }

        /// <summary>
        /// Asks the user for a workbook, opens it in Excel through COM interop and turns the used
        /// range of the first sheet into a DataTable through ProcessObjects. Cancelling the dialog
        /// returns an empty table named "empty". If opening or reading throws, the message goes to
        /// ErrorMessages and the caller gets the empty table created before the try.
        /// </summary>
        public DataTable XLStoDTusingInterOp()
        {

            string path = "";
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Csv dosyaları|*.xls|Tüm dosyalar|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    path = openFileDialog.FileName;
                }

                else
                {
                    return new DataTable("empty");
                }
            }


            Excel1.Application application = null;
            Excel1.Workbook workbook = null;

            var finalTable = new DataTable();
            try
            {
                application = new Excel1.Application();
                workbook = application.Workbooks.Open(path);

                // Sheets are 1-based in the Excel object model, so index 1 is the first sheet.
                // UsedRange spans the cells that hold data or formatting.
                Excel1.Worksheet worksheet = workbook.Sheets[1];
                Excel1.Range excelRange = worksheet.UsedRange;
                // The sheet and range COM proxies are released explicitly once they are no
                // longer needed.
                if (Marshal.IsComObject(worksheet)) Marshal.ReleaseComObject(worksheet);
                worksheet = null;
                // get_Value returns a 1-based two-dimensional array indexed row first, then
                // column, which is why ProcessObjects counts from 1.
                object[,] valueArray = (object[,])excelRange.get_Value(Excel1.XlRangeValueDataType.xlRangeValueDefault);
                if (Marshal.IsComObject(excelRange)) Marshal.ReleaseComObject(excelRange);
                excelRange = null;

                finalTable = ProcessObjects(valueArray);
            }
            catch (Exception ex)
            {
                ErrorMessages.Append(ex.Message);
            }
            finally
            {
                // Runs on success and on failure. The workbook is closed without saving, Excel is
                // told to quit, and both COM objects are released so the Excel process can end.
                if (workbook != null)
                {
                    workbook.Close(false, path, Type.Missing);
                    if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject(workbook);
                }
                workbook = null;

                if (application != null)
                {
                    application.Quit();
                    if (Marshal.IsComObject(application)) Marshal.ReleaseComObject(application);
                }
                application = null;

            }

            return finalTable;
        }
        /// <summary>
        /// Builds a table whose column names come from the first row of the array and whose rows
        /// come from the remaining rows. For example, a 3 by 2 array gives two columns named from
        /// row 1 and two data rows. Non-null cells are stored as strings and empty cells as null.
        /// </summary>
        private DataTable ProcessObjects(object[,] valueArray)
        {
            //create a new Datatable.
            DataTable dt = new DataTable();

            //iterate over the first row and add it 
            //to the DataTable as columns.
            for (int colIndex = 1; colIndex <= valueArray.GetLength(1); colIndex++)
            {
                // Header cells become column names. An empty header gets a default name from
                // DataTable, while a repeated name makes Add throw DuplicateNameException.
                dt.Columns.Add((string)valueArray[1, colIndex]);
            }

            //Iterate over the remaining columns, and rows and add 
            //each row into the datatable
            //Excel is 1 index based so we start at 2 to exclude header
            object[] singleDValue = new object[valueArray.GetLength(1)];
            for (int rowIndex = 2; rowIndex <= valueArray.GetLength(0); rowIndex++)
            {

                for (int colIndex = 0; colIndex < valueArray.GetLength(1); colIndex++)
                {
                    // Array column colIndex + 1 maps to table column colIndex, shifting from the
                    // array's 1-based layout to the table's 0-based one.
                    if (valueArray[rowIndex, colIndex + 1] != null)
                    {
                        singleDValue[colIndex] = valueArray[rowIndex, colIndex + 1].ToString();
                    }
                    else
                    {
                        singleDValue[colIndex] = valueArray[rowIndex, colIndex + 1];
                    }
                }
                // The table has no primary key, so LoadDataRow appends a new row on every call
                // instead of updating an existing one.
                dt.LoadDataRow(singleDValue, LoadOption.PreserveChanges);
            }

            return dt;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Both flags are reset to false at the start of every fetch by simpleButton1_Click_1.
        /// </summary>
        bool Arr = false;
        bool depp = false;

        /// <summary>
        /// Fetch handler. It clears the flags, loads the definitions for the current ImportType,
        /// and only then downloads the data.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            Arr = false;
            depp = false;
            GetDefinations(ImportType);
            GetData();
        }

        /// <summary>
        /// Pressing Escape closes the form.
        /// </summary>
        private void TicketIntegration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
