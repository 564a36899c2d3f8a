/*
 * Refreshes the ticket-owner edit form's master grid of tickets and the detail lists bound to the
 * focused ticket, and adds customers to that ticket. Show stores the owner id, ticket number and
 * search type. datayenile then loads the owner's tickets from the remote client, focuses the
 * requested ticket and fills the commission, customer, charge, shop and packet lists from it.
 * After one detail list is edited, a refresh method rebinds it, writes the changed ticket summary
 * back into the focused grid row and, for a newly added ticket, moves focus to the next grid
 * column. The remaining methods act on the row focused in bandedGridView1 and do nothing when that
 * row or its ticket is null.
 */
namespace BelteTix
{
    #region Kütüphaneler
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraReports.UI;
    using BelteTix.Data;
    using BelteTix.Samo.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraGrid;
    #endregion

    public partial class TicketOwnerEdit : XtraForm
    {
        #region datayenile
        /// <summary>
        /// Reloads the owner's tickets and rebuilds every detail list. It reads lnOwnerId,
        /// LnTicketNo and LnSearchType, so Show, or code that sets those fields, has to run first.
        /// The wait form is opened only when it is not already shown, and it is closed at the end
        /// only if it is visible.
        /// </summary>
        public void datayenile()
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();


            TicketInfoList = BelteTixMain.rClient.GetTicketInfolist(lnOwnerId);

            #region Satış_Tol_İslem




            if (TicketInfoList.Count > 0)
            {
                // Entries without a ticket are left out, so the id list can be shorter than
                // TicketInfoList. For an empty list the whole check is skipped and TicketId keeps
                // its previous value.
                List<int?> lnTicketIdList = TicketInfoList
                    .Where(c => c.ticket != null)
                    .ToList().Select(p => (int?)p.ticket.RecId).ToList();



                TicketId = BelteTixMain.rClient.isVehicleAddedTicketId(lnTicketIdList);
            }




            #endregion


            // The whole list is bound to the master grid, including entries that have no ticket.
            ticketInfoBindingSource.DataSource = TicketInfoList;

            if (LnTicketNo > 0)
            {
                // The current sort is copied aside and cleared because FindIndex returns a
                // position in the unsorted list. That position is then used as the focused row
                // handle, and the saved sort is added back afterwards.
                GridColumnSortInfoCollection gridColumnSortInfoCollection = new GridColumnSortInfoCollection(bandedGridView1);
                foreach (GridColumnSortInfo item in bandedGridView1.SortInfo)
                {
                    gridColumnSortInfoCollection.Add(item);
                }
                bandedGridView1.SortInfo.Clear();


                var Satir = 0;
                if (LnSearchType == 0)
                {
                    // Like the id list above, this lambda skips entries whose ticket is null.
                    Satir = (TicketInfoList.FindIndex(p => p.ticket != null && p.ticket.TicketNo == LnTicketNo));
                }
                else
                {
                    // Any search type other than 0 matches on the ticket's RecId instead of its
                    // ticket number.
                    Satir = (TicketInfoList.FindIndex(p => p.ticket != null && p.ticket.RecId == LnTicketNo));
                }




                // When no ticket matches, FindIndex returns -1 and that value becomes the focused
                // handle.
                bandedGridView1.FocusedRowHandle = Satir;

                foreach (GridColumnSortInfo item in gridColumnSortInfoCollection)
                {
                    bandedGridView1.SortInfo.Add(item);
                }
            }
            else
            {
                // With no ticket number to look for, focus is set to a fixed handle instead of to
                // a searched row.
                bandedGridView1.FocusedRowHandle = -2147483647;
            }

            // The detail lists are filled from whatever row ends up focused. With no focused
            // ticket they keep their previous contents.
            var ticketSelect = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (ticketSelect != null)
            {
                Ticket otiket = ticketSelect.ticket;
                if (otiket != null)

                {
                    // Commissions and customers are filtered on State only. Charges and shops must
                    // also not be flagged Deleted and must have Approval equal to 1.
                    ticketCommissionsBindingSource.DataSource =
                        otiket.TicketCommissions.Where(p => p.State != State.Deleted).ToList();
                    ticketCustomersBindingSource.DataSource =
                        otiket.TicketCustomers.Where(p => p.State != State.Deleted).ToList();

                    ticketChargesBindingSource.DataSource = otiket.TicketCharges.Where(
                        p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();


                    ticketShopsBindingSource.DataSource =
                        otiket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();

                    // Packets of the ticket's tour count as active when Passive is null or 0. This
                    // reads TourId.Value directly, so the ticket needs a TourDate1 with a TourId.
                    var oPackets = BelteTixMain.rClient.GetTourPacketForTicket(otiket.TourDate1.TourId.Value).Where(
                                  p => p.Passive.GetValueOrDefault() == 0).ToList();

                    DoPacketFilter(oPackets);
                }

            }
            // Totals are recomputed only after all lists have been rebound.
            toplam();

            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
        }
        #endregion

        #region refreshChargeGrid
        /// <summary>
        /// Called after charges change. It zeroes the focused row's NetPrice and TourPrice cells,
        /// then rebinds charges, shops and packets with the same filters that datayenile uses.
        /// </summary>
        public void refreshChargeGrid()
        {
            var otikitinfo = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (otikitinfo != null)
            {
                Ticket otiket = otikitinfo.ticket;
                if (otiket != null)
                {
                    bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colNetPrice, 0);

                    bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colTourPrice, 0);

                    ticketChargesBindingSource.DataSource =
                        otiket.TicketCharges.Where(
                            p => p.Deleted != 1 && p.State != State.Deleted && p.Approval ==
                                 1).ToList();


                    ticketShopsBindingSource.DataSource =
                        otiket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();


                    var oPackets = BelteTixMain.rClient.GetTourPacketForTicket(otiket.TourDate1.TourId.Value).Where(
                                   p => p.Passive.GetValueOrDefault() == 0).ToList();

                    DoPacketFilter(oPackets);

                    gridControl5.RefreshDataSource();



                    // Focus moves to the column after Suppliers only when such a column exists and
                    // the ticket is new. If Suppliers is hidden, its VisibleIndex is -1, so the
                    // index becomes 0 and focus goes to the first visible column.
                    if (colSuppliers.VisibleIndex + 1 != bandedGridView1.VisibleColumns.Count && otiket.State == State.Added)
                    {
                        bandedGridView1.FocusedColumn = bandedGridView1.VisibleColumns[colSuppliers.VisibleIndex + 1];
                    }



                }
            }
        }
        #endregion

        #region refreshCustomerGrid
        /// <summary>
        /// Called after customers change. An InhouseOperatorId that is null or not above 0 leaves
        /// the ticket's Operator unchanged.
        /// </summary>
        public void refreshCustomerGrid(int? InhouseOperatorId)
        {
            var otikitinfo = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (otikitinfo != null)
            {

                // Customers and Packets are written to the row only when the row has a ticket.
                if (otikitinfo.ticket != null)
                {
                    // The ticket's Customers and Packets summaries are copied into the focused
                    // row's cells so that the master grid reflects the edit.
                    bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colCustomers, otikitinfo.ticket.Customers);
                    bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colPackets, otikitinfo.ticket.Packets);
                }


                Ticket otiket = otikitinfo.ticket;
                if (otiket != null)
                {
                    ticketCustomersBindingSource.DataSource =
                        otiket.TicketCustomers.Where(p => p.State != State.Deleted).ToList();

                    gridControl4.RefreshDataSource();

                    if (colCustomers.VisibleIndex + 1 != bandedGridView1.VisibleColumns.Count)
                    {
                        if (otiket.State == State.Added)
                        {
                            bandedGridView1.FocusedColumn = bandedGridView1.VisibleColumns[colCustomers.VisibleIndex + 1];
                        }
                    }

                    TourDate otour = otiket.TourDate1;

                    // A tour date without a Tour ends the method here, so neither the pax counts
                    // nor the operator are updated.
                    if (otour.Tour == null) return;



                    // Passenger counts are rebuilt from birth dates only when the customer entry
                    // type parameter is 0 and the tour has LockPax equal to 1. Tour values that
                    // are DBNull count as 0.
                    if (BelteTixMain.SednaParamater.CustomerEntryType == 0)
                    {

                        var lockpax = (Convert.IsDBNull(otour.Tour.LockPax) ? 
                            
                            0 : Convert.ToInt32(otour.Tour.LockPax));

                        if (lockpax == 1)
                        {
                            var baby = 0;
                            var child = 0;
                            var adult = 0;
                            decimal old;

                            foreach (TicketCustomer oTicketCustomer in otiket.TicketCustomers.Where(p => p.State != State.Deleted))
                            {
                                if (oTicketCustomer.State != State.Deleted)
                                {
                                    var lBabyBegin = Convert.IsDBNull(otour.Tour.BabyBegin) ? 0 : 
                                        Convert.ToInt32(otour.Tour.BabyBegin);
                                    var OBabyEnd = Convert.IsDBNull(otour.Tour.BabyEnd) ? 0 :
                                        Convert.ToInt32(otour.Tour.BabyEnd);

                                    var OChildBegin = Convert.IsDBNull(otour.Tour.ChildBegin) ? 0 :
                                        Convert.ToInt32(otour.Tour.ChildBegin);
                                    var OChildEnd = Convert.IsDBNull(otour.Tour.ChildEnd) ? 0 :
                                        Convert.ToInt32(otour.Tour.ChildEnd);

                                    // Age is taken in whole years at the sales date: the days
                                    // between the two dates are divided by 365.242199 and rounded
                                    // down. For 3652 days, 3652 / 365.242199 is about 9.999, so
                                    // the age is 9.
                                    old = Math.Floor(Convert.ToDecimal((Convert.ToDateTime(otiket.SalesDate) - Convert.ToDateTime(oTicketCustomer.Customer1.BirthDate)).Days) / Convert.ToDecimal(365.242199));

                                    // The three checks are independent. Overlapping ranges count a
                                    // customer more than once, any age above ChildEnd counts as
                                    // adult, and an age in no range is not counted at all. With
                                    // baby 0–2 and child 3–11, age 1 is a baby, 7 a child and 15
                                    // an adult.
                                    if (old >= lBabyBegin && old <= OBabyEnd)
                                        baby++;

                                    if (old >= OChildBegin && old <= OChildEnd)
                                        child++;

                                    if (old > OChildEnd)
                                        adult++;
                                }
                            }

                            // The computed counts replace the ticket's previous Adult, Child and
                            // Baby values.
                            otiket.Adult = adult;
                            otiket.Child = child;
                            otiket.Baby = baby;

                        }
                    }




                    if (InhouseOperatorId > 0)
                    {
                        otiket.Operator = InhouseOperatorId;
                    }



                }
            }
        }
        #endregion

        #region refreshShopGrid
        /// <summary>
        /// Called after shops change. It copies the Shops summary into the row, rebinds approved,
        /// undeleted shops and, for a new ticket, moves focus to the column after Shops if there is
        /// one.
        /// </summary>
        public void refreshShopGrid()
        {
            var otikitinfo = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (otikitinfo != null)
            {
                Ticket otiket = otikitinfo.ticket;
                if (otiket != null)
                {
                    bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colShops, otiket.Shops);
                    ticketShopsBindingSource.DataSource =
                        otiket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();


                    gridControl6.RefreshDataSource();


                    if (colShops.VisibleIndex + 1 != bandedGridView1.VisibleColumns.Count)
                    {
                        if (otiket.State == State.Added)
                        {
                            bandedGridView1.FocusedColumn = bandedGridView1.VisibleColumns[colShops.VisibleIndex + 1];
                        }
                    }


                }
            }
        }
        #endregion

        #region SelectCustomer
        /// <summary>
        /// Links an existing customer to the focused ticket as a new ticket-customer row.
        /// </summary>
        public void SelectCustomer(Customer oCustomerSelect)
        {
            var otikitinfo = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (otikitinfo != null)
            {
                Ticket otiket = otikitinfo.ticket;
                if (otiket != null)
                {
                    var ticketcustomer = new TicketCustomer();
                    ticketcustomer.Ticket = otiket.RecId;
                    ticketcustomer.State = State.Added;
                    ticketcustomer.Cancel = 0;
                    // A ticket already marked Added stays Added. Any other state is changed to
                    // Modified.
                    if (otiket.State != State.Added)
                    {
                        otiket.State = State.Modified;
                    }

                    ticketcustomer.Customer = oCustomerSelect.RecId;
                    ticketcustomer.Customer1 = oCustomerSelect;
                    // The chosen customer is marked Selected rather than Added, unlike the built
                    // customer in SelectCustomerSamo. Only the customer list is rebound here; the
                    // row cells are not touched.
                    ticketcustomer.Customer1.State = State.Selected;

                    otiket.TicketCustomers.Add(ticketcustomer);


                    ticketCustomersBindingSource.DataSource =
                        otiket.TicketCustomers.Where(
                            p => p.State != State.Deleted).ToList();



                }
            }

        }
        #endregion

        #region SelectCustomerSamo
        /// <summary>
        /// Builds a new customer from the given person record and adds it to the focused ticket.
        /// The check-in and check-out dates and the voucher come from that record.
        /// </summary>
        public void SelectCustomerSamo(SamoCustomerInfo opersonSelect)
        {
            var otikitinfo = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (otikitinfo != null)
            {
                Ticket otiket = otikitinfo.ticket;
                if (otiket != null)
                {
                    var ticketcustomer = new TicketCustomer();
                    ticketcustomer.Ticket = otiket.RecId;
                    ticketcustomer.State = State.Added;
                    ticketcustomer.Cancel = 0;
                    ticketcustomer.CheckInDate = opersonSelect.Ndatebeg;
                    ticketcustomer.CheckOutDate = opersonSelect.Ndateend;

                    if (otiket.State != State.Added)
                    {
                        otiket.State = State.Modified;
                    }

                    string AdVarstr = "";
                    string SoyadVarStr = "";
                    string txt1 = Convert.ToString(opersonSelect.SamoCustomer.name).Trim();
                    // The operator's name is split at its last space: the part before it becomes
                    // the last name and the rest after the space becomes the first name.
                    int lnIndex = txt1.LastIndexOf(" ");
                    // A name with no space gives a LastIndexOf of -1; the whole name then becomes
                    // the first name and the last name stays empty.
                    SoyadVarStr = lnIndex >= 0 ? txt1.Substring(0, lnIndex) : "";
                    AdVarstr = txt1.Substring(lnIndex + 1);


                    var ocustomer = new Customer();
                    ticketcustomer.Customer1 = ocustomer;
                    string oTitle = "";
                    // Title codes MR, MRS, CHD, GRP and INF map to their capitalised forms. Any
                    // other code leaves the title empty.
                    if (opersonSelect.SamoCustomer.human == "MR") { oTitle = "Mr"; }
                    if (opersonSelect.SamoCustomer.human == "MRS") { oTitle = "Mrs"; }
                    if (opersonSelect.SamoCustomer.human == "CHD") { oTitle = "Chd"; }
                    if (opersonSelect.SamoCustomer.human == "GRP") { oTitle = "Grp"; }
                    if (opersonSelect.SamoCustomer.human == "INF") { oTitle = "Inf"; }

                    ticketcustomer.Customer1.Titler = oTitle;


                    ticketcustomer.Voucher = opersonSelect.SamoCustomer.comment;
                    ticketcustomer.CheckInDate = opersonSelect.Ndatebeg;
                    ticketcustomer.CheckOutDate = opersonSelect.Ndateend;

                    ticketcustomer.Customer1.FirstName = AdVarstr;
                    ticketcustomer.Customer1.LastName = SoyadVarStr;
                    ticketcustomer.Customer1.BirthDate = opersonSelect.SamoCustomer.born;
                    ticketcustomer.Customer1.PassSerialNo = opersonSelect.SamoCustomer.pserie;
                    ticketcustomer.Customer1.PassNo = opersonSelect.SamoCustomer.pnumber;

                    // The new customer takes its RecId from the form field i, which is then
                    // advanced, so customers added one after another get successive ids.
                    ticketcustomer.Customer1.RecId = i;
                    i++;


                    // Marked Added because this customer record is newly built, unlike the one
                    // passed to SelectCustomer.
                    ticketcustomer.Customer1.State = State.Added;


                    otiket.TicketCustomers.Add(ticketcustomer);


                    ticketCustomersBindingSource.DataSource =
                        otiket.TicketCustomers.Where(
                            p => p.State != State.Deleted).ToList();



                }
            }

        }
        #endregion

        /// <summary>
        /// Stores the mode, owner id, ticket number or id and search type in fields before opening
        /// the form; datayenile reads the last three. A searchType of 0 looks the ticket up by
        /// number, and any other value looks it up by RecId.
        /// </summary>
        public void Show(islemTipi liislemtipi, int OwnerId, int lnticketno, int searchType)
        {
            kayitislem = liislemtipi;
            lnOwnerId = OwnerId;
            LnTicketNo = lnticketno;
            LnSearchType = searchType;
            Show();
        }


    }
}
