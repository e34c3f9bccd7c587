/*
 * Captures a handwritten signature through the SigPlusNET control and stores it, as a signature
 * string, in one of three field groups of an F4473 record chosen by SignatureType. The
 * constructors fill the record from an id, and the Load handler reloads it through DataAccess and
 * writes the expected signer name into a hidden textbox. Load then checks the pad software and a
 * badge license, classifies the pad with GetPadType, and wires btnSign to either btnSign_Click or
 * btnSignLcd_Click. On the LCD route, btnSignLcd_Click draws prompts and hot spots on the pad, and
 * sigCapture_PenUp reacts to taps, using m_BtnHeight as a screen-state marker. m_btnOk_Click turns
 * the image into a string, stamps it, saves the record and closes.
 */
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;
using TelvoLio.Models;
using Singletons;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Topaz;

namespace TelvoLio.Signing
{
	public class CaptureSignature : OfficeForm
	{
		/// <summary>
		/// Bitmaps loaded by btnSignLcd_Click; the first three are sent to the pad LCD there, and
		/// m_BtnDownBitmap is shown from sigCapture_PenUp when a tap finds too few tablet points.
		/// </summary>
		private Bitmap m_SigBitmap;
		private Bitmap m_AutoSigBitmap;
		private Bitmap m_BtnUpBitmap;
		private Bitmap m_BtnDownBitmap;
		/// <summary>
		/// Width limit for the prompt-wrapping loops, masked out of the packed value that
		/// GetLCDSize returns.
		/// </summary>
		private int m_SigWidth;
		/// <summary>
		/// A second field of the same packed GetLCDSize value, taken by shifting and then masking.
		/// </summary>
		private int m_BtnWidth;
		/// <summary>
		/// Not used as a size: sigCapture_PenUp compares it with resource values to tell which pad
		/// screen is showing, and each screen change assigns a new value.
		/// </summary>
		private int m_BtnHeight;
		/// <summary>
		/// Raw packed LCD size from GetLCDSize, kept so both width fields can be derived from one
		/// call.
		/// </summary>
		private uint m_Pad;
		/// <summary>
		/// Prompt text for the pad, rebuilt per signature type and split on '.' so it can be
		/// wrapped to m_SigWidth.
		/// </summary>
		private string m_ExpectedText;
		/// <summary>
		/// Selects which F4473 fields m_btnOk_Click writes and which prompt the pad shows. The
		/// first constructor never assigns it, so there it keeps the enum's default value until the
		/// combo box changes it.
		/// </summary>
		private SignatureType m_signature;
		private bool m_selecttype;
		/// <summary>
		/// Assigned only from the SaveF4473 result in m_btnOk_Click; any other way of closing
		/// leaves it false.
		/// </summary>
		public bool signatureCaptured;
		/// <summary>
		/// Set from a resource flag before each early Close in the Load handler;
		/// ASDKBackgroundWorker_DoWork skips clearing the pad when it is true.
		/// </summary>
		private bool m_Canceled;
		/// <summary>
		/// Grows by a per-pad-type resource amount whenever Load shows an Alert, and that running
		/// total is passed to the Alert.
		/// </summary>
		private long m_CountdownCounter;
		/// <summary>
		/// Record being signed; the Load handler replaces it with the refreshed copy, and
		/// m_btnOk_Click saves that copy.
		/// </summary>
		public F4473 currentF4473;
		private IContainer components;
		private ButtonX btnSign;
		private PanelEx m_pnlBack;
		private TableLayoutPanel m_tblPanel;
		private ButtonX m_btnCancel;
		private ButtonX m_btnOk;
		private SigPlusNET sigCapture;
		public TextBoxBase textBoxExpected;
		public ComboBoxBase comboBoxSignatureType;
		private Command commandContinue;
		private Command commandSign;
		/// <summary>
		/// Runs ClearPadDisplay off the UI thread after a transferor signature has been saved.
		/// </summary>
		private BackgroundWorker ASDKBackgroundWorker;

		/// <summary>
		/// Fills the record from the id and, by default, shows the type combo box so the user can
		/// choose. InitializeComponent has to run before the combo box is touched. The Enabled flag
		/// set here is overwritten by another resource flag in the Load handler.
		/// </summary>
		public CaptureSignature(int current4473, bool selectType = true)
		{
			currentF4473 = new F4473();
			InitializeComponent();
			Globals.FillF4473(currentF4473, current4473);
			m_selecttype = selectType;
			comboBoxSignatureType.Enabled = ResourceReader.ReadInt32(17700) != 0;
			comboBoxSignatureType.DataSource = Enum.GetValues(typeof(SignatureType));
		}

		/// <summary>
		/// Fixes the signature type up front and, by default, keeps the combo box hidden;
		/// everything else matches the other constructor.
		/// </summary>
		public CaptureSignature(SignatureType signature, int current4473, bool selectType = false)
		{
			currentF4473 = new F4473();
			InitializeComponent();
			m_signature = signature;
			Globals.FillF4473(currentF4473, current4473);
			m_selecttype = selectType;
			comboBoxSignatureType.Enabled = ResourceReader.ReadInt32(17704) != 0;
			comboBoxSignatureType.DataSource = Enum.GetValues(typeof(SignatureType));
			m_signature = signature;
		}

		/// <summary>
		/// Reloads the record and shows the expected name, then picks the pad route. An exception
		/// anywhere in the first block is swallowed, so the form goes on with whatever record and
		/// text it already had.
		/// </summary>
		private void CaptureSignature_Load(object sender, EventArgs e)
		{
			try
			{
				using (DataAccess db = new DataAccess())
				{
					// The CloseF4473 result is passed to RefreshF4473, and the returned record
					// replaces the one filled by the constructor.
					currentF4473 = db.RefreshF4473(currentF4473.CloseF4473());
				}
				InitSignatureBlock();
				// Casts the enum to an index, which assumes each SignatureType value equals its
				// position in the Enum.GetValues list. When the index changes,
				// SelectedIndexChanged maps it back to m_signature and reruns InitSignatureBlock.
				comboBoxSignatureType.SelectedIndex = (int)m_signature;
				comboBoxSignatureType.Enabled = ResourceReader.ReadInt32(15680) != 0;
			}
			catch
			{
			}
			// Set outside the try, so it applies even when the refresh or the selection threw.
			comboBoxSignatureType.Visible = m_selecttype;
			// Both the installed-and-licensed route and the route after the no-device dialog reach
			// the same pad classification. Only the resource keys behind the flags and alert
			// settings differ between them.
			if (ASDK.IsSigPlus11Installed())
			{
				if (Badge.IsBadgeLicenseActivated(StringTable.ReadInternedString(79834)))
				{
					// Two pad types send btnSign to btnSignLcd_Click, which draws on the pad. The
					// others go to btnSign_Click and show an Alert whose settings come from
					// per-type resource values. A type matching none of the branches wires no
					// handler and only sets the title.
					string _btn = GetPadType();
					// GetPadType starts from this same string and keeps it when no model matches,
					// so any unknown pad shows the warning and closes here.
					if (_btn == StringTable.ReadInternedString(79871))
					{
						TaskDialog.Show(TaskDialogUnsupportedPad());
						m_Canceled = ResourceReader.ReadInt32(15684) != 0;
						Close();
						return;
					}
					if (_btn == StringTable.ReadInternedString(79894))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15736);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15740), ResourceReader.ReadInt32(15744), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15748), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15752)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(79913))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15756);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15760), ResourceReader.ReadInt32(15764), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15768), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15772)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(79932))
					{
						btnSign.Click += btnSignLcd_Click;
					}
					else if (_btn == StringTable.ReadInternedString(79951))
					{
						btnSign.Click += btnSignLcd_Click;
					}
					else if (_btn == StringTable.ReadInternedString(79970))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15816);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15820), ResourceReader.ReadInt32(15824), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15828), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15832)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(79989))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15836);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15840), ResourceReader.ReadInt32(15844), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15848), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15852)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(80008))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15856);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15860), ResourceReader.ReadInt32(15864), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15868), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15872)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(80027))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15776);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15780), ResourceReader.ReadInt32(15784), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15788), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15792)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(80044))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15796);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15800), ResourceReader.ReadInt32(15804), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15808), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15812)).Show();
					}
					// Appends the pad type to the title; returning here skips the no-device dialog
					// below.
					Text = StringTable.ReadInternedString(80147) + _btn;
					return;
				}
			}
			// Reached when the pad software is missing or the license check failed. The dialog
			// result is compared by its enum name as a string.
			eTaskDialogResult messageBoxResultNo = TaskDialog.Show(TaskDialogNoASDK());
			if (messageBoxResultNo.ToString() == StringTable.ReadInternedString(80194))
			{
				// The license is checked again because this route can be reached after it failed
				// above. The branches below repeat the first route with their own resource keys.
				if (Badge.IsBadgeLicenseActivated(StringTable.ReadInternedString(79834)))
				{
					string _btn = GetPadType();
					if (_btn == StringTable.ReadInternedString(79871))
					{
						TaskDialog.Show(TaskDialogUnsupportedPad());
						m_Canceled = ResourceReader.ReadInt32(15876) != 0;
						Close();
						return;
					}
					if (_btn == StringTable.ReadInternedString(79894))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15928);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15932), ResourceReader.ReadInt32(15936), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15940), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15944)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(79913))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15948);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15952), ResourceReader.ReadInt32(15956), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15960), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15964)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(79932))
					{
						btnSign.Click += btnSignLcd_Click;
					}
					else if (_btn == StringTable.ReadInternedString(79951))
					{
						btnSign.Click += btnSignLcd_Click;
					}
					else if (_btn == StringTable.ReadInternedString(79970))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(16008);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(16012), ResourceReader.ReadInt32(16016), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(16020), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(16024)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(79989))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(16028);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(16032), ResourceReader.ReadInt32(16036), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(16040), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(16044)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(80008))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(16048);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(16052), ResourceReader.ReadInt32(16056), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(16060), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(16064)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(80027))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15968);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15972), ResourceReader.ReadInt32(15976), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(15980), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(15984)).Show();
					}
					else if (_btn == StringTable.ReadInternedString(80044))
					{
						btnSign.Click += btnSign_Click;
						m_CountdownCounter += ResourceReader.ReadInt32(15988);
						new Alert($"Use your ASDK ({_btn}) for Signature.", m_CountdownCounter, ResourceReader.ReadInt32(15992), ResourceReader.ReadInt32(15996), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceReader.ReadInt32(16000), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceReader.ReadInt32(16004)).Show();
					}
					Text = StringTable.ReadInternedString(80147) + _btn;
					return;
				}
				// The answer passed but the license is still inactive, so the form closes with
				// m_Canceled set from a resource flag.
				m_Canceled = ResourceReader.ReadInt32(16068) != 0;
				Close();
				return;
			}
			// Any other dialog answer also closes the form, with its own resource flag.
			m_Canceled = ResourceReader.ReadInt32(16072) != 0;
			Close();
		}

		/// <summary>
		/// Builds the warning shown when no signature device is active. Passing "Continue" makes
		/// GetTaskDialogButtons return commandContinue, whose Executed handler opens a web page.
		/// </summary>
		private TaskDialogInfo TaskDialogNoASDK()
		{
			eTaskDialogButton noBtn = (eTaskDialogButton)ResourceReader.ReadInt32(16076);

			string taskDialogHeader =
			"You do not have Electronic Signature Devices activated in the settings.";
			return new TaskDialogInfo(
			 "No Electronic Signature Devices",
			 eTaskDialogIcon.Warning,
			 "Signature",
			 taskDialogHeader,
			 noBtn,
			 eTaskDialogBackgroundColor.Green,
			 null,
			 GetTaskDialogButtons("Continue"),
			 null,
			 null,
			 null);
		}

		/// <summary>
		/// Builds the unsupported-pad warning. Passing the unsupported-pad string makes
		/// GetTaskDialogButtons return commandSign.
		/// </summary>
		private TaskDialogInfo TaskDialogUnsupportedPad()
		{
			eTaskDialogButton noBtn = (eTaskDialogButton)ResourceReader.ReadInt32(16080);

			string taskDialogText = StringTable.ReadInternedString(80932);
			return new TaskDialogInfo(
			 StringTable.ReadInternedString(81594),
			 eTaskDialogIcon.Warning,
			 StringTable.ReadInternedString(81647),
			 taskDialogText,
			 noBtn,
			 eTaskDialogBackgroundColor.Green,
			 null,
			 GetTaskDialogButtons(StringTable.ReadInternedString(79871)),
			 null,
			 null,
			 null);
		}

		/// <summary>
		/// Maps a label to a one-command array. Any label other than the two it recognises also
		/// gets commandContinue.
		/// </summary>
		private Command[] GetTaskDialogButtons(string noBtn)
		{
			if (noBtn == "Continue")
				return new Command[] { commandContinue };
			else if (noBtn == StringTable.ReadInternedString(79871))
				return new Command[] { commandSign };
			else
				return new Command[] { commandContinue };
		}

		/// <summary>
		/// Sets a tablet state, reads the model number and maps it to a pad-type string; a model
		/// that matches no branch returns the starting string. Checks run in order, so if two
		/// resource values were equal, the earlier branch would win.
		/// </summary>
		private string GetPadType()
		{
			string _padType = StringTable.ReadInternedString(79871);
			sigCapture.SetTabletState(ResourceReader.ReadInt32(16108));
			int _model = sigCapture.GetTabletModelNumber();
			int _firstModel = ResourceReader.ReadInt32(16120);
			if (_model == ResourceReader.ReadInt32(16116))
			{
				_padType = StringTable.ReadInternedString(79894);
			}
			else if (_model == _firstModel)
			{
				_padType = StringTable.ReadInternedString(79913);
			}
			else if (_model == _firstModel + 3 || _model == _firstModel + 4)
			{
				_padType = StringTable.ReadInternedString(79932);
			}
			else if (_model == ResourceReader.ReadInt32(16124))
			{
				_padType = StringTable.ReadInternedString(79951);
			}
			else if (_model == ResourceReader.ReadInt32(16128))
			{
				_padType = StringTable.ReadInternedString(80027);
			}
			else if (_model == ResourceReader.ReadInt32(16132))
			{
				_padType = StringTable.ReadInternedString(80044);
			}
			else if (_model == ResourceReader.ReadInt32(16136))
			{
				// Only this model also needs the model type. Types t, t+1, and t+3 (or a resource
				// value) pick three variants, and any other type keeps the unsupported string.
				int _modelType = sigCapture.GetTabletModelType();
				int _firstType = ResourceReader.ReadInt32(16140);
				if (_modelType == _firstType)
				{
					_padType = StringTable.ReadInternedString(79970);
				}
				else if (_modelType == _firstType + 1)
				{
					_padType = StringTable.ReadInternedString(79989);
				}
				else if (_modelType == _firstType + 3 || _modelType == ResourceReader.ReadInt32(16144))
				{
					_padType = StringTable.ReadInternedString(80008);
				}
			}
			return _padType;
		}

		/// <summary>
		/// Writes the expected signer name into textBoxExpected. For transferee types,
		/// string.Concat treats null parts as empty: last Doe, first Jan, with empty middle and
		/// suffix, gives "Doe.Jan..". Exceptions, such as a null record, are swallowed and the text
		/// is left unchanged.
		/// </summary>
		private void InitSignatureBlock()
		{
			try
			{
				switch (m_signature)
				{
					case SignatureType.Transferee_4473_Initial:
						textBoxExpected.Text = string.Concat(new string[] { currentF4473.transferee_last_name, ".", currentF4473.transferee_first_name, ".", currentF4473.transferee_middle_name, ".", currentF4473.transferee_suffix });
						break;
					case SignatureType.Transferor_4473:
						textBoxExpected.Text = currentF4473.transferor_name;
						break;
					case SignatureType.Transferee_4473_Recertify:
						textBoxExpected.Text = string.Concat(new string[] { currentF4473.transferee_last_name, ".", currentF4473.transferee_first_name, ".", currentF4473.transferee_middle_name, ".", currentF4473.transferee_suffix });
						break;
				}
			}
			catch
			{
			}
		}

		private void CaptureSignature_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Resets the pad: refreshes and windows the LCD, clears the hot spots, sends a blank
		/// bitmap, then sets capture mode and tablet state from resources. Every exception from the
		/// pad is swallowed, so it does not throw when pad calls fail. It is called both from the
		/// worker thread and from sigCapture_PenUp.
		/// </summary>
		private void ClearPadDisplay()
		{
			try
			{
				sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16228), ResourceReader.ReadInt32(16232), ResourceReader.ReadInt32(16236), ResourceReader.ReadInt32(16240), ResourceReader.ReadInt32(16244));
				sigCapture.LCDSetWindow(ResourceReader.ReadInt32(16248), ResourceReader.ReadInt32(16252), ResourceReader.ReadInt32(16256), ResourceReader.ReadInt32(16260));
				sigCapture.SetSigWindow((short)ResourceReader.ReadInt32(16264), (short)ResourceReader.ReadInt32(16268), (short)ResourceReader.ReadInt32(16272), (short)ResourceReader.ReadInt32(16276), (short)ResourceReader.ReadInt32(16280));
				// Removes the hot spots added by btnSignLcd_Click and sigCapture_PenUp.
				sigCapture.KeyPadClearHotSpotList();
				Bitmap _blank = new Bitmap(ResourceReader.ReadInt32(16284), ResourceReader.ReadInt32(16288));
				sigCapture.LCDSendGraphic(ResourceReader.ReadInt32(16292), (byte)ResourceReader.ReadInt32(16296), ResourceReader.ReadInt32(16300), ResourceReader.ReadInt32(16304), _blank);
				sigCapture.SetLCDCaptureMode(ResourceReader.ReadInt32(16308));
				sigCapture.SetTabletState(ResourceReader.ReadInt32(16312));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Indexes outside 0 to 2, including -1 when the selection is cleared, leave m_signature
		/// unchanged, but the name text is still refreshed.
		/// </summary>
		private void comboBoxSignatureType_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (comboBoxSignatureType.SelectedIndex)
			{
				case 0:
					m_signature = SignatureType.Transferee_4473_Initial;
					break;
				case 1:
					m_signature = SignatureType.Transferor_4473;
					break;
				case 2:
					m_signature = SignatureType.Transferee_4473_Recertify;
					break;
			}

			InitSignatureBlock();
		}

		private void commandContinue_Executed(object sender, EventArgs e)
		{
			// Opens a fixed address through the shell's default handler.
			System.Diagnostics.Process.Start("http://elsaren.com/Badge.aspx");
		}

		private void commandSign_Executed(object sender, EventArgs e)
		{
			// Opens an address read from the string table through the shell's default handler.
			System.Diagnostics.Process.Start(StringTable.ReadInternedString(81753));
		}

		/// <summary>
		/// Prepares the LCD for signing. It sends three resource bitmaps, writes the wrapped prompt
		/// and two labels, and adds two hot spots that sigCapture_PenUp queries. It then clears old
		/// ink, sets the windows, capture mode and pen width, and sets m_BtnHeight last to mark the
		/// signing screen.
		/// </summary>
		private void btnSignLcd_Click(object sender, EventArgs e)
		{
			m_SigBitmap = Properties.Resources.LcdSignScreen;
			m_AutoSigBitmap = Properties.Resources.LcdOkButton;
			m_BtnUpBitmap = Properties.Resources.LcdClearButton;
			m_BtnDownBitmap = Properties.Resources.LcdPleaseSign;
			sigCapture.SetTabletState(ResourceReader.ReadInt32(16328));
			sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16332), ResourceReader.ReadInt32(16336), ResourceReader.ReadInt32(16340), ResourceReader.ReadInt32(16344), ResourceReader.ReadInt32(16348));
			sigCapture.SetTranslateBitmapEnable(ResourceReader.ReadInt32(16352) != 0);
			sigCapture.LCDSendGraphic(ResourceReader.ReadInt32(16356), (byte)ResourceReader.ReadInt32(16360), ResourceReader.ReadInt32(16364), ResourceReader.ReadInt32(16368), m_SigBitmap);
			sigCapture.LCDSendGraphic(ResourceReader.ReadInt32(16372), (byte)ResourceReader.ReadInt32(16376), ResourceReader.ReadInt32(16380), ResourceReader.ReadInt32(16384), m_AutoSigBitmap);
			sigCapture.LCDSendGraphic(ResourceReader.ReadInt32(16388), (byte)ResourceReader.ReadInt32(16392), ResourceReader.ReadInt32(16396), ResourceReader.ReadInt32(16400), m_BtnUpBitmap);
			// The low field of the packed size limits prompt line width, and the shifted field
			// goes to m_BtnWidth.
			m_Pad = sigCapture.GetLCDSize();
			m_SigWidth = (int)m_Pad & ResourceReader.ReadInt32(16404);
			m_BtnWidth = (int)(m_Pad >> ResourceReader.ReadInt32(16408)) & ResourceReader.ReadInt32(16412);
			Font _font = new Font(StringTable.ReadInternedString(81834), ResourceReader.ReadSingle(16416), (FontStyle)ResourceReader.ReadInt32(16420));
			// The transferor prompt appends the name from textBoxExpected; the other two types use
			// fixed strings. Any other value keeps the previous m_ExpectedText.
			switch (m_signature)
			{
				case SignatureType.Transferee_4473_Initial:
					m_ExpectedText = StringTable.ReadInternedString(81845);
					break;
				case SignatureType.Transferor_4473:
					m_ExpectedText = StringTable.ReadInternedString(81989) + textBoxExpected.Text;
					break;
				case SignatureType.Transferee_4473_Recertify:
					m_ExpectedText = StringTable.ReadInternedString(82066);
					break;
			}
			// Greedy line wrap on '.' pieces: each piece is added, along with a trailing '.' while
			// that still fits. For pieces A, B, C where "A.B.C" is too wide, it writes "A.B.",
			// moves down by the height of "A.B.C", and retries C. That leaves "C." for the final
			// write.
			char[] splitchar = { '.' };
			string[] _expectedSplit = m_ExpectedText.Split(splitchar);
			string _textbox = "";
			string _fulltext = "";
			int _xPos, _x = 10;
			for (int i = 0; i < _expectedSplit.Length; i++)
			{
				_fulltext = _fulltext + _expectedSplit[i];
				if (sigCapture.LCDStringWidth(_font, _fulltext) < m_SigWidth)
				{
					_textbox = _fulltext;
					_fulltext = _fulltext + ".";
					if (sigCapture.LCDStringWidth(_font, _fulltext) < m_SigWidth)
					{
						_textbox = _fulltext;
					}
				}
				else
				{
					// A single piece wider than the line cannot be split, so it is written as-is
					// and not retried; otherwise i-- reprocesses the overflowing piece on the next
					// line.
					bool _fits = _textbox != "";
					if (!_fits) _textbox = _fulltext;
					_xPos = sigCapture.LCDStringHeight(_font, _fulltext);
					sigCapture.LCDWriteString(ResourceReader.ReadInt32(16444), ResourceReader.ReadInt32(16448), ResourceReader.ReadInt32(16452), _x, _font, _textbox);
					_fulltext = "";
					_textbox = "";
					_x += _xPos;
					if (_fits) i--;
				}
			}
			// Writes the last partial line at the position reached by the loop.
			if (_textbox != "")
			{
				sigCapture.LCDWriteString(ResourceReader.ReadInt32(16464), ResourceReader.ReadInt32(16468), ResourceReader.ReadInt32(16472), _x, _font, _textbox);
			}
			sigCapture.LCDWriteString(ResourceReader.ReadInt32(16476), ResourceReader.ReadInt32(16480), ResourceReader.ReadInt32(16484), ResourceReader.ReadInt32(16488), _font, StringTable.ReadInternedString(82282));
			sigCapture.LCDWriteString(ResourceReader.ReadInt32(16492), ResourceReader.ReadInt32(16496), ResourceReader.ReadInt32(16500), ResourceReader.ReadInt32(16504), _font, StringTable.ReadInternedString(82299));
			sigCapture.KeyPadAddHotSpot((short)ResourceReader.ReadInt32(16508), (short)ResourceReader.ReadInt32(16512), (short)ResourceReader.ReadInt32(16516), (short)ResourceReader.ReadInt32(16520), (short)ResourceReader.ReadInt32(16524), (short)ResourceReader.ReadInt32(16528));
			sigCapture.KeyPadAddHotSpot((short)ResourceReader.ReadInt32(16532), (short)ResourceReader.ReadInt32(16536), (short)ResourceReader.ReadInt32(16540), (short)ResourceReader.ReadInt32(16544), (short)ResourceReader.ReadInt32(16548), (short)ResourceReader.ReadInt32(16552));
			// Discards points captured before the prompt was drawn.
			sigCapture.ClearTablet();
			sigCapture.LCDSetWindow(ResourceReader.ReadInt32(16556), ResourceReader.ReadInt32(16560), ResourceReader.ReadInt32(16564), ResourceReader.ReadInt32(16568));
			sigCapture.SetSigWindow((short)ResourceReader.ReadInt32(16572), (short)ResourceReader.ReadInt32(16576), (short)ResourceReader.ReadInt32(16580), (short)ResourceReader.ReadInt32(16584), (short)ResourceReader.ReadInt32(16588));
			sigCapture.SetLCDCaptureMode(ResourceReader.ReadInt32(16592));
			sigCapture.SetImagePenWidth(ResourceReader.ReadInt32(16596));
			m_BtnHeight = ResourceReader.ReadInt32(16600);
		}

		/// <summary>
		/// Only sets the tablet state; strokes are gathered by the SigPlusNET control until OK
		/// reads them.
		/// </summary>
		private void btnSign_Click(object sender, EventArgs e)
		{
			sigCapture.SetTabletState(ResourceReader.ReadInt32(16604));
		}

		private void ASDKBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and reads m_Canceled without synchronisation.
			if (!m_Canceled) ClearPadDisplay();
		}

		/// <summary>
		/// Sets image size and justify mode before GetSigImage so the exported image uses them.
		/// Writes the signature string, a DateTime.Now.ToString() timestamp in the current culture,
		/// and a resource integer into the fields for the current type. A type matching no case
		/// saves the record unchanged.
		/// </summary>
		private void m_btnOk_Click(object sender, EventArgs e)
		{
			sigCapture.SetImageXSize(ResourceReader.ReadInt32(16608));
			sigCapture.SetImageYSize(ResourceReader.ReadInt32(16612));
			sigCapture.SetJustifyMode(ResourceReader.ReadInt32(16616));
			Image signatureImage = sigCapture.GetSigImage();
			var currentSignature = m_signature;
			switch (currentSignature)
			{
				case SignatureType.Transferee_4473_Initial:
					{
						currentF4473.ile4 = ASDK.BitmapToSignatureString(signatureImage);
						currentF4473.ile4ts = DateTime.Now.ToString();
						currentF4473.il4late = ResourceReader.ReadInt32(16620);
						break;
					}
				case SignatureType.Transferor_4473:
					{
						currentF4473.transferor_sig_string = ASDK.BitmapToSignatureString(signatureImage);
						currentF4473.transferorsigtimestamp = DateTime.Now.ToString();
						currentF4473.ilaterecord4 = ResourceReader.ReadInt32(16624);
						break;
					}
				case SignatureType.Transferee_4473_Recertify:
					{
						currentF4473.ilerecert = ASDK.BitmapToSignatureString(signatureImage);
						currentF4473.ilerecertts = DateTime.Now.ToString();
						currentF4473.il7late = ResourceReader.ReadInt32(16628);
						break;
					}
			}
			// The DataAccess instance is disposed right after the save; its result decides
			// signatureCaptured.
			using (DataAccess db = new DataAccess())
			{
				signatureCaptured = db.SaveF4473(currentF4473);
			}
			sigCapture.ClearTablet();
			// Transferor signing clears the pad in the background. Close follows immediately, so
			// ClearPadDisplay can still be running after the form has closed.
			if ((int)m_signature == (int)SignatureType.Transferor_4473)
			{
				ASDKBackgroundWorker.RunWorkerAsync();
			}
			else
			{
				sigCapture.Refresh();
			}
			Close();
		}

		/// <summary>
		/// Closes without saving, so signatureCaptured keeps its value.
		/// </summary>
		private void m_btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Checks four hot spots in order and acts only on the first one tapped past a resource
		/// threshold, with m_BtnHeight telling which pad screen is up. Every route, including no
		/// hit, ends by clearing the signature window.
		/// </summary>
		private void sigCapture_PenUp(object sender, EventArgs e)
		{
			if (sigCapture.KeyPadQueryHotSpot(ResourceReader.ReadInt32(16636)) > ResourceReader.ReadInt32(16640))
			{
				// In the matching state, redraws the pad, moves m_BtnHeight to a new state,
				// replaces both hot spots and resets the windows. Capture mode is set even when
				// the state does not match.
				if (m_BtnHeight == ResourceReader.ReadInt32(16644))
				{
					sigCapture.ClearSigWindow((short)ResourceReader.ReadInt32(16648));
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16652), ResourceReader.ReadInt32(16656), ResourceReader.ReadInt32(16660), ResourceReader.ReadInt32(16664), ResourceReader.ReadInt32(16668));
					sigCapture.ClearTablet();
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16672), ResourceReader.ReadInt32(16676), ResourceReader.ReadInt32(16680), ResourceReader.ReadInt32(16684), ResourceReader.ReadInt32(16688));
					m_BtnHeight = ResourceReader.ReadInt32(16692);
					sigCapture.ClearSigWindow((short)ResourceReader.ReadInt32(16696));
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16700), ResourceReader.ReadInt32(16704), ResourceReader.ReadInt32(16708), ResourceReader.ReadInt32(16712), ResourceReader.ReadInt32(16716));
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16720), ResourceReader.ReadInt32(16724), ResourceReader.ReadInt32(16728), ResourceReader.ReadInt32(16732), ResourceReader.ReadInt32(16736));
					sigCapture.ClearTablet();
					sigCapture.KeyPadClearHotSpotList();
					sigCapture.KeyPadAddHotSpot((short)ResourceReader.ReadInt32(16740), (short)ResourceReader.ReadInt32(16744), (short)ResourceReader.ReadInt32(16748), (short)ResourceReader.ReadInt32(16752), (short)ResourceReader.ReadInt32(16756), (short)ResourceReader.ReadInt32(16760));
					sigCapture.KeyPadAddHotSpot((short)ResourceReader.ReadInt32(16764), (short)ResourceReader.ReadInt32(16768), (short)ResourceReader.ReadInt32(16772), (short)ResourceReader.ReadInt32(16776), (short)ResourceReader.ReadInt32(16780), (short)ResourceReader.ReadInt32(16784));
					sigCapture.LCDSetWindow(ResourceReader.ReadInt32(16788), ResourceReader.ReadInt32(16792), ResourceReader.ReadInt32(16796), ResourceReader.ReadInt32(16800));
					sigCapture.SetSigWindow((short)ResourceReader.ReadInt32(16804), (short)ResourceReader.ReadInt32(16808), (short)ResourceReader.ReadInt32(16812), (short)ResourceReader.ReadInt32(16816), (short)ResourceReader.ReadInt32(16820));
				}
				sigCapture.SetLCDCaptureMode(ResourceReader.ReadInt32(16824));
			}
			else if (sigCapture.KeyPadQueryHotSpot(ResourceReader.ReadInt32(16828)) > ResourceReader.ReadInt32(16832))
			{
				// One state resets the whole pad through ClearPadDisplay. The other redraws the
				// wrapped prompt as btnSignLcd_Click does and returns m_BtnHeight to the signing
				// state.
				if (m_BtnHeight == ResourceReader.ReadInt32(16836))
				{
					sigCapture.ClearSigWindow((short)ResourceReader.ReadInt32(16840));
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16844), ResourceReader.ReadInt32(16848), ResourceReader.ReadInt32(16852), ResourceReader.ReadInt32(16856), ResourceReader.ReadInt32(16860));
					sigCapture.SetLCDCaptureMode(ResourceReader.ReadInt32(16864));
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16868), ResourceReader.ReadInt32(16872), ResourceReader.ReadInt32(16876), ResourceReader.ReadInt32(16880), ResourceReader.ReadInt32(16884));
					sigCapture.SetTabletState(ResourceReader.ReadInt32(16888));
					ClearPadDisplay();
				}
				else if (m_BtnHeight == ResourceReader.ReadInt32(16892))
				{
					sigCapture.ClearSigWindow((short)ResourceReader.ReadInt32(16896));
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16900), ResourceReader.ReadInt32(16904), ResourceReader.ReadInt32(16908), ResourceReader.ReadInt32(16912), ResourceReader.ReadInt32(16916));
					sigCapture.ClearTablet();
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(16920), ResourceReader.ReadInt32(16924), ResourceReader.ReadInt32(16928), ResourceReader.ReadInt32(16932), ResourceReader.ReadInt32(16936));
					Font _font = new Font(StringTable.ReadInternedString(81834), ResourceReader.ReadSingle(16940), (FontStyle)ResourceReader.ReadInt32(16944));
					switch (m_signature)
					{
						case SignatureType.Transferee_4473_Initial:
							m_ExpectedText = StringTable.ReadInternedString(81845);
							break;
						case SignatureType.Transferor_4473:
							m_ExpectedText = StringTable.ReadInternedString(81989) + textBoxExpected.Text;
							break;
						case SignatureType.Transferee_4473_Recertify:
							m_ExpectedText = StringTable.ReadInternedString(82066);
							break;
					}
					char[] splitchar = { '.' };
					string[] _expectedSplit = m_ExpectedText.Split(splitchar);
					string _textbox = "";
					string _fulltext = "";
					// The wrap loop repeats the one in btnSignLcd_Click, except that its starting
					// position comes from a resource value rather than 10.
					int _xPos, _x = ResourceReader.ReadInt32(16960);
					for (int i = 0; i < _expectedSplit.Length; i++)
					{
						_fulltext = _fulltext + _expectedSplit[i];
						if (sigCapture.LCDStringWidth(_font, _fulltext) < m_SigWidth)
						{
							_textbox = _fulltext;
							_fulltext = _fulltext + ".";
							if (sigCapture.LCDStringWidth(_font, _fulltext) < m_SigWidth)
							{
								_textbox = _fulltext;
							}
						}
						else
						{
							bool _fits = _textbox != "";
							if (!_fits) _textbox = _fulltext;
							_xPos = sigCapture.LCDStringHeight(_font, _fulltext);
							sigCapture.LCDWriteString(ResourceReader.ReadInt32(16968), ResourceReader.ReadInt32(16972), ResourceReader.ReadInt32(16976), _x, _font, _textbox);
							_fulltext = "";
							_textbox = "";
							_x += _xPos;
							if (_fits) i--;
						}
					}
					if (_textbox != "")
					{
						sigCapture.LCDWriteString(ResourceReader.ReadInt32(16988), ResourceReader.ReadInt32(16992), ResourceReader.ReadInt32(16996), _x, _font, _textbox);
					}
					sigCapture.LCDWriteString(ResourceReader.ReadInt32(17000), ResourceReader.ReadInt32(17004), ResourceReader.ReadInt32(17008), ResourceReader.ReadInt32(17012), _font, StringTable.ReadInternedString(82282));
					sigCapture.LCDWriteString(ResourceReader.ReadInt32(17016), ResourceReader.ReadInt32(17020), ResourceReader.ReadInt32(17024), ResourceReader.ReadInt32(17028), _font, StringTable.ReadInternedString(82299));
					m_BtnHeight = ResourceReader.ReadInt32(17032);
				}
				sigCapture.SetLCDCaptureMode(ResourceReader.ReadInt32(17036));
			}
			else if (sigCapture.KeyPadQueryHotSpot(ResourceReader.ReadInt32(17040)) > ResourceReader.ReadInt32(17044))
			{
				// Erases the captured ink and LCD area without changing the screen state.
				sigCapture.ClearSigWindow((short)ResourceReader.ReadInt32(17048));
				sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(17052), ResourceReader.ReadInt32(17056), ResourceReader.ReadInt32(17060), ResourceReader.ReadInt32(17064), ResourceReader.ReadInt32(17068));
				sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(17072), ResourceReader.ReadInt32(17076), ResourceReader.ReadInt32(17080), ResourceReader.ReadInt32(17084), ResourceReader.ReadInt32(17088));
				sigCapture.ClearTablet();
			}
			else if (sigCapture.KeyPadQueryHotSpot(ResourceReader.ReadInt32(17092)) > ResourceReader.ReadInt32(17096))
			{
				sigCapture.ClearSigWindow((short)ResourceReader.ReadInt32(17100));
				sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(17104), ResourceReader.ReadInt32(17108), ResourceReader.ReadInt32(17112), ResourceReader.ReadInt32(17116), ResourceReader.ReadInt32(17120));
				// The stored point count decides the message. Above the threshold, a fixed text is
				// written; otherwise m_BtnDownBitmap is shown, the UI thread sleeps for a
				// resource-given time, and the tablet is cleared.
				if (sigCapture.NumberOfTabletPoints() > ResourceReader.ReadInt32(17124))
				{
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(17128), ResourceReader.ReadInt32(17132), ResourceReader.ReadInt32(17136), ResourceReader.ReadInt32(17140), ResourceReader.ReadInt32(17144));
					Font _font = new Font(StringTable.ReadInternedString(81834), ResourceReader.ReadSingle(17148), (FontStyle)ResourceReader.ReadInt32(17152));
					sigCapture.LCDWriteString(ResourceReader.ReadInt32(17156), ResourceReader.ReadInt32(17160), ResourceReader.ReadInt32(17164), ResourceReader.ReadInt32(17168), _font, StringTable.ReadInternedString(82308));
				}
				else
				{
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(17172), ResourceReader.ReadInt32(17176), ResourceReader.ReadInt32(17180), ResourceReader.ReadInt32(17184), ResourceReader.ReadInt32(17188));
					sigCapture.LCDSendGraphic(ResourceReader.ReadInt32(17192), (byte)ResourceReader.ReadInt32(17196), ResourceReader.ReadInt32(17200), ResourceReader.ReadInt32(17204), m_BtnDownBitmap);
					System.Threading.Thread.Sleep(ResourceReader.ReadInt32(17208));
					sigCapture.ClearTablet();
					sigCapture.LCDRefresh((byte)ResourceReader.ReadInt32(17212), ResourceReader.ReadInt32(17216), ResourceReader.ReadInt32(17220), ResourceReader.ReadInt32(17224), ResourceReader.ReadInt32(17228));
					sigCapture.SetLCDCaptureMode(ResourceReader.ReadInt32(17232));
				}
			}
			sigCapture.ClearSigWindow((short)ResourceReader.ReadInt32(17236));
		}

		/// <summary>
		/// Disposes the designer components container when called from Dispose(), then lets the
		/// base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls, with many layout values read through ResourceReader.
		/// It wires PenUp, the OK and Cancel clicks, the combo change, both command handlers,
		/// DoWork, FormClosing and Load. btnSign gets no Click handler here; the Load handler adds
		/// one by pad type. textBoxExpected and the combo box start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var Resources = new ComponentResourceManager(typeof(CaptureSignature));
			btnSign = new ButtonX();
			sigCapture = new SigPlusNET();
			m_pnlBack = new PanelEx();
			m_tblPanel = new TableLayoutPanel();
			m_btnCancel = new ButtonX();
			m_btnOk = new ButtonX();
			textBoxExpected = new TextBoxBase();
			comboBoxSignatureType = new ComboBoxBase();
			commandContinue = new Command(components);
			commandSign = new Command(components);
			ASDKBackgroundWorker = new BackgroundWorker();
			m_pnlBack.SuspendLayout();
			m_tblPanel.SuspendLayout();
			SuspendLayout();
			// 
			// btnSign
			// 
			btnSign.AccessibleRole = AccessibleRole.PushButton;
			btnSign.ColorTable = eButtonColor.OrangeWithBackground;
			btnSign.Dock = DockStyle.Bottom;
			btnSign.Location = new System.Drawing.Point(3, 278);
			btnSign.Name = "btnCancel";
			btnSign.Size = new Size(623, 36);
			btnSign.Style = eDotNetBarStyle.VS2010;
			btnSign.TabIndex = 9;
			btnSign.Text = "&Cancel";
			// 
			// sigCapture
			// 
			sigCapture.BackColor = Color.White;
			m_tblPanel.SetColumnSpan(sigCapture, ResourceReader.ReadInt32(17276));
			sigCapture.Dock = DockStyle.Fill;
			sigCapture.ForeColor = SystemColors.InfoText;
			sigCapture.Location = new System.Drawing.Point(3, 3);
			sigCapture.Name = "sigCapture";
			sigCapture.Size = new Size(623, 269);
			sigCapture.TabIndex = 13;
			sigCapture.Text = "sigCapture";
			sigCapture.PenUp += sigCapture_PenUp;
			// 
			// m_pnlBack
			// 
			m_pnlBack.CanvasColor = SystemColors.Control;
			m_pnlBack.ColorSchemeStyle = (eDotNetBarStyle)ResourceReader.ReadInt32(17304);
			m_pnlBack.Controls.Add(m_tblPanel);
			m_pnlBack.DisabledBackColor = Color.Empty;
			m_pnlBack.Dock = DockStyle.Fill;
			m_pnlBack.Location = new System.Drawing.Point(0, 0);
			m_pnlBack.Name = "m_pnlBack";
			m_pnlBack.Size = new Size(629, 317);
			m_pnlBack.Style.Alignment = (StringAlignment)ResourceReader.ReadInt32(17328);
			m_pnlBack.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(17332);
			m_pnlBack.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(17336);
			m_pnlBack.Style.Border = (eBorderType)ResourceReader.ReadInt32(17340);
			m_pnlBack.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(17344);
			m_pnlBack.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(17348);
			m_pnlBack.Style.GradientAngle = ResourceReader.ReadInt32(17352);
			m_pnlBack.TabIndex = ResourceReader.ReadInt32(17356);
			// 
			// m_tblPanel
			// 
			m_tblPanel.ColumnCount = ResourceReader.ReadInt32(17360);
			m_tblPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ResourceReader.ReadInt32(17364), ResourceReader.ReadSingle(17368)));
			m_tblPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ResourceReader.ReadInt32(17372), ResourceReader.ReadSingle(17376)));
			m_tblPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ResourceReader.ReadInt32(17380), ResourceReader.ReadSingle(17384)));
			m_tblPanel.Controls.Add(m_btnCancel, ResourceReader.ReadInt32(17388), ResourceReader.ReadInt32(17392));
			m_tblPanel.Controls.Add(m_btnOk, ResourceReader.ReadInt32(17396), ResourceReader.ReadInt32(17400));
			m_tblPanel.Controls.Add(btnSign, ResourceReader.ReadInt32(17404), ResourceReader.ReadInt32(17408));
			m_tblPanel.Controls.Add(sigCapture, ResourceReader.ReadInt32(17412), ResourceReader.ReadInt32(17416));
			m_tblPanel.Controls.Add(textBoxExpected, ResourceReader.ReadInt32(17420), ResourceReader.ReadInt32(17424));
			m_tblPanel.Controls.Add(comboBoxSignatureType, ResourceReader.ReadInt32(17428), ResourceReader.ReadInt32(17432));
			m_tblPanel.Dock = DockStyle.Fill;
			m_tblPanel.Location = new System.Drawing.Point(3, 3);
			m_tblPanel.Name = "m_tblPanel";
			m_tblPanel.RowCount = ResourceReader.ReadInt32(17448);
			m_tblPanel.RowStyles.Add(new RowStyle((SizeType)ResourceReader.ReadInt32(17452), ResourceReader.ReadSingle(17456)));
			m_tblPanel.RowStyles.Add(new RowStyle((SizeType)ResourceReader.ReadInt32(17460), ResourceReader.ReadSingle(17464)));
			m_tblPanel.RowStyles.Add(new RowStyle((SizeType)ResourceReader.ReadInt32(17468), ResourceReader.ReadSingle(17472)));
			m_tblPanel.Size = new Size(623, 311);
			m_tblPanel.TabIndex = 0;
			// 
			// m_btnCancel
			// 
			m_btnCancel.AccessibleRole = AccessibleRole.PushButton;
			m_btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
			m_btnCancel.Dock = DockStyle.Bottom;
			m_btnCancel.Location = new System.Drawing.Point(317, 289);
			m_btnCancel.Name = "m_btnDown";
			m_btnCancel.Size = new Size(152, 25);
			m_btnCancel.Style = eDotNetBarStyle.VS2010;
			m_btnCancel.TabIndex = 12;
			m_btnCancel.Text = "Erase Button";
			m_btnCancel.Click += m_btnCancel_Click;
			// 
			// m_btnOk
			// 
			m_btnOk.AccessibleRole = AccessibleRole.PushButton;
			m_btnOk.ColorTable = eButtonColor.OrangeWithBackground;
			m_btnOk.Dock = DockStyle.Bottom;
			m_btnOk.Location = new System.Drawing.Point(159, 289);
			m_btnOk.Name = "m_btnUp";
			m_btnOk.Size = new Size(152, 25);
			m_btnOk.Style = eDotNetBarStyle.VS2010;
			m_btnOk.TabIndex = 11;
			m_btnOk.Text = "Erase Button";
			m_btnOk.Click += m_btnOk_Click;
			// 
			// textBoxExpected
			// 
			textBoxExpected.BackColor = Color.White;
			// 
			// 
			// 
			textBoxExpected.Border.Class = "TextBoxBorder";
			textBoxExpected.Border.CornerType = eCornerType.Square;
			m_tblPanel.SetColumnSpan(textBoxExpected, ResourceReader.ReadInt32(17564));
			textBoxExpected.Dock = DockStyle.Fill;
			textBoxExpected.Enabled = ResourceReader.ReadInt32(17572) != 0;
			textBoxExpected.Location = new System.Drawing.Point(3, 291);
			textBoxExpected.Name = "textBoxExpected";
			textBoxExpected.PreventEnterBeep = ResourceReader.ReadInt32(17584) != 0;
			textBoxExpected.ReadOnly = true;
			textBoxExpected.Size = new Size(215, 14);
			textBoxExpected.TabIndex = 15;
			textBoxExpected.Visible = false;
			// 
			// comboBoxSignatureType
			// 
			comboBoxSignatureType.DisplayMember = "Text";
			comboBoxSignatureType.Dock = DockStyle.Fill;
			comboBoxSignatureType.DrawMode = DrawMode.OwnerDrawFixed;
			comboBoxSignatureType.FormatString = "";
			comboBoxSignatureType.FormattingEnabled = ResourceReader.ReadInt32(17616) != 0;
			comboBoxSignatureType.ItemHeight = 16;
			comboBoxSignatureType.Location = new System.Drawing.Point(3, 269);
			comboBoxSignatureType.Mandatory = ResourceReader.ReadInt32(17632) != 0;
			comboBoxSignatureType.Name = "comboBoxSignatureType";
			comboBoxSignatureType.RequiredMessage = "";
			comboBoxSignatureType.Size = new Size(215, 22);
			comboBoxSignatureType.Style = eDotNetBarStyle.VS2010;
			comboBoxSignatureType.TabIndex = 44;
			comboBoxSignatureType.Visible = false;
			comboBoxSignatureType.SelectedIndexChanged += comboBoxSignatureType_SelectedIndexChanged;
			// 
			// commandContinue
			// 
			commandContinue.Image = (Image)Resources.GetObject(StringTable.ReadInternedString(82646));
			commandContinue.Name = "cc1112e37a2c3a8bae480fb233e07e1f6";
			commandContinue.Text = "Continue";
			commandContinue.Executed += commandContinue_Executed;
			// 
			// commandSign
			// 
			commandSign.Image = (Image)Resources.GetObject("cb66a6c003760a2eca8ea99f56511ec16.Image");
			commandSign.Name = "cb66a6c003760a2eca8ea99f56511ec16";
			commandSign.Text = "Sign 4473 using Electronic Signature Device";
			commandSign.Executed += commandSign_Executed;
			// 
			// ASDKBackgroundWorker
			// 
			ASDKBackgroundWorker.WorkerReportsProgress = true;
			ASDKBackgroundWorker.DoWork += ASDKBackgroundWorker_DoWork;
			// 
			// CaptureSignature
			// 
			ClientSize = new Size(629, 317);
			Controls.Add(m_pnlBack);
			DoubleBuffered = ResourceReader.ReadInt32(17668) != 0;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)Resources.GetObject("$this.Icon");
			MaximizeBox = ResourceReader.ReadInt32(17676) != 0;
			MinimizeBox = false;
			Name = "CaptureSignature";
			StartPosition = (FormStartPosition)ResourceReader.ReadInt32(17684);
			Text = "Signature Capture";
			FormClosing += CaptureSignature_FormClosing;
			Load += CaptureSignature_Load;
			m_pnlBack.ResumeLayout(false);
			m_tblPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
