/*
 * Shows a progress dialog that tests a QuickBooks connection string and, if the connection opens,
 * runs a fixed series of sync procedures while status text updates. Load starts a dot-animation
 * timer, and Shown starts a BackgroundWorker, then pumps messages until the worker is done. The
 * worker posts fixed progress codes (0, 20, 70, 80 to 93, 100), and ProgressChanged turns each
 * code into label text and timer starts or stops. The public qbTestSuccess field carries the
 * result. RunWorkerCompleted clears it if the worker threw, then closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.CData.QuickBooks;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.QBOptions
{
    public class QBTestingDialog : OfficeForm
    {
        #region Fields (15) 

        /// <summary>
        /// Cycles 0 to 3 to drive the dot animation in labelX4.
        /// </summary>
        private int TestCount = 0;
        /// <summary>
        /// Cycles 0 to 3 to pick the labelX1 message, and is reset to 0 when progress code 80
        /// arrives.
        /// </summary>
        private int QBTestCount = 0;
        /// <summary>
        /// Set true only after the connection opens and closes without throwing. It is cleared
        /// again in RunWorkerCompleted if DoWork ends with an unhandled exception.
        /// </summary>
        public bool qbTestSuccess;
        private string _qbConnect;
        private System.ComponentModel.IContainer components;
        private ReflectionLabel reflectionLabel36;
        private ReflectionImage reflectionImage47;
        private ReflectionImage reflectionImage46;
        public System.Windows.Forms.Timer timerQuickBooks;
        public System.Windows.Forms.Timer timerTelvoLio;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private LabelX labelX4;
        private LabelX labelX3;
        private LabelX labelX1;
        /// <summary>
        /// Created at field initialisation, before the constructor body runs. It is used both to
        /// write the two settings and to save the sync tables through QBSync.TableUpdate.
        /// </summary>
        private DBConnect connect = new DBConnect(Strings.tblSettings);

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// The connection string is only stored here; nothing connects until the worker starts from
        /// Shown.
        /// </summary>
        public QBTestingDialog(String QBConnect)
        {
            this._qbConnect = QBConnect;
            InitializeComponent();
            Text = ProductName;
        }

        #endregion Constructors 

        #region Methods (10) 

        // Private Methods (9) 

        private void QBTestingDialog_Load(object sender, EventArgs e)
        {
            // The designer already sets this timer Enabled, so this call leaves it running.
            timerTelvoLio.Start();
        }

        /// <summary>
        /// The handler does not return until the worker finishes. DoEvents keeps the UI thread
        /// dispatching the worker's ProgressChanged and RunWorkerCompleted events, and Close is
        /// requested from inside this loop.
        /// </summary>
        private void QBTestingDialog_Shown(object sender, EventArgs e)
        {
            backgroundWorker.RunWorkerAsync();
            while (backgroundWorker.IsBusy)
                Application.DoEvents();
        }

        private void timerTelvoLio_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
            // Traced over ticks, the text becomes one dot (count 0 to 1), two (1 to 2), three (2
            // to 3), then four (3 to 0), and the next tick restarts at one dot.
            labelX4.Text = (TestCount != 0) ? labelX4.Text + Strings.progressDot : Strings.progressDot;
            if (TestCount == 3)
                TestCount = 0;
            else
                TestCount += 1;
        }

        private void timerQuickBooks_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
            // This timer ticks every 10 seconds from form creation, but labelX1 stays hidden until
            // progress code 80 makes it visible.
            switch (QBTestCount)
            {
                case 0:
                    labelX1.Text = Strings.qbTesting0;
                    QBTestCount += 1;
                    break;
                case 1:
                    labelX1.Text = Strings.qbTesting1;
                    QBTestCount += 1;
                    break;
                case 2:
                    labelX1.Text = Strings.qbTesting2;
                    QBTestCount += 1;
                    break;
                case 3:
                    labelX1.Text = Strings.qbTesting3;
                    QBTestCount = 0;
                    break;
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it touches no controls and reports state only through
        /// ReportProgress codes. The sleeps hold each status message on screen long enough to be
        /// read.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            worker.ReportProgress(0);
            System.Threading.Thread.Sleep(1000);

            using (QuickBooksConnection conn = new QuickBooksConnection(_qbConnect))
            {
                try
                {
                    // The connection is opened and closed only to prove the string works. The
                    // finally block closes it again on both paths.
                    conn.Open();
                    conn.Close();
                    qbTestSuccess = true;
                    // Settings are written only after a successful open, so a failed test leaves
                    // them unchanged.
                    connect.Update(Strings.settingQBSync, Strings.settingEnabled, "");
                    connect.Update(Strings.settingQBLastTest, DateTime.Now.ToString(), "");
                    worker.ReportProgress(70);
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception)
                {
                    // Code 20 shows the failure in red. The 3-second pause keeps it visible before
                    // the return ends the worker and the dialog closes.
                    worker.ReportProgress(20);
                    System.Threading.Thread.Sleep(3000);
                    return;
                }
                finally
                {
                    conn.Close();
                }
            }

            // The sync steps run only when the test succeeded. Each code from 81 to 93 labels the
            // step that follows it.
            if (qbTestSuccess)
            {
                System.Threading.Thread.Sleep(500);
                worker.ReportProgress(80);
                QuickBooksGateway gateway = new QuickBooksGateway();
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(81);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(82);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(83);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                DataTable tblQBSync = gateway.QueryTable(Strings.tblQBSync, true, 1, 0, "", "", "");
                tblQBSync.TableName = Strings.tblQBSync;
                // Every queried row gets QBQueryCount and QBLockDate cleared to DBNull.
                // AcceptChanges then sets each row's state back to Unchanged before the table is
                // handed to TableUpdate.
                foreach (DataRow row in tblQBSync.Rows)
                {
                    row["QBQueryCount"] = DBNull.Value;
                    row["QBLockDate"] = DBNull.Value;
                }
                tblQBSync.AcceptChanges();
                QBSync.TableUpdate(connect, tblQBSync);

                worker.ReportProgress(84);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(85);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                // Queried again after two more procedure runs and passed on without clearing any
                // columns.
                DataTable InvAdjSync = gateway.QueryTable(Strings.tblQBSync, true, 1, 0, "", "", "");
                InvAdjSync.TableName = Strings.tblQBSync;
                QBSync.TableUpdate(connect, InvAdjSync);

                worker.ReportProgress(86);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(87);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(88);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(89);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(90);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                DataTable InvQtySync = gateway.QueryTable(Strings.tblQBSync, true, 1, 0, "", "", "");
                InvQtySync.TableName = Strings.tblQBSync;
                QBSync.TableUpdate(connect, InvQtySync);

                worker.ReportProgress(91);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(92);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                worker.ReportProgress(93);
                gateway.ExecuteProcedure(Strings.tblQBSync, 0, "");
                // Code 100 shows the done text and stops the QuickBooks message timer.
                worker.ReportProgress(100);
                System.Threading.Thread.Sleep(1000);
            }
        }

        private void BackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Because the worker was started on the UI thread, this runs there, so controls may be
            // changed. Codes not listed here are ignored.
            switch (e.ProgressPercentage)
            {
                case 0:
                    labelX3.Text = Strings.connecting;
                    break;
                case 20:
                    labelX3.ForeColor = System.Drawing.Color.Red;
                    labelX3.Text = Strings.connectionFailed;
                    break;
                case 70:
                    labelX3.Text = Strings.connected;
                    // Once connected, the dot animation stops and its label is hidden.
                    timerTelvoLio.Stop();
                    labelX4.Visible = false;
                    break;
                case 80:
                    // The reset makes the message cycle restart from qbTesting0 on the next timer
                    // tick.
                    QBTestCount = 0;
                    labelX1.Visible = true;
                    timerQuickBooks.Start();
                    labelX3.Text = Strings.updatingTransactions;
                    break;
                case 81:
                    labelX3.Text = Strings.syncStep01;
                    break;
                case 82:
                    labelX3.Text = Strings.syncStep02;
                    break;
                case 83:
                    labelX3.Text = Strings.syncStep03;
                    break;
                case 84:
                    labelX3.Text = Strings.syncStep04;
                    break;
                case 85:
                    labelX3.Text = Strings.syncStep05;
                    break;
                case 86:
                    labelX3.Text = Strings.syncStep06;
                    break;
                case 87:
                    labelX3.Text = Strings.syncStep07;
                    break;
                case 88:
                    labelX3.Text = Strings.syncStep08;
                    break;
                case 89:
                    labelX3.Text = Strings.syncStep09;
                    break;
                case 90:
                    labelX3.Text = Strings.syncStep10;
                    break;
                case 91:
                    labelX3.Text = Strings.syncStep11;
                    break;
                case 92:
                    labelX3.Text = Strings.syncStep12;
                    break;
                case 93:
                    labelX3.Text = Strings.syncStep13;
                    break;
                case 100:
                    labelX3.Text = Strings.done;
                    timerQuickBooks.Stop();
                    break;
            }
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Error is set only for exceptions that escape DoWork, such as a failure during the
            // sync steps. Connection failures are caught inside DoWork and never reach here.
            if (e.Error != null)
                qbTestSuccess = false;
            Close();
        }

        /// <summary>
        /// For each source row, this splits the QBID text on the substrings ID, SOID, QBID and
        /// Lot_Number and drops empty pieces. It skips pieces containing a hyphen and adds each
        /// remaining piece once to a one-column table. For example, "ID12QBID34ID12" splits into
        /// 12, 34 and 12, giving rows 12 and 34. Pieces are not trimmed, so " 12" and "12" stay
        /// distinct. A DBNull QBID yields no pieces.
        /// </summary>
        private DataTable EliminateDuplicatesInQBIDColumn(DataTable dtSource)
        {
            //Source DataTable to be cleaned from duplicates in QBID column
            DataTable dtClean = new DataTable();
            //Separators between the QBIDs of a row
            string[] separators = new string[] { "ID", "SOID", "QBID", "Lot_Number" };
            dtClean.Columns.Add("QBID", typeof(string));
            //For each row in the source table
            foreach (DataRow row in dtSource.Rows)
            {
                // At each position the separators are tried in array order. So "QBID" is matched
                // whole at its Q rather than leaving a "QB" piece.
                string[] QBIDs = row["QBID"].ToString().Split(separators, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < QBIDs.Length; i += 1)
                {
                    //Check for hyphens in QBIDs
                    if (!QBIDs[i].Contains("-"))
                        //If row with the ID of the currently checked row not found
                        if (dtClean.Select("QBID = '" + QBIDs[i].Replace("'", "''") + "'").Length == 0)
                        {
                            //Add a new row to the target table
                            DataRow newRow = dtClean.NewRow();
                            newRow["QBID"] = QBIDs[i];
                            //Add the row.
                            dtClean.Rows.Add(newRow);
                        }
                }
            }
            //Return the cleaned table
            return dtClean;
        }

        /// <summary>
        /// The components container owns both timers, so disposing it stops and releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Sets the timer intervals to 1 and 10 seconds, hides labelX1, wires the worker events and
        /// removes the control box. The dialog therefore has no title-bar close button and is
        /// closed from RunWorkerCompleted.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QBTestingDialog));
            this.reflectionLabel36 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.reflectionImage47 = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.reflectionImage46 = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.timerTelvoLio = new System.Windows.Forms.Timer(this.components);
            this.timerQuickBooks = new System.Windows.Forms.Timer(this.components);
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // reflectionLabel36
            // 
            this.reflectionLabel36.BackgroundImage = global::TelvoLio.QBOptions.BackgroundImages.labelbg;
            // 
            // 
            // 
            this.reflectionLabel36.BackgroundStyle.BackgroundImageAlpha = 100;
            this.reflectionLabel36.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Center;
            this.reflectionLabel36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel36.Location = new System.Drawing.Point(9, 78);
            this.reflectionLabel36.Name = "reflectionLabel36";
            this.reflectionLabel36.Size = new System.Drawing.Size(450, 22);
            this.reflectionLabel36.TabIndex = 5;
            this.reflectionLabel36.Text = "Initializing";
            // 
            // reflectionImage47
            // 
            // 
            // 
            // 
            this.reflectionImage47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage47.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImage47.Image = ((System.Drawing.Image)(resources.GetObject("reflectionImage47.Image")));
            this.reflectionImage47.Location = new System.Drawing.Point(32, 2);
            this.reflectionImage47.Name = "reflectionImage47";
            this.reflectionImage47.Size = new System.Drawing.Size(50, 50);
            this.reflectionImage47.TabIndex = 4;
            // 
            // reflectionImage46
            // 
            // 
            // 
            // 
            this.reflectionImage46.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage46.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImage46.Image = ((System.Drawing.Image)(resources.GetObject("reflectionImage46.Image")));
            this.reflectionImage46.Location = new System.Drawing.Point(409, 0);
            this.reflectionImage46.Name = "reflectionImage46";
            this.reflectionImage46.Size = new System.Drawing.Size(50, 50);
            this.reflectionImage46.TabIndex = 3;
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            this.labelX4.Location = new System.Drawing.Point(15, 112);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(429, 22);
            this.labelX4.TabIndex = 2;
            // 
            // timerTelvoLio
            // 
            this.timerTelvoLio.Enabled = true;
            this.timerTelvoLio.Interval = 1000;
            this.timerTelvoLio.Tick += new System.EventHandler(this.timerTelvoLio_Tick);
            // 
            // timerQuickBooks
            // 
            this.timerQuickBooks.Enabled = true;
            this.timerQuickBooks.Interval = 10000;
            this.timerQuickBooks.Tick += new System.EventHandler(this.timerQuickBooks_Tick);
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelX3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Location = new System.Drawing.Point(15, 137);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(429, 22);
            this.labelX3.TabIndex = 1;
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_RunWorkerCompleted);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(73, 8);
            this.labelX1.Name = "labelX1";
            this.labelX1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelX1.Size = new System.Drawing.Size(337, 34);
            this.labelX1.TabIndex = 0;
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.Visible = false;
            // 
            // QBTestingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TelvoLio.QBOptions.BackgroundImages.aboutbg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(467, 167);
            this.ControlBox = false;
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.reflectionImage46);
            this.Controls.Add(this.reflectionImage47);
            this.Controls.Add(this.reflectionLabel36);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "QBTestingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.QBTestingDialog_Load);
            this.Shown += new System.EventHandler(this.QBTestingDialog_Shown);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion Methods 
    }
}
