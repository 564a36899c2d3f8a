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
        public int TrRegionHotelsDuration { get; set; }
        public string UETDSUser { get; set; }
        public bool UpdateVehicleType { get; set; }
        public bool UseGroupCodeForTabelaOnVehicle { get; set; }
        public bool UseVehicleManagement { get; set; }
        public string Clients { get; set; }
        public int CustomerEntryType { get; set; }
        public int? DefaultOperator { get; set; }
        public bool? IsCollectAllowEdit { get; set; }
        public bool IsTicketOwnerForced { get; set; }
        public string MailAddress { get; set; }
        public int MailSend { get; set; }
        public int NoAddTicketEntry { get; set; }
        public int OperatorFromAdd { get; set; }
        public string Password { get; set; }
        public bool PayRecControlMultiRow { get; set; }
        public int PortNo { get; set; }
        public int? PortUse { get; set; }
        public bool ShopCalControlChildAge { get; set; }
        public string SmtpAdress { get; set; }
        public int? SslUse { get; set; }
        public bool TicketSlipNoForced { get; set; }
        public bool? UseDefaultSelectionForWeb { get; set; }
        public bool UseOnlyTransferInhouse { get; set; }
        public double? AccomTaxRatio { get; set; }
        public DateTime? AccountingBlockDate { get; set; }
        public bool? CalcInvoice { get; set; }
        public int? InvoiceNumberLength { get; set; }
    }
}
