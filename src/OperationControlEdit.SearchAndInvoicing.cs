/*
 * Loads operation jobs into a banded grid so they can be checked against invoices, and lets the
 * user close jobs with an invoice, lock or unlock them, edit vehicles and extra costs, and export
 * the grid. The load handler sets up the filter combos, the service pick list, the computed
 * columns and the saved layout, and the search button fills OperationControlList from the server.
 * That list is the shared state: operationBindingSource shows it, and the refresh, lock and
 * extra-cost handlers change its rows in place before the grid is refreshed and CaclTopTotals runs
 * again. Closing invoices goes from barButtonItem1 through the popup and simpleButton2 to
 * FaturaKapat or FuelInvoice.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting;
using Integrations = BelteTix.Integrations;
using System.Data;
using System.Threading;

namespace BelteTix
{
  public partial class OperationControlEdit : Form
  {
    private void OperationControlEdit_Load(object sender, EventArgs e)
    {
      FormExtensions.localize(this, false, this.Name);
      foreach (Control control in this.panelControl1.Controls)
        ExportExcelTool.ChangeControlDefaults(control);
      // Both ends of the date range start at today, so a first search covers only the current day.
      this.dateEdit1.DateTime = DateTime.Today;
      this.dateEdit2.DateTime = DateTime.Today;
      // Remaining local balance: job local amount plus local extra cost, minus invoiced plus
      // returned local amounts. For example 1000 + 200 - (800 + 0) gives 400.
      this.bandedGridColumn1.UnboundExpression = "([LocalAmount]+[ExtraCostLocal])-([InvoiceLocalAmount]+[InvoiceLocalReturnAmount])";
      this.bandedGridColumn2.UnboundExpression = "([Cost]+[ExtraCost])-([InvoiceAmount]+[InvoiceReturnAmount])";
      // Total cost column: base cost plus extra cost, with no invoice amounts taken off.
      this.bandedGridColumn4.UnboundExpression = "[Cost]+[ExtraCost]";
      // The server receives the SelectedIndex of each combo as a byte, so the order of items added
      // here sets the values sent. Reordering them changes what the search asks for.
      this.comboBoxEdit3.Properties.Items.Clear();
      this.comboBoxEdit3.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü", false)));
      this.comboBoxEdit3.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Transfer", false)));
      this.comboBoxEdit3.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tur", false)));
      this.comboBoxEdit3.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü", false);
      // In this combo the "Tümü" item is index 2, while in comboBoxEdit3 and comboBoxEdit2 it is
      // index 0.
      this.comboBoxEdit1.Properties.Items.Clear();
      this.comboBoxEdit1.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Faturası Gelen", false)));
      this.comboBoxEdit1.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Faturası Gelmeyen", false)));
      this.comboBoxEdit1.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü", false)));
      this.comboBoxEdit1.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü", false);
      this.comboBoxEdit2.Properties.Items.Clear();
      this.comboBoxEdit2.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü", false)));
      this.comboBoxEdit2.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Muhasebeleşen", false)));
      this.comboBoxEdit2.Properties.Items.Add(new ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Muhasebeleşmeyen", false)));
      this.comboBoxEdit2.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü", false);
      BelteTixMain.loadGrid(this.Name, this.gridControl1212);
      // Every service type becomes an unchecked pick item, sorted by code. The same list object is
      // bound to both bs2 and gridControl3, so a check made in either one changes the same items.
      this.serviceSecim = Enumerable.ToList<OperationControlEdit.secim>(Enumerable.OrderBy<OperationControlEdit.secim, string>(Enumerable.Select<ServiceType, OperationControlEdit.secim>(BelteTixMain.ServiceType, cl => new OperationControlEdit.secim()
      {
        Sec = false,
        id = cl.RecId,
        Kod = cl.Code,
        Ad = cl.Remark
      }), f => f.Kod));
      this.bs2.DataSource = this.serviceSecim;
      this.gridControl3.DataSource = this.serviceSecim;
      // The id column stays hidden but remains in the bound objects.
      this.gridView9.Columns["id"].Visible = false;
      this.oTool.UpdateGrid(this.bandedGridView1, "Operationcontrol", "");
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
      // A null or empty supplier value is set to "0" so that Convert.ToInt32 in the search call
      // gets a number.
      if ((this.gridLookUpEdit2.EditValue ?? "") == (object) "")
        this.gridLookUpEdit2.EditValue = "0";
      int trRegionId = 0;
      int regionId = 0;
      int workplaceId = 0;
      // The three ids convert in order and share one catch. If the first conversion throws, the
      // later ones never run and those ids stay 0. A null EditValue converts to 0 without
      // throwing.
      try
      {
        trRegionId = Convert.ToInt32(this.TrBolgelookUpEdit1.EditValue);
        regionId = Convert.ToInt32(this.BolgelookUpEdit1.EditValue);
        workplaceId = Convert.ToInt32(this.IsyerilookUpEdit3.EditValue);
      }
      catch
      {
      }
      this.Cursor = Cursors.WaitCursor;
      this.ts = new CancellationTokenSource();
      // The tenth argument is 0 here, while RefReshSelectedRow passes a single job's RecId in that
      // place.
      this.OperationControlList = BelteTixMain.rClient.GetOperationControl(Convert.ToDateTime(this.dateEdit1.DateTime), Convert.ToDateTime(this.dateEdit2.DateTime), Convert.ToInt32(this.gridLookUpEdit1.EditValue), (byte) Convert.ToInt32(this.comboBoxEdit3.SelectedIndex), Convert.ToInt32(this.lookUpEdit1.EditValue), Convert.ToString(this.textEdit1.EditValue), (byte) this.comboBoxEdit2.SelectedIndex, (byte) this.comboBoxEdit1.SelectedIndex, Convert.ToInt32(this.gridLookUpEdit2.EditValue), 0, workplaceId, regionId, trRegionId, this.selectedServices);
      this.textEdit4.Visible = false;
      // With checkEdit1 on, jobs whose adult, child and baby counts add up to zero are dropped,
      // with null counted as 0. For example null + 2 + null = 2 keeps the row. With it off,
      // textEdit4 only signals that zero-passenger rows are in the result.
      if (this.checkEdit1.Checked)
      {
        this.OperationControlList = Enumerable.ToList<OperationControl>(Enumerable.Where<OperationControl>(this.OperationControlList, c => c.Adult.GetValueOrDefault() + c.Child.GetValueOrDefault() + c.Baby.GetValueOrDefault() > 0));
        this.operationBindingSource.DataSource = this.OperationControlList;
      }
      else
      {
        if (Enumerable.Count<OperationControl>(Enumerable.Where<OperationControl>(this.OperationControlList, c => c.Adult.GetValueOrDefault() + c.Child.GetValueOrDefault() + c.Baby.GetValueOrDefault() == 0)) > 0)
          this.textEdit4.Visible = true;
        this.operationBindingSource.DataSource = this.OperationControlList;
      }
      // Totals are recalculated from the newly bound list each time a search finishes.
      this.CaclTopTotals();
      this.Cursor = Cursors.Default;
    }

    private void bandedGridView1_MouseDown(object sender, MouseEventArgs e)
    {
      BandedGridView bandedGridView = sender as BandedGridView;
      if ((OperationControl) bandedGridView.GetFocusedRow() == null)
        return;
      if (bandedGridView == null)
        return;
      GridHitInfo gridHitInfo = bandedGridView.CalcHitInfo(new Point(e.X, e.Y));
      // Only a right click inside a data row opens the context menu.
      if ((e.Button & MouseButtons.Right) != MouseButtons.None && gridHitInfo.InRow)
      {
        int focusedRowHandle = this.bandedGridView1.FocusedRowHandle;
        int[] selectedRows = this.bandedGridView1.GetSelectedRows();
        // With exactly one row selected, the selection moves to the focused row, so the menu
        // always acts on one consistent row.
        if (Enumerable.Count<int>(selectedRows) == 1)
        {
          this.bandedGridView1.UnselectRow(selectedRows[0]);
          this.bandedGridView1.SelectRow(focusedRowHandle);
          selectedRows = this.bandedGridView1.GetSelectedRows();
          gridHitInfo.RowHandle = focusedRowHandle;
        }
        // With nothing selected, the focused row is selected. Both branches also make the focus
        // target the focused row. With several rows selected, the selection is kept and focus
        // moves to the clicked row.
        if (Enumerable.Count<int>(selectedRows) == 0)
        {
          this.bandedGridView1.SelectRow(focusedRowHandle);
          selectedRows = this.bandedGridView1.GetSelectedRows();
          gridHitInfo.RowHandle = focusedRowHandle;
        }
        bandedGridView.FocusedRowHandle = gridHitInfo.RowHandle;
        this.popupMenu1.ShowPopup(Control.MousePosition);
      }
    }

    /// <summary>
    /// Each selected job is fetched again by RecId with the current filters, and the row is
    /// replaced in OperationControlList in place. A job the server no longer returns for that id
    /// is skipped.
    /// </summary>
    public void RefReshSelectedRow()
    {
      int[] selectedRows = this.bandedGridView1.GetSelectedRows();
      for (int index = 0; index < Enumerable.Count<int>(selectedRows); ++index)
      {
        OperationControl operationControl = (OperationControl) this.bandedGridView1.GetRow(selectedRows[index]);
        // The same filters are sent again, but with the job's RecId and with workplace, region and
        // transfer region set to 0. The first returned row is taken.
        OperationControl row = Enumerable.FirstOrDefault<OperationControl>(BelteTixMain.rClient.GetOperationControl(Convert.ToDateTime(this.dateEdit1.DateTime), Convert.ToDateTime(this.dateEdit2.DateTime), Convert.ToInt32(this.gridLookUpEdit1.EditValue), (byte) Convert.ToInt32(this.comboBoxEdit3.SelectedIndex), Convert.ToInt32(this.lookUpEdit1.EditValue), Convert.ToString(this.textEdit1.EditValue), (byte) this.comboBoxEdit2.SelectedIndex, (byte) this.comboBoxEdit1.SelectedIndex, Convert.ToInt32(this.gridLookUpEdit2.EditValue), operationControl.RecId, 0, 0, 0, this.selectedServices));
        if (row != null)
        {
          List<OperationControl> operationControlList = this.OperationControlList;
          operationControlList[operationControlList.FindIndex(c => c.RecId == row.RecId)] = row;
        }
      }
      // The binding source is set again after the refresh so the grid picks up the replaced row
      // objects, and the totals are then recalculated from them.
      this.gridControl1212.RefreshDataSource();
      this.operationBindingSource.DataSource = this.OperationControlList;
      this.CaclTopTotals();
    }

    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
    {
      int[] selectedRows = this.bandedGridView1.GetSelectedRows();
      // A single selected row opens the invoice match dialog straight away for the focused row.
      // Any other count opens the invoice entry popup, and confirming it closes all selected rows
      // together.
      if (Enumerable.Count<int>(selectedRows) == 1)
      {
        using (InvoiceMatchEdit invoiceMatchEdit = new InvoiceMatchEdit())
        {
          OperationControl focusedRow = (OperationControl) this.bandedGridView1.GetFocusedRow();
          invoiceMatchEdit.TransferOperation = true;
          // The job's RecId is passed as the tour vehicle id. The vehicle edit handler below uses
          // the same RecId the same way.
          invoiceMatchEdit.TourVehicleId = focusedRow.RecId;
          invoiceMatchEdit.TopMost = true;
          invoiceMatchEdit.BringToFront();
          invoiceMatchEdit.ShowDialog();
        }
      }
      else
      {
        this.popupControlContainer1.Show();
        this.checkEditVehicle.Visible = true;
        this.checkEditExtra.Visible = true;
        this.calcAmount.Visible = false;
        this.textEdit3.Visible = true;
        this.labelControl11.Text = "Açıklama:";
        // The popup is reset every time it opens. The date is cleared so that simpleButton2 can
        // tell whether the user entered one. The amount editor is hidden and set to 0.
        this.dateEdit3.EditValue = null;
        this.textEdit2.Text = "";
        this.calcAmount.EditValue = 0;
      }
    }

    private void FaturaKapat(int kapamatipi)
    {
      int[] selectedRows = this.bandedGridView1.GetSelectedRows();
      List<OperationControl> unlockedRows = new List<OperationControl>();
      // Rows are collected in selection order, and collection stops at the first locked row. Rows
      // selected after a locked one are not passed to the dialog.
      foreach (int rowHandle in selectedRows)
      {
        OperationControl row = (OperationControl) this.bandedGridView1.GetRow(rowHandle);
        if (row != null)
        {
          if (row.TvLock)
            break;
          unlockedRows.Add(row);
        }
      }
      // The early return looks at the collected list, so the dialog does not open when no
      // unlocked row was collected.
      if (unlockedRows.Count <= 0)
        return;
      using (InvoiceMatchEdit invoiceMatchEdit = new InvoiceMatchEdit())
      {
        invoiceMatchEdit.TransferChecked = true;
        invoiceMatchEdit.tab = 0;
        invoiceMatchEdit.BuySale = (byte) 1;
        // The dialog receives the row objects themselves, together with the invoice date, number
        // and remark typed into the popup and the two checkboxes that choose which amounts to
        // include.
        invoiceMatchEdit.OperationControlList.AddRange(unlockedRows);
        invoiceMatchEdit.Owner = this;
        invoiceMatchEdit.TransferOperation = true;
        invoiceMatchEdit.FatDate = this.dateEdit3.DateTime;
        invoiceMatchEdit.Fatno = this.textEdit2.Text;
        invoiceMatchEdit.FatRemark = this.textEdit3.Text;
        invoiceMatchEdit.vehicleamount = Convert.ToBoolean(this.checkEditVehicle.Checked);
        invoiceMatchEdit.extraamount = Convert.ToBoolean(this.checkEditExtra.Checked);
        invoiceMatchEdit.ShowDialog();
      }
    }

    private void gridControl121_Click(object sender, EventArgs e)
    {
    }

    private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
    {
      int[] selectedRows = this.bandedGridView1.GetSelectedRows();
      List<int> Locked = new List<int>();
      List<int> UnLocked = new List<int>();
      // Each selected row's lock is inverted. Rows that are locked now go into UnLocked and
      // unlocked rows go into Locked, so each group is sent with the opposite flag.
      for (int index = 0; index < Enumerable.Count<int>(selectedRows); ++index)
      {
        OperationControl operationControl = (OperationControl) this.bandedGridView1.GetRow(selectedRows[index]);
        if (operationControl.TvLock)
          UnLocked.Add(operationControl.RecId);
        else
          Locked.Add(operationControl.RecId);
      }
      if (Locked.Count > 0)
      {
        // Local rows are updated only when the server reports success. On failure the message is
        // shown and the grid keeps the old lock state for that group. The two groups succeed or
        // fail independently.
        returnMessage returnMessage = BelteTixMain.rClient.LockOperation(Locked, true, false);
        if (returnMessage.ErrorType != enumErrorType.Successfull)
          MessageBox.Show(returnMessage.Message);
        else
          Enumerable.ToList<OperationControl>(Enumerable.Where<OperationControl>(this.OperationControlList, f => Locked.Contains(f.RecId))).ForEach(c => c.TvLock = true);
      }
      if (UnLocked.Count > 0)
      {
        returnMessage returnMessage = BelteTixMain.rClient.LockOperation(UnLocked, false, false);
        if (returnMessage.ErrorType != enumErrorType.Successfull)
          MessageBox.Show(returnMessage.Message);
        else
          Enumerable.ToList<OperationControl>(Enumerable.Where<OperationControl>(this.OperationControlList, f => UnLocked.Contains(f.RecId))).ForEach(c => c.TvLock = false);
      }
      this.operationBindingSource.DataSource = this.OperationControlList;
      this.gridControl1212.RefreshDataSource();
    }

    private void simpleButton3_Click(object sender, EventArgs e)
    {
      // Cancelling clears the fuel flag, so the next confirm of the popup closes ordinary
      // invoices.
      this.fuelInvoice = false;
      this.popupControlContainer1.Hide();
    }

    private void simpleButton2_Click(object sender, EventArgs e)
    {
      // A cleared date editor yields DateTime.MinValue, so this is the check for a missing invoice
      // date. The invoice number must not be empty either.
      if (Convert.ToDateTime(this.dateEdit3.DateTime) == new DateTime(1, 1, 1))
      {
        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tarih Giriniz", false));
      }
      else if (string.IsNullOrEmpty(this.textEdit2.Text))
      {
        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fatura No Giriniz", false));
      }
      else
      {
        this.popupControlContainer1.Hide();
        // The flag is cleared before FuelInvoice runs, so a later confirm does not repeat the fuel
        // path.
        if (this.fuelInvoice)
        {
          this.fuelInvoice = false;
          this.FuelInvoice();
        }
        else
          this.FaturaKapat(0);
      }
    }

    private void OperationControlEdit_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Saves the layout of the same grid that loadGrid restored on load, under the form name.
      BelteTixMain.saveGrid(this.Name, this.gridControl1212);
    }

    private void OperationControlEdit_KeyDown(object sender, KeyEventArgs e)
    {
      // Escape closes the form. F5 repeats the search through the search button's click handler,
      // so it uses the current filters.
      if (e.KeyCode == Keys.Escape)
        this.Close();
      if (e.KeyCode != Keys.F5)
        return;
      this.simpleButton1.PerformClick();
    }

    private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The three export buttons differ only in the format string passed along with this grid.
      FormExtensions.Export2AnyDocument(this, "xls", this.gridControl1212);
    }

    private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
    {
      FormExtensions.Export2AnyDocument(this, "doc", this.gridControl1212);
    }

    private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
    {
      FormExtensions.Export2AnyDocument(this, "pdf", this.gridControl1212);
    }

    private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
    {
      short? useGroupRight = BelteTixMain.bizimUser.UseGroupRight;
      // A null or zero UseGroupRight means the user's own rights are checked. Any other value
      // means the rights of the user's group are checked. Either way an entry must have FormName
      // "VehicleManagementList" after trimming, ActionId 1 and Authorized 1.
      bool usesOwnRights = !useGroupRight.HasValue || useGroupRight.GetValueOrDefault() == (short) 0;
      if (usesOwnRights)
      {
        List<UserRight> userRights = Enumerable.ToList<UserRight>(Enumerable.Where<UserRight>(BelteTixMain.bizimUser.UserRights, cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1));
        if (Enumerable.Count<UserRight>(userRights) == 0)
        {
          XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
        }
        else
        {
          // Nothing opens when the focused row has no RecId or a RecId of 0. Otherwise the vehicle
          // is loaded fresh from the server by that id before the edit form opens.
          if (this.bandedGridView1.GetFocusedRowCellValue("RecId") == null || Convert.ToInt32(this.bandedGridView1.GetFocusedRowCellValue("RecId")) == 0)
            return;
          TourVehicle tourVehicle = BelteTixMain.rClient.GetTourVehicle(Convert.ToInt32(this.bandedGridView1.GetFocusedRowCellValue("RecId")));
          using (VehicleManagementEdit vehicleManagementEdit = new VehicleManagementEdit()
          {
            myVehicle = tourVehicle
          })
            vehicleManagementEdit.ShowDialog();
        }
      }
      else
      {
        if (Enumerable.Count<UserGroupRight>(Enumerable.Where<UserGroupRight>(BelteTixMain.bizimUser.UserGroup1.UserGroupRights, cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1)) == 0)
        {
          XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok...", false));
        }
        else
        {
          if (this.bandedGridView1.GetFocusedRowCellValue("RecId") == null || Convert.ToInt32(this.bandedGridView1.GetFocusedRowCellValue("RecId")) == 0)
            return;
          TourVehicle tourVehicle = BelteTixMain.rClient.GetTourVehicle(Convert.ToInt32(this.bandedGridView1.GetFocusedRowCellValue("RecId")));
          using (VehicleManagementEdit vehicleManagementEdit = new VehicleManagementEdit()
          {
            myVehicle = tourVehicle
          })
            vehicleManagementEdit.ShowDialog();
        }
      }
    }

    private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (this.bandedGridView1.SelectedRowsCount <= 0)
        return;
      List<int> recIds = new List<int>();
      // The ids of all selected rows are collected so that one extra-cost dialog applies to every
      // selected job.
      foreach (int rowHandle in this.bandedGridView1.GetSelectedRows())
        recIds.Add(Convert.ToInt32(this.bandedGridView1.GetRowCellValue(rowHandle, this.colRecId)));
      using (TourVehicleExtraCost tourVehicleExtraCost = new TourVehicleExtraCost()
      {
        tourVehicleIDs = recIds
      })
        tourVehicleExtraCost.ShowDialog();
    }

    private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (Convert.IsDBNull(this.bandedGridView1.GetFocusedRowCellValue(this.colRecId)))
        return;
      TourVehicleExtraCostEdit tourVehicleExtraCostEdit = new TourVehicleExtraCostEdit();
      tourVehicleExtraCostEdit.recId = Convert.ToInt32(this.bandedGridView1.GetFocusedRowCellValue(this.colRecId));
      // The handler is attached before ShowDialog, so when the modal editor closes the focused
      // row's extra cost is reloaded.
      tourVehicleExtraCostEdit.FormClosed += new FormClosedEventHandler(this.VEdit_FormClosed);
      tourVehicleExtraCostEdit.ShowDialog();
      tourVehicleExtraCostEdit.Dispose();
    }

    private void VEdit_FormClosed(object sender, FormClosedEventArgs e)
    {
      OperationControl focusedRow = (OperationControl) this.bandedGridView1.GetFocusedRow();
      List<TourVehicleCost> vehicleExtraCost = BelteTixMain.rClient.GetTourVehicleExtraCost(focusedRow.RecId);
      // The stored costs are summed with null costs skipped. For example 50, null and 25 give 75.
      // A missing total is treated as 0.
      focusedRow.ExtraCost = Enumerable.Sum<TourVehicleCost>(vehicleExtraCost, (Func<TourVehicleCost, double?>) (p => p.Cost)).GetValueOrDefault();
      // The local extra cost is reset first and only asked from the server when there is a
      // positive extra cost. A total of 0 leaves it at 0.
      focusedRow.ExtraCostLocal = 0.0;
      if (focusedRow.ExtraCost <= 0.0)
        return;
      focusedRow.ExtraCostLocal = BelteTixMain.rClient.GetExtraCostLocal(focusedRow);
    }

    private void TrBolgelookUpEdit1_EditValueChanged(object sender, EventArgs e)
    {
    }

    private void labelControl12_Click(object sender, EventArgs e)
    {
    }

    private void IsyerilookUpEdit3_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // The right-hand button clears the filter. The search then converts the null value to 0 for
      // that id.
      if (e.Button.Kind != ButtonPredefines.Right)
        return;
      this.IsyerilookUpEdit3.EditValue = null;
    }

    private void BolgelookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      if (e.Button.Kind != ButtonPredefines.Right)
        return;
      this.BolgelookUpEdit1.EditValue = null;
    }

    private void TrBolgelookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      if (e.Button.Kind != ButtonPredefines.Right)
        return;
      this.TrBolgelookUpEdit1.EditValue = null;
    }

    private void barButtonOperatorExcel_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The operator export runs only with at least one selected row and with Excel installed.
      // Otherwise a warning is shown.
      if (this.bandedGridView1.SelectedRowsCount == 0)
        return;
      if (!ExportExcelTool.IsExcelInstall())
        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      else
        this.OperatorExcel(0);
    }
  }
}
