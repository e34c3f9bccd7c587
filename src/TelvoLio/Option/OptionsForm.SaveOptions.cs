/*
 * Saves the options form's settings and runs several of its event handlers. ReadOption and
 * WriteOption both start from SelfHolder110.Call() and go through InstanceHolder713 and
 * InstanceHolder044, with a flag mapped from subKeyFlag. SaveOptions pairs those two calls so that
 * each setting is written only after a check on its stored value. The mouse handlers change rows
 * through dbConnection and then refill both lists. The dialog handlers release each dialog in a
 * finally block.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.NFA;
using TelvoLio.Utility;
using TelvoLio.Controls;
using TelvoLio.Core;
using Singletons;
namespace TelvoLio.Option
{
	// The helper call (Singletons), not the NFA reports' query class of the same name.
	using QueryRunner = Singletons.QueryRunner;

	public partial class OptionsForm : OfficeForm
	{
		/// <summary>
		/// Hands the mapped flag and valueName down the chain, and StaticHolder013 turns the
		/// looked-up value into the returned string.
		/// </summary>
		private static string ReadOption(int subKeyFlag, string valueName)
		{
			return StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(subKeyFlag)), valueName));
		}

		/// <summary>
		/// Ends the same chain as ReadOption with SingletonHolder1443, which takes valueName and
		/// the value. SaveOptions has no catch, so an exception here stops the writes that follow.
		/// </summary>
		private static void WriteOption(int subKeyFlag, string valueName, object value)
		{
			SingletonHolder1443.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(subKeyFlag)), valueName, value);
		}

		private void SaveOptions()
		{
			// Each block writes a control's value only when SingletonHolder0036.Call accepts the
			// stored value. This first block also writes when InstanceHolder10.Call matches the
			// stored value against another resource string.
			if (SingletonHolder0036.Call(ReadOption(34676, StringResources.GetString(140557))) || InstanceHolder10.Call(ReadOption(34680, StringResources.GetString(140557)), StringResources.GetString(205489)))
			{
				WriteOption(34684, StringResources.GetString(140557), Holder067.Invoke(FormNameReader.Invoke(firstValueTextBox)));
			}
			if (SingletonHolder0036.Call(ReadOption(34688, StringResources.GetString(140572))))
			{
				WriteOption(34692, StringResources.GetString(140572), Holder067.Invoke(FormNameReader.Invoke(passwordBox)));
			}
			if (SingletonHolder0036.Call(ReadOption(34696, StringResources.GetString(98910))))
			{
				WriteOption(34700, StringResources.GetString(98910), Holder067.Invoke(FormNameReader.Invoke(printOffsetBox)));
			}
			if (SingletonHolder0036.Call(ReadOption(34704, StringResources.GetString(98933))))
			{
				WriteOption(34708, StringResources.GetString(98933), Holder067.Invoke(FormNameReader.Invoke(fifthValueTextBox)));
			}
			if (SingletonHolder0036.Call(ReadOption(34712, StringResources.GetString(98956))))
			{
				WriteOption(34716, StringResources.GetString(98956), Holder067.Invoke(FormNameReader.Invoke(databaseTextBox)));
			}
			if (SingletonHolder0036.Call(ReadOption(34720, StringResources.GetString(98973))))
			{
				WriteOption(34724, StringResources.GetString(98973), Holder067.Invoke(FormNameReader.Invoke(passwordTextBox)));
			}
			if (SingletonHolder0036.Call(ReadOption(34728, StringResources.GetString(98992))))
			{
				WriteOption(34732, StringResources.GetString(98992), Holder067.Invoke(FormNameReader.Invoke(printFooterBox)));
			}
			if (SingletonHolder0036.Call(ReadOption(34736, StringResources.GetString(140599))))
			{
				// This block and the next store a constant from IntConstants instead of a control
				// value.
				WriteOption(34740, StringResources.GetString(140599), IntConstants.GetFlag(34744));
			}
			if (SingletonHolder0036.Call(ReadOption(34748, StringResources.GetString(205745))))
			{
				WriteOption(34752, StringResources.GetString(205745), IntConstants.GetFlag(34756));
			}
			// Runs last, after every conditional write, and gets the connection, the same root
			// object the option helpers start from, and a flag converted to a bool.
			SingletonHolder0772.Invoke(dbConnection, SelfHolder110.Call(), IntConstants.GetFlag(34760) != 0);
		}

		private void OpenMultiHandgunDialog(object sender, EventArgs e)
		{
			TelvoLio.Core.UI.MultiHandgunDialog dialog = StaticHolder124.Call();
			// The finally block calls InstanceHolder0915 on the dialog even when Upland.Invoke
			// throws. The null check covers StaticHolder124 returning null.
			try
			{
				Upland.Invoke(dialog);
			}
			finally
			{
				if (dialog != null)
				{
					InstanceHolder0915.Invoke(dialog);
				}
			}
		}

		private void OpenBackupSettings(object sender, EventArgs e)
		{
			// The dialog is created only when the InstanceHolder0583 result exceeds the threshold
			// flag. Otherwise SingletonHolder1375 shows two resource strings.
			if (InstanceHolder0583.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call())) > IntConstants.GetFlag(34764))
			{
				TelvoLio.BackupSet.BackupSettings dialog = InstanceHolder632.Call();
				try
				{
					Upland.Invoke(dialog);
				}
				finally
				{
					if (dialog != null)
					{
						InstanceHolder0915.Invoke(dialog);
					}
				}
			}
			else
			{
				SingletonHolder1375.Call(StringResources.GetString(205760), StringResources.GetString(205958));
			}
		}

		private void AddSelectedItem(object sender, MouseEventArgs e)
		{
			// When InstanceHolder10.Call matches the combo text against an empty string, the
			// handler returns before any database call.
			if (InstanceHolder10.Call(FormNameReader.Invoke(categoryCombo), string.Empty))
			{
				return;
			}
			try
			{
				// The lists are refilled only if Holder087 succeeds, because the empty catch skips
				// both refills on any exception.
				Holder087.Invoke(dbConnection, InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryCombo)), QueryRunner.Invoke(dbConnection, StaticHolder013.Invoke(InstanceHolder1062.Invoke(targetListBox))));
				FillSourceList();
				FillTargetList();
			}
			catch
			{
			}
		}

		private void AddItemFromSourceList(object sender, MouseEventArgs e)
		{
			if (InstanceHolder10.Call(FormNameReader.Invoke(categoryCombo), string.Empty))
			{
				return;
			}
			try
			{
				// Same flow as AddSelectedItem, but it reads sourceListBox and calls Holder081.
				Holder081.Invoke(dbConnection, InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryCombo)), QueryRunner.Invoke(dbConnection, StaticHolder013.Invoke(InstanceHolder1062.Invoke(sourceListBox))));
				FillSourceList();
				FillTargetList();
			}
			catch
			{
			}
		}

		private void ShowAlert(object sender, MouseEventArgs e)
		{
			try
			{
				// A result equal to the flag value reloads the chosen list. Any other result
				// raises an alert instead.
				if (InstanceHolder1378.Invoke(dbConnection, StaticHolder013.Invoke(InstanceHolder1062.Invoke(activeListBox)), IntConstants.GetFlag(34768) != 0) == IntConstants.GetFlag(34772))
				{
					LoadChosenList();
				}
				else
				{
					// alertOffset grows by the same step on every miss and is not reset here. With
					// a step of s, three misses place the alert 3s beyond the starting value.
					alertOffset += IntConstants.GetFlag(34776);
					SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(205995), alertOffset, IntConstants.GetFlag(34780), IntConstants.GetFlag(34784), (eDesktopAlertColor)IntConstants.GetFlag(34788), (eAlertPosition)IntConstants.GetFlag(34792)));
				}
			}
			catch
			{
			}
		}

		private void RefreshStatusTextBox(object sender, EventArgs e)
		{
			// The footer is rewritten only when Garnet of its text equals one flag and the
			// Holder015 result for two flags equals resource 5684.
			if (Garnet.Invoke(FormNameReader.Invoke(printFooterBox)) == IntConstants.GetFlag(34796))
			{
				if (StringEquality.Call(Holder015.Invoke(FormNameReader.Invoke(printFooterBox), IntConstants.GetFlag(34800), IntConstants.GetFlag(34804)), StringResources.GetString(5684)))
				{
					InstanceHolder0902.Invoke(printFooterBox, SingletonHolder1113.Call(Holder015.Invoke(FormNameReader.Invoke(printFooterBox), IntConstants.GetFlag(34808), IntConstants.GetFlag(34812)), StringResources.GetString(5684), Holder015.Invoke(FormNameReader.Invoke(printFooterBox), IntConstants.GetFlag(34816), IntConstants.GetFlag(34820))));
				}
			}
			// Runs in every case and reads Garnet again after any rewrite above, so it uses the
			// updated text.
			InstanceHolder021.Invoke(printFooterBox, Garnet.Invoke(FormNameReader.Invoke(printFooterBox)), IntConstants.GetFlag(34824));
		}
	}
}
