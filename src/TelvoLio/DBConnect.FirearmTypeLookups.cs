/*
 * Runs parameterized lookups against SQL Server through the class's connection field. Every method
 * follows the same order: TryOpen, build a SqlCommand from a query text held in
 * Singletons.StringResources, bind the arguments, execute, then CloseConnection in a finally block
 * so the connection is released on success and failure alike. The string, bool and list lookups
 * catch every exception and report it through Singletons.InstanceHolder1429.Invoke. The DataTable
 * lookups catch only SqlException, so other failures reach the caller after the connection is
 * closed, and GetFirearmID swallows errors without reporting them. When TryOpen returns false
 * nothing runs and the default result is returned unchanged.
 */
#pragma warning disable 1591

namespace TelvoLio
{
    public partial class DBConnect : System.IDisposable
    {
		/// <summary>
		/// Returns an array of string lists whose length comes from a flag constant. Each row read
		/// adds one value to one slot and then one value to another, and an error mid-read keeps
		/// whatever rows were added before it.
		/// </summary>
		public System.Collections.Generic.List<string>[] NewGetATFFirearmType(string firearmType)
        {
			// These slots are allocated before the connection is tried, so they exist, empty, even
			// when TryOpen fails or the query throws.
			System.Collections.Generic.List<string>[] result = new System.Collections.Generic.List<string>[Singletons.IntConstants.GetFlag(3412)];
			result[Singletons.IntConstants.GetFlag(3416)] = new System.Collections.Generic.List<string>();
			result[Singletons.IntConstants.GetFlag(3420)] = new System.Collections.Generic.List<string>();
			string query = Singletons.StringResources.GetString(31794);
			// When TryOpen returns false no command is built and the freshly created lists are
			// returned as they are.
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(31924), firearmType);
					System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
					while (reader.Read())
					{
						// A SQL NULL comes back from the reader as DBNull, whose ToString is
						// empty, so a null column adds an empty string instead of skipping the
						// row; appending string.Empty also turns a null from ?. into an empty
						// string.
						result[Singletons.IntConstants.GetFlag(3424)].Add(reader[Singletons.StringResources.GetString(11343)]?.ToString() + string.Empty);
						result[Singletons.IntConstants.GetFlag(3428)].Add(reader[Singletons.StringResources.GetString(31931)].ToString() + string.Empty);
					}
				}
				catch (System.Exception ex)
				{
					// The exception text and second resource string are the same across the file;
					// each method passes its own flag constant as the third argument.
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3432));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		/// <summary>
		/// Returns the first column of the first row as text. Convert.ToString gives an empty
		/// string both for a null scalar (no row) and for DBNull (NULL column), so an empty result
		/// cannot tell "not found" from "failed".
		/// </summary>
		public string GetATFFirearmType(string firearmType)
        {
			string result = string.Empty;
			string query = Singletons.StringResources.GetString(31938);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(31924), firearmType);
					result = System.Convert.ToString(command.ExecuteScalar());
				}
				catch (System.Exception ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3436));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		public bool IsNFAItem(string firearmType)
        {
			// The fallback comes from a flag constant compared with zero; callers get it when
			// TryOpen fails or the conversion throws.
			bool result = Singletons.IntConstants.GetFlag(3440) != 0;
			string query = Singletons.StringResources.GetString(32057);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(31924), firearmType);
					// Convert.ToBoolean turns a null scalar (no row) into false but throws
					// InvalidCastException on DBNull, which the catch reports while the fallback
					// stays; a numeric column converts as non-zero means true, so 1 gives true and
					// 0 gives false.
					result = System.Convert.ToBoolean(command.ExecuteScalar());
				}
				catch (System.Exception ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3444));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		/// <summary>
		/// Same scalar-to-string handling as GetATFFirearmType, keyed by serial number under a
		/// different parameter name.
		/// </summary>
		public string GetFirearmTypeFromSerial(string serialNumber)
        {
			string result = string.Empty;
			string query = Singletons.StringResources.GetString(32168);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(15263), serialNumber);
					result = System.Convert.ToString(command.ExecuteScalar());
				}
				catch (System.Exception ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3448));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		/// <summary>
		/// Fills a DataTable from the query. Only SqlException is caught, so any other exception
		/// propagates after finally closes the connection; an empty table comes back when TryOpen
		/// fails.
		/// </summary>
		public System.Data.DataTable GetBuyerInfo(int _4473id)
        {
			string query = Singletons.StringResources.GetString(32494);
			System.Data.DataTable table = new System.Data.DataTable();
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
					adapter.SelectCommand = new System.Data.SqlClient.SqlCommand(query, connection);
					adapter.SelectCommand.Parameters.AddWithValue(Singletons.StringResources.GetString(11045), _4473id);
					adapter.Fill(table);
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3452));
				}
				finally
				{
					CloseConnection();
				}
			}
			return table;
        }
		/// <summary>
		/// Uses the same query resource and parameter as GetBuyerInfo, and only the flag passed on
		/// error differs, so changing that query changes both methods.
		/// </summary>
		public System.Data.DataTable NewGetBuyerInfo(int _4473id)
        {
			string query = Singletons.StringResources.GetString(32494);
			System.Data.DataTable table = new System.Data.DataTable();
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
					adapter.SelectCommand = new System.Data.SqlClient.SqlCommand(query, connection);
					adapter.SelectCommand.Parameters.AddWithValue(Singletons.StringResources.GetString(11045), _4473id);
					adapter.Fill(table);
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3456));
				}
				finally
				{
					CloseConnection();
				}
			}
			return table;
        }
		/// <summary>
		/// Looks up by SKU, while the two-argument overloads below look up by manufacturer and
		/// model.
		/// </summary>
		public string GetCBFirearmType(string SKU)
        {
			string result = string.Empty;
			string query = Singletons.StringResources.GetString(32579);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(32678), SKU);
					result = System.Convert.ToString(command.ExecuteScalar());
				}
				catch (System.Exception ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3460));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
        
		public string GetCBFirearmType(string Model, string Man)
        {
			string result = string.Empty;
			string query = Singletons.StringResources.GetString(32685);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					// Manufacturer is bound before model, the reverse of the argument order.
					// SqlCommand binds parameters by name, so this order does not change the
					// result.
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(32907), Man);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(32914), Model);
					result = System.Convert.ToString(command.ExecuteScalar());
				}
				catch (System.Exception ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3464));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		/// <summary>
		/// Takes the same manufacturer and model binding as GetCBFirearmType(Model, Man) but reads
		/// a different query, so the same pair yields a different value.
		/// </summary>
		public string GetCBCaliberGauge(string Model, string Man)
        {
			string result = string.Empty;
			string query = Singletons.StringResources.GetString(32921);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(32907), Man);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(32914), Model);
					result = System.Convert.ToString(command.ExecuteScalar());
				}
				catch (System.Exception ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3468));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		/// <summary>
		/// Third lookup on the manufacturer and model pair, with the same empty-string result on no
		/// row, NULL, failed open or error.
		/// </summary>
		public string GetCBDescription(string Model, string Man)
        {
			string result = string.Empty;
			string query = Singletons.StringResources.GetString(33147);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(32907), Man);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(32914), Model);
					result = System.Convert.ToString(command.ExecuteScalar());
				}
				catch (System.Exception ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3472));
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		/// <summary>
		/// Returns the flag-constant fallback whenever the ID can't be read. The empty catch means
		/// failures here are never reported through InstanceHolder1429.
		/// </summary>
		public int GetFirearmID(string serialNumber)
        {
			int result = Singletons.IntConstants.GetFlag(3476);
			string query = Singletons.StringResources.GetString(33369);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(15734), serialNumber);
					// A null scalar (no row) becomes null?.ToString() + "" = "", and DBNull also
					// prints as "", so Convert.ToInt32("") throws FormatException, which is
					// swallowed and leaves the fallback. A scalar of 42 becomes "42" and then 42.
					result = System.Convert.ToInt32(command.ExecuteScalar()?.ToString() + string.Empty);
				}
				catch
				{
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
        
		/// <summary>
		/// Overload keyed by an integer parent id, with the same conversion and silent failure as
		/// the serial-number version and its own fallback constant.
		/// </summary>
		public int GetFirearmID(int parent_id)
        {
			int result = Singletons.IntConstants.GetFlag(3480);
			string query = Singletons.StringResources.GetString(33965);
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, connection);
					command.Parameters.AddWithValue(Singletons.StringResources.GetString(34169), parent_id);
					result = System.Convert.ToInt32(command.ExecuteScalar()?.ToString() + string.Empty);
				}
				catch
				{
				}
				finally
				{
					CloseConnection();
				}
			}
			return result;
        }
		/// <summary>
		/// DataTable lookup by id, with the same SqlException-only handling as GetBuyerInfo.
		/// </summary>
		public System.Data.DataTable GetEventInfo(int id)
        {
			string query = Singletons.StringResources.GetString(34188);
			System.Data.DataTable table = new System.Data.DataTable();
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
					adapter.SelectCommand = new System.Data.SqlClient.SqlCommand(query, connection);
					adapter.SelectCommand.Parameters.AddWithValue(Singletons.StringResources.GetString(34311), id);
					adapter.Fill(table);
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3484));
				}
				finally
				{
					CloseConnection();
				}
			}
			return table;
        }
		/// <summary>
		/// DataTable lookup by SKU using the same adapter pattern; an empty table is returned when
		/// TryOpen fails.
		/// </summary>
		public System.Data.DataTable GetFirearmInfo(string skuNum)
        {
			string query = Singletons.StringResources.GetString(34326);
			System.Data.DataTable table = new System.Data.DataTable();
			if (TryOpen())
			{
				try
				{
					System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter();
					adapter.SelectCommand = new System.Data.SqlClient.SqlCommand(query, connection);
					adapter.SelectCommand.Parameters.AddWithValue(Singletons.StringResources.GetString(34588), skuNum);
					adapter.Fill(table);
					CloseConnection();
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					Singletons.InstanceHolder1429.Invoke(ex.ToString(), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3488));
				}
				finally
				{
					// Runs on every path that got past TryOpen, including a non-SQL exception that
					// escapes the narrower catch above.
					CloseConnection();
				}
			}
			return table;
        }
    }
}
