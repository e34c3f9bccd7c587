using System;
using System.Data;
using System.Data.CData.QuickBooks;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace TelvoLio.Tests
{
    // The provider's own customer record talks to the QuickBooks stand-in (stubs/QuickBooksHost) over HTTP.
    public class QuickBooksProviderTests
    {
        static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                        return m.Invoke(target, args);
            throw new MissingMethodException(method);
        }

        internal static Process StartHost(out int port, out string data)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            data = Path.Combine(Path.GetTempPath(), "qb-" + Guid.NewGuid().ToString("N") + ".json");
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/QuickBooksHost/bin/Debug/QuickBooksHost.dll"));
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + port + " --data \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            var host = Process.Start(psi);
            Assert.Contains("listening", host.StandardOutput.ReadLine());
            return host;
        }

        /// <summary>Runs the test on an open connection to a QuickBooks stand-in of its own, stopped and removed after.</summary>
        static void WithOpenConnection(Action<QuickBooksConnection> test)
        {
            Process host = StartHost(out int port, out string data);
            try
            {
                string cs = "URL=\"http://127.0.0.1:" + port + "\";User=\"qbuser\";Password=\"qbpassword\";CompanyFile=\"C:\\Company\\Sample.QBW\";ApplicationName=\"TelvoLio\"";
                using (var conn = new QuickBooksConnection(cs))
                {
                    conn.Open();
                    test(conn);
                }
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
                File.Delete(data);
            }
        }

        static object NewCustomer(Type type, int port, string password)
        {
            object record = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { null, new object() }, null);
            Call(record, "SetRequestXml", "URL=\"http://127.0.0.1:" + port + "\" User=\"qbuser\" Password=\"" + password + "\" CompanyFile=\"C:\\Company\\Sample.QBW\" ApplicationName=\"TelvoLio\"");
            return record;
        }

        /// <summary>An operation's inputs on the open connection (its connector string), with the inputs given (name, value, ...).</summary>
        static object Inputs(QuickBooksConnection conn, params string[] nameValues)
        {
            object inputs = Activator.CreateInstance(typeof(QuickBooksConnection).Assembly.GetType("QuickBooksConnector.RequestParams", true), true);
            object ado = typeof(QuickBooksConnection).BaseType.GetField("ado", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(conn);
            Call(inputs, "Ho", "conn", (string)Call(ado, "BuildConnectorString"));
            for (int i = 0; i < nameValues.Length; i += 2)
                Call(inputs, "Ho", nameValues[i], nameValues[i + 1]);
            return inputs;
        }

        [Fact]
        public void AddsACustomerAndReadsItBackByName()
        {
            Type customer = Type.GetType("QuickBooksConnector.CustomerRecord, System.Data.CData.QuickBooks", true);
            Process host = StartHost(out int port, out string data);
            try
            {
                string name = "Test Customer " + Guid.NewGuid().ToString("N").Substring(0, 8);
                object add = NewCustomer(customer, port, "qbpassword");
                Call(add, "SetName", name);
                Call(add, "SetPhone", "555-0100");
                Call(add, "AddRequest");
                string listId = (string)Call(add, "GetListId");
                Assert.False(string.IsNullOrEmpty(listId));

                object get = NewCustomer(customer, port, "qbpassword");
                Call(get, "GetByName", name);
                Assert.Equal(listId, (string)Call(get, "GetListId"));
                Assert.Equal(name, (string)Call(get, "IsExporting"));
                Assert.Equal("555-0100", (string)Call(get, "GetPhone"));

                // A wrong password is refused by the host and reported by the provider.
                object denied = NewCustomer(customer, port, "wrong");
                var ex = Assert.Throws<TargetInvocationException>(() => Call(denied, "GetByName", name));
                Assert.Contains("401", ex.InnerException.Message);
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
                File.Delete(data);
            }
        }
    
        [Fact]
        public void QuickBooksConnectionInsertsACustomerAndSelectsItBack()
        {
            WithOpenConnection(conn =>
            {
                var insert = new QuickBooksCommand("INSERT INTO Customers (Name, Phone) VALUES (@name, @phone)", conn);
                insert.Parameters.AddWithValue("@name", "Range Day LLC");
                insert.Parameters.Add(new QuickBooksParameter("@phone", DbType.String));
                insert.Parameters["@phone"].Value = "555-0142";
                object id = insert.ExecuteScalar();

                var adapter = new QuickBooksDataAdapter();
                adapter.SelectCommand = new QuickBooksCommand("SELECT ID, Name, Phone FROM Customers WHERE Name = @name", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@name", "Range Day LLC");
                var table = new DataTable();
                Assert.Equal(1, adapter.Fill(table));
                Assert.Equal(id, table.Rows[0]["ID"]);
                Assert.Equal("555-0142", table.Rows[0]["Phone"]);

                var unknown = new QuickBooksCommand("SELECT * FROM NoSuchTable", conn);
                Assert.Equal(500, Assert.Throws<QuickBooksException>(() => unknown.ExecuteScalar()).ErrorCode);
            });
        }

        // A character outside the basic plane (two UTF-16 halves) is sent as one character reference, which the host takes.
        [Fact]
        public void InsertsACustomerWhoseNameHoldsACharacterOutsideTheBasicPlane()
        {
            WithOpenConnection(conn =>
            {
                string name = "Range Day \U0001F3AF";
                var insert = new QuickBooksCommand("INSERT INTO Customers (Name) VALUES (@name)", conn);
                insert.Parameters.AddWithValue("@name", name);
                Assert.Equal(1, insert.ExecuteNonQuery());
                var table = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT Name FROM Customers", conn)).Fill(table);
                Assert.Equal(name, table.Rows[0]["Name"]);
            });
        }

        [Fact]
        public void InsertsAnInvoiceWithTwoLinesAndSelectsItBackWithItsLines()
        {
            WithOpenConnection(conn =>
            {
                var customer = new QuickBooksCommand("INSERT INTO Customers (Name, Phone) VALUES (@name, '555-0177')", conn);
                customer.Parameters.AddWithValue("@name", "Sporting Goods Co");
                Assert.Equal(1, customer.ExecuteNonQuery());

                // One row of values for each line; the invoice's own columns are read from the first.
                var insert = new QuickBooksCommand("INSERT INTO InvoiceLineItems (CustomerName, ReferenceNumber, ItemName, ItemDescription, ItemQuantity, ItemRate) " +
                    "VALUES (@customer, 'INV-1001', 'Rifle scope', 'Scope 4x32', 2, 150), (@customer, 'INV-1001', 'Cleaning kit', 'Kit', 1, 25.5)", conn);
                insert.Parameters.AddWithValue("@customer", "Sporting Goods Co");
                object id = insert.ExecuteScalar();
                Assert.False(string.IsNullOrEmpty(id as string));

                var invoice = new DataTable();
                var byId = new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ID, ReferenceNumber, CustomerName, Subtotal FROM Invoices WHERE ID = @id", conn));
                byId.SelectCommand.Parameters.AddWithValue("@id", id);
                Assert.Equal(1, byId.Fill(invoice));
                Assert.Equal("INV-1001", invoice.Rows[0]["ReferenceNumber"]);
                Assert.Equal("Sporting Goods Co", invoice.Rows[0]["CustomerName"]);
                Assert.Equal(325.5m, decimal.Parse((string)invoice.Rows[0]["Subtotal"], System.Globalization.CultureInfo.InvariantCulture));

                var lines = new DataTable();
                var search = new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ID, ItemName, ItemQuantity, ItemRate, ItemAmount FROM InvoiceLineItems WHERE ReferenceNumber = 'INV-1001'", conn));
                Assert.Equal(2, search.Fill(lines));
                Assert.Equal(new[] { "Rifle scope", "Cleaning kit" }, new[] { lines.Rows[0]["ItemName"], lines.Rows[1]["ItemName"] });
                Assert.Equal(id, lines.Rows[1]["ID"]);
                Assert.Equal(300m, decimal.Parse((string)lines.Rows[0]["ItemAmount"], System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal("1", lines.Rows[1]["ItemQuantity"]);

                // An update through the invoice's own update operation keeps its lines.
                Assert.Equal(1, new QuickBooksCommand("UPDATE Invoices SET Memo = 'Paid at the counter' WHERE ReferenceNumber = 'INV-1001'", conn).ExecuteNonQuery());
                var after = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT Memo, ItemName FROM InvoiceLineItems WHERE ID = '" + id + "'", conn)).Fill(after);
                Assert.Equal(2, after.Rows.Count);
                Assert.Equal("Paid at the counter", after.Rows[0]["Memo"]);
            });
        }
    
        [Fact]
        public void AddsAnInventoryItemThroughTheItemOperationsAndDeletesIt()
        {
            WithOpenConnection(conn =>
            {
                var insert = new QuickBooksCommand("INSERT INTO Items (Name, Type, Description, Price, Account, CogsAccount) VALUES ('G17', 'Inventory', 'Glock 17 Pistol', 499.99, 'Sales', 'Cost of Goods Sold')", conn);
                object id = insert.ExecuteScalar();
                Assert.False(string.IsNullOrEmpty(id as string));

                var table = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ID, Type, Description, Price, CogsAccount FROM Items WHERE Name = 'G17'", conn)).Fill(table);
                Assert.Equal(1, table.Rows.Count);
                Assert.Equal(new object[] { id, "Inventory", "Glock 17 Pistol", "499.99", "Cost of Goods Sold" }, table.Rows[0].ItemArray);

                Assert.Equal(1, new QuickBooksCommand("UPDATE Items SET Price = 479.99 WHERE ID = '" + id + "'", conn).ExecuteNonQuery());
                var updated = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT Price, Description FROM Items WHERE ID = '" + id + "'", conn)).Fill(updated);
                Assert.Equal(new object[] { "479.99", "Glock 17 Pistol" }, updated.Rows[0].ItemArray);

                // An item of no type is refused before anything is sent.
                Assert.Throws<QuickBooksException>(() => new QuickBooksCommand("INSERT INTO Items (Name) VALUES ('No type')", conn).ExecuteNonQuery());

                Assert.Equal(1, new QuickBooksCommand("DELETE FROM Items WHERE ID = '" + id + "'", conn).ExecuteNonQuery());
                var after = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ID FROM Items", conn)).Fill(after);
                Assert.Equal(0, after.Rows.Count);
            });
        }

        [Fact]
        public void CommandBuilderWritesTheUpdateAndDeleteOfAFilledCustomer()
        {
            WithOpenConnection(conn =>
            {
                new QuickBooksCommand("INSERT INTO Customers (Name) VALUES ('Builder Co')", conn).ExecuteNonQuery();
                var adapter = new QuickBooksDataAdapter("SELECT * FROM Customers", conn);
                // Rows are found by their ID alone (the statement layer reads conditions joined by AND).
                var builder = new QuickBooksCommandBuilder(adapter) { ConflictOption = ConflictOption.OverwriteChanges };
                Assert.Equal("[a\\]b]", builder.QuoteIdentifier("a]b"));
                Assert.Equal("a]b", builder.UnquoteIdentifier("[a\\]b]"));

                var table = new DataTable();
                adapter.Fill(table);
                table.Rows[0]["Phone"] = "555-0100";
                Assert.Equal(1, adapter.Update(table));
                var phone = new DataTable();
                new QuickBooksDataAdapter("SELECT Phone FROM Customers WHERE Name = 'Builder Co'", conn).Fill(phone);
                Assert.Equal("555-0100", phone.Rows[0][0]);

                table.Rows[0].Delete();
                Assert.Equal(1, adapter.Update(table));
                var after = new DataTable();
                new QuickBooksDataAdapter("SELECT ID FROM Customers", conn).Fill(after);
                Assert.Equal(0, after.Rows.Count);
            });
        }

        [Fact]
        public void InsertsACreditMemoWithItsLinesThroughTheCreditMemoOperations()
        {
            WithOpenConnection(conn =>
            {
                new QuickBooksCommand("INSERT INTO Customers (Name) VALUES ('Returns Inc')", conn).ExecuteNonQuery();
                object id = new QuickBooksCommand("INSERT INTO CreditMemoLineItems (CustomerName, ReferenceNumber, ItemName, ItemQuantity, ItemRate) " +
                    "VALUES ('Returns Inc', 'CM-7', 'Holster', 2, 30), ('Returns Inc', 'CM-7', 'Sling', 1, 12.5)", conn).ExecuteScalar();

                var lines = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ID, CustomerName, ItemName, ItemAmount FROM CreditMemoLineItems WHERE ReferenceNumber = 'CM-7'", conn)).Fill(lines);
                Assert.Equal(2, lines.Rows.Count);
                Assert.Equal(id, lines.Rows[0]["ID"]);
                Assert.Equal(new[] { "Holster", "Sling" }, new[] { lines.Rows[0]["ItemName"], lines.Rows[1]["ItemName"] });
                Assert.Equal(60m, decimal.Parse((string)lines.Rows[0]["ItemAmount"], System.Globalization.CultureInfo.InvariantCulture));
            });
        }

        // A credit memo line given by its item group's id sends that id as the group's ListID (the group name stays empty).
        [Fact]
        public void InsertsACreditMemoLineGivenByItsItemGroupId()
        {
            WithOpenConnection(conn =>
            {
                new QuickBooksCommand("INSERT INTO Customers (Name) VALUES ('Returns Inc')", conn).ExecuteNonQuery();
                object id = new QuickBooksCommand("INSERT INTO CreditMemoLineItems (CustomerName, ItemGroupId, ItemQuantity) VALUES ('Returns Inc', '80000001-1234', 1)", conn).ExecuteScalar();
                var lines = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ItemGroup, ItemGroupId FROM CreditMemoLineItems WHERE ID = '" + id + "'", conn)).Fill(lines);
                Assert.Equal(new object[] { "", "80000001-1234" }, lines.Rows[0].ItemArray);
            });
        }

        // An update naming one of a deposit's two lines, with deleteabsentlines, removes the other line.
        [Fact]
        public void UpdatingADepositWithDeleteAbsentLinesRemovesTheLinesNotNamed()
        {
            WithOpenConnection(conn =>
            {
                object id = new QuickBooksCommand("INSERT INTO DepositLineItems (DepositToAccount, ItemAccount, ItemAmount, ItemMemo) " +
                    "VALUES ('Checking', 'Sales', 100, 'first'), ('Checking', 'Sales', 50, 'second')", conn).ExecuteScalar();
                var lines = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ItemLineId FROM DepositLineItems WHERE ID = '" + id + "'", conn)).Fill(lines);
                Assert.Equal(2, lines.Rows.Count);

                var update = new QuickBooksCommand("UPDATE Deposits SET item_behavior = 'UPDATE', ItemLineId = @line, DeleteAbsentLines = 'DepositLineItems' WHERE ID = @id", conn);
                update.Parameters.AddWithValue("@line", lines.Rows[0]["ItemLineId"]);
                update.Parameters.AddWithValue("@id", id);
                Assert.Equal(1, update.ExecuteNonQuery());
                var after = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ItemMemo FROM DepositLineItems WHERE ID = '" + id + "'", conn)).Fill(after);
                Assert.Equal(new object[] { "first" }, after.Rows.Cast<DataRow>().Select(r => r["ItemMemo"]).ToArray());
            });
        }

        // A check update that deletes its first line and then changes its third finds the third line after the delete.
        [Fact]
        public void UpdatingACheckDeletesALineAndThenChangesALaterOne()
        {
            WithOpenConnection(conn =>
            {
                object id = new QuickBooksCommand("INSERT INTO CheckLineItems (Account, Payee, Date, ItemName, ItemDescription, ItemAmount) " +
                    "VALUES ('Checking', 'Range Supply', '2024-05-01', 'Targets', 'one', 10), ('Checking', 'Range Supply', '2024-05-01', 'Targets', 'two', 20), ('Checking', 'Range Supply', '2024-05-01', 'Targets', 'three', 30)", conn).ExecuteScalar();
                var lines = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ItemLineId FROM CheckLineItems WHERE ID = '" + id + "'", conn)).Fill(lines);
                Assert.Equal(3, lines.Rows.Count);

                // Two rows of line inputs, as the check update operation takes them: DELETE the first line, UPDATE the third.
                object inputs = Inputs(conn, "id", (string)id);
                Call(inputs, "D", "item_behavior", "DELETE", 0);
                Call(inputs, "D", "itemlineid", (string)lines.Rows[0]["ItemLineId"], 0);
                Call(inputs, "D", "item_behavior", "UPDATE", 1);
                Call(inputs, "D", "itemlineid", (string)lines.Rows[2]["ItemLineId"], 1);
                Call(inputs, "D", "itemdescription", "three changed", 1);
                object checks = typeof(QuickBooksConnection).Assembly.GetType("QuickBooksConnector.OperationTable", true).GetMethod("Find").Invoke(null, new object[] { "Checks" });
                object update = checks.GetType().GetField("Update").GetValue(checks);
                Call(update, "Run", inputs);

                var after = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ItemDescription FROM CheckLineItems WHERE ID = '" + id + "'", conn)).Fill(after);
                Assert.Equal(new object[] { "two", "three changed" }, after.Rows.Cast<DataRow>().Select(r => r["ItemDescription"]).ToArray());
            });
        }

        // ATN2 gives the angle of a point in any quadrant: (1, -1) in the second, (-1, -1) in the third.
        [Fact]
        public void Atn2GivesTheAngleOfNegativeCoordinates()
        {
            object atn2 = Activator.CreateInstance(typeof(QuickBooksConnection).Assembly.GetType("QuickBooksConnector.Atn2Function", true), true);
            Assert.Equal(Math.Atan2(1, -1) + "", Call(atn2, "Evaluate", (object)new[] { "1", "-1" }));
            Assert.Equal(Math.Atan2(-1, -1) + "", Call(atn2, "Evaluate", (object)new[] { "-1", "-1" }));
        }

        // The deleted-item search asks for each item type in turn; maxresults bounds the rows of all of them together.
        [Fact]
        public void DeletedItemSearchReturnsNoMoreThanMaxResultsOverAllItemTypes()
        {
            WithOpenConnection(conn =>
            {
                foreach (string values in new[] { "'G19', 'Inventory', 'Sales', 'Cost of Goods Sold'", "'Cleaning', 'Service', 'Sales', NULL" })
                {
                    object id = new QuickBooksCommand("INSERT INTO Items (Name, Type, Account, CogsAccount) VALUES (" + values + ")", conn).ExecuteScalar();
                    Assert.Equal(1, new QuickBooksCommand("DELETE FROM Items WHERE ID = '" + id + "'", conn).ExecuteNonQuery());
                }
                Assembly provider = typeof(QuickBooksConnection).Assembly;
                Func<string, object> search = max =>
                {
                    object inputs = Inputs(conn, "querytype", "Item", "maxresults", max);
                    object context = Activator.CreateInstance(provider.GetType("QuickBooksConnector.RequestContext3", true), inputs);
                    object operation = Activator.CreateInstance(provider.GetType("QuickBooksConnector.DeletedEntitySearch", true), true);
                    Call(context, "ApplyDefaults", Call(operation, "BuildDescription"));
                    Call(operation, "Run", context);
                    return context.GetType().GetProperty("Rows").GetValue(context);
                };
                Assert.Equal(2, ((System.Collections.ICollection)search("")).Count);
                Assert.Single((System.Collections.IEnumerable)search("1"));
            });
        }

        // A table's search operation run with the inputs given (name, value, ...); the ids and next-page tokens of its rows.
        static string[][] Search(QuickBooksConnection conn, string table, params string[] nameValues)
        {
            object inputs = Inputs(conn, nameValues);
            object operations = typeof(QuickBooksConnection).Assembly.GetType("QuickBooksConnector.OperationTable", true).GetMethod("Find").Invoke(null, new object[] { table });
            var rows = (System.Collections.IEnumerable)Call(operations.GetType().GetField("Search").GetValue(operations), "Run", inputs);
            return rows.Cast<object>().Select(r => new[] { (string)Call(r, "Xj", "id"), (string)Call(r, "Xj", "rows@next") }).ToArray();
        }

        // Deposits are found by their reference number; a search with a page size under a new connection guid answers one
        // page and the next page under that guid (deposits and invoices).
        [Fact]
        public void SearchesFindDepositsByReferenceNumberAndPageDepositsAndInvoices()
        {
            WithOpenConnection(conn =>
            {
                foreach (string memo in new[] { "first", "second" })
                    new QuickBooksCommand("INSERT INTO DepositLineItems (DepositToAccount, ItemAccount, ItemAmount, ItemMemo) VALUES ('Checking', 'Sales', 10, '" + memo + "')", conn).ExecuteNonQuery();
                var deposits = new DataTable();
                new QuickBooksDataAdapter(new QuickBooksCommand("SELECT ID, TxnNumber FROM Deposits", conn)).Fill(deposits);
                Assert.Equal(2, deposits.Rows.Count);
                // The stand-in gives a deposit its transaction number as its reference number.
                string[][] found = Search(conn, "Deposits", "referencenumber", (string)deposits.Rows[1]["TxnNumber"], "referencenumbermatchtype", "EXACT");
                Assert.Equal(new[] { deposits.Rows[1]["ID"] }, found.Select(r => r[0]).ToArray());

                new QuickBooksCommand("INSERT INTO Customers (Name) VALUES ('Paging Co')", conn).ExecuteNonQuery();
                foreach (string number in new[] { "INV-1", "INV-2" })
                    new QuickBooksCommand("INSERT INTO InvoiceLineItems (CustomerName, ReferenceNumber, ItemName, ItemQuantity, ItemRate) VALUES ('Paging Co', '" + number + "', 'Targets', 1, 5)", conn).ExecuteNonQuery();
                foreach (string table in new[] { "Deposits", "Invoices" })
                {
                    string guid = Guid.NewGuid().ToString();
                    string[][] first = Search(conn, table, "connectionguid", guid, "pagesize", "1");
                    Assert.Single(first);
                    Assert.Equal("1", first[0][1]);
                    string[][] next = Search(conn, table, "connectionguid", guid, "pagesize", "1", "rows@next", "1");
                    Assert.Single(next);
                    Assert.NotEqual(first[0][0], next[0][0]);
                }
            });
        }

        // The entity and deleted-record searches take their query type by name; the number is the one SearchQuery reads
        // (9 checks, 12 customers, 18 items, 34 deleted list records, 38 deleted transactions).
        [Fact]
        public void SearchQueryTypeNamesGiveTheSearchRecordsNumbers()
        {
            object search = Activator.CreateInstance(typeof(QuickBooksConnection).Assembly.GetType("QuickBooksConnector.DeletedSearchBase", true), true);
            Assert.Equal(new object[] { 9, 12, 18, 34, 38 }, new[] { "Check", "Customer", "Item", "ListDeleted", "TxnDeleted" }.Select(name => Call(search, "x", name)).ToArray());
        }

        // A report request is well-formed qbXML: the report query stands in its closed message set.
        [Fact]
        public void AReportRequestIsWellFormedQbXml()
        {
            object report = Activator.CreateInstance(typeof(QuickBooksConnection).Assembly.GetType("QuickBooksConnector.AgingReport", true), true);
            var request = new System.Xml.XmlDocument();
            request.LoadXml((string)Call(report, "BuildRequestXml", "13.0"));
            Assert.NotNull(request.SelectSingleNode("/QBXML/QBXMLMsgsRq/AgingReportQueryRq"));
        }

        // A request cancelled ("interrupt") while it waits for its answer fails with the cancellation's error 12345.
        [Fact]
        public void InterruptingAWaitingRequestFailsWithTheCancellationError()
        {
            var silent = new TcpListener(IPAddress.Loopback, 0); // takes the request and never answers
            silent.Start();
            try
            {
                Type customer = Type.GetType("QuickBooksConnector.CustomerRecord, System.Data.CData.QuickBooks", true);
                object record = NewCustomer(customer, ((IPEndPoint)silent.LocalEndpoint).Port, "qbpassword");
                Exception error = null;
                var request = new Thread(() => { try { Call(record, "GetByName", "Range Day LLC"); } catch (TargetInvocationException e) { error = e.InnerException; } });
                request.Start();
                Thread.Sleep(1500);
                Call(record, "SetRequestXml", "interrupt");
                Assert.True(request.Join(10000));
                Assert.Equal(12345, Call(error, "ErrorCode"));
            }
            finally
            {
                silent.Stop();
            }
        }
}
}
