using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;
using System.Diagnostics;
using System.Windows.Automation;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    public partial class eForm4 : DevComponents.DotNetBar.OfficeForm
    {
        private void RefreshGrid(object sender, EventArgs e)
        {
            if (Common.Settings.SavedSettings.RefreshMode == "Off")
            {
                return;
            }

            try
            {
                string query;
                int seconds;

                if (refreshControl.circularProgressRefresh.Value == 0)
                {
                    refreshControl.buttonRefreshGrid.Text = "Refresh";

                    try
                    {
                        gridRowCount = filterGrid.CurrentRow.Index;
                    }
                    catch
                    {
                    }

                    try
                    {
                        query = filterGrid.Rows[filterGrid.CurrentRow.Index].Cells[1].Value.ToString();

                        resultTable = database.getDataTable(query);
                        if (resultTable.Rows.Count == 0)
                        {
                            resultTable = database.getDataTableRetry(query);
                        }

                        resultTable.TableName = "Results";
                        resultGrid.DataSource = resultTable;
                        resultGrid.AutoResizeColumns();
                    }
                    catch
                    {
                        gridRowCount = 15;
                    }

                    refreshControl.circularProgressRefresh.Value = refreshControl.RefreshInterval;
                    seconds = refreshControl.RefreshInterval;
                    refreshControl.textBoxSeconds.Text = seconds.ToString();
                }
                else
                {
                    refreshControl.circularProgressRefresh.Value = refreshControl.circularProgressRefresh.Value - 1;
                    seconds = int.Parse(refreshControl.textBoxSeconds.Text) - 1;
                    refreshControl.textBoxSeconds.Text = seconds.ToString();
                }
            }
            catch
            {
            }

            try
            {
                if (refreshControl.Visible)
                {
                    try
                    {
                        gridRowCount = filterGrid.CurrentRow.Index;
                    }
                    catch
                    {
                    }

                    if (gridRowCount > 0)
                    {
                        try
                        {
                            filterGrid.CurrentCell = filterGrid.Rows[gridRowCount].Cells[1];
                        }
                        catch
                        {
                            gridRowCount = 0;
                        }
                    }

                    refreshControl.Enabled = true;
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void OpenPage(int myindex)
        {
            try
            {
                switch (myindex - 2)
                {
                    case 0:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='BullionVault InSight Transfer']"));
                            currentElement.Click();
                            break;
                        }

                    case 1:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='English (UK)']"));
                            currentElement.Click();
                            break;
                        }

                    case 2:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='English (CA)']"));
                            currentElement.Click();
                            break;
                        }

                    case 3:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='English (NZ)']"));
                            currentElement.Click();
                            break;
                        }

                    case 4:
                        {
                            try
                            {
                                currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='English (US)']"));
                                currentElement.Click();
                            }
                            catch
                            {
                                try
                                {
                                    currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='English (US) - ASIA']"));
                                    currentElement.Click();
                                }
                                catch
                                {
                                }
                            }

                            break;
                        }

                    case 5:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='Eesti']"));
                            currentElement.Click();
                            break;
                        }

                    case 6:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='Hrvatski']"));
                            currentElement.Click();
                            break;
                        }

                    case 7:
                        {
                            Common.Settings.SavedSettings.LanguageOptions = 10;
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='Valuations Scheduler']"));
                            currentElement.Click();
                            break;
                        }

                    case 8:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='Fund Clients']"));
                            currentElement.Click();
                            break;
                        }

                    case 9:
                        {
                            currentElement = driver.FindElement(OpenQA.Selenium.By.XPath("//input[@title='Zweite-AHV-Säule-Kunden']"));
                            currentElement.Click();
                            break;
                        }
                }
            }
            catch
            {
            }
        }

        private static void CloseStaleBrowsers()
        {
            System.Diagnostics.Process[] myadobereaderProcesses;
            var processes = System.Diagnostics.Process.GetProcessesByName("AcroRd32");
            int n;

            for (n = 0; n < processes.Length; n++)
            {
                processes[n].Kill();
            }

            myadobereaderProcesses = System.Diagnostics.Process.GetProcessesByName("Acrobat");
            if (myadobereaderProcesses.Length > 0)
            {
                processes = myadobereaderProcesses;
                for (n = 0; n < processes.Length; n++)
                {
                    {
                        var withBlock1 = processes[n];
                        if (!(withBlock1.MainWindowHandle == System.IntPtr.Zero))
                        {
                            AutomationElement ourAEApp = AutomationElement.FromHandle(withBlock1.MainWindowHandle);
                            Condition cond = new PropertyCondition(AutomationElement.NameProperty, "Adobe Acrobat");
                            AutomationElement aeDialog = ourAEApp.FindFirst(TreeScope.Descendants, cond);
                            if (aeDialog == null)
                            {
                                continue;
                            }

                            AutomationElement DialogView = TreeWalker.ControlViewWalker.GetFirstChild(aeDialog);
                            Condition ComboBox1 = new PropertyCondition(AutomationElement.ControlTypeProperty, System.Windows.Automation.ControlType.TabItem);

                            var ourTabs = DialogView.FindAll(TreeScope.Children, ComboBox1).GetEnumerator();
                            try
                            {
                                while (ourTabs.MoveNext())
                                {
                                    var ourTab = (System.Windows.Automation.AutomationElement)ourTabs.Current;
                                    try
                                    {
                                        var myAELoc = ourTab.Current;
                                        if (myAELoc.ClassName == "AVL_AVView")
                                        {
                                            withBlock1.Kill();
                                        }

                                        myAELoc = ourTab.Current;
                                        if (myAELoc.ClassName == "AVL_AVView")
                                        {
                                            withBlock1.Kill();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            finally
                            {
                                System.IDisposable disposableTabs = ourTabs as System.IDisposable;
                                if (disposableTabs != null)
                                {
                                    disposableTabs.Dispose();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
