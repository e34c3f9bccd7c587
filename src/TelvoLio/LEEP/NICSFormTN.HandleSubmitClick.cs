/*
 * Handles two button clicks on a form, submit and validate, each acting on a record id read out of
 * dataGrid and passed to dataAccess. Each submit path asks for confirmation first. One path loads
 * the record into the currentRecord field and, when a check on it fails, stamps and saves it and
 * calls GeneratePdf before submitting. Both handlers adjust the shared alertCount field before
 * each desktop alert and pass it along. After acting, they call LoadStatuses to refresh.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;
using System;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormTN : OfficeForm
    {
		private void HandleSubmitClick(object sender, EventArgs e)
		{
			// The id comes from a value in dataGrid, picked by two offsets read from ResourceBlob
			// and converted by SelfHolder014; the same chain, with other offsets, builds the text
			// of each confirmation prompt below.
			int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39488))))), ResourceBlob.ReadInt32(39492))));
			// When InstanceHolder1153 returns false the record is never loaded and currentRecord
			// keeps its earlier value; only the confirm-and-submit path at the bottom runs.
			if (InstanceHolder1153.Call())
			{
				// currentRecord is a field, so the loaded record outlives this call and is the
				// object stamped and saved below.
				currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
				// This branch runs when the check on the loaded record fails; the user is shown a
				// message with the id before being asked to confirm.
				if (!InstanceHolder0872.Call(Sentinel105.Invoke(currentRecord)))
				{
					MessageSender.Call(InstanceHolder0582.Call(StringTable.Get(32540), recordId));
					// If the dialog's result doesn't equal the expected value, nothing is saved or
					// submitted and LoadStatuses isn't called; the else-if below is not tried
					// either.
					if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39496))))), ResourceBlob.ReadInt32(39500)))), StringTable.Get(32776)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(39504), (MessageBoxIcon)ResourceBlob.ReadInt32(39508), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(39512)) == ResourceBlob.ReadInt32(39516))
					{
						// The record is changed in memory by SingletonHolder4 with a string from
						// StringTable, and is only persisted by the save on the next line.
						SingletonHolder4.Invoke(currentRecord, StringTable.Get(14790));
						bool saved = InstanceHolder066.Invoke(dataAccess, currentRecord);
						// The PDF is made from the saved record, and before the submit call, so a
						// failed submit still leaves the form behind. A failed save makes no PDF
						// and shows the failure alert.
						if (saved)
						{
							GeneratePdf();
						}
						// The && skips the submit call when the save failed, so an unsaved record
						// is never submitted; either way the user gets one of the two alerts.
						if (saved && InstanceHolder0772.Invoke(dataAccess, recordId))
						{
							// alertCount is adjusted before the alert is built and then handed to
							// it, so each alert sees the running value kept across clicks.
							alertCount += ResourceBlob.ReadInt32(39520);
							SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref recordId), StringTable.Get(33336)), alertCount, ResourceBlob.ReadInt32(39524), ResourceBlob.ReadInt32(39528), (eDesktopAlertColor)ResourceBlob.ReadInt32(39532), (eAlertPosition)ResourceBlob.ReadInt32(39536)));
						}
						else
						{
							alertCount += ResourceBlob.ReadInt32(39540);
							SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(33459), SelfHolder013.Call(ref recordId), StringTable.Get(32033)), alertCount, ResourceBlob.ReadInt32(39544), ResourceBlob.ReadInt32(39548), (eDesktopAlertColor)ResourceBlob.ReadInt32(39552), (eAlertPosition)ResourceBlob.ReadInt32(39556)));
						}
						LoadStatuses();
						return;
					}
				}
				else if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39560))))), ResourceBlob.ReadInt32(39564)))), StringTable.Get(32776)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(39568), (MessageBoxIcon)ResourceBlob.ReadInt32(39572), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(39576)) == ResourceBlob.ReadInt32(39580))
				{
					if (InstanceHolder0772.Invoke(dataAccess, recordId))
					{
						alertCount += ResourceBlob.ReadInt32(39584);
						SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref recordId), StringTable.Get(33336)), alertCount, ResourceBlob.ReadInt32(39588), ResourceBlob.ReadInt32(39592), (eDesktopAlertColor)ResourceBlob.ReadInt32(39596), (eAlertPosition)ResourceBlob.ReadInt32(39600)));
					}
					else
					{
						alertCount += ResourceBlob.ReadInt32(39604);
						SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(33459), SelfHolder013.Call(ref recordId), StringTable.Get(32033)), alertCount, ResourceBlob.ReadInt32(39608), ResourceBlob.ReadInt32(39612), (eDesktopAlertColor)ResourceBlob.ReadInt32(39616), (eAlertPosition)ResourceBlob.ReadInt32(39620)));
					}
					LoadStatuses();
					return;
				}
			}
			else if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39624))))), ResourceBlob.ReadInt32(39628)))), StringTable.Get(32776)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(39632), (MessageBoxIcon)ResourceBlob.ReadInt32(39636), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(39640)) == ResourceBlob.ReadInt32(39644))
			{
				if (InstanceHolder0772.Invoke(dataAccess, recordId))
				{
					alertCount += ResourceBlob.ReadInt32(39648);
					SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref recordId), StringTable.Get(33336)), alertCount, ResourceBlob.ReadInt32(39652), ResourceBlob.ReadInt32(39656), (eDesktopAlertColor)ResourceBlob.ReadInt32(39660), (eAlertPosition)ResourceBlob.ReadInt32(39664)));
				}
				else
				{
					alertCount += ResourceBlob.ReadInt32(39668);
					SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(33459), SelfHolder013.Call(ref recordId), StringTable.Get(32033)), alertCount, ResourceBlob.ReadInt32(39672), ResourceBlob.ReadInt32(39676), (eDesktopAlertColor)ResourceBlob.ReadInt32(39680), (eAlertPosition)ResourceBlob.ReadInt32(39684)));
				}
				// The refresh runs only after a confirmed submit; a declined dialog leaves the
				// statuses as they were.
				LoadStatuses();
			}
		}
		/// <summary>
		/// Validates the record for the id in dataGrid without asking for confirmation, passing
		/// dataAccess the id, a number from ResourceBlob, an empty string and the value of
		/// Sentinel088; its boolean result chooses the success or failure alert.
		/// </summary>
		private void HandleValidateClick(object sender, EventArgs e)
		{
			int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39688))))), ResourceBlob.ReadInt32(39692))));
			if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(39696), "", Sentinel088.Call()))
			{
				alertCount += ResourceBlob.ReadInt32(39700);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39735), SelfHolder013.Call(ref recordId), StringTable.Get(39754)), alertCount, ResourceBlob.ReadInt32(39704), ResourceBlob.ReadInt32(39708), (eDesktopAlertColor)ResourceBlob.ReadInt32(39712), (eAlertPosition)ResourceBlob.ReadInt32(39716)));
			}
			else
			{
				alertCount += ResourceBlob.ReadInt32(39720);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(30970), SelfHolder013.Call(ref recordId), StringTable.Get(39819)), alertCount, ResourceBlob.ReadInt32(39724), ResourceBlob.ReadInt32(39728), (eDesktopAlertColor)ResourceBlob.ReadInt32(39732), (eAlertPosition)ResourceBlob.ReadInt32(39736)));
			}
			// Unlike submit, the refresh here runs on success and failure alike, since no dialog
			// can cut the handler short.
			LoadStatuses();
		}
	}
}
