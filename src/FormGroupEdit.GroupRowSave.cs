/*
 * Backs a grid for editing form groups: on load it fills a form list limited to a fixed set of
 * Languaged values, and before the focused row is left it checks and saves that row. Saving needs
 * a non-blank GroupCode and rejects a code held by more than one list row. A rejected new row
 * (RecId 0) is dropped, while a stored row gets its code and name back from rClient. A changed row
 * is sent to rClient.UpdateFormGroup, and FormGroupList is then reloaded for the value selected in
 * listBoxControl1.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{

    public partial class FormGroupEdit : DevExpress.XtraEditors.XtraForm
    {

        private void FormGroupEdit_Load(object sender, EventArgs e)
        {
            (Owner as MainForm).CreateKodluFormList();
            kodluFormlarBindingSource.DataSource = BelteTixMain.kodluFormList.Where(p => p.Languaged == "Tur" || p.Languaged == "Güzergah Tanımları" || p.Languaged == "Mağaza" || p.Languaged == "Operatör Mağaza" || p.Languaged == "Operatör Operasyon"
                     || p.Languaged == "Bölge" || p.Languaged == "Araçlar" || p.Languaged == "Rehber" || p.Languaged == "Transfer Bölge" || p.Languaged == "Esnaf" || p.Languaged == "Operatör" || p.Languaged == "Otel" || p.Languaged == "B2B Otel" || p.Languaged == "B2B Bölge"
                      || p.Languaged == "Operatör Mağaza" || p.Languaged == "Operatör Operasyon").ToList();
        }

        private void FormGroupEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        private void gridView1_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            // The focused row is still the row being left; with no focused row there is nothing to
            // check.
            var oDate = (FormGroup)gridView1.GetFocusedRow();
            if (oDate == null)
            {
                return;
            }
            // A blank or whitespace-only code only warns and returns; e.Allow is never set, so the
            // user can still leave the row and nothing is saved.
            if (string.IsNullOrEmpty(oDate.GroupCode.Trim()))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Gurup Kodu Yazınız", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
             
            foreach (var fg in FormGroupList)
            {
                // The match is on the exact untrimmed code, and the focused row matches itself, so
                // a count above 1 means another row shares the code; two rows with code "A" give
                // 2.
                var egitim = FormGroupList.Where(p => p.GroupCode == oDate.GroupCode).ToList();
                if (egitim != null)
                {
                    if (egitim.Count > 1)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aynı Kod Mevcuttur", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // RecId 0 marks a row never saved, so removing it is enough; a saved row
                        // is reloaded by id and its trimmed code and name are copied onto the list
                        // entry with that RecId.
                        if (oDate.RecId == 0)
                        {
                            FormGroupList.Remove(oDate);
                            formGroupBindingSource.DataSource = FormGroupList;
                            gridControl1.RefreshDataSource();
                        }
                        else
                        {
                            oDate = BelteTixMain.rClient.GetFormGroupId(oDate.RecId);
                            foreach (var fgr in FormGroupList)
                            {
                                if (fgr.RecId == oDate.RecId)
                                {
                                    fgr.GroupCode = oDate.GroupCode.Trim();
                                    fgr.GroupName = oDate.GroupName.Trim();
                                }
                            }
                            formGroupBindingSource.DataSource = FormGroupList;
                            gridControl1.RefreshDataSource();
                        }
                        return;
                    }
                }
            }
           

            simpleButton1.PerformClick();

            // Rows whose State is UnChanged skip the server call.
            if (oDate.State == State.UnChanged)
                return;
            formGroupBindingSource.EndEdit();
            Validate(); 
            if (oDate.FormGroupDetails != null)
                {
                    // The collection is emptied on the object that is sent, so the update carries
                    // no detail entries.
                    oDate.FormGroupDetails.Clear();
                }  
            returnMessage retVal;
            // Shows the wait form only when it is not already visible, and the finally block below
            // closes it only when it is visible.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            try
            {
            retVal = BelteTixMain.rClient.UpdateFormGroup(oDate);

            // With nothing selected an empty string is passed on, and rebinding replaces the list
            // the grid was showing.
            FormGroupList = BelteTixMain.rClient.GetFormGroupList(BelteTixMain.kelimeKontrol(this.Name, (listBoxControl1.SelectedValue ?? "").ToString(), true));
            formGroupBindingSource.DataSource = FormGroupList;
            }
            finally
            {
            // Runs even if the update or the reload throws, so the wait form shown above does not
            // stay open.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            }
         
        }
    }
}
