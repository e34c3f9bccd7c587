/*
 * Shuts down the main ribbon form. On closing, it asks busy background workers to cancel, closes
 * the open forms, ends outside processes found by name or by tab titles read through UI
 * Automation, and then disposes the data access object. A second closing handler logs the close
 * and then calls three settings and ribbon methods in turn. Failures in the closing and disposal
 * steps are swallowed so the close goes on.
 */
using System;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only sets a cancellation request and returns; it does not wait for the
            // worker to stop.
            if (BackgroundWorkerQuaternary.IsBusy) { BackgroundWorkerQuaternary.CancelAsync(); }
            if (BackgroundWorkerTertiary.IsBusy) { BackgroundWorkerTertiary.CancelAsync(); }
            if (BackgroundWorkerPrimary.IsBusy) { BackgroundWorkerPrimary.CancelAsync(); }
            if (BackgroundWorkerSecondary.IsBusy) { BackgroundWorkerSecondary.CancelAsync(); }

            try
            {
                // Walks from the end so that forms leaving OpenForms as they close do not shift
                // the indexes still to be visited.
                for (int index = Application.OpenForms.Count - 1; index >= 0; index--)
                {
                    Application.OpenForms[index].Close();
                }
                // Runs only if every Close above returned without throwing; any exception skips
                // it.
                CloseProcessesWithTabs();
            }
            catch { }
            // Kept in its own try so disposal is still attempted when closing forms or processes
            // failed.
            try { dataAccess.Dispose(); } catch { }
        }

        private void SaveStateOnClose(object sender, FormClosingEventArgs e)
        {
            FFLC.Log.LogNotice("Closing Main Form");
            InitializeSettings();
            RefreshRibbonPermissions();
            ApplyRibbonLayout();
        }

        private static void CloseProcessesWithTabs()
        {
            // Every process with exactly this name is killed; an empty array leaves the loop doing
            // nothing.
            var processes = System.Diagnostics.Process.GetProcessesByName("FIREARMS_TRACKING_SOLUTIONS");
            for (int index = 0; index < processes.Length; index++)
            {
                processes[index].Kill();
            }

            var frameHosts = System.Diagnostics.Process.GetProcessesByName("ApplicationFrameHost");
            if (frameHosts.Length > 0)
            {
                processes = frameHosts;
                for (int index = 0; index < processes.Length; index++)
                {
                    var process = processes[index];
                    // Only host processes that have a main window can be inspected through UI
                    // Automation.
                    if (process.MainWindowHandle != IntPtr.Zero)
                    {
                        var window = System.Windows.Automation.AutomationElement.FromHandle(process.MainWindowHandle);
                        var navigationCondition = new System.Windows.Automation.PropertyCondition(System.Windows.Automation.AutomationElement.NameProperty, "Navigation");
                        // Finds the element named Navigation; tab items are then searched only
                        // inside the sibling that follows it in the control view.
                        var navigation = window.FindFirst(System.Windows.Automation.TreeScope.Descendants, navigationCondition);
                        var content = System.Windows.Automation.TreeWalker.ControlViewWalker.GetNextSibling(navigation);
                        var tabCondition = new System.Windows.Automation.PropertyCondition(System.Windows.Automation.AutomationElement.ControlTypeProperty, System.Windows.Automation.ControlType.TabItem);
                        var tabs = content.FindAll(System.Windows.Automation.TreeScope.Descendants, tabCondition).GetEnumerator();
                        try
                        {
                            while (tabs.MoveNext())
                            {
                                var tab = (System.Windows.Automation.AutomationElement)tabs.Current;

                                // Each tab is read and checked inside its own try, so a failure on
                                // one tab lets the loop go on to the next.
                                try
                                {
                                    var info = tab.Current;
                                    // A match on either title kills the whole host process, not
                                    // just the tab, and a later match on the same host calls Kill
                                    // again.
                                    if (info.Name == "Manage")
                                    {
                                        process.Kill();
                                    }

                                    info = tab.Current;
                                    if (info.Name == "E-Commerce")
                                    {
                                        process.Kill();
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        finally
                        {
                            // The enumerator is disposed only if it implements IDisposable.
                            System.IDisposable disposable = tabs as System.IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                    }
                }
            }
        }
    }
}
