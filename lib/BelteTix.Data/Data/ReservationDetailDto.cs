// BelteTix.Data.ReservationDetailDto: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ReservationDetailDto
    {
        public short Adult { get; set; }
        public short Baby { get; set; }
        public DateTime CheckinDate { get; set; }
        public DateTime CheckoutDate { get; set; }
        public short Child { get; set; }
        public List<Customer> Customers { get; set; }
        public string IntegrationMessage { get; set; }
        public int RecId { get; set; }
        public string Voucher { get; set; }
    }
}
