/*
 * Handles passenger-grid events on the transfer operation form. Edits to a passenger's transfer
 * remark or phone number in gridView3 are sent through the shared rClient service, and the
 * transfer focused in gridView2 decides whether the change applies per reservation detail or per
 * reservation. After a successful call, gridControlMusteri9 is refreshed. Right-click handlers
 * adjust the selection before showing a popup menu, and selection changes recount adults, children
 * and infants into simpleButton10's caption. Small helpers convert prices between currencies with
 * the kurlar rates, clear editors on their delete button and toggle the voucher grid and panel.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using BelteTix.Integrations;
using DevExpress.XtraEditors.Controls;
using GridViewColumn = DevExpress.XtraGrid.Columns;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// Acts only on the remark and phone-number columns. Both read the transfer focused in
        /// gridView2 and the edited passenger row. A non-zero ErrorType from the service shows its
        /// message and returns before any local data or grid is touched.
        /// </summary>
        private void gridView3_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == colTransferRemark1)
            {
                var details = (TransferInfo)gridView2.GetFocusedRow();

                var customDets = (BelteTix.Data.TransferCustomers)gridView3.GetRow(e.RowHandle);

                // When OnlyTansfer is null or 0, the remark is written per reservation detail with
                // the third argument false. Any other value writes it per reservation with the
                // third argument true.
                if (details.OnlyTansfer.GetValueOrDefault() == 0)
                {
                    var detaylist = new List<int>();
                    if (customDets != null)
                    {
                        // This path needs ReservationDetailId to have a value, because .Value on a
                        // null nullable throws InvalidOperationException.
                        detaylist.Add(customDets.ReservationDetailId.Value);
                        var sonuc = BelteTixMain.rClient.UpdateReservationDetailRemark(detaylist, Convert.ToString(e.Value), false, false, BelteTixMain.bizimUser.UserCode);
                        if (sonuc.ErrorType != 0)
                        {
                            XtraMessageBox.Show(sonuc.Message);
                            return;
                        }
                        // After a successful call, the new remark is copied to every passenger of
                        // the focused transfer, not just the edited row. After the refresh, all of
                        // them show the same remark.
                        details.CustomerDetail.ForEach(p => p.TransferRemark = Convert.ToString(e.Value));
                        gridControlMusteri9.RefreshDataSource();
                    }


                }

                else
                {
                    var resvId = new List<int>();
                    if (customDets != null)
                    {
                        // Transfer types 1, 3 and 5 set the flag to true, and types 2, 4 and 6
                        // leave it false. Any other type keeps the false default. For example,
                        // TransferType 4 gives false.
                        bool dikeyKapat = false;
                        if( details.TransferType == 1 || details.TransferType == 3 || details.TransferType == 5)
                        {
                            dikeyKapat = true;
                        }
                        if (details.TransferType == 2 || details.TransferType == 4 || details.TransferType == 6)
                        {
                            dikeyKapat = false;
                        }
                     

                        // The reservation id goes in the list instead of the detail id, and the
                        // flag above is passed as the fourth argument.
                        resvId.Add(customDets.ReservationId);
                        var sonuc = BelteTixMain.rClient.UpdateReservationDetailRemark(resvId, Convert.ToString(e.Value), true,dikeyKapat, BelteTixMain.bizimUser.UserCode);
                        if (sonuc.ErrorType != 0)
                        {
                            XtraMessageBox.Show(sonuc.Message);
                            return;
                        }

                        details.CustomerDetail.ForEach(p => p.TransferRemark = Convert.ToString(e.Value));
                        gridControlMusteri9.RefreshDataSource();
                    }

                }
            }

            if (e.Column == colPhoneNumber)
            {
                var details = (TransferInfo)gridView2.GetFocusedRow();

                var customDets = (BelteTix.Data.TransferCustomers)gridView3.GetRow(e.RowHandle);

                if (details.OnlyTansfer.GetValueOrDefault() == 0)
                {
                    if (customDets != null)
                    {
                       // The phone update is keyed by Sira. The number sent is read from the row
                       // after the grid has posted the edit. The second argument is false here and
                       // true in the OnlyTansfer branch below.
                       var retVal= BelteTixMain.rClient.UpdateCustomerPhoneNumber(customDets.Sira, false, customDets.PhoneNumber);
                        if (retVal.ErrorType != 0)
                        {
                            XtraMessageBox.Show(retVal.Message);
                            return;
                        }
                        gridControlMusteri9.RefreshDataSource();
                    }
                }
                else
                {
                    if (customDets != null)
                    {
                        var retVal = BelteTixMain.rClient.UpdateCustomerPhoneNumber(customDets.Sira, true, customDets.PhoneNumber);
                        if (retVal.ErrorType != 0)
                        {
                            XtraMessageBox.Show(retVal.Message);
                            return;
                        }
                        gridControlMusteri9.RefreshDataSource();
                    }
                }
            }
        }

        private void gridView3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While closePopUp is set, mouse presses on this grid do nothing.
            if (closePopUp)
            {

            }
            else
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                if (view == null) return;
                var hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

                // Only a right click that lands on a data row goes on to the selection logic and
                // the popup.
                if (e.Button == System.Windows.Forms.MouseButtons.Right && hitInfo.InRow)
                {
                    //satır seçiimi
                    int p = gridView3.FocusedRowHandle;
                    var retVal = gridView3.GetSelectedRows();
                    // With exactly one row selected, that row is swapped for the focused row. With
                    // none selected, the focused row becomes selected. With two or more selected,
                    // the selection is kept, so rows 3 and 7 both stay selected after a right
                    // click.
                    if (retVal.Count() == 1)
                    {
                        gridView3.UnselectRow(retVal[0]);
                        gridView3.SelectRow(p);
                        retVal = gridView3.GetSelectedRows();
                        hitInfo.RowHandle = p;



                    }
                    if (retVal.Count() == 0)
                    {
                        gridView3.SelectRow(p);
                        retVal = gridView3.GetSelectedRows();
                        hitInfo.RowHandle = p;
                    }
                    // In the single and empty cases, RowHandle was overwritten with the focused
                    // handle, so focus does not move. With a multi-selection, it still holds the
                    // clicked row, and focus moves there.
                    view.FocusedRowHandle = hitInfo.RowHandle;
                    // The menu opens at the current screen cursor position, not at the
                    // grid-relative e.X and e.Y.
                    DetaypopupMenu1.ShowPopup(System.Windows.Forms.Control.MousePosition);

                    var DetayX = (BelteTix.Data.TransferCustomers)gridView3.GetFocusedRow();

                    if (DetayX == null)
                    {
                       
                        return;
                    }

                }

            }
        }

        /// <summary>
        /// The counts cover the selected rows only when more than one row is selected. Otherwise
        /// they cover the whole passenger list of the transfer focused in gridView2, or stay zero
        /// if there is none.
        /// </summary>
        private void gridView3_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
           
                var retVal = gridView3.GetSelectedRows();


                int cocuk = 0;
                int bebek = 0;
                int yetiskin = 0;

                if (retVal.Count() > 1)
                {
                    for (int x = 0; x < retVal.Count(); x++)
                    {
                        BelteTix.Data.TransferCustomers DetayX = (BelteTix.Data.TransferCustomers)gridView3.GetRow(retVal[x]);

                        if (DetayX != null)
                        {
                            // Matching is a case-sensitive substring test, so a title such as
                            // "Mrs" also counts as an adult. A title matching several patterns
                            // raises each of those counters.
                            if (DetayX.Titler.Contains("Mr") || DetayX.Titler.Contains("Grp"))
                            {
                                yetiskin++;
                            }
                            if (DetayX.Titler.Contains("Chd"))
                            {
                                cocuk++;
                            }
                            if (DetayX.Titler.Contains("Inf"))
                            {
                                bebek++;
                            }
                        }


                    }

                }

                else
                {
                    var DetayX = (TransferInfo)gridView2.GetFocusedRow();

                    if (DetayX != null)
                    {
                        if (DetayX.CustomerDetail != null)
                        {
                            // Same rules as the loop above, applied to CustomerDetail of the
                            // focused transfer.
                            yetiskin = DetayX.CustomerDetail.Where(c => c.Titler.Contains("Mr") || c.Titler.Contains("Grp")).Count();
                            cocuk = DetayX.CustomerDetail.Where(c => c.Titler.Contains("Chd")).Count();
                            bebek = DetayX.CustomerDetail.Where(c => c.Titler.Contains("Inf")).Count();
                        }

                    }

                }
                // Each count follows a label taken from kelimeKontrol for this form. For example,
                // 2 adults, 1 child and 0 infants give "<label>2 <label>1 <label>0".
                var mynames = BelteTixMain.kelimeKontrol(this.Name, "Yet:", false) + yetiskin.ToString() + " " + BelteTixMain.kelimeKontrol(this.Name, "Çoc:", false) + cocuk.ToString() + " " + BelteTixMain.kelimeKontrol(this.Name, "Beb:", false) + bebek.ToString();

                simpleButton10.Text = mynames;
            
        }



        private void gridView4_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
        }

        /// <summary>
        /// Uses the same selection handling as the gridView3 handler. The selection it changes and
        /// the row it reads come from gridView3, while focus is set on the clicked view. It opens
        /// ARDETpopupMenu3.
        /// </summary>
        private void gridView4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (view == null) return;
            var hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

            if (e.Button == System.Windows.Forms.MouseButtons.Right && hitInfo.InRow)
            {
                //satır seçiimi
                int p = gridView3.FocusedRowHandle;
                var retVal = gridView3.GetSelectedRows();
                if (retVal.Count() == 1)
                {
                    gridView3.UnselectRow(retVal[0]);
                    gridView3.SelectRow(p);
                    retVal = gridView3.GetSelectedRows();
                    hitInfo.RowHandle = p;



                }
                if (retVal.Count() == 0)
                {
                    gridView3.SelectRow(p);
                    retVal = gridView3.GetSelectedRows();
                    hitInfo.RowHandle = p;
                }
                view.FocusedRowHandle = hitInfo.RowHandle;
                ARDETpopupMenu3.ShowPopup(System.Windows.Forms.Control.MousePosition);

                var DetayX = (BelteTix.Data.ReservationDetailCustomer)gridView3.GetFocusedRow();

                if (DetayX == null)
                {
                   
                    return;
                }

            }

        }

        private void gridView4_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Pressing the editor's Delete button clears its value to null.
        /// </summary>
        private void IsyerilookUpEdit3_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                ((LookUpEdit)sender).EditValue = null;
        }
        /// <summary>
        /// Converts price from currency id curr into the currency whose code is targetcurr. It
        /// multiplies by the ratio of their Buying rates in kurlar. For example, 100 with source
        /// rate 30 and target rate 32 gives 100 * 30 / 32 = 93.75. If the ids match, price is
        /// returned unchanged.
        /// </summary>
        double KurCevir(double price, int curr, string targetcurr)
        {
            double geriDonecek = price;

            // Takes the first currency whose CurencyCode exactly equals targetcurr.
            var targetccurrId = BelteTixMain.currencyList.Where(p => p.CurencyCode == targetcurr).FirstOrDefault();

            if (targetccurrId.RecId != curr)
            {
                // Uses the first kurlar entry for each currency id. A null Buying reads as 0
                // through GetValueOrDefault.
                var currMainB = kurlar.Where(p => p.CurrId == curr).FirstOrDefault();

                var currTargetS = kurlar.Where(p => p.CurrId == targetccurrId.RecId).FirstOrDefault();

                geriDonecek = price * (currMainB.Buying.GetValueOrDefault() / currTargetS.Buying.GetValueOrDefault());

            }
            return geriDonecek;
        }

        private void OperatorLookup_EditValueChanged(object sender, EventArgs e)
        {
           
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the radio choice reloads the flight source through FlightSourceRefresh.
            FlightSourceRefresh();
        }

        /// <summary>
        /// par is passed straight to Enabled. True makes the voucher grid and panelControl3 usable,
        /// and false disables both.
        /// </summary>
        private void readonlyyap(bool par)
        {
            gridControlVoucher1.Enabled = par;
            panelControl3.Enabled = par;
        }

        private void repositoryItemTimeEdit1_Spin(object sender, SpinEventArgs e)
        {
           
        }

        /// <summary>
        /// The Delete button on the time editor clears its value to null.
        /// </summary>
        private void SaatdateEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                ((DateEdit)sender).EditValue = null;
        }

        private void searchLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

        }

      

        public void UpdateTransferOperation()
        {
           
        }
    }

}
