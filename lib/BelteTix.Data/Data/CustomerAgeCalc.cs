// BelteTix.Data.CustomerAgeCalc: whether a customer's age is calculated from the birth date.
namespace BelteTix.Data
{
    public enum CustomerAgeCalc
    {
        Hesapla,
        Hesaplama,
    }
}
