/*
 * A DotNetBar Office-style form that shows one inquiry: an id and three DataTables are handed in
 * through public properties before or after the form is built. The constructor builds the designer
 * controls and then passes the form to a shared property setter. The report and check button
 * handlers each hand their work to external helpers. ClearInputs resets the firearm, search and
 * export input groups and the notes box by giving each control an empty string, while the history
 * group's controls are left untouched.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using DYMO.Label.Framework;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TelvoLio.Inquire
{
    public partial class InquiryDetail : OfficeForm
    {
        StringFormat headerFormat;
        StringFormat bodyFormat;
        StringFormat footerFormat;

        ILabel label;
        bool isDirty;
        int inquiryId;
        DataTable firearmTable;
        DataTable historyTable;
        DataTable detailTable;

        private IContainer components;
        private TextBoxX notesBox;
        private ButtonX printButton;
        private ButtonX checkButton;
        private ButtonX closeButton;
        private PrintDocument printDocument;
        private ButtonX reportButton;
        private PanelEx mainPanel;
        private LabelX titleLabel;
        private GroupPanel firearmGroup;
        private TextBoxX firearmNameBox;
        private TextBoxX ownerBox;
        private TextBoxX makeBox;
        private TextBoxX modelBox;
        private TextBoxX caliberBox;
        private TextBoxX barrelBox;
        private TextBoxX actionBox;
        private TextBoxX serialBox;
        private LabelX serialLabel;
        private LabelX makeLabel;
        private LabelX modelLabel;
        private LabelX caliberLabel;
        private LabelX barrelLabel;
        private LabelX actionLabel;
        private LabelX ownerLabel;
        private LabelX serialTitleLabel;
        private GroupPanel historyGroup;
        private TextBoxX historyNameBox;
        private TextBoxX historyDateBox;
        private TextBoxX historyNotesBox;
        private LabelX historyNameLabel;
        private TextBoxX historyTypeBox;
        private LabelX historyTypeLabel;
        private LabelX historyDateLabel;
        private DateTimeInput historyDatePicker;
        private TextBoxX historyAmountBox;
        private TextBoxX historyStatusBox;
        private TextBoxX historyOwnerBox;
        private TextBoxX historyLocationBox;
        private LabelX historyStatusLabel;
        private LabelX historyOwnerLabel;
        private LabelX historyLocationLabel;
        private LabelX historyAmountLabel;
        private LabelX historyRemarksLabel;
        private LabelX historyReferenceLabel;
        private LabelX historyCodeLabel;
        private GroupPanel exportGroup;
        private LabelX exportTitleLabel;
        private DateTimeInput exportDatePicker;
        private TextBoxX exportNameBox;
        private TextBoxX exportPathBox;
        private TextBoxX exportFormatBox;
        private TextBoxX exportCountBox;
        private TextBoxX exportStatusBox;
        private TextBoxX exportRemarksBox;
        private LabelX exportNameLabel;
        private LabelX exportPathLabel;
        private TextBoxX exportFilterBox;
        private LabelX exportFormatLabel;
        private LabelX exportCountLabel;
        private LabelX exportStatusLabel;
        private LabelX exportRemarksLabel;
        private LabelX exportFilterLabel;
        private LabelX exportDateLabel;
        private LabelX exportCodeLabel;
        private TextBoxX exportCodeBox;
        private TextBoxX exportSearchBox;
        private GroupPanel searchGroup;
        private DateTimeInput searchFromPicker;
        private TextBoxX searchNameBox;
        private TextBoxX searchTypeBox;
        private TextBoxX searchOwnerBox;
        private TextBoxX searchCaliberBox;
        private TextBoxX searchMakeBox;
        private TextBoxX searchModelBox;
        private TextBoxX searchSerialBox;
        private TextBoxX searchCodeBox;
        private LabelX searchNameLabel;
        private LabelX searchTypeLabel;
        private LabelX searchOwnerLabel;
        private LabelX searchCaliberLabel;
        private LabelX searchMakeLabel;
        private LabelX searchModelLabel;
        private LabelX searchSerialLabel;
        private LabelX searchActionLabel;
        private LabelX searchCodeLabel;

        // Fonts
        Font titleFont  = new Font("宋体", 12, FontStyle.Bold);
        Font bodyFont   = new Font("宋体", 10, FontStyle.Bold);
        Font footerFont = new Font("宋体", 10, FontStyle.Regular);

        /// <summary>
        /// Readonly and initialized with the field, so each form instance gets exactly one
        /// connection object, created before the constructor body runs, and it can never be
        /// replaced afterwards.
        /// </summary>
        readonly DBConnect dbConnection = new DBConnect("Inquire");

        /// <summary>
        /// InitializeComponent has to run first because it creates the designer controls. Only
        /// after that is the form handed to FormPropertySetter, together with the value that
        /// SingletonHolder1246 computes from the form, so that helper sees a fully built form.
        /// </summary>
        public InquiryDetail()
        {
            InitializeComponent();
            FormPropertySetter.Invoke(this, SingletonHolder1246.Invoke(this));
        }

        /// <summary>
        /// This is a plain pass-through to inquiryId with no checks. Zero, negative or duplicate
        /// ids are stored just as given.
        /// </summary>
        public int Id { get => inquiryId; set => inquiryId = value; }
        /// <summary>
        /// These properties store the caller's DataTable reference itself, so later changes the
        /// caller makes to that table are visible here. Note that _ExportDT reads and writes the
        /// detailTable field.
        /// </summary>
        public DataTable _FirearmDT { get => firearmTable; set => firearmTable = value; }
        public DataTable _HistoryDT { get => historyTable; set => historyTable = value; }
        public DataTable _ExportDT { get => detailTable; set => detailTable = value; }

        /// <summary>
        /// FormAction runs on the form first. After it returns, the value produced by
        /// SingletonHolder0212 is applied to reportButton. If FormAction throws, the button is
        /// never updated.
        /// </summary>
        private void OnReportButtonClick(object sender, EventArgs e)
        {
            FormAction.Invoke(this);
            InstanceHolder1282.Apply(reportButton, SingletonHolder0212.Invoke());
        }

        /// <summary>
        /// The discard throws away the result of reading checkButton, so this handler changes only
        /// what CheckedStateReader itself does.
        /// </summary>
        private void OnCheckButtonClick(object sender, EventArgs e)
        {
            _ = CheckedStateReader.Apply(checkButton);
        }

        /// <summary>
        /// Each input control in the firearm, search and export groups, the two date pickers and
        /// notesBox receives string.Empty through InstanceHolder134. None of the history* controls
        /// are passed, so history values survive a clear.
        /// </summary>
        void ClearInputs()
        {
            // The date pickers go through the same empty-string call as the text boxes, so how an
            // empty date is handled is decided by InstanceHolder134 and not by this method.
            InstanceHolder134.Apply(searchFromPicker, string.Empty);
            InstanceHolder134.Apply(exportDatePicker, string.Empty);
            InstanceHolder134.Apply(serialBox, string.Empty);
            InstanceHolder134.Apply(actionBox, string.Empty);
            InstanceHolder134.Apply(barrelBox, string.Empty);
            InstanceHolder134.Apply(caliberBox, string.Empty);
            InstanceHolder134.Apply(modelBox, string.Empty);
            InstanceHolder134.Apply(makeBox, string.Empty);
            InstanceHolder134.Apply(ownerBox, string.Empty);
            InstanceHolder134.Apply(firearmNameBox, string.Empty);
            InstanceHolder134.Apply(searchCodeBox, string.Empty);
            InstanceHolder134.Apply(searchSerialBox, string.Empty);
            InstanceHolder134.Apply(searchModelBox, string.Empty);
            InstanceHolder134.Apply(searchMakeBox, string.Empty);
            InstanceHolder134.Apply(searchOwnerBox, string.Empty);
            InstanceHolder134.Apply(searchNameBox, string.Empty);
            InstanceHolder134.Apply(searchTypeBox, string.Empty);
            // Only searchTypeBox and exportSearchBox get this extra background reset from
            // Holder114, and each one gets it right after its own empty-string call. Every other
            // box keeps whatever background it had.
            BackgroundSetter.Apply(searchTypeBox, Holder114.Invoke());
            InstanceHolder134.Apply(searchCaliberBox, string.Empty);
            InstanceHolder134.Apply(exportNameBox, string.Empty);
            InstanceHolder134.Apply(exportPathBox, string.Empty);
            InstanceHolder134.Apply(exportFormatBox, string.Empty);
            InstanceHolder134.Apply(exportRemarksBox, string.Empty);
            InstanceHolder134.Apply(exportStatusBox, string.Empty);
            InstanceHolder134.Apply(exportCountBox, string.Empty);
            InstanceHolder134.Apply(exportSearchBox, string.Empty);
            BackgroundSetter.Apply(exportSearchBox, Holder114.Invoke());
            InstanceHolder134.Apply(exportFilterBox, string.Empty);
            InstanceHolder134.Apply(exportCodeBox, string.Empty);
            // notesBox is cleared last, after all the grouped inputs.
            InstanceHolder134.Apply(notesBox, string.Empty);
        }
    }
}
