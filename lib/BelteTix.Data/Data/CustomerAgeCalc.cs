// BelteTix.Data.CustomerAgeCalc: how a customer's birth date was had (Customer.CalcAge): Hesaplama (0) typed in,
// the age worked out from it; Hesapla (1) worked out back from a typed age, so the guest grids leave it blank.
namespace BelteTix.Data
{
    public enum CustomerAgeCalc
    {
        Hesaplama,
        Hesapla,
    }
}
