/*
 * Checks the working firearm record for blank required fields, prints it as a DYMO label, and
 * tells whether it differs from a saved copy. Row indexes come from IntConstants, and column names
 * and messages come from StringResources. AreFirearmFieldsUpToDate reads firearmTable, or
 * alternateTable in place of five of its columns when useAlternateFields is set, and raises a
 * desktop alert that bumps alertCounter. label32_Click loads labelDocument and hands the
 * firearmTable row to ParseEntries before printing, while CompareWithSavedRecord checks
 * firearmTable against savedTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DYMO.Label.Framework;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio.Core.UI;

public partial class EditFirearmForm : OfficeForm
{
	private bool AreFirearmFieldsUpToDate()
	{
		// The result keeps this starting value unless the blank-field count passes the threshold
		// below.
		var flag = IntConstants.GetFlag(72576) != 0;
		var textList = new List<string>();
		// Convert.ToString turns DBNull and null into an empty string, so unset cells count as
		// blank here, as with the IsNullOrEmpty checks further down.
		if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72580)][StringResources.GetString(11050)]) == string.Empty)
		{
			textList.Add(StringResources.GetString(4540));
		}
		if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72584)][StringResources.GetString(11075)]) == string.Empty)
		{
			textList.Add(StringResources.GetString(4526));
		}
		if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72588)][StringResources.GetString(11086)]) == string.Empty)
		{
			textList.Add(StringResources.GetString(186804));
		}
		if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72592)][StringResources.GetString(11111)]) == string.Empty)
		{
			textList.Add(StringResources.GetString(186854));
		}
		if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72596)][StringResources.GetString(11134)]) == string.Empty)
		{
			textList.Add(StringResources.GetString(295121));
		}
		// This choice sets which fields are required: five firearmTable columns, or seven
		// alternateTable columns.
		if (!useAlternateFields)
		{
			if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72600)][StringResources.GetString(11949)]) == string.Empty)
			{
				textList.Add(StringResources.GetString(254185));
			}
			if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72604)][StringResources.GetString(12001)]) == string.Empty)
			{
				textList.Add(StringResources.GetString(295148));
			}
			if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72608)][StringResources.GetString(12030)]) == string.Empty)
			{
				textList.Add(StringResources.GetString(295193));
			}
			if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72612)][StringResources.GetString(12053)]) == string.Empty)
			{
				textList.Add(StringResources.GetString(295218));
			}
			if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72616)][StringResources.GetString(12078)]) == string.Empty)
			{
				textList.Add(StringResources.GetString(295245));
			}
		}
		else
		{
			if (string.IsNullOrEmpty(Convert.ToString(alternateTable.Rows[IntConstants.GetFlag(72620)][StringResources.GetString(294558)])))
			{
				textList.Add(StringResources.GetString(295278));
			}
			if (string.IsNullOrEmpty(Convert.ToString(alternateTable.Rows[IntConstants.GetFlag(72624)][StringResources.GetString(86095)])))
			{
				textList.Add(StringResources.GetString(200756));
			}
			if (string.IsNullOrEmpty(Convert.ToString(alternateTable.Rows[IntConstants.GetFlag(72628)][StringResources.GetString(11692)])))
			{
				textList.Add(StringResources.GetString(1155));
			}
			if (string.IsNullOrEmpty(Convert.ToString(alternateTable.Rows[IntConstants.GetFlag(72632)][StringResources.GetString(11701)])))
			{
				textList.Add(StringResources.GetString(295305));
			}
			if (string.IsNullOrEmpty(Convert.ToString(alternateTable.Rows[IntConstants.GetFlag(72636)][StringResources.GetString(294579)])))
			{
				textList.Add(StringResources.GetString(295348));
			}
			if (string.IsNullOrEmpty(Convert.ToString(alternateTable.Rows[IntConstants.GetFlag(72640)][StringResources.GetString(294600)])))
			{
				textList.Add(StringResources.GetString(9686));
			}
			if (string.IsNullOrEmpty(Convert.ToString(alternateTable.Rows[IntConstants.GetFlag(72644)][StringResources.GetString(294615)])))
			{
				textList.Add(StringResources.GetString(257606));
			}
		}
		if (Convert.ToString(firearmTable.Rows[IntConstants.GetFlag(72648)][StringResources.GetString(11358)]) == string.Empty)
		{
			textList.Add(StringResources.GetString(295371));
		}
		// Each blank field adds one message, so the count is the number of blank fields found.
		if (textList.Count > IntConstants.GetFlag(72652))
		{
			var text = StringResources.GetString(200863);
			var num = IntConstants.GetFlag(72656);
			// The start and step of the loop come from constants. If it visits entries A and B,
			// the text is the heading, A, separator, B, separator, so the separator also follows
			// the last entry.
			while (num < textList.Count)
			{
				text = string.Concat(text, textList[num], StringResources.GetString(63259));
				num += IntConstants.GetFlag(72660);
			}
			// alertCounter is raised before it goes to the alert builder with the constant
			// duration, colour and position.
			alertCounter += IntConstants.GetFlag(72664);
			SelfHolder008.Invoke(InstanceHolder0654.Invoke(StringResources.GetString(200928), alertCounter, IntConstants.GetFlag(72668), IntConstants.GetFlag(72672), (eDesktopAlertColor)IntConstants.GetFlag(72676), (eAlertPosition)IntConstants.GetFlag(72680)));
			// Only this path replaces the starting result.
			flag = IntConstants.GetFlag(72684) != 0;
		}
		return flag;
	}

	private void label32_Click(object sender, EventArgs e)
	{
		if (SelfHolder107.Invoke())
		{
			// The returned setting is split on one separator character into a label file name, a
			// printer name and a RollSelection name, so it needs enough parts or the indexing
			// throws IndexOutOfRangeException.
			var printerName = StaticHolder137.Invoke(connection, LeaHolder.Invoke(), StringResources.GetString(295404), "", IntConstants.GetFlag(72688) != 0);
			if (!string.IsNullOrEmpty(printerName))
			{
				var separators = new char[IntConstants.GetFlag(72692)];
				separators[IntConstants.GetFlag(72696)] = (char)IntConstants.GetFlag(72700);
				var array = printerName.Split(separators);
				// Label.Open loads the file under the base folder into labelDocument, replacing
				// any earlier document.
				labelDocument = Label.Open(Path.Combine(StringResources.GetString(186290), array[IntConstants.GetFlag(72704)]));
				var flag = IntConstants.GetFlag(72708) != 0;
				var roll = new LabelWriterPrintParams();
				var printer = new Printers().GetPrinter(array[IntConstants.GetFlag(72712)]);
				// The as cast gives null for other printer types, so labelWriter is only used on
				// the path where flag is set inside the type check.
				var labelWriter = printer as ILabelWriterPrinter;
				if (printer is ILabelWriterPrinter)
				{
					if (labelWriter.IsAutoLabelRecognitionSupported)
					{
						// Enum.Parse throws ArgumentException if the text is not a RollSelection
						// name or number. Without auto recognition, roll keeps its default
						// selection.
						roll.RollSelection = (RollSelection)Enum.Parse(typeof(RollSelection), array[IntConstants.GetFlag(72716)]);
					}
					flag = IntConstants.GetFlag(72720) != 0;
				}
				// ParseEntries runs after the label is opened and before either print call.
				ParseEntries(firearmTable.Rows[IntConstants.GetFlag(72724)]);
				if (flag)
				{
					labelDocument.Print(labelWriter, roll);
					return;
				}
				labelDocument.Print(printer);
			}
		}
	}

	private bool CompareWithSavedRecord()
	{
		// Cells are matched by position, so firearmTable needs at least as many columns as
		// savedTable, in the same order.
		var savedValues = savedTable.Rows[IntConstants.GetFlag(72728)].ItemArray;
		var currentValues = firearmTable.Rows[IntConstants.GetFlag(72732)].ItemArray;
		for (var i = IntConstants.GetFlag(72736); i < savedValues.Length; i += IntConstants.GetFlag(72756))
		{
			if (i != IntConstants.GetFlag(72740) && i != IntConstants.GetFlag(72744) && i != IntConstants.GetFlag(72748))
			{
				// Comparing as strings makes DBNull equal an empty string. The first mismatch
				// returns one constant, and finishing the loop returns the other.
				if (Convert.ToString(savedValues[i]) != Convert.ToString(currentValues[i]))
				{
					return IntConstants.GetFlag(72752) != 0;
				}
			}
		}
		return IntConstants.GetFlag(72760) != 0;
	}
}
