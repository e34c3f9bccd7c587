/*
 * Fills a label's named objects from a data row, and handles Enter in an input box by looking up a
 * firearm row by control number and copying its fields into the form. FillLabelFromRow walks every
 * object name on the label and compares it with resource-string keys. Each matching key gets one
 * column's text, and some keys fall back to a second column when the first is empty.
 * HandleAddFirearmKey clears the disposal form before the lookup and clears the input box
 * afterwards, whether or not the lookup succeeded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.ManControls;
using DataAccess;

namespace TelvoLio.AssemblyDispose
{
    /// <summary>
    /// Manages the Assembly/Receiver Disposition form.
    /// </summary>
    public partial class AssemblyDisposition : OfficeForm
	{
		#region Privates

		/// <summary>
		/// Two keys map to each column, so a label holding either variant gets the same text. The
		/// row must contain every referenced column, because the DataRow indexer throws for a
		/// missing name.
		/// </summary>
		private void FillLabelFromRow(DataRow dr) {
			// With no label loaded, there is nothing to fill.
			if (label == null) {
				return;
			}

			foreach (string sKey in label.ObjectNames) {
				// Blank object names can never match a key, so they are skipped.
				if (string.IsNullOrEmpty(sKey)) {
					continue;
				}

				// Each match ends with continue, so a name is written at most once. Objects whose
				// names match no key keep their current text.
				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37699)))
				{ label.SetObjectText(sKey, dr["Item"].ToString()); continue; }

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37822)))
				{ label.SetObjectText(sKey, dr["Item"].ToString()); continue; }

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37740)))
				{ label.SetObjectText(sKey, dr["MakeMod"].ToString()); continue; }

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37857)))
				{ label.SetObjectText(sKey, dr["MakeMod"].ToString()); continue; }

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37967)))
				{ label.SetObjectText(sKey, dr["ModelType"].ToString()); continue; }

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37994)))
				{ label.SetObjectText(sKey, dr["ModelType"].ToString()); continue; }

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37781))) {
					// A DBNull value turns into an empty string, so it also triggers the fallback.
					// For example, a primary value of "" and a fallback of "X" writes "X".
					string sText = dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(2154)].ToString();
					label.SetObjectText(sKey, !string.IsNullOrEmpty(sText) ? sText : dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(9740)].ToString());
					continue;
				}

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37892))) {
					string sText = dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(2154)].ToString();
					label.SetObjectText(sKey, !string.IsNullOrEmpty(sText) ? sText : dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(9740)].ToString());
					continue;
				}

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37927))) {
					string sText = dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(20920)].ToString();
					label.SetObjectText(sKey, !string.IsNullOrEmpty(sText) ? sText : dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(9788)].ToString());
					continue;
				}

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(37950))) {
					string sText = dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(20920)].ToString();
					label.SetObjectText(sKey, !string.IsNullOrEmpty(sText) ? sText : dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(9788)].ToString());
					continue;
				}

				if (sKey.Equals(ResourceStrings.c91d0ede15ef4de54857698266b505e02(38015))) {
					string sText = dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(21021)].ToString();
					label.SetObjectText(sKey, !string.IsNullOrEmpty(sText) ? sText : dr[ResourceStrings.c91d0ede15ef4de54857698266b505e02(9765)].ToString());
					continue;
				}
			}
		}

		/// <summary>
		/// Only Enter is acted on; every other key passes through untouched.
		/// </summary>
		private void HandleAddFirearmKey(object sender, KeyEventArgs e){
			if (e.KeyCode == Keys.Enter) {
				// Clearing first means a failed lookup leaves the disposal fields blank rather
				// than showing stale values.
				this.ClearDisposalForm();

				try {
					var oBM = firearmGrid.BindingContext[firearmGrid.DataSource, firearmGrid.DataMember];
					
					// Single quotes are doubled to escape them in the Select filter, so O'Neil
					// becomes O''Neil. When no row matches, rows[0] throws and control jumps to
					// the catch block.
					DataRow[] rows = firearmTable.Select($"FormControlNum = '{Singleton045.Invoke(inputTextBox.Text).Replace("'", "''")}'");
					selectedRowIndex = firearmTable.Rows.IndexOf(rows[0]);
					FirearmIdBox.Text = firearmTable.Rows[selectedRowIndex]["MakeMod"].ToString();
					DescriptionBox.Text = firearmTable.Rows[selectedRowIndex]["ModelType"].ToString();
					CaliberBox.Text = firearmTable.Rows[selectedRowIndex]["Item"].ToString();
					ModelBox.Text = firearmTable.Rows[selectedRowIndex]["SerialNum"].ToString();

					buttonAddFirearm.Enabled = selectedRowIndex != -1;

					if (SpecialWorkflow.RD) {
						MessageDisplayer.Invoke(SingletonHolder0493.Invoke(DefaultMessageKind.Invoke()));
					}

					TypeCombo.Select();
				} catch {
					if (SpecialWorkflow.RD) {
						MessageDisplayer.Invoke(SingletonHolder0493.Invoke(ErrorMessageKind.Invoke()));
					}

					inputTextBox.Select();
				}

				inputTextBox.Text = string.Empty;
				// Both flags are true on this path, so the Enter key is consumed and never reaches
				// the text box.
				e.SuppressKeyPress = e.KeyCode != Keys.Tab;
				e.Handled = e.KeyCode == Keys.Enter;
			}
		}

        #endregion
    }
}
