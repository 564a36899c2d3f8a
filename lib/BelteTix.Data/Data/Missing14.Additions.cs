// Records of the program's own data model that the settings, users and code-list screens keep
// (issue 14) and that no other part declares.
using System;

namespace BelteTix.Data
{
    /// <summary>A mail text kept for reuse: its code, name, subject and body.</summary>
    public class EmailTemplate
    {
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
}
