// BelteTix.Data.User: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;

namespace BelteTix.Data
{
    /// <summary>A user of the program (BelteTixMain.bizimUser once logged in) with its rights.</summary>
    public class User
    {
        public int RecId { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Passive is an int rather than a bool, so code that tests it compares numbers; this class
        /// gives no meaning to any particular value.
        /// </summary>
        public int Passive { get; set; }
        public int? BranchId { get; set; }
        public int? GuideId { get; set; }
        public int? UserGroupId { get; set; }
        public short? UseGroupRight { get; set; }
        public bool RegionRight { get; set; }
        public bool OperatorRight { get; set; }
        public bool TransferOrderRight { get; set; }
        public bool ShowQuotaPage { get; set; }
        public bool ShowGuestAlert { get; set; }
        /// <summary>
        /// ShowGridTotals is bool?, so besides true and false it has a third state, null, and
        /// callers must choose what null means for them.
        /// </summary>
        public bool? ShowGridTotals { get; set; }
        public bool DisableGridEditing { get; set; }
        public bool ReportDesigner { get; set; }
        public int ChargeChange { get; set; }
        public int GetRates { get; set; }
        public string WhatsNewVersion { get; set; }
        public UserGroup UserGroup1 { get; set; }
        /// <summary>
        /// The six right lists start as empty lists, so a User created with new can be iterated
        /// without a null check; a setter can still assign null to any of them.
        /// </summary>
        public List<UserRight> UserRights { get; set; } = new List<UserRight>();
        public List<UserFormRight> UserFormRights { get; set; } = new List<UserFormRight>();
        public List<UserPanelRight> UserPanelRights { get; set; } = new List<UserPanelRight>();
        public List<UserRegionRight> UserRegionRights { get; set; } = new List<UserRegionRight>();
        public List<UserSubRegionRight> UserSubRegionRights { get; set; } = new List<UserSubRegionRight>();
        public List<UserOperatorRight> UserOperatorRights { get; set; } = new List<UserOperatorRight>();
    }

    /// <summary>Whether a user may open a screen (a ribbon item's Description).</summary>
    public class UserFormRight
    {
        public int RecId { get; set; }
        public int UserId { get; set; }
        public string FormName { get; set; }
        /// <summary>
        /// Allowed is int? here but int in UserPanelRight, so a form right can be null, while a
        /// panel right that was never set reads 0.
        /// </summary>
        public int? Allowed { get; set; }
    }

    /// <summary>Whether a user may see a panel of a screen.</summary>
    public class UserPanelRight
    {
        public int RecId { get; set; }
        public int UserId { get; set; }
        public string FormName { get; set; }
        public string PanelName { get; set; }
        public int Allowed { get; set; }
    }

    /// <summary>
    /// Links a user to a region through UserId and RegionId; RegionId is nullable, so a row can
    /// carry no region.
    /// </summary>
    public class UserRegionRight
    {
        public int RecId { get; set; }
        public int UserId { get; set; }
        public int? RegionId { get; set; }
    }

    /// <summary>
    /// Has the same shape as UserRegionRight, but for a sub-region; SubRegionId may also be null.
    /// </summary>
    public class UserSubRegionRight
    {
        public int RecId { get; set; }
        public int UserId { get; set; }
        public int? SubRegionId { get; set; }
    }

    /// <summary>
    /// Has the same shape again, but for an operator; OperatorId may be null.
    /// </summary>
    public class UserOperatorRight
    {
        public int RecId { get; set; }
        public int UserId { get; set; }
        public int? OperatorId { get; set; }
    }
}
