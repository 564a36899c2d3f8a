/*
 * Event handlers for a shop calculation form. Two region pickers narrow the shared hotel list by
 * sub-region, and a layout selector either restores a saved grid layout from the server or reloads
 * the default one. Three pivot grids can be exported to temporary files and opened by the shell.
 * Further handlers open a change log or a customer popup for the focused ticket row, clear
 * lookups, and reset the layout control. Each handler acts on its own; the two region pickers
 * write to the same hotel binding source, so the last one changed decides which hotels are listed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;
using Renlator.Library;

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void RegionlookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            // A value of 0 or less shows every hotel, and so does a null value, because
            // Convert.ToInt32 turns null into 0.
            if (Convert.ToInt32(RegionlookUpEdit2.EditValue) > 0)
            {
                // Collects the RecId of each region whose SubRegionId equals the selected value.
                // Selecting 5, for example, keeps the hotels whose TransferRegion is the RecId of
                // any region under 5.
                List<int> altbolge = BelteTixMain.regionList.Where(c => c.SubRegionId == Convert.ToInt32(RegionlookUpEdit2.EditValue)).Select(g => g.RecId).ToList();
                hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(c => altbolge.Contains(c.TransferRegion)).ToList();
            }
            else
            {
                hotelBindingSource.DataSource = BelteTixMain.hotelList;
            }
        }

        /// <summary>
        /// Same filter as the other region picker, writing to the same hotelBindingSource, so a
        /// change here replaces that picker's result.
        /// </summary>
        private void ShopRegionsearchLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(ShopRegionsearchLookUpEdit1.EditValue) > 0)
            {
                List<int> altbolge = BelteTixMain.regionList.Where(c => c.SubRegionId == Convert.ToInt32(ShopRegionsearchLookUpEdit1.EditValue)).Select(g => g.RecId).ToList();
                hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(c => altbolge.Contains(c.TransferRegion)).ToList();
            }
            else
            {
                hotelBindingSource.DataSource = BelteTixMain.hotelList;
            }
        }

        /// <summary>
        /// This button and barButtonItem22 both call the same layout update.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            UpdateGridLoyat();
        }

        private void barButtonItem21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sets the layout selector back to 0 and clears the code and remark fields before the
            // dialog opens. The dialog gets this form through AcanForm.
            barEditItem2.EditValue = 0;
            codeTextEdit.Text = String.Empty;
            remarkTextEdit.Text = String.Empty;
            AddLayOutForm frm = new AddLayOutForm();
            frm.AcanForm = this;
            frm.ShowDialog();
        }

        private void barButtonItem22_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UpdateGridLoyat();
        }

        private void barEditItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void barEditItem2_EditValueChanged(object sender, EventArgs e)
        {
            // An empty, null or database-null value is mapped to 0 so the conversion below does
            // not throw and the default layout is reloaded.
            if (Convert.ToString(barEditItem2.EditValue) == "")
            {
                barEditItem2.EditValue = 0;
            }
            // A non-zero id fetches the stored layout from the server. Zero reloads the localized
            // default grid layout instead.
            if(Convert.ToInt32(barEditItem2.EditValue) != 0)
            {
                PivotReport piv = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem2.EditValue));
                // A report with no XmlData leaves the current layout as it is.
                if (piv.XmlData != null)
                {
                    // The stored layout is turned back into UTF-8 bytes before the grid parses it.
                    Byte[] byteArray = Encoding.UTF8.GetBytes(piv.XmlData);
                    System.IO.MemoryStream mem = new MemoryStream(byteArray);
                    gridControl1.MainView.RestoreLayoutFromStream(mem);
                }
            }
            else
            {
                FormExtensions.localize(this, false, Name);
                BelteTixMain.loadGrid(Name, gridControl1);
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            // Drops the typed code and remark and closes the popup without saving anything.
            codeTextEdit.Text = String.Empty;
            remarkTextEdit.Text = String.Empty;
            popupControlContainer1.Hide();
        }

        private void repositoryItemLookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The combo button clears the lookup and reloads the default grid, the same as the
            // zero branch of the layout selector.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                ((LookUpEdit)sender).EditValue = null;
                FormExtensions.localize(this, false, Name);
                BelteTixMain.loadGrid(Name, gridControl1);
            }
        }

        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            ShopSummaryView();
        }

        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            
        }


        private void barButtonItem23_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
        }
        private void ExportPivotAnyDocument(string Docum, PivotGridControl ogrid)
        {
            // The file name is zero-padded month, day, four-digit year, hour, minute and second,
            // then a dot and Docum as the extension. For example, a month of 3 becomes "03". The
            // result is unique only to the second.
            String dateString = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
            String tempResmi = Path.GetTempPath();
            String file = tempResmi + dateString;
            string dosya = "";
            try
            {
                // Docum chooses the exporter: "xls", "xlsx" and "pdf" use their own exporters, and
                // "doc" writes HTML. The label in dosya is set only after the export returns. If
                // an export throws, the error message therefore has an empty label.
                if (Docum == "xls") { ogrid.ExportToXls(file); dosya = "Excel Dosyası"; }
                if (Docum == "xlsx") { ogrid.ExportToXlsx(file); dosya = "Excel Dosyası"; }
                if (Docum == "pdf") { ogrid.ExportToPdf(file); dosya = "Pdf Dosyası"; }
                if (Docum == "doc") { ogrid.ExportToHtml(file); dosya = "Word Dosyası"; }
                // Opens the written file with the shell "Open" verb, so the program registered for
                // the extension shows it. If the start fails, the error is caught below and the
                // message box is shown.
                using (Process prs = new Process())
                {
                    prs.StartInfo.FileName = file;
                    prs.StartInfo.Verb = "Open";
                    prs.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    prs.Start();
                }
            }
            catch
            {
                // The message and caption are passed through kelimeKontrol with the form Name
                // before they are shown.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, dosya + " Açılamadı.", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonItem26_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // These nine handlers give each of the three pivot grids an xls, a doc and a pdf
            // export.
            ExportPivotAnyDocument("xls", pivotGridControl1);
        }

        private void barButtonItem30_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("doc", pivotGridControl2);
        }

        private void barButtonItem27_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("doc", pivotGridControl1);
        }

        private void barButtonItem28_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("pdf", pivotGridControl1);
        }

        private void barButtonItem29_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("xls", pivotGridControl2);
        }

        private void barButtonItem31_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("pdf", pivotGridControl2);
        }

        private void barButtonItem32_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("xls", pivotGridControl3);
        }

        private void barButtonItem33_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("doc", pivotGridControl3);
        }

        private void barButtonItem34_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportPivotAnyDocument("pdf", pivotGridControl3);
        }

        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            
        }

        private void barButtonItem35_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // GetFocusedRow gives null when no row has focus, so nothing opens then.
            ShopCalcControl scl = (ShopCalcControl)bandedGridView1.GetFocusedRow();
            if (scl != null)
            {
                LogList l = new LogList();
                // Opens the change log for the focused row's TicketShopCustomer record.
                l.TableName = "TicketShopCustomer";
                l.RecId = scl.TicketShopCustomerId;
                l.ShowDialog();
            }
        }

        private void barButtonItem36_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                List<int?> ticketList = new List<int?>();
                // The focused ticket id goes into a one-item list, the form the service call
                // takes. A null cell converts to 0.
                int ticketid = Convert.ToInt32(bandedGridView1.GetFocusedRowCellValue(colTicketId));
                ticketList.Add(ticketid);
                List<TicketCustomer> tc = BelteTixMain.rClient.GetTicketCustomer(ticketList);
                // When the ticket has no customers, the popup is not shown.
                if (tc.Count > 0)
                {
                    List<int> Cuslist = new List<int>();
                    foreach (TicketCustomer item in tc)
                    {
                        // Ticket customers with a null Customer are skipped, so only real ids are
                        // sent to GetCustomerListForShop.
                        if (item.Customer != null)
                        {
                            Cuslist.Add((int)item.Customer);
                        }
                    }
                    List<Customer> data = BelteTixMain.rClient.GetCustomerListForShop(Cuslist);
                    CustomerListbindingSource.DataSource = data;
                    MusteripopupContainer.Show();
                }
            }
            catch
            {

            }

        }

        private void simpleButton11_Click(object sender, EventArgs e)
        {
            MusteripopupContainer.Hide();
        }

        private void opgrouplookupedit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The combo button clears the operator group selection.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                opgrouplookupedit.EditValue = null;
            }
        }

        private void tourTypesearchLookUp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The combo button clears the tour type selection.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                tourTypesearchLookUp.EditValue = null;
            }
        }

        private void barButtonItem37_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Restores ShopLayoutControl to its reset state, keyed by the form Name.
            BelteTixMain.resetLayout(ShopLayoutControl, Name);
        }

        private void ShopCalControlEdit_Shown(object sender, EventArgs e)
        {
            // Localizes the form again once it is first shown.
            FormExtensions.localize(this, false, Name);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, then lets the
            // base form free its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
