/*
 * Partial code of a report-selection form that fills report table cells with totals and ratios,
 * lists the reports to open, points the report designer at a file, and drives its filter pickers.
 * The two total methods round each row's counts in place, sum the counts and revenues, and write
 * percentage and per-unit values into named cells of the report they receive. The report list
 * merges entries from BelteTixMain.rClient with four fixed entries, and the value picked in
 * barEditItem1 decides which file the design panel loads. Group buttons fetch a group list and,
 * when it is not empty, raise a group picker over its individual lookup. Delete buttons clear a
 * value and, for group pickers, hide them again. A checkbox grid in a popup turns the ticked
 * services into selectedServices and the comma-separated seciliServis.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BelteTix;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using BelteTix.WebApiClient;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Layout;
using System.Linq.Expressions;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Framework;
using System.Net.Mail;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;
using System.ServiceModel;
using DevExpress.XtraMap;
using System.Data.OleDb;
using System.Data;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;

using DevExpress.XtraPivotGrid;

using DevExpress.XtraGrid;
using BelteTix.Reports;
using System.Security.Cryptography;

namespace BelteTix.Reports
{
public partial class _007_CustomerPerformList : DevExpress.XtraEditors.XtraForm
{

    /// <summary>
    /// Changes the caller's list, because each row's ATotal, STotal and GTotal are rounded to whole
    /// numbers before the totals are summed. The results go into four cells of orep.
    /// </summary>
    private void calctotals(List<GuidePerformHotel> olist, _007_GuidePerfomHotelReport orep)
    {
        
        foreach (GuidePerformHotel o in olist)
        {
            // One half, written as a literal so it does not depend on the current culture.
            Decimal D1 = 0.5m;
            // Math.Round with no mode rounds halves to even, which would turn exactly 0.5 into 0.
            // Lifting it to 1.0 first keeps a lone half from vanishing. Other halves are not
            // lifted, so 2.5 still becomes 2.
            if (o.ATotal == D1)
            {
                o.ATotal = o.ATotal + D1;
            }
            o.ATotal = Math.Round(o.ATotal.GetValueOrDefault());
           o.STotal = Math.Round(o.STotal.GetValueOrDefault());
           o.GTotal = Math.Round(o.GTotal.GetValueOrDefault());
        }

        // Sum over nullable decimals skips null rows and gives 0 for an empty list, never null, so
        // the .Value reads below do not fail. The revenues are summed without the whole-number
        // rounding applied to the counts.
        Decimal? stotal = olist.Sum(p => p.STotal);
        Decimal? srev = olist.Sum(p => p.SRevenue);
        Decimal? grev = olist.Sum(p => p.GRevenue);
        Decimal? atotal =  olist.Sum(p => p.ATotal);
        Decimal? gtotal =  olist.Sum(p => p.GTotal);

        

        // Both percentages share ATotal as the base. For example STotal 30 and ATotal 120 give 25,
        // shown as "25 %". A zero base yields 0 rather than a division error.
        Decimal ort = atotal.Value > 0 ? (stotal.Value / atotal.Value) * 100 : 0;
        Decimal gort = atotal.Value > 0 ? (gtotal.Value / atotal.Value) * 100 : 0;

        // These are revenue per unit of ATotal, not percentages. For example SRevenue 600 over
        // ATotal 120 gives 5.
        Decimal sort = atotal.Value > 0 ? (srev.Value / atotal.Value) : 0;
        Decimal gsort = atotal.Value > 0 ? (grev.Value / atotal.Value) : 0;


        // Two decimal places with halves going to the even digit, so 12.345 becomes 12.34.
        ort = Math.Round(ort, 2, MidpointRounding.ToEven);
        
        sort = Math.Round(sort, 2, MidpointRounding.ToEven);
        gort = Math.Round(gort, 2, MidpointRounding.ToEven);
        gsort = Math.Round(gsort, 2, MidpointRounding.ToEven);

        // Convert.ToString formats with the current culture, so the decimal separator follows the
        // machine's settings.
        orep.Ort1xrTableCell12.Text = Convert.ToString(ort) + " %";
        orep.ort3xrTableCell12.Text = Convert.ToString(gort) + " %";
        orep.OrtPP1xrTableCell12.Text = Convert.ToString(sort);
        orep.pp2xrTableCell12.Text = Convert.ToString(gsort);

    
    }

    /// <summary>
    /// Same steps as calctotals for a report whose count fields are doubles. The revenues stay
    /// decimal, so each ratio is computed in the type of its numerator.
    /// </summary>
    private void calctotalsReh(List<GuidePerform> olist, _007_GuidePerfomReport orep)
    {

        foreach (GuidePerform o in olist)
        {
            // Like the decimal version, this is one half regardless of the current culture.
            Double D1 = 0.5;
            // Exact double comparison. Only a value stored as precisely 0.5 is lifted to 1, for
            // the same reason as in the decimal version.
            if (o.ATotal == D1)
            {
                o.ATotal = o.ATotal + D1;
            }
            // The cast plus GetValueOrDefault turns a null count into 0, so after this loop no row
            // keeps a null ATotal, STotal or GTotal.
            o.ATotal = Math.Round((Double)o.ATotal.GetValueOrDefault());
            o.STotal = Math.Round((Double)o.STotal.GetValueOrDefault());
            o.GTotal = Math.Round((Double)o.GTotal.GetValueOrDefault());
        }


        // Sum over nullable doubles and decimals returns 0 for an empty list, so the .Value reads
        // stay valid.
        Double? stotal = olist.Sum(p => p.STotal);
        Decimal? srev = olist.Sum(p => p.SRevenue);
        Decimal? grev = olist.Sum(p => p.GRevenue);
        Double? atotal = olist.Sum(p => p.ATotal);
        Double? gtotal = olist.Sum(p => p.GTotal);

        // Double division, for example 45 over 180 gives 25. When ATotal is 0 both percentages
        // fall back to 0 and are still written below.
        Double ort = atotal.Value > 0 ? (stotal.Value / atotal.Value) * 100 : 0;
        Double gort = atotal.Value > 0 ? (gtotal.Value / atotal.Value) * 100 : 0;

        
        // When ATotal is 0 neither revenue cell is assigned, so ort2xrTableCell41 and
        // ort4xrTableCell45 keep whatever text they already held, unlike the percentage cells.
        if (atotal.Value > 0)
        {
            // ATotal is converted to decimal so it can divide the decimal revenue. Rounding then
            // works in decimal, avoiding binary fractions.
            Decimal sort = srev.Value / System.Convert.ToDecimal(atotal.Value);
            sort = Math.Round(sort, 2, MidpointRounding.ToEven);
            orep.ort2xrTableCell41.Text = Convert.ToString(sort);
        }
        if (atotal.Value > 0)
        {
            Decimal gsort = grev.Value / System.Convert.ToDecimal(atotal.Value);
            gsort = Math.Round(gsort, 2, MidpointRounding.ToEven);
            orep.ort4xrTableCell45.Text = Convert.ToString(gsort);
        }

        ort = Math.Round(ort, 2, MidpointRounding.ToEven);
        gort = Math.Round(gort, 2, MidpointRounding.ToEven);


        orep.ort1xrTableCell41.Text = Convert.ToString(ort) + " %";
        orep.ort3xrTableCell45.Text = Convert.ToString(gort) + " %";


    }




    private void simpleButton3_Click(object sender, ItemClickEventArgs e)
    {
    }

    /// <summary>
    /// Runs when a report design panel finishes loading. It sets the .repx path under
    /// BelteTixMain.reportPath and restores the default cursor.
    /// </summary>
    private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
    {
        XRDesignPanel rpdesigner = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
        // A nonzero picker value means a report from oReportList. Zero takes the branch that
        // builds the file name from the loaded report itself.
        if (Convert.ToInt32(barEditItem1.EditValue)!=0)
        {
        int reportId = Convert.ToInt32(barEditItem1.EditValue);
        // FirstOrDefault takes the first entry with that recId. Its stored fileName, trimmed of
        // spaces, becomes the file under reportPath.
        ReportInfo oReport = oReportList.Where(cl =>
        cl.recId == reportId).FirstOrDefault();
        rpdesigner.FileName = BelteTixMain.reportPath + "\\"
+ oReport.fileName.Trim();
        }
        else
        {
        // The file name is the report's Name without its first character plus ".repx". For example
        // a Name of "X123" gives "123.repx". Refresh then redraws the panel with that name set.
        rpdesigner.FileName = BelteTixMain.reportPath + "\\" + rpdesigner.Report.Name.Substring(1, rpdesigner.Report.Name.Length - 1) + ".repx";
        rpdesigner.Refresh();
        }

        Cursor = Cursors.Default;
    }

    private void simpleButton2_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Rebuilds the report picker. It fetches the list for kategori, appends four fixed entries
    /// with recId 0 to 3, and then selects recId 0.
    /// </summary>
    private void simpleButton4_Click(object sender, ItemClickEventArgs e)
    {
        marqueeProgressBarControl1.Visible = true;
  
        // The marquee bar stays visible from before this call until the list is bound, so it
        // covers the server request.
        oReportList = BelteTixMain.rClient.getReportList(kategori);

        ReportInfo oname = new ReportInfo();
        // Each fixed entry is marked not deleted so the filter below keeps it. Its hash is left
        // empty and its date is set to today.
        oname.deleted = (Byte)(byte)0;
        oname.fileName = "EXCURSION & SHOP & FLIGHT PERFORMANCE";
        oname.hash = "";
        oname.recId = Convert.ToInt32(0);
        oname.updateDate =   DateTime.Today;
        oReportList.Add(oname);

        oname = new ReportInfo();
        oname.deleted = (Byte)(byte)0;
        oname.fileName = "HOTEL EXCURSION & SHOP & FLIGHT PERFORMANCE";
        oname.hash = "";
        oname.recId = Convert.ToInt32(1);
        oname.updateDate = DateTime.Today;
        oReportList.Add(oname);

        oname = new ReportInfo();
        oname.deleted = (Byte)(byte)0;
        oname.fileName = "FLIGHT EXCURSIONS PERFORMANCE";
        oname.hash = "";
        oname.recId = Convert.ToInt32(2);
        oname.updateDate = DateTime.Today;
        oReportList.Add(oname);

        oname = new ReportInfo();
        oname.deleted = (Byte)(byte)0;
        oname.fileName = "STORE & SHOP PERFORMANCE";
        oname.hash = "";
        oname.recId = Convert.ToInt32(3);
        oname.updateDate = DateTime.Today;
        oReportList.Add(oname);


        // Only entries with deleted equal to 0 are shown, ordered by recId, so the fixed entries 0
        // to 3 sort by id among the server entries.
        reportInfoBindingSource.DataSource = oReportList.Where(cl =>
             cl.deleted == 0).OrderBy(cl => cl.recId);
        // Selecting 0 picks the first fixed entry. In the design panel handler that value leads to
        // the branch that derives the file name from the report's Name.
        barEditItem1.EditValue = 0;
        marqueeProgressBarControl1.Visible = false;
    }

    private void _007_CustomerPerformList_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void tourLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
            }
        }
    }



    private void dateEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DateEdit).EditValue = null;
            }
        }
    }

    private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as GridLookUpEdit).EditValue = null;
            }
        }
    }

    /// <summary>
    /// Loads the groups for "Tur". Only when at least one exists is the single tour selection
    /// cleared and the group picker raised and opened. With none, the form is left unchanged.
    /// </summary>
    private void simpleButton5_Click(object sender, EventArgs e)
    {

        formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");

        if (formGroupBindingSource.Count > 0)
        {
            TourLookupEdit.EditValue = null;
            TurGrouplookUpEdit1.Visible = true;
            TurGrouplookUpEdit1.BringToFront();
            this.TurGrouplookUpEdit1.ShowPopup();
        }

    }

    private void simpleButton7_Click(object sender, EventArgs e)
    {
        formGroupBindingSource3.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");

        if (formGroupBindingSource3.Count > 0)
        {
            OperatorlookUpEdit2.EditValue = null;
            OperatorGrplookUpEdit1.Visible = true;
            OperatorGrplookUpEdit1.BringToFront();
            this.OperatorGrplookUpEdit1.ShowPopup();
        }

    }

    private void simpleButton10_Click(object sender, EventArgs e)
    {
        formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");

        if (formGroupBindingSource2.Count > 0)
        {
            subRegionLookUpEdit.EditValue = null;
            BolgeGrplookUpEdit1.Visible = true;
            BolgeGrplookUpEdit1.BringToFront();
            this.BolgeGrplookUpEdit1.ShowPopup();
        }
    }

    private void simpleButton8_Click(object sender, EventArgs e)
    {
        // Uses the same "Bölge" group list as simpleButton10_Click, but binds it to its own source
        // and picker for the selling region.
        formGroupBindingSource6.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");

        if (formGroupBindingSource6.Count > 0)
        {
            SellRegionlookUpEdit2.EditValue = null;
            SellRegionGrouplookUpEdit3.Visible = true;
            SellRegionGrouplookUpEdit3.BringToFront();
            this.SellRegionGrouplookUpEdit3.ShowPopup();
        }
    }


    /// <summary>
    /// Delete on a group picker clears and hides it, then brings the individual lookup back to the
    /// front, undoing simpleButton5_Click.
    /// </summary>
    private void TurGrouplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                TurGrouplookUpEdit1.Visible = false;
                TourLookupEdit.BringToFront();
            }
        }
    }

    private void TourLookupEdit_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
            }
        }
    }

    private void OperatorGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                OperatorGrplookUpEdit1.Visible = false;
                OperatorlookUpEdit2.BringToFront();
            }
        }
    }

    private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                BolgeGrplookUpEdit1.Visible = false;
                subRegionLookUpEdit.BringToFront();
            }
        }
    }

    private void SellRegionGrouplookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                SellRegionGrouplookUpEdit3.Visible = false;
                SellRegionlookUpEdit2.BringToFront();
            }
        }
    }

    /// <summary>
    /// Loads tour packets for the chosen tour id. Clearing the tour skips the call, so the packet
    /// list keeps the rows of the previous tour.
    /// </summary>
    private void TourLookupEdit_EditValueChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Convert.ToString(TourLookupEdit.EditValue)))
        {
            tourPacketBindingSource.DataSource = BelteTixMain.rClient.getTourPacketList(Convert.ToInt32(TourLookupEdit.EditValue));
        }
    }

    /// <summary>
    /// Shared version of the group buttons. It fetches the group list for the given name and, only
    /// if it is not empty, shows and opens the group picker and clears the matching search lookup.
    /// </summary>
    private void groupcontrol(BindingSource oBindingSource, String group, LookUpEdit OGroupLookUpEdit, SearchLookUpEdit oSearchLookUpEdit)
    {

        oBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList(group);

        if (oBindingSource.Count > 0)
        {
            OGroupLookUpEdit.Visible = true;
            OGroupLookUpEdit.BringToFront();
            OGroupLookUpEdit.ShowPopup();
            oSearchLookUpEdit.EditValue = null;
        }
    }



    private void simpleButton6_Click(object sender, EventArgs e)
    {

        groupcontrol(formGroupBindingSource4, "Otel", HotelGrouplookUpEdit1, OtelsearchLookUpEdit1);
    }

    /// <summary>
    /// Clears and hides the hotel group picker. Unlike the other group pickers, it does not bring
    /// another control to the front.
    /// </summary>
    private void HotelGrouplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                (sender as LookUpEdit).Visible = false;
            }
        }
    }

    private void OtelsearchLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as SearchLookUpEdit).EditValue = null;
            }
        }
    }
    private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
    {
        Close();
    }

    private void simpleButton4_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Delete resets the service choice. It rebuilds FlightSecimlist from services with every box
    /// unticked, sorts it by Kod, and empties both the displayed text and seciliServis.
    /// </summary>
    private void popupContainerEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                selectedServices = new List<int>();
                popupContainerEdit2.Text = "";
                FlightSecimlist = services.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.Code, Ad = cl.Remark })
                    .OrderBy(f => f.Kod).ToList();

                // The same list is bound to bs1 and to the grid, so ticks in the grid land on
                // FlightSecimlist items that simpleButton1_Click reads.
                bs1.DataSource = FlightSecimlist;
                gridControl3.DataSource = FlightSecimlist;
                // The Sec checkbox column is kept narrow and fixed in size, and the id column is
                // hidden while the id stays in the data.
                gridView9.Columns["Sec"].Width = 10;
                gridView9.Columns["Sec"].OptionsColumn.AllowSize = false;
                seciliServis = "";
                gridView9.Columns["id"].Visible = false;
                gridControl3.RefreshDataSource();
            }
        }
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        // EndEdit commits a checkbox still being edited, so the last ticked row is counted in the
        // filter below.
        bs1.EndEdit();
        selectedServices = new List<int>();
        var items = FlightSecimlist.Where(c => c.Sec).ToList<secim>();
        if (items.Count > 0)
        {
            selectedServices = items.Select(cl => cl.id).ToList();

        }
        popupContainerEdit2.Text = "";
        seciliServis = "";
        // For example rows Kod "A" with id 3 and Kod "B" with id 7 give the text "A,B," and a
        // seciliServis of "3,7". Only seciliServis has its trailing comma trimmed. With nothing
        // ticked both stay empty and selectedServices is an empty list.
        foreach (var item in items)
        {
            popupContainerEdit2.Text = popupContainerEdit2.Text + (item.Kod + ",");
            seciliServis = seciliServis + item.id.ToString() + ",";
        }
        seciliServis = seciliServis.TrimEnd(',');
        popupContainerEdit2.ClosePopup();
    }

    /// <summary>
    /// A right click on the service grid opens popupMenu1 at the screen position of the cursor.
    /// </summary>
    private void gridView9_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            popupMenu1.ShowPopup(Control.MousePosition);
        }
    }

    /// <summary>
    /// Ticks every service. RefreshData makes the grid show the changed Sec values, since they are
    /// set directly on the list items.
    /// </summary>
    private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
    {
        FlightSecimlist.ForEach(p => p.Sec = true);
        gridView9.RefreshData();
    }

    private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
    {
        FlightSecimlist.ForEach(p => p.Sec = false);
        gridView9.RefreshData();
    }

    /// <summary>
    /// Disposes the designer's component container only when called from Dispose rather than a
    /// finalizer, then lets the base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
}
