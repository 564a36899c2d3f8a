// BelteTix.Data.ReservationDto: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ReservationDto
    {
        public List<ReservationDetailDto> Rooms { get; set; }
        public string Voucher { get; set; }
        public List<ReservationCustomerDto> Customers { get; set; } = new List<ReservationCustomerDto>();
        public bool IsIntegreted { get; set; }
        public int Status { get; set; }
    }
}
