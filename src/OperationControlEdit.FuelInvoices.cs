/*
 * Fuel-invoice and invoice-deletion handlers for the operation grid `bandedGridView1`, plus the
 * service-type picker used as a filter. A fuel invoice's amount is split across the selected trips
 * in proportion to each trip's route distance, looked up in `BelteTixMain.RoutePlanningList`. The
 * result goes to `rClient` as new `InvoiceMatch` records. Deletions also go through `rClient`:
 * either by the record ids of selected rows that carry a fuel invoice number, or by an invoice
 * number typed into `popupControlContainer2`. Selected service ids are kept in `selectedServices`
 * and in the comma-joined `seciliServiceString`.
 */
namespace BelteTix
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using BelteTix.Data;
    using BelteTix.Framework;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class OperationControlEdit : Form
    {
        private void barButtonFuelInv_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If any selected row already has a fuel invoice number, the whole action is refused
            // after one message. No rows are partly processed.
            if (bandedGridView1.SelectedRowsCount == 0)
                return;
            foreach (int gridSelectedRowIndex in bandedGridView1.GetSelectedRows())
            {
                if (!string.IsNullOrEmpty(Convert.ToString(bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colFuelInvoiceNo))))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,"Yakıt faturası önceden girilmiş kayıtlar var!",false));
                    return;
                }
            }
            // Sets the `fuelInvoice` flag and reuses the shared popup in its amount-entry layout.
            // The vehicle and extra checkboxes and `textEdit3` are hidden, and `calcAmount` is
            // shown. The date, number and amount are cleared so values from an earlier use do not
            // carry over.
            this.fuelInvoice = true;
            this.popupControlContainer1.Show();
            this.checkEditVehicle.Visible = false;
            this.checkEditExtra.Visible = false;
            this.calcAmount.Visible = true;
            this.labelControl11.Text = "Tutar";
            this.textEdit3.Visible = false;
            this.dateEdit3.EditValue = null;
            this.textEdit2.Text = "";
            this.calcAmount.EditValue = 0;
        }

        private void FuelInvoice()
        {
            List<RoutePlanning> routePlanningList = BelteTixMain.RoutePlanningList;
            List<InvoiceMatch> invoiceMatchList = new List<InvoiceMatch>();
            // `total` is the sum of the selected trips' route distances. A row with no route id,
            // or a route id missing from the list, adds 0.
            double total = 0.0;
            double invAmount = Convert.ToDouble(this.calcAmount.EditValue);
            foreach (int gridSelectedRowIndex in bandedGridView1.GetSelectedRows())
            {
                int routeId = Convert.ToInt32(bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRouteId) == null ? (object)0 : bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRouteId));
                total += routePlanningList.Where<RoutePlanning>(p => p.RecId == routeId).Select<RoutePlanning, double>(s => s.Distance.GetValueOrDefault()).FirstOrDefault<double>();
            }
            // Guards the division below. With no distance at all there is no share to split by, so
            // nothing is sent.
            if (total == 0.0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili seferlerin toplam mesafesi sıfır!", false));
                return;
            }
            // `rate` is the amount per unit of distance. For example, an amount of 250 over
            // distances 40 and 60 gives a total of 100 and a rate of 2.5, so the rows get 100.00
            // and 150.00.
            double rate = invAmount / total;
            // Builds one new `InvoiceMatch` per selected row. The rows are read again in the same
            // order, so each row's distance matches its share of `total`. A row whose route is not
            // found gets an amount of 0.
            foreach (int gridSelectedRowIndex in bandedGridView1.GetSelectedRows())
            {
                InvoiceMatch invoiceMatch = new InvoiceMatch();
                invoiceMatch.State = State.Added;
                invoiceMatch.InvoiceControlId = new int?(0);
                invoiceMatch.InvoiceDate = new DateTime?(this.dateEdit3.DateTime);
                invoiceMatch.InvoiceNo = this.textEdit2.Text.Trim();
                invoiceMatch.Rate = new double?(1.0);
                invoiceMatch.BuySale = new byte?((byte)0);
                invoiceMatch.Type = new byte?((byte)5);
                invoiceMatch.Remark = "";
                // Links the match to the row's `colRecId`; a null value becomes 0.
                invoiceMatch.TourVehicleId = new int?(Convert.ToInt32(bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRecId) == null ? 0 : bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRecId)));
                invoiceMatch.OnlyTransferId = new int?(0);
                invoiceMatch.RecordDate = new DateTime?(DateTime.Now);
                invoiceMatch.RecordUser = BelteTixMain.bizimUser.UserCode;
                int routeId = Convert.ToInt32(bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRouteId) == null ? 0 : bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRouteId));
                double distance = routePlanningList.Where<RoutePlanning>(p => p.RecId == routeId).Select<RoutePlanning, double>(s => s.Distance.GetValueOrDefault()).FirstOrDefault<double>();
                // Each share is rounded to 2 decimals on its own, so the shares may not add up
                // exactly to the entered amount. For example, 100 over three equal distances gives
                // 33.33 each, which totals 99.99.
                invoiceMatch.CurrAmount = new double?(Math.Round(rate * distance, 2, MidpointRounding.AwayFromZero));
                invoiceMatch.LocalAmount = invoiceMatch.CurrAmount;
                // Uses the first currency marked `IsBase`, or 0 if there is none. Because `Rate`
                // is 1.0 and the currency is the base one, `LocalAmount` is simply a copy of
                // `CurrAmount`.
                invoiceMatch.CurrencyId = new int?(BelteTixMain.currencyList.Where<Currency>(p => p.IsBase).Select<Currency, int>(s => s.RecId).FirstOrDefault<int>());         
                invoiceMatchList.Add(invoiceMatch);
            }
            if (invoiceMatchList.Count<InvoiceMatch>() > 0)
                BelteTixMain.rClient.UpdateInvoiceMatchtList(invoiceMatchList, 0, new DateTime(1, 1, 1));
        }
        private void barButtonItemFuel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bandedGridView1.SelectedRowsCount == 0)
                return;
            // The export only runs when `ExportExcelTool` reports Excel as installed; otherwise a
            // warning is shown instead.
            if (!ExportExcelTool.IsExcelInstall())
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
                this.OperatorExcel(1);
            
        }

        private void barButtonItemDeleteFuel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The confirmation comes before the selection is checked. With nothing selected, the
            // user still confirms and then gets the not-found message.
            DialogResult dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili yakıt faturaları silinsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false), MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.No)
                return;

            List<int> recIds = new List<int>();
            foreach (int gridSelectedRowIndex in bandedGridView1.GetSelectedRows())
            {
                // Only selected rows that carry a fuel invoice number are collected for deletion;
                // other selected rows are skipped silently.
                if (!string.IsNullOrEmpty(Convert.ToString(bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colFuelInvoiceNo))))
                    recIds.Add(Convert.ToInt32(bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRecId) == null ? 0 : bandedGridView1.GetRowCellValue(gridSelectedRowIndex, this.colRecId)));
            }
            if (recIds.Count > 0)
            {
                returnMessage returnMessage = BelteTixMain.rClient.DeleteFuelInvoice(recIds);
                // A server message is shown only on failure; a successful delete gives no feedback
                // here.
                if (returnMessage.ErrorType != enumErrorType.Successfull)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, returnMessage.Message, false));
                }
            }
            else
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek yakıt faturası bulunamadı!", false));
            }
        }

        private void barButtonDeleteInvoice_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The popup opens even when no row is focused. In that case `textEdit6` keeps whatever
            // text it already had.
            this.popupControlContainer2.Visible = true;
            this.popupControlContainer2.BringToFront();
            if (this.bandedGridView1.GetFocusedRow() == null)
                return;
            this.textEdit6.Text = Convert.ToString(this.bandedGridView1.GetFocusedRowCellValue(this.colInvoiceNo));
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            popupControlContainer2.Visible = false;
            textEdit6.Text = "";
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // An empty invoice number sends nothing to the server.
            if (string.IsNullOrEmpty(this.textEdit6.Text))
                return;
      

            returnMessage returnMessage = BelteTixMain.rClient.DeleteVehicleInvoice(this.textEdit6.Text.Trim());

            if (returnMessage.ErrorType == enumErrorType.Successfull)
            {
                this.popupControlContainer2.Visible = false;
                // The message is built from `textEdit6` before the next line clears it, so these
                // two steps must stay in this order.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, this.textEdit6.Text.Trim() + " nolu faturalar silindi!", false));
                this.textEdit6.Text = "";
            }
            else
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, returnMessage.Message, false));
            }
            
           
        }

        private void popupContainerEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the right-kind button resets the choice. It clears `selectedServices` and
            // `seciliServiceString`, then rebuilds `serviceSecim` from `ServiceType` with every
            // `Sec` set to false, sorted by `Kod`.
            if (e.Button.Kind != ButtonPredefines.Right)
                return;
            this.selectedServices = new List<int>();
            this.popupContainerEdit2.Text = "";
            this.serviceSecim = Enumerable.ToList(Enumerable.OrderBy(Enumerable.Select(BelteTixMain.ServiceType, cl => new secim()
            {
                Sec = false,
                id = cl.RecId,
                Kod = cl.Code,
                Ad = cl.Remark
            }), f => f.Kod));
            // `bs2` and `gridControl3` are bound to the same list, so ticking `Sec` in the grid
            // writes straight into the `secim` objects that `simpleButton6_Click` reads.
            this.bs2.DataSource = serviceSecim;
            this.gridControl3.DataSource = serviceSecim;
            this.gridView9.Columns["Sec"].Width = 10;
            this.gridView9.Columns["Sec"].OptionsColumn.AllowSize = false;
            this.seciliServiceString = "";
            this.gridView9.Columns["id"].Visible = false;
            this.gridControl3.RefreshDataSource();
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // `EndEdit` commits a checkbox edit that is still pending, so the last tick the user
            // made is counted.
            this.bs2.EndEdit();
            this.selectedServices = new List<int>();
            List<secim> checkedServices = Enumerable.ToList(Enumerable.Where(serviceSecim, c => c.Sec));
            if (checkedServices.Count > 0)
                this.selectedServices = Enumerable.ToList(Enumerable.Select(checkedServices, c => c.id));
            this.popupContainerEdit2.Text = "";
            this.seciliServiceString = "";
            // The editor text gets the codes with a trailing comma, such as "A,B,".
            // `seciliServiceString` gets the ids and has its trailing comma trimmed, so ids 3 and
            // 7 give "3,7"; no ticks give "".
            foreach (secim service in checkedServices)
            {
                this.popupContainerEdit2.Text = this.popupContainerEdit2.Text + service.Kod + ",";
                this.seciliServiceString = this.seciliServiceString + service.id.ToString() + ",";
            }
            this.seciliServiceString = this.seciliServiceString.TrimEnd(new char[1]
            {
          ','
            });
            this.popupContainerEdit2.ClosePopup();
        }

        private void bandedGridView1_DoubleClick(object sender, EventArgs e)
        {
            using (InvoiceMatchEdit invoiceMatchEdit = new InvoiceMatchEdit())
            {
                // Opens the invoice-match dialog for the focused row's `RecId` in
                // transfer-operation mode. The `using` block disposes the dialog on close, and
                // also on the early return.
                OperationControl focusedRow = (OperationControl)this.bandedGridView1.GetFocusedRow();
                if (focusedRow == null)
                    return;
                invoiceMatchEdit.TransferOperation = true;
                invoiceMatchEdit.TourVehicleId = focusedRow.RecId;
                invoiceMatchEdit.TopMost = true;
                invoiceMatchEdit.BringToFront();
                invoiceMatchEdit.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only on an explicit dispose and only when it was created.
            // The base form's cleanup always runs afterwards.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
