/*
 * Lists the change log of a period, narrowed by user and table. The constructor builds the date,
 * user and table filters and the grid columns on the base filter form. LoadRows passes the two
 * days and the two texts, in that order, to the server's action log call, whose rows fill those
 * columns.
 */
using System.Collections;

namespace BelteTix.ManagementReports
{
    /// <summary>İşlem Log Raporu: the changes made to the stored records in the period, by a user, of a table.</summary>
    public class ActionLogReport : BelteTix.Reports.ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit actionBegin, actionEnd;
        internal readonly DevExpress.XtraEditors.TextEdit userEdit, tableEdit;

        public ActionLogReport() : base("İşlem Log Raporu")
        {
            (actionBegin, actionEnd) = PeriodFilter("action", "İşlem Tarihi");
            userEdit = TextFilter("userEdit", "Kullanıcı");
            tableEdit = TextFilter("tableEdit", "Tablo");
            // Each column names a field of the rows GetActionLogReport returns, so these names
            // must match that call's row type.
            Column("ActionDate", "İşlem Tarihi");
            Column("UserCode", "Kullanıcı");
            Column("TableName", "Tablo");
            Column("RecId", "Kayıt No");
            Column("FieldName", "Alan");
            Column("OldValue", "Eski Değer");
            Column("NewValue", "Yeni Değer");
            Column("PcName", "Bilgisayar");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetActionLogReport(Day(actionBegin), Day(actionEnd), TextOf(userEdit), TextOf(tableEdit));
    }
}
