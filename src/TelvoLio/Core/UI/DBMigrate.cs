/*
 * A DotNetBar wizard form that lists SQL Server instances and runs up to two timestamped
 * operations against configured connections. OnMigrationStarted starts databaseWorker and keeps
 * the UI pumping messages until it finishes. MigrateDatabases, the background step, resolves
 * Destination, fills databasesDT from a network enumeration and removes matching rows.
 * RunMigrationSteps runs the first operation, runs the second only when HasRole is true, then
 * reports the success count in a desktop alert. processedCount persists across runs and feeds each
 * alert.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;
using Singletons;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;

namespace TelvoLio.Core.UI;

public partial class DBMigrate : OfficeForm
{
	public string Server;

	/// <summary>
	/// Evaluated once per instance, when the form is constructed; it is true whenever the
	/// configured flag is non-zero.
	/// </summary>
	public bool DBWOK = IntConstants.GetFlag(70908) != 0;

	/// <summary>
	/// Replaced wholesale by MigrateDatabases with the enumerated server list, minus the rows it
	/// deletes.
	/// </summary>
	public DataTable databasesDT = new DataTable();

	public string Destination = string.Empty;

	public string Source = string.Empty;

	/// <summary>
	/// Never reset, so it keeps growing across repeated RunMigrationSteps calls on the same form
	/// and is passed to each alert.
	/// </summary>
	private long processedCount;

	private string currentItem = string.Empty;

	private IContainer components;

	private Timer migrationTimer;

	private BackgroundWorker databaseWorker;

	private Wizard migrationWizard;

	private WizardPage serverPage;

	private Label serverPageLabel;

	private Label sourcePageLabel;

	private Label destinationPageLabel;

	private WizardPage sourcePage;

	private PanelEx sourcePagePanel;

	private TableLayoutPanel sourcePageLayout;

	private LabelX sourceServerLabel;

	private LabelX sourceDatabaseLabel;

	private TextBoxX destinationBox;

	private ComboBoxEx databaseCombo;

	private WizardPage destinationPage;

	private PanelEx destinationPagePanel;

	private TableLayoutPanel destinationPageLayout;

	private RichTextBoxEx migrationLogTextBox;

	private WizardPage migrationPage;

	private PanelEx progressPagePanel;

	private TableLayoutPanel progressPageLayout;

	private LabelX progressStatusLabel;

	private LabelX progressDetailLabel;

	private CircularProgress progressIndicator;

	private BackgroundWorker migrationWorker;

	public DBMigrate()
	{
		InitializeComponent();
		// Runs after InitializeComponent, so the designer-created controls already exist when this
		// call receives the form.
		InstanceHolder195.Invoke(this, SingletonHolder0742.Invoke(this));
	}

	private void OnWizardFinish(object sender, EventArgs e)
	{
	}

	private void OnMigrationStarted(object sender, EventArgs e)
	{
		// Application.DoEvents keeps the wizard repainting and handling input while the worker
		// runs. Because of this loop, the handler returns only after MigrateDatabases has
		// finished.
		databaseWorker.RunWorkerAsync();
		while (databaseWorker.IsBusy)
		{
			Application.DoEvents();
		}
	}

	/// <summary>
	/// Runs on the worker thread. Any exception is caught and discarded, so Destination and
	/// databasesDT keep whatever values they had reached when the failure occurred.
	/// </summary>
	private void MigrateDatabases(object sender, DoWorkEventArgs e)
	{
		try
		{
			DBConnect dBConnect = new DBConnect(StringResources.GetString(10613));
			try
			{
				Destination = InstanceHolder574.Invoke(dBConnect, StringResources.GetString(110463));
				// The same placeholder substitution is applied to both Destination and the
				// connection string, so both use the value supplied by SingletonHolder011.
				if (InstanceHolder0412.Invoke(Destination, StringResources.GetString(287823)))
				{
					Destination = Destination.Replace(StringResources.GetString(287823), SingletonHolder011.Invoke());
				}
				if (InstanceHolder0412.Invoke(dBConnect.connectionString, StringResources.GetString(287823)))
				{
					dBConnect.connectionString = dBConnect.connectionString.Replace(StringResources.GetString(287823), SingletonHolder011.Invoke());
				}
				SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
				// Broadcasts on the network for SQL Server instances, so the result and its
				// duration depend on which servers answer.
				databasesDT = instance.GetDataSources();
				IEnumerator enumerator = databasesDT.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DataRow dataRow = (DataRow)enumerator.Current;
						// A row is deleted only when both column checks match; rows matching just
						// one check are kept.
						if (InstanceHolder10.Invoke(dataRow[StringResources.GetString(287842)].ToString(), SingletonHolder011.Invoke()))
						{
							if (InstanceHolder10.Invoke(dataRow[StringResources.GetString(287863)].ToString(), StringResources.GetString(287888)))
							{
								dataRow.Delete();
							}
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				// Commits the Delete calls, so rows marked deleted are physically removed from
				// databasesDT.
				databasesDT.AcceptChanges();
			}
			finally
			{
				if (dBConnect != null)
				{
					dBConnect.Dispose();
				}
			}
		}
		catch
		{
		}
	}

	private void OnMigrationCompleted2(object sender, RunWorkerCompletedEventArgs e)
	{
		// Changes the wizard button state on serverPage once the background work completes.
		InstanceHolder1045.Invoke(serverPage, (eWizardButtonState)IntConstants.GetFlag(68828));
	}

	private void RunMigrationSteps()
	{
		SingletonHolder0852.Invoke(CurrentSession.Invoke());
		string text = StringResources.GetString(205489);
		string text2 = StringResources.GetString(205489);
		// num counts successful operations, starting from a configured base; it is compared at the
		// end to decide whether an alert is shown.
		int num = IntConstants.GetFlag(68832);
		DBConnect dBConnect = new DBConnect(StringResources.GetString(10613));
		try
		{
			if (InstanceHolder0412.Invoke(dBConnect.connectionString, StringResources.GetString(287823)))
			{
				dBConnect.connectionString = dBConnect.connectionString.Replace(StringResources.GetString(287823), SingletonHolder011.Invoke());
			}
			// text and text2 are derived from the first row only when the row count matches the
			// configured value. Otherwise both keep the default resource string assigned above.
			if (SelfHolder110.Invoke().Rows.Count == IntConstants.GetFlag(68836))
			{
				text = InstanceHolder1127.Invoke(
					SelfHolder110.Invoke().Rows[IntConstants.GetFlag(68840)][StringResources.GetString(11928)].ToString(),
					SelfHolder110.Invoke().Rows[IntConstants.GetFlag(68844)][StringResources.GetString(11928)].ToString().Length - IntConstants.GetFlag(68848));
				if (InstanceHolder10710.HasRole())
				{
					text2 = InstanceHolder1127.Invoke(
						SelfHolder110.Invoke().Rows[IntConstants.GetFlag(68852)][StringResources.GetString(140557)].ToString(),
						SelfHolder110.Invoke().Rows[IntConstants.GetFlag(68856)][StringResources.GetString(140557)].ToString().Length - IntConstants.GetFlag(68860));
				}
			}
			// Runs the creation call only when the check on the same resource string fails, so an
			// existing target is left as it is.
			if (!InstanceHolder332.Invoke(StringResources.GetString(287905)))
			{
				InstanceHolder0066.Invoke(StringResources.GetString(287905));
			}
			string[] array = new string[IntConstants.GetFlag(68864)];
			array[IntConstants.GetFlag(68868)] = StringResources.GetString(287905);
			DateTime now = SingletonHolder0765.Invoke();
			// The command text joins five parts: a prefix, the current time in a fixed format, a
			// separator, the derived text and a suffix.
			array[IntConstants.GetFlag(68872)] = now.ToString(StringResources.GetString(287946));
			array[IntConstants.GetFlag(68876)] = StringResources.GetString(629);
			array[IntConstants.GetFlag(68880)] = text;
			array[IntConstants.GetFlag(68884)] = StringResources.GetString(287985);
			// On success, a fresh timestamp is stored through the connection and num is increased.
			// On failure, a message box blocks until it is dismissed, and the method continues.
			if (InstanceHolder0792.Invoke(string.Concat(array), StringResources.GetString(10613)))
			{
				now = SingletonHolder0765.Invoke();
				SingletonHolder0733.Invoke(dBConnect, StringResources.GetString(287994), now.ToString(StringResources.GetString(785)));
				num += IntConstants.GetFlag(68888);
			}
			else
			{
				MessageBox.Show(StringResources.GetString(288007), StringResources.GetString(288054), (MessageBoxButtons)IntConstants.GetFlag(68892), (MessageBoxIcon)IntConstants.GetFlag(68896));
			}
			// The second operation runs only with the role and only when the Verbena check on the
			// connection passes. It repeats the same command-building steps using text2.
			if (InstanceHolder10710.HasRole())
			{
				SingletonHolder1152.Invoke(dBConnect, StringResources.GetString(12490));
				if (Verbena.Invoke(dBConnect, StringResources.GetString(134465)))
				{
					SelfHolder147.Invoke(IntConstants.GetFlag(68900));
					string[] array2 = new string[IntConstants.GetFlag(68904)];
					array2[IntConstants.GetFlag(68908)] = StringResources.GetString(288081);
					now = SingletonHolder0765.Invoke();
					array2[IntConstants.GetFlag(68912)] = now.ToString(StringResources.GetString(287946));
					array2[IntConstants.GetFlag(68916)] = StringResources.GetString(629);
					array2[IntConstants.GetFlag(68920)] = text2;
					array2[IntConstants.GetFlag(68924)] = StringResources.GetString(287985);
					if (InstanceHolder0792.Invoke(string.Concat(array2), StringResources.GetString(12490)))
					{
						num += IntConstants.GetFlag(68928);
					}
					else
					{
						MessageBox.Show(StringResources.GetString(288007), StringResources.GetString(288130), (MessageBoxButtons)IntConstants.GetFlag(68932), (MessageBoxIcon)IntConstants.GetFlag(68936));
					}
				}
			}
			if (num > IntConstants.GetFlag(68940))
			{
				// The message wording depends on whether num equals one specific value.
				string text3 = ((num == IntConstants.GetFlag(68944)) ? StringResources.GetString(288204) : StringResources.GetString(288185));
				processedCount += IntConstants.GetFlag(68948);
				string[] array3 = new string[IntConstants.GetFlag(68952)];
				array3[IntConstants.GetFlag(68956)] = StringResources.GetString(288221);
				array3[IntConstants.GetFlag(68960)] = num.ToString();
				array3[IntConstants.GetFlag(68964)] = StringResources.GetString(626);
				array3[IntConstants.GetFlag(68968)] = text3;
				array3[IntConstants.GetFlag(68972)] = StringResources.GetString(288242);
				now = SingletonHolder0765.Invoke();
				array3[IntConstants.GetFlag(68976)] = now.ToString(StringResources.GetString(2262));
				array3[IntConstants.GetFlag(68980)] = StringResources.GetString(287007);
				// Shows a DotNetBar desktop alert whose text includes num and the current time,
				// with colour and position taken from configured enum values.
				SelfHolder008.Invoke(InstanceHolder0654.Invoke(string.Concat(array3), processedCount, IntConstants.GetFlag(68984), IntConstants.GetFlag(68988), (eDesktopAlertColor)IntConstants.GetFlag(68992), (eAlertPosition)IntConstants.GetFlag(68996)));
			}
			// Called after both operations, whether or not either one succeeded, before the
			// connection is disposed in the finally block.
			SingletonHolder1152.Invoke(dBConnect, StringResources.GetString(10613));
		}
		finally
		{
			if (dBConnect != null)
			{
				dBConnect.Dispose();
			}
		}
	}
}
