/*
 * Checks the acquisition form's fields before saving, and pads numeric codes. Outside edit mode,
 * ValidateAndNotify passes a message to MessageList for each failing check, using one shared list.
 * A desktop alert is shown when the combo box check matches. A second alert joins all collected
 * messages once the list count passes a configured threshold. Every return value is read from
 * ConfigValues.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.ManControls;
using TelvoLio.NFA;
using TelvoLio.Utility;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ResourceStrings = DataAccess.ResourceStrings;

namespace TelvoLio.ManAcquire
{
	public partial class ManufactureAcquire : OfficeForm
	{
		/// <summary>
		/// Pads value to length through CodePadder. The pad character is read from ConfigValues as
		/// an int and cast to char.
		/// </summary>
		private string FormatNumberCode(int value, int length)
		{
			string result = CodePadder.Call(ByRefBox.Invoke(ref value), length, (char)ConfigValues.GetInt(34336));
			return result;
		}

		private bool ValidateAndNotify()
		{
			// In edit mode no field is checked and the result comes straight from configuration.
			if (isEditMode)
			{
				return ConfigValues.GetInt(34340) != 0;
			}
			List<string> list = global::DataAccess.SingletonHolder0803.Invoke();
			if (Singleton116.Call(comboBox, SingletonHolder126.Call(comboBox)) == ConfigValues.GetInt(34344))
			{
				// alertSequence is advanced before each alert and passed along with it.
				alertSequence += ConfigValues.GetInt(34348);
				DesktopAlertService.Call(SingletonHolder1392.Invoke(SingletonHolder0262.Invoke(ResourceStrings.GetString(96355), SingletonHolder126.Call(comboBox), SingletonHolder048.Invoke()), alertSequence, ConfigValues.GetInt(34352), ConfigValues.GetInt(34356), (eDesktopAlertColor)ConfigValues.GetInt(34360), (eAlertPosition)ConfigValues.GetInt(34364)));
				MessageList.Call(list, ResourceStrings.GetString(46804));
			}
			// Each check compares a control's text from SingletonHolder126 with string.Empty. The
			// checks run independently, so every failing field adds its own message.
			if (SingletonHolder0272.Invoke(SingletonHolder126.Call(cityTextBox), string.Empty))
			{
				MessageList.Call(list, ResourceStrings.GetString(96555));
			}
			if (SingletonHolder0272.Invoke(SingletonHolder126.Call(addressTextBox), string.Empty))
			{
				MessageList.Call(list, ResourceStrings.GetString(96600));
			}
			if (SingletonHolder0272.Invoke(SingletonHolder126.Call(categoryComboBox), string.Empty))
			{
				MessageList.Call(list, ResourceStrings.GetString(39139));
			}
			if (SingletonHolder0272.Invoke(SingletonHolder126.Call(manufacturerComboBox), string.Empty))
			{
				MessageList.Call(list, ResourceStrings.GetString(96661));
			}
			if (SingletonHolder0272.Invoke(SingletonHolder126.Call(sourceCombo), string.Empty))
			{
				MessageList.Call(list, ResourceStrings.GetString(39150));
			}
			if (SingletonHolder0012.Call(list) > ConfigValues.GetInt(34368))
			{
				string text = ResourceStrings.GetString(82462);
				// Loop start, step and threshold all come from configuration. Each pass joins one
				// list entry and a separator onto text.
				for (int i = ConfigValues.GetInt(34372); i < SingletonHolder0012.Call(list); i += ConfigValues.GetInt(34376))
				{
					text = InstanceHolder144.Invoke(text, ListItemAccessor.Call(list, i), ResourceStrings.GetString(1602));
				}
				alertSequence += ConfigValues.GetInt(34380);
				DesktopAlertService.Call(SingletonHolder1392.Invoke(TextFormatter.Invoke(ResourceStrings.GetString(82527), text), alertSequence, ConfigValues.GetInt(34384), ConfigValues.GetInt(34388), (eDesktopAlertColor)ConfigValues.GetInt(34392), (eAlertPosition)ConfigValues.GetInt(34396)));
				// Reached only when the list exceeded the threshold, after the combined alert was
				// shown.
				return ConfigValues.GetInt(34400) != 0;
			}
			return ConfigValues.GetInt(34404) != 0;
		}
	}
}
