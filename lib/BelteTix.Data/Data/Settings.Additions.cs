// Records of the program's own data model that the settings, users and code-list screens keep
// and that no other part declares.
using System;

namespace BelteTix.Data
{
    /// <summary>A mail text kept for reuse: its code, name, subject and body.</summary>
    public class EmailTemplate
    {
        public string Header { get; set; }
        public string CCEmail { get; set; }
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    /// <summary>A note of the agency that the report filters put on their lists.</summary>
    public class AgencyNote
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Note { get; set; }
    }

    /// <summary>One sign-in of a user as the user-tracking list shows it.</summary>
    public class LoginInfo
    {
        public int RecId { get; set; }
        public string UserCode { get; set; }
        public string MachineName { get; set; }
        public DateTime LoginDate { get; set; }
        public DateTime? LogoutDate { get; set; }
    }

    /// <summary>An amount booked on an operator's balance on a day.</summary>
    public class OperatorBalance
    {
        public int RecId { get; set; }
        public int OperatorId { get; set; }
        public DateTime BalanceDate { get; set; }
        public decimal Amount { get; set; }
        public int CurrencyId { get; set; }
        public string Remark { get; set; }
        public int Authority { get; set; }
    }

    /// <summary>An amount booked on a hotel's balance on a day.</summary>
    public class HotelBalance
    {
        public int RecId { get; set; }
        public int HotelId { get; set; }
        public DateTime BalanceDate { get; set; }
        public decimal Amount { get; set; }
        public int CurrencyId { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>The letter that goes with the contracts sent to hotels (one text).</summary>
    public class ContractLetter
    {
        public int RecId { get; set; }
        public string LetterText { get; set; }
    }

    /// <summary>The contact details the B2C site shows (one record).</summary>
    public class B2CInformation
    {
        public int RecId { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }

    /// <summary>The name of a room type in a language.</summary>
    public class RoomTypeLanguage
    {
        public int RecId { get; set; }
        public int RoomTypeId { get; set; }
        public int LanguageId { get; set; }
        public string Name { get; set; }
    }
}
