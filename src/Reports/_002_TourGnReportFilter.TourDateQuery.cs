/*
 * Gathers the report filter form's control values into integers, dates and code strings and passes
 * them to the remote client's tour-date report query, returning its list unchanged. The
 * cancellation radio group also writes the ListCancel and ListCancelOnly fields before they are
 * sent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Reports
{
    public partial class _002_TourGnReportFilter : XtraForm
    {
        List<TourDateReport> ReurnTourDate()
        {
            // These four values are converted without a selection check, so a null EditValue
            // becomes 0 and a non-numeric value throws.
            int intDepartment = Convert.ToInt32(lookUpEdit1.EditValue);
            int intBranch = Convert.ToInt32(OpGrplookUpEdit1.EditValue);
            int intDepartment2 = Convert.ToInt32(gridLookUpEdit1.EditValue);
            int intBranch2 = Convert.ToInt32(OperatorgridLookUpEdit1.EditValue);
            // An ItemIndex below 0 means no row is selected, so 0 is sent instead of a stale
            // EditValue.
            int intSpecID = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
            int intGuideId = guideLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(guideLookUpEdit.EditValue);
            int intSubRegion = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
            int intSalesRegion = SalesRegionlookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(SalesRegionlookUpEdit.EditValue);
            int intTrfRegion = TrfRegionlookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(TrfRegionlookUpEdit.EditValue);
            int intTourOpID = bolgeguruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(bolgeguruplookUpEdit1.EditValue);
            int intTourID = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
            int intSpecID2 = RehberGruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(RehberGruplookUpEdit1.EditValue);
            int intGuideId2 = AracgrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(AracgrplookUpEdit1.EditValue);
            DateTime date1 = dateEdit1.DateTime;
            DateTime date2 = dateEdit2.DateTime;
            // Passing a null EditValue through ?? 0 yields 0 rather than depending on Convert's
            // null handling.
            int intVehicleID = Convert.ToInt32(VehiclelookUpEdit1.EditValue ?? 0);
            // Radio index 0 sets ListCancel to true, index 1 sets it to false, and only index 2
            // sets ListCancelOnly.
            if (radioGroup1.SelectedIndex == 0)
                ListCancel = true;
            if (radioGroup1.SelectedIndex == 1)
                ListCancel = false;
            // At index 2 neither branch above runs, so ListCancel keeps whatever value it held
            // before this call.
            ListCancelOnly = radioGroup1.SelectedIndex == 2;
            // A non-empty lookup value wins, and the text box is used only when the lookup is
            // empty. For example, a null EditValue converts to "", so code1TextEdit.Text is sent.
            var strCode1 = string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)) ? code1TextEdit.Text ?? "" : Convert.ToString(code1LookUpEdit.EditValue ?? "");
            var strCode2 = string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)) ? code2TextEdit.Text ?? "" : Convert.ToString(code2LookUpEdit.EditValue ?? "");
            var strCode3 = string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)) ? code3TextEdit.Text ?? "" : Convert.ToString(code3LookUpEdit.EditValue ?? "");

            // Arguments are positional and mostly int, so a reordering still compiles. A null
            // checkbox value becomes false, and a null combo value becomes "".
            return BelteTixMain.rClient.GetTourDateReport
                (intSpecID, date1, date2, intSubRegion, intGuideId, intVehicleID, ListCancel, ListCancelOnly, strCode1, strCode2, strCode3, intTourID, intTourOpID, intSpecID2,
                intGuideId2, intBranch, intDepartment, intDepartment2, intBranch2, (checkedComboBoxEdit2.EditValue ?? "").ToString(), Convert.ToBoolean(checkEditteenager.EditValue), intSalesRegion, intTrfRegion);
        }
    }
}
