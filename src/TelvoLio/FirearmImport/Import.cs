/*
 * Lets the user pick a file in an open-file dialog and hands its path to ImportFile. The click
 * handler sets up the dialog on every use, rejects a file name that fails a check, and shows any
 * exception in a message box.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.FirearmImport
{
	public partial class Import : OfficeForm
	{
		private DBConnect dbConnection;

		private DataTable firearmTable;

		private DataTable importTable;

		private DataTable errorTable;

		private bool canImport;

		private bool hasChanges;

		private long lastOffset;

		private string[] checkedColumns;

		private int[] columnLimits;

		private bool hasErrors;

		private int currentIndex;

		private IContainer components;

		private DevComponents.DotNetBar.Controls.TextBoxX filePathBox;

		private ButtonX browseButton;

		private LabelX statusLabel;

		private OpenFileDialog openFileDialog;

		private DevComponents.DotNetBar.Controls.DataGridViewX importGrid;

		private ButtonX importButton;

		private LabelX countLabel;

		private PanelEx topPanel;

		private PanelEx middlePanel;

		private PanelEx bottomPanel;

		private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;

		private LabelX fileLabel;

		private LabelX headerLabel;

		private LabelX modelLabel;

		private LabelX typeLabel;

		private LabelX nameLabel;

		private LabelX detailLabel;

		private LabelX noteLabel;

		private LabelX hintLabel;

		private ButtonX clearButton;

		private DevComponents.DotNetBar.Controls.TextBoxX pathTextBox;

		private ButtonX cancelButton;

		private SuperTooltip tooltip;

		private ButtonX closeButton;

		private void browseButton_Click(object sender, EventArgs e)
		{
			// Runs before the dialog opens, so this button update holds even if the user cancels
			// or the file is rejected.
			InstanceHolder0144.Invoke(importButton, IntConstants.GetFlag(53288) != 0);
			string fileName = string.Empty;
			SingletonHolder0463.Invoke(openFileDialog, StringResources.GetString(242854));
			// This setting joins a special-folder path, picked by a numeric constant, with a
			// resource string.
			InstanceHolder1198.Invoke(openFileDialog, InstanceHolder10910.Call(FolderLocator.Call((Environment.SpecialFolder)IntConstants.GetFlag(53292)), StringResources.GetString(242951)));
			InstanceHolder12510.Invoke(openFileDialog, StringResources.GetString(242986));
			Holder080.Invoke(openFileDialog, IntConstants.GetFlag(53296));
			StaticHolder043.Invoke(openFileDialog, IntConstants.GetFlag(53300) != 0);
			InstanceHolder0145.Invoke(openFileDialog, StringResources.GetString(243061));
			// Only a result other than this constant continues; otherwise the handler ends without
			// touching the path box.
			if ((int)InstanceHolder096.Invoke(openFileDialog) != IntConstants.GetFlag(53304))
			{
				try
				{
					fileName = KeyHolder.Invoke(openFileDialog);
					// A match against this resource string shows a message and returns before the
					// path box changes or ImportFile runs.
					if (InstanceHolder10.Call(SingletonHolder081.Call(fileName), StringResources.GetString(242679)))
					{
						MesaHolder.Call(StringResources.GetString(243086), StringResources.GetString(243258), (MessageBoxButtons)IntConstants.GetFlag(53308), (MessageBoxIcon)IntConstants.GetFlag(53312));
						return;
					}
					// Filled before ImportFile, so the box shows the chosen file even if the
					// import throws.
					InstanceHolder0902.Invoke(filePathBox, fileName);
					ImportFile(fileName);
				}
				catch (Exception ex)
				{
					// Catches failures from the check and from ImportFile; the text joins the
					// string taken from the exception with a resource string, under the same
					// caption as the rejection message.
					MesaHolder.Call(InstanceHolder10910.Call(StaticHolder013.Invoke(ex), StringResources.GetString(243277)), StringResources.GetString(243258), (MessageBoxButtons)IntConstants.GetFlag(53316), (MessageBoxIcon)IntConstants.GetFlag(53320));
				}
			}
		}
	}
}
