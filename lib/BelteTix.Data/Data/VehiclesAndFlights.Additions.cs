// Records of the program's own data model that the transfer, vehicle and flight screens of the main
// window keep and that the data model did not declare; members as those screens use them.
using System;

namespace BelteTix.Data
{
    /// <summary>An airline (Uçuş Firmaları); flights point at it by FlightCompanyId.</summary>
    public class FlightCompany
    {
        public int RecId { get; set; }
        public int Authority { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A bought seat block of a flight for a period (Uçak Kontrat): its seats and prices.</summary>
    public class FlightContract
    {
        public int RecId { get; set; }
        public string ContractCode { get; set; }
        public int FlightId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Capacity { get; set; }
        public double AdultPrice { get; set; }
        public double ChildPrice { get; set; }
        public int CurrencyId { get; set; }
    }

    /// <summary>The markup percent put on flight prices sold to an operator (0: every operator) in a period.</summary>
    public class FlightMarkup
    {
        public int RecId { get; set; }
        public int OperatorId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public double Percent { get; set; }
    }

    /// <summary>The commission percent given on flight prices to an operator (0: every operator) in a period.</summary>
    public class FlightCommission
    {
        public int RecId { get; set; }
        public int OperatorId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public double Percent { get; set; }
    }

    /// <summary>The cost price of running a route with a vehicle type in a period (Operasyon Maliyet Fiyatları).</summary>
    public class OperationPrice
    {
        public int RecId { get; set; }
        public int Authority { get; set; }
        public int RoutePlaningId { get; set; }
        public int VehicleTypeId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public double Price { get; set; }
        public int CurrencyId { get; set; }
    }

    /// <summary>A note of the transport operation for one day (Günlük Notlar).</summary>
    public class TransportNote
    {
        public int RecId { get; set; }
        public DateTime NoteDate { get; set; }
        public string Note { get; set; }
    }

    /// <summary>A fuel receipt of a vehicle (Araç Yakıt Fişleri).</summary>
    public class VehicleFuelFiche
    {
        public int RecId { get; set; }
        public int Authority { get; set; }
        public string FicheNo { get; set; }
        public int VehicleId { get; set; }
        public DateTime FicheDate { get; set; }
        public double Liter { get; set; }
        public double Amount { get; set; }
        public int CurrencyId { get; set; }
    }

    /// <summary>A cost of a vehicle outside its jobs: service, insurance, tax... (Araç Diğer Maliyet).</summary>
    public class VehicleCost
    {
        public int RecId { get; set; }
        public int Authority { get; set; }
        public int VehicleId { get; set; }
        public DateTime CostDate { get; set; }
        public string Remark { get; set; }
        public double Amount { get; set; }
        public int CurrencyId { get; set; }
    }

    /// <summary>One row of the hotel transfer prices: the stored transfer price that carries guests
    /// between the airport region and the hotel, for one pax range.</summary>
    public class TransferHotelPrice
    {
        public int HotelId { get; set; }
        public string HotelName { get; set; }
        public int RegionId { get; set; }
        public int FromId { get; set; }
        public int ToId { get; set; }
        public int TransferPriceId { get; set; }
        public int PaxCountBegin { get; set; }
        public int PaxCountEnd { get; set; }
        public decimal Price { get; set; }
    }
}

namespace BelteTix.Framework
{
    /// <summary>The name the vehicle card compares returnMessage.ErrorType with.</summary>
    public static class errorType
    {
        public const int OK = 0;
    }
}
