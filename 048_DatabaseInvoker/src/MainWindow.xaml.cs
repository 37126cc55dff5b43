/*
 * Code-behind for a WPF window that tests Oracle connections and runs queries from the values
 * typed into its fields. Each connection or query handler creates its own DatabaseUtils for Oracle
 * inside a using block and clears the result box. It traces the form fields with the password
 * masked, builds a connection string and then calls either CheckConnection or Connect followed by
 * QueryTable or QueryTableDUMP. Messages go to the TestResult box, and query tables are bound to
 * Datatable_Grid. All tracing goes through one static TraceSource that the constructor assigns, so
 * a window must be constructed before any handler can trace.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#endregion

namespace DatabaseInvoker
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Static, so every window shares it, and each new window reassigns it. Until the first
        /// constructor has run it is null, and any TraceEvent call would throw a
        /// NullReferenceException.
        /// </summary>
        private static TraceSource ts;

        public MainWindow()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the named controls exist before any handler can
            // read them and trace through the logger.
            InitializeLogger();
        }

        public void InitializeLogger()
        {
            // Replaces the shared logger for every open window, not just this one.
            ts = TraceLogger.getLogger();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        ///     testConnection function.
        ///     Performs a simple test connection. This connection uses the ezconnect format
        ///     Updates the test connections textfield with the results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestEZConnection_Click(object sender, RoutedEventArgs e)
        {
            // A fresh handle per click, disposed when the block ends, so no connection state
            // carries over from one click to the next.
            using (var databaseHandle = new DatabaseUtils(DataProvider.Oracle))
            {
                clearResult();
                // Only the password is masked, by replaceWithStars; host, port, user and data
                // source go to the trace as typed, and the timeout is not traced at all.
                ts.TraceEvent(TraceEventType.Information, 0,
                              "HostName.Text [{0}], Port.Text[{1}], Username.Text[{2}], Password.Text [{3}], DataSource.Text [{4}]",
                              HostName.Text, Port.Text, Username.Text, DatabaseUtils.replaceWithStars(Password.Text),
                              DataSource.Text);

                // Builds the string from the separate fields and passes the timeout as raw text;
                // the ConnectionString box is not read by this handler.
                var connString = databaseHandle.ConnectStringCreatorEZ(HostName.Text, Port.Text, Username.Text,
                                                                       Password.Text, DataSource.Text,
                                                                       Connection_timeout.Text);
                var message = "";
                // The boolean result is not used; the box shows whatever message CheckConnection
                // returned, on success and on failure alike.
                var ret = databaseHandle.CheckConnection(connString, out message);
                ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);

                TestResult.Text = message;
            }
        }

        /// <summary>
        ///     testConnection function.
        ///     Performs a simple test connection using the connection string or the entered connection details.
        ///     Updates the test connections textfield with the results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestTNSConnections_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the EZ test, except that the string comes from GetConnectionString,
            // which also receives the ConnectionString box text.
            using (var databaseHandle = new DatabaseUtils(DataProvider.Oracle))
            {
                clearResult();
                ts.TraceEvent(TraceEventType.Information, 0,
                              "HostName.Text [{0}], Port.Text[{1}], Username.Text[{2}], Password.Text [{3}], DataSource.Text [{4}]",
                              HostName.Text, Port.Text, Username.Text, DatabaseUtils.replaceWithStars(Password.Text),
                              DataSource.Text);
                var connString = databaseHandle.GetConnectionString(ConnectionString.Text, HostName.Text, Port.Text,
                                                                    Username.Text, Password.Text, DataSource.Text,
                                                                    Connection_timeout.Text);
                var message = "";
                var ret = databaseHandle.CheckConnection(connString, out message);
                ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);

                TestResult.Text = message;
            }
        }

        /// <summary>
        ///     Execute_Queries
        ///     Executes a simple query over a connection in the TNS format.
        ///     Updates the test connections textfield with the results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Execute_Queries(object sender, RoutedEventArgs e)
        {
            // Runs a query and shows either the table in the grid or a regex match in the result
            // box.
            using (var databaseHandle = new DatabaseUtils(DataProvider.Oracle))
            {
                clearResult();
                //This is done as a user might want to simple execute a query without checking the connection so the grid would be blank
                if (string.IsNullOrEmpty(RegexText.Text))
                {
                    // With a regex entered the old grid is kept, because the regex outcome goes
                    // only to the text box and the grid is not rebound below.
                    clearGrid();
                }
                ts.TraceEvent(TraceEventType.Information, 0,
                              "HostName.Text [{0}], Port.Text[{1}], Username.Text[{2}], Password.Text [{3}], DataSource.Text [{4}]",
                              HostName.Text, Port.Text, Username.Text, DatabaseUtils.replaceWithStars(Password.Text),
                              DataSource.Text);

                // Uses ConnectStringCreatorTNS with the separate fields, so the ConnectionString
                // box is ignored here, unlike in the TNS test and dump handlers.
                var connString = databaseHandle.ConnectStringCreatorTNS(HostName.Text, Port.Text, Username.Text,
                                                                        Password.Text, DataSource.Text,
                                                                        Connection_timeout.Text);
                var message = "";
                // When Connect fails, the query block is skipped and Connect's message is traced
                // and shown in the result box.
                if (databaseHandle.Connect(connString, out message))
                {
                    ts.TraceEvent(TraceEventType.Information, 0, "Query [{0}]", Query.Text);
                    var returnMessage="";
                    var queryResults = "";
                    var resultsBool = false;
                    // Besides the table, QueryTable reports three things through out parameters:
                    // an error message, whether the regex matched, and the matched text. Query
                    // timeout, regex and column name are all passed as raw text.
                    var result = databaseHandle.QueryTable(Query.Text, Query_Timeout.Text, RegexText.Text,
                                                           ColumnName.Text, out returnMessage,out resultsBool,out queryResults);
                    // A non-empty message ends the handler with that text in the box, before the
                    // grid is touched and before "Query Successful" is written.
                    if (!string.IsNullOrEmpty(returnMessage))
                    {
                        TestResult.Text = returnMessage;
                        return;
                    }
                    // With a regex, the box shows the match text or a no-match notice, and the
                    // handler returns without binding the table. For example, regex "ABC" with
                    // resultsBool false gives "No match Found for the regex Specified".
                    if (!string.IsNullOrEmpty(RegexText.Text))
                    {
                        if(resultsBool)
                            TestResult.Text = queryResults;
                        else
                        {
                            TestResult.Text = "No match Found for the regex Specified";
                        }
                        return;
                    }
                    // A null table leaves the grid as it is and still reaches "Query Successful"
                    // below.
                    if (result != null)
                     {
                           using (var tableResult = new StringWriter())
                           {

                               // DataTable.WriteXml needs a non-empty TableName, and this name
                               // becomes the element written for each row in the traced XML.
                               result.TableName = "ResultsTNS";
                               result.WriteXml(tableResult);
                               // The whole table is serialized into the trace, so large results
                               // make large log entries.
                               ts.TraceEvent(TraceEventType.Information, 0, "Table Result [{0}]", tableResult.ToString());
                           }

                        result.AsDataView();
                        // Binding a DataView lets the grid generate a column per table column and
                        // a row per data row.
                        Datatable_Grid.ItemsSource = result.AsDataView();
                    }
                }
                else
                {
                    // Connect failed, so its message is both traced and shown, and no query runs.
                    ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                    TestResult.Text = message;
                    return;
                }
                // The message traced here is Connect's success message, while the box shows a
                // fixed success text instead.
                ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                TestResult.Text = "Query Successful";
            }
        }

        /// <summary>
        /// Same steps as Execute_Queries, but the string comes from ConnectStringCreatorEZ and the
        /// traced XML uses the table name ResultsEZ.
        /// </summary>
        private void Execute_Queries_EZ_click(object sender, RoutedEventArgs e)
        {
            using (var databaseHandle = new DatabaseUtils(DataProvider.Oracle))
            {
                clearResult();
                //This is done as a user might want to simple execute a query without checking the connection so the grid would be blank
                if (string.IsNullOrEmpty(RegexText.Text))
                {
                    clearGrid();
                }
                ts.TraceEvent(TraceEventType.Information, 0,
                              "HostName.Text [{0}], Port.Text[{1}], Username.Text[{2}], Password.Text [{3}], DataSource.Text [{4}]",
                              HostName.Text, Port.Text, Username.Text, DatabaseUtils.replaceWithStars(Password.Text),
                              DataSource.Text);

                // Uses the EZ builder from the separate fields; the ConnectionString box is not
                // read.
                var connString = databaseHandle.ConnectStringCreatorEZ(HostName.Text, Port.Text, Username.Text,
                                                                        Password.Text, DataSource.Text,
                                                                        Connection_timeout.Text);
                var message = "";
                // On failure the else branch shows Connect's message and no query runs.
                if (databaseHandle.Connect(connString, out message))
                {
                    ts.TraceEvent(TraceEventType.Information, 0, "Query [{0}]", Query.Text);
                    var returnMessage = "";
                    var queryResults = "";
                    var resultsBool =false;
                    var result = databaseHandle.QueryTable(Query.Text, Query_Timeout.Text, RegexText.Text,
                                                           ColumnName.Text, out returnMessage, out resultsBool, out queryResults);
                    // Any error message from QueryTable stops the handler here, leaving the grid
                    // unchanged.
                    if (!string.IsNullOrEmpty(returnMessage))
                    {
                        TestResult.Text = returnMessage;
                        return;
                    }
                    // The regex outcome replaces the table view in the same way as in the TNS
                    // query handler.
                    if (!string.IsNullOrEmpty(RegexText.Text))
                    {
                        if (resultsBool)
                            TestResult.Text = queryResults;
                        else
                        {
                            TestResult.Text = "No match Found for the regex Specified";
                        }
                        return;
                    }


                    if (result != null)
                    {
                        using (var tableResult = new StringWriter())
                        {
                            // Gives the table a name so WriteXml can serialize it for the trace.
                            result.TableName = "ResultsEZ";
                            result.WriteXml(tableResult);
                            ts.TraceEvent(TraceEventType.Information, 0, "Table Result [{0}]", tableResult.ToString());
                        }
                        Datatable_Grid.ItemsSource = result.AsDataView();
                    }
                }
                else
                {
                    ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                    TestResult.Text = message;
                    return;
                }
                ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                // Reached after a bound table, a null table, or a successful connect with nothing
                // to display.
                TestResult.Text = "Query Successful";
            }
        }

        private void clearResult()
        {
            TestResult.Text = String.Empty;
        }

        private void clearGrid()
        {
            // Unbinding the source empties the grid; Items.Refresh then rebuilds its item view
            // from that empty source.
            Datatable_Grid.ItemsSource = null;
            Datatable_Grid.Items.Refresh();
        }
        /// <summary>
        ///     Selects all the text within this text box when it gets focus or is double-clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAddress(object sender, RoutedEventArgs e)
        {
            // Senders that are not TextBoxes are ignored.
            var tb = sender as TextBox;
            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        /// <summary>
        ///     Gives an unfocused text box the focus on the first click instead of placing the caret,
        ///     so that its text gets selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
                if (!tb.IsKeyboardFocusWithin)
                {
                    // Marking the click handled stops it from placing the caret, which would
                    // otherwise clear a selection made when the box gets focus.
                    e.Handled = true;
                    tb.Focus();
                }
        }
        /// <summary>
        /// Performs the TNS_Dump.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dump_TNS_results_Click(object sender, RoutedEventArgs e)
        {
            // Connects like the TNS test, using GetConnectionString with the ConnectionString box,
            // then runs the dump query. The grid is never bound here.
            using (var databaseHandle = new DatabaseUtils(DataProvider.Oracle))
            {
                clearResult();
                ts.TraceEvent(TraceEventType.Information, 0,
                              "HostName.Text [{0}], Port.Text[{1}], Username.Text[{2}], Password.Text [{3}], DataSource.Text [{4}]",
                              HostName.Text, Port.Text, Username.Text, DatabaseUtils.replaceWithStars(Password.Text),
                              DataSource.Text);
                var connString = databaseHandle.GetConnectionString(ConnectionString.Text, HostName.Text, Port.Text,
                                                                    Username.Text, Password.Text, DataSource.Text,
                                                                    Connection_timeout.Text);
                var message = "";
                if (databaseHandle.Connect(connString, out message))
                {
                    ts.TraceEvent(TraceEventType.Information, 0, "Query [{0}]", Query.Text);
                    var returnMessage = "";
                    // Returns nothing that the window reads; its only result is the out message,
                    // and a non-empty message counts as an error.
                    databaseHandle.QueryTableDUMP(Query.Text, Query_Timeout.Text, RegexText.Text,
                                                  ColumnName.Text, out returnMessage);
                    if (!string.IsNullOrEmpty(returnMessage))
                    {
                        TestResult.Text = returnMessage;
                        return;
                    }
                }
                else
                {
                    // Connect failed: its message is traced and shown, and no dump runs.
                    ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                    TestResult.Text = message;
                    return;
                }
                ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                // Shown when the dump produced no message, even though no data is displayed by
                // this window.
                TestResult.Text = "Query Successful";
            }
        }
        /// <summary>
        /// Performs the EZ_Dump.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DUMP_EZ_Results_Click(object sender, RoutedEventArgs e)
        {
            // Builds its connection string with GetConnectionString, as Dump_TNS_results_Click
            // does, so the two handlers run the same steps.
            using (var databaseHandle = new DatabaseUtils(DataProvider.Oracle))
            {
                clearResult();
                ts.TraceEvent(TraceEventType.Information, 0,
                              "HostName.Text [{0}], Port.Text[{1}], Username.Text[{2}], Password.Text [{3}], DataSource.Text [{4}]",
                              HostName.Text, Port.Text, Username.Text, DatabaseUtils.replaceWithStars(Password.Text),
                              DataSource.Text);
                var connString = databaseHandle.GetConnectionString(ConnectionString.Text, HostName.Text, Port.Text,
                                                                    Username.Text, Password.Text, DataSource.Text,
                                                                    Connection_timeout.Text);
                var message = "";
                if (databaseHandle.Connect(connString, out message))
                {
                    ts.TraceEvent(TraceEventType.Information, 0, "Query [{0}]", Query.Text);
                    var returnMessage = "";
                    // The regex and column name fields are passed through to the dump as raw text.
                    databaseHandle.QueryTableDUMP(Query.Text, Query_Timeout.Text, RegexText.Text,
                                                  ColumnName.Text, out returnMessage);
                    if (!string.IsNullOrEmpty(returnMessage))
                    {
                        TestResult.Text = returnMessage;
                        return;
                    }
                }
                else
                {
                    ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                    // Failure path: the connect message replaces the empty result box.
                    TestResult.Text = message;
                    return;
                }
                ts.TraceEvent(TraceEventType.Information, 0, "message [{0}]", message);
                TestResult.Text = "Query Successful";
            }
        }

        private void Execute_Regex_Click(object sender, RoutedEventArgs e)
        {
        
        }
       /// <summary>
        /// Clears the regex.
        /// </summary>
        private void clearRegex()
        {
            // Once RegexText is empty, the next query clears the grid and binds the new table
            // instead of reporting a match.
            RegexText.Text = string.Empty;
            ColumnName.Text = string.Empty;
        }
        /// <summary>
        /// Clears the results, grid and regex.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            // Resets the result box, the grid and the regex fields in one click; the connection
            // fields are left as they are.
            clearResult();
            clearGrid();
            clearRegex();
        }
        /// <summary>
        /// Numbers the row headers of the grid.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridRowEventArgs"/> instance containing the event data.</param>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the row at index 0 shows the header "1" and the row at
            // index 9 shows "10". The header is set each time a row container is loaded, so it
            // follows the row's current index.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }
        /// <summary>
        /// Escapes the under score.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridAutoGeneratingColumnEventArgs"/> instance containing the event data.</param>
        private void EscapeUnderScore(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            //This is to fetch the Table Column Name.
            var temp = e.Column.Header.ToString();
            ts.TraceEvent(TraceEventType.Information, 0, "The Table Column name is [{0}]", temp);
            // A column header treats a single underscore as an access-key marker and hides it,
            // while a doubled underscore shows as one. So "EMP_ID" becomes "EMP__ID" and is
            // displayed as "EMP_ID".
            var temp1 = temp.Replace("_", "__");
            ts.TraceEvent(TraceEventType.Information, 0, "The Table Column name passed to the Datagrid os [{0}]", temp1);
            // Only the displayed header text changes; the column's binding, set when the column
            // was generated, keeps the original column name.
            e.Column.Header = temp1;
        }
    }
}
