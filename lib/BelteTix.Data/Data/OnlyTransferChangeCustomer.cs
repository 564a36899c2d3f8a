// BelteTix.Data.OnlyTransferChangeCustomer: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Plain auto-properties with one field per side: each Arr member has a Dep twin (From, To,
    /// ServiceType, Remark, Transfer, FreeTransfer, TransferDate, Vehicle), and nothing here keeps
    /// the two sides consistent.
    /// </summary>
    public class OnlyTransferChangeCustomer
    {
        /// <summary>
        /// Age is a nullable short here, where OTCustomer holds it as a string.
        /// </summary>
        public short? Age { get; set; }
        public int? ArrFreeTransfer { get; set; }
        public string ArrFrom { get; set; }
        public string ArrRemark { get; set; }
        public string ArrServiceType { get; set; }
        public string ArrTo { get; set; }
        public int? ArrTransfer { get; set; }
        public DateTime? ArrTransferDate { get; set; }
        /// <summary>
        /// Unlike the other Arr fields this is non-nullable, so an unset vehicle reads 0, not null;
        /// DepVehicle is the same.
        /// </summary>
        public int ArrVehicle { get; set; }
        public DateTime? BirthDate { get; set; }
        public int? DepFreeTransfer { get; set; }
        public string DepFrom { get; set; }
        public string DepRemark { get; set; }
        public string DepServiceType { get; set; }
        public string DepTo { get; set; }
        public int? DepTransfer { get; set; }
        public DateTime? DepTransferDate { get; set; }
        public int DepVehicle { get; set; }
        public string ErrorRemark { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int OnlyTransferId { get; set; }
        public string OperatorName { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public string Titler { get; set; }
        public string Voucher { get; set; }
    }
}
