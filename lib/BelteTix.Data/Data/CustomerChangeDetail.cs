// BelteTix.Data.CustomerChangeDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class CustomerChangeDetail
    {
        public DateTime ArrivalDate { get; set; }
        public string ArrivalFlightCode { get; set; }
        public string ArrivalTransferType { get; set; }
        public DateTime DepartureDate { get; set; }
        public string DepartureFlightCode { get; set; }
        public string DepartureTransferType { get; set; }
        public string FirstName { get; set; }
        public bool HasArrivalTransfer { get; set; }
        public bool HasDepartureTransfer { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
    }
}
