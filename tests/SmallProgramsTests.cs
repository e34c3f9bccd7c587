using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TelvoLio.Tests
{
    // Runs the two small console programs as their README commands do: under mono, with MONO_IOMAP=all.
    public class SmallProgramsTests
    {
        static string Here => AppDomain.CurrentDomain.BaseDirectory;

        static void RunMono(string exe, string workDir, params (string, string)[] env)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = workDir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (var (k, v) in env) psi.EnvironmentVariables[k] = v;
            using (var p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void CSVUpdateCopiesOnlyCsvAndXlsBesideItIntoTheImportFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "csvupdate-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Here, "CSVUpdate.exe"), Path.Combine(dir, "CSVUpdate.exe"));
            string tag = Guid.NewGuid().ToString("N");
            foreach (var name in new[] { tag + ".csv", tag + ".xls", tag + ".txt", tag + ".b.csv", tag + ".CSV2" })
                File.WriteAllText(Path.Combine(dir, name), "stock,serial\n1,A1\n");

            RunMono(Path.Combine(dir, "CSVUpdate.exe"), dir);

            // Mono has no common documents folder: the path is "" + \TelvoLio\Import\, mapped by MONO_IOMAP.
            string import = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "/TelvoLio/Import/";
            try
            {
                Assert.Equal("stock,serial\n1,A1\n", File.ReadAllText(import + tag + ".csv"));
                Assert.True(File.Exists(import + tag + ".xls"));
                Assert.False(File.Exists(import + tag + ".txt"));
                Assert.False(File.Exists(import + tag + ".b.csv"));
                Assert.False(File.Exists(import + tag + ".CSV2"));
            }
            finally
            {
                foreach (var f in Directory.GetFiles(import, tag + "*")) File.Delete(f);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CreateTelvoLioLogCreatesItsSourceInTheLocalEventLogStore()
        {
            string store = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
            RunMono(Path.Combine(Here, "CreateTelvoLioLog.exe"), Here, ("MONO_EVENTLOG_TYPE", "local:" + store));
            Assert.True(Directory.Exists(Path.Combine(store, "FFL Tools Events", "FFL Tools Application Log")));
            // A second run finds the source and leaves it as it is.
            RunMono(Path.Combine(Here, "CreateTelvoLioLog.exe"), Here, ("MONO_EVENTLOG_TYPE", "local:" + store));
            Directory.Delete(store, true);
        }
    }
}
