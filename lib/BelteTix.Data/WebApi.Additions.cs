// Types of the program's own data model that the Web API stand-in takes or returns and that the
// data model does not declare (written by the Web API part; members as the callers use them).
using System;

namespace BelteTix.Data
{
    /// <summary>A user's activity record that the main window keeps current.</summary>
    public class UserTracking
    {
        public int RecId { get; set; }
        public string UserCode { get; set; }
        public DateTime? ActiveTime { get; set; }
    }

    /// <summary>A translated text of a form (BelteTixMain.Translations).</summary>
    public class Translation
    {
        public int RecId { get; set; }
        public string FormName { get; set; }
        public string Text { get; set; }
        public string LanguageCode { get; set; }
        public string Translated { get; set; }
    }

    /// <summary>A group of users (BelteTixMain.UserGroupList).</summary>
    public class UserGroup
    {
        public int RecId { get; set; }
        public string Name { get; set; }
        public System.Collections.Generic.List<UserGroupRight> UserGroupRights { get; set; } = new System.Collections.Generic.List<UserGroupRight>();
        public System.Collections.Generic.List<UserFormRight> UserGroupFormRights { get; set; } = new System.Collections.Generic.List<UserFormRight>();
        public System.Collections.Generic.List<UserPanelRight> GroupPanelRights { get; set; } = new System.Collections.Generic.List<UserPanelRight>();
    }

    /// <summary>A city (BelteTixMain.CityList).</summary>
    public class City
    {
        public int RecId { get; set; }
        public string Name { get; set; }
        public int? CountryId { get; set; }
        public int Authority { get; set; }
    }

    /// <summary>A field of a stored reservation that a reservation text changes.</summary>
    public class changedText
    {
        public string Voucher { get; set; }
        public string Field { get; set; }
        public string NewValue { get; set; }
        public string OldValue { get; set; }
        public string NewRegion { get; set; }
        public string OldRegion { get; set; }
    }

    /// <summary>The kind of an operator's service address.</summary>
    public enum ConfigType
    {
        Offer,
        Contract,
    }
}
