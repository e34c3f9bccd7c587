/*
 * Opens the entry at Index in PathList, either with a program whose location is read from the
 * SStMap table under code FFLDIR or, when that value is blank, by starting the entry directly. A
 * failed configured start falls back to starting the entry itself. NormalizePath separately trims
 * a code string down to at most five characters.
 */
using TelvoLio;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace App.Singletons
{
    internal sealed partial class PdfLoader
    {
        /// <summary>
        /// Any exception from LaunchFile, including an out-of-range Index or a failed fallback
        /// start, becomes false.
        /// </summary>
        public bool TryLaunch()
        {
            try
            {
                LaunchFile(PathList[Index]);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string NormalizePath(string referralCode)
        {
            string code = referralCode;
            // Case-insensitive: removes a leading "fw", or a leading "ffl" only when a digit
            // follows, so "FFL12345678 x" becomes "12345678 x".
            code = Regex.Replace(code, @"(?i)^fw|^ffl(?=\d)", "");
            // An empty separator array splits on whitespace, keeping the first token ("12345678");
            // blank input yields an empty string.
            code = code.Split(new char[0], StringSplitOptions.RemoveEmptyEntries)
                           .FirstOrDefault() ?? string.Empty;
            // Longer codes are cut to five characters, so "12345678" gives "12345".
            if (code.Length > 5)
            {
                code = code.Substring(0, 5);
            }
            return code;
        }

        private void LaunchFile(string email)
        {
            string szfilepath = string.Empty;

            TelvoLio.DataAccess dataAccess = new TelvoLio.DataAccess();
            try
            {
                szfilepath = dataAccess.SelectAString("Select Value from SStMap where Code = 'FFLDIR'");
            }
            finally
            {
                // Disposing in finally releases the data access even when the query throws.
                if (dataAccess != null)
                {
                    dataAccess.Dispose();
                }
            }

            if (!string.IsNullOrWhiteSpace(szfilepath))
            {
                Process process = new Process();
                try
                {
                    process.StartInfo.FileName = szfilepath ?? "";
                    // Quoting keeps a path containing spaces as one argument.
                    process.StartInfo.Arguments = "\"" + (email ?? "") + "\"";
                    process.Start();
                    return;
                }
                catch
                {
                    // If the configured program cannot start, the entry is started directly
                    // instead.
                    Process.Start(email ?? "");
                    return;
                }
                finally
                {
                    process.Dispose();
                }
            }

            Process p = new Process();
            try
            {
                p.StartInfo.FileName = email ?? "";
                bool started = p.Start();
                return;
            }
            catch
            {
                Process.Start(email ?? "");
                return;
            }
            finally
            {
                p.Dispose();
            }
        }
    }
}
