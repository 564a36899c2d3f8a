// BelteTix.Data.TransferItem: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TransferItem
    {
        public int FromId { get; set; }
        public int ToId { get; set; }
        public DateTime TransferDate { get; set; }
        public int TransferTypeId { get; set; }
    }
}
