/*
 * Code behind the acquire panel that runs at load and reacts when a firearm is picked. HandleLoad
 * sets up state from stored numbers, shows an alert with the running total, fills the firearm list
 * and only then attaches HandleFirearmSelected to firearmCombo. That handler detaches itself on
 * entry and every exit path re-attaches it, so changes it makes to the combo do not re-enter it.
 * Picking a firearm either splits its stored description into the address, dealer, price and state
 * fields or resets the input, and then RefreshSelectionState fills the make and acquire-from
 * combos.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using TelvoLio.Controls;
using EASendMail;


using EmbeddedResources;

namespace TelvoLio.Gunsmith.Acquire
{
	public partial class GSAcquireUC : System.Windows.Forms.UserControl
	{
		#region Methods

        /// <summary>
        /// Fills the entry id and the current date tokens into the given template.
        /// </summary>
        private string BuildReference(int nEntryID, string strTemplate)
        {
            // Works on the result of the entry-id step; each loop pass then feeds the previous
            // result back in, so the keys are applied in array order.
            string strReference = InstanceHolder020.Invoke(strTemplate, ResourceStrings.GetString(3814), InstanceHolder018.Call(ref nEntryID));
            int[] dateTokenKeys = { 3817, 3826, 3833, 3838, 3847, 3854, 3859, 3868, 3875, 3880, 3885, 3890, 3895 };
            foreach (int nKey in dateTokenKeys)
            {
                string strToken = ResourceStrings.GetString(nKey);
                // A fresh DateTime is fetched on every pass rather than once, and the same
                // resource string serves as both the token and the argument that formats the date.
                DateTime dtNow = SingletonHolder0582.Call();
                strReference = InstanceHolder020.Invoke(strReference, strToken, SentinelHolder097.Call(ref dtNow, ResourceStrings.GetString(nKey)));
            }

            return strReference;
        }

        /// <summary>
		/// Panel start intialization.
		/// </summary>
		private void HandleLoad(object sender, System.EventArgs e)
		{
            isDirty = EmbeddedDataReader.ReadInt32(3484) != 0;
            // Runs before randomKey is regenerated further down, so it receives the value left
            // from before this load.
            SentinelHolder096.Invoke(dbConnection, randomKey);

            if (SingletonHolder0592.Call())
                if (SingletonHolder121.Invoke(autoFillSwitch))
                    CreateSACompanion();

			if (!SingletonHolder031.Call())
				SingletonHolder0042.Invoke(this.dateAcquire, SingletonHolder0582.Call());
			// Adds to the existing total, so the figure in the alert grows with each load instead
			// of being reset.
			accumulatedTotal += EmbeddedDataReader.ReadInt32(3488);

			SingletonHolder125.Invoke(SentinelHolder139.Call(ResourceStrings.GetString(14140), accumulatedTotal, EmbeddedDataReader.ReadInt32(3492), EmbeddedDataReader.ReadInt32(3496), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(3500), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(3504)));

			// The list has to be filled before the handler is attached below, or filling it could
			// raise HandleFirearmSelected.
			RefreshFirearmList();

			randomKey = SentinelHolder072.Invoke(SentinelHolder040.Call(), EmbeddedDataReader.ReadInt32(3508), EmbeddedDataReader.ReadInt32(3512));
			SentinelHolder078.Invoke(this.cancelButton, EmbeddedDataReader.ReadInt32(3516) != 0);
			SentinelHolder009.Invoke(this.detailsPanel2, EmbeddedDataReader.ReadInt32(3520) != 0);
			InstanceHolderSeventeen.Invoke(this.firearmCombo);
			InstanceHolder137.Invoke(this.firearmCombo, new System.EventHandler(this.HandleFirearmSelected));

			CloseInquiryForms();
        }
        private void HandleDateChanged(object sender, EventArgs e)
        {
            // UpdateEntryState runs whether or not the check on this date passes;
            // HandleMatchingDate runs only when it passes.
            DateTime dtAcquire = InstanceHolder081.Invoke(this.dateAcquire);
            if (SingletonHolder0702.Call(SingletonHolder105.Call(ref dtAcquire), ResourceStrings.GetString(14207)))
            {
                HandleMatchingDate();
            }
            UpdateEntryState();
        }
		private void ShowHelpTooltip( object sender, System.EventArgs e )
		{
            InstanceHolder014.Invoke(helpTooltip, EmbeddedDataReader.ReadInt32(3524));
		}
		private void HideHelpTooltip( object sender, System.EventArgs e )
		{
            InstanceHolder014.Invoke(helpTooltip, EmbeddedDataReader.ReadInt32(3528));
		}
		private void HandleModifiedChanged( object sender, System.EventArgs e )
		{
            isDirty = EmbeddedDataReader.ReadInt32(3532) != 0;
		}
		private void ValidateAcquireNumber( object sender, System.EventArgs e )
		{
			// The same call is made on firearmCombo at load and on serialNumberBox after details
			// load; here it runs only while isDirty is set.
			if ( isDirty )
            {
                InstanceHolderSeventeen.Invoke(this.acceptedCheck);
			}
		}
		private void ResetFirearmSelection( object sender, System.EventArgs e )
		{
            SingletonHolder062.Invoke(this.firearmCombo, EmbeddedDataReader.ReadInt32(3536));
		}

		#region FFL Items Methods

        private void RefreshSelectionState()
        {
            // When the modelBox value is at least a stored length, both combos are filled from
            // parts of it, each part chosen by two stored numbers.
            if (SentinelHolder118.Invoke(SingletonHolder094.Invoke(this.modelBox)) >= EmbeddedDataReader.ReadInt32(3540))
            {
                InstanceHolder052.Invoke(this.acquireFromCombo, InstanceHolder141.Invoke(SingletonHolder094.Invoke(this.modelBox), EmbeddedDataReader.ReadInt32(3544), EmbeddedDataReader.ReadInt32(3548)));
				InstanceHolder056.Invoke(this.acquireFromCombo);
				InstanceHolder052.Invoke(this.makeCombo, InstanceHolder141.Invoke(SingletonHolder094.Invoke(this.modelBox), EmbeddedDataReader.ReadInt32(3552), EmbeddedDataReader.ReadInt32(3556)));
				InstanceHolder056.Invoke(this.makeCombo);
				UpdateEntryState();
            }
            else
            {
                // Below that length, the entry state is refreshed only when both modelBox and
                // firearmCombo measure zero.
                if (SentinelHolder118.Invoke(SingletonHolder094.Invoke(this.modelBox)) == 0)
					if (SentinelHolder118.Invoke(SingletonHolder094.Invoke(this.firearmCombo)) == 0)
						UpdateEntryState();
            }
        }
        private void HandleFirearmSelected(object sender, System.EventArgs e)
		{
            SingletonHolder0202.Invoke(this.firearmCombo, new System.EventHandler(this.HandleFirearmSelected));

			// The first event after initialized is set only updates the flag from a stored number,
			// skips the selection logic and re-attaches at the end.
			if (initialized)
			{
				initialized = EmbeddedDataReader.ReadInt32(3560) != 0;
            }
            else
            {
                ComboBoxFirearms comboFirearms = sender as ComboBoxFirearms;

                PrepareFirearmSelection();

                // Each branch needs the combo's numeric value to equal a stored number and its
                // text to pass a check against the empty string; a branch that matches returns
                // after its helper has re-attached the handler.
                if ((int)SingletonHolder141.Invoke(this.firearmCombo) == EmbeddedDataReader.ReadInt32(3564))
                    if (SingletonHolder095.Call(SingletonHolder094.Invoke(this.firearmCombo), string.Empty))
                    {
                        LoadFirearmDetails(comboFirearms);
                        RefreshSelectionState();
                        return;
                    }

                if ((int)SingletonHolder141.Invoke(this.firearmCombo) == EmbeddedDataReader.ReadInt32(3568))
                    if (SingletonHolder0702.Call(SingletonHolder094.Invoke(this.firearmCombo), string.Empty))
					{
						ResetFirearmInput();
						RefreshSelectionState();
						return;
					}
            }

            // Reached when no branch matched, or after the first-event path, so the handler is
            // re-attached on that path too.
            InstanceHolder137.Invoke(this.firearmCombo, new System.EventHandler(this.HandleFirearmSelected));
        }
        private void ResetFirearmInput()
        {
			CaptureFirearmIndex();

			InstanceHolder137.Invoke(this.firearmCombo, new System.EventHandler(this.HandleFirearmSelected));

            InstanceHolderSeventeen.Invoke(this.firearmCombo);
        }
        private void LoadFirearmDetails(ComboBoxFirearms comboFirearms)
        {
			CaptureFirearmIndex();
			PopulateFirearmFields(comboFirearms);

			InstanceHolder137.Invoke(this.firearmCombo, new System.EventHandler(this.HandleFirearmSelected));

			InstanceHolderSeventeen.Invoke(this.serialNumberBox);
        }
        private void CaptureFirearmIndex()
        {
			// Saves the combo's current value before the list is rebuilt and puts it back
			// afterwards, so the rebuild does not lose the selection; commandTimeout holds that
			// value between the two calls.
			commandTimeout = SingletonHolder1352.Invoke(this.firearmCombo);
            RefreshFirearmList();

			SingletonHolder062.Invoke(this.firearmCombo, commandTimeout);
        }
        private void PopulateFirearmFields(ComboBoxFirearms comboFirearms)
        {
            // Looks up the description in the combo's data table, using the combo's current value
            // and a column named by a resource string.
            string description = SingletonHolder1012.Invoke(SentinelHolder109.Invoke(SingletonHolder019.Invoke(SentinelHolder067.Invoke(comboFirearms.ComboDataDT), SingletonHolder1352.Invoke(this.firearmCombo)), ResourceStrings.GetString(7591)));
			// Builds a one-entry separator array from stored numbers; splitter2 below is built the
			// same way for the second split.
			char[] splitter = new char[EmbeddedDataReader.ReadInt32(3572)];

			splitter[EmbeddedDataReader.ReadInt32(3576)] = (char)EmbeddedDataReader.ReadInt32(3580);
            string[] sFirearmDescription = SingletonHolder100.Invoke(description, splitter);
			// The state part is used only when the split gives more parts than a stored count, so
			// a short description leaves stateCombo unchanged.
			if (sFirearmDescription.Length > EmbeddedDataReader.ReadInt32(3584))
                SentinelHolder007.Invoke(this.stateCombo, sFirearmDescription[EmbeddedDataReader.ReadInt32(3588)]);
			string strDetails = sFirearmDescription[EmbeddedDataReader.ReadInt32(3592)];
			char[] splitter2 = new char[EmbeddedDataReader.ReadInt32(3596)];

			splitter2[EmbeddedDataReader.ReadInt32(3600)] = (char)EmbeddedDataReader.ReadInt32(3604);
			string[] sFirearmDescription2 = SingletonHolder100.Invoke(strDetails, splitter2);

            // Address, dealer and price come from fixed positions in the second split, so its
            // parts must be in that order.
            SentinelHolder007.Invoke(this.addressBox, sFirearmDescription2[EmbeddedDataReader.ReadInt32(3608)]);
            SentinelHolder007.Invoke(this.dealerBox, sFirearmDescription2[EmbeddedDataReader.ReadInt32(3612)]);
            SentinelHolder007.Invoke(this.priceBox, sFirearmDescription2[EmbeddedDataReader.ReadInt32(3616)]);
			BindFirearmControls(comboFirearms);
		}
		#endregion

		#endregion
	}
}
