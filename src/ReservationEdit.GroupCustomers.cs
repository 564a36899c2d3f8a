/*
 * Handles toolbar buttons and grid events on the reservation edit form: it opens a daily-plan form
 * for the focused detail line, adds a group of passengers through a wizard, narrows the detail
 * list to one status, restores the default layout and blocks edits to some customer cells while
 * locked. To add a group, it copies the operator's defaults into a template customer, shows the
 * wizard, then builds PaxCount new ReservationCustomer rows from the result. Each row takes its id
 * from the shared customerStartId counter, which is raised once per row so ids never repeat.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.Samo.Data;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationDetail oDetail = (ReservationDetail)gridView6.GetFocusedRow();

            // Runs only when the focused detail has a product and no daily plan yet; a null
            // DailyPlanId counts as 0, so it also qualifies.
            if (oDetail != null && oDetail.ProductId > 0 && (oDetail.DailyPlanId ?? 0) <= 0)
            {
                Hotel prev = BelteTixMain.hotelList.Where(r => r.RecId == oDetail.ProductId).FirstOrDefault();
                // If the product is not in the cached hotel list, nothing opens and no message is
                // shown.
                if (prev == null)
                {
                    return;
                }

                List<ProductDailyPlan> productList = prev.ProductDailyPlans.Where(r => r.HotelId != null && r.HotelId > 0).ToList();

                CreateProductDailyPlanForm createProductDailyPlanForm = new CreateProductDailyPlanForm();

                createProductDailyPlanForm.CallerForm = this;
                // CallerForm is assigned before Show, so it is already set when the form opens for
                // this product id.
                createProductDailyPlanForm.Show((int)oDetail.ProductId);
            }

        }

        private void barButtonItem22_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GroupReservationCustomerWizard oWizard = new GroupReservationCustomerWizard();

            GroupReservationCustomer oCustomer = new GroupReservationCustomer();

            oCustomer.ArrivalTransferDate = oReservation.BeginDate;
            oCustomer.DepartureTransferDate = oReservation.EndDate;

            // Operator defaults apply only when the reservation has an operator. Transfer type and
            // flights are copied only when positive, so the template keeps its own values
            // otherwise. Country is copied whenever the operator is found.
            if (oReservation.OperatorId > 0) {
                Operator opr = BelteTixMain.operatorList.Where(r => r.RecId == oReservation.OperatorId).FirstOrDefault();
                if (opr != null && opr.TransferType>0)
                {
                    oCustomer.ArrivalTransferType = opr.TransferType;
                    oCustomer.DepartureTransferType = opr.TransferType;
                }
                if (opr != null && opr.ArrivalFlight>0)
                {
                    oCustomer.ArrivalFlightId = opr.ArrivalFlight;
                }
                if (opr != null && opr.DepartureFlight>0)
                {
                    oCustomer.DepartureFlightId = opr.DepartureFlight;
                }
                if (opr != null) oCustomer.CountryId = opr.CountryId;
            }


            oWizard.Customer = oCustomer;

            // When the wizard returns OK, one row is added per passenger. A PaxCount of zero or
            // less adds nothing.
            if (oWizard.ShowDialog() == DialogResult.OK)
            {

                for (int i = 1; i <= oWizard.Customer.PaxCount; i++)
                {
                    ReservationCustomer oReservationCustomer = new ReservationCustomer();

                    oReservationCustomer.ReservationId = oReservation.RecId;
                    oReservationCustomer.State = BelteTix.Data.State.NEW;
                    // The same counter value serves as both the link's CustomerId and the new
                    // Customer's RecId. For example, a start of 5 with PaxCount 3 gives ids 5, 6
                    // and 7 and leaves the counter at 8.
                    oReservationCustomer.CustomerId = customerStartId;

                    oReservationCustomer.Customer = new Customer();
                    oReservationCustomer.Customer.RecId = customerStartId;
                    oReservationCustomer.Customer.State = BelteTix.Data.State.NEW;

                    oReservationCustomer.Customer.FirstName = oWizard.Customer.Firstname;
                    oReservationCustomer.Customer.LastName = oWizard.Customer.Lastname;
                    oReservationCustomer.Customer.Titler = oWizard.Customer.Title;
                    oReservationCustomer.Customer.BirthDate = oWizard.Customer.BirthDate;
                    oReservationCustomer.Customer.Age = oWizard.Customer.Age;
                    oReservationCustomer.Customer.PassNo = string.Empty;
                    oReservationCustomer.Customer.PassSerialNo = string.Empty;
                    oReservationCustomer.Customer.Country = oWizard.Customer.CountryId;
                    // A positive form-level countryId overrides the country chosen in the wizard.
                    if (countryId > 0) oReservationCustomer.Customer.Country = countryId;
                    // The wizard's transfer flags are stored as nullable bytes, 1 for yes and 0
                    // for no.
                    oReservationCustomer.SrcTransfer = (byte?)(oWizard.Customer.IsArrivalTransfer ? 1 : 0);
                    oReservationCustomer.TrgTransfer = (byte?)(oWizard.Customer.IsDepartureTransfer ? 1 : 0);
                    oReservationCustomer.SrcTransferDate = oWizard.Customer.ArrivalTransferDate;
                    oReservationCustomer.TrgTransferDate = oWizard.Customer.DepartureTransferDate;
                    oReservationCustomer.SrcFlightId = oWizard.Customer.ArrivalFlightId;
                    oReservationCustomer.TrgFlightId = oWizard.Customer.DepartureFlightId;
                    oReservationCustomer.SrcTransferType = oWizard.Customer.ArrivalTransferType;
                    oReservationCustomer.TrgTransferType = oWizard.Customer.DepartureTransferType;
                    oReservation.ReservationCustomers.Add(oReservationCustomer);
                    customerStartId++;
                }
                // The new rows show in the customer grid only after the data source is refreshed.
                gridControl2.RefreshDataSource();


            }
            // The wizard is disposed whether the dialog was confirmed or cancelled.
            oWizard.Dispose();

        }

        private void operatorSearchLookUpEdit_Leave(object sender, EventArgs e)
        {

        }

        private void barButtonItem23_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The status filter is replaced by the single value 4, and DetailRefresh reloads the
            // detail list with it.
            oReservationStatus.Clear();
            oReservationStatus.Add(4);
            DetailRefresh();
        }

        private void barButtonItem24_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both texts go through BelteTixMain.kelimeKontrol with the form Name before display.
            // On Yes, the layout saved under Name plus "Default" is loaded into layoutControl1.
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(Name,"Layout Dizaynı Varsayılan Görünüme Güncellensin mi?"), BelteTixMain.kelimeKontrol(Name,"Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BelteTixMain.loadlayout(Name + "Default", layoutControl1);
            }
        }

        private void gridView4_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the birth date column and bandedGridColumn1 are guarded.
            if (gridView4.FocusedColumn == colBirthDate || gridView4.FocusedColumn == bandedGridColumn1)
            {
                // Editing is cancelled only while a buy or sale lock is on and the focused
                // customer's id is in LockedCustomers. Rows with no positive CustomerId stay
                // editable.
                if (BuyLock || SaleLock)
                {
                    ReservationCustomer ocustomer = (ReservationCustomer)gridView4.GetFocusedRow();

                    if (ocustomer != null && ocustomer.CustomerId > 0)
                    {
                        if (LockedCustomers.Contains((int)ocustomer.CustomerId))  e.Cancel = true;

                    }
                }                
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
