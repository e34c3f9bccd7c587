/*
 * Event handlers for an options form and one static routine that runs database scripts. The
 * handlers reformat or filter text-box input, toggle control visibility, and copy resource strings
 * into the shared backupPath and exportPath fields according to checkbox states.
 * RunDatabaseScripts first runs two commands on the configured connection. It then splits two
 * script texts into batches and runs each non-blank batch against a different catalog.
 */
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using Singletons;
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TelvoLio.Option
{
  public partial class OptionsForm : OfficeForm
  {
    private void ValidateConnectionText(object sender, EventArgs e)
    {
      // The text is only reformatted when its length equals the configured value. If the separator
      // string is missing at the checked position, it is inserted between the two substrings.
      if (cityTextBox.Text.Length == IntConstants.GetFlag(34828))
      {
        if (cityTextBox.Text.Substring(IntConstants.GetFlag(34832), IntConstants.GetFlag(34836)) != StringResources.GetString(5684))
        {
          cityTextBox.Text = cityTextBox.Text.Substring(IntConstants.GetFlag(34840), IntConstants.GetFlag(34844)) + StringResources.GetString(5684) + cityTextBox.Text.Substring(IntConstants.GetFlag(34848), IntConstants.GetFlag(34852));
        }
      }
      // Moving the caret to the end keeps typing at the tail after the text has been rewritten
      // above.
      cityTextBox.Select(cityTextBox.Text.Length, IntConstants.GetFlag(34856));
    }

    private void FilterKeyPress(object sender, KeyPressEventArgs e)
    {
      // Whitespace, letters and digits always pass through. Any other character has Handled set
      // from a flag, so whether it is blocked depends on that flag.
      if (!char.IsWhiteSpace(e.KeyChar))
      {
        if (!char.IsLetterOrDigit(e.KeyChar))
        {
          e.Handled = IntConstants.GetFlag(34860) != 0;
        }
      }
    }

    private void UpdateWarningState(object sender, EventArgs e)
    {
      // A matching password shows the label and switch and then lets UpdateSwitchState decide the
      // switch. Any other text sets visibility from flags and resets the switch value.
      if (passwordTextBox.Text == StringResources.GetString(50729))
      {
        thirdTabLabel.Visible = IntConstants.GetFlag(34864) != 0;
        autoSaveSwitch.Visible = IntConstants.GetFlag(34868) != 0;
        UpdateSwitchState();
        return;
      }
      thirdTabLabel.Visible = IntConstants.GetFlag(34872) != 0;
      autoSaveSwitch.Visible = IntConstants.GetFlag(34876) != 0;
      autoSaveSwitch.Value = IntConstants.GetFlag(34880) != 0;
    }

    private void SyncTargetComboText(object sender, EventArgs e)
    {
      if (InstanceHolder0914.Invoke())
      {
        // The combo text is copied and passed on only when InstanceHolder0914 returns true.
        auctionTypeCombo.Text = printFooterBox.Text;
        DowneHolder.Invoke(auctionTypeCombo);
      }
    }

    private void UpdateAutoSaveState(object sender, EventArgs e)
    {
      if (firstValueTextBox.Text.Length == IntConstants.GetFlag(34884))
      {
        if (firstValueTextBox.Text.Substring(IntConstants.GetFlag(34888), IntConstants.GetFlag(34892)) == StringResources.GetString(4774))
        {
          autoSaveCheckBox.Checked = IntConstants.GetFlag(34896) != 0;
        }
      }
    }

    private void UpdateOptionValue(object sender, EventArgs e)
    {
      // backupPath changes only when the checkbox state equals the flag value, and otherwise keeps
      // its current value. The three backup handlers share this field, so the last one to fire
      // with a matching state decides it.
      backupPath = (int)logCheckBox.CheckState != IntConstants.GetFlag(34900) ? backupPath : StringResources.GetString(4756);
    }

    private void UpdateSecondaryOptionValue(object sender, EventArgs e)
    {
      backupPath = (int)footerCheckBox.CheckState == IntConstants.GetFlag(34904) ? StringResources.GetString(121267) : backupPath;
    }

    private void UpdateHeaderOption(object sender, EventArgs e)
    {
      backupPath = (int)headerCheckBox.CheckState != IntConstants.GetFlag(34908) ? backupPath : StringResources.GetString(121273);
    }

    private void UpdateHeaderValueState(object sender, EventArgs e)
    {
      exportPath = (int)autoSaveCheckBox.CheckState == IntConstants.GetFlag(34912) ? StringResources.GetString(4756) : exportPath;
      // The match result, as 1 or 0, is compared against a flag. For example, with a flag of 0 the
      // group is visible exactly when exportPath holds that string.
      einGroup.Visible = (exportPath == StringResources.GetString(4756) ? 1u : 0u) > (uint)IntConstants.GetFlag(34916);
    }

    private void UpdateTrimOption(object sender, EventArgs e)
    {
      exportPath = (int)nfaRemoteCheck.CheckState != IntConstants.GetFlag(34920) ? exportPath : StringResources.GetString(9563);
      // Visibility is recomputed with the same test as UpdateHeaderValueState, so either handler
      // leaves einGroup in step with exportPath.
      einGroup.Visible = (exportPath == StringResources.GetString(4756) ? 1u : 0u) > (uint)IntConstants.GetFlag(34924);
    }

    private void CheckPasswordBox(object sender, EventArgs e)
    {
      passwordBox.Focus();
    }

    private void OnTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
    {
      // The caption is trimmed so that padded tab text still matches the resource strings. A tab
      // matching neither string does nothing.
      string tabText = mainTabControl.Tabs[mainTabControl.SelectedTabIndex].Text.Trim();
      if (tabText == StringResources.GetString(205540))
      {
        InstanceHolder673.Invoke(this);
        return;
      }
      if (tabText == StringResources.GetString(206092))
      {
        SingletonHolder1355.Invoke(this);
      }
    }

    private static void RunDatabaseScripts()
    {
      try
      {
        // The outer try means a failure to open this first connection skips both script phases
        // that follow.
        SqlConnection sqlConnection = new SqlConnection(GlobalVar.InitializeConnectionString.ConnectionString);
        SqlCommand sqlCommand;
        try
        {
          sqlConnection.Open();
          // The two commands share one SqlCommand by swapping CommandText. The finally blocks
          // dispose the command and connection even when a command throws.
          sqlCommand = sqlConnection.CreateCommand();
          try
          {
            sqlCommand.CommandText = StringResources.GetString(206119);
            sqlCommand.ExecuteNonQuery();
            sqlCommand.CommandText = StringResources.GetString(206178);
            sqlCommand.ExecuteNonQuery();
          }
          finally
          {
            if (sqlCommand != null)
            {
              sqlCommand.Dispose();
            }
          }
        }
        finally
        {
          if (sqlConnection != null)
          {
            sqlConnection.Dispose();
          }
        }
        try
        {
          SingletonHolder0715.Invoke();
          // The script text is cut into batches with a regex, and blank pieces are skipped below.
          string[] scripts = Regex.Split(GlobalVar.ConnectionStringMaster, StringResources.GetString(206273), (RegexOptions)IntConstants.GetFlag(34928));
          // The builder copies the base connection string but overrides InitialCatalog, so these
          // batches run in another database.
          SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(GlobalVar.InitializeConnectionString.ConnectionString)
          {
            InitialCatalog = StringResources.GetString(12490)
          };
          SqlConnection sqlConnection2 = new SqlConnection(sqlConnectionStringBuilder.ConnectionString);
          sqlConnection2.Open();
          foreach (string item in scripts)
          {
            if (item.Trim() != "")
            {
              // Each batch has its own try, so a failing statement is skipped and the remaining
              // batches still run.
              try
              {
                new SqlCommand(item, sqlConnection2).ExecuteNonQuery();
              }
              catch
              {
              }
            }
          }
          sqlConnection2.Close();
        }
        catch
        {
        }
        // This phase has its own try, so it runs even when the previous batch phase failed.
        try
        {
          SingletonHolder0715.Invoke();
          // ScriptSourceHolder supplies the text, which is split with the same pattern and run
          // against a third catalog.
          string[] array = Regex.Split(ScriptSourceHolder.Invoke(), StringResources.GetString(206273), (RegexOptions)IntConstants.GetFlag(34932));
          SqlConnectionStringBuilder sqlConnectionStringBuilder2 = new SqlConnectionStringBuilder(GlobalVar.InitializeConnectionString.ConnectionString)
          {
            InitialCatalog = StringResources.GetString(10613)
          };
          SqlConnection sqlConnection3 = new SqlConnection(sqlConnectionStringBuilder2.ConnectionString);
          sqlConnection3.Open();
          foreach (string cmdText in array)
          {
            if (cmdText.Trim() != "")
            {
              try
              {
                new SqlCommand(cmdText, sqlConnection3).ExecuteNonQuery();
              }
              catch
              {
              }
            }
          }
          sqlConnection3.Close();
        }
        catch
        {
        }
      }
      catch
      {
      }
    }
  }
}
