/*
 * Keeps the main ribbon form's status indicators current. It shows an update count on a toolbar
 * button while the license is active, pulls a file listing from an FTP server into the database,
 * starts a background worker, writes license details to a status label and flashes a button on a
 * timer. CheckForUpdates picks one of three button states from two tables and uses DrawCountBadge
 * to paint the count onto the icon. UpdateStatusLabel starts blinkTimer, whose ticks run
 * BlinkButton, and the form-level blinkCount field tracks how many toggles have been made.
 */
using DevComponents.DotNetBar;
using EnterpriseDT.Net.Ftp;
using TelvoLio.DBUpdate.Classes;
using TelvoLio.License;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        private void CheckForUpdates()
        {
            // Any exception is swallowed, so the button keeps whatever text and image were set
            // before the failure.
            try
            {
                if (Licensing.IsActive())
                {
                    buttonExportExcel.Visible = true;
                    // An empty detailsTable means "DB Schema Update Needed". When detailsTable has
                    // rows but historyTable is empty, a warning is shown instead of a count.
                    if (detailsTable.Rows.Count > 0)
                    {
                        if (historyTable.Rows.Count > 0)
                        {
                            buttonExportExcel.Image = Resources.Update24x24;
                            // Single-digit counts are drawn at x 13 and longer counts at x 8, so
                            // wider text still fits. A count of 5 is drawn at (13,20) and a count
                            // of 12 at (8,20).
                            if (historyTable.Rows.Count < 10)
                            {
                                buttonExportExcel.Image = DrawCountBadge(buttonExportExcel.Image, historyTable.Rows.Count, 13);
                            }
                            else
                            {
                                buttonExportExcel.Image = DrawCountBadge(buttonExportExcel.Image, historyTable.Rows.Count, 8);
                            }
                            // For example, 3 history rows and 7 detail rows give "3 of 7 Updates".
                            buttonExportExcel.Text = string.Concat(historyTable.Rows.Count.ToString(), " of ", detailsTable.Rows.Count.ToString(), " Updates");
                            buttonExportExcel.ImagePaddingHorizontal = 8;
                        }
                        else
                        {
                            buttonExportExcel.Text = string.Concat("Please Connect to Internet", detailsTable.Rows.Count.ToString(), " Updates");
                            buttonExportExcel.Image = Resources.Warning24x24;
                        }
                    }
                    else
                    {
                        buttonExportExcel.Text = "DB Schema Update Needed";
                        buttonExportExcel.Image = Resources.Warning24x24;
                    }
                }
                else
                {
                    buttonExportExcel.Visible = false;
                }
            }
            catch
            {
            }
        }

        private Image DrawCountBadge(Image img1, int value, int x)
        {
            // Drawing happens on a new bitmap copied from the passed image, and that copy is what
            // gets returned.
            Bitmap flag = new Bitmap(img1);
            Graphics flagGraphics = Graphics.FromImage(flag);
            flagGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            flagGraphics.DrawString(value.ToString(),
              new Font("Tahoma", 11, FontStyle.Bold),
              Brushes.Red, new PointF(x, 20));
            // Each call writes the badged image to indicator.png in the process's current working
            // directory.
            flag.Save("indicator.png", ImageFormat.Png);
            return flag;
        }

        private void SyncFtpFiles(object sender, EventArgs e)
        {
            if (!DataModule.IsOpen()) return;

            // The ftp_host value in row ifl_number 0 only decides whether the sync runs at all.
            // The connection itself uses the host and credentials assigned below.
            if (string.IsNullOrEmpty(dataAccess.SelectAString("SELECT ftp_host FROM fn_table WHERE ifl_number = 0"))) return;

            FTPConnection ftpClient = new FTPConnection();

            string host = "xmit2.usdoj.gov";
            string user = "<FTP_USER>";
            string pass = "<FTP_PASSWORD>";

            try
            {
                ftpClient.ServerAddress = host;
                ftpClient.UserName = user;
                ftpClient.Password = pass;
                ftpClient.TransferType = FTPTransferType.BINARY;
                ftpClient.Connect();

                string dwnDirectory = dataAccess.SelectAString("SELECT ftp_save_path FROM fn_table WHERE ifl_number = 0");
                // Returning here skips the Close call below, so the connection is closed first.
                if (string.IsNullOrEmpty(dwnDirectory)) { ftpClient.Close(); return; }

                ftpClient.ChangeWorkingDirectory(dwnDirectory);
                // Only files are kept, with directories dropped, and they are ordered newest first
                // by LastModified.
                FTPFile[] files = ftpClient.GetFileInfos().OrderByDescending(f => f.LastModified).Where(f => !f.Dir).ToArray();
                dataAccess.UpdateFtpStatus("FTP Check", true, 0, 0, "", "");

                for (var i = 0; i < files.Length; i = i + 1)
                {
                    // Each file name is passed to BulkUploadImport one at a time, in newest-first
                    // order.
                    dataAccess.BulkUploadImport(files[i].Name);
                }
            }
            catch
            {
            }
            // This line is reached after a normal finish and also after any exception caught
            // above.
            ftpClient.Close();
        }

        private void RunStatusWorker(object sender, EventArgs e)
        {
            if (DataModule.GetDatabaseStatus() == "Unavailable") return;

            // StatusUpdating is set before the worker starts, so repeated timer ticks do not try
            // to start cleanupWorker again while the flag remains set.
            if (StatusUpdating) return;
            try
            {
                StatusUpdating = true;
                cleanupWorker.RunWorkerAsync();
            }
            catch
            {
            }
        }

        private void UpdateStatusLabel(object sender, EventArgs e)
        {
            if (DataModule.GetDatabaseStatus() == "Unavailable") return;

            ApplyUpdates update = null;
            if (Licensing.IsActive())
            {
                update = new ApplyUpdates(true);
                try
                {
                }
                finally
                {
                    // The ApplyUpdates instance is disposed straight after it is constructed.
                    update?.Dispose();
                }
            }

            try
            {
                if (blinkButton.Visible) blinkTimer.Start();
            }
            catch
            {
            }

            bool mIsTrial = dataAccess.IsTrial;
            subscription = Licensing.GetBroadcast();

            int days;
            if (subscription.IsBroadcast)
            {
                // Remaining days are Days minus ToDay, and any result below 1 is shown as 0. For
                // example, Days 30 and ToDay 12 give 18, while ToDay 35 gives 0.
                days = subscription.Days - dataAccess.ToDay;
                days = days < 1 ? 0 : days;
                statusLabel2.Text = string.Concat("Message | Users ", subscription.LicenseCount.ToString(), " | Days Remaining: ", days.ToString());
                return;
            }

            // When Days equals 1, the label shows the owner, version and count, with no remaining
            // days.
            if (subscription.Days == 1)
            {
                statusLabel2.Text = string.Concat("License | ", subscription.Owner, " | Version ", Assembly.GetExecutingAssembly().GetName().Version.ToString(), " | Count[", subscription.LicenseCount.ToString(), "]");
                return;
            }

            days = subscription.Days - dataAccess.ToDay;
            days = days < 1 ? 0 : days;
            statusLabel2.Text = string.Concat("License | ", subscription.Owner, " | Count[", subscription.Days.ToString(), "] | Version ", Assembly.GetExecutingAssembly().GetName().Version.ToString(), " | Users ", subscription.LicenseCount.ToString(), " | Days Remaining: ", days.ToString());
        }

        private void BlinkButton(object sender, EventArgs e)
        {
            if (blinkButton.Visible)
            {
                // Six ticks alternate orange and the default colour, which makes three full
                // flashes. The timer then stops and blinkCount goes back to 0, so the next start
                // flashes again. While the button is hidden, ticks change nothing.
                if (blinkCount < 6)
                {
                    if (blinkButton.ColorTable == eButtonColor.Orange)
                    {
                        blinkButton.ColorTable = eButtonColor.Office2007WithBackground;
                    }
                    else
                    {
                        blinkButton.ColorTable = eButtonColor.Orange;
                    }
                    blinkCount += 1;
                    return;
                }
                blinkTimer.Stop();
                blinkCount = 0;
            }
        }
    }
}
