using System;
using System.Data.Odbc;
using System.IO;
using DatabaseInvoker;
using Xunit;

// The window always asks for Oracle; no Oracle server is to be had here, so the same calls run
// over ODBC against a SQLite file (Debian unixodbc + libsqliteodbc).
public class DatabaseUtilsTests : IDisposable
{
    private readonly string db = Path.Combine(Path.GetTempPath(), "dbinv" + Guid.NewGuid().ToString("N") + ".db");
    private readonly string conn;

    public DatabaseUtilsTests()
    {
        conn = "Driver=SQLite3;Database=" + db;
        using (var c = new OdbcConnection(conn))
        {
            c.Open();
            var cmd = c.CreateCommand();
            cmd.CommandText = "CREATE TABLE ORDERS (ORDER_ID INTEGER, CUSTOMER TEXT); INSERT INTO ORDERS VALUES (1, 'alice'); INSERT INTO ORDERS VALUES (2, 'bob');";
            cmd.ExecuteNonQuery();
        }
    }

    public void Dispose() { File.Delete(db); }

    [Fact]
    public void TestConnectionReportsSuccessOrFailure()
    {
        string message;
        using (var odbc = new DatabaseUtils(DataProvider.Odbc))
        {
            Assert.False(odbc.CheckConnection(odbc.ConnectStringCreatorEZ("127.0.0.1", "1521", "scott", "tiger", "XE", "5"), out message));
            Assert.StartsWith("Connection Failed", message);
            Assert.True(odbc.CheckConnection(odbc.GetConnectionString(conn, "h", "1", "u", "p", "d", "5"), out message), message);
            Assert.StartsWith("Connection Successful", message);
        }
    }

    [Fact]
    public void QueryFillsTableOrFiltersByRegex()
    {
        using (var odbc = new DatabaseUtils(DataProvider.Odbc))
        {
            string message, returnMessage, results;
            bool matched;
            Assert.True(odbc.Connect(conn, out message), message);
            Assert.Equal(2, odbc.QueryTable("SELECT * FROM ORDERS", "10", "", "", out returnMessage, out matched, out results).Rows.Count);
            odbc.QueryTable("SELECT * FROM ORDERS", "10", "^b", "CUSTOMER", out returnMessage, out matched, out results);
            Assert.True(matched);
            Assert.Equal("bob", results);
            odbc.QueryTable("SELECT * FROM ORDERS", "10", "^z", "", out returnMessage, out matched, out results);
            Assert.False(matched);
            Assert.Null(odbc.QueryTable("SELECT * FROM NOPE", "10", "", "", out returnMessage, out matched, out results));
            Assert.StartsWith("Query Failed", returnMessage);
        }
    }

    [Fact]
    public void DumpWritesMatchingRows()
    {
        using (var odbc = new DatabaseUtils(DataProvider.Odbc))
        {
            string message, returnMessage;
            Assert.True(odbc.Connect(conn, out message), message);
            odbc.QueryTableDUMP("SELECT * FROM ORDERS", "", "ali", "CUSTOMER", out returnMessage);
            Assert.Equal("", returnMessage);
            string dump = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QueryDump.txt"));
            Assert.Equal("ORDER_ID\tCUSTOMER" + Environment.NewLine + "1\talice" + Environment.NewLine, dump);
        }
    }
}
