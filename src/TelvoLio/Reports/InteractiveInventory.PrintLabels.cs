/*
 * Deletes grid rows, guards form closing and prints asset labels for an inventory form.
 * PrintLabels gets a semicolon-separated string from dbConnection.Connect and uses field 0 as the
 * printer name and field 5 as the roll selection. It opens the label file into the shared
 * currentLabel field, then fills and prints it once per data row whose Selected column is true.
 * FillLabelFields relies on currentLabel having been opened first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using System.Drawing.Design;
using DYMO.Label.Framework;


namespace TelvoLio.Reports
{
	public partial class InteractiveInventory : OfficeForm
	{
		private void ConfirmDeleteSelected(object sender, EventArgs e)
		{
			GridPanel panel = resultGrid.PrimaryGrid;
			if (panel.ActiveRow == null)
				return;
			// The index is taken before the dialog, so the row that was active when the prompt
			// appeared is the one removed.
			int rowIndex = panel.ActiveRow.Index;

			// Convert.ToString turns a null cell value into an empty prompt instead of throwing.
			string message = Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 0)?.Value);

			if (MessageBox.Show(message, string.Empty, MessageBoxButtons.YesNo,
				    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				panel.Rows.RemoveAt(rowIndex);
			}

			// The search box is cleared and refocused whether or not the user confirmed.
			searchTextBox.Text = string.Empty;
			searchTextBox.Focus();
		}

		private void OnFormClosing(object sender, CancelEventArgs e)
		{
			GridPanel panel = resultGrid.PrimaryGrid;

			// Closing is cancelled only when the first cell's text is exactly empty; a null value
			// gives null, so the form closes.
			if (panel.ActiveRow != null && panel.GetCell(panel.ActiveRow.Index, 0)?.Value?.ToString() == string.Empty)
				e.Cancel = true;
		}

		private void PrintLabels(object sender, EventArgs e)
		{
			if (IsLoaded())
			{
				TelvoLio.SystemSettings S;
				S = dbConnection.GetSystemSettingsRow();

				string CN = dbConnection.Connect(S.DBHost, S.DBUsername, S.DBPassword, "", S.CheckDBCert);

				if (!string.IsNullOrEmpty(CN))
				{
					// A string with fewer than six fields makes cstr[5] throw inside the try
					// below.
					string[] cstr = CN.Split(';');
					currentLabel = Framework.Open(dbConnection.GetDrivePath() + @"NFApp1.Dymo\Asset.label");

					// Once set, useRolls stays true for every later selected row.
					bool useRolls = false;
					ILabelWriterPrintParams printParams = Framework.CreateLabelWriterPrintParams();
					IPrinter ip = Framework.GetPrinters()[cstr[0]];

					var lwPrinter = ip as ILabelWriterPrinter;

					try
					{
						foreach (DataRow myRow in ((DataTable)resultGrid.PrimaryGrid.DataSource).Rows)
						{
							if (Convert.ToBoolean(myRow["Selected"]))
							{
								if (ip is ILabelWriterPrinter)
								{
									if (lwPrinter.SupportsAdvancedFeatures)
									{
										// Enum.Parse throws if cstr[5] is not a RollSelection
										// name; the catch then stops all remaining rows.
										printParams.RollSelection = (RollSelection)Enum.Parse(typeof(RollSelection), cstr[5]);
									}
									useRolls = true;
								}

								FillLabelFields(myRow);

								if ((useRolls))
								{
									currentLabel.Print(lwPrinter, printParams);
								}
								else
								{
									currentLabel.Print(ip);
								}
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Each named label object takes a fixed column position, for example var_Model takes
		/// column 3. Objects not listed keep their previous text.
		/// </summary>
		private void FillLabelFields(DataRow MyRow)
		{
			if (currentLabel == null)
				return;

			foreach (string ObjectName in currentLabel.ObjectNames)
			{
				if (!string.IsNullOrEmpty(ObjectName) && ObjectName != null)
				{
					switch (ObjectName)
					{
						case "var_BarCode03":
							// Barcode 03 and the serial number are upper-cased; other fields are
							// copied as they are.
							currentLabel.SetObjectText(ObjectName, MyRow[0].ToString().ToUpper());
							break;

						case "var_Importer":
							currentLabel.SetObjectText(ObjectName, MyRow[1].ToString());
							break;

						case "var_SerialNum":
							currentLabel.SetObjectText(ObjectName, MyRow[2].ToString().ToUpper());
							break;

						case "var_Model":
							currentLabel.SetObjectText(ObjectName, MyRow[3].ToString());
							break;

						case "var_BarCode01":
							currentLabel.SetObjectText(ObjectName, MyRow[4].ToString());
							break;

						case "var_Manufacturer":
							currentLabel.SetObjectText(ObjectName, MyRow[5].ToString());
							break;

						case "var_Caliber":
							currentLabel.SetObjectText(ObjectName, MyRow[6].ToString());
							break;

						case "var_Field01":
							currentLabel.SetObjectText(ObjectName, MyRow[7].ToString());
							break;

						case "var_BarCode02":
							currentLabel.SetObjectText(ObjectName, MyRow[8].ToString());
							break;

						case "var_MarkingFirearmType":
							currentLabel.SetObjectText(ObjectName, MyRow[9].ToString());
							break;

						case "var_Field02":
							currentLabel.SetObjectText(ObjectName, MyRow[10].ToString());
							break;
					}
				}
			}
		}

	}
}
