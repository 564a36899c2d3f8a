// Records of the program's own data model that the shared state (BelteTixMain) holds and the Web API
// returns: company and plug-in parameters, translations, user groups and the code lists that
// refreshDefaults loads.
namespace BelteTix.Data
{
    public class TourExtra
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
    }
    public class HotelGroup
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
    public class Product
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        public int Authority { get; set; }
    }
    public class WebUser
    {
        public int RecId { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public int? OperatorId { get; set; }
        public int Passive { get; set; }
    }
    public class FuelCost
    {
        public int RecId { get; set; }
        public System.DateTime FuelDate { get; set; }
        public int FuelType { get; set; }
        public int Authority { get; set; }
        public double Price { get; set; }
        public int CurrencyId { get; set; }
    }
    public class DefaultRemark
    {
        public int RecId { get; set; }
        public string RemarkType { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>The customer system an integration service config talks to (IntegrationServiceConfig.Config holds its name).</summary>
    public enum CustomerIntegrationType
    {
        Default = 0,
        Ati = 1,
        Dilekun = 2,
        Nebim = 3,
        Opak2000 = 4,
        Omsan = 5,
        LogSoft = 6,
        SentAzure = 7,
    }

    /// <summary>WebTourDeffination.Type: what a web tour definition row describes.</summary>
    public enum WebTourType
    {
        Category = 1,
        SubCategory = 2,
        Definition = 3,
        Program = 4,
        Location = 5,
        MeetingPoint = 6,
        ConditionsOfUse = 7,
        Tab = 8,
        Notifications = 9,
    }

    /// <summary>returnMessage.ErrorType codes of the web (B2C) calls.</summary>
    public static class SednaApiErrorType
    {
        public const int NoError = 0;
    }
}
