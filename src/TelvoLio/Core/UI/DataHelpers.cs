using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Core.UI
{
    /// <summary>Table reads and deletes of the event log window (written from its callers).</summary>
    public static class DataHelpers
    {
        /// <summary>
        /// The rows of a table, filtered by a WHERE clause whose @names take the given values in order (each value given as
        /// its type name and value), in the given order.
        /// </summary>
        public static DataTable GetDataTableFromQueryOrTable(DBConnect database, string table, string where, List<object[]> parameters,
            string direction = "", string columns = "", string orderBy = "", string groupBy = "", string filter = "", bool distinct = false)
        {
            string sql = "SELECT " + (distinct ? "DISTINCT " : "") + (string.IsNullOrEmpty(columns) ? "*" : columns) + " FROM [" + table.Replace("]", "]]") + "]";
            if (!string.IsNullOrEmpty(where))
                sql += " " + where;
            if (!string.IsNullOrEmpty(orderBy))
                sql += " ORDER BY " + orderBy;
            DataTable result = new DataTable(table);
            using (SqlConnection connection = new SqlConnection(SecretProvider.GetLocalSqlServerString()))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
            {
                if (parameters != null && !string.IsNullOrEmpty(where))
                {
                    MatchCollection names = Regex.Matches(where, @"@\w+");
                    for (int i = 0; i < names.Count && i < parameters.Count; i++)
                        adapter.SelectCommand.Parameters.AddWithValue(names[i].Value, parameters[i][1] ?? DBNull.Value);
                }
                adapter.Fill(result);
            }
            return result;
        }

        /// <summary>Deletes the event log entry with the id; true when a row was deleted.</summary>
        public static bool DeleteRecord(DBConnect database, int id)
        {
            using (SqlConnection connection = new SqlConnection(SecretProvider.GetLocalSqlServerString()))
            using (SqlCommand command = new SqlCommand("DELETE FROM event_log_table WHERE event_logid = @id", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
        }
    }

    /// <summary>Desktop alerts of the event log window.</summary>
    public static class Msg
    {
        public static void Show(MsgPopupSettings settings)
        {
            new DesktopAlertMessage(settings.Text, settings.AlertId, settings.AutoCloseSeconds, settings.DelayMilliseconds, settings.Color, settings.Position).Show();
        }

        public class MsgPopupSettings
        {
            public MsgPopupSettings(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
            {
                Text = text;
                AlertId = alertId;
                AutoCloseSeconds = autoCloseSeconds;
                DelayMilliseconds = delayMilliseconds;
                Color = color;
                Position = position;
            }

            public string Text { get; private set; }
            public long AlertId { get; private set; }
            public int AutoCloseSeconds { get; private set; }
            public int DelayMilliseconds { get; private set; }
            public eDesktopAlertColor Color { get; private set; }
            public eAlertPosition Position { get; private set; }
        }
    }

    /// <summary>A desktop alert made first and shown with Alert (the program's DesktopAlertMessage).</summary>
    public class DesktopAlert
    {
        private readonly DesktopAlertMessage message;

        public DesktopAlert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            message = new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }

        public void Alert()
        {
            message.Show();
        }
    }
}
