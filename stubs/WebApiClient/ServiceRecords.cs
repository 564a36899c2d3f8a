// Stand-in for the company's Web API service: the records the service keeps for itself (text
// files in work, blocked machines, quota days opened for sale) and the SMS gateway's outbox. No
// screen reads them directly.
using System;

namespace BelteTix.WebApiClient
{
    /// <summary>A reservation text file that a user is processing.</summary>
    internal class TextProcess
    {
        public int RecId { get; set; }
        public string FileName { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>A machine (by MAC address) that may not use the service.</summary>
    internal class MacBlock
    {
        public int RecId { get; set; }
        public string MacAddress { get; set; }
    }

    /// <summary>A quota day of a hotel room type opened for sale (the quota chart's open sale), kept apart from the
    /// blockades, which are stored as QuotaOpenSaleObject.</summary>
    internal class QuotaOpenedDay : BelteTix.Data.QuotaOpenSaleObject
    {
    }

    /// <summary>A message that the SMS gateway took.</summary>
    internal class SmsMessage
    {
        public int RecId { get; set; }
        public string Phone { get; set; }
        public string Text { get; set; }
        public string Account { get; set; }
        public DateTime SentDate { get; set; }
    }
}

namespace BelteTix.WebApiClient
{
    /// <summary>The send state of a contract, packet or stop sale (Kind) sent to an agency: the item's id, the agency's operator and its state.</summary>
    internal class IntegrationState
    {
        public int RecId { get; set; }
        public string Kind { get; set; }
        public int ItemId { get; set; }
        public int OperatorId { get; set; }
        public string SendStatus { get; set; }
    }
}
