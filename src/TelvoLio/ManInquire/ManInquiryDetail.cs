/*
 * Holds the details of one inquiry record in a dialog form. Callers put an integer identifier and
 * two data tables on the form through its public properties. The constructor builds the controls
 * and then passes the form to a helper call. The close and print buttons each forward to a helper
 * call. ClearInputs resets the details, history and firearm inputs one control at a time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataAccess;

namespace TelvoLio.ManInquire;

public partial class ManInquiryDetail : OfficeForm
{
	private StringFormat headerStringFormat;

	private StringFormat bodyFormat;

	private StringFormat cellStringFormat;

	private int branchId;

	private DataTable detailTable;

	private DataTable historyTable;

	private IContainer components;

	private TextBoxX remarkBox;

	private ButtonX printButton2;

	private ButtonX printButton;

	private ButtonX cancelButton;

	private PrintDocument printDocument;

	private PanelEx mainPanel;

	private GroupPanel detailsGroup;

	private DateTimeInput endDateInput;

	private DateTimeInput startDateInput;

	private TextBoxX codeBox;

	private LabelX nameLabel;

	private LabelX fromDateLabel;

	private TextBoxX phoneBox;

	private TextBoxX nameBox;

	private LabelX serialLabel;

	private LabelX remarksLabel;

	private LabelX toDateLabel;

	private GroupPanel historyGroup;

	private DateTimeInput birthDateInput;

	private TextBoxX addressBox;

	private TextBoxX historyCodeTextBox;

	private TextBoxX faxBox;

	private TextBoxX emailBox;

	private TextBoxX historyNoteTextBox;

	private TextBoxX historyStatusTextBox;

	private TextBoxX historyOwnerTextBox;

	private TextBoxX contactBox;

	private LabelX historyNameLabel;

	private LabelX historyCodeLabel;

	private LabelX historyAddressLabel;

	private LabelX historyPhoneLabel;

	private LabelX historyNoteLabel;

	private LabelX historyStatusLabel;

	private LabelX historyOwnerLabel;

	private LabelX historyDateLabel;

	private LabelX historyFromDateLabel;

	private GroupPanel firearmGroup;

	private TextBoxX firearmSerialTextBox;

	private TextBoxX firearmMakeTextBox;

	private TextBoxX firearmModelTextBox;

	private TextBoxX departmentBox;

	private TextBoxX firearmTypeTextBox;

	private TextBoxX cityBox;

	private TextBoxX firearmBarrelTextBox;

	private TextBoxX firearmOwnerTextBox;

	private LabelX firearmSerialLabel;

	private LabelX firearmMakeLabel;

	private LabelX firearmModelLabel;

	private LabelX firearmCaliberLabel;

	private LabelX firearmTypeLabel;

	private LabelX firearmActionLabel;

	private LabelX firearmBarrelLabel;

	private LabelX firearmOwnerLabel;

	private LabelX firearmNoteLabel;

	/// <summary>
	/// Fonts in three styles: 16-point bold for headings, 10-point regular for labels and 12-point
	/// bold for values. Each form instance creates its own three Font objects.
	/// </summary>
	private Font headingFont = new("Arial", 16f, FontStyle.Bold);

	private Font labelFont = new("Arial", 10f, FontStyle.Regular);

	private Font valueFont = new("Arial", 12f, FontStyle.Bold);

	/// <summary>
	/// Each form creates one data-access object along with itself, and the readonly field means it
	/// is never replaced afterwards.
	/// </summary>
	private readonly SqlDataAccess dataAccessor = new();

	/// <summary>
	/// A plain accessor over branchId with no range check, so zero or negative values are stored
	/// exactly as given.
	/// </summary>
	public int Id
	{
		get
		{
			return branchId;
		}
		set
		{
			branchId = value;
		}
	}

	/// <summary>
	/// Gets and sets detailTable under this property name. Setting it stores the caller's table
	/// reference, so later changes the caller makes to that table are visible to the form.
	/// </summary>
	public DataTable _FirearmDT
	{
		get
		{
			return detailTable;
		}
		set
		{
			detailTable = value;
		}
	}

	/// <summary>
	/// Works the same way for historyTable: it keeps the caller's reference and does no copy or
	/// null check.
	/// </summary>
	public DataTable _HistoryDT
	{
		get
		{
			return historyTable;
		}
		set
		{
			historyTable = value;
		}
	}

	public ManInquiryDetail()
	{
		InitializeComponent();
		// This runs after InitializeComponent, so every designer-built control already exists when
		// the form and the resolver's result for it are passed on.
		Singleton065.Invoke(this, ControlFormResolver.Invoke(this));
	}

	private void HandleCloseClick(object sender, EventArgs e)
	{
		SingletonHolder0762.Invoke(this);
	}

	private void HandlePrintClick(object sender, EventArgs e)
	{
		// Hands the print button control to the helper call. The sender and event arguments are
		// not read.
		SingletonHolder0442.Execute(printButton);
	}

	/// <summary>
	/// Resets the inputs by passing string.Empty to each one, the two date inputs included. The
	/// call order matters only for the two text boxes that get a second call after their reset.
	/// </summary>
	private void ClearInputs()
	{
		InstanceHolder038.Execute(birthDateInput, string.Empty);
		InstanceHolder038.Execute(startDateInput, string.Empty);
		InstanceHolder038.Execute(firearmOwnerTextBox, string.Empty);
		InstanceHolder038.Execute(firearmBarrelTextBox, string.Empty);
		InstanceHolder038.Execute(cityBox, string.Empty);
		InstanceHolder038.Execute(firearmTypeTextBox, string.Empty);
		InstanceHolder038.Execute(departmentBox, string.Empty);
		InstanceHolder038.Execute(firearmModelTextBox, string.Empty);
		InstanceHolder038.Execute(firearmMakeTextBox, string.Empty);
		InstanceHolder038.Execute(firearmSerialTextBox, string.Empty);
		InstanceHolder038.Execute(contactBox, string.Empty);
		InstanceHolder038.Execute(historyOwnerTextBox, string.Empty);
		InstanceHolder038.Execute(historyStatusTextBox, string.Empty);
		InstanceHolder038.Execute(historyNoteTextBox, string.Empty);
		InstanceHolder038.Execute(faxBox, string.Empty);
		InstanceHolder038.Execute(addressBox, string.Empty);
		InstanceHolder038.Execute(historyCodeTextBox, string.Empty);
		// historyCodeTextBox gets a further call with the value returned by InstanceHolder112,
		// placed after its string.Empty call. nameBox below follows the same two-step pattern.
		SingletonHolder0253.Execute(historyCodeTextBox, InstanceHolder112.Invoke());
		InstanceHolder038.Execute(emailBox, string.Empty);
		InstanceHolder038.Execute(codeBox, string.Empty);
		InstanceHolder038.Execute(nameBox, string.Empty);
		SingletonHolder0253.Execute(nameBox, InstanceHolder112.Invoke());
		InstanceHolder038.Execute(phoneBox, string.Empty);
		InstanceHolder038.Execute(remarkBox, string.Empty);
	}
}
