/*
 * Checks a ticket row before it is saved and adds customers to the ticket focused in the grid.
 * HataKontrol reads the focused ticket's fields and runs each rule in turn. For every rule that
 * fails it appends a message to one growing string and marks the matching column of
 * bandedGridView1, so an empty return means no rule failed. The spin handlers stop spinning in
 * several editors. SelectCustomer and SelectCustomerSamo each build a TicketCustomer for the row
 * focused in bandedGridView1, flag the ticket as changed unless it is new, and rebind
 * ticketCustomersBindingSource to the ticket's customers that are not marked for deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using Renlator.Library;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraRichEdit;
using System.Data.OleDb;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Security.AccessControl;
using DevExpress.XtraBars;
using BelteTix.Samo.Data;

namespace BelteTix
{
    public partial class TicketList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns every message for the failed rules, joined into one string. Each SetColumnError
        /// call receives the whole text gathered so far, not only its own line, so a column marked
        /// late in the run shows earlier messages as well.
        /// </summary>
        private string HataKontrol(Ticket oTic)
        {
            // The tour date comes from the focused row of the second grid, not from the ticket.
            // When nothing is focused there it is null, and the supplier and shop rules are
            // skipped.
            TourDate oTourDate = (BelteTix.Data.TourDate)this.bandedGridView2.GetFocusedRow();
            string hata = "";
            // Clears the column marks left by an earlier run, so only the rules failing now stay
            // marked.
            bandedGridView1.ClearColumnErrors();

            int oCurrency = Convert.ToInt32(oTic.Currency);

            int RecId = Convert.ToInt32(oTic.RecId);

            int oGuide = Convert.ToInt32(oTic.Guide);
            int oHotel = Convert.ToInt32(oTic.Hotel);
            int oOperator = Convert.ToInt32(oTic.Operator);
            // The Free value is used here as a flag. When it is nonzero, the two price rules
            // further down are skipped.
            int oDepartureReturn = Convert.ToInt32(oTic.Free);

            string oTicketNo = Convert.ToString(oTic.TicketNo);

            string Code1 = Convert.ToString(oTic.Code1);
            string Code2 = Convert.ToString(oTic.Code2);
            string Code3 = Convert.ToString(oTic.Code3);

            decimal oBaby = Convert.ToDecimal(oTic.Baby);
            decimal oChild = Convert.ToDecimal(oTic.Child);
            decimal oAdult = Convert.ToDecimal(oTic.Adult);
            decimal oNetPrice = Convert.ToDecimal(oTic.NetPrice);
            decimal oTourPrice = Convert.ToDecimal(oTic.TourPrice);


            decimal CancelBaby = Convert.ToDecimal(oTic.CancelBaby);
            decimal CancelChild = Convert.ToDecimal(oTic.CancelChild);
            decimal CancelAdult = Convert.ToDecimal(oTic.CancelAdult);


            // A currency id of zero counts as not selected.
            if (string.IsNullOrEmpty(oCurrency.ToString()) || oCurrency == 0)
            {
                hata = hata + "Döviz cinsi seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colCurrency, hata);
            }
         

            if (oGuide == 0)
            {
                hata = hata + "Rehber Seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colGuide, hata);
            }


            if (string.IsNullOrEmpty(oTicketNo))
            {
                hata = hata + "Bilet No Giriniz...\r\n";
                bandedGridView1.SetColumnError(this.colTicketNo, hata);
            }
    

            if (oHotel == 0)
            {
                hata = hata + "Hotel Seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colHotel, hata);
            }
          

            if (oTourDate != null)
            {
                if (oTourDate.Tour.SupplierNecessary == 1)
                {
                    // A charge counts only if it is not deleted, not pending deletion, approved,
                    // and of ChargeType 1. If no charge qualifies, the supplier rule fails for
                    // tours that require one.
                    if (oTic.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Delete && p.Approval == 1 && p.ChargeType == 1).ToList().Count == 0)
                    {
                        hata = hata + "Bu tur için esnaf seçimi zorunludur...\r\n";
                        bandedGridView1.SetColumnError(this.colSuppliers, hata);
                    }

                }
                if (oTourDate.Tour.ShopNecessary == 1)
                {
                    // The shop rule works the same way, counting approved and undeleted shops of
                    // ShopType 1.
                    if (oTic.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Delete && p.Approval == 1 && p.ShopType == 1).ToList().Count == 0)
                    {
                        hata = hata + "Bu tur için mağaza seçimi zorunludur...\r\n";
                        bandedGridView1.SetColumnError(this.colShops, hata);
                    }

                }


            }



            if (oOperator == 0)
            {
                hata = hata + "Operator Seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colOperator, hata);
            }


            // The passenger counts are summed. For example, 0 babies, 0 children and 0 adults give
            // 0, which fails, while 1 adult passes.
            if ((oChild + oBaby + oAdult) <= 0)
            {
                hata = hata + "Kişi Giriniz...\r\n";
                bandedGridView1.SetColumnError(this.colChild1, hata);
            }
           

            // Cancelled counts may not exceed booked counts. For example, 2 adults with 3 adult
            // cancellations fails, and 2 with 2 passes.
            if (CancelBaby > oBaby)
            {
                hata = hata + "Bebek iptal sayısı bebek sayısından büyük olamaz...\r\n";
                bandedGridView1.SetColumnError(this.colCancelBaby, hata);
            }

            if (CancelChild > oChild)
            {
                hata = hata + "Çocuk iptal sayısı çocuk sayısından büyük olamaz...\r\n";
                bandedGridView1.SetColumnError(this.colCancelChild, hata);
            }
            
            if (CancelAdult > oAdult)
            {
                hata = hata + "Yetişkin iptal sayısı yetişkin sayısından büyük olamaz...\r\n";
                bandedGridView1.SetColumnError(this.colCancelAdult, hata);
            }

            // A price of zero or below fails only when the Free flag read above is zero.
            if (oTourPrice <= 0 && oDepartureReturn == 0)
            {
                hata = hata + "Bilet Tutarı 0...\r\n";
                bandedGridView1.SetColumnError(this.colTourPrice, hata);
            }


            if (oNetPrice <= 0 && oDepartureReturn == 0)
            {
                hata = hata + "Net Tutar Hatalı...\r\n";
                bandedGridView1.SetColumnError(this.colNetPrice, hata);
            }

           
            // Loads the captions from the shared list that are forced for the Tickets table. The
            // loop stops at the first forced code that is empty, so at most one caption ends up in
            // the message. hatatext holds the caption of that entry because the break exits right
            // after it is set.
            List<CodeCaption> oCodeCaptions = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Tickets" && cl.Forced == 1).ToList();
            bool hatavar = false;
            string hatatext = "";
            foreach (CodeCaption ocl in oCodeCaptions)
            {
                string cname = ocl.CodeName;
                hatatext = ocl.Caption;

                if (cname == "Code1")
                {
                    if (string.IsNullOrEmpty(Code1))
                    {
                        hatavar = true;
                        // The code columns receive the text gathered so far. The caption message
                        // is only appended after the loop.
                        bandedGridView1.SetColumnError(this.colCode1, hata);


                        break;
                    }
                }
                if (cname == "Code2")
                {
                    if (string.IsNullOrEmpty(Code2))
                    {
                        hatavar = true;
                        bandedGridView1.SetColumnError(this.colCode2, hata);

                        break;
                    }
                }
                if (cname == "Code3")
                {
                    if (string.IsNullOrEmpty(Code3))
                    {
                        hatavar = true;
                        bandedGridView1.SetColumnError(this.colCode3, hata);

                        break;

                    }

                }
            }
            if (hatavar)
            {
                // Unlike the other messages, this one has no trailing line break.
                hata = hata + "Lütfen " + hatatext + " Seçiniz...";
            }
            // Manual tickets skip the ticket-number checks. For other tickets the checks run only
            // when the IsTicketOwnerForced parameter is on.
            if (oTic.ManuealTicket != 1)
            {
                if (BelteTixMain.RenlatorParamater.IsTicketOwnerForced)
                {
                    // The IsTicketNoInAdd check runs only when NoAddTicketEntry is zero. A false
                    // result marks the ticket number as wrong.
                    if (BelteTixMain.RenlatorParamater.NoAddTicketEntry == 0)
                    {
                        if (!BelteTixMain.rClient.IsTicketNoInAdd(oTic))
                        {
                            hata = hata + "Bilet No Hatalı...\r\n";
                            bandedGridView1.SetColumnError(this.colTicketNo, hata);
                        }
                    }

                    if (oTic.TicketNo != null)
                    {
                        // Passes the number, serial, operator, the ticket's own RecId and its
                        // guide, with missing operator and guide turned into zero. A true result
                        // adds the duplicate-number message.
                        if (BelteTixMain.rClient.IsTicketNoRepeated(oTic.TicketNo.Value, Convert.ToString(oTic.Serial), Convert.ToInt32(oTic.Operator.GetValueOrDefault()), oTic.RecId, oTic.Guide.GetValueOrDefault()))
                        {
                            hata = hata + "Aynı noda bilet var...";
                            bandedGridView1.SetColumnError(this.colTicketNo, hata);
                        }
                    }
                }
            }


            // Starts from the stored price. Unless ManuelPrice is set, the price is replaced with
            // the value from getTicketPrice.
            double TourPrice = oTic.TourPrice.GetValueOrDefault();
            if (oTic.ManuelPrice.GetValueOrDefault() == 0)
            {
                TourPrice = Convert.ToDouble(BelteTixMain.rClient.getTicketPrice(oTic));
            }

            // A ticket that is not free and has a price of 0 fails here. This can add a second
            // zero-price message next to the earlier one based on the stored price.
            if (oTic.Free.GetValueOrDefault() == 0 && oTic.Free.GetValueOrDefault() == 0 && TourPrice == 0)
             {
                hata = hata + "Bilet Tutarı 0";
                bandedGridView1.SetColumnError(this.colTourPrice, hata);
            }

            // An empty string here means no rule failed.
            return hata;
        }

        /// <summary>
        /// Setting Handled cancels the default spin, so the arrow keys and the mouse wheel do not
        /// change the value. The other spin handlers below do the same for their editors.
        /// </summary>
        private void repositoryItemLookUpEdit13_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemCalcEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemCalcEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemGridLookUpEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemGridLookUpEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemGridLookUpEdit3_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemDateEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens the customer selection dialog only when a ticket row is focused. The form passes
        /// itself to the dialog through AcanForm.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Ticket oTicket = (BelteTix.Data.Ticket)this.bandedGridView1.GetFocusedRow();

            if (oTicket != null)
            {
                CustomerList_Select frmCustomer = new CustomerList_Select();
                frmCustomer.AcanForm = this;
                frmCustomer.ShowDialog();
            }


        }

        /// <summary>
        /// Links an existing customer to the focused ticket. The new link row is marked Insert,
        /// while the chosen customer is set to NoState so it is saved as unchanged.
        /// </summary>
        public void SelectCustomer(BelteTix.Data.Customer oCustomerSelect)
        {
            Ticket oTicket = (BelteTix.Data.Ticket)this.bandedGridView1.GetFocusedRow();

            if (oTicket != null)
            {
                TicketCustomer oTicketCustomer = new TicketCustomer();
                oTicketCustomer.Deleted = 0;
                oTicketCustomer.Ticket = oTicket.RecId;
                oTicketCustomer.State = BelteTix.Data.State.Insert;
                oTicketCustomer.Cancel = 0;

                // A ticket that is still new stays Insert. Any other ticket becomes Update so that
                // saving picks up the new customer row.
                if (oTicket.State != BelteTix.Data.State.Insert)
                {
                    oTicket.State = BelteTix.Data.State.Update;
                }
                oTicketCustomer.Customer = oCustomerSelect.RecId;
                oTicketCustomer.Customer1 = oCustomerSelect;
                oTicketCustomer.Customer1.State = BelteTix.Data.State.NoState;

                // The voucher field of this form is written to both the new link row and the
                // ticket.
                oTicketCustomer.Voucher = voucher;
                oTicket.Voucher = voucher;
                
                oTicket.TicketCustomers.Add(oTicketCustomer);


                // Rebinding to a new filtered list makes the grid show the added row and hides
                // rows marked for deletion.
                this.ticketCustomersBindingSource.DataSource = oTicket.TicketCustomers.Where(p => p.State != BelteTix.Data.State.Delete).ToList();
            }

        }


        /// <summary>
        /// Builds a new customer from a Samo person record and links it to the focused ticket.
        /// Unlike SelectCustomer, the customer itself is marked Insert.
        /// </summary>
        public void SelectCustomerSamo(SamoCustomerInfo opersonSelect)
        {
            Ticket oTicket = (BelteTix.Data.Ticket)this.bandedGridView1.GetFocusedRow();

            if (oTicket != null)
            {
                TicketCustomer oTicketCustomer = new TicketCustomer();
                // The person's begin and end dates become the customer's check-in and check-out
                // dates.
                oTicketCustomer.CheckInDate = opersonSelect.Ndatebeg;
                oTicketCustomer.CheckOutDate = opersonSelect.Ndateend;

                oTicketCustomer.Deleted = 0;
                oTicketCustomer.Ticket = oTicket.RecId;
                oTicketCustomer.State = BelteTix.Data.State.Insert;
                oTicketCustomer.Cancel = 0;
                if (oTicket.State != BelteTix.Data.State.Insert)
                {
                    oTicket.State = BelteTix.Data.State.Update;
                }


                string Isim = "";
                string Soyad = "";
                string Personel = Convert.ToString(opersonSelect.SamoCustomer.name).Trim();
                int sonkonum = Personel.LastIndexOf(" ");

                // Splits at the last space: everything before it becomes the last name and the
                // remainder after the space the first name. For "ALPHA BETA", LastName is "ALPHA"
                // and FirstName is "BETA". A name with no space gives -1 here, so the whole name
                // becomes the first name and the last name stays empty.
                Soyad = sonkonum >= 0 ? Personel.Substring(0, sonkonum) : "";
                Isim = Personel.Substring(sonkonum + 1);

                oTicketCustomer.Customer1 = new Customer();
                string Isim1 = "";
                // Maps the human code to a title. Any code not listed leaves the title empty.
                if (opersonSelect.SamoCustomer.human == "MR")
                {
                    Isim1 = "Mr";
                }
                if (opersonSelect.SamoCustomer.human == "MRS")
                {
                    Isim1 = "Mrs";
                }
                if (opersonSelect.SamoCustomer.human == "CHD")
                {
                    Isim1 = "Chd";
                }
                if (opersonSelect.SamoCustomer.human == "GRP")
                {
                    Isim1 = "Grp";
                }
                if (opersonSelect.SamoCustomer.human == "INF")
                {
                    Isim1 = "Inf";
                }

                oTicketCustomer.Customer1.Titler = Isim1;
                oTicketCustomer.Customer1.FirstName = Isim;
                oTicketCustomer.Customer1.LastName = Soyad;
                // The claim number becomes the voucher, and a missing claim gives "0".
                oTicketCustomer.Voucher = Convert.ToString(opersonSelect.SamoCustomer.claim.GetValueOrDefault());
                oTicketCustomer.Customer1.BirthDate = opersonSelect.SamoCustomer.born;
                oTicketCustomer.Customer1.PassSerialNo = opersonSelect.SamoCustomer.pserie;
                oTicketCustomer.Customer1.PassNo = opersonSelect.SamoCustomer.pnumber;
                oTicketCustomer.Customer1.State = BelteTix.Data.State.Insert;

                oTicket.TicketCustomers.Add(oTicketCustomer);


                this.ticketCustomersBindingSource.DataSource = oTicket.TicketCustomers.Where(p => p.State != BelteTix.Data.State.Delete).ToList();
            }

        }

    }
}
