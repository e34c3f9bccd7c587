/*
 * Collects the text of eight entry boxes into a two-dimensional string grid, with each box's text
 * placed beside a label string. It then joins the rows that have content into one report and hands
 * it to reportTable. The key handler also records in isFiltered whether every box was empty, and
 * OnFormLoaded reads that flag to decide whether to skip LoadGridData. Both handlers drop any
 * exception silently.
 */
using System;
using System.Windows.Forms;
using App.Payments.Receipts;


namespace TelvoLio.Dispositions
{
	public partial class GSReturn : UserControl
	{
		/// <summary>
		/// Runs on each key press and rebuilds the whole report from the current box contents, not
		/// from the previous report.
		/// </summary>
		private void CopyReportOnKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// The && chain stops at the first box that is not empty, so the remaining boxes
				// are not read in that case.
				bool allEmpty = EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox4))
					&& EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox3))
					&& EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox2))
					&& EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox1))
					&& EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox7))
					&& EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox6))
					&& EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox5))
					&& EmptyChecker.IsEmpty(ControlValueReader.ReadText(entryBox8));
				// isFiltered is set from one of two resolved constants, depending on whether all
				// eight boxes are empty. It is set before the grid is built, so it keeps its new
				// value even if a later step throws.
				int filterFlag = allEmpty ? ConstantResolver.ReadInt32(35540) : ConstantResolver.ReadInt32(35544);
				isFiltered = filterFlag != 0;

				// Grid dimensions come from resolved constants. Each following SetCell call puts a
				// label string or one box's text at a resolved position. The boxes go in the same
				// order as in the emptiness check: 4, 3, 2, 1, 7, 6, 5, 8.
				string[,] grid = EmberBeacon.CreateGrid(ConstantResolver.ReadInt32(35548), ConstantResolver.ReadInt32(35552));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35556), ConstantResolver.ReadInt32(35560), DefaultValues.GetString(87839));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35564), ConstantResolver.ReadInt32(35568), ControlValueReader.ReadText(entryBox4));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35572), ConstantResolver.ReadInt32(35576), DefaultValues.GetString(87874));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35580), ConstantResolver.ReadInt32(35584), ControlValueReader.ReadText(entryBox3));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35588), ConstantResolver.ReadInt32(35592), DefaultValues.GetString(87891));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35596), ConstantResolver.ReadInt32(35600), ControlValueReader.ReadText(entryBox2));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35604), ConstantResolver.ReadInt32(35608), DefaultValues.GetString(87926));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35612), ConstantResolver.ReadInt32(35616), ControlValueReader.ReadText(entryBox1));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35620), ConstantResolver.ReadInt32(35624), DefaultValues.GetString(87953));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35628), ConstantResolver.ReadInt32(35632), ControlValueReader.ReadText(entryBox7));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35636), ConstantResolver.ReadInt32(35640), DefaultValues.GetString(87974));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35644), ConstantResolver.ReadInt32(35648), ControlValueReader.ReadText(entryBox6));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35652), ConstantResolver.ReadInt32(35656), DefaultValues.GetString(88007));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35660), ConstantResolver.ReadInt32(35664), ControlValueReader.ReadText(entryBox5));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35668), ConstantResolver.ReadInt32(35672), DefaultValues.GetString(88042));
				InstanceHolder0053.SetCell(grid, ConstantResolver.ReadInt32(35676), ConstantResolver.ReadInt32(35680), ControlValueReader.ReadText(entryBox8));

				// count is only compared with zero and advanced, so its only job is to choose
				// which join form each included row gets.
				int count = ConstantResolver.ReadInt32(35684);
				string report = string.Empty;
				for (int row = ConstantResolver.ReadInt32(35688); row < ConstantResolver.ReadInt32(35744); row += ConstantResolver.ReadInt32(35740))
				{
					// A row whose checked cell is empty is skipped entirely and does not advance
					// count, so an empty box leaves no line in the report.
					if (!EmptyChecker.IsEmpty(SingletonHolder134.GetCell(grid, row, ConstantResolver.ReadInt32(35692))))
					{
						string previous = report;
						string line;
						// This branch differs from the else branch only by the extra leading
						// string in parts. Which rows get that prefix depends on count's starting
						// value and step.
						if (count != 0)
						{
							string[] parts = new string[ConstantResolver.ReadInt32(35696)];
							parts[ConstantResolver.ReadInt32(35700)] = DefaultValues.GetString(52112);
							parts[ConstantResolver.ReadInt32(35704)] = SingletonHolder134.GetCell(grid, row, ConstantResolver.ReadInt32(35708));
							parts[ConstantResolver.ReadInt32(35712)] = DefaultValues.GetString(52121);
							parts[ConstantResolver.ReadInt32(35716)] = SingletonHolder134.GetCell(grid, row, ConstantResolver.ReadInt32(35720));
							parts[ConstantResolver.ReadInt32(35724)] = DefaultValues.GetString(52128);
							line = InstanceHolder0292.Join(parts);
						}
						else
						{
							line = InstanceHolder0862.Join(SingletonHolder134.GetCell(grid, row, ConstantResolver.ReadInt32(35728)), DefaultValues.GetString(52121), SingletonHolder134.GetCell(grid, row, ConstantResolver.ReadInt32(35732)), DefaultValues.GetString(52128));
						}
						// Each line is appended to the text built so far, so rows appear in loop
						// order.
						report = DuneHatch.Append(previous, line);
						count += ConstantResolver.ReadInt32(35736);
					}
				}
				// The report reaches reportTable only here, after the loop. An exception anywhere
				// above skips this assignment, and reportTable is not updated.
				InstanceHolder064.Assign(CobaltMeadow.Resolve(reportTable), report);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Skips loading when isFiltered is set, or when the current value from InstanceHolder011
		/// matches a fixed string. Otherwise it calls LoadGridData and drops any exception that
		/// call throws.
		/// </summary>
		private void OnFormLoaded(object sender, EventArgs e)
		{
			// isFiltered is set by CopyReportOnKeyDown, so this check depends on what the boxes
			// held at the last key press it handled.
			if (isFiltered)
			{
				return;
			}
			if (Holder117.Matches(InstanceHolder011.Current(), DefaultValues.GetString(47806)))
			{
				return;
			}
			try
			{
				LoadGridData();
			}
			catch
			{
			}
		}
	}
}
