/*
 * Sets up the main ribbon window when it loads, asks for help or closes, and fills its license and
 * user-dependent controls. getLicenseInfo shows the registration text and a modal splash, then
 * sets the flag that RibbonMain_Load checks before enabling a control and running the background
 * worker. manageButtonUserLevels sets two controls' visibility from the user group and the gateway
 * entries that DB.getGateway returns. manageButtonVisibility then sizes a container to match which
 * of two controls are showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Media;
using TelvoLio.WebHelp;
using LogicNP.CryptoLicensing;
using TelvoLio.Configure;
using DevComponents.DotNetBar.Controls;
using System.Collections.Generic;
using UpdateClasses;
using System.Web;

namespace TelvoLio
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Keeps the width at 147 and sets the height from the visibility of the two controls: 121
        /// when both show, 109 for the first alone, 97 for the second alone and 85 for neither. The
        /// four conditions cover every case and never overlap.
        /// </summary>
        private void manageButtonVisibility()
        {
            if ((c3053b65a2ef6b91c68b6acad91648622.Visible && c402bfa467ba5b84951d2d9ccd72a0ff8.Visible))
            {
                cd66e0b22b00d5975dec80315633815b4.Size = new Size(147, 121);
            }
            if (c3053b65a2ef6b91c68b6acad91648622.Visible && !c402bfa467ba5b84951d2d9ccd72a0ff8.Visible)
            {
                cd66e0b22b00d5975dec80315633815b4.Size = new Size(147, 109);
            }
            if (c402bfa467ba5b84951d2d9ccd72a0ff8.Visible && !c3053b65a2ef6b91c68b6acad91648622.Visible)
            {
                cd66e0b22b00d5975dec80315633815b4.Size = new Size(147, 97);
            }            
            if (!c402bfa467ba5b84951d2d9ccd72a0ff8.Visible && !c3053b65a2ef6b91c68b6acad91648622.Visible)
            {
                cd66e0b22b00d5975dec80315633815b4.Size = new Size(147, 85);
            }            
        }

        private void RibbonMain_Load(object sender, System.EventArgs e)
        {
            FFLTwheel.Close(this);
            if (c1e72506ce3bd4bdf9ff2a2e4892b00eb && Global.DBOK)
            {
                c12de93f53bdb49ee6cc165953837ddb2.Enabled = true;
                // Starts the worker only if it is idle, then pumps messages until it finishes, so
                // Load does not return before the work ends but the UI still repaints.
                if (!this.cf97fb1cca05d523f99c981dac888bae6.IsBusy)
                {
                    cf97fb1cca05d523f99c981dac888bae6.RunWorkerAsync();
                    while (this.cf97fb1cca05d523f99c981dac888bae6.IsBusy) Application.DoEvents();
                }
            }
            else
            {
                About box = new About(this);
                // Runs when the flag is unset or Global.DBOK is false; the About instance is
                // created but not shown here.
                cypher.About();
            }
            r = Screen.GetBounds(this);
        }

        private void RibbonMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm fh = new HelpForm();
            // Reuses an open form named "HelpForm" if there is one; otherwise the new instance
            // above is shown.
            foreach (Form fr in Application.OpenForms)
            {
                if (fr.Name.Equals("HelpForm"))
                {
                    fh = fr as HelpForm;
                    break;
                }
            }
            fh.Text = "TelvoLio Quick Online Help";
            fh.Activate();
            fh.WindowState = FormWindowState.Maximized;
            fh.Show();
            fh.Focus();
            fh.BringToFront();            
        }

        private void RibbonMain_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // CancelAsync only asks the worker to stop; it does not wait for it.
            if (cf97fb1cca05d523f99c981dac888bae6.IsBusy) cf97fb1cca05d523f99c981dac888bae6.CancelAsync();
            // Closing a form removes it from Application.OpenForms, so the loop can throw once the
            // collection changes; the empty catch ends it quietly.
            try
            {
                foreach (Form f in Application.OpenForms)
                {
                    f.Close();
                }
            }
            catch
            {
            }
        } 

        private void getLicenseInfo()
        {
            CryptoLicense lic = cypher.GetCurrentLicense();

            // A trial shows the days left plus one (0 remaining shows 1) and returns early, so the
            // splash is skipped and the flag stays unset.
            if (lic.Trial)
            {
                int daysRemaining = lic.TrialDaysRemaining + 1;
                c396ca6f2e2b91b79eb45010caa10b10b.Text = "Trial copy. Days remaining: " + daysRemaining;
                return;
            }
            else
            {
                int sn = lic.SerialNumber;
                string ns = lic.NumberedSerial;
                char[] delimiterChars = { '#' };
                // A serial such as "Reg3#Ann#x+Acme" gives owner "Ann" and company "Acme", the
                // text after '+' in the third field; any other serial uses the first and second
                // '#' fields, so "Ann#Acme" gives the same result.
                string[] words = ns.Split(delimiterChars);
                if (words[0].Equals("Reg3"))
                {
                    RegisteredOwner = words[1];
                    string o = words[2];
                    char[] d = { '+' };
                    string[] c = o.Split(d);
                    RegisteredCompany = c[1];
                }
                else
                {
                    RegisteredOwner = words[0];
                    RegisteredCompany = words[1];
                }
                c396ca6f2e2b91b79eb45010caa10b10b.Text = "Registered to " + RegisteredOwner + " for " + RegisteredCompany;
            }
            using (SplashScreen ws = new SplashScreen())
            {
                ws.labelRegisteredOwner.Text = RegisteredOwner;
                ws.labelRegisteredCompany.Text = RegisteredCompany;
                var result = ws.ShowDialog();
                // Set only after the modal splash closes; RibbonMain_Load reads this flag.
                c1e72506ce3bd4bdf9ff2a2e4892b00eb = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void manageButtonUserLevels()
        {
            // Both controls start hidden unless the user group is 101; the gateway entries below
            // can change that.
            c8cac1deedc3329fc6bba4d6a406bae41.Visible = (Global.UserGroup == 101);
            c98a5d193cc66bf35461ab6d638cede61.Visible = (Global.UserGroup == 101);

            c30b36a6f3b80aeb6a663d43eae3e2525.Text = DB.GetFFLCompanyInfo(ce98824cd79d42847df5d7d7393235a3c, "Name") + "\n" + DB.GetFFLCompanyInfo(ce98824cd79d42847df5d7d7393235a3c, "SiteName");

            try
            {
                // gateway[0] holds entry names and gateway[1] the values at the same indexes.
                List<string>[] gateway = DB.getGateway(ce98824cd79d42847df5d7d7393235a3c, (int)user_id, "AUTHNET");

                for (int i = 0; i < gateway[0].Count; i++)
                {
                    string s = gateway[0][i];

                    if (s.Equals("gateway_supp_stloc_transfer"))
                    {
                        c8cac1deedc3329fc6bba4d6a406bae41.Visible = true;
                    }
                    else if (s.Equals("gateway_supp_stloc_transfer_agent"))
                    {
                        // For an agent entry the second control is hidden, then shown again only
                        // for a value of "CONSOLIDATED|…" or one whose second part equals
                        // Global.LocationID (for example "X|12" with location 12).
                        c98a5d193cc66bf35461ab6d638cede61.Visible = false;
                        string u = gateway[1][i];
                        char[] uid = { '|' };
                        string[] ss = u.Split(uid);
                        if (ss.Length == 2)
                        {
                            if (ss[0].Equals("CONSOLIDATED"))
                            {
                                c98a5d193cc66bf35461ab6d638cede61.Visible = true;
                            }
                            else if ((Global.LocationID == Convert.ToInt32(ss[1])))
                            {
                                c98a5d193cc66bf35461ab6d638cede61.Visible = true;
                            }
                        }
                    }
                }
                // Any exception from the DB calls or from Convert ends the loop, and the catch
                // leaves visibility as it was at that point.
                bool zzz = DB.GetUnprocessedLogonTransactions(ce98824cd79d42847df5d7d7393235a3c);
            }
            catch
            {
            }
        }
    }
}
