using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using TelvoLio.QBOptions;
using Xunit;

namespace TelvoLio.Tests
{
    // The QuickBooks windows of 011 reach QuickBooks through 019's provider; here against the host stand-in.
    public class QuickBooksWindowsTests
    {
        // The options window's connection test (QBTestingDialog's worker). The dialog's designer reads its .resx
        // images, which are not shipped, so the dialog is taken without its designer and its worker step is run.
        static bool RunConnectionTest(int port, string password)
        {
            var dialog = (QBTestingDialog)FormatterServices.GetUninitializedObject(typeof(QBTestingDialog));
            GC.SuppressFinalize(dialog);
            typeof(QBTestingDialog).GetField("_qbConnect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog,
                "URL=\"http://127.0.0.1:" + port + "\";User=\"qbuser\";Password=\"" + password + "\";CompanyFile=\"C:\\Company\\Sample.QBW\";ApplicationName=\"TelvoLio\"");
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            MethodInfo doWork = typeof(QBTestingDialog).GetMethod("BackgroundWorker_DoWork", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                doWork.Invoke(dialog, new object[] { worker, new DoWorkEventArgs(null) });
            }
            catch (TargetInvocationException)
            {
                // After a good connection the worker goes on to the sync steps, which read hidden tables.
            }
            return dialog.qbTestSuccess;
        }

        [Fact]
        public void OptionsConnectionTestSucceedsOnTheHostAndFailsOnARefusedLogin()
        {
            Process host = QuickBooksProviderTests.StartHost(out int port, out string data);
            try
            {
                Assert.True(RunConnectionTest(port, "qbpassword"));
                Assert.False(RunConnectionTest(port, "wrong"));
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
                File.Delete(data);
            }
        }
    }
}
