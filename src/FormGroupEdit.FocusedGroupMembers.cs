/*
 * Rebuilds the second grid each time the focused row in the first grid changes. It lists every
 * item of one master list from BelteTixMain and marks which of them the focused FormGroup already
 * links to through its FormGroupDetails. The text that kelimeKontrol returns for the value
 * selected in listBoxControl1 picks the master list, the column captions and the lookup editors on
 * the FormId and FormId2 columns of gridView2. The shared tanimlarlist is emptied, refilled in
 * place while tanimlarBindingSource is detached, then bound again. Rows for linked items carry the
 * detail's RecId and Sec 1; rows for unlinked items carry RecId 0.
 */
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class FormGroupEdit : DevExpress.XtraEditors.XtraForm 
    {
        /// <summary>
        /// The category checks are plain ifs, not else-ifs, but sorgu is compared against distinct
        /// strings, so at most one branch does any work per call. When none matches, the grid ends
        /// up bound to an empty list, and the captions and editors keep what the previous category
        /// set.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Clearing and rebinding first means an unmatched category shows no rows rather than
            // the previous group's rows. Branches that return early have already set DataSource to
            // null by then.
            tanimlarlist.Clear();
            tanimlarBindingSource.DataSource = tanimlarlist;
            // A null selection becomes an empty string before ToString, and the third argument is
            // true here while every caption call below passes false. The branches compare against
            // the returned text, not against the raw selected value.
            var sorgu = BelteTixMain.kelimeKontrol(Name, (listBoxControl1.SelectedValue ?? "").ToString(), true);
            // Worked example: VehicleList holds items with RecId 1, 2 and 3, and the focused group
            // has RecId 7 and one detail with FormId 2. The list then ends with three rows in
            // master-list order: (0, 7, 1), (detail RecId, 7, 2, Sec 1) and (0, 7, 3).
            if (sorgu == "Araçlar")
            {
                // Captions pass the form's Name and a fixed text through kelimeKontrol, so what
                // the header shows depends on that method's result.
                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Araç", false);
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Araç Model", false);
                // The editors are swapped on every call because the same two columns serve every
                // category. Both columns receive the same key below, and each editor decides how
                // that key is displayed.
                gridView2.Columns["FormId"].ColumnEdit = AracLookup;
                gridView2.Columns["FormId2"].ColumnEdit = ARACADILOOKUP;
                // Detaching here and reassigning tanimlarlist at the end makes the binding source
                // take up the refilled contents instead of the state it had when first bound.
                tanimlarBindingSource.DataSource = null;
                // The focused row is cast to FormGroup. With no focused row the handler ends here,
                // leaving DataSource null and the list empty.
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if(focusrow==null){ return; }
                // Exactly one row is produced per master item, whether or not the group has a
                // detail for it. The row count therefore follows VehicleList, not the number of
                // details.
                foreach (var tour in BelteTixMain.VehicleList)
                {
                    // A group whose detail collection is null skips every item, so its grid stays
                    // empty instead of listing all items as unlinked.
                    if (focusrow.FormGroupDetails == null) { continue; }
                    // A detail counts only if its GroupId equals the focused group's RecId and its
                    // FormId equals the item's RecId. The & evaluates both comparisons. If several
                    // details match, FirstOrDefault keeps the first and the others add no rows.
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        // Unlinked item: RecId 0 marks a row with no stored detail. Sec is not
                        // assigned, which keeps it apart from linked rows.
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        // Linked item: the detail's own RecId is kept and Sec is set to 1. GroupId
                        // and FormId come from the detail, but the filter already required them to
                        // equal the group's and item's RecId.
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                // The list is bound again only after the loop, so the grid receives the finished
                // set of rows in one step.
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Follows the same steps as the "Araçlar" branch, using regionList as the master list
            // and transbolgelookup and TRANSADILOOKUP as the editors.
            if (sorgu == "Transfer Bölge")
            {
                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Transfer Bölge", false);
                gridView2.Columns["FormId"].ColumnEdit = transbolgelookup;
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Transfer Bölge Adı", false);
                gridView2.Columns["FormId2"].ColumnEdit = TRANSADILOOKUP;
                // Each branch detaches and looks up the focused row itself, so the caption and
                // editor changes above take effect even when no row is focused.
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.regionList)
                {
                    // When this check skips every item, the branch ends with an empty list bound,
                    // not with one row per region.
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;

            }
            // Uses ShopList as the master list. This branch and the "Güzergah Tanımları" branch
            // differ slightly from the others in how FormId2 is filled for linked rows.
            if (sorgu == "Mağaza")
            {
                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Mağaza", false);
                gridView2.Columns["FormId"].ColumnEdit = mazagalookup;
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Mağaza Adı", false);
                gridView2.Columns["FormId2"].ColumnEdit = MAGAZAADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.ShopList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    // With ShopList items 10 and 11 and one detail with FormId 11, the list gets
                    // (0, group, 10) and (detail RecId, group, 11, Sec 1).
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        // FormId2 comes from the master item rather than from the detail. Because
                        // the filter required FormId to equal tour.RecId, both sources give the
                        // same value.
                        _new.FormId2 = tour.RecId;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Uses RoutePlanningList, with guzergah and GUZERGAHADILOOKUP as the editors.
            if (sorgu == "Güzergah Tanımları")
            {
                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Güzergah", false);
                gridView2.Columns["FormId"].ColumnEdit = guzergah;
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Güzergah Adı", false);
                gridView2.Columns["FormId2"].ColumnEdit = GUZERGAHADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.RoutePlanningList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        // As in the "Mağaza" branch, FormId2 is read from the item. The match
                        // guarantees it equals the detail's FormId.
                        _new.FormId2 = tour.RecId;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Uses guideList, with rehberlookup and REHBERADILOOKUP. The row building matches the
            // "Araçlar" branch step for step.
            if (sorgu == "Rehber")
            {
                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Rehber", false);
                gridView2.Columns["FormId"].ColumnEdit = rehberlookup;
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Rehber Adı", false);
                gridView2.Columns["FormId2"].ColumnEdit = REHBERADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.guideList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    // Details belonging to another GroupId are ignored even if they sit in this
                    // group's collection, because the filter checks GroupId as well as FormId.
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Uses SubregionList with bolgelookup and BOLGEADILOOKUP. The "B2B Bölge" branch
            // further down builds the same rows from the same list.
            if (sorgu == "Bölge")
            {

                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Bölge", false);
                gridView2.Columns["FormId"].ColumnEdit = bolgelookup;
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Bölge Adı", false);
                gridView2.Columns["FormId2"].ColumnEdit = BOLGEADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.SubregionList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Uses supplierList, with esnaflookup and ESNAFADILOOKUP. The second caption text
            // differs from the pattern used by the other branches.
            if (sorgu == "Esnaf")
            {

                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Esnaf", false);
                gridView2.Columns["FormId"].ColumnEdit = esnaflookup;
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Esnaf Ünvan", false);
                gridView2.Columns["FormId2"].ColumnEdit = ESNAFADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.supplierList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    // An empty detail collection, unlike a null one, still yields one unlinked row
                    // per supplier with RecId 0.
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;


            }
            // From here on, captions are literal strings and are not passed through kelimeKontrol,
            // so they do not change with whatever that method returns for this form.
            if (sorgu == "Tur")
            {
                colFormId.Caption = "Tur";
                gridView2.Columns["FormId"].ColumnEdit = turlookupedit;
                colFormId2.Caption = "Tur Adı";
                gridView2.Columns["FormId2"].ColumnEdit = TURADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                // tourList supplies the master items. Each row's FormId and FormId2 both hold the
                // tour's RecId, whether linked or not.
                foreach (var tour in BelteTixMain.tourList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Both columns get the same caption and the same TurTipiLookup editor, so the two
            // columns show the same key through one editor.
            if (sorgu == "Tur Türü")
            {
                colFormId.Caption = "Tur Türü";
                gridView2.Columns["FormId"].ColumnEdit = TurTipiLookup;
                colFormId2.Caption = "Tur Türü";
                gridView2.Columns["FormId2"].ColumnEdit = TurTipiLookup;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                // Uses tourTypeList. A type with no matching detail gets RecId 0 and no Sec, as in
                // the other branches.
                foreach (var tour in BelteTixMain.tourTypeList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Uses operatorList with operatorLookup and OPERATORADILOOKUP.
            if (sorgu == "Operatör")
            {
                colFormId.Caption = "Operatör";
                gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                colFormId2.Caption = "Operatör Adı";
                gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.operatorList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Captions, editors, master list and row building are identical to the "Operatör"
            // branch. Only the sorgu text that reaches it differs, so the grid content is the
            // same.
            if (sorgu == "Operatör Mağaza")
            {
                colFormId.Caption = "Operatör";
                gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                colFormId2.Caption = "Operatör Adı";
                gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.operatorList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    // Links are still matched on FormId against operator RecIds, so the details
                    // read here are those stored under this group with operator keys.
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // A third copy of the "Operatör" branch. It produces the same rows for the same group.
            if (sorgu == "Operatör Operasyon")
            {
                colFormId.Caption = "Operatör";
                gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                colFormId2.Caption = "Operatör Adı";
                gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.operatorList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Uses hotelList and also fills ShowWeb. Only the two hotel branches set that field.
            if (sorgu == "Otel")
            {
                colFormId.Caption = "Otel";
                gridView2.Columns["FormId"].ColumnEdit = otelLookup;
                colFormId2.Caption = "Otel Adı";
                gridView2.Columns["FormId2"].ColumnEdit = OTELADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.hotelList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        // Unlinked hotels start with ShowWeb 0, so the field has an explicit value
                        // even without a stored detail.
                        _new.ShowWeb = 0;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        // Linked hotels take ShowWeb from the detail's WebView. GetValueOrDefault
                        // turns a missing value into the type's default, so a null WebView shows
                        // the same as 0.
                        _new.ShowWeb = seltour.WebView.GetValueOrDefault();
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Same captions, editors, master list and ShowWeb handling as the "Otel" branch. The
            // same group yields the same rows under either category.
            if (sorgu == "B2B Otel")
            {
                colFormId.Caption = "Otel";
                gridView2.Columns["FormId"].ColumnEdit = otelLookup;
                colFormId2.Caption = "Otel Adı";
                gridView2.Columns["FormId2"].ColumnEdit = OTELADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.hotelList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    // The match uses only GroupId and FormId, so a hotel linked to this group
                    // appears as linked here in the same way as in the "Otel" branch.
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        _new.ShowWeb = 0;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        _new.ShowWeb = seltour.WebView.GetValueOrDefault();
                        tanimlarlist.Add(_new);
                    }
                }
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
            // Repeats the "Bölge" branch: kelimeKontrol captions, bolgelookup and BOLGEADILOOKUP,
            // and SubregionList as the master list.
            if (sorgu == "B2B Bölge")
            {

                colFormId.Caption = BelteTixMain.kelimeKontrol(Name, "Bölge", false);
                gridView2.Columns["FormId"].ColumnEdit = bolgelookup;
                colFormId2.Caption = BelteTixMain.kelimeKontrol(Name, "Bölge Adı", false);
                gridView2.Columns["FormId2"].ColumnEdit = BOLGEADILOOKUP;
                tanimlarBindingSource.DataSource = null;
                var focusrow = (FormGroup)gridView1.GetFocusedRow();
                if (focusrow == null) { return; }
                foreach (var tour in BelteTixMain.SubregionList)
                {
                    if (focusrow.FormGroupDetails == null) { continue; }
                    // With SubregionList items 4 and 5 and no detail for either, both rows get
                    // RecId 0 and no Sec, so this group is shown with no regions linked.
                    var seltour = focusrow.FormGroupDetails.Where(p => p.GroupId == focusrow.RecId & p.FormId == tour.RecId).FirstOrDefault();
                    if (seltour == null)
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = 0;
                        _new.GroupId = focusrow.RecId;
                        _new.FormId = tour.RecId;
                        _new.FormId2 = tour.RecId;
                        tanimlarlist.Add(_new);
                    }
                    else
                    {
                        tanimlar _new = new tanimlar();
                        _new.RecId = seltour.RecId;
                        _new.GroupId = seltour.GroupId.Value;
                        _new.FormId = seltour.FormId.Value;
                        _new.FormId2 = seltour.FormId.Value;
                        _new.Sec = 1;
                        tanimlarlist.Add(_new);
                    }
                }
                // This is the last category. After this point the handler ends with tanimlarlist
                // bound, whichever branch filled it.
                tanimlarBindingSource.DataSource = tanimlarlist;
            }
        }
    }
}
