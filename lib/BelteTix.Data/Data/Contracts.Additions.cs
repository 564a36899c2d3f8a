// Types of the program's own data model that the hotel, contract, promotion and packet screens
// use and that no other part declares.
using System;
using System.Collections.Generic;

namespace BelteTix.Data
{
    /// <summary>The side of a contract the hotel card opens: buy (0) or sale (1); None for a
    /// transfer product, whose side the card's radio group chooses.</summary>
    public enum EnumContractType
    {
        Alis = 0,
        Satis = 1,
        None = 2,
    }

    /// <summary>How a promotion screen binds its packet (its PacketBindingStyle): the bulk packet list
    /// opens them with Genel, the packet list's edit with 2.</summary>
    public static class PacketType
    {
        public const byte Genel = 1;
    }

    /// <summary>What a definition match (DefinitionMatch.MatchType) maps between two companies' data:
    /// a hotel, a (hotel) room type, a board, a currency or a season. The contract import names each
    /// in several ways; every name is one of these five codes.</summary>
    public static class MatchType
    {
        public const int Hotel = 1, Otel = 1, htl = 1, Tesis = 1;
        public const int Room = 2, RoomType = 2, HotelRoom = 2, HotelRoomType = 2, OdaTipi = 2, Rooms = 2, hrt = 2;
        public const int Board = 3, Pansiyon = 3, brd = 3;
        public const int Currency = 4, Doviz = 4, cur = 4;
        public const int Season = 5, Sezon = 5, Sea = 5, SeasonId = 5;
    }

    /// <summary>The side of a contract as the contract import names it.</summary>
    public enum Buysale
    {
        Alis = 0,
        Satis = 1,
    }

    /// <summary>The side of a contract as the contract import's request names it.</summary>
    public enum ContractProperty
    {
        Buy = 0,
        Sale = 1,
    }

    /// <summary>How a promotion screen binds its packet, as the contract import opens them.</summary>
    public static class PacketBindingStyle
    {
        public const byte xCommandPattern = 3;
    }

    /// <summary>Whether a region is an airport (Region.AirPort).</summary>
    public enum AirPortType
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>The kind of main classes the package price screen asks for (other services, as the package search asks with 3).</summary>
    public enum MainClassType
    {
        OtherService = 3,
    }

    /// <summary>A main class row's level (MainClass.ClassType): a main group or a sub group, as the class lists keep them.</summary>
    public enum SubClassType
    {
        MainClassGrup = 0,
        SubMainClassGrup = 1,
    }

    /// <summary>A room and pax (adults) a forecast line's quota covers.</summary>
    public class ForeCastRoom
    {
        public byte? Adult { get; set; }
        public int? HotelRoomTypeId { get; set; }
    }

    /// <summary>An operator a forecast line's quota is for.</summary>
    public class ForeCastOperator
    {
        public int? OperatorId { get; set; }
    }

    /// <summary>The kind of a supplier's price row (the supplier price list's radio group): 0 hotel, 1 tour services.</summary>
    public enum EnumProductType
    {
        Otel = 0,
        Tur = 1,
    }
}

namespace BelteTix.Framework
{
    /// <summary>returnMessage.ErrorType codes as the hotel card names them.</summary>
    public static class MessageType
    {
        public const int Succee = 0;
    }

    /// <summary>returnMessage.ErrorType codes as the early-booking screen names them.</summary>
    public static class MessageError
    {
        public const int Ok = 0;
    }
}
