/*
 * Reads id and name pairs of the hotels, boards and rooms from a SQL Server database whose
 * connection comes from the integration config. Each public getter passes a fixed query to Read,
 * which opens its own connection for that one call and closes it when the rows are read, so no
 * connection stays open between calls.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using BelteTix.Data;
using BelteTix.Integrations.Configs;

namespace BelteTix.Integrations.Services
{
    /// <summary>
    /// The hotels, boards and rooms of an operator's contract database (SQL Server), as id and
    /// name pairs, for the cross definitions that map the operator's codes to ours.
    /// </summary>
    public class ZenbeTorContractService
    {
        readonly ZenbeTorIntegrationConfig config;

        public ZenbeTorContractService(ZenbeTorIntegrationConfig config)
        {
            this.config = config;
        }

        public List<ValueObjectBase> GetHotels() => Read("SELECT Id, Name FROM Hotel ORDER BY Name");

        public List<ValueObjectBase> GetBoards() => Read("SELECT Id, Name FROM Board ORDER BY Name");

        public List<ValueObjectBase> GetRooms() => Read("SELECT Id, Name FROM Room ORDER BY Name");

        /// <summary>
        /// Rebuilt on every access from the four config values. With UserID and Password set and
        /// integrated security left off, the builder describes a SQL Server login.
        /// </summary>
        string ConnectionString => new SqlConnectionStringBuilder
        {
            DataSource = config.DataSource,
            InitialCatalog = config.InitialCatalog,
            UserID = config.Username,
            Password = config.Password
        }.ConnectionString;

        /// <summary>
        /// Read expects column 0 to convert to an int and column 1 to a string, and it keeps rows
        /// in query order, here sorted by Name. Convert.ToString turns a database null name into an
        /// empty string, but a null id makes Convert.ToInt32 throw.
        /// </summary>
        List<ValueObjectBase> Read(string sql)
        {
            var list = new List<ValueObjectBase>();
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                // The using blocks dispose the reader, command and connection even when a
                // conversion throws, and the exception then reaches the caller.
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        list.Add(new ValueObjectBase { Id = System.Convert.ToInt32(reader[0]), Name = System.Convert.ToString(reader[1]) });
            }
            return list;
        }
    }
}
