/*
 * Reads and updates firearm inventory data over the connection shared by this partial class. Each
 * method loads its command text from the string resources and calls TryOpen. Only if that returns
 * true does it build and run the command, closing the connection in a finally block. Table methods
 * create a DataTable before opening and return it in every case, while count methods turn a single
 * returned value into an int. Exceptions thrown inside the try blocks do not reach the caller:
 * each catch passes the exception's text, one shared resource string and its own constant to the
 * same handler, and the caller gets the empty, partly filled or starting value instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Singletons;

namespace TelvoLio
{
	public partial class DBConnect
	{
		/// <summary>
		/// Returns rows for one id, bound under parameter key 11045. UpdateFirearmInventoryDate and
		/// the int overload of GetLostStolenFirearms bind under the same key, so the command texts
		/// they load have to use that placeholder name.
		/// </summary>
		public DataTable GetFirearmInfo(int id)
		{
			string cmdTxt = Singletons.StringResources.GetString(34601);
			// The table exists before TryOpen runs, so a failed open returns this empty table
			// rather than null. A caller cannot tell a failed open from a query that matched
			// nothing.
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					// The parameter is added after the command has been set on the adapter, and it
					// is reached through the adapter rather than through a local command variable.
					// The returned SqlParameter is not used again.
					SqlParameter parameter = Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(Singletons.InletHolder.Call(dataAdapter)), Singletons.StringResources.GetString(11045), id);
					// The table is handed to the adapter call and the returned count is discarded.
					// If this call throws, the table is still returned in whatever state the call
					// left it.
					int num = Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					// Every catch in this method group passes the same resource string (12358) but
					// a constant of its own: 3492 here, 3496 and 3500 in the next two methods, and
					// so on down the file.
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3492));
				}
				finally
				{
					// This is reached only on the path where TryOpen succeeded, and the bool it
					// returns is ignored.
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Same flow as the id overload, but with its own command text and no parameter, so the
		/// adapter call receives the whole result of that command.
		/// </summary>
		public DataTable GetFirearmInfo()
		{
			string cmdTxt = Singletons.StringResources.GetString(34692);
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					int num = Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3496));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		public DataTable GetFirearmInventory()
		{
			// Differs from the parameterless GetFirearmInfo only in the command resource and the
			// catch constant.
			string cmdTxt = Singletons.StringResources.GetString(34848);
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					int num = Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3500));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Writes one record. The id is bound under key 11045 and a DateTime under key 36162, and
		/// the command is executed directly without any DataTable.
		/// </summary>
		public void UpdateFirearmInventoryDate(int id, bool setOld = false)
		{
			string cmdTxt = Singletons.StringResources.GetString(36028);
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlCommand command = Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection);
					Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(command), Singletons.StringResources.GetString(11045), id);
					// setOld changes only the value bound under key 36162. When it is true, the
					// current DateTime and constant 3504 go through InstanceHolder1305 and that
					// result is bound. When it is false, the current DateTime is bound as it is.
					if (setOld)
					{
						DateTime now = Singletons.SingletonHolder0765.Invoke();
						Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(command), Singletons.StringResources.GetString(36162), Singletons.InstanceHolder1305.Invoke(ref now, Singletons.IntConstants.GetFlag(3504)));
					}
					else
					{
						Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(command), Singletons.StringResources.GetString(36162), Singletons.SingletonHolder0765.Invoke());
					}
					// The int returned here is discarded and the method returns void, so callers
					// get no signal of how the update went, even when the catch ran.
					int num = Singletons.SingletonHolder142.Call(command);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3508));
				}
				finally
				{
					this.CloseConnection();
				}
			}
		}

		/// <summary>
		/// Parameterless lookup following the same open, adapter and close sequence as
		/// GetFirearmInventory.
		/// </summary>
		public DataTable GetFirearmTypes()
		{
			string cmdTxt = Singletons.StringResources.GetString(36173);
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					int num = Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3512));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		/// <summary>
		/// The int overload binds the id under key 36412 and uses command 36258. The string
		/// overload below uses a different command and parameter key, so the two overloads are not
		/// interchangeable.
		/// </summary>
		public DataTable GetIDInfo(int id)
		{
			string cmdTxt = Singletons.StringResources.GetString(36258);
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					SqlParameter parameter = Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(Singletons.InletHolder.Call(dataAdapter)), Singletons.StringResources.GetString(36412), id);
					int num = Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3516));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		/// <summary>
		/// iddescription is passed to the parameter call as given, including null. The count
		/// returned by the adapter call is not even stored here.
		/// </summary>
		public DataTable GetIDInfo(string iddescription)
		{
			string cmdTxt = Singletons.StringResources.GetString(36421);
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					SqlParameter parameter = Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(Singletons.InletHolder.Call(dataAdapter)), Singletons.StringResources.GetString(36615), iddescription);
					Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3520));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		public int GetLicenseCount(string license_key)
		{
			DateTime time = Singletons.SingletonHolder0765.Invoke();
			// expDate is the current time passed with the numeric constant 3524 through
			// DateOffsetHolder. It is then formatted with the format resource 36642 into the
			// string Day.
			DateTime expDate = Singletons.DateOffsetHolder.Invoke(ref time, Singletons.IntConstants.GetNumber(3524));
			string Day = Singletons.InstanceHolder0594.Invoke(ref expDate, Singletons.StringResources.GetString(36642));
			// Day is placed between two resource fragments inside the command text itself, so the
			// SQL text changes with the date. Only license_key travels as a parameter.
			string cmdTxt = Singletons.SingletonHolder1113.Invoke(Singletons.StringResources.GetString(36681), Day, Singletons.StringResources.GetString(36863));
			// This starting value is returned when TryOpen fails, or when anything in the try
			// throws before the final assignment below.
			int result = Singletons.IntConstants.GetFlag(3532);
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlCommand command = Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection);
					Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(command), Singletons.StringResources.GetString(36866), license_key);
					object value = Singletons.SingletonHolder043.Call(command);
					// A null scalar becomes a null string, which is passed with string.Empty to
					// InstanceHolder10910. InstanceHolder1347 then turns that result into the int.
					// If the conversion throws, result keeps its starting value.
					string text = value == null ? null : Singletons.StaticHolder013.Call(value);
					result = Singletons.InstanceHolder1347.Invoke(Singletons.InstanceHolder10910.Invoke(text, string.Empty));
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3536));
				}
				finally
				{
					this.CloseConnection();
				}
			}
			return result;
		}

		/// <summary>
		/// disNumber is not bound by itself. It is first combined with resource 29636 by
		/// InstanceHolder10910, and that result is bound under key 37173.
		/// </summary>
		public DataTable GetLostStolenFirearms(string disNumber)
		{
			string cmdTxt = Singletons.StringResources.GetString(36889);
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(Singletons.InletHolder.Call(dataAdapter)), Singletons.StringResources.GetString(37173), Singletons.InstanceHolder10910.Invoke(Singletons.StringResources.GetString(29636), disNumber));
					int num = Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3540));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Uses the same parameter key 11045 as GetFirearmInfo(int) but a different command text
		/// (37192).
		/// </summary>
		public DataTable GetLostStolenFirearms(int _4473id)
		{
			string cmdTxt = Singletons.StringResources.GetString(37192);
			DataTable dataTable = Singletons.SingletonHolder0325.Invoke();
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					SqlDataAdapter dataAdapter = Singletons.SingletonHolder0935.Invoke();
					Singletons.AdapterCommandSetter.Call(dataAdapter, Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					SqlParameter parameter = Singletons.InstanceHolder13310.Call(Singletons.InstanceHolder148.Call(Singletons.InletHolder.Call(dataAdapter)), Singletons.StringResources.GetString(11045), _4473id);
					int num = Singletons.Orchid.Call(dataAdapter, dataTable);
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3544));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Parameterless scalar count. The command is created inline and never kept, and the result
		/// follows the same null-to-string-to-int path as GetLicenseCount.
		/// </summary>
		public int GetLostStolenCount()
		{
			string cmdTxt = Singletons.StringResources.GetString(37980);
			int result = Singletons.IntConstants.GetFlag(3548);
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					object value = Singletons.SingletonHolder043.Call(Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					string text = value == null ? null : Singletons.StaticHolder013.Call(value);
					result = Singletons.InstanceHolder1347.Invoke(Singletons.InstanceHolder10910.Invoke(text, string.Empty));
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3552));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return result;
		}

		public int GetMax4473ID()
		{
			// The starting value 3556 is returned if TryOpen fails or the conversion throws.
			// Callers therefore cannot tell that value from a real maximum.
			int result = Singletons.IntConstants.GetFlag(3556);
			string cmdTxt = Singletons.StringResources.GetString(38089);
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					object value = Singletons.SingletonHolder043.Call(Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					string text = value == null ? null : Singletons.StaticHolder013.Call(value);
					result = Singletons.InstanceHolder1347.Invoke(Singletons.InstanceHolder10910.Invoke(text, string.Empty));
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3560));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return result;
		}

		/// <summary>
		/// Same scalar-to-int path with its own command (38186) and starting value (3564). Its
		/// catch constant 3568 is the last in the sequence of per-method constants.
		/// </summary>
		public int GetMaxFirearmsCount()
		{
			string cmdTxt = Singletons.StringResources.GetString(38186);
			int result = Singletons.IntConstants.GetFlag(3564);
			bool flag = this.TryOpen();
			if (flag)
			{
				try
				{
					object value = Singletons.SingletonHolder043.Call(Singletons.InstanceHolder283.Invoke(cmdTxt, this.connection));
					string text = value == null ? null : Singletons.StaticHolder013.Call(value);
					result = Singletons.InstanceHolder1347.Invoke(Singletons.InstanceHolder10910.Invoke(text, string.Empty));
				}
				catch (Exception ex)
				{
					Exception ex2 = ex;
					Singletons.InstanceHolder1429.Invoke(Singletons.StaticHolder013.Call(ex2), Singletons.StringResources.GetString(12358), Singletons.IntConstants.GetFlag(3568));
				}
				finally
				{
					bool flag2 = this.CloseConnection();
				}
			}
			return result;
		}
	}
}
