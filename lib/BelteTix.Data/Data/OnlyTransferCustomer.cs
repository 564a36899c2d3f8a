// BelteTix.Data.OnlyTransferCustomer: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class OnlyTransferCustomer : StateObject
    {
        public int? ArrFreeTransfer { get; set; }
        public int? ArrFromFlightId { get; set; }
        public int? ArrFromHotelId { get; set; }
        public int? ArrFromRegionId { get; set; }
        public string ArrRemark { get; set; }
        /// <summary>The name of the hotel the guest is brought to, as the transfer voucher prints it.</summary>
        public string ArrToHotelName { get; set; }
        public int? ArrToFlightId { get; set; }
        public int? ArrToHotelId { get; set; }
        public int? ArrToRegionId { get; set; }
        public int? ArrTransfer { get; set; }
        public DateTime? ArrTransferDate { get; set; }
        public int? ArrTransferPrice { get; set; }
        public int? ArrTransferType { get; set; }
        public Customer Customer { get; set; }
        public int? CustomerId { get; set; }
        public int Deleted { get; set; }
        public int? DepFreeTransfer { get; set; }
        public int? DepFromFlightId { get; set; }
        public int? DepFromHotelId { get; set; }
        public int? DepFromRegionId { get; set; }
        public string DepRemark { get; set; }
        /// <summary>The name of the hotel the guest is taken from, as the transfer voucher prints it.</summary>
        public string DepFromHotelName { get; set; }
        public int? DepToFlightId { get; set; }
        public int? DepToHotelId { get; set; }
        public int? DepToRegionId { get; set; }
        public int? DepTransfer { get; set; }
        public DateTime? DepTransferDate { get; set; }
        public int? DepTransferPrice { get; set; }
        public int? DepTransferType { get; set; }
        public List<OnlyTransferExtraService> OnlyTransferExtraServices { get; set; }
        public int OnlyTransferId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int? ArrOperationId { get; set; }
        public int? DepOperationId { get; set; }
        public byte? TransferGroupType { get; set; }
    }
}
