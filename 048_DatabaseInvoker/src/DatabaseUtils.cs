using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DatabaseInvoker
{
    /// <summary>
    ///     Connection strings, connection checks and queries for the window, over the ADO.NET
    ///     factory of the chosen provider. One instance holds at most one open connection.
    /// </summary>
    public class DatabaseUtils : IDisposable
    {
        private static readonly TraceSource ts = TraceLogger.getLogger();
        private readonly DbProviderFactory factory;
        private DbConnection connection;

        public DatabaseUtils(DataProvider provider)
        {
            switch (provider)
            {
                case DataProvider.SqlServer: factory = SqlClientFactory.Instance; break;
                case DataProvider.OleDb: factory = OleDbFactory.Instance; break;
                case DataProvider.Odbc: factory = OdbcFactory.Instance; break;
                case DataProvider.Oracle: factory = OracleClientFactory.Instance; break;
                default: throw new ArgumentException("No data provider chosen", "provider");
            }
        }

        /// <summary>Same length, every character a star, so a logged password shows only its length.</summary>
        public static string replaceWithStars(string text)
        {
            return string.IsNullOrEmpty(text) ? text : new string('*', text.Length);
        }

        /// <summary>Easy Connect form: //host:port/service.</summary>
        public string ConnectStringCreatorEZ(string host, string port, string user, string password, string dataSource, string timeout)
        {
            return Credentials("//" + host + ":" + port + "/" + dataSource, user, password, timeout);
        }

        /// <summary>Full TNS descriptor built from the fields.</summary>
        public string ConnectStringCreatorTNS(string host, string port, string user, string password, string dataSource, string timeout)
        {
            return Credentials("(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + host + ")(PORT=" + port + "))(CONNECT_DATA=(SERVICE_NAME=" + dataSource + ")))",
                               user, password, timeout);
        }

        /// <summary>A connection string typed in whole wins; otherwise the TNS form is built from the fields.</summary>
        public string GetConnectionString(string connectionString, string host, string port, string user, string password, string dataSource, string timeout)
        {
            return string.IsNullOrWhiteSpace(connectionString)
                ? ConnectStringCreatorTNS(host, port, user, password, dataSource, timeout)
                : connectionString.Trim();
        }

        private string Credentials(string dataSource, string user, string password, string timeout)
        {
            var builder = new DbConnectionStringBuilder();
            builder["Data Source"] = dataSource;
            builder["User ID"] = user;
            builder["Password"] = password;
            int seconds;
            // Only a number is passed on; an empty or unreadable timeout keeps the provider's default.
            if (int.TryParse(timeout, out seconds) && !(factory is OracleClientFactory))
            {
                builder["Connect Timeout"] = seconds;
            }
            return builder.ConnectionString;
        }

        /// <summary>Opens and closes a connection; the message says whether it worked.</summary>
        public bool CheckConnection(string connString, out string message)
        {
            using (var probe = factory.CreateConnection())
            {
                try
                {
                    probe.ConnectionString = connString;
                    probe.Open();
                    message = "Connection Successful. Server version: " + probe.ServerVersion;
                    return true;
                }
                catch (Exception e)
                {
                    message = "Connection Failed: " + e.Message;
                    ts.TraceEvent(TraceEventType.Error, 0, "CheckConnection [{0}]", e);
                    return false;
                }
            }
        }

        /// <summary>Opens the connection that the queries of this instance use.</summary>
        public bool Connect(string connString, out string message)
        {
            try
            {
                Dispose();
                connection = factory.CreateConnection();
                connection.ConnectionString = connString;
                connection.Open();
                message = "Connected";
                return true;
            }
            catch (Exception e)
            {
                message = "Connection Failed: " + e.Message;
                ts.TraceEvent(TraceEventType.Error, 0, "Connect [{0}]", e);
                return false;
            }
        }

        /// <summary>
        ///     Runs the query into a table. With a regex, the values of the named column (every
        ///     column when none is named) that match are joined into queryResults, and resultsBool
        ///     tells whether any matched. An error comes back in returnMessage, with a null table.
        /// </summary>
        public DataTable QueryTable(string query, string queryTimeout, string regex, string columnName,
                                    out string returnMessage, out bool resultsBool, out string queryResults)
        {
            returnMessage = "";
            resultsBool = false;
            queryResults = "";
            try
            {
                DataTable table = Fill(query, queryTimeout);
                if (!string.IsNullOrEmpty(regex))
                {
                    var matches = Matches(table, new Regex(regex), columnName).ToList();
                    resultsBool = matches.Count > 0;
                    queryResults = string.Join(Environment.NewLine, matches);
                }
                return table;
            }
            catch (Exception e)
            {
                returnMessage = "Query Failed: " + e.Message;
                ts.TraceEvent(TraceEventType.Error, 0, "QueryTable [{0}]", e);
                return null;
            }
        }

        /// <summary>
        ///     Runs the query and writes its rows (only those matching the regex, when one is
        ///     given) as tab-separated lines to QueryDump.txt beside the program.
        /// </summary>
        public void QueryTableDUMP(string query, string queryTimeout, string regex, string columnName, out string returnMessage)
        {
            returnMessage = "";
            try
            {
                DataTable table = Fill(query, queryTimeout);
                var filter = string.IsNullOrEmpty(regex) ? null : new Regex(regex);
                var dump = new StringBuilder();
                dump.AppendLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    if (filter == null || Matches(row, filter, columnName).Any())
                    {
                        dump.AppendLine(string.Join("\t", row.ItemArray));
                    }
                }
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QueryDump.txt");
                File.WriteAllText(path, dump.ToString());
                ts.TraceEvent(TraceEventType.Information, 0, "Dumped {0} rows to [{1}]", table.Rows.Count, path);
            }
            catch (Exception e)
            {
                returnMessage = "Dump Failed: " + e.Message;
                ts.TraceEvent(TraceEventType.Error, 0, "QueryTableDUMP [{0}]", e);
            }
        }

        private DataTable Fill(string query, string queryTimeout)
        {
            if (connection == null)
            {
                throw new InvalidOperationException("Not connected");
            }
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = query;
                int seconds;
                if (int.TryParse(queryTimeout, out seconds))
                {
                    command.CommandTimeout = seconds;
                }
                var table = new DataTable();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        private static System.Collections.Generic.IEnumerable<string> Matches(DataTable table, Regex regex, string columnName)
        {
            return table.Rows.Cast<DataRow>().SelectMany(row => Matches(row, regex, columnName));
        }

        private static System.Collections.Generic.IEnumerable<string> Matches(DataRow row, Regex regex, string columnName)
        {
            var columns = string.IsNullOrEmpty(columnName)
                ? row.Table.Columns.Cast<DataColumn>()
                : new[] { row.Table.Columns[columnName] ?? throw new ArgumentException("No column " + columnName) };
            return columns.Select(c => Convert.ToString(row[c])).Where(v => regex.IsMatch(v));
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
