/*
 * Event handlers for the NICSForm record grids. The save and proceed handlers each take a record
 * id from a grid through the same call chain and check ValidateNtn. They then pass the id, with
 * the DateTime from Sentinel088.Call, to InstanceHolder069 on dataAccess and raise a desktop alert
 * whose text embeds that id. alertCount is incremented before every alert and passed along with
 * it, and both handlers end with RefreshStatusGrids. The proceed handler also keeps currentForm,
 * the F4473 loaded for the id, and hands it to InstanceHolder066 at the end; the other two
 * handlers act on dismissTimer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.LEEP
{
	public partial class NICSForm : OfficeForm
	{
		private void SaveRecordClick(object sender, EventArgs e)
		{
			// The id is read from dataGrid here; ProceedRecordClick runs the same chain on
			// detailGrid.
			int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid),
				SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid),
					ResourceBlob.ReadInt32(29824))))),
				ResourceBlob.ReadInt32(29828))));
			// When validation fails, an alert is shown and the method returns before anything
			// reaches dataAccess, so the grids are not refreshed.
			if (!ValidateNtn())
			{
				alertCount
				+= ResourceBlob.ReadInt32(29832);
				// The alert text is built from three parts, with the record id in the middle.
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39866),
					SelfHolder013.Call(ref recordId),
					StringTable.Get(31207)),
					alertCount,
					ResourceBlob.ReadInt32(29836),
					ResourceBlob.ReadInt32(29840),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(29844),
					(eAlertPosition)ResourceBlob.ReadInt32(29848)
					));
				return;
			}
			// The boolean from InstanceHolder069 chooses which of the two alerts is shown.
			// RefreshStatusGrids runs after either one.
			if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(29852), StringTable.Get(39996), Sentinel088.Call()))
			{
				alertCount
				+= ResourceBlob.ReadInt32(29856);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39735),
					SelfHolder013.Call(ref recordId),
					StringTable.Get(40017)),
					alertCount,
					ResourceBlob.ReadInt32(29860),
					ResourceBlob.ReadInt32(29864),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(29868),
					(eAlertPosition)ResourceBlob.ReadInt32(29872)
					));
			}
			else
			{
				alertCount
				+= ResourceBlob.ReadInt32(29876);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(40072),
					SelfHolder013.Call(ref recordId),
					StringTable.Get(40163)),
					alertCount,
					ResourceBlob.ReadInt32(29880),
					ResourceBlob.ReadInt32(29884),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(29888),
					(eAlertPosition)ResourceBlob.ReadInt32(29892)
					));
			}
			RefreshStatusGrids();
		}

		private void ValidateGridBeforeClose(object sender, CancelEventArgs e)
		{
			// When InstanceHolder0033 gives zero for detailGrid, an alert is shown and e goes to
			// SelfHolder058 with a flag taken from the resource. The method then returns without
			// touching dismissTimer.
			if (InstanceHolder0033.Invoke(SelfHolder062.Invoke(detailGrid)) == 0)
			{
				alertCount
				+= ResourceBlob.ReadInt32(29896);
				SelfHolder051.Invoke(InstanceHolder128.Call(StringTable.Get(38735),
					alertCount,
					ResourceBlob.ReadInt32(29900),
					ResourceBlob.ReadInt32(29904),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(29908),
					(eAlertPosition)ResourceBlob.ReadInt32(29912)
					));
				SelfHolder058.Invoke(e,
					ResourceBlob.ReadInt32(29916) != 0
					);
				return;
			}
			SingletonHolder1110.Invoke(dismissTimer);
		}

		private void StopDismissTimerOnDropDownClose(object sender, ToolStripDropDownClosingEventArgs e)
		{
			SelfHolder045.Invoke(dismissTimer);
		}

		private void ProceedRecordClick(object sender, EventArgs e)
		{
			int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(detailGrid),
				SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid),
					ResourceBlob.ReadInt32(29920))))),
				ResourceBlob.ReadInt32(29924))));
			// currentForm is loaded before validation, so it already holds this record even when
			// the handler returns early.
			currentForm
			= SingletonHolder106.Invoke(dataAccess, recordId);
			if (!ValidateNtn())
			{
				alertCount
				+= ResourceBlob.ReadInt32(29928);
				SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31084),
					SelfHolder013.Call(ref recordId),
					StringTable.Get(31207)),
					alertCount,
					ResourceBlob.ReadInt32(29932),
					ResourceBlob.ReadInt32(29936),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(29940),
					(eAlertPosition)ResourceBlob.ReadInt32(29944)
					));
				return;
			}
			// When CaptureSignatures returns false, this block does no update and shows no alert,
			// but the steps after it still run.
			if (CaptureSignatures())
			{
				if (InstanceHolder069.Invoke(dataAccess, recordId,
					ResourceBlob.ReadInt32(29948), StringTable.Get(31210), Sentinel088.Call()))
				{
					alertCount
					+= ResourceBlob.ReadInt32(29952);
					
					SelfHolder051.Invoke(
						InstanceHolder128.Call(
							InstanceHolder010.Call(
								StringTable.Get(31225),
								SelfHolder013.Call(ref recordId),
								StringTable.Get(31207)),
							alertCount,
							ResourceBlob.ReadInt32(29956),
							ResourceBlob.ReadInt32(29960),
							(eDesktopAlertColor)ResourceBlob.ReadInt32(29964),
							(eAlertPosition)ResourceBlob.ReadInt32(29968)
							));
					// A fresh SingletonHolder106 call, made after InstanceHolder069 succeeded,
					// replaces the copy loaded earlier. The checks below and the final steps use
					// this new object.
					currentForm
					= SingletonHolder106.Invoke(dataAccess, recordId);
					// Matching either of the two values is enough to enter the date step.
					if (InstanceHolder0603.Invoke(currentForm)
						== ResourceBlob.ReadInt32(29972) ||
						SelfHolder116.Invoke(currentForm)
						== ResourceBlob.ReadInt32(29976))
					{
						SingletonHolder332.Invoke(currentForm, ResourceBlob.ReadInt32(29980));
						// The date from the picker is applied only when the dialog is confirmed.
						using (ProceedDate proceedDialog = SingletonHolder44.Call(StringTable.Get(14832)))
						{
							// SingletonHolder332 has already been applied to currentForm, so
							// cancelling this dialog does not undo it.
							DialogResult dialogResult = SharedHolder041.Invoke(proceedDialog);
							if (dialogResult == DialogResult.OK)
								InstanceHolder0913.Invoke(currentForm,
									InstanceHolder1393.Invoke(proceedDialog.dateTimeInputProceed));
						}
					}
				}
				else
				{
					alertCount
					+= ResourceBlob.ReadInt32(29984);
					SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31296),
						SelfHolder013.Call(ref recordId),
						StringTable.Get(31207)),
						alertCount,
						ResourceBlob.ReadInt32(29988),
						ResourceBlob.ReadInt32(29992),
						(eDesktopAlertColor)ResourceBlob.ReadInt32(29996),
						(eAlertPosition)ResourceBlob.ReadInt32(30000)
						));
				}
			}
			// This point is reached whenever ValidateNtn passed, whatever CaptureSignatures or the
			// update returned. The current DateTime is passed to Sentinel124 by ref, and the
			// result is set on the form before InstanceHolder066 hands currentForm to dataAccess.
			F4473 form = currentForm;
			DateTime now = Sentinel088.Call();
			SingletonHolder1010.Invoke(form, Sentinel124.Call(ref now));
			InstanceHolder066.Invoke(dataAccess, currentForm);
			RefreshStatusGrids();
		}
	}
}
