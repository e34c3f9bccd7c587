/*
 * Loads manufacturer details into the options form's text boxes and check box, writes them back on
 * save, and keeps two category list boxes in step with the database. ReadManufacturerValue and
 * WriteManufacturerValue address one row of the same data source by row index and column key. Each
 * field is saved under the same resource column key it is loaded from. The category combo box
 * value drives which rows FillIncludedList and FillAvailableList fetch. Committing a selection and
 * changing the category both refill both lists, while the complex manufacturing switch may run
 * database scripts first.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Option;
using TelvoLio.Utility;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Option
{
	public partial class OptionsForm : OfficeForm
	{
		public void PopulateManInfo()
		{
			// Runs before any value is read, because every read below goes through the source
			// returned by SelfHolder110.Call().
			SingletonHolder1125.Call(SingletonHolder082.Invoke(dbConnection));
			StaticHolder070.Invoke(SelfHolder110.Call(), StringResources.GetString(205363));
			InstanceHolder0902.Invoke(textBoxXManFFL, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34936), StringResources.GetString(140557))));
			InstanceHolder0902.Invoke(textBoxXManTradeName, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34940), StringResources.GetString(140572))));
			InstanceHolder0902.Invoke(textBoxXManStreet1, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34944), StringResources.GetString(98910))));
			InstanceHolder0902.Invoke(textBoxXManStreet2, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34948), StringResources.GetString(98933))));
			InstanceHolder0902.Invoke(textBoxXManCity, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34952), StringResources.GetString(98956))));
			InstanceHolder0902.Invoke(textBoxXManState, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34956), StringResources.GetString(98973))));
			InstanceHolder0902.Invoke(textBoxXManZip, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34960), StringResources.GetString(98992))));
			InstanceHolder0902.Invoke(textBoxXEIN, StaticHolder013.Invoke(ReadManufacturerValue(IntConstants.GetFlag(34964), StringResources.GetString(50715))));
			// The check box takes the raw value without the StaticHolder013 step applied to the
			// text boxes.
			InstanceHolder823.Invoke(checkBoxXOutSide, ReadManufacturerValue(IntConstants.GetFlag(34968), StringResources.GetString(205745)));
			// Unlike the other controls, the combo box receives a constant rather than a stored
			// value.
			InstanceHolder0952.Invoke(categoryComboBox2, IntConstants.GetFlag(34972));
			bool status = Cedar.Invoke(textBoxXManFFL);
		}

		/// <summary>
		/// Both this method and WriteManufacturerValue resolve the row through the same
		/// InstanceHolder044/InstanceHolder713 chain, so a row index and column key passed to one
		/// reaches the same cell in the other.
		/// </summary>
		private static object ReadManufacturerValue(int rowIndex, string column)
		{
			return SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), rowIndex), column);
		}

		private static void WriteManufacturerValue(int rowIndex, string column, object value)
		{
			SingletonHolder1443.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), rowIndex), column, value);
		}

		private void SaveButtonClick(object sender, EventArgs e)
		{
			// Each write pairs a control with the column key used for that control in
			// PopulateManInfo, so a field saves to where it was loaded from.
			WriteManufacturerValue(IntConstants.GetFlag(34976), StringResources.GetString(140557), Holder067.Invoke(FormNameReader.Invoke(textBoxXManFFL)));
			WriteManufacturerValue(IntConstants.GetFlag(34980), StringResources.GetString(140572), Holder067.Invoke(FormNameReader.Invoke(textBoxXManTradeName)));
			WriteManufacturerValue(IntConstants.GetFlag(34984), StringResources.GetString(98910), Holder067.Invoke(FormNameReader.Invoke(textBoxXManStreet1)));
			WriteManufacturerValue(IntConstants.GetFlag(34988), StringResources.GetString(98933), Holder067.Invoke(FormNameReader.Invoke(textBoxXManStreet2)));
			WriteManufacturerValue(IntConstants.GetFlag(34992), StringResources.GetString(98956), Holder067.Invoke(FormNameReader.Invoke(textBoxXManCity)));
			WriteManufacturerValue(IntConstants.GetFlag(34996), StringResources.GetString(98973), Holder067.Invoke(FormNameReader.Invoke(textBoxXManState)));
			WriteManufacturerValue(IntConstants.GetFlag(35000), StringResources.GetString(98992), Holder067.Invoke(FormNameReader.Invoke(textBoxXManZip)));
			// The check box state is read with CheckedReader and converted by InstanceHolder0636,
			// not by the Holder067 step used for text.
			WriteManufacturerValue(IntConstants.GetFlag(35004), StringResources.GetString(205745), InstanceHolder0636.Call(CheckedReader.Invoke(checkBoxXOutSide)));
			WriteManufacturerValue(IntConstants.GetFlag(35008), StringResources.GetString(50715), Holder067.Invoke(FormNameReader.Invoke(textBoxXEIN)));
			// This is the same call PopulateManInfo makes on the data source. It runs after all
			// nine writes, so it sees every edited value.
			StaticHolder070.Invoke(SelfHolder110.Call(), StringResources.GetString(205363));
			// The alert shows only when SingletonHolder0772 returns true for the connection and
			// data source.
			if (SingletonHolder0772.Invoke(dbConnection, SelfHolder110.Call(), IntConstants.GetFlag(35012) != 0))
			{
				// alertOffset is a field, so it keeps growing across saves and is passed as the
				// alert's offset argument.
				alertOffset += IntConstants.GetFlag(35016);
				SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(206294), alertOffset, IntConstants.GetFlag(35020), IntConstants.GetFlag(35024), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(35028), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(35032)));
			}
		}

		private void OnCategorySelectionChanged(object sender, EventArgs e)
		{
			// Both lists are filled only when the combo box value exceeds the threshold constant;
			// otherwise both are cleared so no entries from a previous category remain.
			if (InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryComboBox2)) > IntConstants.GetFlag(35048))
			{
				FillIncludedList();
				FillAvailableList();
				return;
			}
			ListClearer.Invoke(InstanceHolder0672.Invoke(complexSelectedList));
			ListClearer.Invoke(InstanceHolder0672.Invoke(availableListBox));
		}

		private void FillIncludedList()
		{
			ListClearer.Invoke(InstanceHolder0672.Invoke(complexSelectedList));
			// The resource key 12490 here is also checked in ComplexManufacturingToggled before
			// scripts run.
			List<string>[] included = Ebony.Invoke(dbConnection, InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryComboBox2)), StringResources.GetString(12490));
			// The loop bound and the item read use list indexes from separate constants, so
			// changing one needs a check of the other.
			for (int i = IntConstants.GetFlag(35052); i < SingletonHolder0522.Invoke(included[IntConstants.GetFlag(35064)]); i += IntConstants.GetFlag(35060))
			{
				InstanceHolder0425.Invoke(InstanceHolder0672.Invoke(complexSelectedList), InstanceHolder382.Invoke(included[IntConstants.GetFlag(35056)], i));
			}
		}

		private void FillAvailableList()
		{
			ListClearer.Invoke(InstanceHolder0672.Invoke(availableListBox));
			List<string>[] included = Ebony.Invoke(dbConnection, InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryComboBox2)), StringResources.GetString(12490));
			// included holds the rows for the current category and all holds the rows without a
			// category filter.
			List<string>[] all = Holder071.Invoke(dbConnection, StringResources.GetString(12490));
			for (int i = IntConstants.GetFlag(35068); i < SingletonHolder0522.Invoke(all[IntConstants.GetFlag(35088)]); i += IntConstants.GetFlag(35084))
			{
				// An entry of all is added only when Holder058 returns false for it against the
				// included list.
				if (!Holder058.Invoke(included[IntConstants.GetFlag(35072)], InstanceHolder382.Invoke(all[IntConstants.GetFlag(35076)], i)))
				{
					InstanceHolder0425.Invoke(InstanceHolder0672.Invoke(availableListBox), InstanceHolder382.Invoke(all[IntConstants.GetFlag(35080)], i));
				}
			}
		}

		private void ComplexManufacturingToggled(object sender, EventArgs e)
		{
			if (SingletonHolder0684.Invoke(switchButtonComplexManufacturing))
			{
				SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(205505), StringResources.GetString(44161));
				SingletonHolder0143.Call(IntConstants.GetFlag(35036) != 0);
				// Scripts run only when the check on key 12490 fails, which is the same key the
				// list queries read.
				if (!InstanceHolder0264.Invoke(dbConnection, StringResources.GetString(12490)))
				{
					RunDatabaseScripts();
				}
				// The group is updated only on the switched-on path; the off path leaves it as it
				// is.
				InstanceHolder0144.Invoke(manufacturerGroup, IntConstants.GetFlag(35040) != 0);
				return;
			}
			bool whatever = SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(205505), StringResources.GetString(110824));
			SingletonHolder0143.Call(IntConstants.GetFlag(35044) != 0);
		}

		private void CommitItemOnMouseDown(object sender, MouseEventArgs e)
		{
			// Nothing is committed when the combo box text matches string.Empty under
			// InstanceHolder10.
			if (InstanceHolder10.Call(FormNameReader.Invoke(categoryComboBox2), string.Empty))
			{
				return;
			}
			try
			{
				// If this call throws, the catch skips both refills, so the lists keep what they
				// showed before the click.
				Holder087.Invoke(dbConnection, InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryComboBox2)), QueryRunner.Invoke(dbConnection, StaticHolder013.Invoke(InstanceHolder1062.Invoke(complexSelectedList))));
				FillIncludedList();
				FillAvailableList();
			}
			catch
			{
				// ignored
			}
		}
	}
}
