/*
 * Event handlers for the AcquireUC control that set up its child controls on load and respond to
 * key presses, date changes, tooltip hover and toggles. Every constant they compare or pass comes
 * from EmbeddedBlob.ReadInt32, and every text comes from ResourceStrings.Get, so behaviour depends
 * on those stored values. OnAcquireLoad picks one of two layouts by testing saveButton against a
 * resource text, runs LoadAcquireForm in both, and ends by calling RefreshAcquireState.
 * RefreshAcquireState and OnDateAcquireChanged can each lead to SaveAcquisition. The
 * autoFillEnabled field links OnAutoFillToggled to ClearDateIfAutoFill.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TelvoLio.Controls;
using Singletons;
using System;
using System.Data;
using System.Windows.Forms;
namespace TelvoLio.Acquire
{
	public partial class AcquireUC : UserControl
	{
		/// <summary>
		/// Acts only when the value taken from e matches either of two stored codes. It then passes
		/// two stored flags back to e and makes the same PairHolder106 call on errorTextBox that
		/// ClearDateIfAutoFill makes.
		/// </summary>
		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			if ((int)SelfInstanceHolder096.Invoke(e) == EmbeddedBlob.ReadInt32(19288) || (int)SelfInstanceHolder096.Invoke(e) == EmbeddedBlob.ReadInt32(19292))
			{
				SharedHolder82.Invoke(e, EmbeddedBlob.ReadInt32(19296) != 0);
				Holder017.Invoke(e, EmbeddedBlob.ReadInt32(19300) != 0);
				PairHolder106.Invoke(errorTextBox);
			}
		}

		private void OnDateAcquireChanged(object sender, EventArgs e)
		{
			DateTime value = InstanceHolder81.Invoke(dateAcquire);
			// EnsureValidAcquireDate runs when either test passes: the first checks the date read
			// from dateAcquire against resource entry 34944, and the second checks dateAcquire's
			// value.
			if (SingletonHolder0632.Apply(DefaultHolder126.Apply(ref value), ResourceStrings.Get(34944)) || DefaultHolder99.Apply(SelfInstanceHolder142.Invoke(dateAcquire)))
			{
				EnsureValidAcquireDate();
			}

			// Runs whether or not the check above fired, so every date change ends in a save call.
			SaveAcquisition();

		}

		/// <summary>
		/// Showing and hiding differ only in the stored value handed to TooltipController for
		/// acquireTooltip.
		/// </summary>
		private void ShowAcquireTooltip(object sender, EventArgs e)
		{
			TooltipController.Invoke(acquireTooltip, EmbeddedBlob.ReadInt32(19304));
		}

		private void HideAcquireTooltip(object sender, EventArgs e)
		{
			TooltipController.Invoke(acquireTooltip, EmbeddedBlob.ReadInt32(19308));
		}

		private void OnAutoFillToggled(object sender, EventArgs e)
		{
			// Sets the shared flag from a stored value rather than from sender;
			// ClearDateIfAutoFill reads it.
			autoFillEnabled = EmbeddedBlob.ReadInt32(19312) != 0;
		}

		private void ClearDateIfAutoFill(object sender, EventArgs e)
		{
			if (autoFillEnabled)
			{
				PairHolder106.Invoke(errorTextBox);
			}

		}

		private void OnFirearmTypeChanged(object sender, EventArgs e)
		{
			// Passes a stored value to firearmCombo through the same helper that OnAcquireLoad
			// calls inside its try blocks.
			SelfInstanceHolder032.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19316));
		}

		private void RefreshAcquireState()
		{
			// Skips all work while a commit is pending, including the SaveAcquisition call below.
			if (isCommitPending)
			{
				return;
			}

			// There are three outcomes, based on the measure of the serial text. At or above the
			// stored threshold, the two combos are filled. At exactly zero, a save may follow. Any
			// value in between does nothing.
			if (SingletonHolder0082.Invoke(SelfInstanceHolder142.Invoke(firearmSerialTextBox)) >= EmbeddedBlob.ReadInt32(19320))
			{
				// cboAction and cboLicenseType each get a part of the serial text chosen by two
				// stored bounds, and SelfInstanceHolder128 runs after each assignment.
				SharedHolder54.Invoke(cboAction, SelfInstanceHolder133.Invoke(SelfInstanceHolder142.Invoke(firearmSerialTextBox), EmbeddedBlob.ReadInt32(19324), EmbeddedBlob.ReadInt32(19328)));
				SelfInstanceHolder128.Invoke(cboAction);
				SharedHolder54.Invoke(cboLicenseType, SelfInstanceHolder133.Invoke(SelfInstanceHolder142.Invoke(firearmSerialTextBox), EmbeddedBlob.ReadInt32(19332), EmbeddedBlob.ReadInt32(19336)));
				SelfInstanceHolder128.Invoke(cboLicenseType);
				// Details are filled only when the detailsPanel4 test passes and the combo's
				// selected index exceeds a stored bound; either way the method returns here.
				if (SingletonHolder046.Invoke(detailsPanel4) && SelectedIndexReader.Invoke(firearmCombo) > EmbeddedBlob.ReadInt32(19340))
				{
					FillFirearmDetails(firearmCombo);
				}

				return;
			}

			if (SingletonHolder0082.Invoke(SelfInstanceHolder142.Invoke(firearmSerialTextBox)) == 0)
			{
				// A save needs both the serial text and firearmCombo to measure zero.
				if (SingletonHolder0082.Invoke(SelfInstanceHolder142.Invoke(firearmCombo)) == 0)
				{
					SaveAcquisition();
				}
			}
		}

		private void OnAcquireLoad(object sender, EventArgs e)
		{
			controlName = ResourceStrings.Get(34985);
			// firearmCombo gets one stored flag here and another at the end, bracketing all the
			// setup below.
			SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19344) != 0);
			// The layout depends on whether saveButton matches resource entry 34240. The else
			// branch writes that same entry to saveButton, while this branch writes entry 33888.
			if (SingletonHolder0632.Apply(SelfInstanceHolder142.Invoke(saveButton), ResourceStrings.Get(34240)))
			{
				LoadAcquireForm();
				// When checkConfirm is unset, the entry controls are also disabled, in addition to
				// the different status text.
				if (SharedHolder21.Invoke(checkConfirm))
				{
					SharedHolder115.Invoke(statusTextBox, ResourceStrings.Get(19290));
				}
				else
				{
					SharedHolder115.Invoke(statusTextBox, ResourceStrings.Get(27073));
					DisableEntryControls();
				}

				SharedHolder115.Invoke(descriptionBox2, SelfInstanceHolder142.Invoke(actionComboBox2));
				InstanceHolder96.Invoke(dealerPanel, EmbeddedBlob.ReadInt32(19348) != 0);
				if (SharedHolder21.Invoke(checkConfirm))
				{
					InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(19352) != 0);
					InstanceHolder96.Invoke(detailsPanel4, EmbeddedBlob.ReadInt32(19356) != 0);
				}
				else
				{
					InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(19360) != 0);
					InstanceHolder96.Invoke(detailsPanel4, EmbeddedBlob.ReadInt32(19364) != 0);
				}

				SingletonHolder0782.Invoke(firearmCombo, (ComboTypeFirearmsEnum)EmbeddedBlob.ReadInt32(19368));
				Holder024.Invoke(firearmCombo);
				SharedHolder115.Invoke(saveButton, ResourceStrings.Get(33888));
				// Exceptions from these two firearmCombo calls are swallowed, so the rest of the
				// layout is still applied.
				try
				{
					SelfInstanceHolder032.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19372));
				}
				catch
				{
				}

				try
				{
					SharedHolder115.Invoke(firearmCombo, string.Empty);
				}
				catch
				{
				}

				InstanceHolder96.Invoke(serialLabel, EmbeddedBlob.ReadInt32(19376) != 0);
				InstanceHolder96.Invoke(amountTextBox, EmbeddedBlob.ReadInt32(19380) != 0);
				InstanceHolder96.Invoke(notesLabel2, EmbeddedBlob.ReadInt32(19384) != 0);
				InstanceHolder96.Invoke(autoFillSwitch, EmbeddedBlob.ReadInt32(19388) != 0);
				InstanceHolder96.Invoke(checkConfirm, EmbeddedBlob.ReadInt32(19392) != 0);
				// hasExtraField picks which stored values go to locationPanel and
				// firearmModelTextBox; the else branch below does not read it.
				if (hasExtraField)
				{
					InstanceHolder96.Invoke(locationPanel, EmbeddedBlob.ReadInt32(19396) != 0);
					Holder110.Invoke(firearmModelTextBox, EmbeddedBlob.ReadInt32(19400) != 0);
				}
				else
				{
					InstanceHolder96.Invoke(locationPanel, EmbeddedBlob.ReadInt32(19404) != 0);
					Holder110.Invoke(firearmModelTextBox, EmbeddedBlob.ReadInt32(19408) != 0);
				}

				PairHolder106.Invoke(firearmCombo);
			}
			else
			{
				LoadAcquireForm();
				if (SelfInstanceHolder053.Invoke(autoFillSwitch))
				{
					SharedHolder115.Invoke(statusTextBox, ResourceStrings.Get(25768));
				}
				else
				{
					// The status text comes from the row of the combo's data table at its selected
					// index, read with resource entry 2960.
					DataRow dataRow = SharedHolder71.Invoke(ComboDataSource.Invoke((DataTable)SingletonHolder0122.Invoke(firearmCombo)), SelectedIndexReader.Invoke(firearmCombo));
					SharedHolder115.Invoke(statusTextBox, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(dataRow, ResourceStrings.Get(2960))));
				}

				SharedHolder115.Invoke(descriptionBox2, SelfInstanceHolder142.Invoke(actionComboBox2));
				InstanceHolder96.Invoke(dealerPanel, EmbeddedBlob.ReadInt32(19412) != 0);
				// Unlike the first branch, this branch always enables the entry controls.
				EnableEntryControls();
				InstanceHolder96.Invoke(detailsPanel4, EmbeddedBlob.ReadInt32(19416) != 0);
				InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(19420) != 0);
				SingletonHolder0782.Invoke(firearmCombo, (ComboTypeFirearmsEnum)EmbeddedBlob.ReadInt32(19424));
				Holder024.Invoke(firearmCombo);
				SharedHolder115.Invoke(saveButton, ResourceStrings.Get(34240));
				InstanceHolder96.Invoke(serialLabel, EmbeddedBlob.ReadInt32(19428) != 0);
				InstanceHolder96.Invoke(amountTextBox, EmbeddedBlob.ReadInt32(19432) != 0);
				InstanceHolder96.Invoke(notesLabel2, EmbeddedBlob.ReadInt32(19436) != 0);
				InstanceHolder96.Invoke(autoFillSwitch, EmbeddedBlob.ReadInt32(19440) != 0);
				InstanceHolder96.Invoke(checkConfirm, EmbeddedBlob.ReadInt32(19444) != 0);
				InstanceHolder96.Invoke(locationPanel, EmbeddedBlob.ReadInt32(19448) != 0);
				Holder110.Invoke(firearmModelTextBox, EmbeddedBlob.ReadInt32(19452) != 0);
				try
				{
					SelfInstanceHolder032.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19456));
				}
				catch
				{
				}

				try
				{
					SharedHolder115.Invoke(firearmCombo, string.Empty);
				}
				catch
				{
				}

				PairHolder106.Invoke(firearmCombo);
			}

			InstanceHolder138.Invoke(firearmCombo);
			SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19460) != 0);
			// Runs last so the two combos are derived from the loaded form; it returns at once if
			// a commit is pending.
			RefreshAcquireState();
		}
	}
}
