using System;
using System.IO;
using System.Text;

namespace App.Shared
{
    /// <summary>
    /// The program's error report: ShowError writes an exception and the values handed with it to
    /// the error log and offers the report in MainForm, which saves it through Export or SaveAs.
    /// </summary>
    internal static class ExportService
    {
        private static bool initialized;

        /// <summary>Raised by Export when the report has been written.</summary>
        public static event StatusCallback OperationCompleted;

        public static string ExportName { get; private set; } = "Error Report";

        /// <summary>Number of values recorded with the last reported error.</summary>
        public static int ItemCount { get; private set; }

        /// <summary>Folder Export writes the report to.</summary>
        public static string OutputFolder { get; set; } = TelvoLio.ErrorLogger.LogFolder;

        /// <summary>Reports every exception that leaves the program unhandled.</summary>
        public static void Initialize()
        {
            if (initialized)
                return;
            initialized = true;
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => ShowError(e.ExceptionObject as Exception);
        }

        public static void ShowError(Exception ex, params object[] values)
        {
            string report = BuildReport(ex, values);
            ItemCount = values == null ? 0 : values.Length;
            try
            {
                TelvoLio.ErrorLogger.AddtoLog(report);
            }
            catch (Exception)
            {
                // The report is still offered below when the log cannot be written.
            }
            try
            {
                using (MainForm form = new MainForm())
                {
                    form.Settings = new ExportSettings
                    {
                        Data = report,
                        ErrorText = ex == null ? string.Empty : ex.Message,
                        ExportEnabled = true,
                        SaveAsEnabled = true,
                        Folder = OutputFolder,
                        FileName = ReportFileName()
                    };
                    form.ShowDialog();
                }
            }
            catch (Exception)
            {
                // The report window could not be shown; the report stays in the error log and the
                // caller goes on with its own exception.
            }
        }

        /// <summary>Writes the report to OutputFolder and raises OperationCompleted.</summary>
        public static bool Export(string data)
        {
            Directory.CreateDirectory(OutputFolder);
            File.WriteAllText(Path.Combine(OutputFolder, ReportFileName()), data);
            StatusCallback completed = OperationCompleted;
            if (completed != null)
            {
                completed(null, new OperationResultEventArgs(true, null));
            }
            return true;
        }

        public static bool SaveAs(string data, string fileName)
        {
            File.WriteAllText(fileName, data);
            return true;
        }

        private static string ReportFileName()
        {
            return ExportName + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".txt";
        }

        private static string BuildReport(Exception ex, object[] values)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ex == null ? "Unknown error" : ex.ToString());
            if (values != null)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    object value = values[i];
                    sb.AppendFormat("[{0}] {1}: {2}", i, value == null ? "null" : value.GetType().FullName, value == null ? string.Empty : value.ToString());
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }
    }
}
