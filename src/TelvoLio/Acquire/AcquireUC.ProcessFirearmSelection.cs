/*
 * Reacts to a selection change in one of this control's firearm combo boxes. The sender's name is
 * matched against ColumnNames strings to choose which other combos receive the sender's value.
 * ProcessFirearmSelection then checks the sender's own value and may raise a desktop alert. Last,
 * the add button's enabled state is recomputed. The methods share alertSequence, suppressEvents
 * and hasExtraField, and the matched branches reach seven, five and then three dependent combos.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using Singletons;
using System;
using System.Data.SqlClient;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
	public partial class AcquireUC : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Work runs in three stages in this order: at most one name-matched branch, then
		/// ProcessFirearmSelection on the same sender, then UpdateAddButtonState. If sender is not
		/// a ComboBoxFirearms, combo is null and that null is what every call below receives.
		/// </summary>
		private void OnFirearmSelectionChanged2(object sender, EventArgs e)
		{
			ComboBoxFirearms combo = sender as ComboBoxFirearms;
			string Name = SelfInstanceHolder143.Invoke(combo);
			// The branches are tested in order, so only the first name that matches runs.
			if (StringMatcher.Call(Name, ColumnNames.Get(35313)))
			{
				// Each dependent combo follows the same steps: the value read through
				// SingletonHolder0042 is checked against the sender's value with Holder016. Only
				// when that check is true is the sender's value written in through
				// ComboItemSetter, followed by the empty-string call and Holder024.
				if (Holder016.Call(SingletonHolder0042.Invoke(this.comboFirearm2), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetter.Invoke(this.comboFirearm2, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.comboFirearm2, string.Empty);
					Holder024.Invoke(this.comboFirearm2);
				}
				if (Holder016.Call(SingletonHolder0042.Invoke(this.actionCombo), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetter.Invoke(this.actionCombo, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionCombo, string.Empty);
					Holder024.Invoke(this.actionCombo);
				}
				if (Holder016.Call(SingletonHolder0042.Invoke(this.caliberCombo), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetter.Invoke(this.caliberCombo, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.caliberCombo, string.Empty);
					Holder024.Invoke(this.caliberCombo);
				}
				if (Holder016.Call(SingletonHolder0042.Invoke(this.barrelCombo), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetter.Invoke(this.barrelCombo, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.barrelCombo, string.Empty);
					Holder024.Invoke(this.barrelCombo);
				}
				if (Holder016.Call(SingletonHolder0042.Invoke(this.actionCombo2), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetter.Invoke(this.actionCombo2, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionCombo2, string.Empty);
					Holder024.Invoke(this.actionCombo2);
				}
				if (Holder016.Call(SingletonHolder0042.Invoke(this.actionComboBox), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetter.Invoke(this.actionComboBox, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionComboBox, string.Empty);
					Holder024.Invoke(this.actionComboBox);
				}
				if (Holder016.Call(SingletonHolder0042.Invoke(this.categoryComboBox), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetter.Invoke(this.categoryComboBox, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.categoryComboBox, string.Empty);
					Holder024.Invoke(this.categoryComboBox);
				}
			}
			else if (StringMatcher.Call(Name, ColumnNames.Get(38888)))
			{
				// This return leaves the whole handler, so neither ProcessFirearmSelection nor the
				// button update runs for this sender while suppressEvents is set. The first branch
				// has no such check.
				if (this.suppressEvents)
				{
					return;
				}
				// This branch follows the same pattern through ComboRecordReader and
				// ComboItemSetterAlt, over five combos, and leaves comboFirearm2 and
				// categoryComboBox untouched.
				if (Holder016.Call(ComboRecordReader.Invoke(this.actionCombo), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetterAlt.Invoke(this.actionCombo, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionCombo, string.Empty);
					Holder024.Invoke(this.actionCombo);
				}
				if (Holder016.Call(ComboRecordReader.Invoke(this.caliberCombo), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetterAlt.Invoke(this.caliberCombo, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.caliberCombo, string.Empty);
					Holder024.Invoke(this.caliberCombo);
				}
				if (Holder016.Call(ComboRecordReader.Invoke(this.barrelCombo), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetterAlt.Invoke(this.barrelCombo, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.barrelCombo, string.Empty);
					Holder024.Invoke(this.barrelCombo);
				}
				if (Holder016.Call(ComboRecordReader.Invoke(this.actionCombo2), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetterAlt.Invoke(this.actionCombo2, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionCombo2, string.Empty);
					Holder024.Invoke(this.actionCombo2);
				}
				if (Holder016.Call(ComboRecordReader.Invoke(this.actionComboBox), ValidatorReader.Invoke(combo)))
				{
					ComboItemSetterAlt.Invoke(this.actionComboBox, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionComboBox, string.Empty);
					Holder024.Invoke(this.actionComboBox);
				}
			}
			else if (StringMatcher.Call(Name, ColumnNames.Get(38929)))
			{
				if (this.suppressEvents)
				{
					return;
				}
				// Only barrelCombo, actionCombo2 and actionComboBox are reached here, through
				// SelfInstanceHolder122 and InstanceHolder35.
				if (Holder016.Call(SelfInstanceHolder122.Invoke(this.barrelCombo), ValidatorReader.Invoke(combo)))
				{
					InstanceHolder35.Invoke(this.barrelCombo, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.barrelCombo, string.Empty);
					Holder024.Invoke(this.barrelCombo);
				}
				if (Holder016.Call(SelfInstanceHolder122.Invoke(this.actionCombo2), ValidatorReader.Invoke(combo)))
				{
					InstanceHolder35.Invoke(this.actionCombo2, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionCombo2, string.Empty);
					Holder024.Invoke(this.actionCombo2);
				}
				if (Holder016.Call(SelfInstanceHolder122.Invoke(this.actionComboBox), ValidatorReader.Invoke(combo)))
				{
					InstanceHolder35.Invoke(this.actionComboBox, ValidatorReader.Invoke(combo));
					SharedHolder115.Invoke(this.actionComboBox, string.Empty);
					Holder024.Invoke(this.actionComboBox);
				}
			}
			else if (StringMatcher.Call(Name, ColumnNames.Get(38956)))
			{
				if (this.hasExtraField)
				{
					PairHolder106.Invoke(this.categoryComboBox);
				}
			}
			else if (StringMatcher.Call(Name, ColumnNames.Get(38995)))
			{
				// The flag given to actionComboBox comes from embedded data, not from the sender's
				// value.
				Holder110.Invoke(this.actionComboBox, EmbeddedBlob.ReadInt32(21836) != 0);
			}

			// This also runs for senders whose name matched no branch.
			this.ProcessFirearmSelection(sender);

			int enabled;
			// Only these four combos are tested, and || stops at the first DefaultHolder99 result
			// that is true, so actionComboBox and categoryComboBox never affect this choice.
			if (DefaultHolder99.Call(ValidatorReader.Invoke(this.comboFirearm2))
				|| DefaultHolder99.Call(ValidatorReader.Invoke(this.caliberCombo))
				|| DefaultHolder99.Call(ValidatorReader.Invoke(this.barrelCombo))
				|| DefaultHolder99.Call(ValidatorReader.Invoke(this.actionCombo2)))
			{
				enabled = EmbeddedBlob.ReadInt32(21840);
			}
			else
			{
				enabled = EmbeddedBlob.ReadInt32(21844);
			}
			// Any nonzero embedded value counts as true.
			this.UpdateAddButtonState(enabled != 0);
		}

		/// <summary>
		/// When hasExtraField is false, or enable is false, enable is applied to buttonAddFirearm
		/// as it is. When both are true, DefaultHolder99 on categoryComboBox picks one of two
		/// embedded values instead, and enable itself no longer sets the result.
		/// </summary>
		private void UpdateAddButtonState(bool enable)
		{
			if (this.hasExtraField & enable)
			{
				if (!DefaultHolder99.Call(ValidatorReader.Invoke(this.categoryComboBox)))
				{
					Holder110.Invoke(this.buttonAddFirearm, EmbeddedBlob.ReadInt32(21848) != 0);
					return;
				}
				Holder110.Invoke(this.buttonAddFirearm, EmbeddedBlob.ReadInt32(21852) != 0);
				return;
			}
			else
			{
				Holder110.Invoke(this.buttonAddFirearm, enable);
			}
		}

		/// <summary>
		/// Two independent checks run on the sender. The first needs SingletonHolder0202 to be
		/// true, an empty value, and Holder011 below the focused control's index. The second
		/// applies only to one named combo and scans its data table.
		/// </summary>
		private void ProcessFirearmSelection(object sender)
		{
			ComboBoxFirearms combo = sender as ComboBoxFirearms;
			// The focused index is read once at entry, before any alert or PairHolder106 call.
			int num = this.GetFocusedControlIndex();
			if (SingletonHolder0202.Invoke(combo))
			{
				if (StringMatcher.Call(ValidatorReader.Invoke(combo), string.Empty))
				{
					if (Holder011.Invoke(combo) < num)
					{
						// alertSequence is never reset in this method. Each warning raises it
						// further, and the running total is what the alert receives.
						this.alertSequence += EmbeddedBlob.ReadInt32(21856);
						object item = PairHolder42.Invoke(combo);
						string itemText;
						// A null item leaves itemText null, and that null is still passed to
						// Holder059 with the ColumnNames string.
						if (item == null)
						{
							itemText = null;
						}
						else
						{
							itemText = SelfInstanceHolder085.Invoke(item);
						}
						SharedHolder12.Invoke(DefaultHolder84.Call(Holder059.Call(itemText, ColumnNames.Get(39036)), this.alertSequence, EmbeddedBlob.ReadInt32(21860), EmbeddedBlob.ReadInt32(21864), (eDesktopAlertColor)EmbeddedBlob.ReadInt32(21868), (eAlertPosition)EmbeddedBlob.ReadInt32(21872)));
						// After the alert, the combo is passed to PairHolder106, as in the
						// hasExtraField branch above.
						PairHolder106.Invoke(combo);
					}
				}
			}
			if (StringMatcher.Call(SelfInstanceHolder143.Invoke(combo), ColumnNames.Get(39079)))
			{
				// The starting flag, start index and step all come from embedded data. If the data
				// table has no rows, the loop body never runs and the starting flag alone decides
				// whether the alert fires.
				bool flag = EmbeddedBlob.ReadInt32(21876) != 0;
				int i = EmbeddedBlob.ReadInt32(21880);
				while (i < SingletonHolder120.Invoke(ComboDataSource.Invoke(combo.ComboDataDT)))
				{
					// Each row's column, named by ColumnNames.Get(9355), is compared with the
					// combo's current value through Holder019, and the loop stops at the first
					// true result.
					flag = Holder019.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(combo.ComboDataDT), i), ColumnNames.Get(9355)), ValidatorReader.Invoke(combo));
					if (flag)
					{
						break;
					}
					i += EmbeddedBlob.ReadInt32(21884);
				}
				// The alert fires only when no row matched. Its text is built by
				// SingletonHolder088 from a ColumnNames string and the combo's value.
				if (!flag)
				{
					this.alertSequence += EmbeddedBlob.ReadInt32(21888);
					SharedHolder12.Invoke(DefaultHolder84.Call(SingletonHolder088.Call(ColumnNames.Get(39118), ValidatorReader.Invoke(combo)), this.alertSequence, EmbeddedBlob.ReadInt32(21892), EmbeddedBlob.ReadInt32(21896), (eDesktopAlertColor)EmbeddedBlob.ReadInt32(21900), (eAlertPosition)EmbeddedBlob.ReadInt32(21904)));
					PairHolder106.Invoke(combo);
				}
			}
		}
	}
}
