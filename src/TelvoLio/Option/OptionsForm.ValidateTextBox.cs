/*
 * Validates and rewrites DotNetBar text boxes, builds two task dialog descriptions, reacts to two
 * navigation keys, and fills list boxes and a combo box from dbConnection. FillSourceList puts the
 * chosenColumns for the category in categoryCombo into targetListBox. FillTargetList puts the
 * allColumns entries not in that list into sourceListBox, so the two lists never share an entry.
 * LoadChosenList reloads the dataTable field before reading its rows. ValidateTextBox adds to the
 * alertOffset field on each rejected value.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.Option;

public partial class OptionsForm : OfficeForm
{
	private void ValidateTextBox(object sender, EventArgs e)
	{
		// The cast uses as, so a sender that is not a TextBoxX arrives as null and the calls below
		// get null.
		TextBoxX textBoxX = sender as TextBoxX;
		// The empty catch drops any failure in this block, so the three rewrite checks and the
		// final call below still run.
		try
		{
			// Takes a slice of the value read from the box, using Garnet's result minus a
			// constant, and passes it through two helpers; a false outcome counts as rejected.
			if (!ConditionHolder.Invoke(InstanceHolder0746.Invoke(Holder015.Run(Holder067.Run(FormNameReader.Run(textBoxX)), Garnet.Run(FormNameReader.Run(textBoxX)) - IntConstants.GetFlag(33536), IntConstants.GetFlag(33540)))))
			{
				InstanceHolder0902.Run(textBoxX, "");
				// alertOffset is never reset here, so each rejection moves the next desktop alert
				// further from the previous one.
				alertOffset += IntConstants.GetFlag(33544);
				SelfHolder008.Run(InstanceHolder0654.Invoke(StringResources.GetString(199119), alertOffset, IntConstants.GetFlag(33548), IntConstants.GetFlag(33552), (eDesktopAlertColor)IntConstants.GetFlag(33556), (eAlertPosition)IntConstants.GetFlag(33560)));
			}
			InstanceHolder0252.Run(textBoxX, Garnet.Run(FormNameReader.Run(textBoxX)));
		}
		catch
		{
		}
		// These three checks are independent. A box whose Garnet value matches a constant gets its
		// value rebuilt when the slice at fixed positions equals the given resource string.
		if (Garnet.Run(FormNameReader.Run(textBoxX)) == IntConstants.GetFlag(33564))
		{
			if (StringEquality.Invoke(Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33568), IntConstants.GetFlag(33572)), StringResources.GetString(184833)))
			{
				InstanceHolder0902.Run(textBoxX, InstanceHolder10910.Invoke(StringResources.GetString(184833), Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33576), IntConstants.GetFlag(33580))));
			}
		}
		if (Garnet.Run(FormNameReader.Run(textBoxX)) == IntConstants.GetFlag(33584))
		{
			if (StringEquality.Invoke(Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33588), IntConstants.GetFlag(33592)), StringResources.GetString(199170)))
			{
				InstanceHolder0902.Run(textBoxX, SingletonHolder1113.Invoke(Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33596), IntConstants.GetFlag(33600)), StringResources.GetString(184836), Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33604), IntConstants.GetFlag(33608))));
			}
		}
		if (Garnet.Run(FormNameReader.Run(textBoxX)) == IntConstants.GetFlag(33612))
		{
			if (StringEquality.Invoke(Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33616), IntConstants.GetFlag(33620)), StringResources.GetString(5684)))
			{
				InstanceHolder0902.Run(textBoxX, SingletonHolder1113.Invoke(Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33624), IntConstants.GetFlag(33628)), StringResources.GetString(5684), Holder015.Run(FormNameReader.Run(textBoxX), IntConstants.GetFlag(33632), IntConstants.GetFlag(33636))));
			}
		}
		// Passes the box, its current Garnet value and a constant. This runs after all the
		// rewrites and whether or not the try block failed.
		InstanceHolder021.Run(textBoxX, Garnet.Run(FormNameReader.Run(textBoxX)), IntConstants.GetFlag(33640));
	}

	/// <summary>
	/// Holds the same steps as CreateAlertTaskDialog; only the string resource ids and the two
	/// button flags differ.
	/// </summary>
	private TaskDialogInfo CreateInfoTaskDialog()
	{
		// The button set is the bitwise OR of two flag values, so the dialog can show two buttons.
		eTaskDialogButton obj_eTaskDialogButton = (eTaskDialogButton)IntConstants.GetFlag(33644);
		obj_eTaskDialogButton |= (eTaskDialogButton)IntConstants.GetFlag(33648);
		// Each helper gets result by ref, so its change lands in the local value that is returned.
		TaskDialogInfo result = default(TaskDialogInfo);
		InstanceHolder822.Invoke(ref result, StringResources.GetString(199173));
		// The icon comes from parsing a resource string against the eTaskDialogIcon type, not from
		// an enum literal.
		SingletonHolder0376.Invoke(ref result, (eTaskDialogIcon)SelfHolder010.Invoke(BrookHolder.Invoke(typeof(eTaskDialogIcon).TypeHandle), StringResources.GetString(199232)));
		Holder049.Invoke(ref result, StringResources.GetString(199245));
		InstanceHolder1272.Invoke(ref result, StringResources.GetString(199284));
		SelfHolder064.Invoke(ref result, obj_eTaskDialogButton);
		SingletonHolder1182.Invoke(ref result, (eTaskDialogBackgroundColor)SelfHolder010.Invoke(BrookHolder.Invoke(typeof(eTaskDialogBackgroundColor).TypeHandle), StringResources.GetString(199904)));
		SingletonHolder1325.Invoke(ref result, InstanceHolder1346.Invoke());
		TaskDialogMessage.Invoke(ref result, StringResources.GetString(199919));
		return result;
	}

	/// <summary>
	/// Fills a TaskDialogInfo the same way as CreateInfoTaskDialog, with its own texts, icon,
	/// background color and buttons.
	/// </summary>
	private TaskDialogInfo CreateAlertTaskDialog()
	{
		eTaskDialogButton obj_eTaskDialogButton = (eTaskDialogButton)IntConstants.GetFlag(33652);
		obj_eTaskDialogButton |= (eTaskDialogButton)IntConstants.GetFlag(33656);
		TaskDialogInfo result = default(TaskDialogInfo);
		InstanceHolder822.Invoke(ref result, StringResources.GetString(200071));
		SingletonHolder0376.Invoke(ref result, (eTaskDialogIcon)SelfHolder010.Invoke(BrookHolder.Invoke(typeof(eTaskDialogIcon).TypeHandle), StringResources.GetString(200114)));
		Holder049.Invoke(ref result, StringResources.GetString(200137));
		InstanceHolder1272.Invoke(ref result, StringResources.GetString(200234));
		SelfHolder064.Invoke(ref result, obj_eTaskDialogButton);
		SingletonHolder1182.Invoke(ref result, (eTaskDialogBackgroundColor)SelfHolder010.Invoke(BrookHolder.Invoke(typeof(eTaskDialogBackgroundColor).TypeHandle), StringResources.GetString(200588)));
		SingletonHolder1325.Invoke(ref result, InstanceHolder1346.Invoke());
		TaskDialogMessage.Invoke(ref result, StringResources.GetString(200597));
		return result;
	}

	/// <summary>
	/// Acts only when the key from e equals one of two constants; any other key passes through
	/// untouched.
	/// </summary>
	private void HandleNavigationKeys(object sender, KeyEventArgs e)
	{
		if ((int)InstanceHolder383.Run(e) == IntConstants.GetFlag(33660) || (int)InstanceHolder383.Run(e) == IntConstants.GetFlag(33664))
		{
			// Sets two flags on the event args before the call below, so the key is dealt with
			// here and not by the default handling.
			InstanceHolder84.Run(e, IntConstants.GetFlag(33668) != 0);
			InstanceHolder272.Run(e, IntConstants.GetFlag(33672) != 0);
			// Casting sender to Control throws if this handler is attached to anything that is not
			// a control.
			InstanceHolder1252.Invoke(this, (Control)sender, IntConstants.GetFlag(33676) != 0, IntConstants.GetFlag(33680) != 0, IntConstants.GetFlag(33684) != 0, IntConstants.GetFlag(33688) != 0);
		}
	}

	/// <summary>
	/// Clears targetListBox first, so calling this again replaces the list instead of adding to it.
	/// </summary>
	private void FillSourceList()
	{
		ListClearer.Run(InstanceHolder0672.Run(targetListBox));
		// If Ebony returns fewer lists than the constant indexes used below, the array access
		// throws.
		List<string>[] chosenColumns = Ebony.Run(dbConnection, InstanceHolder0132.Invoke(SingletonHolder1205.Run(categoryCombo)), StringResources.GetString(10613));
		int i = IntConstants.GetFlag(33692);
		// The loop bound comes from the element at one constant index, while the items come from
		// the element at another.
		while (i < SingletonHolder0522.Run(chosenColumns[IntConstants.GetFlag(33704)]))
		{
			InstanceHolder0425.Run(InstanceHolder0672.Run(targetListBox), InstanceHolder382.Run(chosenColumns[IntConstants.GetFlag(33696)], i));
			i += IntConstants.GetFlag(33700);
		}
	}

	private void FillTargetList()
	{
		ListClearer.Run(InstanceHolder0672.Run(sourceListBox));
		List<string>[] chosenColumns = Ebony.Run(dbConnection, InstanceHolder0132.Invoke(SingletonHolder1205.Run(categoryCombo)), StringResources.GetString(10613));
		List<string>[] allColumns = Holder071.Run(dbConnection, StringResources.GetString(10613));
		int i = IntConstants.GetFlag(33708);
		while (i < SingletonHolder0522.Run(allColumns[IntConstants.GetFlag(33728)]))
		{
			// An entry found in chosenColumns is skipped. Duplicates in allColumns are each added.
			if (!Holder058.Run(chosenColumns[IntConstants.GetFlag(33712)], InstanceHolder382.Run(allColumns[IntConstants.GetFlag(33716)], i)))
			{
				InstanceHolder0425.Run(InstanceHolder0672.Run(sourceListBox), InstanceHolder382.Run(allColumns[IntConstants.GetFlag(33720)], i));
			}
			i += IntConstants.GetFlag(33724);
		}
	}

	private void LoadChosenList()
	{
		// Reloads dataTable on each call, so the rows read below match the current database state.
		dataTable = SingletonHolder1403.Run(dbConnection);
		ListClearer.Run(InstanceHolder0672.Run(activeListBox));
		Holder122.Run(InstanceHolder983.Run(columnCombo));
		// An empty string is added as the first combo item, before the row values.
		InstanceHolder1342.Run(InstanceHolder983.Run(columnCombo), string.Empty);
		int i = IntConstants.GetFlag(33732);
		while (i < InstanceHolder0583.Run(InstanceHolder713.Run(dataTable)))
		{
			var row = InstanceHolder044.Run(InstanceHolder713.Run(dataTable), i);
			var columnName = StaticHolder013.Run(SingletonHolder0132.Run(row, StringResources.GetString(49655)));
			InstanceHolder1342.Run(InstanceHolder983.Run(columnCombo), columnName);
			// When this row's field equals the resource string, the plain column name is added.
			// Otherwise the name is combined with another resource string first.
			if (StringEquality.Invoke(StaticHolder013.Run(SingletonHolder0132.Run(row, StringResources.GetString(200678))), StringResources.GetString(4756)))
			{
				InstanceHolder0425.Run(InstanceHolder0672.Run(activeListBox), columnName);
			}
			else
			{
				InstanceHolder0425.Run(InstanceHolder0672.Run(activeListBox), InstanceHolder10910.Invoke(StringResources.GetString(200701), columnName));
			}
			i += IntConstants.GetFlag(33736);
		}
		// The combo value is set only after all items are added.
		InstanceHolder0902.Run(columnCombo, InstanceHolder574.Run(dbConnection, StringResources.GetString(200704)));
	}
}
