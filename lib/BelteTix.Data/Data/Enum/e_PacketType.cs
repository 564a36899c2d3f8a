// BelteTix.Data.Enum.e_PacketType: kind of a contract packet (period packet or special offer).
namespace BelteTix.Data.Enum
{
    public enum e_PacketType
    {
        DonemPaketi,
        Spo,
    }
}
