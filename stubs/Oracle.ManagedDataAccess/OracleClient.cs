// Stand-in for the Oracle data provider's OracleConnection and OracleCommand (Oracle.ManagedDataAccess.Client),
// whose net4x client is not served here. There is no Oracle server or wire protocol on this machine: Open reaches
// the host and port named in the connection string over TCP and then fails, as a client with no Oracle listener
// answering would, so the caller's "could not open" path runs.
using System;
using System.Data;
using System.Data.Common;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleConnection : DbConnection
    {
        private ConnectionState state = ConnectionState.Closed;

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }
        public override string Database { get { return string.Empty; } }
        public override string DataSource
        {
            get { Match m = Regex.Match(ConnectionString ?? "", @"Data Source=([^;]*)", RegexOptions.IgnoreCase); return m.Success ? m.Groups[1].Value : ""; }
        }
        public override string ServerVersion { get { return string.Empty; } }
        public override ConnectionState State { get { return state; } }

        /// <summary>Host and port from an easy-connect "host:port/service" or a (HOST=..)(PORT=..) descriptor.</summary>
        public override void Open()
        {
            string source = DataSource;
            Match m = Regex.Match(source, @"\(HOST=([^)]*)\).*\(PORT=(\d+)\)", RegexOptions.IgnoreCase);
            if (!m.Success)
                m = Regex.Match(source, @"^([^:/]+):(\d+)");
            if (!m.Success)
                throw new InvalidOperationException("ORA-12154: cannot resolve the connect identifier \"" + source + "\"");
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    client.Connect(m.Groups[1].Value, int.Parse(m.Groups[2].Value));
                }
                catch (SocketException e)
                {
                    throw new InvalidOperationException("ORA-12541: no listener at " + m.Groups[1].Value + ":" + m.Groups[2].Value + " (" + e.Message + ")");
                }
            }
            throw new NotSupportedException("ORA-12560: the Oracle network protocol is not available in this stand-in");
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand(null, this);
        }
    }

    public class OracleCommand : DbCommand
    {
        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OracleConnection Connection { get; set; }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OracleConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { throw new NotSupportedException(); } }
        protected override DbTransaction DbTransaction { get; set; }

        public new DbDataReader ExecuteReader()
        {
            return ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Connection must be open");
            throw new NotSupportedException();
        }

        public override void Cancel() { }
        public override int ExecuteNonQuery() { throw new NotSupportedException(); }
        public override object ExecuteScalar() { throw new NotSupportedException(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { throw new NotSupportedException(); }
    }
}
