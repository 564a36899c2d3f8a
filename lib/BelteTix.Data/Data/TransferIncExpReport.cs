// BelteTix.Data.TransferIncExpReport: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TransferIncExpReport
    {
        public int ArrPax { get; set; }
        public double Cost { get; set; }
        public int DeppPax { get; set; }
        public double NetAmount { get; set; }
        public string OperatorCode { get; set; }
        public double Profit { get; set; }
        public int TotPax { get; set; }
        public double Transfer { get; set; }
    }
}
