using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TelvoLio.Tests
{
    // The program's start (App.Shared.Launcher) and the windows it shows before the main window.
    public class StartTests
    {
        static readonly MethodInfo CopyWithFallback =
            Type.GetType("App.Shared.Launcher, TelvoLio", true).GetMethod("CopyWithFallback", BindingFlags.Public | BindingFlags.Static);

        [Fact]
        public void CopyWithFallbackReplacesAnExistingFileAndCopiesANewOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var source = new FileInfo(Path.Combine(dir, "vfp9r.dll"));
                var destination = new FileInfo(Path.Combine(dir, "app-vfp9r.dll"));
                var backup = new FileInfo(Path.Combine(dir, "backup-vfp9r.dll"));
                File.WriteAllText(source.FullName, "new");

                CopyWithFallback.Invoke(null, new object[] { source, destination, backup });
                Assert.Equal("new", File.ReadAllText(destination.FullName));

                File.WriteAllText(source.FullName, "newer");
                destination.Refresh();
                CopyWithFallback.Invoke(null, new object[] { source, destination, backup });
                Assert.Equal("newer", File.ReadAllText(destination.FullName));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ElevationWindowShowsItsMessageAndButtons()
        {
            using (var window = (Form)Activator.CreateInstance(Type.GetType("TelvoLio.UserElevation.Elevation, TelvoLio", true)))
            {
                window.Shown += (s, e) => ((Form)s).CancelButton.PerformClick();
                Assert.Equal(DialogResult.Cancel, window.ShowDialog());
                var texts = window.Controls.Cast<Control>().Select(c => c.Text).ToList();
                Assert.Contains(texts, t => t.Contains("administrator"));
                Assert.Contains("Cancel", texts);
                Assert.True(window.Controls.Cast<Control>().All(c => c.Width > 0 && c.Height > 0));
            }
        }
    
        static int Run(string file, string args, string workDir, string registry)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = workDir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (var p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(120000));
                return p.ExitCode;
            }
        }

        // The start as the README's start command runs it: TelvoLio.exe with its own settings, the SQL Server stand-in at
        // the address they name, the program's C:\ProgramData folder and registry store below its working folder.
        [Fact]
        public void TheStartReachesTheDatabaseRunsItsChecksAndLogsThem()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TelvoLio.exe");
            string cs = ConfigurationManager.OpenExeConfiguration(exe).ConnectionStrings
                .ConnectionStrings["TelvoLio.Properties.Settings.telvolioConnectionString"].ConnectionString;
            string home = Path.Combine(Path.GetTempPath(), "telvolio-" + Guid.NewGuid().ToString("N"));
            string logFolder = Path.Combine(home, "C:/ProgramData/Full Featured Licensing/RFID4473Seller");
            Directory.CreateDirectory(logFolder);
            string registry = Path.Combine(home, "registry");
            try
            {
                File.WriteAllText(Path.Combine(home, "seed.cs"), "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\").SetValue(\"ProductName\", \"Windows\");");
                Assert.Equal(0, Run("csharp", "seed.cs", home, registry));
                using (new SqlServerStandIn(cs))
                    Assert.Equal(0, Run("mono", "\"" + exe + "\"", home, registry));
                // The probe reached the database, so the start went on to its single-instance step and, with no
                // support files to migrate, logged whether it runs as administrator (root: True).
                Assert.EndsWith(" True", File.ReadAllText(Path.Combine(logFolder, "ErrorLog.txt")).Trim());
                // The compatibility flag was written for the program under the product name's first word.
                Assert.True(Directory.Exists(Path.Combine(registry, "LocalMachine/software/microsoft/windows nt/currentversion/appcompatflags/layers")));
            }
            finally
            {
                // MONO_IOMAP in this process would map the "C:" folder's name; rm takes the names as they are.
                Process.Start("rm", "-rf \"" + home + "\"").WaitForExit();
            }
        }
    
        // A window of the 4473 part built on the DotNetBar stand-in: it shows its spinner, not yet its button.
        [Fact]
        public void WaitingWindowShowsItsSpinnerUnderXvfb()
        {
            using (var window = (Form)Activator.CreateInstance(Type.GetType("TelvoLio.Form4473.Waiting, TelvoLio", true)))
            {
                bool spinnerShown = false, buttonShown = true;
                window.Shown += (s, e) =>
                {
                    var controls = window.Controls.Cast<Control>().ToList();
                    spinnerShown = controls.Single(c => c.GetType().Name == "CircularProgress").Visible;
                    buttonShown = controls.OfType<Button>().Single().Visible;
                    window.Close();
                };
                window.ShowDialog();
                Assert.True(spinnerShown);
                Assert.False(buttonShown);
            }
        }

        // The Waiting window goes on polling the sale's status after View Current is clicked (the click gives the
        // button the focus and marks the sale), so the next tick reads the status and closes the window.
        [Fact]
        public void WaitingWindowPollsOnAfterViewCurrentIsClicked()
        {
            using (var sql = new SqlServerStandIn())
            using (var window = (Form)Activator.CreateInstance(Type.GetType("TelvoLio.Form4473.Waiting, TelvoLio", true)))
            {
                sql.Scalar("INSERT INTO Status (id, StatusCode) VALUES (31, 0)");
                Action<string> handler = name => window.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { window, EventArgs.Empty });
                var button = window.Controls.OfType<Button>().Single();
                window.Shown += (s, e) =>
                {
                    window.Controls.OfType<TextBox>().Single().Text = "31";
                    handler("tmrViewDelay_Tick");
                    window.ActiveControl = button;
                    button.PerformClick();
                    handler("tmrSoldDelay_Tick");
                    window.Close();
                };
                window.ShowDialog();
                Assert.Equal(1, (int)window.GetType().GetField("status").GetValue(window));
            }
        }
    }
}
