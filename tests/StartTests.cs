using System;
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
    }
}
