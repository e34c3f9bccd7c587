/*
 * Writes an int from a seller form control into a cell of sellerTable. A helper test on the
 * control's content picks the source: if the test passes, the value is copied from the same column
 * of another table row, and otherwise it comes from the control itself. Utils.Try and
 * ComboBoxSetup are small nested helpers.
 */
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// The read and the write use the same column name but different row indices.
        /// </summary>
        private void SaveTextBoxValue()
        {
            DataRow row = Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(sellerTable), Helpers.IntConstants.Get(45868));
            string columnName = Helpers.StringResources.GetString(66679);
            int value;
            if (Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(checkReferenceTextBox)))
            {
                value = Helpers.ComboValueSelector.ToInt(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(sellerTable), Helpers.IntConstants.Get(45872)), Helpers.StringResources.GetString(66679)));
            }
            else
            {
                value = Helpers.IntParser.GetLength(Helpers.ControlText.GetText(checkReferenceTextBox));
            }
            Helpers.CellWriter.Add(row, columnName, value);
        }

        private void SaveComboBoxValue()
        {
            DataRow row = Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(sellerTable), Helpers.IntConstants.Get(45876));
            string columnName = Helpers.StringResources.GetString(24966);
            int value;
            // Here the test runs on the selection converted to text, while the else branch
            // converts that same selection straight to an int.
            if (Helpers.BoolCheck.IsTrue(Helpers.FieldAccessor.ToText(Helpers.ComboSelection.GetValue(sellerComboBox))))
            {
                value = Helpers.ComboValueSelector.ToInt(Helpers.RowAccessor2.GetItem(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(sellerTable), Helpers.IntConstants.Get(45880)), Helpers.StringResources.GetString(24966)));
            }
            else
            {
                value = Helpers.ComboValueSelector.ToInt(Helpers.ComboSelection.GetValue(sellerComboBox));
            }
            Helpers.CellWriter.Add(row, columnName, value);
        }

        public static class Utils
        {
            /// <summary>
            /// Catches every exception v throws, so Try returns normally whether v finishes or not.
            /// </summary>
            public static void Try(VoidDelegate v)
            {
                try
                {
                    v();
                }
                catch
                {
                }
            }
        }

        private sealed class ComboBoxSetup
        {
            /// <summary>
            /// Must be set before InitializeComboBox runs, because that method passes it to the
            /// binder.
            /// </summary>
            public ComboBox comboBox;

            internal void InitializeComboBox()
            {
                Helpers.ComboBinder.Bind(comboBox, Helpers.IntConstants.Get(90476), Helpers.IntConstants.Get(90480));
            }
        }

        /// <summary>
        /// The parameterless, void shape that Utils.Try accepts.
        /// </summary>
        public delegate void VoidDelegate();
    }
}
