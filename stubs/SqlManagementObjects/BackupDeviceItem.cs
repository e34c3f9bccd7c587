// Stand-in for Microsoft.SqlServer.Management.Smo.BackupDeviceItem and BackupDeviceList (SMO; see the project file
// for why): where a backup is written or a restore is read from.
using System.Collections.ObjectModel;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Smo
{
    public class BackupDeviceItem
    {
        public BackupDeviceItem()
        {
        }

        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; set; }

        public DeviceType DeviceType { get; set; }

        /// <summary>The T-SQL backup device clause, its name passed as a parameter (a logical device is named as an identifier).</summary>
        internal string ToSql(SqlCommandParts parts)
        {
            switch (DeviceType)
            {
                case DeviceType.LogicalDevice:
                    return SqlCommandParts.Quote(Name);
                case DeviceType.Tape:
                    return "TAPE = " + parts.Add(Name);
                case DeviceType.Url:
                    return "URL = " + parts.Add(Name);
                case DeviceType.File:
                    return "DISK = " + parts.Add(Name);
                default:
                    throw new FailedOperationException("The device type " + DeviceType + " is not supported.", null);
            }
        }
    }

    public class BackupDeviceList : Collection<BackupDeviceItem>
    {
        public void AddDevice(string name, DeviceType deviceType)
        {
            Add(new BackupDeviceItem(name, deviceType));
        }
    }

    /// <summary>Collects the parameters of one statement.</summary>
    internal sealed class SqlCommandParts
    {
        private readonly System.Collections.Generic.List<SqlParameter> parameters = new System.Collections.Generic.List<SqlParameter>();

        public SqlParameter[] Parameters
        {
            get { return parameters.ToArray(); }
        }

        public string Add(string value)
        {
            string name = "@p" + parameters.Count;
            parameters.Add(new SqlParameter(name, System.Data.SqlDbType.NVarChar, -1) { Value = value ?? string.Empty });
            return name;
        }

        public static string Quote(string identifier)
        {
            return "[" + (identifier ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
