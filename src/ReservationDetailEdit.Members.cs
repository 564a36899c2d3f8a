using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    // Members of the reservation line screen that its pieces use.
    public partial class ReservationDetailEdit
    {
        /// <summary>A change of the line marks it changed and not saved.</summary>
        private void oReservationDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (oReservationDetail.State != State.Added)
                oReservationDetail.State = State.Modified;
            saved = false;
        }

        /// <summary>The ages of the line's children for the price search, in the guests' order: the guests
        /// titled Chd (and Inf unless infants go free), at most childCount (plus the infants) of them; a
        /// guest's calculated age when it has one.</summary>
        internal static int[] ReturnChildAge(List<PCustomer> customers, bool babyFree, int childCount)
        {
            var children = customers.Where(c => c.Titler == "Chd").Take(childCount);
            if (!babyFree)
                children = children.Concat(customers.Where(c => c.Titler == "Inf"));
            return children.Select(c => c.CalcAge.GetValueOrDefault() > 0 ? (int)c.CalcAge.Value : c.Yas).ToArray();
        }
    }
}
