/*
 * Lists the database provider choices a DatabaseUtils handle can be created with; the window only
 * passes Oracle.
 */
namespace DatabaseInvoker
{
    public enum DataProvider
    {
        SqlServer,
        OleDb,
        Odbc,
        Oracle,
        None,
    }
}
