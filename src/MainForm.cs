/*
 * Main ribbon window of the BelteTix desktop program, which opens the program's other forms as
 * tabs and keeps the look-and-feel choice between runs. The constructor lays out the controls,
 * makes sure a per-user registry key exists, seeds its default values, and then applies the skin
 * stored there. Ribbon click handlers create child forms as MDI children of this window, so
 * documentManager1's tabbed view shows them as documents. Before creating a form, a handler calls
 * formAcikmi, which looks through those documents and brings an already open one to the front
 * instead. The static InitNgenAsync hands startNgen to a background task and returns at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using System.Net.Sockets;
using DevExpress.XtraEditors;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Microsoft.Win32;
using BelteTix.Data;

namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Holds a file name for use elsewhere in the class; it starts as null, unlike FilePath and
        /// FileName below, which start as empty strings.
        /// </summary>
        string xmlFileName;
        /// <summary>
        /// The ribbon at the top of the window, whose tabs host the button items declared below;
        /// the constructor sets it to start minimized.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem iExit;
        private DevExpress.XtraBars.BarButtonItem iHelp;
        private DevExpress.XtraBars.BarButtonItem iAbout;
        /// <summary>
        /// Status-bar text item, kept beside siSunucu as one of the static captions in the status
        /// area rather than a clickable button.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem siKullanici;
        /// <summary>
        /// Gallery item that InitSkinGallery fills with the available DevExpress skins, so picking
        /// an entry changes the shared default look and feel.
        /// </summary>
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPage homeRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup skinsRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup exitRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage helpRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        /// <summary>
        /// Hosts the MDI child forms as documents; formAcikmi reads only the first view in its
        /// ViewCollection, which is tabbedView1 when that is the only view.
        /// </summary>
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        #region değişkenler
        /// <summary>
        /// Ribbon buttons, pages, groups and sub-menus; only barButtonItem1 and iExit have click
        /// handlers in this class, and the rest are laid out by InitializeComponent.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraBars.BarButtonItem regionBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.BarButtonItem operatorBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem otelBarButtonItem4;
        private DevExpress.XtraBars.BarButtonItem tourTypeBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem currencyBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem tourPriceBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem guideTypeBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem languageBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem codeDefaultBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem guideBarButtonItem;

        private DevExpress.XtraBars.BarButtonItem groupsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem countryBarButtonItem1;
        private DevExpress.XtraBars.BarButtonItem cumstomerBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem komisyonlarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem ticketAddBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem hizmetBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem esnafBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem aracTipiBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem aracFirmaBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem soforBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem aracBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        /// <summary>
        /// Public so that code outside this form can show pop-up alerts through the main window's
        /// alert control.
        /// </summary>
        public DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarStaticItem verBarStaticItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem trkBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem engBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem rusBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarStaticItem siSunucu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;

        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;

        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;


        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup15;

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage6;

        /// <summary>
        /// The timers are public so that other forms or classes can start, stop or retune them
        /// through the main window; no Tick handler appears in this class.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        public System.Windows.Forms.Timer timer3;
        /// <summary>
        /// Both flags start false; mesajsizcik is reachable from outside only through the
        /// Mesajsizcik property.
        /// </summary>
        private bool loginBitti = false;
        private bool mesajsizcik = false;

        /// <summary>
        /// Created together with the form, so code that adds to it or reads it never meets null,
        /// only an empty list until something adds entries.
        /// </summary>
        private List<string> LostGuestList = new List<string>();

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem61;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.BarButtonItem barButtonItem63;
        private DevExpress.XtraBars.BarButtonItem barButtonItem64;
        private DevExpress.XtraBars.BarButtonItem barButtonItem65;
        private DevExpress.XtraBars.BarButtonItem barButtonItem66;
        private DevExpress.XtraBars.BarButtonItem barButtonItem67;
        private DevExpress.XtraBars.BarButtonItem barButtonItem68;
        private DevExpress.XtraBars.BarButtonItem barButtonItem69;
        private DevExpress.XtraBars.BarButtonItem barButtonItem70;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;

        private DevExpress.XtraBars.BarButtonItem barButtonItem71;


        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem72;
        private DevExpress.XtraBars.BarButtonItem barButtonItem73;

        private DevExpress.XtraBars.BarButtonItem barButtonItem74;
        private DevExpress.XtraBars.BarButtonItem barButtonItem75;

        private DevExpress.XtraBars.BarButtonItem barButtonItem76;
        private DevExpress.XtraBars.BarSubItem barSubItem4;

        private DevExpress.XtraBars.BarButtonItem barButtonItem77;

        private DevExpress.XtraBars.BarButtonItem barButtonItem78;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup23;

        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem79;
        private DevExpress.XtraBars.BarButtonItem barButtonItem80;
        private DevExpress.XtraBars.BarButtonItem barButtonItem81;
        private DevExpress.XtraBars.BarButtonItem barButtonItem82;
        private DevExpress.XtraBars.BarButtonItem barButtonItem83;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem84;
        private DevExpress.XtraBars.BarButtonItem barButtonItem85;
        private DevExpress.XtraBars.BarButtonItem barButtonItem87;
        private DevExpress.XtraBars.BarButtonItem barButtonItem88;
        private DevExpress.XtraBars.BarButtonItem barButtonItem89;
        private DevExpress.XtraBars.BarButtonItem barButtonItem90;
        private DevExpress.XtraBars.BarButtonItem barButtonItem91;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem92;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem93;
        private DevExpress.XtraBars.BarButtonItem barButtonItem94;
        private DevExpress.XtraBars.BarButtonItem barButtonItem95;
        private DevExpress.XtraBars.BarButtonItem barButtonItem96;
        private DevExpress.XtraBars.BarButtonItem barButtonItem97;
        private DevExpress.XtraBars.BarButtonItem barButtonItem98;
        private DevExpress.XtraBars.BarButtonItem barButtonItem99;
        private DevExpress.XtraBars.BarButtonItem barButtonItem100;
        private DevExpress.XtraBars.BarButtonItem barButtonItem102;
        private DevExpress.XtraBars.BarButtonItem barButtonItem103;
        private DevExpress.XtraBars.BarButtonItem barButtonItem104;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem86;
        private DevExpress.XtraBars.BarButtonItem barButtonItem105;
        private DevExpress.XtraBars.BarButtonItem barButtonItem106;
        private DevExpress.XtraBars.BarButtonItem barButtonItem101;
        private DevExpress.XtraBars.BarButtonItem barButtonItem107;
        private DevExpress.XtraBars.BarButtonItem barButtonItem108;

        private DevExpress.XtraBars.BarButtonItem barButtonItem109;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_SpecialReport;
        
        #endregion
        private DevExpress.XtraBars.BarButtonItem barButtonItem110;
        private DevExpress.XtraBars.BarButtonItem barButtonItem111;
        private DevExpress.XtraBars.BarButtonItem barButtonItem112;
        private DevExpress.XtraBars.BarButtonItem barButtonItem113;
        private DevExpress.XtraBars.BarButtonItem barButtonItem114;
        private DevExpress.XtraBars.BarButtonItem barButtonItem115;
        private DevExpress.XtraBars.BarButtonItem barButtonItem116;
        private DevExpress.XtraBars.BarButtonItem barButtonItem117;
        public System.Windows.Forms.Timer timer4;

        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarButtonItem ProductbarButtonItem118;
        private DevExpress.XtraBars.BarButtonItem barButtonItem118;
        private DevExpress.XtraBars.BarButtonItem barButtonItem119;
        private DevExpress.XtraBars.BarButtonItem barButtonItem120;
        private DevExpress.XtraBars.BarButtonItem barButtonItem121;
        private DevExpress.XtraBars.BarButtonItem barButtonItem122;
        private DevExpress.XtraBars.BarButtonItem barButtonItem123;
        private DevExpress.XtraBars.BarButtonItem barButtonItem124;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup22;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem125;
        private DevExpress.XtraBars.BarButtonItem barButtonItem126;
        private DevExpress.XtraBars.BarButtonItem barButtonItem127;
        private DevExpress.XtraBars.BarButtonItem barButtonItem128;
        private DevExpress.XtraBars.BarButtonItem barButtonItem129;
        private DevExpress.XtraBars.BarButtonItem barButtonItem130;
        private DevExpress.XtraBars.BarButtonItem barButtonItem131;
        private DevExpress.XtraBars.BarButtonItem barButtonItem132;
        private DevExpress.XtraBars.BarButtonItem barButtonItem133;
        private DevExpress.XtraBars.BarButtonItem barButtonItem134;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem135;
        private DevExpress.XtraBars.BarButtonItem barButtonItem136;
        private DevExpress.XtraBars.BarButtonItem barButtonItem137;
        private DevExpress.XtraBars.BarButtonItem barButtonItem138;
        private DevExpress.XtraBars.BarButtonItem barButtonItem139;
        private DevExpress.XtraBars.BarButtonItem barButtonItem140;
        private DevExpress.XtraBars.BarButtonItem barButtonItem141;
        private DevExpress.XtraBars.BarButtonItem barButtonItem142;
        private DevExpress.XtraBars.BarButtonItem barButtonItem143;

        private DevExpress.XtraBars.BarButtonItem barButtonItem144;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem145;
        private DevExpress.XtraBars.BarButtonItem barButtonItem146;
        private DevExpress.XtraBars.BarButtonItem barButtonItem147;
        private DevExpress.XtraBars.BarButtonItem barButtonItem148;
        private DevExpress.XtraBars.BarButtonItem barButtonItem149;
        private DevExpress.XtraBars.BarButtonItem barButtonItem150;
        private DevExpress.XtraBars.BarButtonItem barButtonItem151;
        private DevExpress.XtraBars.BarButtonItem barButtonItem152;
        private DevExpress.XtraBars.BarButtonItem barButtonItem153;
        private DevExpress.XtraBars.BarButtonItem barButtonItem154;
        private DevExpress.XtraBars.BarButtonItem barButtonItem155;

        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem156;
        private DevExpress.XtraBars.BarButtonItem barButtonItem157;

        private DevExpress.XtraBars.BarButtonItem barButtonItem158;
        private DevExpress.XtraBars.BarButtonItem barButtonItem159;
        private DevExpress.XtraBars.BarButtonItem barButtonItem160;
        private DevExpress.XtraBars.BarButtonItem VehicleOperation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup28;
        private DevExpress.XtraBars.BarButtonItem VehicleFuelFiche;
        private DevExpress.XtraBars.BarButtonItem barButtonItem161;
        private DevExpress.XtraBars.BarButtonItem VehicleRentControl;
        private DevExpress.XtraBars.BarButtonItem barButtonItem162;
        private DevExpress.XtraBars.BarButtonItem barButtonItem163;
        private DevExpress.XtraBars.BarButtonItem barButtonItem164;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbModule;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem165;
        private DevExpress.XtraBars.BarButtonItem barButtonItem166;
        private DevExpress.XtraBars.BarButtonItem barButtonItem167;
        private DevExpress.XtraBars.BarButtonItem ReservationUnlock;
        private DevExpress.XtraBars.BarButtonItem barButtonItem168;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage10;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem169;
        private DevExpress.XtraBars.BarButtonItem barButtonItem170;
        private DevExpress.XtraBars.BarButtonItem barButtonItem171;
        private DevExpress.XtraBars.BarButtonItem barButtonItem172;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem173;
        private DevExpress.XtraBars.BarButtonItem barButtonItem174;
        private DevExpress.XtraBars.BarButtonItem barButtonItem175;
        private DevExpress.XtraBars.BarButtonItem barButtonItem176;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem177;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup33;
        private DevExpress.XtraBars.BarButtonItem barButtonItem178;
        private DevExpress.XtraBars.BarButtonItem barButtonItem179;
        private DevExpress.XtraBars.BarButtonItem barButtonItem180;
        private DevExpress.XtraBars.BarButtonItem barButtonItem181;
        private DevExpress.XtraBars.BarButtonItem barButtonItem182;
        private DevExpress.XtraBars.BarButtonItem barButtonItem183;
        private DevExpress.XtraBars.BarButtonItem barButtonItem184;
        private DevExpress.XtraBars.BarButtonItem barButtonItem185;
        private DevExpress.XtraBars.BarButtonItem barButtonItem186;
        private DevExpress.XtraBars.BarButtonItem barButtonItem187;
        private DevExpress.XtraBars.BarButtonItem barButtonItem188;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem189;
        private DevExpress.XtraBars.BarButtonItem barButtonItem190;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup35;
        private DevExpress.XtraBars.BarButtonItem barButtonItem191;
        private DevExpress.XtraBars.BarButtonItem barButtonItem192;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem193;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup36;
        private DevExpress.XtraBars.BarButtonItem barButtonItem194;
        private DevExpress.XtraBars.BarButtonItem barButtonItem195;
        private DevExpress.XtraBars.BarButtonItem barButtonItem196;
        private DevExpress.XtraBars.BarButtonItem barButtonItem197;
        private DevExpress.XtraBars.BarButtonItem barButtonItem198;
        private DevExpress.XtraBars.BarButtonItem barButtonItem199;
        private DevExpress.XtraBars.BarButtonItem barButtonItem200;
        private DevExpress.XtraBars.BarButtonItem barButtonItem201;
        private DevExpress.XtraBars.BarButtonItem barButtonItem202;
        private DevExpress.XtraBars.BarButtonItem barButtonItem203;
        private DevExpress.XtraBars.BarButtonItem barButtonItem204;
        private DevExpress.XtraBars.BarButtonItem barButtonItem205;
        private DevExpress.XtraBars.BarButtonItem barButtonItem206;
        private DevExpress.XtraBars.BarButtonItem barButtonItem207;
        private DevExpress.XtraBars.BarButtonItem barButtonItem208;
        private DevExpress.XtraBars.BarButtonItem barButtonItem209;
        private DevExpress.XtraBars.BarButtonItem barButtonItem210;
        private DevExpress.XtraBars.BarButtonItem barButtonItem211;
        private DevExpress.XtraBars.BarButtonItem barButtonItem212;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage11;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup37;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem213;
        private DevExpress.XtraBars.BarButtonItem barButtonItem214;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem215;
        private DevExpress.XtraBars.BarButtonItem barButtonItem216;
        private DevExpress.XtraBars.BarButtonItem barButtonItem217;
        private DevExpress.XtraBars.BarButtonItem barButtonItem218;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage13;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem219;
        private DevExpress.XtraBars.BarButtonItem barButtonItem220;
        private DevExpress.XtraBars.BarButtonItem barButtonItem221;
        private DevExpress.XtraBars.BarButtonItem barButtonItem222;
        private DevExpress.XtraBars.BarButtonItem barButtonItem223;
        private DevExpress.XtraBars.BarButtonItem barButtonItem224;
        private DevExpress.XtraBars.BarButtonItem barButtonItem225;
        private DevExpress.XtraBars.BarButtonItem barButtonItem226;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup40;
        private DevExpress.XtraBars.BarButtonItem barButtonItem227;
        private DevExpress.XtraBars.BarButtonItem barButtonItem228;
        private DevExpress.XtraBars.BarButtonItem barButtonItem229;
        private DevExpress.XtraBars.BarButtonItem barButtonItem230;
        private DevExpress.XtraBars.BarButtonItem barButtonItem231;
        private DevExpress.XtraBars.BarButtonItem barButtonItem232;
        private DevExpress.XtraBars.BarButtonItem barButtonItem233;
        private DevExpress.XtraBars.BarButtonItem barButtonItem234;
        private DevExpress.XtraBars.BarButtonItem barButtonItem235;
        private DevExpress.XtraBars.BarButtonItem barButtonItem236;
        private DevExpress.XtraBars.BarButtonItem barButtonItem237;
        private DevExpress.XtraBars.BarButtonItem barButtonItem238;
        private DevExpress.XtraBars.BarButtonItem barButtonItem240;
        private DevExpress.XtraBars.BarButtonItem barButtonItem239;
        private DevExpress.XtraBars.BarButtonItem barButtonItem241;
        private DevExpress.XtraBars.BarButtonItem barButtonItem242;
        private DevExpress.XtraBars.BarButtonItem des;
        private DevExpress.XtraBars.BarButtonItem barButtonItem243;
        /// <summary>
        /// Public and set to empty strings rather than null, so callers can test them with a length
        /// or equality check without a null guard.
        /// </summary>
        public string FilePath = string.Empty;
        public string FileName = string.Empty;

        /// <summary>
        /// Builds the main window and restores the user's saved skin. The HKCU\Software\BelteTix key
        /// is created on first run, and the defaults written there are never overwritten on later
        /// runs.
        /// </summary>
        public MainForm()
        {
            // InitializeComponent creates ribbonControl and rgbiSkins, which the next two lines
            // use, so it has to come first or those fields would still be null.
            InitializeComponent();
            // The ribbon opens collapsed, with only the page headers shown until the user expands
            // it or clicks a tab.
            ribbonControl.Minimized = true;
            // The gallery is filled before the saved skin is applied, so the gallery's selection
            // follows the skin that is set at the end of the constructor.
            InitSkinGallery();
            // CreateSubKey opens the key, or creates it on first run, and the using block disposes
            // it at once; the point is that the OpenSubKey calls below then always find the key
            // instead of getting null.
            using (Registry.CurrentUser.CreateSubKey(@"Software\BelteTix")) { }
            string[] keys;
            // The value names are read once into keys; both checks below test this snapshot, so a
            // value written by the first check does not affect the second.
            using (RegistryKey readKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
                keys = readKey.GetValueNames();
            // On first run SkinName is seeded with whatever skin is the default at this moment, so
            // the read-back at the end of the constructor gets a valid name rather than a missing
            // value.
            if (!keys.Contains("SkinName"))
            {
                // Opening the key with writable set to true is needed for SetValue; the key from
                // the earlier read-only open cannot be written.
                using (RegistryKey writeKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true))
                    writeKey.SetValue("SkinName", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
            }
            // LogoType is stored as the string "0", not as an integer, so anything that reads it
            // gets a string back from GetValue.
            if (!keys.Contains("LogoType"))
            {
                using (RegistryKey writeKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true))
                    writeKey.SetValue("LogoType", "0");
            }
            // The setting goes on UserLookAndFeel.Default, which is shared, so every control that
            // takes its look from the default changes with it, not only this form.
            DevExpress.LookAndFeel.UserLookAndFeel look = DevExpress.LookAndFeel.UserLookAndFeel.Default;
            look.UseWindowsXPTheme = false;
            // SkinName only has an effect while Style is Skin; turning off the XP theme keeps the
            // OS theme from being used instead of the DevExpress skin.
            look.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;

            // Runs after the seeding above, so SkinName exists when this reads it. For example, on
            // first run with a default skin named "X", the value "X" is written and then read
            // back, and the skin stays as it was. Trim drops spaces around a hand-edited value. A
            // SkinName that was deleted between the seeding and this read would make GetValue
            // return null and ToString throw.
            using (RegistryKey skinKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
                look.SkinName = skinKey.GetValue("SkinName").ToString().Trim();
        }
        /// <summary>
        /// A plain wrapper around the mesajsizcik field with no checks or side effects; setting it
        /// just stores the value.
        /// </summary>
        public bool Mesajsizcik
        {
            get { return mesajsizcik; }
            set { mesajsizcik = value; }
        }
        /// <summary>
        /// Gives the gallery to SkinHelper, which fills it with skins and, with the true argument,
        /// also adds the skins grouped under the gallery's menu.
        /// </summary>
        void InitSkinGallery()
        {
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(rgbiSkins, true);
        }
        private void iExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closing the main form ends the program's main message loop when this is the form
            // passed to Application.Run; the MDI children close with it.
            this.Close();
        }
        /// <summary>
        /// Opens the UserList form once. A second click finds the open tab through formAcikmi and
        /// activates it instead of creating a duplicate.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (formAcikmi("UserList") == false)
            {
                UserList From = new UserList();
                // Setting MdiParent makes documentManager1 take the form on as a document in its
                // tabbed view, which is exactly the collection formAcikmi scans next time.
                From.MdiParent = this;
                From.Show();
            }
        }
        /// <summary>
        /// Returns true, and activates the tab, when an open document's form has the Name given;
        /// otherwise it returns false and changes nothing. The match is on Form.Name, with a
        /// case-sensitive equality, not on the form's type, so this check only works if the child
        /// form's Name equals the string that is passed. With no open documents the loop does
        /// nothing and the result is false.
        /// </summary>
        public bool formAcikmi(string formAdi)
        {
            bool Varmi = false;
            // Only the documents of the first view are searched; forms in any other view of
            // documentManager1 would not be found.
            foreach (DevExpress.XtraBars.Docking2010.Views.BaseDocument doc in documentManager1.ViewCollection[0].Documents)
            {

                if (doc.Form.Name == formAdi)
                {
                    Varmi = true;
                    // The first match is activated, which brings its tab to the front, and the
                    // loop stops there; later documents with the same Name are never looked at.
                    this.documentManager1.ViewCollection[0].Controller.Activate(doc);
                    break;
                }
            }
            return Varmi;
        }
        /// <summary>
        /// Marked async but contains no await, so the method runs straight through. It queues
        /// startNgen on a thread-pool task and returns without waiting. Callers get no result and
        /// are not told when startNgen finishes.
        /// </summary>
        public static async void InitNgenAsync()
        {
            // The task handle is not kept, so nothing observes the task's completion or any
            // exception thrown inside startNgen; the work also runs off the UI thread and must not
            // touch controls directly.
            Task.Factory.StartNew(() =>
            {
                startNgen();
            });
        }
    }
}
