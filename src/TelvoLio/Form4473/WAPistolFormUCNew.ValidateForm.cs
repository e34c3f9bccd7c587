/*
 * Checks the form's fields, reacts to key presses, moves between form records and applies a
 * category choice to two check boxes. ValidateForm runs its checks in sequence. A failing check
 * adds to the failureCount field, raises a DotNetBar desktop alert and sets the result from an
 * embedded value. The selection handlers save the form data before shifting FormData.Index and
 * then pass this control to Sentinel124. Every constant and message comes from EmbeddedDataReader
 * or EmbeddedStringReader rather than literals.
 */
using App.Singletons;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
	public partial class WAPistolFormUCNew : UserControl
	{

		private bool ValidateForm()
		{
			// The starting result comes from embedded data, and it is returned unchanged unless a
			// check below fires. The checks are separate if blocks, not else-if, so one call can
			// raise several alerts, and the last check to fire decides the result.
			bool result = EmbeddedDataReader.ReadInt32(17320) != 0;
			if (!Holder044.Invoke(SecondFlagCheck) && !Holder044.Invoke(aliasCheckBox))
			{
				// failureCount is a field and is never reset here, so its value builds up over
				// repeated calls. The updated count is passed into the alert built on the next
				// line.
				failureCount += EmbeddedDataReader.ReadInt32(17324);
				// The alert gets its message string, the current failureCount, two embedded
				// integers and embedded eDesktopAlertColor and eAlertPosition values. Each later
				// check uses its own embedded values for these in the same pattern.
				DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30049), failureCount, EmbeddedDataReader.ReadInt32(17328), EmbeddedDataReader.ReadInt32(17332), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(17336), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(17340)));
				result = EmbeddedDataReader.ReadInt32(17344) != 0;
			}
			// Fires only when the same Holder094 test holds for both the SecondComboBox text and
			// the FirstValueBox text.
			if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(SecondComboBox)) && Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(FirstValueBox)))
			{
				failureCount += EmbeddedDataReader.ReadInt32(17348);
				DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30346), failureCount, EmbeddedDataReader.ReadInt32(17352), EmbeddedDataReader.ReadInt32(17356), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(17360), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(17364)));
				result = EmbeddedDataReader.ReadInt32(17368) != 0;
			}
			// Uses the same SecondComboBox test against string 7816 as CheckFirstTextBox, combined
			// here with the Holder094 test on FirstValueBox.
			if (Holder035.Invoke(SingletonHolder143.Invoke(SecondComboBox), EmbeddedStringReader.ReadString(7816)) && Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(FirstValueBox)))
			{
				failureCount += EmbeddedDataReader.ReadInt32(17372);
				DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30484), failureCount, EmbeddedDataReader.ReadInt32(17376), EmbeddedDataReader.ReadInt32(17380), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(17384), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(17388)));
				result = EmbeddedDataReader.ReadInt32(17392) != 0;
			}
			if (Holder035.Invoke(SingletonHolder143.Invoke(SecondComboBox), EmbeddedStringReader.ReadString(30636)))
			{
				failureCount += EmbeddedDataReader.ReadInt32(17396);
				DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30659), failureCount, EmbeddedDataReader.ReadInt32(17400), EmbeddedDataReader.ReadInt32(17404), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(17408), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(17412)));
				result = EmbeddedDataReader.ReadInt32(17416) != 0;
			}
			if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(SecondValueBox)))
			{
				failureCount += EmbeddedDataReader.ReadInt32(17420);
				DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30728), failureCount, EmbeddedDataReader.ReadInt32(17424), EmbeddedDataReader.ReadInt32(17428), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(17432), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(17436)));
				result = EmbeddedDataReader.ReadInt32(17440) != 0;
			}
			// Either condition is enough here, so FirstComboBox is flagged by the Holder094 test
			// or by the string 30636 test that the SecondComboBox check also uses.
			if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(FirstComboBox)) || Holder035.Invoke(SingletonHolder143.Invoke(FirstComboBox), EmbeddedStringReader.ReadString(30636)))
			{
				failureCount += EmbeddedDataReader.ReadInt32(17444);
				DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30791), failureCount, EmbeddedDataReader.ReadInt32(17448), EmbeddedDataReader.ReadInt32(17452), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(17456), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(17460)));
				result = EmbeddedDataReader.ReadInt32(17464) != 0;
			}
			return result;
		}

		private void HandleKeyPress(object sender, KeyPressEventArgs e)
		{
			bool handled;
			// When the StaticHolder101 test fails, handled depends on whether the StaticHolder131
			// result, taken as 0 or 1, equals an embedded integer. Otherwise handled is read from
			// embedded data.
			if (!StaticHolder101.Invoke(SingletonHolder0523.Invoke(e)))
			{
				handled = (StaticHolder131.Invoke(SingletonHolder0523.Invoke(e)) ? 1 : 0) == EmbeddedDataReader.ReadInt32(17468);
			}
			else
			{
				handled = EmbeddedDataReader.ReadInt32(17472) != 0;
			}
			DefaultHolder145.Invoke(e, handled);
		}

		private void DetachSelectionHandler(object sender, EventArgs e)
		{
			// SaveFormData runs before Index changes, so it sees the index the control was showing
			// when the event fired.
			SaveFormData();
			FormData.Index -= EmbeddedDataReader.ReadInt32(17476);
			Sentinel124.Invoke(this);
		}

		private void AttachSelectionHandler(object sender, EventArgs e)
		{
			SaveFormData();
			FormData.Index += EmbeddedDataReader.ReadInt32(17480);
			Sentinel124.Invoke(this);
		}

		private void CheckFirstTextBox(object sender, EventArgs e)
		{
			// Acts on FirstValueBox only when the SecondComboBox text passes the test against
			// string 7816. Any other selection leaves the box untouched.
			if (Holder035.Invoke(SingletonHolder143.Invoke(SecondComboBox), EmbeddedStringReader.ReadString(7816)))
			{
				Sentinel64.Invoke(FirstValueBox);
			}
		}

		private void NoOpHandler(object sender, EventArgs e)
		{
		}

		private void ApplyCategorySelection(object sender, EventArgs e)
		{
			string value = SingletonHolder143.Invoke(categoryComboBox);
			// The category text is tested against three strings in order, and only the first match
			// applies. The first branch sets noCheckBox, the next two set approvedCheckBox and the
			// same highlight string, and no match sets both boxes while leaving HighlightText as
			// it was.
			if (!Holder035.Invoke(value, EmbeddedStringReader.ReadString(37106)))
			{
				if (!Holder035.Invoke(value, EmbeddedStringReader.ReadString(36075)))
				{
					if (!Holder035.Invoke(value, EmbeddedStringReader.ReadString(36062)))
					{
						StaticHolder126.Invoke(noCheckBox, EmbeddedDataReader.ReadInt32(17496) != 0);
						StaticHolder126.Invoke(approvedCheckBox, EmbeddedDataReader.ReadInt32(17500) != 0);
					}
					else
					{
						StaticHolder126.Invoke(approvedCheckBox, EmbeddedDataReader.ReadInt32(17492) != 0);
						FormData.HighlightText = EmbeddedStringReader.ReadString(37321);
					}
				}
				else
				{
					StaticHolder126.Invoke(approvedCheckBox, EmbeddedDataReader.ReadInt32(17488) != 0);
					FormData.HighlightText = EmbeddedStringReader.ReadString(37321);
				}
			}
			else
			{
				StaticHolder126.Invoke(noCheckBox, EmbeddedDataReader.ReadInt32(17484) != 0);
				FormData.HighlightText = EmbeddedStringReader.ReadString(37314);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit dispose, and only when the container was
			// created. base.Dispose runs in every case.
			if (disposing)
			{
				if (components != null)
				{
					StreamCloser.Invoke(components);
				}
			}
			base.Dispose(disposing);
		}
	}
}
