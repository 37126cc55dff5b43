using System;
using System.IO;
using System.Linq;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>
    /// A PostgreSQL server of its own (run as the postgres user, on a socket in a private folder), reached through
    /// unixODBC and the "PostgreSQL Unicode" driver. 080 builds "SERVER=host,port", which the driver hands to libpq as a
    /// host list, so TARGET_URI is the socket folder and the port 5432 is private to that folder.
    /// </summary>
    public class PostgresFixture : IDisposable
    {
        public readonly string Dir = Agent.TempDir();
        readonly string bin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => d).Last() + "/bin/";

        void AsPostgres(string exe, string args)
        {
            var p = Agent.Start("/usr/sbin/runuser", "-u postgres -- " + bin + exe + " " + args);
            p.StandardOutput.ReadToEnd();
            p.WaitForExit(30000);
        }

        public PostgresFixture()
        {
            Agent.Start("chown", "postgres \"" + Dir + "\"").WaitForExit(5000);
            AsPostgres("initdb", "-D " + Dir + "/data -A trust -U agent");
            AsPostgres("pg_ctl", "-D " + Dir + "/data -w -l " + Dir + "/log -o \"-c listen_addresses= -c unix_socket_directories=" + Dir + " -p 5432\" start");
        }

        public void Dispose() => AsPostgres("pg_ctl", "-D " + Dir + "/data -m immediate stop");
    }

    /// <summary>080 (ODBCModule.dll) through the agent's start.</summary>
    public class OdbcModuleTests : IClassFixture<PostgresFixture>
    {
        readonly PostgresFixture pg;
        public OdbcModuleTests(PostgresFixture pg) { this.pg = pg; }

        string Odbc(params string[] args) => Agent.Run("ODBCModule.dll", "dradaria.agent.module.odbc.Generic",
            new[] { "TASK_ID=4", "ODBC_DatabaseDriver=PostgreSQL Unicode", "TARGET_URI=" + pg.Dir, "ODBC_DatabasePort=5432", "ODBC_DatabaseUsername=agent", "ODBC_TimeOut=5" }.Concat(args).ToArray());

        [Fact]
        public void QueriesMatchColumnsAgainstRegex()
        {
            string jobs = Odbc("ODBC_DatabaseName=postgres", "ODBC_DatabaseQuery=select * from (values ('alpha','ok'),('beta','failed'),('gamma','ok')) as t(name, state)",
                "ODBC_Column.1.ODBC_ColumnName=state", "ODBC_Column.1.ODBC_ColumnRegex=fail");
            Assert.Contains("GENODBC_CONNMSG=Connection successful", jobs);
            Assert.Contains("GENODBC_RESULTROWS=3", jobs);
            Assert.Contains("GENODBC_MATCHROWS=1", jobs);
            Assert.Contains("GENODBC_MATCHROW1=beta,failed", jobs);
            string dbs = Odbc("ODBC_DatabaseName=postgres", "ODBC_DatabaseQuery=select datname from pg_database order by datname",
                "ODBC_Column.1.ODBC_ColumnName=datname", "ODBC_Column.1.ODBC_ColumnRegex=^template");
            Assert.Contains("GENODBC_MATCHROWS=2", dbs);
            Assert.Contains("GENODBC_MATCHROW1=template0", dbs);
        }

        [Fact]
        public void RowMatchesOnlyWhenEveryColumnMatches()
        {
            string jobs = Odbc("ODBC_DatabaseName=postgres", "ODBC_DatabaseQuery=select * from (values ('alpha','ok'),('beta','failed')) as t(name, state)",
                "ODBC_Column.1.ODBC_ColumnName=name", "ODBC_Column.1.ODBC_ColumnRegex=alpha", "ODBC_Column.2.ODBC_ColumnName=state", "ODBC_Column.2.ODBC_ColumnRegex=fail");
            Assert.Contains("GENODBC_MATCHROWS=0", jobs);
        }

        [Fact]
        public void MissingParameterAndUnknownDatabaseAreErrors()
        {
            Assert.Contains("error: 101  AG_ERR_ODBC_004", Odbc("ODBC_DatabaseQuery=select 1"));
            Assert.Contains("error: 101  AG_ERR_ODBC_008 1", Odbc("ODBC_DatabaseName=postgres", "ODBC_DatabaseQuery=select 1", "ODBC_Column.1.ODBC_ColumnName=x"));
            Assert.Contains("error: 205  AG_ERR_ODBC_001 Closed", Odbc("ODBC_DatabaseName=nosuchdb", "ODBC_DatabaseQuery=select 1"));
        }

        [Fact]
        public void OraclePathFillsConnectionTemplateAndReportsNoListener()
        {
            int port = Agent.FreePort();
            string output = Agent.Run("ODBCModule.dll", "dradaria.agent.module.odbc.Generic", "TASK_ID=8", "ORACLE_DB_DatabaseConnectionType=EZ",
                "ORACLE_DB_Hostnanme=127.0.0.1", "ORACLE_DB_DatabasePort=" + port, "ORACLE_DB_DatabaseInstance=orcl", "ORACLE_DB_DatabaseUsername=scott",
                "ORACLE_DB_DatabasePassword=dGlnZXI=", "ORACLE_DB_DatabaseQuery=select * from dual",
                "ORACLE_DB_ConnectionString=Data Source=<ORACLE_HOSTNAME_VALUE>:<ORACLE_PORT_VALUE>/<ORACLE_SERVICE_NAME_VALUE><SEMICOLON>User Id=<ORACLE_USERNAME_VALUE>",
                "ORACLE_DB_Column.1.ORACLE_DB_ColumnName=DUMMY", "ORACLE_DB_Column.1.ORACLE_DB_ColumnRegex=X");
            Assert.Contains("error: 201 Failed to open oracle connection Closed - ORA-12541: no listener at 127.0.0.1:" + port, output);
        }
    }
}
