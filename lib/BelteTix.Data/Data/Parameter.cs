// BelteTix.Data.Parameter: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class Parameter
    {
        public bool? AllowSaleContract { get; set; }
        public string Name { get; set; }
        public int Value { get; set; }
        public bool Visible { get; set; }
        public DateTime WorkingPeriodBegin { get; set; }
        public DateTime WorkingPeriodEnd { get; set; }
        public bool? IsOutgoingApp { get; set; }
        public string MeetingTime { get; set; }
        public int ReachAirportDuration { get; set; }
        public string SMSPassword { get; set; }
        public string SMSUser { get; set; }
        public string SmtpAdress { get; set; }
        public int? PortNo { get; set; }
        public int? PortUse { get; set; }
        public int? SslUse { get; set; }
        public string MailAddress { get; set; }
        public string Password { get; set; }
        public int TrRegionHotelsDuration { get; set; }
        public string UETDSUser { get; set; }
        public bool UpdateVehicleType { get; set; }
        public bool UseGroupCodeForTabelaOnVehicle { get; set; }
        public bool UseVehicleManagement { get; set; }
    }
}
