// Stand-in for DevExpress.Data.Filtering (DevExpress WinForms suite): a filter criterion kept as
// its filter-string text.
namespace DevExpress.Data.Filtering
{
    /// <summary>A filter criterion, written and read as a filter string ("[Field] = 'x'").</summary>
    public partial class CriteriaOperator
    {
        readonly string text;
        protected CriteriaOperator(string text) { this.text = text ?? ""; }

        public static CriteriaOperator Parse(string criteria) => string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaOperator(criteria);
        public static string ToString(CriteriaOperator criteria) => criteria?.text ?? "";
        public override string ToString() => text;
    }
}
