/*
 * Event handlers for SellerForm, most of which call static Helpers methods with values drawn from
 * IntConstants and StringResources. OnTransferClick runs its checks on birthDayBox only while the
 * alertShown field is set; any failed check or exception shows a message where one applies and
 * resets the box. The other handlers set check states on combos, split one text box into three
 * fields, bind rows for the selected baseComboBox value, choose the ThirteenthStepIcon image, set
 * column widths by header text and drive the grid's delete menu item. LoadSalesData replaces the
 * buyerTable field and then binds its default view to cboRecords.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        private void OnTransferClick(object sender, EventArgs e)
        {
            // Nothing runs when FindForm returns null for this control.
            if (Helpers.FormFinder.FindForm(this) == null)
                return;
            // The checks below run only while alertShown is set; otherwise birthDayBox is cleared
            // and buyerIdIssuerTextBox refreshed, and the handler returns early.
            if (alertShown)
            {
                Helpers.ComboHasSelection.Refresh(stateCombo);
            }
            else
            {
                Helpers.ComboClearer.Clear(birthDayBox, Helpers.IntConstants.Get(31540));
                Helpers.ComboHasSelection.Refresh(buyerIdIssuerTextBox);
                return;
            }

            try
            {
                string text = Helpers.ControlText.GetText(birthDayBox);
                // The checks continue only when ComboCompare's result for the typed text equals
                // the looked-up constant; any other result leaves the box untouched.
                if (Helpers.ComboCompare.Compare(birthDayBox, text) == Helpers.IntConstants.Get(31544))
                {
                    // Text shorter than the constant length is first rewritten through the format
                    // string from resource 29814, then checked again, before any message appears.
                    if (Helpers.IntParser.GetLength(Helpers.ControlText.GetText(birthDayBox)) < Helpers.IntConstants.Get(31548))
                    {
                        Helpers.TextSetter.SetText(birthDayBox, Helpers.Formatter.Format(Helpers.StringResources.GetString(29814), Helpers.ControlText.GetText(birthDayBox)));
                        // The text is read again because the format call changed it, and the
                        // second comparison and the message must use the rewritten value.
                        text = Helpers.ControlText.GetText(birthDayBox);
                        if (Helpers.ComboCompare.Compare(birthDayBox, text) == Helpers.IntConstants.Get(31552))
                        {
                            // The message includes the text that failed, so it is shown before the
                            // box is cleared and emptied.
                            Helpers.MessageDialog.Show(Helpers.MessageFormatter.Format(Helpers.StringResources.GetString(70004), text, Helpers.StringResources.GetString(69899)), Helpers.StringResources.GetString(69922), (MessageBoxButtons)Helpers.IntConstants.Get(31556), (MessageBoxIcon)Helpers.IntConstants.Get(31560), (MessageBoxDefaultButton)Helpers.IntConstants.Get(31564));
                            Helpers.ComboClearer.Clear(birthDayBox, Helpers.IntConstants.Get(31568));
                            Helpers.TextSetter.SetText(birthDayBox, "");
                            Helpers.ComboHasSelection.Refresh(birthDayBox);
                        }
                    }
                    else
                    {
                        // Text at or above the length limit is not rewritten; it goes straight to
                        // the same message and reset that the second check uses.
                        Helpers.MessageDialog.Show(Helpers.MessageFormatter.Format(Helpers.StringResources.GetString(70004), text, Helpers.StringResources.GetString(69899)), Helpers.StringResources.GetString(69922), (MessageBoxButtons)Helpers.IntConstants.Get(31572), (MessageBoxIcon)Helpers.IntConstants.Get(31576), (MessageBoxDefaultButton)Helpers.IntConstants.Get(31580));
                        Helpers.ComboClearer.Clear(birthDayBox, Helpers.IntConstants.Get(31584));
                        Helpers.TextSetter.SetText(birthDayBox, "");
                        Helpers.ComboHasSelection.Refresh(birthDayBox);
                    }
                }
            }
            catch
            {
                // Any exception inside the try ends in the same reset as a failed check, but with
                // no message.
                Helpers.ComboClearer.Clear(birthDayBox, Helpers.IntConstants.Get(31588));
                Helpers.TextSetter.SetText(birthDayBox, "");
                Helpers.ComboHasSelection.Refresh(birthDayBox);
            }
        }

        private void ResetSourceSelection(object sender, EventArgs e)
        {
            // While alertShown is set, only the refresh runs and stateCombo keeps its state.
            if (alertShown)
            {
                Helpers.ComboHasSelection.Refresh(buyerIdIssuerTextBox);
                return;
            }

            Helpers.ComboClearer.Clear(stateCombo, Helpers.IntConstants.Get(31592));
            Helpers.ComboHasSelection.Refresh(buyerIdIssuerTextBox);
        }

        private void OnFirearmTypeChanged(object sender, EventArgs e)
        {
            if (Helpers.FormFinder.FindForm(this) == null)
                return;
            // The boolean passed is decided only by whether the looked-up constant is non-zero;
            // the two handlers after this one follow the same pattern with their own combo,
            // resource string and constant.
            Helpers.CheckedSetter.SetChecked(buyerStateComboBox, Helpers.StringResources.GetString(8636), Helpers.IntConstants.Get(31596) != 0);
        }

        private void OnLicenseTypeChanged(object sender, EventArgs e)
        {
            if (Helpers.FormFinder.FindForm(this) == null)
                return;
            Helpers.CheckedSetter.SetChecked(buyerIdTypeComboBox, Helpers.StringResources.GetString(58673), Helpers.IntConstants.Get(31600) != 0);
        }

        private void OnCustomerTypeChanged(object sender, EventArgs e)
        {
            if (Helpers.FormFinder.FindForm(this) == null)
                return;
            Helpers.CheckedSetter.SetChecked(baseComboBox, Helpers.StringResources.GetString(70154), Helpers.IntConstants.Get(31604) != 0);
        }

        private void ParseDelimitedInput(object sender, EventArgs e)
        {
            try
            {
                string text = Helpers.ControlText.GetText(checkAmountTextBox);
                // The separator array gets its length and its single filled slot from constants,
                // so the characters used for splitting are set by IntConstants.
                char[] separator = new char[Helpers.IntConstants.Get(31608)];
                separator[Helpers.IntConstants.Get(31612)] = (char)Helpers.IntConstants.Get(31616);
                string[] array = Helpers.StringSplitter.Split(text, separator);
                // Each target control takes the field at a constant index. If the split yields too
                // few fields, the indexing throws; the empty catch swallows it, and controls
                // already set before that point keep their new text.
                Helpers.TextSetter.SetText(birthStateCombo, array[Helpers.IntConstants.Get(31620)]);
                Helpers.TextSetter.SetText(cboSubCategory, array[Helpers.IntConstants.Get(31624)]);
                Helpers.TextSetter.SetText(cboCategory, array[Helpers.IntConstants.Get(31628)]);
            }
            catch
            {
            }
        }

        private void LoadCustomerData(object sender, EventArgs e)
        {
            try
            {
                // The selected value of baseComboBox is turned into text and used as the lookup
                // key. An exception here or in BindSellerData is swallowed, leaving the bound
                // controls as they were.
                DataTable rowsByColumn = Helpers.DataLookup.GetRows(database, Helpers.FieldAccessor.ToText(Helpers.SelectedValueReader.GetSelectedValue(baseComboBox)));
                BindSellerData(rowsByColumn);
            }
            catch
            {
            }
        }

        private void UpdateImage(object sender, EventArgs e)
        {
            PictureBox pictureBox = ThirteenthStepIcon;
            Bitmap image;
            // The alternate image is used only when the middle-name text equals resource 11538 and
            // the ID number text is empty; any other combination loads the default image.
            if (Helpers.StringEquality.Equals(Helpers.ControlText.GetText(sellerMiddleNameTextBox), Helpers.StringResources.GetString(11538))
                && Helpers.StringEquality.Equals(Helpers.ControlText.GetText(buyerIdNumberTextBox), string.Empty))
            {
                image = Helpers.AlternateImageLoader.Load();
            }
            else
            {
                image = Helpers.DefaultImageLoader.Load();
            }
            Helpers.ImageSetter.SetImage(pictureBox, image);
        }

        private void OnColumnHeaderClick(object sender, DevComponents.DotNetBar.Controls.DataColumnEventArgs e)
        {
            DevComponents.AdvTree.ColumnHeader header = e.ColumnHeader;
            string headerText = Helpers.ColumnHeaderName.Get(header);
            // The header text is tested against six resource strings in turn. The first match sets
            // that header's width from its own constant, and text matching none of them returns
            // without changing anything.
            if (Helpers.StringEquality.Equals(headerText, Helpers.StringResources.GetString(2289)))
            {
                Helpers.WidthSetter.Set(Helpers.HeaderWidth.Get(header), Helpers.IntConstants.Get(31632));
            }
            else if (Helpers.StringEquality.Equals(headerText, Helpers.StringResources.GetString(58542)))
            {
                Helpers.WidthSetter.Set(Helpers.HeaderWidth.Get(header), Helpers.IntConstants.Get(31636));
            }
            else if (Helpers.StringEquality.Equals(headerText, Helpers.StringResources.GetString(33796)))
            {
                Helpers.WidthSetter.Set(Helpers.HeaderWidth.Get(header), Helpers.IntConstants.Get(31640));
            }
            else if (Helpers.StringEquality.Equals(headerText, Helpers.StringResources.GetString(33823)))
            {
                Helpers.WidthSetter.Set(Helpers.HeaderWidth.Get(header), Helpers.IntConstants.Get(31644));
            }
            else if (Helpers.StringEquality.Equals(headerText, Helpers.StringResources.GetString(45395)))
            {
                Helpers.WidthSetter.Set(Helpers.HeaderWidth.Get(header), Helpers.IntConstants.Get(31648));
            }
            else
            {
                if (!Helpers.StringEquality.Equals(headerText, Helpers.StringResources.GetString(33876)))
                    return;
                Helpers.WidthSetter.Set(Helpers.HeaderWidth.Get(header), Helpers.IntConstants.Get(31652));
            }
        }

        private void OnItemsMouseDown(object sender, MouseEventArgs e)
        {
            // Only the mouse button whose value equals the looked-up constant is handled; every
            // other button is ignored.
            if ((int)Helpers.MouseButtonReader.GetButton(e) != Helpers.IntConstants.Get(31656))
                return;
            DataGridView.HitTestInfo hitTestInfo = Helpers.GridHitTester.HitTest(dataGrid2, Helpers.MouseX.Get(e), Helpers.MouseY.Get(e));
            // When the hit type is not the constant value, only the delete menu item's visibility
            // is set, and the selection and cells stay as they are.
            if ((int)Helpers.HitTestType.Get(hitTestInfo) != Helpers.IntConstants.Get(31660))
            {
                Helpers.MenuItemVisibility.Set(firearmDeleteMenuItem, Helpers.IntConstants.Get(31672) != 0);
                return;
            }

            // Selection is cleared before the cell found at the hit row index is passed to
            // SetEnabled, so earlier selections do not carry over.
            Helpers.SelectionClearer.Clear(dataGrid2);
            Helpers.ControlEnabler.SetEnabled(Helpers.CellValueAccessor2.FindCell(Helpers.GridRowsProvider.GetGridRows(dataGrid2), Helpers.HitTestRowIndex.Get(hitTestInfo)), Helpers.IntConstants.Get(31664) != 0);
            Helpers.MenuItemVisibility.Set(firearmDeleteMenuItem, Helpers.IntConstants.Get(31668) != 0);
        }

        private void LoadSalesData()
        {
            string sqlString;
            // The query from resource 70193 is used only when Licensing.IsActive is true and
            // checkEnabledSwitch reads true; otherwise resource 71661 is used.
            if (Helpers.Licensing.IsActive() && Helpers.ToggleSwitchReader.GetValue(checkEnabledSwitch))
            {
                sqlString = Helpers.StringResources.GetString(70193);
            }
            else
            {
                sqlString = Helpers.StringResources.GetString(71661);
            }

            // buyerTable is replaced on each call, so the later steps always work on the table
            // from this query.
            buyerTable = Helpers.DataQuery.RunQuery(database, sqlString, Helpers.IntConstants.Get(31676), Helpers.IntConstants.Get(31680), "", "", "", Helpers.IntConstants.Get(31684) != 0);
            Helpers.TableDisposer.Refresh(buyerTable);
            // The default view is bound to cboRecords before ComboClearer runs, so the clear acts
            // on the newly bound list.
            Helpers.DataSourceSetter.Set(cboRecords, Helpers.DefaultViewReader.Get(buyerTable));
            Helpers.ComboClearer.Clear(cboRecords, Helpers.IntConstants.Get(31688));
        }
    }
}
