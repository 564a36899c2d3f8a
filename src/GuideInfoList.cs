/*
 * Filters and shows guide info records for reservations. The constructor binds the hotel, guide,
 * operator and main-region pickers to the shared lists in BelteTixMain. It also builds a
 * hotel-to-region list for a separate grid. setfilters narrows SamoRezList in place by flight
 * code, info-date range and info status, in that order. It only ever removes rows, so SamoRezList
 * must be filled before the call and reloaded before filtering again with looser criteria.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid;
using Sedna.Library;
using DevExpress.XtraGrid.Columns;
using BelteTix.Samo.Data;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Integrations;
using DevExpress.XtraEditors.Repository;

namespace BelteTix
{
    public partial class GuideInfoList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Controls, columns and binding sources used by the form. The constructor reads them right
        /// after InitializeComponent, so each one it touches must be created there or the
        /// constructor throws.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.GridControl InfoGridControl;
        private System.Windows.Forms.BindingSource guideInfoTimeBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit otelsearchLookUpEdit1;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.DateEdit dDatebegin;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.BindingSource samoReservationBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private System.Windows.Forms.BindingSource samoInfoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colA;
        private DevExpress.XtraGrid.Columns.GridColumn colB;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colC;
        private DevExpress.XtraGrid.Columns.GridColumn colCiDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCoDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colDDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDFlight;
        private DevExpress.XtraGrid.Columns.GridColumn colDSrcPortAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colDTrgPortAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colNote2;
        private DevExpress.XtraGrid.Columns.GridColumn colPNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colRomm;
        private DevExpress.XtraGrid.Columns.GridColumn colTransRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colcdate;
        private DevExpress.XtraGrid.Columns.GridColumn colchild;
        private DevExpress.XtraGrid.Columns.GridColumn colclaim;
        private DevExpress.XtraGrid.Columns.GridColumn colconfirmeddate;
        private DevExpress.XtraGrid.Columns.GridColumn colhotel;
        private DevExpress.XtraGrid.Columns.GridColumn colregion;
        private DevExpress.XtraGrid.Columns.GridColumn colstar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colPax;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn colDDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.DateEdit ciend;
        private DevExpress.XtraEditors.DateEdit DdateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit cibeg;
        private DevExpress.XtraEditors.SearchLookUpEdit GuidesearchLookUpEdit1;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Read by setfilters through SelectedIndex: 1 keeps only rows with no info date, 2 keeps
        /// only rows that have one, and any other index adds no filter.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Flight code filter. setfilters compares it to DFlight by exact, case-sensitive equality,
        /// so a partial code matches nothing.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit1;
        /// <summary>
        /// Upper bound of the info-date filter. setfilters moves its time to 23:59:59 and writes it
        /// back, so the user sees the changed time.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit InfoEnddateEdit1;
        /// <summary>
        /// Lower bound of the info-date filter. It is used with whatever time part it holds, and if
        /// it is empty it reads as the minimum date, so there is no lower limit.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit InfodateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Columns.GridColumn colService;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.SearchLookUpEdit chiefSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.Columns.GridColumn colcode1;
        private DevExpress.XtraGrid.Columns.GridColumn colcode2;
        private DevExpress.XtraGrid.Columns.GridColumn colcode3;
        private DevExpress.XtraGrid.Columns.GridColumn colcode4;
        private DevExpress.XtraGrid.Columns.GridColumn colcode5;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.BindingSource Format2bindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colArrivalNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartureNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGelisTarihi;
        private DevExpress.XtraGrid.Columns.GridColumn colPax1;
        private DevExpress.XtraGrid.Columns.GridColumn colOtel;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoTarihi;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoSaati;
        private DevExpress.XtraGrid.Columns.GridColumn colOtelRehberi;
        private DevExpress.XtraGrid.Columns.GridColumn colKisaKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorGroupsearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colbolge;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby;
        private DevExpress.XtraGrid.Columns.GridColumn colChild1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CheckedComboBoxEdit rehbercheckedCbox;
        /// <summary>
        /// Holds a name-sorted snapshot of the guide list, taken once in the constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource newguidebindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LookUpEdit panelGuideEdit;
        private DevExpress.XtraEditors.TimeEdit paneltimeEdit;
        private DevExpress.XtraEditors.DateEdit paneldateEdit;
        private DevExpress.XtraEditors.SimpleButton panelcloseBtn;
        private DevExpress.XtraEditors.SimpleButton panelokBtn;
        private DevExpress.XtraGrid.Columns.GridColumn colOtelRehberiAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colFromCode;
        private DevExpress.XtraGrid.Columns.GridColumn colToCode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LookUpEdit mRegionlookUpEdit;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.TextBox textBox1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        /// <summary>
        /// Bound to HotelInfoForInfoCocktailList, which the constructor fills once.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn colOtelId;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private System.ComponentModel.IContainer components = null;

        List<GuideInfoTime> InfoTimeList = new List<GuideInfoTime>();
        /// <summary>
        /// The working set of reservation rows. setfilters replaces it with a filtered copy at each
        /// step, so repeated calls keep narrowing the same already-filtered data.
        /// </summary>
        List<SamoInfo> SamoRezList = new List<SamoInfo>();
        Guide bizimGuide = new Guide();      
        List<InfoObject> InfoObjectList = new List<InfoObject>();
        List<InfoReportObject> InfoReportObjectList = new List<InfoReportObject>();
        /// <summary>
        /// One entry per hotel in BelteTixMain.hotelList at construction time. Hotels added to the
        /// shared list later are not added here.
        /// </summary>
        List<HotelInfoForInfoCocktail> HotelInfoForInfoCocktailList = new List<HotelInfoForInfoCocktail>();
        List<Guide> og = new List<Guide>();
        List<GuideInfo> OgInfo = new List<GuideInfo>();
        ImageCollection images = new ImageCollection();
        List<GuideInfo> OgInfoList = new List<GuideInfo>();
        List<MyInfo> MyInfoList = new List<MyInfo>();

        /// <summary>
        /// Wires every picker and grid to its data before the form is shown. BelteTixMain's hotel,
        /// guide, operator, region and main-region lists must be loaded first.
        /// </summary>
        public GuideInfoList()
        {
            // This must run before any binding below, because those lines dereference the controls
            // and binding sources it creates.
            InitializeComponent();
            // The lookups bind directly to the shared lists in BelteTixMain. Those lists must
            // already be loaded before this form is created, or the pickers start empty.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            // The guide picker gets its own name-sorted copy. ToList makes a separate list, so
            // guides added to BelteTixMain.guideList after construction do not appear here.
            // guideBindingSource stays bound to the shared unsorted list.
            newguidebindingSource.DataSource = BelteTixMain.guideList.OrderBy(p => p.GuideName).ToList();
            // The operator picker is given the shared list directly through its DataSource, not
            // through a BindingSource.
            OperatorsearchLookUpEdit1.Properties.DataSource = BelteTixMain.operatorList;

            // The main-region picker binds to the shared list through mainRegionBindingSource.
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;


            // For each hotel, finds the region whose RecId equals the hotel's TransferRegion and
            // stores that region's code. For example, a hotel with TransferRegion 7 gets the
            // RegionCode of the region with RecId 7. If no region matches, FirstOrDefault leaves
            // HotelRegion at its default value. The region list is scanned once per hotel.
            BelteTixMain.hotelList.ForEach(p => HotelInfoForInfoCocktailList.Add(new HotelInfoForInfoCocktail()
            {
                HotelId = p.RecId,
                HotelName = p.HotelName,
                HotelRegion = BelteTixMain.regionList.Where(s => s.RecId == p.TransferRegion).Select(x => x.RegionCode).FirstOrDefault()
            }));

            // Bound only after the list is fully built. The later binding-source-to-list link is
            // what the bound grid reads from.
            bindingSource1.DataSource = HotelInfoForInfoCocktailList;
        }
       /// <summary>
       /// Applies up to three filters to SamoRezList in a fixed order: flight code, info-date
       /// range, then the radio selection. Each step builds a new list from the result of the
       /// previous one. Nothing is returned; the caller reads the narrowed SamoRezList afterwards.
       /// </summary>
       private void setfilters()
        {
            // An empty flight box skips this filter. Otherwise only rows whose DFlight equals the
            // text exactly are kept.
            if (!string.IsNullOrEmpty(textEdit1.Text))
            {
                SamoRezList = SamoRezList.Where(p => p.DFlight==textEdit1.Text).ToList();
            }
            // A cleared end date reads as year 1, January 1, and that value turns the whole
            // date-range filter off. The start date alone never triggers the filter.
            if (Convert.ToDateTime(InfoEnddateEdit1.DateTime) != new DateTime(1, 1, 1))
            {
                // The end date is extended to the last second of its day. An end value at midnight
                // would otherwise drop an info at 14:30 on that same day, while 23:59:59 keeps it.
                InfoEnddateEdit1.DateTime = new DateTime(InfoEnddateEdit1.DateTime.Year, InfoEnddateEdit1.DateTime.Month, InfoEnddateEdit1.DateTime.Day, 23, 59, 59);
                if (Convert.ToDateTime(InfoEnddateEdit1.DateTime) == new DateTime(1, 1, 1))
                {
                    InfoEnddateEdit1.DateTime = InfodateEdit2.DateTime;
                }
                // Both ends of the range are inclusive. InfoDate is nullable, and comparing a null
                // with either bound gives false. So whenever the range applies, rows without an
                // info date are removed. Combined with radio index 1, which keeps only null info
                // dates, the result is always empty.
                SamoRezList = SamoRezList.Where(p => p.InfoDate >= Convert.ToDateTime(InfodateEdit2.DateTime) && p.InfoDate <= Convert.ToDateTime(InfoEnddateEdit1.DateTime)).ToList();
            }
            // Index 1 keeps only reservations that have no info date yet.
            if(radioGroup1.SelectedIndex==1)
                SamoRezList=SamoRezList.Where(p => p.InfoDate==null).ToList();
            // Index 2 keeps only reservations that already have an info date.
            if (radioGroup1.SelectedIndex == 2)
                SamoRezList = SamoRezList.Where(p => p.InfoDate != null).ToList();



        }








    }
}
