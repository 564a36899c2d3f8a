/*
 * Builds a list of passenger ages from the form's current reservation, taking either adults titled
 * Mr or Mrs, or children titled Chd plus Inf when babies are not free. A stored Age is used unless
 * a real birth date exists and CalcAge is 0, in which case age is computed at the reservation's
 * begin date.
 */
using System;
using BelteTix.Data;
namespace BelteTix
{
    #region << ReservationEdit Class >>
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        private System.Collections.Generic.List<int> ReturnChildAge(bool babyFree, short child, short baby, bool isAdult)
        {
            System.Collections.Generic.List<int> _list = new System.Collections.Generic.List<int>();

            int ichild = 0;
            short childCount = child;

            // Chargeable infants share the child cap: child 2 and baby 1 with babyFree false allow
            // three ages.
            if (!babyFree)
                childCount += baby;

            foreach (ReservationCustomer rsvCustomer in oReservation.ReservationCustomers)
            {
                // A missing Age becomes 0.
                int age = rsvCustomer.Customer.Age ?? 0;
                if (rsvCustomer.Customer.BirthDate != null && rsvCustomer.Customer.BirthDate != new DateTime(1, 1, 1) && rsvCustomer.Customer.CalcAge == 0)
                {
                    age = (short)BelteTixMain.AgeCalc((DateTime)oReservation.BeginDate, (DateTime)rsvCustomer.Customer.BirthDate);
                }
                if (!isAdult)
                {
                    if ((rsvCustomer.Customer.Titler == "Chd" || (!babyFree && rsvCustomer.Customer.Titler == "Inf")))
                    {
                        // Only the child branch is capped; adults are never limited by count.
                        if (ichild < childCount)
                        {
                            _list.Add(age);
                            ichild++;
                        }
                    }
                }
                else
                {
                    if (rsvCustomer.Customer.Titler == "Mr" || rsvCustomer.Customer.Titler == "Mrs")
                        _list.Add(age);
                }
            }
            return _list;
        }
    }
    #endregion << ReservationEdit Class >>
}
