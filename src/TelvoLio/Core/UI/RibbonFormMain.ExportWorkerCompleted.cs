/*
 * Handles the end of an export background run and drives two periodic worker cycles. When an
 * export finishes and the form is not closing, a licensed instance writes each ImportedName in
 * pageTable to FailedEmailNotifications.txt in the caption folder. When pageTable has rows, it
 * also mails a list starting with the registered company and owner. It then restarts
 * progressTimer. The tick handlers start the primary or tertiary worker only when a network is
 * available and that worker is idle, then wait for it to finish.
 */
namespace TelvoLio.Core.UI
{
    using Singletons;
    using DevComponents.DotNetBar;
    using TelvoLio.Mail;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    public partial class RibbonFormMain : RibbonForm
    {
        private void ExportWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the form is closing, only the blinking button is updated, and the method
            // returns before progressTimer is restarted.
            if (this.isClosing)
            {
                this.blinkButton.Visible = IntConstants.GetFlag(93700) != 0;
                return;
            }
            else if (this.isLicensed2)
            {
                // With no rows, the loop below writes nothing, so the file is created or truncated
                // to empty, because a StreamWriter opened on a path overwrites instead of
                // appending.
                if (this.pageTable.Rows.Count == 0)
                {
                    using (StreamWriter writer = new StreamWriter(this.caption + "\\FailedEmailNotifications.txt"))
                    {
                        foreach (DataRow row in this.pageTable.Rows)
                        {
                            writer.WriteLine($"No Provider Email <{row["ImportedName"]}>");
                        }
                    }
                    this.blinkButton.Visible = IntConstants.GetFlag(93704) != 0;
                }
                else
                {
                    // Each ImportedName is appended after a comma, so rows A and B give "No
                    // Provider Email <company, owner, FFL Tools>, A, B" as the mail body.
                    string str = $"No Provider Email <{this.RegisteredCompany}, {this.RegisteredOwner}, FFL Tools>";
                    using (StreamWriter writer2 = new StreamWriter(this.caption + "\\FailedEmailNotifications.txt"))
                    {
                        foreach (DataRow row2 in this.pageTable.Rows)
                        {
                            writer2.WriteLine($"No Provider Email <{row2["ImportedName"]}>");
                            str = $"{str}, {row2["ImportedName"]}";
                        }
                    }
                    SMTP smtp = new SMTP();
                    smtp.message.IsBodyHtml = IntConstants.GetFlag(93708) != 0;
                    smtp.message.Subject = "TelvoLio - No Provider Files";
                    smtp.message.To = "notifications@inbound.example";
                    smtp.message.HtmlBody = str;
                    smtp.SendMessage();
                    this.blinkButton.Visible = IntConstants.GetFlag(93712) != 0;
                }
            }
            // A cancelled run and a completed run each take a different flag value as the restart
            // interval.
            this.progressTimer.Interval = e.Cancelled ? IntConstants.GetFlag(93720) : IntConstants.GetFlag(93716);
            this.progressTimer.Start();
        }

        private void UpdateTimerTick(object sender, EventArgs e)
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                if (!this.BackgroundWorkerPrimary.IsBusy)
                {
                    this.BackgroundWorkerPrimary.RunWorkerAsync();
                }
                // This pumps messages with DoEvents until the worker finishes, so the form keeps
                // responding and the worker's completion event can run while this handler waits.
                while (this.BackgroundWorkerPrimary.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }

        private void CheckWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // pollTimer is restarted in CheckWorkerCompleted, so polling pauses for the whole run
            // of the tertiary worker.
            this.pollTimer.Stop();
            if (this.BackgroundWorkerTertiary.CancellationPending)
            {
                // Cancellation is checked only once, at the start, and e.Cancel takes a flag value
                // rather than a literal true.
                e.Cancel = IntConstants.GetFlag(93724) != 0;
            }
            else if (NetworkInterface.GetIsNetworkAvailable())
            {
                this.errorReporter.Report(StringResources.GetString(268678), IntConstants.GetFlag(93728), IntConstants.GetFlag(93732), "", "");
                this.commandRefreshAll.Enabled = IntConstants.GetFlag(93736) != 0;
            }
        }

        private void CheckWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.pollTimer.Start();
        }

        private void CheckTimerTick(object sender, EventArgs e)
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                if (!this.BackgroundWorkerTertiary.IsBusy)
                {
                    this.BackgroundWorkerTertiary.RunWorkerAsync();
                }
                // As in UpdateTimerTick, this waits for the tertiary worker, and its completion
                // handler restarts pollTimer.
                while (this.BackgroundWorkerTertiary.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }
    }
}
