/*
 * A WinForms user control that lays a set of group panels, a header label and two buttons over a
 * picture box so they appear drawn on its image, and drives a report object keyed by a record
 * number. The caller sets the public record number before the control loads. The load handler
 * copies that number into the report object, builds the report, reparents the overlay controls,
 * repaints, and then sets two combo box selections from embedded data. Later calls to GetData
 * rebuild the report using the number captured at load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Form4473
{
    public partial class WAPistolFormUC
        : UserControl
    {
        #region Variables
        /// <summary>
        /// Read only in OnFormLoad, where it is copied into changeNotifier.PageTotal. It must be
        /// assigned before the control's Load event fires, and changing it afterwards has no effect
        /// on GetData, which reuses the copied value.
        /// </summary>
        public int _4473ID;
        private long alertCounter;
        private IContainer components;
        private PictureBox logoPictureBox;
        private BubbleBar bubbleBar;
        private BubbleBarTab bubbleBarTab;
        private BubbleButton bubbleButtonFirst;
        private BubbleButton bubbleButtonSecond;
        private TextBoxX detailTextBox01;
        private TextBoxX detailTextBox02;
        private TextBoxX detailTextBox03;
        private TextBoxX detailTextBox04;
        private TextBoxX detailTextBox05;
        private CheckBoxX detailCheckBox01;
        private CheckBoxX detailCheckBox02;
        private CheckBoxX detailCheckBox03;
        private CheckBoxX detailCheckBox04;
        private CheckBoxX detailCheckBox05;
        private CheckBoxX detailCheckBox06;
        private CheckBoxX detailCheckBox07;
        private CheckBoxX detailCheckBox08;
        private CheckBoxX checkBoxFlagA;
        private CheckBoxX chkRequiresSerial;
        private GroupPanel groupPanel01;
        private GroupPanel groupPanel02;
        private GroupPanel groupPanel03;
        private GroupPanel groupPanel04;
        private GroupPanel groupPanel05;
        private TextBoxX detailTextBox06;
        private TextBoxX detailTextBox07;
        private TextBoxX detailTextBox08;
        private TextBoxX detailTextBox09;
        private TextBoxX detailTextBox10;
        private TextBoxX detailTextBox11;
        private DateTimeInput dateInput01;
        private TextBoxX detailTextBox12;
        private TextBoxX detailTextBox13;
        private TextBoxX detailTextBox14;
        private TextBoxX detailTextBox15;
        private TextBoxX detailTextBox16;
        private TextBoxX detailTextBox17;
        private TextBoxX detailTextBox18;
        private TextBoxX detailTextBox19;
        private TextBoxX detailTextBox20;
        private TextBoxX detailTextBox21;
        private TextBoxX detailTextBox22;
        private TextBoxX detailTextBox23;
        private TextBoxX detailTextBox24;
        private TextBoxX detailTextBox25;
        private TextBoxX detailTextBox26;
        private TextBoxX detailTextBox27;
        private ComboBoxEx cboTransferType;
        private LabelX headerLabel;
        private ButtonX buttonFirst;
        private ButtonX buttonSecond;
        private PictureBox logoPictureBox2;
        private TextBoxX detailTextBox28;
        private TextBoxX detailTextBox29;
        private TextBoxX detailTextBox30;
        private CheckBoxX detailCheckBox11;
        private CheckBoxX detailCheckBox12;
        private CheckBoxX detailCheckBox13;
        private CheckBoxX detailCheckBox14;
        private ComboBoxEx cboAcquisitionType;
        private ComboBoxEx comboBoxThird;
        private ComboItem comboItemFirst;
        private ComboItem comboItemSecond;
        private ComboItem comboItemThird;
        private GroupPanel groupPanel06;
        private CheckBoxX checkBoxFlagB;
        private GroupPanel groupPanel07;
        private CheckBoxX checkBoxFlagC;
        private CheckBoxX chkTransferFirearm;
        private TextBoxX detailTextBox31;
        private TextBoxX detailTextBox32;
        private TextBoxX detailTextBox33;
        private TextBoxX detailTextBox34;
        private TextBoxX detailTextBox35;
        private TextBoxX detailTextBox36;
        private TextBoxX detailTextBox37;
        private TextBoxX detailTextBox38;
        private TextBoxX detailTextBox39;
        private TextBoxX detailTextBox40;
        private TextBoxX detailTextBox41;
        private TextBoxX detailTextBox42;
        private TextBoxX detailTextBox43;
        private TextBoxX detailTextBox44;
        private TextBoxX detailTextBox45;
        private TextBoxX detailTextBox46;
        private TextBoxX detailTextBox47;
        private TextBoxX detailTextBox48;
        private TextBoxX detailTextBox49;
        private TextBoxX detailTextBox50;
        private TextBoxX detailTextBox51;
        private TextBoxX detailTextBox52;
        private TextBoxX detailTextBox53;
        private TextBoxX detailTextBox54;
        private TextBoxX detailTextBox55;
        private TextBoxX detailTextBox56;
        private TextBoxX detailTextBox57;
        private TextBoxX detailTextBox58;
        private TextBoxX detailTextBox59;
        private TextBoxX detailTextBox60;
        private TextBoxX detailTextBox61;
        private DateTimeInput dateInput02;
        /// <summary>
        /// Field initializers like this one run when the control is constructed, before
        /// InitializeComponent, so this connection object exists whether or not the control is ever
        /// shown.
        /// </summary>
        private DBConnect dbConnection = new DBConnect(EmbeddedStringReader.ReadString(6377));
        /// <summary>
        /// Shared by OnFormLoad and GetData. Both call BuildReport on this same instance, so the
        /// PageTotal set at load persists across later rebuilds.
        /// </summary>
        private PdfLoader changeNotifier = new PdfLoader();

        public WAPistolFormUC()
        {
            // Creates the control fields. It must run before OnFormLoad, which uses the panels,
            // label, buttons and combo boxes without null checks.
            InitializeComponent();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // PageTotal is assigned before BuildReport so the build sees the current record
            // number. If the caller never set _4473ID, the int field's default of 0 is passed.
            changeNotifier.PageTotal = _4473ID;
            changeNotifier.BuildReport();

            // Adding a control to the picture box's Controls collection moves it out of its
            // previous parent, and its Location is then measured from the picture box. In WinForms
            // a Transparent back color paints the parent's background behind the control, so each
            // panel shows the picture box's image instead of a solid fill. The same pair of steps
            // repeats for each overlay control below.
            logoPictureBox.Controls.Add(groupPanel01);
            groupPanel01.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(groupPanel02);
            groupPanel02.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(groupPanel03);
            groupPanel03.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(groupPanel04);
            groupPanel04.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(groupPanel05);
            groupPanel05.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(groupPanel06);
            groupPanel06.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(groupPanel07);
            groupPanel07.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(headerLabel);
            headerLabel.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(buttonFirst);
            buttonFirst.BackColor = Color.Transparent;

            logoPictureBox.Controls.Add(buttonSecond);
            buttonSecond.BackColor = Color.Transparent;

            // Repaints the picture box and its newly added children at once, so the transparent
            // overlays show over the image straight away.
            Refresh();

            // Both selections are read from embedded data at fixed offsets and override any
            // selection set earlier. They are applied only after the overlay layout and repaint.
            cboAcquisitionType.SelectedIndex = EmbeddedDataReader.ReadInt32(11792);
            cboTransferType.SelectedIndex = EmbeddedDataReader.ReadInt32(11796);
        }

        public void GetData()
        {
            // Rebuilds from the PageTotal value stored at load and does not reread _4473ID. A
            // changed _4473ID is therefore not picked up, and a call before load uses whatever
            // PageTotal the report object started with.
            changeNotifier.BuildReport();
        }
        #endregion
    }
}
