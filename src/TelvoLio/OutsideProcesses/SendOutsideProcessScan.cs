/*
 * A Windows form that loads process data into a grid and labels its scan button from the process
 * picked in a combo box. The constructor hands over the user id and store info, and then the
 * controls are built. On load, InitializeScanView resets the labels and the date, fills the combo
 * box, reloads two tables through dataReader and binds a column projection of processTable to
 * scanGrid. Selecting a store runs UpdateScanButton, which either picks a configured combo entry
 * and names the button after it, or falls back to a fixed caption. TryCreateAlert reads
 * pendingTable and alertTotal and can raise a desktop alert.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using A = TelvoLio.ManControls;
using C = TelvoLio.Controls;

namespace TelvoLio.OutsideProcesses
{
    public partial class SendOutsideProcessScan : OfficeForm
    {
        /// <summary>
        /// Running total that only TryCreateAlert raises, by a configured step, and that goes into
        /// each alert it shows; nothing in this form resets it.
        /// </summary>
        long alertTotal = 0;
        /// <summary>
        /// Worked out again on every InitializeScanView call from a newly created value and two
        /// configured inputs.
        /// </summary>
        private int scanKey;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private DataGridViewX scanGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn01;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn02;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn03;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn04;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn05;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn06;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn07;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn08;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn09;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn scanFlagColumn01;
        private System.Windows.Forms.DataGridViewCheckBoxColumn scanFlagColumn02;
        private System.Windows.Forms.DataGridViewCheckBoxColumn scanFlagColumn03;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn scanFlagColumn04;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn35;
        private System.Windows.Forms.DataGridViewCheckBoxColumn scanFlagColumn05;
        private System.Windows.Forms.DataGridViewCheckBoxColumn scanFlagColumn06;
        private System.Windows.Forms.DataGridViewCheckBoxColumn scanFlagColumn07;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanTextColumn36;
        private System.Windows.Forms.TableLayoutPanel filterLayoutPanel;
        private LabelX storeLabel;
        private LabelX userLabel;
        private LabelX warningLabel;
        private LabelX dateLabel;
        private TextBoxX outputPathTextBox;
        private A.ComboBoxMan processComboBox;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput scanDateInput;
        private C.TextBoxBase notesTextBox;
        private ButtonX scanButton;
        private ButtonX closeButton;
        private LabelX statusLabel;
        private LabelX countLabel;

        DataTable processTable = new DataTable();
        DataTable finishedTable = new DataTable();
        /// <summary>
        /// Only TryCreateAlert reads this table, through its row count; nothing in this form fills
        /// it.
        /// </summary>
        DataTable pendingTable = new DataTable();
        /// <summary>
        /// Holds the grid's data source; it is rebuilt from processTable on each initialization.
        /// </summary>
        DataTable pendingTable2 = new DataTable();
        SqlDataAccess dataReader = new SqlDataAccess();
        PdfExporter scanLogger = new PdfExporter();
        string selectedProcessName = string.Empty;
        string lastScanTime = string.Empty;

        /// <summary>
        /// User id and store info are handed on before InitializeComponent, so both are set before
        /// any control exists.
        /// </summary>
        public SendOutsideProcessScan(int user_id, DataTable storeInfo)
        {
            SharedHolder03.SetUserId(user_id);
            StoreInfoSetter.SetStoreInfo(storeInfo);
            InitializeComponent();
        }

        /// <summary>
        /// The view is set up at Load rather than in the constructor, so every designer control
        /// already exists.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            InitializeScanView();
        }

        /// <summary>
        /// Changing the store only works out the button state again; no table is reloaded here.
        /// </summary>
        private void OnStoreSelected(object sender, EventArgs e)
        {
            UpdateScanButton();
        }

        private void InitializeScanView()
        {
            InstanceHolder038.SetText(statusLabel, string.Empty);
            SingletonHolder0763.Fill(processComboBox);
            ComboIndexSetter.SetIndex(processComboBox, ConfigValues.Get(10624));
            SharedHolder26.SetValue(scanDateInput, InstanceHolder094.Current());
            InstanceHolder038.SetText(outputPathTextBox, string.Empty);
            // The result goes only into scanKey.
            scanKey = SharedHolder10.Compute(InstanceHolder079.Create(), ConfigValues.Get(10628), ConfigValues.Get(10632));
            SingletonHolder0682.Reset(finishedTable);
            SingletonHolder0682.Reset(processTable);
            SingletonHolder0682.Reset(pendingTable2);
            // Each configured value becomes a bool through != 0, and the query text comes from
            // ResourceStrings.
            finishedTable = dataReader.FillTableCopied(ConfigValues.Get(10636) != 0, ResourceStrings.Get(51676));
            processTable = dataReader.FillTableCopied(ConfigValues.Get(10640) != 0, ResourceStrings.Get(51721));
            DataView view1 = DataViewFactory.Create(processTable);
            string tableName = ResourceStrings.Get(51762);
            bool distinct = ConfigValues.Get(10644) != 0;
            // There are 43 resource keys, one for each column name, and the grid declares 43
            // columns (36 text, 7 check box).
            int[] columnKeys = { 7472, 9639, 45682, 9692, 9681, 9717, 9740, 43090, 45713, 45734, 45763, 9788, 9765, 10014, 10029, 10052, 9664, 13678, 10069, 45784, 9820, 9843, 9872, 9901, 9924, 9949, 9970, 9991, 20740, 20786, 20830, 20872, 20920, 20979, 21021, 21081, 21175, 21123, 46983, 45824, 45833, 45848, 2154 };
            // The array length comes from configuration, not from columnKeys.Length. If a
            // configured position falls outside it, the loop throws IndexOutOfRangeException; any
            // slot that no position names stays null.
            string[] columns = new string[ConfigValues.Get(10648)];
            for (int i = 0; i < columnKeys.Length; i++)
            {
                columns[ConfigValues.Get(10652 + i * 4)] = ResourceStrings.Get(columnKeys[i]);
            }
            // Builds a new table from view1 that holds only the listed columns, removing duplicate
            // rows when the configured flag is set.
            pendingTable2 = SingletonHolder04.ToTable(view1, tableName, distinct, columns);
            SingletonHolder0552.Bind(scanGrid, pendingTable2);
            SingletonHolder082.SetEnabled(scanButton, ConfigValues.Get(10824) != 0);
            SingletonHolder0442.Activate(notesTextBox);
        }

        private void UpdateScanButton()
        {
            // The combo box's data source is cast to DataTable, so a source of any other type
            // throws InvalidCastException here. The branch is taken only when that table's row
            // count equals the configured value.
            if (SingletonHolder010.Count(Singleton023.Rows((DataTable)SingletonHolder11.Source(processComboBox))) == ConfigValues.Get(10828))
            {
                ComboIndexSetter.SetIndex(processComboBox, ConfigValues.Get(10832));
                DataRow dr = SingletonHolder0282.Row(Singleton023.Rows((DataTable)SingletonHolder11.Source(processComboBox)), SingletonHolder36.Index(processComboBox));
                // The field read here is read again with the same key on the next line, so
                // selectedProcessName and the button caption always match.
                selectedProcessName = InstanceHolder087.AsText(RowFieldReader.Read(dr, ResourceStrings.Get(51779)));
                InstanceHolder038.SetText(scanButton, TextFormatter.Join(ResourceStrings.Get(51804), InstanceHolder087.AsText(RowFieldReader.Read(dr, ResourceStrings.Get(51779)))));
                InstanceHolder090.SetState(warningLabel, ConfigValues.Get(10836) != 0);
                InstanceHolder090.SetState(processComboBox, ConfigValues.Get(10840) != 0);
                // Returning here keeps the fallback caption and enabled state below from
                // overwriting the values just set.
                return;
            }
            // Fallback for any other row count: a fixed caption and a configured enabled state.
            InstanceHolder038.SetText(scanButton, ResourceStrings.Get(51821));
            SingletonHolder082.SetEnabled(scanButton, ConfigValues.Get(10844) != 0);
        }

        /// <summary>
        /// Every return value is a configured flag. An alert is raised only when pendingTable has
        /// no rows and the combo index equals a configured value.
        /// </summary>
        private bool TryCreateAlert()
        {
            if (SingletonHolder010.Count(Singleton023.Rows(pendingTable)) == 0)
            {
                // A different index returns without changing alertTotal or showing an alert.
                if (SingletonHolder36.Index(processComboBox) != ConfigValues.Get(10848)) return ConfigValues.Get(10852) != 0;
                alertTotal += ConfigValues.Get(10856);
                // The alert gets the updated total along with configured numbers, and two
                // configured integers cast to color and position enums.
                DesktopAlertService.Show(SingletonHolder1392.Create(ResourceStrings.Get(51870), alertTotal, ConfigValues.Get(10860), ConfigValues.Get(10864), (eDesktopAlertColor)ConfigValues.Get(10868), (eAlertPosition)ConfigValues.Get(10872)));
                return ConfigValues.Get(10876) != 0;
            }
            // Any rows in pendingTable skip the alert entirely.
            return ConfigValues.Get(10880) != 0;
        }
    }
}
