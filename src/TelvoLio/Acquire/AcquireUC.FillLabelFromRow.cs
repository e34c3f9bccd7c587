/*
 * Copies values from a data row into the named fields of labelDocument, and keeps a group of
 * dependent combo boxes in step with a manufacturer combo box. FillLabelFromRow walks the field
 * names of labelDocument and writes a column value into each field it recognises. The two firearm
 * handlers share one shape. Each reads the sender's text, matches it against three manufacturer
 * names, and then fills or empties a fixed set of combos, widest for the first name and narrowest
 * for the third. hasExtraField adds categoryComboBox to the first set only.
 */
using AuthorizeNet;
using DevComponents.DotNetBar.SuperGrid;
using DYMO.Label.Framework;
using TelvoLio.Core;
using TelvoLio.NFA;
using TelvoLio.Tools;
using Singletons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
	public partial class AcquireUC : UserControl
	{
		private void FillLabelFromRow(System.Data.DataRow item)
		{
			// Without a loaded label there are no fields to fill, so the row is ignored.
			if (labelDocument == null)
			{
				return;
			}
			// Field names come from labelDocument itself, so only fields the current template
			// contains are written, and a column with no matching field is never read.
			IEnumerator<string> enumerator = SingletonHolder090.Invoke(LabelFieldNames.Invoke(labelDocument));
			// The finally block hands the enumerator to SharedHolder5 even when a row lookup or
			// field write throws.
			try
			{
				while (Holder143.Invoke(enumerator))
				{
					string text = Holder085.Invoke(enumerator);
					// Names rejected by DefaultHolder99, and null names, are skipped before the
					// switch.
					if (DefaultHolder99.Call(text) || text == null)
					{
						continue;
					}
					// Several field names share a column. For example, both $hls.bname: and
					// $rcv_name receive ship_name, so a template using either spelling prints the
					// same value. Names that match no case keep whatever the label already holds.
					switch (text)
					{
					case "$hls.bname:":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "ship_name")));
						break;
					case "$hls.bstate:":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "addr_state")));
						break;
					case "$lic_premise_addr":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "license_addr")));
						break;
					case "$rcv_name":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "ship_name")));
						break;
					case "$rcv_state":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "addr_state")));
						break;
					case "$lic_premise_state":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "license_addr")));
						break;
					case "$lic_from_name":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "license_name")));
						break;
					case "$by_name":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "license_name")));
						break;
					// Both seller fields take seller_name, while vendor_name feeds only
					// $dlr_vendor_name.
					case "$lic_seller_name":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "seller_name")));
						break;
					case "$dlr_seller_name":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "seller_name")));
						break;
					case "$dlr_vendor_name":
						SharedHolder36.Invoke(labelDocument, text, SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(item, "vendor_name")));
						break;
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					SharedHolder5.Invoke(enumerator);
				}
			}
		}

		private void OnFirearmSelectionChanged(object sender, EventArgs e)
		{
			// A sender that is not a ComboBoxFirearms becomes null here instead of causing a cast
			// exception.
			ComboBoxFirearms comboBoxFirearms = sender as ComboBoxFirearms;
			string value = SelfInstanceHolder143.Invoke(comboBoxFirearms);
			if (StringMatcher.Call(value, "Bryco Arms"))
			{
				// suppressEvents is assigned before the combo updates and again after them, so
				// code that reads it while these combos change sees the first value.
				suppressEvents = EmbeddedBlob.ReadInt32(21828) != 0;
				// Each dependent combo receives the sender's ValidatorReader value and then has
				// Holder024 run on it. This pair repeats for every combo, in this order.
				ComboItemSetter.Invoke(comboFirearm2, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(comboFirearm2);
				ComboItemSetter.Invoke(actionCombo, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionCombo);
				ComboItemSetter.Invoke(caliberCombo, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(caliberCombo);
				ComboItemSetter.Invoke(barrelCombo, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(barrelCombo);
				ComboItemSetter.Invoke(actionCombo2, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionCombo2);
				ComboItemSetter.Invoke(actionComboBox, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionComboBox);
				// categoryComboBox joins the set only when hasExtraField is true.
				if (hasExtraField)
				{
					ComboItemSetter.Invoke(categoryComboBox, ValidatorReader.Invoke(comboBoxFirearms));
					Holder024.Invoke(categoryComboBox);
				}
				suppressEvents = EmbeddedBlob.ReadInt32(21832) != 0;
			}
			else if (StringMatcher.Call(value, "Jennings Firearms"))
			{
				// This branch uses ComboItemSetterAlt and leaves comboFirearm2 and
				// categoryComboBox untouched. suppressEvents is not assigned here.
				ComboItemSetterAlt.Invoke(actionCombo, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionCombo);
				ComboItemSetterAlt.Invoke(caliberCombo, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(caliberCombo);
				ComboItemSetterAlt.Invoke(barrelCombo, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(barrelCombo);
				ComboItemSetterAlt.Invoke(actionCombo2, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionCombo2);
				ComboItemSetterAlt.Invoke(actionComboBox, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionComboBox);
			}
			else if (StringMatcher.Call(value, "Lorcin Engineering"))
			{
				// Only the last three combos change for this manufacturer, through
				// InstanceHolder35.
				InstanceHolder35.Invoke(barrelCombo, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(barrelCombo);
				InstanceHolder35.Invoke(actionCombo2, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionCombo2);
				InstanceHolder35.Invoke(actionComboBox, ValidatorReader.Invoke(comboBoxFirearms));
				Holder024.Invoke(actionComboBox);
			}
		}

		/// <summary>
		/// Each branch empties exactly the combos that the matching branch of
		/// OnFirearmSelectionChanged fills, writing string.Empty through SharedHolder115. A name
		/// that matches none of the three leaves every combo as it is.
		/// </summary>
		private void OnFirearmDeselected(object sender, EventArgs e)
		{
			string text = SelfInstanceHolder143.Invoke(sender as ComboBoxFirearms);
			if (StringMatcher.Call(text, "Bryco Arms"))
			{
				SharedHolder115.Invoke(comboFirearm2, string.Empty);
				SharedHolder115.Invoke(actionCombo, string.Empty);
				SharedHolder115.Invoke(caliberCombo, string.Empty);
				SharedHolder115.Invoke(barrelCombo, string.Empty);
				SharedHolder115.Invoke(actionCombo2, string.Empty);
				SharedHolder115.Invoke(actionComboBox, string.Empty);
				// The same hasExtraField check as in the selection handler means categoryComboBox
				// is cleared only when it could have been filled.
				if (hasExtraField)
				{
					SharedHolder115.Invoke(categoryComboBox, string.Empty);
				}
			}
			else if (StringMatcher.Call(text, "Jennings Firearms"))
			{
				SharedHolder115.Invoke(actionCombo, string.Empty);
				SharedHolder115.Invoke(caliberCombo, string.Empty);
				SharedHolder115.Invoke(barrelCombo, string.Empty);
				SharedHolder115.Invoke(actionCombo2, string.Empty);
				SharedHolder115.Invoke(actionComboBox, string.Empty);
			}
			else if (StringMatcher.Call(text, "Lorcin Engineering"))
			{
				SharedHolder115.Invoke(barrelCombo, string.Empty);
				SharedHolder115.Invoke(actionCombo2, string.Empty);
				SharedHolder115.Invoke(actionComboBox, string.Empty);
			}
		}
	}
}
