/*
 * Handles the options form's apply action. When the inputs validate, it reads the form's text
 * boxes and passes them, with fileName, backupPath and exportPath, to Holder004 or OptionsWriter
 * together with dbConnection. It then refreshes several controls and stored settings from values
 * read back through the chain rooted at SelfHolder110.Call(). The isLoaded field picks between two
 * sequences: the first fills pageIndex and finally sets isLoaded from a constant, while the second
 * passes pageIndex on, so a value set in one click feeds a later one. Both sequences end by
 * raising an alert at the growing alertOffset field, and LayoutLabelAndSwitch runs last on every
 * click.
 */
using System; 
using System.Data; 
using System.IO.Ports; 
using System.Text; 
using System.Windows.Forms; 
using TelvoLio.EllavanReports; 
using TelvoLio.Dispositions; 
using TelvoLio.Seller; 
using DevComponents.DotNetBar; 
using DevComponents.DotNetBar.Controls; 
using DevComponents.DotNetBar.SuperGrid; 
using Singletons; 
 
namespace TelvoLio.Option
{
	public partial class OptionsForm : OfficeForm
	{
		/// <summary>
		/// sender and e are not used. A validation failure in either branch skips everything except
		/// the final LayoutLabelAndSwitch call.
		/// </summary>
		private void OnApplyClicked(object sender, EventArgs e)
		{
			// ValidateInputs sits inside each branch, so it runs exactly once per click whichever
			// branch isLoaded selects.
			if (isLoaded)
			{
				if (ValidateInputs())
				{
					// The text of passwordTextBox, passed through Holder067, is compared with a
					// resource string. The 0/1 form of that result is then tested for equality
					// with a constant, so auctionSettings gets the match itself when the constant
					// is 1, its inverse when it is 0, and false for any other value.
					bool passwordMatches = InstanceHolder10.Call(Holder067.Invoke(FormNameReader.Invoke(passwordTextBox)), StringResources.GetString(50729));
					SingletonHolder123.Invoke(auctionSettings, (passwordMatches ? 1 : 0) == IntConstants.GetFlag(34408));
					// fileName becomes one of two resource strings, depending on whether Holder015
					// applied to firstValueTextBox with two constant arguments equals a third
					// resource string. It has to be set here because the next call takes it as an
					// argument.
					fileName = InstanceHolder10.Call(Holder015.Invoke(FormNameReader.Invoke(firstValueTextBox), IntConstants.GetFlag(34412), IntConstants.GetFlag(34416)), StringResources.GetString(4769)) ? StringResources.GetString(4756) : StringResources.GetString(9563);
					// The arguments are positional, so reordering the boxes changes which value
					// reaches each parameter. Nine values go through Holder067; nfaNumberBox is
					// passed without it.
					Holder004.Invoke(dbConnection,
					                 Holder067.Invoke(FormNameReader.Invoke(passwordBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(printOffsetBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(fifthValueTextBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(databaseTextBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(passwordTextBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(printFooterBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(printDpiBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(printHeightBox)),
					                 Holder067.Invoke(FormNameReader.Invoke(firstValueTextBox)),
					                 fileName, backupPath, exportPath,
					                 FormNameReader.Invoke(nfaNumberBox));
					// Runs only after Holder004 has been called with the form values.
					SingletonHolder1125.Call(SingletonHolder082.Invoke(dbConnection));
					StaticHolder070.Invoke(SelfHolder110.Call(), StringResources.GetString(205363));

					// The value read through the chain is selected by a constant and a resource
					// key. Only when SingletonHolder0036 returns true is the extra
					// SingletonHolder0983 call made, with two empty strings as its last arguments;
					// this step exists only in this branch.
					if (SingletonHolder0036.Call(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34420)), StringResources.GetString(140557)))))
					{
						SingletonHolder0983.Invoke(dbConnection, StringResources.GetString(205398), IntConstants.GetFlag(34424), IntConstants.GetFlag(34428), StringResources.GetString(205489), "", "");
					}

					// The lines below share a pattern: a value read through the chain is compared
					// with a resource string, turned into 0 or 1, and tested with unsigned
					// greater-than against a constant. With a constant of 0, a match gives 1 > 0 =
					// true and a miss gives 0 > 0 = false. With a constant of 1 or more, or a
					// negative one cast to uint, the result is always false.
					bool einGroupMatch = InstanceHolder10.Call(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34432)), StringResources.GetString(11050))), StringResources.GetString(4756));
					SingletonHolder123.Invoke(einGroup, (einGroupMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34436));
					// Unlike the einGroup step, the value read here goes through
					// SingletonHolder0582 before the comparison. einSwitch below reads the same
					// key under a different constant.
					bool einHintMatch = InstanceHolder10.Call(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34440)), StringResources.GetString(11701)))), StringResources.GetString(205500));
					SingletonHolder123.Invoke(einHintLabel, (einHintMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34444));
					bool einSwitchMatch = InstanceHolder10.Call(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34448)), StringResources.GetString(11701)))), StringResources.GetString(205500));
					SingletonHolder123.Invoke(einSwitch, (einSwitchMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34452));
					// FeatureCheck.Call() is evaluated once for each of the two controls, so each
					// one gets the result current at its own call.
					SingletonHolder123.Invoke(sequenceHintLabel, (FeatureCheck.Call() ? 1u : 0u) > (uint)IntConstants.GetFlag(34456));
					SingletonHolder123.Invoke(switchButtonStateWait, (FeatureCheck.Call() ? 1u : 0u) > (uint)IntConstants.GetFlag(34460));
					// pageIndex is assigned only in this branch. The other branch hands pageIndex
					// to OptionsWriter, so there it holds the value from an earlier click here, or
					// the field's initial value.
					pageIndex = InstanceHolder0132.Call(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34464)), StringResources.GetString(140519)));

					// exportPath is compared with the same resource string that SettingWriter then
					// stores under the export key.
					if (InstanceHolder10.Call(exportPath, StringResources.GetString(4756)))
					{
						SettingWriter.Invoke(dbConnection, StringResources.GetString(123654), StringResources.GetString(4756));
						// The dialog is shown only when SingletonHolder0036 accepts the value that
						// InstanceHolder574 reads for this key from dbConnection.
						if (SingletonHolder0036.Call(InstanceHolder574.Invoke(dbConnection, StringResources.GetString(205505))))
						{
							// DialogRunner returns a DotNetBar eTaskDialogResult. The test
							// compares the enum's name, produced by ToString, with a resource
							// string rather than comparing its numeric value.
							eTaskDialogResult dialogResult = DialogRunner.Call(CreateAlertTaskDialog());
							if (InstanceHolder10.Call(dialogResult.ToString(), StringResources.GetString(204026)))
							{
								// On a matching answer, the manufacturing tab item state, a stored
								// value for the key, and SaveOptions are handled in that order
								// before the tab scan.
								InstanceHolder0016.Invoke(superTabItemManufacturing, IntConstants.GetFlag(34468) != 0);
								SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(205505), StringResources.GetString(44161));
								SaveOptions();
								int tabIndex = IntConstants.GetFlag(34472);
								// The bound is re-read from mainTabControl on every pass, so if
								// the loop body changes the item count, the next test sees the
								// change. Both the start index and the step come from constants.
								while (tabIndex < SharedInstanceHolder86.Invoke(InstanceHolder934.Invoke(mainTabControl)))
								{
									// Each item's text, passed through Holder067, is compared with
									// a resource string, and the index of a match goes to
									// SingletonHolder0346.
									if (InstanceHolder10.Call(Holder067.Invoke(SingletonHolder1063.Invoke(InstanceHolder0925.Invoke(InstanceHolder934.Invoke(mainTabControl), tabIndex))), StringResources.GetString(205540)))
									{
										SingletonHolder0346.Invoke(mainTabControl, tabIndex);
									}
									tabIndex += IntConstants.GetFlag(34476);
								}
							}
						}
					}
					else
					{
						// When exportPath does not match, only the tab item state is set here; the
						// other branch also calls SingletonHolder042 for the export key.
						InstanceHolder0016.Invoke(superTabItemManufacturing, IntConstants.GetFlag(34480) != 0);
					}

					// storedValue is read through the chain and handed, together with a
					// one-element char array, to InstanceHolder634, which returns the parts array.
					string storedValue = StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34484)), StringResources.GetString(11928)));
					// The array length, the slot that is filled and the character stored in it all
					// come from constants.
					char[] separators = new char[IntConstants.GetFlag(34488)];
					separators[IntConstants.GetFlag(34492)] = (char)IntConstants.GetFlag(34496);
					string[] parts = InstanceHolder634.Invoke(storedValue, separators);
					// When the returned array is empty, the comparison is skipped and
					// SingletonHolder0412 is not called at all.
					if (parts.Length != 0)
					{
						bool firstPartMatch = InstanceHolder10.Call(parts[IntConstants.GetFlag(34500)], StringResources.GetString(4779));
						SingletonHolder0412.Call((firstPartMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34504));
					}

					// Either SettingWriter stores a value for this key or SingletonHolder042 is
					// called with the same key, so every valid click handles the key one way or
					// the other.
					if (SingletonHolder125.Call())
					{
						SettingWriter.Invoke(dbConnection, StringResources.GetString(205567), StringResources.GetString(4756));
					}
					else
					{
						SingletonHolder042.Invoke(dbConnection, StringResources.GetString(205567));
					}

					// The value derived through InstanceHolder1327, with string.Empty as its last
					// argument, is rebuilt from scratch each of the three times it is used, each
					// time under its own constant. Here it is the third argument to
					// InstanceHolder804.
					string currentValue = InstanceHolder804.Invoke(dbConnection, StringResources.GetString(205580), InstanceHolder1327.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34508)), StringResources.GetString(11928))), StringResources.GetString(5684), string.Empty), IntConstants.GetFlag(34512) != 0);
					// Only when StringEquality reports currentValue equal to the freshly derived
					// value is that value stored through SingletonHolder0733.
					if (StringEquality.Call(currentValue, InstanceHolder1327.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34516)), StringResources.GetString(11928))), StringResources.GetString(5684), string.Empty)))
					{
						SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(205580), InstanceHolder1327.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34520)), StringResources.GetString(11928))), StringResources.GetString(5684), string.Empty));
					}

					// alertOffset is a field, so it keeps growing by the constant across clicks,
					// and the alert built by InstanceHolder0654 receives the updated value.
					alertOffset += IntConstants.GetFlag(34524);
					SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(205601), alertOffset, IntConstants.GetFlag(34528), IntConstants.GetFlag(34532), (eDesktopAlertColor)IntConstants.GetFlag(34536), (eAlertPosition)IntConstants.GetFlag(34540)));
					// Whether the next click takes this branch again depends on this constant
					// being nonzero.
					isLoaded = IntConstants.GetFlag(34544) != 0;
				}
			}
			else if (ValidateInputs())
			{
				// Unlike the other branch, the compared value is read through the chain instead of
				// from passwordTextBox, although it is compared with the same resource string and
				// drives auctionSettings by the same equality test.
				bool settingMatches = InstanceHolder10.Call(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34548)), StringResources.GetString(11701))), StringResources.GetString(50729));
				SingletonHolder123.Invoke(auctionSettings, (settingMatches ? 1 : 0) == IntConstants.GetFlag(34552));
				fileName = InstanceHolder10.Call(Holder015.Invoke(FormNameReader.Invoke(firstValueTextBox), IntConstants.GetFlag(34556), IntConstants.GetFlag(34560)), StringResources.GetString(4769)) ? StringResources.GetString(4756) : StringResources.GetString(9563);
				// Takes the same positional arguments as Holder004 in the first branch, plus
				// pageIndex as a fourteenth.
				OptionsWriter.Invoke(dbConnection,
				                     Holder067.Invoke(FormNameReader.Invoke(passwordBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(printOffsetBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(fifthValueTextBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(databaseTextBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(passwordTextBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(printFooterBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(printDpiBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(printHeightBox)),
				                     Holder067.Invoke(FormNameReader.Invoke(firstValueTextBox)),
				                     fileName, backupPath, exportPath,
				                     FormNameReader.Invoke(nfaNumberBox),
				                     pageIndex);
				SingletonHolder1125.Call(SingletonHolder082.Invoke(dbConnection));
				StaticHolder070.Invoke(SelfHolder110.Call(), StringResources.GetString(205363));

				bool einGroupMatch = InstanceHolder10.Call(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34564)), StringResources.GetString(11050))), StringResources.GetString(4756));
				SingletonHolder123.Invoke(einGroup, (einGroupMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34568));
				bool einHintMatch = InstanceHolder10.Call(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34572)), StringResources.GetString(11701)))), StringResources.GetString(205500));
				SingletonHolder123.Invoke(einHintLabel, (einHintMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34576));
				bool einSwitchMatch = InstanceHolder10.Call(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34580)), StringResources.GetString(11701)))), StringResources.GetString(205500));
				SingletonHolder123.Invoke(einSwitch, (einSwitchMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34584));
				SingletonHolder123.Invoke(sequenceHintLabel, (FeatureCheck.Call() ? 1u : 0u) > (uint)IntConstants.GetFlag(34588));
				SingletonHolder123.Invoke(switchButtonStateWait, (FeatureCheck.Call() ? 1u : 0u) > (uint)IntConstants.GetFlag(34592));

				if (InstanceHolder10.Call(exportPath, StringResources.GetString(4756)))
				{
					SettingWriter.Invoke(dbConnection, StringResources.GetString(123654), StringResources.GetString(4756));
					if (SingletonHolder0036.Call(InstanceHolder574.Invoke(dbConnection, StringResources.GetString(205505))))
					{
						// Here the dialog result is compared inline, and a match does not make the
						// SingletonHolder0733 call that the first branch makes.
						if (InstanceHolder10.Call(DialogRunner.Call(CreateAlertTaskDialog()).ToString(), StringResources.GetString(204026)))
						{
							InstanceHolder0016.Invoke(superTabItemManufacturing, IntConstants.GetFlag(34596) != 0);
							SaveOptions();
							int tabIndex = IntConstants.GetFlag(34600);
							while (tabIndex < SharedInstanceHolder86.Invoke(InstanceHolder934.Invoke(mainTabControl)))
							{
								if (InstanceHolder10.Call(Holder067.Invoke(SingletonHolder1063.Invoke(InstanceHolder0925.Invoke(InstanceHolder934.Invoke(mainTabControl), tabIndex))), StringResources.GetString(205540)))
								{
									SingletonHolder0346.Invoke(mainTabControl, tabIndex);
								}
								tabIndex += IntConstants.GetFlag(34604);
							}
						}
					}
					// Runs whenever exportPath matches, whatever the dialog answer was, so when
					// HasRole returns false this sets the tab item again after any change made on
					// a matching answer.
					if (!InstanceHolder10710.HasRole())
					{
						InstanceHolder0016.Invoke(superTabItemManufacturing, IntConstants.GetFlag(34608) != 0);
					}
				}
				else
				{
					// The export key goes to SingletonHolder042 before the tab item state is set.
					SingletonHolder042.Invoke(dbConnection, StringResources.GetString(123654));
					InstanceHolder0016.Invoke(superTabItemManufacturing, IntConstants.GetFlag(34612) != 0);
				}

				string storedValue = StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34616)), StringResources.GetString(11928)));
				char[] separators = new char[IntConstants.GetFlag(34620)];
				separators[IntConstants.GetFlag(34624)] = (char)IntConstants.GetFlag(34628);
				string[] parts = InstanceHolder634.Invoke(storedValue, separators);
				if (parts.Length != 0)
				{
					bool firstPartMatch = InstanceHolder10.Call(parts[IntConstants.GetFlag(34632)], StringResources.GetString(4779));
					SingletonHolder0412.Call((firstPartMatch ? 1u : 0u) > (uint)IntConstants.GetFlag(34636));
				}

				if (SingletonHolder125.Call())
				{
					SettingWriter.Invoke(dbConnection, StringResources.GetString(205567), StringResources.GetString(4756));
				}
				else
				{
					SingletonHolder042.Invoke(dbConnection, StringResources.GetString(205567));
				}

				string currentValue = InstanceHolder804.Invoke(dbConnection, StringResources.GetString(205580), InstanceHolder1327.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34640)), StringResources.GetString(11928))), StringResources.GetString(5684), string.Empty), IntConstants.GetFlag(34644) != 0);
				if (StringEquality.Call(currentValue, InstanceHolder1327.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34648)), StringResources.GetString(11928))), StringResources.GetString(5684), string.Empty)))
				{
					SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(205580), InstanceHolder1327.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(34652)), StringResources.GetString(11928))), StringResources.GetString(5684), string.Empty));
				}

				alertOffset += IntConstants.GetFlag(34656);
				// Uses a different message resource from the first branch's alert, and this branch
				// leaves isLoaded unchanged.
				SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(205674), alertOffset, IntConstants.GetFlag(34660), IntConstants.GetFlag(34664), (eDesktopAlertColor)IntConstants.GetFlag(34668), (eAlertPosition)IntConstants.GetFlag(34672)));
			}

			// Runs on every click, including when ValidateInputs fails in either branch.
			LayoutLabelAndSwitch();
		}
	}
}
