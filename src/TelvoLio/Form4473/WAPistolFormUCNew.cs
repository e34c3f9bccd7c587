/*
 * A Windows Forms user control that lays out text boxes, check boxes, combo boxes, pictures and
 * grouped panels from the DotNetBar library, and holds one PdfLoader that both public methods
 * drive. SaveRecord copies _4473ID into the loader's PageTotal, builds the report, then passes a
 * fixed set of panels, the title label and the two buttons through the same pair of helper calls.
 * It finishes with helper calls on the whole control and on the two combo boxes. GetData only
 * builds the report and does not set PageTotal first.
 */
using App.Singletons;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio;
using TelvoLio.Controls;

namespace TelvoLio.Form4473
{
	public partial class WAPistolFormUCNew : UserControl
	{
		/// <summary>
		/// Public and never assigned in this class, so it stays zero unless a caller sets it before
		/// SaveRecord copies it into FormData.PageTotal.
		/// </summary>
		public int _4473ID;

		private long failureCount;

		private IContainer components;

		private PictureBox logoPicture;

		private BubbleBar bubbleBar;

		private BubbleBarTab bubbleBarTab;

		private BubbleButton saveButton;

		private BubbleButton printButton;

		private TextBoxX nameTextBox;

		private TextBoxX addressTextBox;

		private TextBoxX cityTextBox;

		private TextBoxX stateTextBox;

		private TextBoxX zipTextBox;

		private CheckBoxX citizenCheckBox;

		private CheckBoxX ageCheckBox;

		private CheckBoxX felonyCheckBox;

		private CheckBoxX fugitiveCheckBox;

		private CheckBoxX drugUserCheckBox;

		private CheckBoxX mentalCheckBox;

		private CheckBoxX dishonorableCheckBox;

		private CheckBoxX renouncedCheckBox;

		private CheckBoxX ConsentCheck;

		private CheckBoxX convictedCheckBox;

		private GroupPanel section1Panel;

		private GroupPanel section2Panel;

		private GroupPanel section3Panel;

		private GroupPanel section4Panel;

		private GroupPanel section5Panel;

		private TextBoxX placeOfBirthTextBox;

		private TextBoxX FirstValueBox;

		private TextBoxX SecondValueBox;

		private TextBoxX ThirdValueBox;

		private TextBoxX FourthValueBox;

		private DateTimeInput DateInputOne;

		private TextBoxX sexTextBox;

		private TextBoxX hairTextBox;

		private TextBoxX eyesTextBox;

		private TextBoxX aliasTextBox;

		private TextBoxX ssnTextBox;

		private TextBoxX phoneTextBox;

		private TextBoxX licenseNumberTextBox;

		private TextBoxX FifthValueBox;

		private TextBoxX SixthValueBox;

		private TextBoxX SeventhValueBox;

		private TextBoxX EighthValueBox;

		private TextBoxX occupationTextBox;

		private TextBoxX OptionalTextBox;

		private TextBoxX NinthValueBox;

		private TextBoxX employerStateTextBox;

		private ComboBoxEx FirstComboBox;

		private LabelX TitleLabel;

		private ButtonX okButton;

		private ButtonX cancelButton;

		private TextBoxX middleNameTextBox;

		private TextBoxX firstNameTextBox;

		private TextBoxX lastNameTextBox;

		private ComboBoxEx SecondComboBox;

		private ComboBoxEx categoryComboBox;

		private ComboItem suffixItemJr;

		private ComboItem suffixItemSr;

		private ComboItem suffixItemIii;

		private GroupPanel section6Panel;

		private CheckBoxX FirstFlagCheck;

		private GroupPanel section7Panel;

		private CheckBoxX SecondFlagCheck;

		private CheckBoxX aliasCheckBox;

		private TextBoxX TenthValueBox;

		private TextBoxX SavedValueOne;

		private TextBoxX SavedValueTwo;

		private ComboItem countryItemUs;

		private PictureBox signaturePicture;

		private TextBoxX SavedValueThree;

		private CheckBoxX transferredCheckBox;

		private CheckBoxX lawEnforcementCheckBox;

		private CheckBoxX dealerCheckBox;

		private CheckBoxX collectorCheckBox;

		private CheckBoxX antiqueCheckBox;

		private DateTimeInput DateInputTwo;

		private GroupPanel ownerPanel;

		private CheckBoxX approvedCheckBox;

		private CheckBoxX noCheckBox;

		private PictureBox thumbprintPicture;

		private PictureBox photoPicture;

		private CheckBoxX manufacturedCheckBox;

		private CheckBoxX DisplayFlagOne;

		private CheckBoxX pistolCheckBox;

		private CheckBoxX DisplayFlagTwo;

		private CheckBoxX frameCheckBox;

		private CheckBoxX DisplayFlagThree;

		private CheckBoxX barrelCheckBox;

		private CheckBoxX DisplayFlagFour;

		private TextBoxX ExtraTextBox;

		private PanelEx topPanel;

		private PanelEx middlePanel;

		private PanelEx bottomPanel;

		private PanelEx sidePanel;

		private TelvoLio.Controls.TextBoxBase BaseTextBox;

		/// <summary>
		/// Created by the field initializer, so it exists before the constructor body runs and is
		/// shared by GetData and SaveRecord.
		/// </summary>
		private PdfLoader FormData = new PdfLoader();

		public WAPistolFormUCNew()
		{
			// Must run first, because the control fields above stay null until it creates them,
			// and SaveRecord passes them straight to helper calls.
			InitializeComponent();
		}

		/// <summary>
		/// The signature matches EventHandler, so this method can be attached to a control event.
		/// </summary>
		private void SaveRecord(object sender, EventArgs e)
		{
			// PageTotal is set before BuildReport so that the build uses _4473ID rather than
			// whatever the loader last held.
			FormData.PageTotal = _4473ID;
			FormData.BuildReport();

			// Eleven controls are listed here: ownerPanel, the seven section panels, TitleLabel,
			// okButton and cancelButton. A control left out of this array skips both helper calls
			// below.
			Control[] styledControls = new Control[]
			{
				ownerPanel,
				section1Panel,
				section2Panel,
				section3Panel,
				section4Panel,
				section5Panel,
				section6Panel,
				section7Panel,
				TitleLabel,
				okButton,
				cancelButton
			};

			foreach (Control styledControl in styledControls)
			{
				// DualHolder027 is invoked on logoPicture again on every pass, once for each
				// control in the array.
				Holder053.Invoke(DualHolder027.Invoke(logoPicture), styledControl);
				// SingletonHolder0072.Execute is likewise called again for each control, not once
				// before the loop.
				DefaultHolder093.Invoke(styledControl, SingletonHolder0072.Execute());
			}

			// Runs after the loop, so it acts on the whole control after all eleven listed
			// controls have been handled.
			Sentinel124.Execute(this);
			// Each combo box gets its own integer from EmbeddedDataReader, SecondComboBox first
			// and then FirstComboBox.
			Holder095.Invoke(SecondComboBox, EmbeddedDataReader.ReadInt32(17052));
			Holder095.Invoke(FirstComboBox, EmbeddedDataReader.ReadInt32(17056));
		}

		/// <summary>
		/// Builds the report without touching PageTotal or any control, unlike SaveRecord.
		/// </summary>
		public void GetData()
		{
			FormData.BuildReport();
		}
	}
}
