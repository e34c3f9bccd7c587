/*
 * Handles the save, delete and archive actions for the record picked in recordGrid. Each handler
 * derives a record id from recordGrid and acts on it through dataAccess. It then raises errorCount
 * by a stored amount and shows a desktop alert built from table strings, the id and the new count.
 * Delete and archive run straight through to a reload of the status grids. Saving loads the record
 * into the currentRecord field, waits on a confirmation dialog, and does nothing further when it
 * is declined.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.LEEP;
using System;
using System.Text;
using System.Windows.Forms;
using PdfExport;



namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : OfficeForm
    {
        /// <summary>
        /// Three paths lead to the same confirm-then-alert steps. InstanceHolder1153.Call() picks
        /// the outer branch, and inside it InstanceHolder0872 on Sentinel105 of the loaded record
        /// decides whether the record is changed and saved first. Only the path where
        /// InstanceHolder1153.Call() is true and InstanceHolder0872 is false calls
        /// SingletonHolder4, InstanceHolder066 and ExportPdf. The other two paths confirm and then
        /// run InstanceHolder0772 alone.
        /// </summary>
        private void SaveRecordClick(object sender, EventArgs args)
		{
			// The id comes from a chain of calls over recordGrid using two stored numbers. The
			// same chain is rebuilt for each dialog text below, so the id and the prompt both read
			// the grid as it is at click time.
			int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(this.recordGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(this.recordGrid), ResourceBlob.ReadInt32(43636))))), ResourceBlob.ReadInt32(43640))));
			// currentRecord is replaced before any prompt, so the field is overwritten even when
			// the user later declines. SingletonHolder4 and InstanceHolder066 below work on this
			// same object.
			this.currentRecord = SingletonHolder106.Invoke(this.dataAccess, recordId);
			if (InstanceHolder1153.Call())
			{
				if (!InstanceHolder0872.Call(Sentinel105.Invoke(this.currentRecord)))
				{
					// Shown only when the record check above is false, and before the confirmation
					// dialog. Its text combines a table string with recordId.
					DialogResult dialogResult = MessageSender.Call(InstanceHolder0582.Call(StringTable.GetString(32540), recordId));
					// The confirmation text joins a value read from the grid with a table string.
					// The buttons, icon and default button come from stored numbers. The result is
					// cast to int and compared with another stored number, so any other answer
					// skips the save, the alert and the grid reload.
					if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(this.recordGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(this.recordGrid), ResourceBlob.ReadInt32(43644))))), ResourceBlob.ReadInt32(43648)))), StringTable.GetString(32776)), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(43652), (MessageBoxIcon)ResourceBlob.ReadInt32(43656), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(43660)) == ResourceBlob.ReadInt32(43664))
					{
						// The record is changed in memory first and then passed to
						// InstanceHolder066, whose bool result decides both the export and which
						// alert is shown.
						SingletonHolder4.Invoke(this.currentRecord, StringTable.GetString(14790));
						bool updated = InstanceHolder066.Invoke(this.dataAccess, this.currentRecord);
						// The export runs only after a successful save, so the PDF reflects the
						// value just set on the record.
						if (updated)
						{
							this.ExportPdf();
						}
						// A failed update shows the failure alert; otherwise the alert shown
						// depends on this call's result.
						if (updated && InstanceHolder0772.Invoke(this.dataAccess, recordId))
						{
							// Because of the && short-circuit, InstanceHolder0772 is not called at
							// all when the update returned false, and the else branch runs
							// instead. errorCount is raised before the alert so that its new value
							// goes into InstanceHolder128.Call.
							this.errorCount += ResourceBlob.ReadInt32(43668);
							// The alert text is three parts joined by InstanceHolder010: a table
							// string, SelfHolder013 applied to recordId passed by reference, and a
							// second table string. InstanceHolder128 adds the count, two stored
							// numbers, a color and a position, and SelfHolder051 shows the result.
							SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(31768), SelfHolder013.Call(ref recordId), StringTable.GetString(33336)), this.errorCount, ResourceBlob.ReadInt32(43672), ResourceBlob.ReadInt32(43676), (eDesktopAlertColor)ResourceBlob.ReadInt32(43680), (eAlertPosition)ResourceBlob.ReadInt32(43684)));
						}
						else
						{
							// Same alert shape as the branch above, but with different table
							// strings and stored numbers.
							this.errorCount += ResourceBlob.ReadInt32(43688);
							SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(33459), SelfHolder013.Call(ref recordId), StringTable.GetString(32033)), this.errorCount, ResourceBlob.ReadInt32(43692), ResourceBlob.ReadInt32(43696), (eDesktopAlertColor)ResourceBlob.ReadInt32(43700), (eAlertPosition)ResourceBlob.ReadInt32(43704)));
						}
						// The grids are reloaded on the accepted path only; a declined
						// confirmation leaves them as they were.
						this.LoadStatusGrids();
						return;
					}
				}
				else if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(this.recordGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(this.recordGrid), ResourceBlob.ReadInt32(43708))))), ResourceBlob.ReadInt32(43712)))), StringTable.GetString(32776)), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(43716), (MessageBoxIcon)ResourceBlob.ReadInt32(43720), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(43724)) == ResourceBlob.ReadInt32(43728))
					{
						// In this branch the record is neither changed nor saved, and nothing is
						// exported. The result of InstanceHolder0772 alone picks the alert.
						if (InstanceHolder0772.Invoke(this.dataAccess, recordId))
						{
							this.errorCount += ResourceBlob.ReadInt32(43732);
							SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(31768), SelfHolder013.Call(ref recordId), StringTable.GetString(33336)), this.errorCount, ResourceBlob.ReadInt32(43736), ResourceBlob.ReadInt32(43740), (eDesktopAlertColor)ResourceBlob.ReadInt32(43744), (eAlertPosition)ResourceBlob.ReadInt32(43748)));
						}
						else
						{
							this.errorCount += ResourceBlob.ReadInt32(43752);
							SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(33459), SelfHolder013.Call(ref recordId), StringTable.GetString(32033)), this.errorCount, ResourceBlob.ReadInt32(43756), ResourceBlob.ReadInt32(43760), (eDesktopAlertColor)ResourceBlob.ReadInt32(43764), (eAlertPosition)ResourceBlob.ReadInt32(43768)));
						}
						this.LoadStatusGrids();
						return;
					}
			}
			else if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(this.recordGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(this.recordGrid), ResourceBlob.ReadInt32(43772))))), ResourceBlob.ReadInt32(43776)))), StringTable.GetString(32776)), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(43780), (MessageBoxIcon)ResourceBlob.ReadInt32(43784), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(43788)) == ResourceBlob.ReadInt32(43792))
			{
				// Same steps as the inner else branch, reached when InstanceHolder1153.Call() is
				// false.
				if (InstanceHolder0772.Invoke(this.dataAccess, recordId))
				{
					this.errorCount += ResourceBlob.ReadInt32(43796);
					SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(31768), SelfHolder013.Call(ref recordId), StringTable.GetString(33336)), this.errorCount, ResourceBlob.ReadInt32(43800), ResourceBlob.ReadInt32(43804), (eDesktopAlertColor)ResourceBlob.ReadInt32(43808), (eAlertPosition)ResourceBlob.ReadInt32(43812)));
				}
				else
				{
					this.errorCount += ResourceBlob.ReadInt32(43816);
					SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(33459), SelfHolder013.Call(ref recordId), StringTable.GetString(32033)), this.errorCount, ResourceBlob.ReadInt32(43820), ResourceBlob.ReadInt32(43824), (eDesktopAlertColor)ResourceBlob.ReadInt32(43828), (eAlertPosition)ResourceBlob.ReadInt32(43832)));
				}
				this.LoadStatusGrids();
			}
		}

		/// <summary>
		/// Unlike saving, no confirmation is asked and currentRecord is not touched. The id is read
		/// and acted on at once.
		/// </summary>
		private void DeleteRecordClick(object sender, EventArgs args)
		{
			int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(this.recordGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(this.recordGrid), ResourceBlob.ReadInt32(43836))))), ResourceBlob.ReadInt32(43840))));
			// InstanceHolder069 takes the id, a stored number, a table string and the value of
			// Sentinel088.Call(). Its bool result picks which alert text and stored numbers are
			// used.
			if (InstanceHolder069.Invoke(this.dataAccess, recordId, ResourceBlob.ReadInt32(43844), StringTable.GetString(39996), Sentinel088.Call()))
			{
				this.errorCount += ResourceBlob.ReadInt32(43848);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(39735), SelfHolder013.Call(ref recordId), StringTable.GetString(40017)), this.errorCount, ResourceBlob.ReadInt32(43852), ResourceBlob.ReadInt32(43856), (eDesktopAlertColor)ResourceBlob.ReadInt32(43860), (eAlertPosition)ResourceBlob.ReadInt32(43864)));
			}
			else
			{
				this.errorCount += ResourceBlob.ReadInt32(43868);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(40072), SelfHolder013.Call(ref recordId), StringTable.GetString(40163)), this.errorCount, ResourceBlob.ReadInt32(43872), ResourceBlob.ReadInt32(43876), (eDesktopAlertColor)ResourceBlob.ReadInt32(43880), (eAlertPosition)ResourceBlob.ReadInt32(43884)));
			}
			// The grids are reloaded whatever InstanceHolder069 returned.
			this.LoadStatusGrids();
		}

		private void ArchiveRecordClick(object sender, EventArgs args)
		{
			int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(this.recordGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(this.recordGrid), ResourceBlob.ReadInt32(43888))))), ResourceBlob.ReadInt32(43892))));
			// This is the same call as in DeleteRecordClick, but with another stored number and an
			// empty string where delete passes a table string. The two actions also differ in
			// their alert strings.
			if (InstanceHolder069.Invoke(this.dataAccess, recordId, ResourceBlob.ReadInt32(43896), "", Sentinel088.Call()))
			{
				this.errorCount += ResourceBlob.ReadInt32(43900);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(39735), SelfHolder013.Call(ref recordId), StringTable.GetString(39754)), this.errorCount, ResourceBlob.ReadInt32(43904), ResourceBlob.ReadInt32(43908), (eDesktopAlertColor)ResourceBlob.ReadInt32(43912), (eAlertPosition)ResourceBlob.ReadInt32(43916)));
			}
			else
			{
				this.errorCount += ResourceBlob.ReadInt32(43920);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.GetString(30970), SelfHolder013.Call(ref recordId), StringTable.GetString(39819)), this.errorCount, ResourceBlob.ReadInt32(43924), ResourceBlob.ReadInt32(43928), (eDesktopAlertColor)ResourceBlob.ReadInt32(43932), (eAlertPosition)ResourceBlob.ReadInt32(43936)));
			}
			// As with deleting, the reload runs after either alert.
			this.LoadStatusGrids();
		}
	}
}
