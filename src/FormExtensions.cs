/*
 * Extension methods for WinForms and DevExpress controls. CompareWith diffs two objects by
 * reflection into FieldLogDetail entries. readOnlyYap and localize each walk a control tree
 * depth-first, and Export2AnyDocument writes a grid to a temp file and opens it. localize runs in
 * two modes that share each element's Tag: a call with reset false swaps captions for the text
 * BelteTixMain.kelimeKontrol returns and keeps the old text in Tag, and a later call with reset
 * true copies Tag back. So reset only works after a non-reset pass has filled Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;



namespace BelteTix
{
    public static class FormExtensions
    {
        /// <summary>
        /// Walks the public properties of source's runtime type and pairs each with the same-named
        /// property on target's runtime type. A change is logged only when both properties have the
        /// same type, the property carries exactly one DisplayNameAttribute with a non-empty name,
        /// and the two values differ. For example, source Price 10 and target Price 12 under
        /// DisplayName "Price" give one entry with OldValue 10, NewValue 12 and Name "Price". A
        /// null source or target throws at GetType.
        /// </summary>
        public static List<FieldLogDetail> CompareWith<T, S>(this S source, T target)
        {
            List<FieldLogDetail> changeDetail = new List<FieldLogDetail>();
            var sourceType = source.GetType();
            var targetType = target.GetType();

            var targetProperties = targetType.GetProperties();
            var sourceProperties = sourceType.GetProperties();

            foreach (var item in sourceProperties)
            {
                // Despite its name, this holds the target's property; a null result means target
                // has no property of that name, and the pair is skipped.
                var sourceItem = targetType.GetProperty(item.Name);
                if (sourceItem != null && item.PropertyType.Equals(sourceItem.PropertyType))
                {
                    // Skips generic reference types such as List<int>, so collections are never
                    // compared; Nullable<int> is a value type and is still compared.
                    if (item.PropertyType.IsGenericType && !item.PropertyType.IsValueType)
                        continue;

                    var sourceValue = item.GetValue(source, null);
                    var targetValue = sourceItem.GetValue(target, null);

                    // Two nulls count as equal and are not logged; one null against a value is
                    // still compared below.
                    if (sourceValue == null && targetValue == null)
                        continue;

                    var someText = "";
                    var dAttributes = item.GetCustomAttributes(typeof(DisplayNameAttribute), true).Cast<DisplayNameAttribute>();
                    if (dAttributes.Count() == 1)
                        someText = dAttributes.Single().DisplayName;

                    // The static Equals handles a null on either side and compares boxed value
                    // types by value, so equal ints or DateTimes are not reported as changes.
                    if (Equals(sourceValue, targetValue) == false && !string.IsNullOrEmpty(someText))
                    {
                        changeDetail.Add(new FieldLogDetail { NewValue = targetValue, OldValue = sourceValue, Name = someText });
                    }
                }

            }

            return changeDetail;
        }


        /// <summary>
        /// Sets Properties.ReadOnly on every matching DevExpress editor, then recurses into
        /// Controls, so calling it on a form covers every nested editor. The type tests are
        /// separate ifs, so a control matching more than one test is set once per match, each time
        /// to the same value.
        /// </summary>
        public static void readOnlyYap(this Control Owner)
        {
            if (Owner is TextEdit)
            {
                ((TextEdit)Owner).Properties.ReadOnly = true;
            }
            if (Owner is CheckEdit)
            {
                // Only a CheckEdit whose Name is exactly "ce_Age" stays editable; renaming that
                // control changes this behaviour.
                if (Owner.Name != "ce_Age")
                {
                    ((CheckEdit)Owner).Properties.ReadOnly = true;
                }
            }
            if (Owner is RadioGroup)
            {
                ((RadioGroup)Owner).Properties.ReadOnly = true;
            }
            if (Owner is SearchLookUpEdit)
            {
                ((SearchLookUpEdit)Owner).Properties.ReadOnly = true;
            }
            if (Owner is LookUpEdit)
            {
                ((LookUpEdit)Owner).Properties.ReadOnly = true;
            }
            if (Owner is GridLookUpEdit)
            {
                ((GridLookUpEdit)Owner).Properties.ReadOnly = true;
            }

            // Recursion runs for every control, including the editors set above, so editors
            // hosting child controls are walked too.
            foreach (Control ctr in Owner.Controls)
            {
                readOnlyYap(ctr);
            }
        }
        /// <summary>
        /// Exports gridControl1 in the format named by Docum to the temp folder and opens the
        /// result. Owner is only the extension target.
        /// </summary>
        public static void Export2AnyDocument(this Control Owner, string Docum, GridControl gridControl1)
        {
            string y1 = DateTime.Now.Month.ToString().PadLeft(2, '0');
            string y2 = DateTime.Now.Day.ToString().PadLeft(2, '0');
            string y3 = DateTime.Now.Year.ToString();
            string h1 = DateTime.Now.Hour.ToString().PadLeft(2, '0');
            string m1 = DateTime.Now.Minute.ToString().PadLeft(2, '0');
            string m2 = DateTime.Now.Second.ToString().PadLeft(2, '0');
            // The name is month, day, four-digit year, hour, minute and second, each padded to two
            // digits except the year, followed by "." and Docum. Exports made in the same second
            // therefore share a path.
            string strfileitem = y1 + y2 + y3 + h1 + m1 + m2 + "." + Docum;
            string tempFolder = Path.GetTempPath();
            string strPath = tempFolder + strfileitem;
            string title = "";
            try
            {
                // Docum is matched exactly and case-sensitively. Any other value exports nothing
                // and leaves title empty, so Start fails on the missing file and the catch shows
                // its message.
                if (Docum == "xls") { gridControl1.ExportToXls(strPath); title = "Excel Dosyası"; }
                if (Docum == "xlsx") { gridControl1.ExportToXlsx(strPath); title = "Excel Dosyası"; }
                if (Docum == "pdf") { gridControl1.ExportToPdf(strPath); title = "Pdf Dosyası"; }
                // "doc" writes HTML content under a .doc extension; the program that opens .doc
                // files is the one that reads it.
                if (Docum == "doc") { gridControl1.ExportToHtml(strPath); title = "Word Dosyası"; }

                // Starts the exported file itself with the Open verb rather than naming an
                // executable.
                Process proc = new Process();
                proc.StartInfo.FileName = strPath;
                proc.StartInfo.Verb = "Open";
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                proc.Start();
                // Disposing releases only this Process object; the program it started keeps
                // running.
                proc.Dispose();
            }
            catch
            {
                // Any exception from the export or the start lands here. The message text comes
                // from kelimeKontrol for the "HotelEdit" key, and the exception detail is
                // discarded.
                XtraMessageBox.Show(
                    BelteTixMain.kelimeKontrol("HotelEdit", title + " Açılamadı.", false),
                    BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Handles each supported control type in its own if block, then recurses into Controls.
        /// Not every branch keeps the Tag contract. LayoutControl items, LookUpEdit columns and
        /// DockPanel text are replaced on both kinds of call and never restored. Grid, pivot,
        /// search-lookup and bar items set Tag only when the replacement actually differs.
        /// </summary>
        public static void localize(this Control Owner, bool reset, string FormName)
        {
            if (Owner is XtraForm)
            {
                if (reset)
                {
                    // A null Tag means this form was never processed, so its text is left as is.
                    if (Owner.Tag != null)
                    {
                        Owner.Text = Owner.Tag.ToString().Trim();
                    }
                }
                else
                {
                    // Tag is overwritten on every non-reset call, so two calls in a row store the
                    // already replaced text, and a later reset restores that instead of the first
                    // text.
                    Owner.Tag = Owner.Text;
                    Owner.Text = BelteTixMain.kelimeKontrol(FormName, Owner.Text, false);
                }
            }

            // This branch ignores reset: each call passes the current text to kelimeKontrol again
            // and stores nothing in Tag.
            if (Owner is LayoutControl)
            {
                for (int i = 0; i < ((LayoutControl)Owner).Items.Count; i++)
                {
                    // The exact type comparison skips subclasses of LayoutControlItem and layout
                    // groups.
                    if (((LayoutControl)Owner).Items[i].GetType() == typeof(LayoutControlItem))
                    {
                        LayoutControlItem ds = (((LayoutControl)Owner).Items[i] as LayoutControlItem);
                        string s = BelteTixMain.kelimeKontrol(FormName, ds.Text, false);
                        // The text is written only when the trimmed strings differ, so a result
                        // that changes only leading or trailing spaces keeps the current text.
                        if (s.Trim() != ds.Text.Trim())
                        {
                            ds.Text = s;
                        }
                    }
                }
            }



            if (Owner is LabelControl)
            {
                if (reset)
                {
                    if (((LabelControl)Owner).Tag != null)
                    {
                        ((LabelControl)Owner).Text = ((LabelControl)Owner).Tag.ToString().Trim();
                    }
                }
                else
                {
                    // On reset only the text returns; the alignment, auto-size mode, width and
                    // location set below stay.
                    string text = ((LabelControl)Owner).Text;
                    ((LabelControl)Owner).Tag = text;
                    string text_localize = BelteTixMain.kelimeKontrol(FormName, text, false);
                    LabelControl lbl = ((LabelControl)Owner);
                    // Right alignment with auto-size off lets the code below grow the label
                    // leftward while its right edge stays put.
                    lbl.Appearance.Options.UseTextOptions = true;
                    lbl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                    lbl.AutoSizeMode = LabelAutoSizeMode.None;
                    Owner.Text = text_localize;
                    // Measures the new text with the label's own font and string format so the
                    // width matches what the label draws.
                    Graphics g = lbl.CreateGraphics();
                    float size = g.MeasureString(text_localize, lbl.Appearance.Font, lbl.ClientRectangle.Location,
                        lbl.Appearance.TextOptions.GetStringFormat()).Width;
                    g.Dispose();
                    int w = Convert.ToInt32(size);
                    // Convert.ToInt32 rounds the float width. For example, with a client width of
                    // 80 and a measured 100, info is 20: the label becomes 100 wide and moves 20
                    // pixels left. Narrower text leaves size and position unchanged.
                    int info = w - lbl.ClientSize.Width;
                    if (w > lbl.ClientSize.Width)
                    {
                        lbl.Width = w;
                        Point point = new Point();
                        point.X = lbl.Location.X - info;
                        point.Y = lbl.Location.Y;
                        lbl.Location = point;
                    }
                }
            }

            // Same Tag save-and-restore pattern as the form title, applied to the button text.
            if (Owner is SimpleButton)
            {
                if (reset)
                {
                    if (((SimpleButton)Owner).Tag != null)
                    {
                        ((SimpleButton)Owner).Text = ((SimpleButton)Owner).Tag.ToString().Trim();
                    }
                }
                else
                {
                    ((SimpleButton)Owner).Tag = ((SimpleButton)Owner).Text;
                    ((SimpleButton)Owner).Text = BelteTixMain.kelimeKontrol(FormName, ((SimpleButton)Owner).Text, false);
                }
            }
            // Same Tag pattern for the check box caption; readOnlyYap's "ce_Age" exception plays
            // no part here.
            if (Owner is CheckEdit)
            {
                if (reset)
                {
                    if (((CheckEdit)Owner).Tag != null)
                    {
                        ((CheckEdit)Owner).Text = ((CheckEdit)Owner).Tag.ToString().Trim();
                    }
                }
                else
                {
                    ((CheckEdit)Owner).Tag = ((CheckEdit)Owner).Text;
                    ((CheckEdit)Owner).Text = BelteTixMain.kelimeKontrol(FormName, ((CheckEdit)Owner).Text, false);
                }
            }


            // Bar items, pages and page groups are not child controls, so the ribbon's own
            // collections are walked here. Each stores its caption in Tag on the first pass and
            // restores it on reset.
            if (Owner is DevExpress.XtraBars.Ribbon.RibbonControl)
            {
                foreach (DevExpress.XtraBars.BarItem item in ((DevExpress.XtraBars.Ribbon.RibbonControl)Owner).Items)
                {
                    if (item != null)
                    {
                        if (reset)
                        {
                            if (item.Tag != null)
                            {
                                item.Caption = item.Tag.ToString().Trim();
                            }
                        }
                        else
                        {
                            item.Tag = item.Caption;
                            item.Caption = BelteTixMain.kelimeKontrol(FormName, item.Caption, false);
                        }
                    }
                }
                foreach (DevExpress.XtraBars.Ribbon.RibbonPage item in ((DevExpress.XtraBars.Ribbon.RibbonControl)Owner).Pages)
                {
                    if (item != null)
                    {
                        if (reset)
                        {
                            if (item.Tag != null)
                            {
                                item.Text = item.Tag.ToString().Trim();
                            }
                        }
                        else
                        {
                            item.Tag = item.Text;
                            item.Text = BelteTixMain.kelimeKontrol(FormName, item.Text, false);
                        }
                    }

                    // Groups are handled for each page, nested under the page loop.
                    foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup item2 in item.Groups)
                    {
                        if (item2 != null)
                        {
                            if (reset)
                            {
                                if (item2.Tag != null)
                                {
                                    item2.Text = item2.Tag.ToString().Trim();
                                }
                            }
                            else
                            {
                                item2.Tag = item2.Text;
                                item2.Text = BelteTixMain.kelimeKontrol(FormName, item2.Text, false);
                            }
                        }
                    }
                }
            }
            // The type of ViewCollection[0] decides which view branch runs; the other views are
            // then filtered by their own types.
            if (Owner is GridControl || Owner is PivotGridControl)
            {

                if (Owner is GridControl)
                {
                    // OfType also yields subclasses of GridView, such as banded views present
                    // alongside a plain main view.
                    if (((GridControl)Owner).ViewCollection[0].GetType() == typeof(GridView))
                    {
                        foreach (GridView gr in ((GridControl)Owner).ViewCollection.OfType<GridView>())
                        {
                            foreach (GridColumn gc in gr.Columns)
                            {
                                if (reset)
                                {
                                    if (gc.Tag != null)
                                    {
                                        gc.Caption = gc.Tag.ToString().Trim();
                                    }
                                }
                                else
                                {
                                    string strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.Caption, false);
                                    // Tag is set only when the caption changes, so unchanged
                                    // columns keep a null Tag and reset skips them.
                                    if (strlocalize.Trim() != gc.Caption.Trim())
                                    {
                                        gc.Tag = gc.Caption;
                                        gc.Caption = strlocalize;
                                    }
                                }
                            }
                        }
                    }
                    // An exception anywhere in the banded pass is swallowed. Captions replaced
                    // before the failure stay replaced, and the rest are not touched.
                    try
                    {
                        // Bands are processed before their columns. Views in the collection that
                        // are exactly GridView are handled by the else branch, so mixed
                        // collections are covered.
                        if (((GridControl)Owner).ViewCollection[0].GetType() == typeof(BandedGridView))
                        {
                            foreach (object gr2 in ((GridControl)Owner).ViewCollection)
                            {
                                if (gr2.GetType() == typeof(BandedGridView))
                                {
                                    BandedGridView gr = gr2 as BandedGridView;
                                    foreach (GridBand gc in gr.Bands)
                                    {
                                        if (reset)
                                        {
                                            if (gc.Tag != null)
                                            {
                                                gc.Caption = gc.Tag.ToString().Trim();
                                            }
                                        }
                                        else
                                        {
                                            string strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.Caption, false);
                                            if (strlocalize.Trim() != gc.Caption.Trim())
                                            {
                                                gc.Tag = gc.Caption;
                                                gc.Caption = strlocalize;
                                            }
                                        }
                                    }
                                    foreach (GridColumn gc in gr.Columns)
                                    {
                                        if (reset)
                                        {
                                            if (gc.Tag != null)
                                            {
                                                gc.Caption = gc.Tag.ToString().Trim();
                                            }
                                        }
                                        else
                                        {
                                            string strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.Caption, false);
                                            if (strlocalize.Trim() != gc.Caption.Trim())
                                            {
                                                gc.Tag = gc.Caption;
                                                gc.Caption = strlocalize;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (gr2.GetType() == typeof(GridView))
                                    {
                                        GridView gr = gr2 as GridView;
                                        foreach (GridColumn gc in gr.Columns)
                                        {
                                            if (reset)
                                            {
                                                if (gc.Tag != null)
                                                {
                                                    gc.Caption = gc.Tag.ToString().Trim();
                                                }
                                            }
                                            else
                                            {
                                                string strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.Caption, false);
                                                if (strlocalize.Trim() != gc.Caption.Trim())
                                                {
                                                    gc.Tag = gc.Caption;
                                                    gc.Caption = strlocalize;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                    // Each view in the collection is cast to LayoutView by the foreach.
                    if (((GridControl)Owner).ViewCollection[0].GetType() == typeof(LayoutView))
                    {
                        foreach (LayoutView gr in ((GridControl)Owner).ViewCollection)
                        {
                            foreach (LayoutViewColumn gc in gr.Columns)
                            {
                                if (reset)
                                {
                                    if (gc.Tag != null)
                                    {
                                        gc.Caption = gc.Tag.ToString().Trim();
                                    }
                                }
                                else
                                {
                                    string strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.Caption, false);
                                    if (strlocalize.Trim() != gc.Caption.Trim())
                                    {
                                        gc.Tag = gc.Caption;
                                        gc.Caption = strlocalize;
                                    }
                                }
                            }
                        }
                    }
                }
                // Pivot fields use the same changed-only Tag rule as grid columns.
                if (Owner is PivotGridControl)
                {
                    foreach (PivotGridField gc in ((PivotGridControl)Owner).Fields)
                    {
                        if (reset)
                        {
                            if (gc.Tag != null)
                            {
                                gc.Caption = gc.Tag.ToString().Trim();
                            }
                        }
                        else
                        {
                            string strlocalize = "";
                            // An empty caption falls back to FieldName as the lookup text. For
                            // example, Caption "" with FieldName "Amount" returns "Amount", which
                            // differs from "", so Tag becomes "" and Caption "Amount". A reset
                            // then finds a non-null Tag and puts back "".
                            if (gc.Caption.Trim() != "")
                            {
                                strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.Caption, false);
                            }
                            else
                            {
                                strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.FieldName, false);
                            }
                            if (strlocalize.Trim() != gc.Caption.Trim())
                            {
                                gc.Tag = gc.Caption;
                                gc.Caption = strlocalize;
                            }
                        }
                    }
                }
            }
            // Tab pages are child controls of the tab control, so the recursion at the end reaches
            // them.
            if (Owner is DevExpress.XtraTab.XtraTabPage)
            {
                if (reset)
                {
                    if (((DevExpress.XtraTab.XtraTabPage)Owner).Tag != null)
                    {
                        ((DevExpress.XtraTab.XtraTabPage)Owner).Text = ((DevExpress.XtraTab.XtraTabPage)Owner).Tag.ToString().Trim();
                    }
                }
                else
                {
                    ((DevExpress.XtraTab.XtraTabPage)Owner).Tag = ((DevExpress.XtraTab.XtraTabPage)Owner).Text;
                    ((DevExpress.XtraTab.XtraTabPage)Owner).Text = BelteTixMain.kelimeKontrol(FormName, ((DevExpress.XtraTab.XtraTabPage)Owner).Text, false);
                }
            }

            // Group caption text follows the same Tag save-and-restore pattern.
            if (Owner is GroupControl)
            {
                if (reset)
                {
                    if (((GroupControl)Owner).Tag != null)
                    {
                        ((GroupControl)Owner).Text = ((GroupControl)Owner).Tag.ToString().Trim();
                    }
                }
                else
                {
                    ((GroupControl)Owner).Tag = ((GroupControl)Owner).Text;
                    ((GroupControl)Owner).Text = BelteTixMain.kelimeKontrol(FormName, ((GroupControl)Owner).Text, false);
                }
            }

            // Lookup columns are replaced on every call, including resets, and their old caption
            // is never kept. An empty caption uses FieldName, as in the pivot branch.
            if (Owner is LookUpEdit)
            {
                foreach (DevExpress.XtraEditors.Controls.LookUpColumnInfo item in ((LookUpEdit)Owner).Properties.Columns)
                {
                    string strlocalize = "";
                    if (item.Caption.Trim() != "")
                    {
                        strlocalize = BelteTixMain.kelimeKontrol(FormName, item.Caption, false);
                    }
                    else
                    {
                        strlocalize = BelteTixMain.kelimeKontrol(FormName, item.FieldName, false);
                    }
                    if (strlocalize.Trim() != item.Caption.Trim())
                    {
                        item.Caption = strlocalize;
                    }
                }
            }
            // Bar items belong to the BarManager, not to a control. Acting only on the top dock
            // control handles them once per walk even when the manager owns several dock controls.
            if (Owner is DevExpress.XtraBars.BarDockControl)
            {
                DevExpress.XtraBars.BarDockControl bd = ((DevExpress.XtraBars.BarDockControl)Owner);
                if (bd.Dock == DockStyle.Top)
                {
                    DevExpress.XtraBars.BarManager bm = bd.Manager;
                    foreach (DevExpress.XtraBars.BarItem item in bm.Items)
                    {
                        if (reset)
                        {
                            if (item.Tag != null)
                            {
                                item.Caption = item.Tag.ToString().Trim();
                                // Reset copies the saved caption into Hint as well, because the
                                // original hint is never stored.
                                item.Hint = item.Tag.ToString().Trim();
                            }
                        }
                        else
                        {
                            string strlocalize = BelteTixMain.kelimeKontrol(FormName, item.Caption, false);
                            if (strlocalize.Trim() != item.Caption.Trim())
                            {
                                item.Tag = item.Caption;
                                item.Caption = strlocalize;
                            }
                            // The hint is replaced independently of the caption and only when the
                            // trimmed result differs.
                            strlocalize = BelteTixMain.kelimeKontrol(FormName, item.Hint, false);
                            if (strlocalize.Trim() != item.Hint.Trim())
                            {
                                item.Hint = strlocalize;
                            }
                        }
                    }
                }
            }

            // Captions of the popup view's columns follow the same changed-only Tag rule as grid
            // columns.
            if (Owner is DevExpress.XtraEditors.SearchLookUpEdit)
            {
                GridView lv = ((DevExpress.XtraEditors.SearchLookUpEdit)Owner).Properties.View;
                foreach (GridColumn gc in lv.Columns)
                {
                    if (reset)
                    {
                        if (gc.Tag != null)
                        {
                            gc.Caption = gc.Tag.ToString().Trim();
                        }
                    }
                    else
                    {
                        string strlocalize = BelteTixMain.kelimeKontrol(FormName, gc.Caption, false);
                        if (strlocalize.Trim() != gc.Caption.Trim())
                        {
                            gc.Tag = gc.Caption;
                            gc.Caption = strlocalize;
                        }
                    }
                }
            }
            // Applied on both kinds of call with no Tag, so a reset passes the current text to
            // kelimeKontrol again.
            if (Owner is DevExpress.XtraBars.Docking.DockPanel)
            {
                ((DevExpress.XtraBars.Docking.DockPanel)Owner).Text = BelteTixMain.kelimeKontrol(FormName, ((DevExpress.XtraBars.Docking.DockPanel)Owner).Text, false);
            }
            // The parent is processed before its children, so a container's caption changes before
            // those of the controls inside it.
            foreach (Control ctr in Owner.Controls)
            {
                localize(ctr, reset, FormName);
            }
        }
    }
}
