/*
 * Event handlers for the Electronic4473 control. The two save handlers read a status id from the
 * selected ResultsGrid row and load that Status_Model. They update its fields through helper
 * calls, save it with the same DataAccess, show a desktop alert, then reload statuses and reset
 * the form. GridMouseDown uses the TempFirearms list and the mouse event to decide whether to
 * select a firearms-grid row and how to set editMenuItem and deleteMenuItem. ShowAddFirearmDialog
 * places AddFirearmDialog near the grid, shows it and reloads firearm data. Several alerts first
 * increase the shared runningTotal and pass the new value to AlertFactory.Call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Utility;

namespace TelvoLio.Dispositions
{
	public partial class Electronic4473 : UserControl
	{
		private void SaveTransfer(object sender, EventArgs e)
		{
			// If Holder024 returns zero for the grid's cells, the method loads, saves and resets
			// nothing, and IsDirty keeps its value.
			if (Holder024.Invoke(CellAccessor.Invoke(ResultsGrid)) == 0)
			{
				return;
			}
			// The row index is computed once and reused for the id cell and the alert-text cell,
			// so both values come from the same row.
			int rowIndex = SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(ResultsGrid), ConstantResolver.ReadInt32(16428)));
			// The id cell value goes through DialogInfoFactory.Call here, whereas SaveReturn casts
			// the cell value straight to int.
			int statusId = DialogInfoFactory.Call(CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), rowIndex)), ConstantResolver.ReadInt32(16432))));
			// The finally block closes the connection even if the load or save throws; an
			// exception then skips LoadStatuses, ResetForm and the IsDirty update.
			DataAccess dataAccess = DataAccessFactory.Call();
			try
			{
				Status_Model status = InstanceHolder0664.Invoke(dataAccess, statusId);
				InstanceHolder1143.Invoke(status, string.Empty);
				DateTime now = DuneFactory.Call();
				InstanceHolder0832.Invoke(status, CobaltVault.Call(ref now));
				AmberAnchor.Invoke(status, DefaultValues.ReadString(48194));
				EmberRelay.Invoke(status, ConstantResolver.ReadInt32(16436));
				// DuneFactory.Call is read again before the second CobaltVault conversion, so the
				// two stored times come from separate reads and can differ.
				now = DuneFactory.Call();
				Sentinel129.Invoke(status, CobaltVault.Call(ref now));
				// The status is saved only after all its fields are set; the alert below runs only
				// if this call returns.
				InstanceHolder0593.Invoke(dataAccess, status);
				// runningTotal is raised before the alert is built, so the alert gets the new
				// value.
				runningTotal += ConstantResolver.ReadInt32(16440);
				AlertDisplay.Invoke(AlertFactory.Call(InstanceHolder1023.Call(DefaultValues.ReadString(49838), CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), rowIndex)), ConstantResolver.ReadInt32(16444)))), runningTotal, ConstantResolver.ReadInt32(16448), ConstantResolver.ReadInt32(16452), (eDesktopAlertColor)ConstantResolver.ReadInt32(16456), (eAlertPosition)ConstantResolver.ReadInt32(16460)));
			}
			finally
			{
				if (dataAccess != null)
				{
					ConnectionCloser.Invoke(dataAccess);
				}
			}
			// These three steps run only when the try block completed.
			LoadStatuses();
			ResetForm();
			IsDirty = ConstantResolver.ReadInt32(16464) != 0;
		}

		/// <summary>
		/// Follows the same steps as SaveTransfer with different status values. The alert shows the
		/// numeric statusId instead of a second cell's text.
		/// </summary>
		private void SaveReturn(object sender, EventArgs e)
		{
			if (Holder024.Invoke(CellAccessor.Invoke(ResultsGrid)) == 0)
			{
				return;
			}
			int statusId = (int)CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(ResultsGrid), ConstantResolver.ReadInt32(16468))))), ConstantResolver.ReadInt32(16472)));
			DataAccess dataAccess = DataAccessFactory.Call();
			try
			{
				Status_Model status = InstanceHolder0664.Invoke(dataAccess, statusId);
				InstanceHolder1143.Invoke(status, string.Empty);
				// The DuneFactory result is stored directly, with no CobaltVault step, and no
				// second time is written through Sentinel129.
				InstanceHolder0832.Invoke(status, DuneFactory.Call());
				AmberAnchor.Invoke(status, DefaultValues.ReadString(49913));
				EmberRelay.Invoke(status, ConstantResolver.ReadInt32(16476));
				InstanceHolder0593.Invoke(dataAccess, status);
				runningTotal += ConstantResolver.ReadInt32(16480);
				AlertDisplay.Invoke(AlertFactory.Call(InstanceHolder1023.Call(DefaultValues.ReadString(49934), statusId), runningTotal, ConstantResolver.ReadInt32(16484), ConstantResolver.ReadInt32(16488), (eDesktopAlertColor)ConstantResolver.ReadInt32(16492), (eAlertPosition)ConstantResolver.ReadInt32(16496)));
			}
			finally
			{
				if (dataAccess != null)
				{
					ConnectionCloser.Invoke(dataAccess);
				}
			}
			LoadStatuses();
			ResetForm();
			IsDirty = ConstantResolver.ReadInt32(16500) != 0;
		}

		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			// text is read once and shared by both button-test branches.
			string text = DefaultValues.ReadString(50013);
			// isAlternateMode is reset first, then set when any TempFirearms entry's
			// InstanceHolder0772 value equals the constant; the loop stops at the first match.
			if (SelfHolder112.Call())
			{
				isAlternateMode = ConstantResolver.ReadInt32(16504) != 0;
				// List<T>.Enumerator is a struct, so it is advanced by ref and disposed in
				// finally.
				List<TempFirearm_Model>.Enumerator enumerator = ListEnumerators.Invoke(TempFirearms);
				try
				{
					while (EnumeratorMover.Call(ref enumerator))
					{
						if (InstanceHolder0772.Invoke(EnumeratorCurrent2.Call(ref enumerator)) == ConstantResolver.ReadInt32(16508))
						{
							isAlternateMode = ConstantResolver.ReadInt32(16512) != 0;
							break;
						}
					}
				}
				finally
				{
					enumerator.Dispose();
				}
				// In alternate mode both menu flags are set and runningTotal rises on every mouse
				// down in this path; the alert is shown and the method returns only when
				// AmberHarbor.Call is false.
				if (isAlternateMode)
				{
					Sentinel004.Invoke(editMenuItem, ConstantResolver.ReadInt32(16516) != 0);
					Sentinel004.Invoke(deleteMenuItem, ConstantResolver.ReadInt32(16520) != 0);
					runningTotal += ConstantResolver.ReadInt32(16524);
					if (!AmberHarbor.Call())
					{
						AlertDisplay.Invoke(AlertFactory.Call(DefaultValues.ReadString(50515), runningTotal, ConstantResolver.ReadInt32(16528), ConstantResolver.ReadInt32(16532), (eDesktopAlertColor)ConstantResolver.ReadInt32(16536), (eAlertPosition)ConstantResolver.ReadInt32(16540)));
						return;
					}
				}
				else if ((int)Sentinel108.Invoke(e) == ConstantResolver.ReadInt32(16544))
				{
					// This alert uses runningTotal unchanged. A hit test at the event's
					// coordinates then decides whether a row is selected.
					AlertDisplay.Invoke(AlertFactory.Call(text, runningTotal, ConstantResolver.ReadInt32(16548), ConstantResolver.ReadInt32(16552), (eDesktopAlertColor)ConstantResolver.ReadInt32(16556), (eAlertPosition)ConstantResolver.ReadInt32(16560)));
					DataGridView.HitTestInfo hitTestInfo = EmberKernel.Invoke(firearmsGrid, SingletonHolder118.Invoke(e), ResourceToken28.Invoke(e));
					// On a matching hit-test type, BirchQuarry runs on the grid and the hit row is
					// passed to AmberDispatcher before the menu flags are set; on any other hit,
					// only the flags change.
					if ((int)InstanceHolder0802.Invoke(hitTestInfo) == ConstantResolver.ReadInt32(16564))
					{
						BirchQuarry.Invoke(firearmsGrid);
						AmberDispatcher.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(firearmsGrid), DuneCanvas.Invoke(hitTestInfo)), ConstantResolver.ReadInt32(16568) != 0);
						Sentinel004.Invoke(editMenuItem, ConstantResolver.ReadInt32(16572) != 0);
						Sentinel004.Invoke(deleteMenuItem, ConstantResolver.ReadInt32(16576) != 0);
						return;
					}
					Sentinel004.Invoke(editMenuItem, ConstantResolver.ReadInt32(16580) != 0);
					Sentinel004.Invoke(deleteMenuItem, ConstantResolver.ReadInt32(16584) != 0);
					return;
				}
			}
			else if ((int)Sentinel108.Invoke(e) == ConstantResolver.ReadInt32(16588))
			{
				// This branch repeats the hit-test steps above when SelfHolder112.Call is false.
				// It has no early return, since nothing follows it.
				AlertDisplay.Invoke(AlertFactory.Call(text, runningTotal, ConstantResolver.ReadInt32(16592), ConstantResolver.ReadInt32(16596), (eDesktopAlertColor)ConstantResolver.ReadInt32(16600), (eAlertPosition)ConstantResolver.ReadInt32(16604)));
				DataGridView.HitTestInfo hitTestInfo2 = EmberKernel.Invoke(firearmsGrid, SingletonHolder118.Invoke(e), ResourceToken28.Invoke(e));
				if ((int)InstanceHolder0802.Invoke(hitTestInfo2) == ConstantResolver.ReadInt32(16608))
				{
					BirchQuarry.Invoke(firearmsGrid);
					AmberDispatcher.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(firearmsGrid), DuneCanvas.Invoke(hitTestInfo2)), ConstantResolver.ReadInt32(16612) != 0);
					Sentinel004.Invoke(editMenuItem, ConstantResolver.ReadInt32(16616) != 0);
					Sentinel004.Invoke(deleteMenuItem, ConstantResolver.ReadInt32(16620) != 0);
				}
				else
				{
					Sentinel004.Invoke(editMenuItem, ConstantResolver.ReadInt32(16624) != 0);
					Sentinel004.Invoke(deleteMenuItem, ConstantResolver.ReadInt32(16628) != 0);
				}
			}
		}

		private void ShowAddFirearmDialog(object sender, EventArgs e)
		{
			Point gridPoint = default(Point);
			Point location = default(Point);
			// The grid point is fetched twice, once for each coordinate accessor, because each
			// accessor takes point by ref.
			Point point = InstanceHolder0813.Invoke(firearmsGrid);
			int x = InstanceHolder112.Call(ref point);
			point = InstanceHolder0813.Invoke(firearmsGrid);
			InstanceHolder0502.Call(ref gridPoint, x, InstanceHolder0012.Call(ref point));
			// screenPoint, from BirchSummit over the grid and gridPoint, is the base for the
			// dialog location.
			Point screenPoint = BirchSummit.Invoke(firearmsGrid, gridPoint);
			// x is the screen x plus an offset. For y, the screen y plus Holder134's value is
			// divided first, and only then is the last constant added, so integer truncation
			// happens before the offset.
			InstanceHolder0502.Call(ref location, InstanceHolder112.Call(ref screenPoint) + ConstantResolver.ReadInt32(16632), (InstanceHolder0012.Call(ref screenPoint) + Holder134.Invoke(firearmsGrid)) / ConstantResolver.ReadInt32(16636) + ConstantResolver.ReadInt32(16640));
			AddFirearmDialog addFirearmDialog = InstanceHolder044.Call();
			try
			{
				// F4473ID is assigned before the dialog is shown, so the dialog has the current
				// form's id.
				addFirearmDialog.F4473ID = InstanceHolder140.Invoke(form4473);
				InstanceHolder0532.Invoke(addFirearmDialog, location);
				DialogPresenter.Invoke(addFirearmDialog);
				// The alert is raised only when EmptyChecker reports a non-empty serial number;
				// the value is placed between two fixed strings.
				if (!EmptyChecker.Call(ControlValueReader.Invoke(addFirearmDialog.comboBoxExSerialNumber)))
				{
					runningTotal += ConstantResolver.ReadInt32(16644);
					AlertDisplay.Invoke(AlertFactory.Call(TextJoiner.Call(DefaultValues.ReadString(50649), ControlValueReader.Invoke(addFirearmDialog.comboBoxExSerialNumber), DefaultValues.ReadString(50704)), runningTotal, ConstantResolver.ReadInt32(16648), ConstantResolver.ReadInt32(16652), (eDesktopAlertColor)ConstantResolver.ReadInt32(16656), (eAlertPosition)ConstantResolver.ReadInt32(16660)));
				}
			}
			finally
			{
				// The dialog is closed in finally with the same ConnectionCloser call used for
				// DataAccess.
				if (addFirearmDialog != null)
				{
					ConnectionCloser.Invoke(addFirearmDialog);
				}
			}
			// The reload runs whether or not a serial number was entered. The count written to
			// outputBox is taken after BirchQuarry runs on the grid.
			LoadFirearmItems(InstanceHolder140.Invoke(form4473));
			BirchQuarry.Invoke(firearmsGrid);
			TextBoxX textBox = outputBox;
			int count = Holder024.Invoke(CellAccessor.Invoke(firearmsGrid));
			TextSetter.Invoke(textBox, ByRefHelper.Call(ref count));
			LoadFirearmTypes();
		}
	}
}
