/*
 * Compares data tables, drives timed background update work, runs embedded SQL update scripts,
 * checks local files against hashes fetched from a server, and opens info and help windows.
 * getDifferentRecords builds a symmetric difference of two tables by relating every column of one
 * copy to the other. WaitForUpdateCheck starts BackgroundWorkerQuaternary when idle and pumps
 * messages until it is no longer busy. OnUpdateCheckCompleted restarts csvTimer.
 * OnApplyUpdatesDoWork stops applyUpdatesTimer, runs ApplyUpdates and RunDatabaseScripts, then
 * restarts the timer. The two hash checks share ComputeFileHash and compare its result with
 * downloaded text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using TelvoLio.DBUpdate.Classes;
using TelvoLio.Notifications;
using Singletons;
namespace TelvoLio.Core.UI
{
	public partial class RibbonFormMain: RibbonForm
	{
        /// <summary>
        /// Returns the rows that appear in only one of the two tables, matching on all column
        /// values. For example, first {1,A},{2,B} and second {2,B},{3,C} give {1,A},{3,C}. The
        /// second table must have the same column count and types in the same order, or building
        /// the relations throws. The result uses the first table's column names and types.
        /// </summary>
        public DataTable getDifferentRecords(DataTable FirstDataTable, DataTable SecondDataTable)
        {
            DataTable dataTable = new DataTable("Update Differences");
            DataSet dataSet = new DataSet();
			try
			{
                // Copies go into a scratch DataSet, so relations can be added without changing the
                // caller's tables.
                dataSet.Tables.AddRange(new DataTable[]
				{
					FirstDataTable.Copy(),
					SecondDataTable.Copy()
				});
                DataColumn[] columns = new DataColumn[dataSet.Tables[0].Columns.Count];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = dataSet.Tables[0].Columns[i];
                }
                DataColumn[] columns2 = new DataColumn[dataSet.Tables[1].Columns.Count];
                for (int j = 0; j < columns2.Length; j++)
                {
                    columns2[j] = dataSet.Tables[1].Columns[j];
                }
                // With createConstraints false, no unique or foreign key constraints are made, so
                // duplicate rows are allowed. A row's children here are the rows of the other
                // table that are equal in every column.
                DataRelation dataRelation = new DataRelation(string.Empty, columns, columns2, false);
                dataSet.Relations.Add(dataRelation);
                // The reverse relation lets the second pass find rows of the second table that
                // have no match in the first.
                DataRelation dataRelation2 = new DataRelation(string.Empty, columns2, columns, false);
                dataSet.Relations.Add(dataRelation2);
                for (int i = 0; i < FirstDataTable.Columns.Count; i++)
				{
					dataTable.Columns.Add(FirstDataTable.Columns[i].ColumnName, FirstDataTable.Columns[i].DataType);
				}
                // BeginLoadData suspends notifications, indexes and constraints until EndLoadData.
                // The result has no primary key, so each LoadDataRow appends a new row in the
                // Unchanged state.
                dataTable.BeginLoadData();
				IEnumerator enumerator = dataSet.Tables[0].Rows.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataRow dataRow = (DataRow)enumerator.Current;
                        DataRow[] childRows = dataRow.GetChildRows(dataRelation);
                        // Having no matching row in the other table puts this row in the
                        // difference. Each unmatched duplicate is added separately.
                        if (childRows == null || childRows.Length == 0)
                        {
                            DataRow dataRow2 = dataTable.LoadDataRow(dataRow.ItemArray, true);
                        }
                    }
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                enumerator = dataSet.Tables[1].Rows.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataRow dataRow3 = (DataRow)enumerator.Current;
                        DataRow[] childRows2 = dataRow3.GetChildRows(dataRelation2);
                        if (childRows2 == null || childRows2.Length == 0)
                        {
                            dataTable.LoadDataRow(dataRow3.ItemArray, true);
                        }
                    }
                }
                finally
                {
                    IDisposable disposable2 = enumerator as IDisposable;
                    if (disposable2 != null)
                    {
                        disposable2.Dispose();
                    }
                }
                dataTable.EndLoadData();
			}
			finally
			{
                // The scratch DataSet and its copies are disposed even if building a relation
                // throws. The returned table is separate from them.
                if (dataSet != null)
                {
                    dataSet.Dispose();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// csvTimer stays untouched when UiServices.BatabaseConnected is false.
        /// </summary>
        private void OnUpdateCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!UiServices.BatabaseConnected)
            {
                return;
            }
            csvTimer.Start();
        }

        /// <summary>
        /// Blocks this handler but keeps the UI processing messages through Application.DoEvents.
        /// If the worker is already busy, it waits for that run instead of starting another.
        /// </summary>
        private void WaitForUpdateCheck(object sender, EventArgs e)
        {
            if (!UiServices.BatabaseConnected)
            {
                return;
            }
            if (UiServices.IsConnected())
            {
                if (!BackgroundWorkerQuaternary.IsBusy)
                {
                    BackgroundWorkerQuaternary.RunWorkerAsync();
                }
                while (BackgroundWorkerQuaternary.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// e.Argument must be a bool, or the cast throws. If ApplyUpdates or RunDatabaseScripts
        /// throws, applyUpdatesTimer is left stopped.
        /// </summary>
        private void OnApplyUpdatesDoWork(object sender, DoWorkEventArgs e)
        {
            if ((sender as BackgroundWorker).CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            applyUpdatesTimer.Stop();
            ApplyUpdates compareTables = new ApplyUpdates((bool)e.Argument);

            // The empty using block disposes the instance at once, so its effect comes from its
            // constructor or Dispose.
            using (compareTables) {}
            RunDatabaseScripts();
            applyUpdatesTimer.Start();
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if CleanupWorker is still busy.
        /// </summary>
        private void StartApplyUpdates(object sender, EventArgs e)
        {
            if (UiServices.IsConnected())
            {
                CleanupWorker.RunWorkerAsync(false);
            }
        }

        /// <summary>
        /// Runs each embedded resource whose name matches, in manifest order, over one open
        /// connection. The unescaped dots match any character. Exactly one digit must follow
        /// DbVersion_ before the next underscore, so "DbVersion_3_12_sql.zip" matches.
        /// </summary>
        private void RunDatabaseScripts()
        {
            SqlConnection sqlConnection = new SqlConnection(SettingsServices.GetCompanyDBConnectionString());
            sqlConnection.Open();
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            IEnumerator<string> enumerator = executingAssembly.GetManifestResourceNames().
                Where(name => Regex.IsMatch(name,
                 "TelvoLio.Core.SQLUpdates.DBUpdate.*DbVersion_\\d_[,_\\d]*sql\\.zip", RegexOptions.IgnoreCase)).GetEnumerator();
            try
			{
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					if (!string.IsNullOrEmpty(current))
					{
						try
						{
                            // A failing script is ignored, so the remaining scripts still run.
                            CompanyDBSqlServices.ExecuteSqlFromResource(current, sqlConnection);
						}
						catch
						{
						}
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			sqlConnection.Close();
		}
		/// <summary>
		/// Returns the base64 hash of the file contents with every '/' removed. It returns an empty
		/// string if the file can't be opened or read. An MD5 digest is 16 bytes, which gives 24
		/// characters ending in "==" before the removal.
		/// </summary>
		private string ComputeFileHash(string filePath, HashAlgorithm hashAlgorithm)
		{
			string result = string.Empty;
			try
			{
				FileStream fileStream = File.OpenRead(filePath);
				try
				{
					result = Convert.ToBase64String(hashAlgorithm.ComputeHash(fileStream)).Replace("/", "");
				}
				finally
				{
                    if (fileStream != null)
                    {
                        IDisposable disposable = fileStream;
                        disposable.Dispose();
                    }
                }
            }
            catch
			{
			}
			return result;
		}
		/// <summary>
		/// Returns true only when the server is reachable and the downloaded text equals the local
		/// file's MD5 hash. It returns false when the server is unreachable or a WebException
		/// occurs. Other exceptions propagate.
		/// </summary>
		private bool IsUpdateDownloadNeeded(string serverUrl, string fileName, string folderName)
		{
			bool result = false;
			if (UiServices.IsConnected(serverUrl + fileName))
			{
				WebClient webClient = new WebClient();
				try
				{
					// string.Replace swaps every occurrence of the extension text, not only the
					// last one. With no extension, GetExtension returns an empty string, which
					// Replace rejects with ArgumentException.
					string s = fileName.Replace(Path.GetExtension(fileName), StringResources.GetString(334500));
					string address = StringResources.GetString(335606) + folderName + StringResources.GetString(11758) + s;
					string uriString = webClient.DownloadString(new Uri(address));
					string source = ComputeFileHash(caption + StringResources.GetString(228675) + fileName, new MD5CryptoServiceProvider());
					// The comparison is ordinal and case-sensitive. A failed local hash gives an
					// empty string, which matches only an empty reply.
					result = string.Equals(uriString, source);
				}
				catch (WebException ex)
				{
					Debug.Write(ex.Message, "INFO");
				}
				finally
				{
					if (webClient != null)
					{
						((IDisposable)webClient).Dispose();
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Same hash comparison, but sends the given header and uses a different base address. It
		/// makes no reachability check first, so a WebException alone yields false.
		/// </summary>
		private bool IsUpdateNeededAuthenticated(string headerName, string headerValue, string fileName, string folderName)
		{
			bool result = false;
			WebClient webClient = new WebClient();
			try
			{
				webClient.Headers.Add(headerName, headerValue);
                string s = fileName.Replace(Path.GetExtension(fileName), StringResources.GetString(334500));
                string address = StringResources.GetString(334141) + folderName + StringResources.GetString(11758) + s;
                string uriString = webClient.DownloadString(new Uri(address));
                string source = ComputeFileHash(caption + StringResources.GetString(228675) + fileName, new MD5CryptoServiceProvider());
                result = string.Equals(uriString, source);
            }
            catch (WebException ex)
			{
				Debug.Write(ex.Message, "INFO");
            }
            finally
            {
                if (webClient != null)
                {
                    IDisposable disposable = webClient;
                    disposable.Dispose();
                }
            }
			return result;
		}
		/// <summary>
		/// Shows the dialog modally and disposes it after it closes; the dialog result is not used.
		/// </summary>
		private void ShowProductInfo(object sender, EventArgs e)
		{
            ProductInfo productInfo = new ProductInfo();
			try
			{
				DialogResult dialogResult = productInfo.ShowDialog();
			}
			finally
			{
                if (productInfo != null)
                {
                    IDisposable disposable = productInfo;
                    disposable.Dispose();
                }
            }
        }
		/// <summary>
		/// Reuses an open form whose Name equals the resource string, otherwise the newly created
		/// HelpForm. A matching form that isn't a HelpForm turns into null through the as cast. The
		/// form is then passed to the four UiServices calls in order.
		/// </summary>
		private void ShowHelpForm(object sender, EventArgs e)
		{
			TelvoLio.WebHelp.HelpForm helpForm = new TelvoLio.WebHelp.HelpForm();
			IEnumerator enumerator = Application.OpenForms.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
                    if (string.Equals(form.Name, StringResources.GetString(185294)))
                    {
                        helpForm = form as TelvoLio.WebHelp.HelpForm;
                        break;
                    }
                }
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
			UiServices.FormAlreadyOpen(helpForm, "HelpForm");
			UiServices.FormAlreadyOpen(helpForm);
			UiServices.ShowForm(helpForm);
			UiServices.HideAndBringToFront(helpForm);
        }
    }
}
