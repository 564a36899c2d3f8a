// Stand-in for DevExpress.Data.CurrencyDataController (DevExpress WinForms suite), grid part: the data
// controller a grid view hands out; AllowIEnumerableDetails lets master rows' IEnumerable (not only
// IList) properties feed detail views.
namespace DevExpress.Data
{
    public partial class CurrencyDataController
    {
        public bool AllowIEnumerableDetails { get; set; }
    }
}
