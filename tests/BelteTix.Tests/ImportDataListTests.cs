using System.Data.SqlClient;
using BelteTix.ProductImport;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>ImportDataList, the product import from the older agency database (a SQL Server that
    /// can't be had here), opened as ReservationImportList's "imp" item opens it.</summary>
    public class ImportDataListTests
    {
        [Fact]
        public void The_agency_database_is_the_configured_server_on_this_machine_and_a_list_shows_its_connection_error()
        {
            TestSession.Start();
            using (var screen = new ImportDataList())
            {
                screen.Show();
                var cmd = TestSession.Field<DbOperation>(screen, "cmd");
                Assert.Equal("localhost", new SqlConnectionStringBuilder(cmd.ConnectionString).DataSource);

                // No server answers there: the operator list's read (on its tab) fails with the
                // connection error, which leaves the screen as it is (the program's exception dialog
                // shows its text).
                var tabs = TestSession.Field<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1");
                tabs.SelectedTabPage = TestSession.Field<DevExpress.XtraTab.XtraTabPage>(screen, "xtraTabPage2");
                var e = Assert.Throws<SqlException>(() => TestSession.Find<SimpleButton>(screen, "simpleButton1").PerformClick());
                Assert.False(string.IsNullOrEmpty(e.Message));
                Assert.Equal(0, TestSession.Field<GridView>(screen, "gridView1").RowCount);
            }
        }
    }
}
