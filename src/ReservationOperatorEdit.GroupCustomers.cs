/*
 * Toolbar handlers for the reservation operator edit form, working on the form's shared
 * oReservation. One handler opens daily-plan creation for a focused hotel detail line that has no
 * plan. Another prefills a group-customer wizard from the reservation dates and the operator's
 * transfer and flight defaults. On OK it appends one new ReservationCustomer per pax to
 * oReservation.ReservationCustomers, taking consecutive ids from customerStartId. The rest reset
 * the detail status filter, restore the default layout, add services by kind code and dispose
 * components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using BelteTix.Framework;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.Utils;
using DevExpress.XtraMap;
using System.Transactions;
using BelteTix.Integrations;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using System.ServiceModel;
using System.Net.Mail;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationDetail oDetail = (ReservationDetail)gridView6.GetFocusedRow();
            // Acts only when the focused row is a detail with a product and no daily plan, meaning
            // DailyPlanId is null or not positive.
            if (oDetail != null && oDetail.ProductId > 0 && oDetail.DailyPlanId.GetValueOrDefault() <= 0)
            {
                // The product id must match a hotel in the cached hotel list; any other product
                // makes the handler return without opening the form.
                Hotel oHotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == oDetail.ProductId);
                if (oHotel == null)
                    return;
                List<ProductDailyPlan> productDailyPlanNew = oHotel.ProductDailyPlans.Where(r => r.HotelId > 0).ToList();
                CreateProductDailyPlanForm oForm = new CreateProductDailyPlanForm();
                oForm.CallerForm = this;
                oForm.Show((int)oDetail.ProductId);
            }
        }
        private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e)
        {
            GroupReservationCustomerWizard frm = new GroupReservationCustomerWizard();
            GroupReservationCustomer GroupReservationCustomer = new GroupReservationCustomer();
            // The wizard starts with the reservation's begin and end dates as its arrival and
            // departure transfer dates, which the user may change.
            GroupReservationCustomer.ArrivalTransferDate = oReservation.BeginDate;
            GroupReservationCustomer.DepartureTransferDate = oReservation.EndDate;

            // The operator lookup is skipped when OperatorId is null or not positive.
            Operator oOperator = oReservation.OperatorId.GetValueOrDefault() > 0 ? BelteTixMain.operatorList.Where(r => r.RecId == oReservation.OperatorId).FirstOrDefault() : null;
            if (oOperator != null)
            {
                // oOperator comes from FirstOrDefault; an OperatorId missing from operatorList
                // leaves it null, so no operator defaults are applied.
                if (oOperator.TransferType > 0)
                {
                    // The operator has one transfer type, so it is used for both the arrival and
                    // the departure direction.
                    GroupReservationCustomer.ArrivalTransferType = oOperator.TransferType.GetValueOrDefault();
                    GroupReservationCustomer.DepartureTransferType = oOperator.TransferType.GetValueOrDefault();
                }
                if (oOperator.ArrivalFlight.GetValueOrDefault(0) > 0)
                {
                    GroupReservationCustomer.ArrivalFlightId = oOperator.ArrivalFlight.GetValueOrDefault(0);
                }
                if (oOperator.DepartureFlight.GetValueOrDefault(0) > 0)
                {
                    GroupReservationCustomer.DepartureFlightId = oOperator.DepartureFlight.GetValueOrDefault(0);
                }
                // CountryId is copied whether or not it is set.
                GroupReservationCustomer.CountryId = oOperator.CountryId;
            }
            frm.Customer = GroupReservationCustomer;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Runs from 1 to PaxCount inclusive, so a PaxCount of 3 makes three identical
                // customers. A PaxCount of 0 adds none, but the grid is still refreshed.
                for (int i = 1; i <= frm.Customer.PaxCount; i++)
                {
                    ReservationCustomer oReservationCustomer = new ReservationCustomer();
                    oReservationCustomer.ReservationId = oReservation.RecId;
                    oReservationCustomer.State = BelteTix.Data.State.New;
                    // customerStartId is both the link's CustomerId and the new Customer's RecId,
                    // so the two share one key. It is incremented after each pax: starting at 5,
                    // three pax get 5, 6 and 7, and the counter is left at 8 for the next add.
                    oReservationCustomer.CustomerId = customerStartId;
                    oReservationCustomer.Customer = new Customer();
                    oReservationCustomer.Customer.RecId = customerStartId;
                    oReservationCustomer.Customer.State = BelteTix.Data.State.New;
                    oReservationCustomer.Customer.FirstName = frm.Customer.Firstname;
                    oReservationCustomer.Customer.LastName = frm.Customer.Lastname;
                    oReservationCustomer.Customer.Titler = frm.Customer.Title;
                    oReservationCustomer.Customer.BirthDate = frm.Customer.BirthDate;
                    oReservationCustomer.Customer.Age = frm.Customer.Age;
                    oReservationCustomer.Customer.PassNo = string.Empty;
                    oReservationCustomer.Customer.PassSerialNo = string.Empty;
                    oReservationCustomer.Customer.Country = frm.Customer.CountryId;
                    // A positive form-level countryId overrides the country chosen in the wizard.
                    if (countryId > 0) oReservationCustomer.Customer.Country = countryId;
                    // The transfer flags are stored as byte values, 1 for yes and 0 for no.
                    oReservationCustomer.SrcTransfer = frm.Customer.IsArrivalTransfer ? (byte)1 : (byte)0;
                    oReservationCustomer.TrgTransfer = frm.Customer.IsDepartureTransfer ? (byte)1 : (byte)0;
                    oReservationCustomer.SrcTransferDate = frm.Customer.ArrivalTransferDate;
                    oReservationCustomer.TrgTransferDate = frm.Customer.DepartureTransferDate;
                    oReservationCustomer.SrcFlightId = frm.Customer.ArrivalFlightId;
                    oReservationCustomer.TrgFlightId = frm.Customer.DepartureFlightId;
                    oReservationCustomer.SrcTransferType = frm.Customer.ArrivalTransferType;
                    oReservationCustomer.TrgTransferType = frm.Customer.DepartureTransferType;
                    oReservation.ReservationCustomers.Add(oReservationCustomer);
                    customerStartId++;
                }
                // The new rows are added to the collection directly, so the grid needs this
                // refresh to show them.
                gridControl2.RefreshDataSource(); 
            }
        }
        private void operatorSearchLookUpEdit_Leave(object sender, EventArgs e)
        {
        }
        private void barButtonItem23_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The status filter is replaced rather than extended, leaving 4 as its only value
            // before the details reload.
            oReservationStatus.Clear();
            oReservationStatus.Add(4);
            DetailRefresh();
        }
        private void barButtonItem24_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both the question and the caption go through kelimeKontrol with the form name. Only
            // a Yes answer reloads the layout.
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Layout Dizaynı Varsayılan Görünüme Güncellensin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Loads the layout stored under the form name with a "Default" suffix into
                // layoutControl1.
                BelteTixMain.loadlayout(this.Name + "Default", layoutControl1);
            }            
        }
        
        private void barButtonItem26_ItemClick(object sender, ItemClickEventArgs e)
        {
            // These three buttons differ only in the kind code they pass to ServiceAdd: 2, 3 and
            // 4.
            ServiceAdd(2);
        }

        private void barButtonItem27_ItemClick(object sender, ItemClickEventArgs e)
        {
            ServiceAdd(3);
        }

        private void barButtonItem28_ItemClick(object sender, ItemClickEventArgs e)
        {
            ServiceAdd(4);
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not on the finalizer
            // path. The base class then does its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
