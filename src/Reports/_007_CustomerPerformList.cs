/*
 * A filter form for customer performance reports. Its controls are bound to shared lookup lists
 * held by BelteTixMain, and the service types are fetched once when the form is built. On load it
 * sets the date ranges to today and links each hotel to its sub-region. It then fills the report
 * picker with the server's reports for category kategori plus four fixed entries, and shows each
 * Tours code as either a dropdown or a text box. It also locks the guide filter for users linked
 * to a guide, builds a checkable service grid from the fetched service types, and localizes the
 * form last. The constructor must run before Load, because Load reads services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data.OleDb;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;
using BelteTix.Data;
using Newtonsoft.Json;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports;
using Renlator.Library;
using BelteTix.Framework;
using System.Web;
using System.Dynamic;
using DevExpress.Data.Filtering;

namespace BelteTix.Reports
{
    public partial class _007_CustomerPerformList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filled once in the constructor from rClient. Load turns it into FlightSecimlist, so it
        /// must be filled before Load runs, or the Select call there throws.
        /// </summary>
        private List<ServiceType> services;
        /// <summary>
        /// Holds what getReportList returns for kategori, plus four fixed entries that Load
        /// appends. The picker is bound to a filtered, sorted copy of it, not to this list itself.
        /// </summary>
        private List<ReportInfo> oReportList;
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private DevExpress.XtraEditors.DateEdit cidateEdit1;
        private DevExpress.XtraEditors.DateEdit cidateEdit2;
        private DevExpress.XtraEditors.DateEdit codateEdit1;
        private DevExpress.XtraEditors.DateEdit codateEdit2;
        private DevExpress.XtraEditors.DateEdit SellDate2dateEdit5;
        private DevExpress.XtraEditors.DateEdit SelDate1dateEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource bindingSource4;
        private System.Windows.Forms.BindingSource bindingSource5;
        private System.Windows.Forms.BindingSource bindingSource6;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl Code3labelControl6;
        private DevExpress.XtraEditors.LabelControl Code1labelControl7;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl Code2labelControl8;
        private DevExpress.XtraEditors.LookUpEdit TourTypelookUpEdit1;
        private System.Windows.Forms.BindingSource tourTypeBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource bindingSource7;
        private System.Windows.Forms.BindingSource bindingSource8;
        private System.Windows.Forms.BindingSource bindingSource9;
        private System.Windows.Forms.BindingSource bindingSource10;
        private System.Windows.Forms.BindingSource bindingSource11;
        private System.Windows.Forms.BindingSource bindingSource12;
        private System.Windows.Forms.BindingSource bindingSource13;
        private System.Windows.Forms.BindingSource bindingSource14;
        private System.Windows.Forms.BindingSource bindingSource15;
        private System.Windows.Forms.BindingSource bindingSource16;
        private System.Windows.Forms.BindingSource bindingSource17;
        private System.Windows.Forms.BindingSource bindingSource18;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource tourPacketBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource6;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource bindingSource19;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private System.Windows.Forms.BindingSource formGroupBindingSource5;
        private System.Windows.Forms.BindingSource bindingSource20;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LookUpEdit OperatorlookUpEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit TourLookupEdit;
        private DevExpress.XtraEditors.LookUpEdit TurGrouplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit OperatorGrplookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LookUpEdit SellRegionlookUpEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit BolgeGrplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit SellRegionGrouplookUpEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit SellGuideLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LookUpEdit PacketlookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SearchLookUpEdit OtelsearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.LookUpEdit HotelGrouplookUpEdit1;
        private DevExpress.XtraEditors.DateEdit tddateEdit2;
        private DevExpress.XtraEditors.DateEdit tddateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit LogocheckEdit1;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraEditors.SearchControl searchControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private System.ComponentModel.IContainer components = null;

        private List<int> selectedServices = new List<int>();


        /// <summary>
        /// Rebuilt in Load with one row per service type. The grid and bs1 get the same list
        /// instance, so a row checked in the grid changes the objects that bs1 sees as well.
        /// </summary>
        private List<secim> FlightSecimlist = new List<secim>();

        System.Windows.Forms.BindingSource bs1 = new System.Windows.Forms.BindingSource();

        /// <summary>
        /// InitializeComponent has to run first, because it creates the binding source fields.
        /// Setting DataSource on a field that is still null would throw a NullReferenceException.
        /// </summary>
        public _007_CustomerPerformList()
        {
            InitializeComponent();
            // The filter lists are bound straight to the shared lists in BelteTixMain. Changes made
            // to those lists elsewhere in the program show up in these filters too.
            tourBindingSource.DataSource = BelteTixMain.tourList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            tourTypeBindingSource.DataSource = BelteTixMain.tourTypeList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;

            // Fetched when the form is built, not when it loads. A failing service call therefore
            // shows up at construction, and every new instance of the form fetches the list again.
            services = BelteTixMain.rClient.GetServiceTypeList();
        }

        /// <summary>
        /// Passed to getReportList in Load to choose which group of stored reports the picker
        /// lists.
        /// </summary>
        int kategori = 7;
        string seciliServis = "";

        List<String> SamoServisTipleri = new List<string>();

        private ReportTool oTool = new ReportTool();

        /// <summary>
        /// Sets up the filters when the form loads. Each step reads the shared lists held by
        /// BelteTixMain, so those lists must already be filled before this form opens.
        /// </summary>
        private void _007_CustomerPerformList_Load(object sender, EventArgs e)
        {

            // Needs the user's ReportDesigner flag. Visibility Never removes the item from the bar
            // entirely rather than greying it out, so users without the flag cannot reach it at
            // all.
            if (BelteTixMain.bizimUser.ReportDesigner)
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;


            // Both ends of the selling-date range start at today, so by default the filter covers
            // a single day.
            SellDate2dateEdit5.DateTime = DateTime.Today;
            SelDate1dateEdit6.DateTime = DateTime.Today;

            // Links each hotel's Region1 to its SubRegion object by matching SubRegionId against
            // RecId. FirstOrDefault leaves SubRegion null when no sub-region matches, so code that
            // reads o.Region1.SubRegion must handle null. This changes the shared hotel list, so
            // every screen that uses BelteTixMain.hotelList sees the change.
            foreach (Hotel o in BelteTixMain.hotelList)
            {
                o.Region1.SubRegion = new SubRegion();
                // When more than one sub-region has the same RecId, FirstOrDefault takes the first
                // one in list order.
                o.Region1.SubRegion = BelteTixMain.SubregionList.Where(p => p.RecId == o.Region1.SubRegionId).FirstOrDefault();
            }

            // Only the check-in range gets a default here. The codateEdit and tddateEdit pairs are
            // not set in this method.
            cidateEdit1.DateTime = DateTime.Today;
            cidateEdit2.DateTime = DateTime.Today;

            // The returned list is changed in place by the Add calls below. If the call returns
            // null, the first Add throws a NullReferenceException.
            oReportList = BelteTixMain.rClient.getReportList(kategori);

            ReportInfo oo;

            oo = new ReportInfo();
            oo.deleted = 0;
            oo.fileName = "EXCURSION & SHOP & FLIGHT PERFORMANCE";
            oo.hash = "";
            oo.recId = Convert.ToInt32(0);
            oo.updateDate = DateTime.Today;
            oReportList.Add(oo);

            oo = new ReportInfo();
            oo.deleted = 0;
            oo.fileName = "HOTEL EXCURSION & SHOP & FLIGHT PERFORMANCE";
            oo.hash = "";
            oo.recId = Convert.ToInt32(1);
            oo.updateDate = DateTime.Today;
            oReportList.Add(oo);

            oo = new ReportInfo();
            oo.deleted = 0;
            oo.fileName = "FLIGHT EXCURSIONS PERFORMANCE";
            oo.hash = "";
            oo.recId = Convert.ToInt32(2);
            oo.updateDate = DateTime.Today;
            oReportList.Add(oo);

            oo = new ReportInfo();
            oo.deleted = 0;
            oo.fileName = "STORE & SHOP PERFORMANCE";
            oo.hash = "";
            oo.recId = Convert.ToInt32(3);
            oo.updateDate = DateTime.Today;
            oReportList.Add(oo);

            // ToList makes a new list. Anything added to oReportList after this line does not
            // appear in the picker unless DataSource is assigned again.
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();


            // 0 is the recId given above to the EXCURSION & SHOP & FLIGHT PERFORMANCE entry.
            barEditItem1.EditValue = 0;

            //Kod Captionlar
            #region [- CodeCaption -]
            CodeCaption codeCaption1 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code1").FirstOrDefault();

            CodeCaption codeCaption2 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code2").FirstOrDefault();

            CodeCaption codeCaption3 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code3").FirstOrDefault();



            // All three captions must exist. If any one is missing, the whole block is skipped:
            // labels and edits keep whatever state they had, and the three codeDefaults binding
            // sources are left unassigned.
            if (codeCaption1 != null && codeCaption2 != null && codeCaption3 != null)
            {
                // The fallback text is used only when Caption is null.
                Code1labelControl7.Text = codeCaption1.Caption ?? "Kod1";
                Code2labelControl8.Text = codeCaption2.Caption ?? "Kod2";
                Code3labelControl6.Text = codeCaption3.Caption ?? "Kod3";


                // For each code, exactly one editor ends up visible. It is the dropdown when the
                // defaults list has at least one item, and the text box when the list is empty or
                // null. The same rule is repeated below for Code2 and Code3.
                if (codeCaption1.CodeDefaults != null)
                {
                    if (codeCaption1.CodeDefaults.Count > 0)
                    {
                        code1LookUpEdit.Visible = true;
                        code1TextEdit.Visible = false;
                    }
                    else
                    {
                        code1LookUpEdit.Visible = false;
                        code1TextEdit.Visible = true;
                    }
                }
                else
                {
                    code1LookUpEdit.Visible = false;
                    code1TextEdit.Visible = true;
                }

                if (codeCaption2.CodeDefaults != null)
                {
                    if (codeCaption2.CodeDefaults.Count > 0)
                    {
                        code2LookUpEdit.Visible = true;
                        code2TextEdit.Visible = false;
                    }
                    else
                    {
                        code2LookUpEdit.Visible = false;
                        code2TextEdit.Visible = true;
                    }
                }
                else
                {
                    code2LookUpEdit.Visible = false;
                    code2TextEdit.Visible = true;
                }

                if (codeCaption3.CodeDefaults != null)
                {
                    if (codeCaption3.CodeDefaults.Count > 0)
                    {
                        code3LookUpEdit.Visible = true;
                        code3TextEdit.Visible = false;
                    }
                    else
                    {
                        code3LookUpEdit.Visible = false;
                        code3TextEdit.Visible = true;
                    }
                }
                else
                {
                    code3LookUpEdit.Visible = false;
                    code3TextEdit.Visible = true;
                }


                // Each binding source gets its defaults list even when that list is null or empty.
                // In those cases the matching dropdown has already been hidden above, so the
                // binding has no visible effect.
                codeDefaultsBindingSource.DataSource = codeCaption1.CodeDefaults;
                codeDefaultsBindingSource1.DataSource = codeCaption2.CodeDefaults;
                codeDefaultsBindingSource2.DataSource = codeCaption3.CodeDefaults;

                // Both editors of every code are cleared, so whichever one is visible starts blank
                // and the filter begins with no code selected.
                code1LookUpEdit.EditValue = null;
                code2LookUpEdit.EditValue = null;
                code3LookUpEdit.EditValue = null;

                code1TextEdit.Text = "";
                code2TextEdit.Text = "";
                code3TextEdit.Text = "";



            }
            #endregion [- CodeCaption -]


            // A positive GuideId ties the user to a guide. The filter is fixed to that guide and
            // disabled so it cannot be changed. A GuideId of 0 or less leaves the filter free.
            if (BelteTixMain.bizimUser.GuideId > 0)
            {
                SellGuideLookUpEdit.EditValue = BelteTixMain.bizimUser.GuideId;
                SellGuideLookUpEdit.Enabled = false;
            }


            // Each service becomes a row with Sec false, id set to RecId, Kod set to Code and Ad
            // set to Remark, and the rows are ordered by Kod. Example: codes TR, EX and AB are
            // listed as AB, EX, TR. Every row starts unchecked each time the form loads.
            FlightSecimlist = services.Select(cl => new secim {Sec=false, id = cl.RecId , Kod= cl.Code, Ad = cl.Remark}).OrderBy(f => f.Kod).ToList();

            // The grid and bs1 share one list instance, so there is a single set of Sec flags.
            bs1.DataSource = FlightSecimlist;
            gridControl3.DataSource = FlightSecimlist;
            // These column lookups use secim's property names, Sec and id. If a property is
            // renamed, the indexer finds no column and these lines throw. The narrow, fixed Sec
            // column keeps the checkbox column from taking up room.
            gridView9.Columns["Sec"].Width = 10;
            gridView9.Columns["Sec"].OptionsColumn.AllowSize = false;
            // No service is selected when the form opens.
            seciliServis = "";
            gridView9.Columns["id"].Visible = false;
            // Makes the grid show the list it was just given, with the column settings above
            // applied.
            gridControl3.RefreshDataSource();


            // Runs after the code captions and grid settings have been applied, so any text it
            // sets on those same controls replaces what was set above.
            FormExtensions.localize(this, false, this.Name);
        }



        /// <summary>
        /// Escape closes the form. Every other key leaves this handler without any action.
        /// </summary>
        private void _002_TourGnReportFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
