/*
 * Fills a DotNetBar ComboBoxEx from the database according to two settings, ComboType and
 * ComboFunctionName. At run time InitLayout calls SetComboParameters, which sets Tag, the bound
 * column, the watermark and the autocomplete options. OnCreateControl calls SetComboData, which
 * picks a query from ResourceStrings, loads it through the SqlDataAccess field into ComboDataDT,
 * inserts a blank row and binds the table. Both calls are skipped in design mode. Pressing either
 * of two configured keys passes the control to ComboBoxOSPFill.PopulateComboBoxOSP. Queries,
 * column names and numeric settings come from ResourceStrings and ConfigValues lookups keyed by
 * number rather than from literals.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using DataAccess;

namespace TelvoLio.ManControls
{
    public partial class ComboBoxOSP : DevComponents.DotNetBar.Controls.ComboBoxEx
    {
        /// <summary>
        /// SetComboData replaces this table on every call and binds it as DataSource, so outside
        /// code that reads it sees the rows currently shown, including the inserted blank row.
        /// </summary>
        public DataTable ComboDataDT;

        /// <summary>
        /// Starts at the enum's zero value. SetComboData's default case returns without loading
        /// anything when this matches none of the five handled types.
        /// </summary>
        private ComboTypeOSPEnum ComboTypeOSPValue;
        /// <summary>
        /// This field starts at the enum's zero value. The DefaultValue attribute on
        /// ComboFunctionName affects only designer serialization and reset, so it equals SendOSP
        /// only if SendOSP is the zero member.
        /// </summary>
        private ComboFunctionEnum ComboFunctionOSPValue;
        /// <summary>
        /// Runs every query this control issues, whatever the ComboType.
        /// </summary>
        private SqlDataAccess DisposalRecords = new SqlDataAccess();
        private string LotStringValue = string.Empty;
        private string POStringValue = string.Empty;
        private string JobStringValue = string.Empty;
        private string ProcessorStringValue = string.Empty;
        private string PackingSlipStringValue = string.Empty;
        /// <summary>
        /// This is the backing field for SelectString. SetComboData writes it directly and then
        /// reads it back through the property.
        /// </summary>
        private string SelectStringValue = string.Empty;

        public ComboBoxOSP()
        {
        }

        /// <summary>
        /// Browsable(false) hides this and the other string properties below from the designer's
        /// Properties window, so they can only be set in code.
        /// </summary>
        [System.ComponentModel.Description("Specify the Lot Numbers to populate the ComboBoxOSP"), System.ComponentModel.Browsable(false), System.ComponentModel.Category("TelvoLio")]
        public string LotString
        {
            get
            {
                return LotStringValue;
            }

            set
            {
                LotStringValue = value;
            }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("TelvoLio"), System.ComponentModel.Description("Specify the PO Numbers to populate the ComboBoxOSP")]
        public string POString
        {
            get
            {
                return POStringValue;
            }

            set
            {
                POStringValue = value;
            }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("TelvoLio"), System.ComponentModel.Description("Specify the Job Numbers to populate the ComboBoxOSP")]
        public string JobString
        {
            get
            {
                return JobStringValue;
            }

            set
            {
                JobStringValue = value;
            }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("TelvoLio"), System.ComponentModel.Description("Specify the Processor to populate the ComboBoxOSP")]
        public string ProcessorString
        {
            get
            {
                return ProcessorStringValue;
            }

            set
            {
                ProcessorStringValue = value;
            }
        }

        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("TelvoLio"), System.ComponentModel.Description("Specify the Packing Slip to populate the ComboBoxOSP")]
        public string PackingSlipString
        {
            get
            {
                return PackingSlipStringValue;
            }

            set
            {
                PackingSlipStringValue = value;
            }
        }

        /// <summary>
        /// SetComboData overwrites this whenever the type and function match one of its cases. A
        /// value set by a caller is used as the query only when ComboFunctionName matches none of
        /// the three functions.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.Category("TelvoLio"), System.ComponentModel.Description("Specify the SQL Select statement to populate the ComboBoxOSP")]
        public string SelectString
        {
            get
            {
                return SelectStringValue;
            }

            set
            {
                SelectStringValue = value;
            }
        }

        /// <summary>
        /// This is read once by InitLayout and once by OnCreateControl, so it must be set before
        /// the control is laid out and created. Changing it later has no effect until
        /// SetComboParameters and SetComboData are called again.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("TelvoLio"), System.ComponentModel.Description("Specify what data is displayed in the combobox")]
        public ComboTypeOSPEnum ComboType
        {
            get
            {
                return ComboTypeOSPValue;
            }

            set
            {
                ComboTypeOSPValue = value;
            }
        }

        [System.ComponentModel.DefaultValue(ComboFunctionEnum.SendOSP), System.ComponentModel.Browsable(true), System.ComponentModel.Category("TelvoLio"), System.ComponentModel.Description("Specify what Table/queries are used for the combobox")]
        public ComboFunctionEnum ComboFunctionName
        {
            get
            {
                return ComboFunctionOSPValue;
            }

            set
            {
                ComboFunctionOSPValue = value;
            }
        }

        /// <summary>
        /// This runs the lightweight setup with no database access. The DesignMode check keeps the
        /// designer from applying run-time settings to the control.
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
            if (!DesignMode)
            {
                SetComboParameters();
            }
        }

        /// <summary>
        /// This loads and binds the data when the control is created. In design mode the query is
        /// skipped, so the designer surface never touches the database.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode)
            {
                SetComboData();
            }
        }

        /// <summary>
        /// ComboDatabaseOSP runs before base.OnLeave, so it finishes before the Leave event is
        /// raised.
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
        {
            ComboDatabaseOSP();
            base.OnLeave(e);
        }

        /// <summary>
        /// This adds an empty row so the list offers a blank choice. ComboDataDT must already be
        /// filled, or NewRow throws a NullReferenceException. InsertAt places the row at the
        /// configured index, and an index past the last row appends it at the end. AcceptChanges
        /// marks the new row Unchanged instead of Added, so it does not show up as a pending change
        /// on the table.
        /// </summary>
        private void AddBlanktoComboDataDT()
        {
            DataRow blankRow = ComboDataDT.NewRow();
            ComboDataDT.Rows.InsertAt(blankRow, ConfigValues.GetInt(37924));
            ComboDataDT.AcceptChanges();
        }

        /// <summary>
        /// Each type branch follows the same steps: choose a query by ComboFunctionName, fill
        /// ComboDataDT with it, insert the blank row, bind, then set Tag, the members and the
        /// watermark. For example, with ComboType Lot and ComboFunctionName Disposition, the query
        /// comes from resource 106355, the table is filled using the Lot settings, and both members
        /// name the same column, so the shown text is also the selected value.
        /// </summary>
        public void SetComboData()
        {
            ComboTypeOSPEnum comboType = this.ComboType;
            ComboFunctionEnum comboFunction;
            switch (comboType)
            {
                case ComboTypeOSPEnum.Job:
                    comboFunction = this.ComboFunctionName;
                    switch (comboFunction)
                    {
                        case ComboFunctionEnum.Disposition:
                            SelectStringValue = ResourceStrings.GetString(105707);
                            break;

                        case ComboFunctionEnum.ReceiveOSP:
                            SelectStringValue = ResourceStrings.GetString(105913);
                            break;

                        case ComboFunctionEnum.SendOSP:
                            SelectStringValue = ResourceStrings.GetString(106109);
                            break;
                    }
                    // The query runs with three Job-specific config values plus two empty strings.
                    // The last config value is turned into a bool by comparing it with zero.
                    ComboDataDT = DisposalRecords.FillPagedTable(SelectString, ConfigValues.GetInt(37928), ConfigValues.GetInt(37932), "", "", ConfigValues.GetInt(37936) != 0);
                    AddBlanktoComboDataDT();
                    // DataSource is bound before ValueMember and DisplayMember are assigned. The
                    // member names must match columns that the chosen query returns.
                    base.DataSource = ComboDataDT;
                    base.Tag = ConfigValues.GetInt(37940);
                    base.ValueMember = ResourceStrings.GetString(45713);
                    base.DisplayMember = ResourceStrings.GetString(45713);
                    base.WatermarkText = ResourceStrings.GetString(42363);
                    return;

                case ComboTypeOSPEnum.Lot:
                    comboFunction = this.ComboFunctionName;
                    switch (comboFunction)
                    {
                        case ComboFunctionEnum.Disposition:
                            SelectStringValue = ResourceStrings.GetString(106355);
                            break;

                        case ComboFunctionEnum.ReceiveOSP:
                            SelectStringValue = ResourceStrings.GetString(106561);
                            break;

                        case ComboFunctionEnum.SendOSP:
                            SelectStringValue = ResourceStrings.GetString(106757);
                            break;
                    }
                    // The Lot branch passes its own set of three config values, separate from
                    // those of the Job branch.
                    ComboDataDT = DisposalRecords.FillPagedTable(SelectString, ConfigValues.GetInt(37944), ConfigValues.GetInt(37948), "", "", ConfigValues.GetInt(37952) != 0);
                    AddBlanktoComboDataDT();
                    base.DataSource = ComboDataDT;
                    base.Tag = ConfigValues.GetInt(37956);
                    base.ValueMember = ResourceStrings.GetString(45763);
                    base.DisplayMember = ResourceStrings.GetString(45763);
                    base.WatermarkText = ResourceStrings.GetString(42235);
                    return;

                case ComboTypeOSPEnum.PO:
                    comboFunction = this.ComboFunctionName;
                    switch (comboFunction)
                    {
                        case ComboFunctionEnum.Disposition:
                            SelectStringValue = ResourceStrings.GetString(107001);
                            break;

                        case ComboFunctionEnum.ReceiveOSP:
                            SelectStringValue = ResourceStrings.GetString(107223);
                            break;

                        case ComboFunctionEnum.SendOSP:
                            SelectStringValue = ResourceStrings.GetString(107435);
                            break;
                    }
                    // The PO branch uses its own config values. Its members and watermark come
                    // from PO resources that do not depend on the function.
                    ComboDataDT = DisposalRecords.FillPagedTable(SelectString, ConfigValues.GetInt(37960), ConfigValues.GetInt(37964), "", "", ConfigValues.GetInt(37968) != 0);
                    AddBlanktoComboDataDT();
                    base.DataSource = ComboDataDT;
                    base.Tag = ConfigValues.GetInt(37972);
                    base.ValueMember = ResourceStrings.GetString(45734);
                    base.DisplayMember = ResourceStrings.GetString(45734);
                    base.WatermarkText = ResourceStrings.GetString(42305);
                    return;

                case ComboTypeOSPEnum.Processor:
                    comboFunction = this.ComboFunctionName;
                    switch (comboFunction)
                    {
                        case ComboFunctionEnum.Disposition:
                            SelectStringValue = ResourceStrings.GetString(107695);
                            break;

                        case ComboFunctionEnum.ReceiveOSP:
                            SelectStringValue = ResourceStrings.GetString(107909);
                            break;

                        case ComboFunctionEnum.SendOSP:
                            SelectStringValue = ResourceStrings.GetString(108125);
                            break;
                    }
                    // Processor loads data the same way as the other types, but the bound column
                    // depends on the function and is set in the second switch below.
                    ComboDataDT = DisposalRecords.FillPagedTable(SelectString, ConfigValues.GetInt(37976), ConfigValues.GetInt(37980), "", "", ConfigValues.GetInt(37984) != 0);
                    AddBlanktoComboDataDT();
                    base.DataSource = ComboDataDT;
                    base.Tag = ConfigValues.GetInt(37988);
                    comboFunction = this.ComboFunctionName;
                    // Disposition and SendOSP share one column and watermark, while ReceiveOSP
                    // uses a different column.
                    switch (comboFunction)
                    {
                        case ComboFunctionEnum.Disposition:
                        case ComboFunctionEnum.SendOSP:
                            ValueMember = ResourceStrings.GetString(9639);
                            DisplayMember = ResourceStrings.GetString(9639);
                            WatermarkText = ResourceStrings.GetString(46804);
                            break;

                        case ComboFunctionEnum.ReceiveOSP:
                            ValueMember = ResourceStrings.GetString(20786);
                            DisplayMember = ResourceStrings.GetString(20786);
                            WatermarkText = ResourceStrings.GetString(42413);
                            break;
                    }
                    return;

                case ComboTypeOSPEnum.PackingSlip:
                    comboFunction = this.ComboFunctionName;
                    switch (comboFunction)
                    {
                        case ComboFunctionEnum.Disposition:
                            SelectStringValue = ResourceStrings.GetString(108377);
                            break;

                        case ComboFunctionEnum.ReceiveOSP:
                            SelectStringValue = ResourceStrings.GetString(108529);
                            break;

                        case ComboFunctionEnum.SendOSP:
                            SelectStringValue = ResourceStrings.GetString(108741);
                            break;
                    }
                    // PackingSlip fills with its own config values. Its member selection below
                    // depends on the function.
                    ComboDataDT = DisposalRecords.FillPagedTable(SelectString, ConfigValues.GetInt(37992), ConfigValues.GetInt(37996), "", "", ConfigValues.GetInt(38000) != 0);
                    AddBlanktoComboDataDT();
                    base.DataSource = ComboDataDT;
                    base.Tag = ConfigValues.GetInt(38004);
                    comboFunction = this.ComboFunctionName;
                    // For SendOSP neither branch runs, so ValueMember, DisplayMember and
                    // WatermarkText keep whatever values they held before this call.
                    if (comboFunction != ComboFunctionEnum.Disposition)
                    {
                        if (comboFunction == ComboFunctionEnum.ReceiveOSP)
                        {
                            ValueMember = ResourceStrings.GetString(5780);
                            DisplayMember = ResourceStrings.GetString(5780);
                            WatermarkText = ResourceStrings.GetString(109001);
                        }
                    }
                    else
                    {
                        ValueMember = ResourceStrings.GetString(21081);
                        DisplayMember = ResourceStrings.GetString(21081);
                        WatermarkText = ResourceStrings.GetString(40232);
                    }
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// This sets the per-type Tag, members and watermark without querying. SetComboData assigns
        /// Tag again from a separate config value, and it usually reassigns the members and
        /// watermark as well. After both methods run, SetComboData's values are the ones in effect,
        /// except where it leaves them unset.
        /// </summary>
        public void SetComboParameters()
        {
            ComboTypeOSPEnum comboType = this.ComboType;
            // This switch has no default case, so an unlisted type skips it, but the autocomplete
            // settings below are still applied.
            switch (comboType)
            {
                case ComboTypeOSPEnum.Job:
                    Tag = ConfigValues.GetInt(38016);
                    ValueMember = ResourceStrings.GetString(45713);
                    DisplayMember = ResourceStrings.GetString(45713);
                    WatermarkText = ResourceStrings.GetString(42363);
                    break;

                case ComboTypeOSPEnum.Lot:
                    Tag = ConfigValues.GetInt(38020);
                    ValueMember = ResourceStrings.GetString(45763);
                    DisplayMember = ResourceStrings.GetString(45763);
                    WatermarkText = ResourceStrings.GetString(42235);
                    break;

                case ComboTypeOSPEnum.PO:
                    Tag = ConfigValues.GetInt(38024);
                    ValueMember = ResourceStrings.GetString(45734);
                    DisplayMember = ResourceStrings.GetString(45734);
                    // This watermark uses a different resource from the one SetComboData assigns
                    // for PO. The later call replaces it.
                    WatermarkText = ResourceStrings.GetString(109034);
                    break;

                case ComboTypeOSPEnum.Processor:
                    {
                        Tag = ConfigValues.GetInt(38028);
                        // SendOSP selects one column. Every other function, including Disposition,
                        // selects the ReceiveOSP column. In SetComboData, by contrast, Disposition
                        // selects the SendOSP column.
                        ValueMember = this.ComboFunctionName == ComboFunctionEnum.SendOSP ? ResourceStrings.GetString(9639) :
ResourceStrings.GetString(20786);
                        DisplayMember = this.ComboFunctionName == ComboFunctionEnum.SendOSP ? ResourceStrings.GetString(9639) : ResourceStrings.GetString(20786);
                        WatermarkText = this.ComboFunctionName == ComboFunctionEnum.SendOSP ? ResourceStrings.GetString(46804) : ResourceStrings.GetString(42413);
                        break;
                    }

                case ComboTypeOSPEnum.PackingSlip:
                    Tag = ConfigValues.GetInt(38032);
                    ComboFunctionEnum comboFunction = this.ComboFunctionName;
                    // As in SetComboData, SendOSP matches neither branch, so the members keep
                    // their earlier values.
                    if (comboFunction != ComboFunctionEnum.Disposition)
                    {
                        if (comboFunction == ComboFunctionEnum.ReceiveOSP)
                        {
                            ValueMember = ResourceStrings.GetString(5780);
                            DisplayMember = ResourceStrings.GetString(5780);
                            WatermarkText = ResourceStrings.GetString(109001);
                        }
                    }
                    else
                    {
                        ValueMember = ResourceStrings.GetString(21081);
                        DisplayMember = ResourceStrings.GetString(21081);
                        WatermarkText = ResourceStrings.GetString(40232);
                    }
                    break;
            }
            // The config integers are cast straight to the WinForms enums with no range check
            // here, so the config must hold values those enums define.
            AutoCompleteMode = (AutoCompleteMode)ConfigValues.GetInt(38044);
            AutoCompleteSource = (AutoCompleteSource)ConfigValues.GetInt(38048);
        }

        /// <summary>
        /// This checks the key against two configured key codes. On a match it sets Handled and
        /// SuppressKeyPress from config flags, then asks ComboBoxOSPFill to populate the control.
        /// It passes this control's child Controls collection, the control itself and four config
        /// flags.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // KeyCode excludes modifier bits, so the comparison ignores whether Shift, Ctrl or
                // Alt is held down.
                if ((int)e.KeyCode == ConfigValues.GetInt(38052) || (int)e.KeyCode == ConfigValues.GetInt(38056))
                {
                    e.Handled = ConfigValues.GetInt(38060) != 0;
                    e.SuppressKeyPress = ConfigValues.GetInt(38064) != 0;

                    ComboBoxOSPFill.PopulateComboBoxOSP(Controls, this, ConfigValues.GetInt(38068) != 0, ConfigValues.GetInt(38072) != 0,
                        ConfigValues.GetInt(38076) != 0, ConfigValues.GetInt(38080) != 0);
                }
            }
            catch
            {
            }
            // This runs after the try block whether or not the lookup or fill threw, because any
            // exception there is caught and discarded.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// ComboDatabaseOSP runs before the base raises SelectedIndexChanged, so it completes
        /// before any subscriber sees the change.
        /// </summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            ComboDatabaseOSP();
            base.OnSelectedIndexChanged(e);
        }

        private void ComboDatabaseOSP()
        {
            switch (this.ComboType)
            {
                case ComboTypeOSPEnum.Job:
                    break;

                case ComboTypeOSPEnum.PO:
                    break;

                case ComboTypeOSPEnum.Lot:
                    break;

                case ComboTypeOSPEnum.Processor:
                    break;

                case ComboTypeOSPEnum.PackingSlip:
                    break;
            }
        }

        /// <summary>
        /// The dropdown is opened and the click is passed on only when the control does not already
        /// have focus. A click while focused never reaches base.OnClick, so Click subscribers do
        /// not see it.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (!Focused)
            {
                this.DroppedDown = ConfigValues.GetInt(38084) != 0;
                base.OnClick(e);
            }
        }

        /// <summary>
        /// components is assigned only by InitializeComponent, which the empty constructor does not
        /// call, so it can be null here. The null check prevents a NullReferenceException during
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
