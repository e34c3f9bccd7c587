/*
 * Two grid button handlers advance the record selected in dataGrid. Each reads a key from the
 * selected row, reloads currentForm through dataAccess, and stops with a desktop alert if
 * ValidateNtn fails. It then asks dataAccess to record the step, passing a DateTime from
 * Sentinel088.InvokeStatic. On success, fields of the loaded record are set, sometimes from a
 * ProceedDate dialog, and the record is written back; on failure another alert is shown. Both
 * handlers share alertCount, which grows with every alert, and RefreshStatusGrids runs on every
 * exit except the validation failure.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.LEEP
{
	public partial class NICSForm : OfficeForm
	{
		/// <summary>
		/// This is the submit path; unlike review, nothing is recorded unless CaptureSignatures
		/// returns true.
		/// </summary>
		private void HandleTransferSubmit(object sender, EventArgs e)
		{
			// The key comes from a cell of the current row of dataGrid, so the call chain assumes
			// a row is selected.
			int formKey = SelfHolder014.InvokeStatic(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(28924))))), ResourceBlob.ReadInt32(28928))));
			// currentForm is overwritten here, so later steps work on the freshly loaded record
			// and not on whatever the other handler left.
			currentForm = SingletonHolder106.Invoke(dataAccess, formKey);
			// Returning here skips RefreshStatusGrids, so the grids keep their state after a
			// failed check.
			if (!ValidateNtn())
			{
				// alertCount is bumped before each alert and passed to it, so successive alerts
				// get different counter values.
				alertCount += ResourceBlob.ReadInt32(28932);
				SelfHolder051.Invoke(InstanceHolder128.InvokeStatic(InstanceHolder010.InvokeStatic(StringTable.GetString(31084), SelfHolder013.InvokeStatic(ref formKey), StringTable.GetString(31207)), alertCount, ResourceBlob.ReadInt32(28936), ResourceBlob.ReadInt32(28940), (eDesktopAlertColor)ResourceBlob.ReadInt32(28944), (eAlertPosition)ResourceBlob.ReadInt32(28948)));
				return;
			}
			// When this returns false, control falls through to the refresh with no alert and no
			// write.
			if (CaptureSignatures())
			{
				// The returned boolean chooses between the success alert plus record update and
				// the failure alert.
				if (InstanceHolder069.Invoke(dataAccess, formKey, ResourceBlob.ReadInt32(28952), StringTable.GetString(31210), Sentinel088.InvokeStatic()))
				{
					alertCount += ResourceBlob.ReadInt32(28956);
					SelfHolder051.Invoke(InstanceHolder128.InvokeStatic(InstanceHolder010.InvokeStatic(StringTable.GetString(31225), SelfHolder013.InvokeStatic(ref formKey), StringTable.GetString(31207)), alertCount, ResourceBlob.ReadInt32(28960), ResourceBlob.ReadInt32(28964), (eDesktopAlertColor)ResourceBlob.ReadInt32(28968), (eAlertPosition)ResourceBlob.ReadInt32(28972)));
					DateTime proceedDate = SelfHolder027.Invoke(currentForm);
					DateTime d = Sentinel088.InvokeStatic();
					// Both tests must pass; if the date comparison fails or RecordStatusReader
					// returns nonzero, the else-if check is tried instead.
					if (SelfHolder031.InvokeStatic(proceedDate, Sentinel124.InvokeStatic(ref d)) && RecordStatusReader.Invoke(currentForm) == 0)
					{
						SingletonHolder101.Invoke(currentForm, ResourceBlob.ReadInt32(28976));
						// A new value is fetched from Sentinel088 rather than reusing d, which was
						// passed by reference above.
						d = Sentinel088.InvokeStatic();
						InstanceHolder1443.Invoke(currentForm, Sentinel124.InvokeStatic(ref d));
					}
					else if (InstanceHolder0603.Invoke(currentForm) == ResourceBlob.ReadInt32(28980))
					{
						SingletonHolder332.Invoke(currentForm, ResourceBlob.ReadInt32(28984));
						using (ProceedDate proceedDate2 = SingletonHolder44.InvokeStatic(StringTable.GetString(14832)))
						{
							// Cancelling refreshes and returns before the write at the end of this
							// block, so the change made just above is not persisted.
							if (SharedHolder041.Invoke(proceedDate2) == DialogResult.Cancel)
							{
								RefreshStatusGrids();
								return;
							}
							// The chosen date is read from the dialog before the using block
							// disposes it.
							InstanceHolder0913.Invoke(currentForm, InstanceHolder1393.Invoke(proceedDate2.dateTimeInputProceed));
						}
					}
					// This runs after either branch, or after neither, and persists whatever
					// changed on currentForm.
					InstanceHolder066.Invoke(dataAccess, currentForm);
				}
				else
				{
					alertCount += ResourceBlob.ReadInt32(28988);
					SelfHolder051.Invoke(InstanceHolder128.InvokeStatic(InstanceHolder010.InvokeStatic(StringTable.GetString(31296), SelfHolder013.InvokeStatic(ref formKey), StringTable.GetString(31207)), alertCount, ResourceBlob.ReadInt32(28992), ResourceBlob.ReadInt32(28996), (eDesktopAlertColor)ResourceBlob.ReadInt32(29000), (eAlertPosition)ResourceBlob.ReadInt32(29004)));
				}
			}
			// Reached after success, after failure, or when signatures were not captured.
			RefreshStatusGrids();
		}

		/// <summary>
		/// This is the review path, with the same key lookup, load and validation as submit but no
		/// signature capture.
		/// </summary>
		private void HandleTransferReview(object sender, EventArgs e)
		{
			int formKey = SelfHolder014.InvokeStatic(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(29008))))), ResourceBlob.ReadInt32(29012))));
			currentForm = SingletonHolder106.Invoke(dataAccess, formKey);
			// num is computed before validation from the record and a Sentinel088 timestamp; it is
			// only used after a successful record call.
			int num = SingletonHolder912.InvokeStatic(SelfHolder049.Invoke(currentForm), Sentinel088.InvokeStatic());
			if (!ValidateNtn())
			{
				alertCount += ResourceBlob.ReadInt32(29016);
				SelfHolder051.Invoke(InstanceHolder128.InvokeStatic(InstanceHolder010.InvokeStatic(StringTable.GetString(38834), SelfHolder013.InvokeStatic(ref formKey), StringTable.GetString(31207)), alertCount, ResourceBlob.ReadInt32(29020), ResourceBlob.ReadInt32(29024), (eDesktopAlertColor)ResourceBlob.ReadInt32(29028), (eAlertPosition)ResourceBlob.ReadInt32(29032)));
				return;
			}
			if (InstanceHolder069.Invoke(dataAccess, formKey, ResourceBlob.ReadInt32(29036), StringTable.GetString(38720), Sentinel088.InvokeStatic()))
			{
				alertCount += ResourceBlob.ReadInt32(29040);
				SelfHolder051.Invoke(InstanceHolder128.InvokeStatic(InstanceHolder010.InvokeStatic(StringTable.GetString(38957), SelfHolder013.InvokeStatic(ref formKey), StringTable.GetString(31207)), alertCount, ResourceBlob.ReadInt32(29044), ResourceBlob.ReadInt32(29048), (eDesktopAlertColor)ResourceBlob.ReadInt32(29052), (eAlertPosition)ResourceBlob.ReadInt32(29056)));
				// Below the threshold the values are set automatically; otherwise the user picks a
				// date.
				if (num < ResourceBlob.ReadInt32(29060))
				{
					InstanceHolder091.Invoke(currentForm, ResourceBlob.ReadInt32(29064));
					SelfHolder143.Invoke(currentForm, SharedHolder024.Invoke(currentForm));
					// The second value is derived from the one just stored, shifted through
					// OffsetDate.
					Sentinel066.Invoke(currentForm, OffsetDate(SharedHolder024.Invoke(currentForm), ResourceBlob.ReadInt32(29068)));
				}
				else
				{
					Sentinel008.Invoke(currentForm, ResourceBlob.ReadInt32(29072));
					using (ProceedDate proceedDate = SingletonHolder44.InvokeStatic(StringTable.GetString(48890)))
					{
						// Only OK applies the picked date; on cancel the change made above is
						// still saved below, unlike in submit.
						if (SharedHolder041.Invoke(proceedDate) == DialogResult.OK)
							SingletonHolder292.Invoke(currentForm, InstanceHolder1393.Invoke(proceedDate.dateTimeInputProceed));
					}
				}
				InstanceHolder066.Invoke(dataAccess, currentForm);
			}
			else
			{
				alertCount += ResourceBlob.ReadInt32(29076);
				SelfHolder051.Invoke(InstanceHolder128.InvokeStatic(InstanceHolder010.InvokeStatic(StringTable.GetString(39028), SelfHolder013.InvokeStatic(ref formKey), StringTable.GetString(31207)), alertCount, ResourceBlob.ReadInt32(29080), ResourceBlob.ReadInt32(29084), (eDesktopAlertColor)ResourceBlob.ReadInt32(29088), (eAlertPosition)ResourceBlob.ReadInt32(29092)));
			}
			// Runs on success and on failure, but not after the validation return.
			RefreshStatusGrids();
		}
	}
}
