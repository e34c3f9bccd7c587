using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.License
{
    public partial class RenewSubscription : OfficeForm
    {
        // The controls and components InitializeComponent builds.
        private System.ComponentModel.Container components;
        private ButtonX cancelButton;
        private GroupBox customerGroup;
        private TextBoxX companyBox;
        private LabelX companyLabel;
        private NumericUpDown amountUpDown;
        private LabelX planLabel;
        private NumericUpDown quantityUpDown;
        private TextBoxX expiryBox;
        private LabelX expiryLabel;
        private TextBoxX addressBox;
        private TextBoxX firstNameBox;
        private LabelX customerNameLabel;
        private LabelX licenseKeyLabel;
        private LabelX addressLabel;
        private LabelX zipLabel;
        private GroupBox paymentGroup;
        private Panel optionsPanel;
        private CheckBoxX autoRenewCheck;
        private CheckBoxX acceptTermsCheck;
        private LabelX termsLabel;
        private LabelX cityLabel;
        private LabelX stateLabel;
        private ComboBoxEx cityCombo;
        private BindingSource cityBindingSource;
        private TextBoxX amountBox;
        private LabelX notesLabel;
        private ComboBoxEx cardTypeBox;
        private ComboBoxEx expiryMonthCombo;
        private BindingSource monthBindingSource;
        private ComboBoxEx countryCombo;
        private BindingSource stateBindingSource;
        private TextBoxX emailBox;
        private LabelX cardVerifyLabel;
        private PictureBox cardTypeIcon;
        private LabelX cardNumberLabel;
        private TextBoxX emailBox2;
        private TextBoxX cityNameBox;
        private LabelX emailLabel;
        private LabelX emailLabel2;
        private LabelX countryLabel;
        private ReflectionImage reflectionImage1;
        private ReflectionImage reflectionImage2;
        private ReflectionImage reflectionImage3;
        private ButtonX closeButton;
        private ButtonX renewButton;
        private zipsCityDataSet cityData;
        private TextBoxX cardCodeBox;
        private monthsDataSet monthsData;
        private zipsStateDataSet stateData;
        private CreditCardTextBox cardNumberBox;
        private TelvoLio.License.zipsStateDataSetTableAdapters.zipsTableAdapter zipsAdapter;
        private TelvoLio.License.monthsDataSetTableAdapters.monthsTableAdapter monthsAdapter;
        private TelvoLio.License.zipsCityDataSetTableAdapters.zipsCityTableAdapter zipsCityAdapter;
    }
}
