using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the first row in ShopCalcControlList whose TicketId matches and whose Adult has
        /// a value, or null when no row qualifies.
        /// </summary>
        private ShopCalcControl findvalues(int? ticketId)
        {
            return ShopCalcControlList.FirstOrDefault(c => c.TicketId == ticketId && c.Adult.HasValue);
        }
        /// <summary>
        /// Returns the first row whose TicketShopCustomerId equals the argument, or null; with
        /// several matches, the earliest in list order wins.
        /// </summary>
        private ShopCalcControl findvaluesShop(int? TicketShopCustomerId)
        {
            return ShopCalcControlList.FirstOrDefault(c => c.TicketShopCustomerId == TicketShopCustomerId);
        }
        /// <summary>
        /// Performs the same first-match lookup on TicketShopCustomerId as findvaluesShop,
        /// returning null when nothing matches.
        /// </summary>
        private ShopCalcControl findvaluesInshop(int? TicketShopCustomerId)
        {
            return ShopCalcControlList.FirstOrDefault(c => c.TicketShopCustomerId == TicketShopCustomerId);
        }
        public void gettotal()
        {
        }
        /// <summary>
        /// Saves the grid's current layout as a pivot report after the user confirms. A non-zero id
        /// in barEditItem2 updates that stored report, and zero creates a new one from the code and
        /// remark boxes. The report list for this category is reloaded only after the server
        /// reports success.
        /// </summary>
        public void UpdateGridLoyat()
        {
            if (MessageBox.Show("Kaydı onaylıyormusunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // While the popup is open, a code is required; with an empty code the method
                // returns without saving anything.
                if (popupControlContainer1.Visible && string.IsNullOrEmpty(codeTextEdit.Text))
                {
                    return;
                }
                // An empty string is turned into 0 here because Convert.ToInt32 throws on "",
                // while a null edit value already converts to 0; either way the new-report branch
                // is taken.
                if ((barEditItem2.EditValue as string) == "")
                {
                    barEditItem2.EditValue = 0;
                }
                if (Convert.ToInt32(barEditItem2.EditValue) != 0)
                {
                    Cursor = Cursors.WaitCursor;
                    // The existing report is fetched and only its state, category, user code and
                    // layout XML are replaced, so its stored code and remark stay as they were.
                    BelteTix.Data.PivotReport report = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem2.EditValue));
                    report.State = BelteTix.Data.State.Update;
                    report.Category = category;
                    report.UserCode = BelteTixMain.bizimUser.UserCode;
                    // The layout is written to a file named from the form name, grid name and user
                    // code, then read back whole, because SaveLayoutToXml writes to a path and the
                    // report stores the XML text.
                    gridControl1.MainView.SaveLayoutToXml(Name + gridControl1.Name + BelteTixMain.bizimUser.UserCode + "Temp1.xml");
                    System.IO.StreamReader oSR = new System.IO.StreamReader(Name + gridControl1.Name + BelteTixMain.bizimUser.UserCode + "Temp1.xml");
                    String sData = oSR.ReadToEnd();
                    oSR.Close();
                    report.XmlData = sData;
                    // The same UpdatePivotReport call handles both paths; the State set above
                    // (Update or New) tells the server which one it is.
                    returnMessage result = BelteTixMain.rClient.UpdatePivotReport(report);
                    Cursor = Cursors.Default;
                    // On failure, the server message is shown and the method returns, leaving the
                    // popup open and the text boxes filled so the user can try again.
                    if (result.ErrorType != ErrorTypes.None)
                    {
                        MessageBox.Show(result.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    popupControlContainer1.Visible = false;
                }
                else
                {
                    var report = new BelteTix.Data.PivotReport();
                    report.Code = codeTextEdit.Text;
                    report.Remark = remarkTextEdit.Text;
                    report.State = BelteTix.Data.State.New;
                    report.Category = category;
                    report.UserCode = BelteTixMain.bizimUser.UserCode;
                    gridControl1.MainView.SaveLayoutToXml(Name + gridControl1.Name + BelteTixMain.bizimUser.UserCode + "Temp1.xml");
                    System.IO.StreamReader oSR = new System.IO.StreamReader(Name + gridControl1.Name + BelteTixMain.bizimUser.UserCode + "Temp1.xml");
                    String sData = oSR.ReadToEnd();
                    oSR.Close();
                    report.XmlData = sData;
                    returnMessage result = BelteTixMain.rClient.UpdatePivotReport(report);
                    Cursor = Cursors.Default;
                    if (result.ErrorType != ErrorTypes.None)
                    {
                        MessageBox.Show(result.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    popupControlContainer1.Visible = false;
                }

                // Only reached after a successful save; the list is re-read and filtered to this
                // form's category, then the inputs are cleared for the next report.
                pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
                codeTextEdit.Text = string.Empty;
                remarkTextEdit.Text = string.Empty;
            }


        }

        /// <summary>
        /// Compares each list-source row with the row just before it, so rows from the same ticket
        /// or shop customer show shared values only once; row 0 is never compared. Indexes
        /// ShopCalcControlList by list-source index, so the list must be the grid's data source in
        /// the same order. Example: rows 4 and 5 both have TicketShopCustomerId 17 and row 5 has
        /// ProductId 3, so row 5 shows only its product columns and its Amount and TscAmount are
        /// cleared.
        /// </summary>
        private void bandedGridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {

            if (e.ListSourceRowIndex > 0)
            {
                // Convert.ToInt32 turns a null cell into 0, so 0 stands for "no value" in the
                // checks below.
                int currentTicketShopCustomerId = Convert.ToInt32(bandedGridView1.GetListSourceRowCellValue(e.ListSourceRowIndex, colTicketShopCustomerId));
                int oldTicketShopCustomerId = Convert.ToInt32(bandedGridView1.GetListSourceRowCellValue(e.ListSourceRowIndex - 1, colTicketShopCustomerId));

                int? oProductId = Convert.ToInt32(bandedGridView1.GetListSourceRowCellValue(e.ListSourceRowIndex, colProductId));

                int oTicketId = Convert.ToInt32(bandedGridView1.GetListSourceRowCellValue(e.ListSourceRowIndex, colTicketId));
                int oOldTicketId = Convert.ToInt32(bandedGridView1.GetListSourceRowCellValue(e.ListSourceRowIndex - 1, colTicketId));

                if (oTicketId != 0)
                {
                    // A repeat of the same ticket and the same shop customer loses its NetPrice in
                    // the data object itself, not just in the display.
                    if (oTicketId == oOldTicketId && currentTicketShopCustomerId == oldTicketShopCustomerId)
                    {
                        ShopCalcControlList[e.ListSourceRowIndex].NetPrice = null;
                    }
                }

                if (currentTicketShopCustomerId != 0)
                {
                    if (currentTicketShopCustomerId == oldTicketShopCustomerId && oProductId != null && oProductId != 0)
                    {
                        // Product-line columns (any field starting with ProductId, plus the
                        // amount, currency, date, sell type and bonus fields) stay visible on
                        // repeated rows; every other column is blanked.
                        if (!e.Column.FieldName.StartsWith("ProductId") && e.Column.FieldName != "ProductAmount" && e.Column.FieldName != "CsCurrencyId" && e.Column.FieldName != "DeliveryDate" && e.Column.FieldName != "CollectDate" && e.Column.FieldName != "SellType" && e.Column.FieldName != "CancelDate" && e.Column.FieldName != "BonusAmount")
                        {

                            e.DisplayText = "";

                            // Setting these to null in the model means
                            // bandedGridView1_CustomSummaryCalculate skips them, because it
                            // ignores null field values, so a customer's amount is counted once.
                            ShopCalcControlList[e.ListSourceRowIndex].TscAmount = null;
                            ShopCalcControlList[e.ListSourceRowIndex].Amount = null;
                        }




                    }
                }
            }
        }

        /// <summary>
        /// Sums a column over the selected rows when more than one row is selected, and over all
        /// rows otherwise. Start resets the total, Calculate adds each value, and Finalize marks
        /// the total ready. Example: with two rows selected holding 10.5 and 4.5, the footer shows
        /// 15, while a single selection sums the whole column.
        /// </summary>
        private void bandedGridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            bool hasSelectedList = false;

            if (view.SelectedRowsCount > 1)
            {
                hasSelectedList = true;
            }

            switch (e.SummaryProcess)
            {
                case CustomSummaryProcess.Start:
                    e.TotalValue = 0;
                    break;
                case CustomSummaryProcess.Calculate:
                    if (!hasSelectedList || view.IsRowSelected(e.RowHandle))
                    {
                        if (e.FieldValue != null)
                        {
                            // Only decimal, double and int values are added, each converted to the
                            // matching type; a value of any other type leaves the total unchanged.
                            if (e.FieldValue.GetType() == typeof(decimal))
                            {
                                e.TotalValue = Convert.ToDecimal(e.TotalValue) + (decimal)e.FieldValue;
                            }
                            if (e.FieldValue.GetType() == typeof(double))
                            {
                                e.TotalValue = Convert.ToDouble(e.TotalValue) + (double)e.FieldValue;
                            }
                            if (e.FieldValue.GetType() == typeof(int))
                            {
                                e.TotalValue = Convert.ToInt32(e.TotalValue) + (int)e.FieldValue;
                            }
                        }
                    }
                    break;
                case CustomSummaryProcess.Finalize:
                    e.TotalValueReady = true;
                    break;
            }
        }

        /// <summary>
        /// Blocks editing on rows with an empty shop id display text. On rows whose Control is 0,
        /// only the Control and Code1 to Code3 columns can be edited. A null Control does not equal
        /// 0, so such rows stay fully editable.
        /// </summary>
        private void bandedGridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ShopCalcControl oGl = (ShopCalcControl)bandedGridView1.GetRow(bandedGridView1.FocusedRowHandle);
            string shopids = bandedGridView1.GetRowCellDisplayText(bandedGridView1.FocusedRowHandle, colShopId);
            if (shopids == "")
            {
                e.Cancel = true;
                return;
            }
            else
            {
                e.Cancel = false;
            }


            if (oGl.Control == 0)
            {
                if (bandedGridView1.FocusedColumn != colControl)
                {
                    if (bandedGridView1.FocusedColumn != colCode1)
                    {
                        if (bandedGridView1.FocusedColumn != colCode2)
                        {
                            if (bandedGridView1.FocusedColumn != colCode3)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
        }

        private void bandedGridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Recomputes the footer totals, because the custom summary depends on which rows are
            // selected.
            bandedGridView1.UpdateTotalSummary();
        }

        /// <summary>
        /// On a right-click inside a row, it adjusts the selection, shows or hides barButtonItem1,
        /// focuses the clicked row and opens popupMenu1 at the cursor.
        /// </summary>
        private void bandedGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            var view = sender as GridView;
            if (view == null) return;

            var info = view.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                int selectedRow = info.RowHandle;

                int[] selectedHandles = bandedGridView1.GetSelectedRows();

                // Right-clicking with a single row selected moves that selection to the clicked
                // row, so the context menu acts on the row the user is on.
                if (selectedHandles.Count() == 1)
                {
                    bandedGridView1.UnselectRow(selectedHandles[0]);
                    bandedGridView1.SelectRow(selectedRow);
                    selectedHandles = bandedGridView1.GetSelectedRows();
                    info.RowHandle = selectedRow;
                }

                // With several rows selected, the selection is kept and barButtonItem1 is hidden,
                // so that item only ever acts on one row; no selection or one selection shows it.
                if (selectedHandles.Count() > 1)
                {
                    barButtonItem1.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    barButtonItem1.Visibility = BarItemVisibility.Always;
                }

                // Focus moves to the clicked row because barButtonItem1_ItemClick reads the
                // focused row.
                view.FocusedRowHandle = info.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Reacts to a single cell edit by the edited column: InShop changes go to IntoShop when
        /// GirdiYetkisi is true, code columns and passenger counts are sent to the server, and
        /// Amount changes are confirmed and saved. Afterwards getold runs and CheckSelects is
        /// called based on the row's Control value.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            var oGl = (ShopCalcControl)bandedGridView1.GetRow(e.RowHandle);

            if (e.Column == colInShop)
            {
                if (GirdiYetkisi == true)
                {
                    if (oGl.InShop == 1)
                    {
                        IntoShop(1);
                    }
                    else
                    {
                        IntoShop(0);
                    }
                }
            }

            if (e.Column == colCode1)
            {
                // TicketId.Value and e.Value.ToString() throw when either is null, so the row must
                // have a ticket and the new value must be non-null.
                BelteTixMain.rClient.UpdateShopCodes(oGl.TicketId.Value, "Code1", e.Value.ToString());
                // The new code is copied to every local row of the same ticket, because one ticket
                // can span several rows; the refresh then redraws them.
                ShopCalcControlList.Where(p => p.TicketId == oGl.TicketId.Value).ToList().ForEach(s => s.Code1 = e.Value.ToString());
                gridControl1.RefreshDataSource();
            }

            if (e.Column == colCode2)
            {
                BelteTixMain.rClient.UpdateShopCodes(oGl.TicketId.Value, "Code2", e.Value.ToString());
                ShopCalcControlList.Where(p => p.TicketId == oGl.TicketId.Value).ToList().ForEach(s => s.Code2 = e.Value.ToString());
                gridControl1.RefreshDataSource();

            }

            if (e.Column == colCode3)
            {
                BelteTixMain.rClient.UpdateShopCodes(oGl.TicketId.Value, "Code3", e.Value.ToString());
                ShopCalcControlList.Where(p => p.TicketId == oGl.TicketId.Value).ToList().ForEach(s => s.Code3 = e.Value.ToString());
                gridControl1.RefreshDataSource();
            }
            if (e.Column == colShopAdult)
            {
                BelteTixMain.rClient.UpdateShopPax(oGl.TicketShopCustomerId, oGl.ShopAdult, "Adult");

            }

            if (e.Column == colShopTeen)
            {
                // A null teen count is sent as 0, while the other passenger columns pass the row
                // value as it is.
                BelteTixMain.rClient.UpdateShopPax(oGl.TicketShopCustomerId, oGl.ShopTeen.GetValueOrDefault(), "Teen");

            }

            if (e.Column == colShopChild)
            {
                BelteTixMain.rClient.UpdateShopPax(oGl.TicketShopCustomerId, oGl.ShopChild, "Child");

            }

            if (e.Column == colShopInfant)
            {
                BelteTixMain.rClient.UpdateShopPax(oGl.TicketShopCustomerId, oGl.ShopInfant, "Baby");
            }

            // The amount save path runs only for rows with a shop id and a non-zero
            // TicketShopCustomerId that have an entry in oOldTicketShopCustomer, and whose amount
            // differs from that entry.
            string shopids = bandedGridView1.GetRowCellDisplayText(e.RowHandle, colShopId);
            if (shopids != "")
            {
                if (oGl != null)
                {
                    if (oGl.TicketShopCustomerId != 0)
                    {
                        ShopCalcControl oOld = oOldTicketShopCustomer.Where(p => p.TicketShopCustomerId == Convert.ToInt32(oGl.TicketShopCustomerId)).FirstOrDefault();
                        if (oOld != null)
                        {
                            if (oGl.Amount != Convert.ToDouble(oOld.Amount))
                            {
                                if (e.Column == colAmount)
                                {
                                    // The current server record is loaded first so that a No
                                    // answer can restore its amount and currency, and a Yes answer
                                    // can update that record.
                                    TicketShopCustomer oTsc = BelteTixMain.rClient.GetTicketShopCustomer(oGl.TicketCustomerId, oGl.RecId.Value);
                                    if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // A record with no currency (null or 0) gets the row's
                                        // TCurrency, both on the server object and on the grid
                                        // row.
                                        if (oTsc.CurrencyId == null || oTsc.CurrencyId == 0)
                                        {
                                            oTsc.CurrencyId = oGl.TCurrency;
                                            oGl.TscCurrencyId = oGl.TCurrency;
                                        }
                                        oTsc.State = BelteTix.Data.State.Update;
                                        oTsc.Amount = Convert.ToDouble(oGl.Amount);
                                        // The save is sent asynchronously with
                                        // rClient_UpdateTicketShopCustomerCompleted as the
                                        // callback, and the wait form is shown only if it is not
                                        // already visible.
                                        BelteTixMain.rClient.UpdateTicketShopCustomerAsync(oTsc, new Action<returnMessage>(rClient_UpdateTicketShopCustomerCompleted));

                                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.ShowWaitForm();
                                        }

                                        // The stored entry for this customer takes the new amount
                                        // and currency, so later edits are compared against the
                                        // saved value.
                                        foreach (ShopCalcControl pp in oOldTicketShopCustomer)
                                        {
                                            ShopCalcControl oGrid = oOldTicketShopCustomer.Where(p => p.TicketShopCustomerId == oGl.TicketShopCustomerId).FirstOrDefault();
                                            if (oGrid != null)
                                            {
                                                oGrid.Amount = oGl.Amount;
                                                oGrid.TscCurrencyId = oTsc.CurrencyId;

                                            }
                                        }
                                        bandedGridView1.UpdateCurrentRow();
                                    }
                                    else
                                    {
                                        // On No, the edited cell goes back to the server's amount
                                        // and currency.
                                        oGl.Amount = Convert.ToDouble(oTsc.Amount);
                                        oGl.TscCurrencyId = oTsc.CurrencyId;
                                        bandedGridView1.UpdateCurrentRow();
                                    }
                                }
                            }
                        }
                    }

                }

            }


            getold();



            // After the edit, a row with Control 1 and a shop customer calls CheckSelects(1), and
            // an exception there resets Control to 0. A row without a shop customer always ends
            // with Control 0, and a null Control skips both branches.
            if (oGl.Control == 1)
            {
                if (oGl.TicketShopCustomerId != 0)
                {
                    oGl.Control = 1;
                    try
                    {
                        CheckSelects(1);
                    }
                    catch
                    {
                        oGl.Control = 0;
                    }
                }
                else
                {
                    oGl.Control = 0;
                }
            }
            else if (oGl.Control == 0)
            {
                if (oGl.TicketShopCustomerId != 0)
                {
                    oGl.Control = 0;
                    try
                    {
                        CheckSelects(0);
                    }
                    catch
                    {
                        oGl.Control = 0;
                    }
                }
                else
                {
                    oGl.Control = 0;
                }
            }
        }
        private void bandedGridView1_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
        }

        /// <summary>
        /// Opens AddProduct for the focused row, passing the tour date and shop, but only when the
        /// row's Control is 1; a null Control counts as 0, so no dialog opens. RecId.Value throws
        /// if the row has no RecId.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShopCalcControl oGl = (ShopCalcControl)bandedGridView1.GetRow(bandedGridView1.FocusedRowHandle);
            if (oGl == null) return;

            ShopCustomer oCustomer = new ShopCustomer();
            oCustomer.TicketShopCustomerId = oGl.TicketShopCustomerId;
            oCustomer.RecId = oGl.RecId.Value;
            oCustomer.Control = oGl.Control.GetValueOrDefault();
            oCustomer.TicketCustomerId = oGl.TicketCustomerId;
            if (oCustomer.Control == 1)
            {
                AddProduct add = new AddProduct();
                add.oDate = oGl.TourDate1;
                add.ShopId = oGl.ShopId;
                add.Show(oCustomer);
            }

        }
    }
}
