/*
 * Belongs to the reservation operator edit form. It clears a grid lookup when its delete button is
 * pressed, and it builds a list of ages from the reservation's customers in their stored order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using BelteTix.Data;
using BelteTix.Framework;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only the Delete button clears the sender's value, setting it to an empty string. Other
        /// buttons do nothing.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }
        public bool PacketChose { get; set; }
       
        
        List<int> ReturnChildAge(bool babyFree, short child, short baby, bool isAdult)
        {
            var ChildAgeOrder = new List<int>();

            var ChildPassengerCount = 0;
            // Infants count toward the cap only when babies aren't free. For example, child 2,
            // baby 1 and babyFree false give a cap of 3.
            var totalChildAdult = child;
            if (!babyFree)
                totalChildAdult = (short)(totalChildAdult + baby);

            foreach (var rc in oReservation.ReservationCustomers)
            {
                int age = rc.Customer.Age ?? (byte)0;
                // When a birth date is set and CalcAge is 0, the stored age is replaced by the age
                // at BeginDate. A null age becomes 0.
                if (rc.Customer.BirthDate != null && rc.Customer.BirthDate != new DateTime(1, 1, 1) && rc.Customer.CalcAge == 0)
                    age = (short)BelteTixMain.AgeCalc((DateTime)oReservation.BeginDate, (DateTime)rc.Customer.BirthDate);
                if (!isAdult)
                {
                    if ((rc.Customer.Titler == "Chd" || (!babyFree && rc.Customer.Titler == "Inf")) && ChildPassengerCount < totalChildAdult)
                    {
                        ChildAgeOrder.Add(age);
                        ChildPassengerCount++;
                    }
                }
                else
                {
                    // The adult branch has no cap and collects only "Mr" and "Mrs" titles.
                    if (rc.Customer.Titler == "Mr" || rc.Customer.Titler == "Mrs")
                        ChildAgeOrder.Add(age);
                }
            }
            return ChildAgeOrder;
        }
    }
}
