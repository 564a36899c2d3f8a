using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    /// <summary>Product operation (Ürün Operasyon): the tour operation screen over the tickets sold as
    /// part of a product (a ticket with a ProductId), with the same vehicles, sale and rights.</summary>
    public class TourOperation2 : TourOperation
    {
        public TourOperation2()
        {
            Text = "Ürün Operasyon";
        }

        protected override List<Ticket> TicketsOf(TourDate date) => base.TicketsOf(date).Where(t => t.ProductId > 0).ToList();
    }
}
