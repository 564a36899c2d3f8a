/*
 * Clears a lookup editor's selection when its close-kind button is pressed, and frees the form's
 * component container on disposal. After clearing, two of the plain lookups also bring a paired
 * grid lookup to the front, so that grid editor is drawn above its siblings.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BelteTix.Reports
{
    public partial class _002_TourGnReportFilter : XtraForm
    {
        private void OpGrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Any other button kind leaves the editor's value as it was.
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                // This changes only z-order; the grid lookup's own value is left as it is.
                OperatorgridLookUpEdit1.BringToFront();
            }

        }

        private void lookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                gridLookUpEdit1.BringToFront();
            }
        }

        private void OperatorgridLookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
        }

        private void gridLookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
        }

        private void SalesRegionlookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose component container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
