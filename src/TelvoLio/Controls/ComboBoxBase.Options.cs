using System.ComponentModel;

namespace TelvoLio.Controls
{
    /// <summary>
    /// The names other windows' designers use for ComboBoxBase's options (IDTypeDialog, EditIDForm,
    /// VendorDialog, F4473Seller). Most are other names for the options of ComboBoxBase.cs.
    /// </summary>
    public partial class ComboBoxBase
    {
        private bool _LoadOnCreate = true;

        /// <summary>Other name of AddEmptyRow: puts an empty row at the top of the list.</summary>
        [Browsable(false), DefaultValue(false)]
        public bool AddEmptyItem
        {
            get { return AddEmptyRow; }
            set { AddEmptyRow = value; }
        }

        /// <summary>Other name of AddNewRow: puts the &lt;New&gt; row in the list.</summary>
        [Browsable(false), DefaultValue(false)]
        public bool AllowAddNew
        {
            get { return AddNewRow; }
            set { AddNewRow = value; }
        }

        /// <summary>Other name of Validate: the text must match an item when the box is left.</summary>
        [Browsable(false), DefaultValue(false)]
        public bool MatchRequired
        {
            get { return Validate; }
            set { Validate = value; }
        }

        /// <summary>Other name of SelectString: the statement that fills the list.</summary>
        [Browsable(false)]
        public string Query
        {
            get { return SelectString; }
            set { SelectString = value; }
        }

        /// <summary>Other name of FilterString: the value the list is filtered by.</summary>
        [Browsable(false)]
        public string SearchText
        {
            get { return FilterString; }
            set { FilterString = value; }
        }

        /// <summary>
        /// Set while a window fills the box from a record, so SelectedIndexChanged is not raised for
        /// those changes (the same switch as HaltSelection).
        /// </summary>
        [Browsable(false), DefaultValue(false)]
        public bool IsLoading
        {
            get { return HaltSelection; }
            set { HaltSelection = value; }
        }

        /// <summary>
        /// When false, the list is not filled when the control is created; the window calls
        /// SetComboData itself.
        /// </summary>
        [Browsable(true), DefaultValue(true), Category("TelvoLio"), Description("If true the list is filled when the control is created")]
        public bool LoadOnCreate
        {
            get { return _LoadOnCreate; }
            set { _LoadOnCreate = value; }
        }

        /// <summary>
        /// When true, a box with nothing chosen shows "Unknown" as its mark, so a field left empty
        /// reads as unknown rather than forgotten.
        /// </summary>
        [Browsable(true), DefaultValue(false), Category("TelvoLio"), Description("If true an empty box shows Unknown")]
        public bool ShowUnknown
        {
            get { return WatermarkText == "Unknown"; }
            set { WatermarkText = value ? "Unknown" : string.Empty; }
        }

        /// <summary>A choice must be made in the box (the signature and vendor windows' designers set it).</summary>
        [Browsable(true), DefaultValue(false), Category("TelvoLio"), Description("If true a choice is required")]
        public bool Mandatory { get; set; }

        /// <summary>The message shown when a required choice is missing.</summary>
        [Browsable(true), DefaultValue(""), Category("TelvoLio")]
        public string RequiredMessage { get; set; } = string.Empty;
    }
}
