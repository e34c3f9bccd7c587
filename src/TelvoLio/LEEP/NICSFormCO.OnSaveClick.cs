/*
 * Handles three button clicks on the form, each reading a transaction number from detailGrid and
 * passing it to dataAccess. Once a handler reaches its update call, it ends the same way:
 * errorCount grows by an amount from the resource table, the running total goes into an alert
 * built by InstanceHolder128 and shown through SelfHolder051, and LoadStatusList is called.
 * OnSaveClick adds a confirmation dialog and, on one branch, a save of currentRecord and a PDF
 * export before the status update. The handlers share the dataAccess, detailGrid, currentRecord
 * and errorCount fields.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TelvoLio.Core;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.LEEP
{
	public partial class NICSFormCO : OfficeForm
	{
		/// <summary>
		/// Has three branches, each ending in a confirmation dialog. When InstanceHolder1153.Call()
		/// is true and the check on currentRecord is false, a confirmed dialog saves the record,
		/// exports, then updates the status. When that check is true, or InstanceHolder1153.Call()
		/// is false, a confirmed dialog only updates the status. Declining any dialog leaves the
		/// method with no alert and no LoadStatusList call.
		/// </summary>
		private void OnSaveClick(object sender, EventArgs e)
		{
			// The transaction number comes from detailGrid through a chain of calls, with two
			// resource-table offsets selecting what is read. The other handlers repeat this chain
			// with their own offsets.
			int transNum = SelfHolder014.Call(
				SelfHolder009.Invoke(
					InstanceHolder0082.Invoke(
						SingletonHolder143.Invoke(
							Sentinel104.Invoke(
								InstanceHolder0073.Invoke(detailGrid),
								SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid), ResourceBlob.ReadInt32(14140))))),
						ResourceBlob.ReadInt32(14144))));
			// currentRecord is overwritten here before any branch or dialog, so it changes even if
			// the user later declines.
			currentRecord = SingletonHolder106.Invoke(dataAccess, transNum);
			if (InstanceHolder1153.Call())
			{
				// Only this branch sends the message below and saves the record; the else branch
				// skips both.
				if (!InstanceHolder0872.Call(Sentinel105.Invoke(currentRecord)))
				{
					// The message combines a string-table entry with transNum and is sent before
					// the dialog, so it appears whether or not the user confirms.
					MessageSender.Call(InstanceHolder0582.Call(StringTable.Get(32540), transNum));
					// The dialog's text is built from detailGrid through the same call chain as
					// transNum, but with its own offsets, joined to a string-table entry. Its
					// result, cast to int, is compared with a resource-table value to decide
					// whether to go on.
					if ((int)Sentinel131.Call(
						InstanceHolder1102.Call(
							InstanceHolder0683.Invoke(
								SelfHolder009.Invoke(
									InstanceHolder0082.Invoke(
										SingletonHolder143.Invoke(
											Sentinel104.Invoke(
												InstanceHolder0073.Invoke(detailGrid),
												SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid), ResourceBlob.ReadInt32(14148))))),
										ResourceBlob.ReadInt32(14152)))),
							StringTable.Get(32776)),
						StringTable.Get(31755),
						(MessageBoxButtons)ResourceBlob.ReadInt32(14156),
						(MessageBoxIcon)ResourceBlob.ReadInt32(14160),
						(MessageBoxDefaultButton)ResourceBlob.ReadInt32(14164)) == ResourceBlob.ReadInt32(14168))
					{
						// currentRecord is changed with a string-table entry before it is written,
						// so the saved record carries that change.
						SingletonHolder4.Invoke(currentRecord, StringTable.Get(14790));
						// The save result decides both whether the export runs and whether the
						// status update is tried.
						bool success = InstanceHolder066.Invoke(dataAccess, currentRecord);
						// The export runs only after a successful save and before the status
						// update below. If the export throws, the record stays saved but the
						// transaction status is never updated and no alert is shown.
						if (success)
						{
							ExportForm4473Pdf();
						}
						// Both outcomes add to errorCount and pass the running total to the alert.
						// The counter therefore grows on success as well as failure, by whatever
						// amounts the resource table holds. A failed save shows the failure alert.
						if (success && InstanceHolder0772.Invoke(dataAccess, transNum))
						{
							// In the success branch, the amount added and the alert's numeric,
							// colour and position arguments all come from resource offsets unique
							// to this branch.
							errorCount += ResourceBlob.ReadInt32(14172);
							SelfHolder051.Invoke(InstanceHolder128.Call(
								InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref transNum), StringTable.Get(33336)),
								errorCount,
								ResourceBlob.ReadInt32(14176),
								ResourceBlob.ReadInt32(14180),
								(eDesktopAlertColor)ResourceBlob.ReadInt32(14184),
								(eAlertPosition)ResourceBlob.ReadInt32(14188)));
						}
						else
						{
							// Reached when the save fails or the status update returns false. Both
							// cases show the same alert texts.
							errorCount += ResourceBlob.ReadInt32(14192);
							SelfHolder051.Invoke(InstanceHolder128.Call(
								InstanceHolder010.Call(StringTable.Get(33459), SelfHolder013.Call(ref transNum), StringTable.Get(32033)),
								errorCount,
								ResourceBlob.ReadInt32(14196),
								ResourceBlob.ReadInt32(14200),
								(eDesktopAlertColor)ResourceBlob.ReadInt32(14204),
								(eAlertPosition)ResourceBlob.ReadInt32(14208)));
						}
						// Runs after either alert so the status list reflects the update just
						// attempted.
						LoadStatusList();
						return;
					}
				}
				else if ((int)Sentinel131.Call(
					InstanceHolder1102.Call(
						InstanceHolder0683.Invoke(
							SelfHolder009.Invoke(
								InstanceHolder0082.Invoke(
									SingletonHolder143.Invoke(
										Sentinel104.Invoke(
											InstanceHolder0073.Invoke(detailGrid),
											SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid), ResourceBlob.ReadInt32(14212))))),
									ResourceBlob.ReadInt32(14216)))),
						StringTable.Get(32776)),
					StringTable.Get(31755),
					(MessageBoxButtons)ResourceBlob.ReadInt32(14220),
					(MessageBoxIcon)ResourceBlob.ReadInt32(14224),
					(MessageBoxDefaultButton)ResourceBlob.ReadInt32(14228)) == ResourceBlob.ReadInt32(14232))
				{
					// In this branch currentRecord is loaded but neither saved nor exported. Only
					// the status update is tried.
					if (InstanceHolder0772.Invoke(dataAccess, transNum))
					{
						errorCount += ResourceBlob.ReadInt32(14236);
						SelfHolder051.Invoke(InstanceHolder128.Call(
							InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref transNum), StringTable.Get(33336)),
							errorCount,
							ResourceBlob.ReadInt32(14240),
							ResourceBlob.ReadInt32(14244),
							(eDesktopAlertColor)ResourceBlob.ReadInt32(14248),
							(eAlertPosition)ResourceBlob.ReadInt32(14252)));
					}
					else
					{
						errorCount += ResourceBlob.ReadInt32(14256);
						SelfHolder051.Invoke(InstanceHolder128.Call(
							InstanceHolder010.Call(StringTable.Get(33459), SelfHolder013.Call(ref transNum), StringTable.Get(32033)),
							errorCount,
							ResourceBlob.ReadInt32(14260),
							ResourceBlob.ReadInt32(14264),
							(eDesktopAlertColor)ResourceBlob.ReadInt32(14268),
							(eAlertPosition)ResourceBlob.ReadInt32(14272)));
					}
					LoadStatusList();
					return;
				}
			}
			else if ((int)Sentinel131.Call(
				InstanceHolder1102.Call(
					InstanceHolder0683.Invoke(
						SelfHolder009.Invoke(
							InstanceHolder0082.Invoke(
								SingletonHolder143.Invoke(
									Sentinel104.Invoke(
										InstanceHolder0073.Invoke(detailGrid),
										SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid), ResourceBlob.ReadInt32(14276))))),
								ResourceBlob.ReadInt32(14280)))),
					StringTable.Get(32776)),
				StringTable.Get(31755),
				(MessageBoxButtons)ResourceBlob.ReadInt32(14284),
				(MessageBoxIcon)ResourceBlob.ReadInt32(14288),
				(MessageBoxDefaultButton)ResourceBlob.ReadInt32(14292)) == ResourceBlob.ReadInt32(14296))
			{
				// Reached when InstanceHolder1153.Call() is false. It mirrors the branch above,
				// with its own resource offsets.
				if (InstanceHolder0772.Invoke(dataAccess, transNum))
				{
					errorCount += ResourceBlob.ReadInt32(14300);
					SelfHolder051.Invoke(InstanceHolder128.Call(
						InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref transNum), StringTable.Get(33336)),
						errorCount,
						ResourceBlob.ReadInt32(14304),
						ResourceBlob.ReadInt32(14308),
						(eDesktopAlertColor)ResourceBlob.ReadInt32(14312),
						(eAlertPosition)ResourceBlob.ReadInt32(14316)));
				}
				else
				{
					errorCount += ResourceBlob.ReadInt32(14320);
					SelfHolder051.Invoke(InstanceHolder128.Call(
						InstanceHolder010.Call(StringTable.Get(33459), SelfHolder013.Call(ref transNum), StringTable.Get(32033)),
						errorCount,
						ResourceBlob.ReadInt32(14324),
						ResourceBlob.ReadInt32(14328),
						(eDesktopAlertColor)ResourceBlob.ReadInt32(14332),
						(eAlertPosition)ResourceBlob.ReadInt32(14336)));
				}
				LoadStatusList();
			}
		}

		/// <summary>
		/// Skips any confirmation. It passes transNum, a resource value, a string-table entry and
		/// the result of Sentinel088.Call() to a single dataAccess call, then reports the outcome.
		/// </summary>
		private void OnAlternateSaveClick(object sender, EventArgs e)
		{
			int transNum = SelfHolder014.Call(
				SelfHolder009.Invoke(
					InstanceHolder0082.Invoke(
						SingletonHolder143.Invoke(
							Sentinel104.Invoke(
								InstanceHolder0073.Invoke(detailGrid),
								SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid), ResourceBlob.ReadInt32(14340))))),
						ResourceBlob.ReadInt32(14344))));
			// The boolean result of this call alone picks the success or failure alert below.
			if (InstanceHolder069.Invoke(dataAccess, transNum, ResourceBlob.ReadInt32(14348), StringTable.Get(39996), Sentinel088.Call()))
			{
				errorCount += ResourceBlob.ReadInt32(14352);
				SelfHolder051.Invoke(InstanceHolder128.Call(
					InstanceHolder010.Call(StringTable.Get(39735), SelfHolder013.Call(ref transNum), StringTable.Get(40017)),
					errorCount,
					ResourceBlob.ReadInt32(14356),
					ResourceBlob.ReadInt32(14360),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(14364),
					(eAlertPosition)ResourceBlob.ReadInt32(14368)));
			}
			else
			{
				// The failure alert uses different string-table entries from the success alert,
				// but the same errorCount total.
				errorCount += ResourceBlob.ReadInt32(14372);
				SelfHolder051.Invoke(InstanceHolder128.Call(
					InstanceHolder010.Call(StringTable.Get(40072), SelfHolder013.Call(ref transNum), StringTable.Get(40163)),
					errorCount,
					ResourceBlob.ReadInt32(14376),
					ResourceBlob.ReadInt32(14380),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(14384),
					(eAlertPosition)ResourceBlob.ReadInt32(14388)));
			}
			// Called after both outcomes, as in the other handlers.
			LoadStatusList();
		}

		/// <summary>
		/// Follows the same steps as OnAlternateSaveClick. It differs only in the resource offsets,
		/// the string argument and the alert texts.
		/// </summary>
		private void OnSecondaryCheckClick(object sender, EventArgs e)
		{
			int transNum = SelfHolder014.Call(
				SelfHolder009.Invoke(
					InstanceHolder0082.Invoke(
						SingletonHolder143.Invoke(
							Sentinel104.Invoke(
								InstanceHolder0073.Invoke(detailGrid),
								SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid), ResourceBlob.ReadInt32(14392))))),
						ResourceBlob.ReadInt32(14396))));
			// Passes an empty string where OnAlternateSaveClick passes a string-table entry. The
			// other arguments are built the same way.
			if (InstanceHolder069.Invoke(dataAccess, transNum, ResourceBlob.ReadInt32(14400), "", Sentinel088.Call()))
			{
				errorCount += ResourceBlob.ReadInt32(14404);
				SelfHolder051.Invoke(InstanceHolder128.Call(
					InstanceHolder010.Call(StringTable.Get(39735), SelfHolder013.Call(ref transNum), StringTable.Get(39754)),
					errorCount,
					ResourceBlob.ReadInt32(14408),
					ResourceBlob.ReadInt32(14412),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(14416),
					(eAlertPosition)ResourceBlob.ReadInt32(14420)));
			}
			else
			{
				errorCount += ResourceBlob.ReadInt32(14424);
				SelfHolder051.Invoke(InstanceHolder128.Call(
					InstanceHolder010.Call(StringTable.Get(30970), SelfHolder013.Call(ref transNum), StringTable.Get(39819)),
					errorCount,
					ResourceBlob.ReadInt32(14428),
					ResourceBlob.ReadInt32(14432),
					(eDesktopAlertColor)ResourceBlob.ReadInt32(14436),
					(eAlertPosition)ResourceBlob.ReadInt32(14440)));
			}
			// The status list is reloaded whether the call succeeded or failed.
			LoadStatusList();
		}
	}
}
