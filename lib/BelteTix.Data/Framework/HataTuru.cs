// BelteTix.Framework.HataTuru: error kind of a returnMessage as some screens cast it
// (the values are the int codes of ErrorTypeCodes.cs).
namespace BelteTix.Framework
{
    public enum HataTuru
    {
    }
}
