/*
 * Handles a selection change on any combo box wired to this form, using the sender's Name to
 * decide which field group to fill. It may first reset the selection, and when the combo's text
 * matches a marker string it opens a modal EventDialog or IDTypeDialog placed at the combo's
 * screen position, then re-selects or re-texts the combo from the dialog's result. If the final
 * SelectedIndex is not the excluded sentinel value, fields of the matching ComboDataDT row are
 * copied into currentForm and the corresponding text boxes, and focus moves on to the next
 * control. Otherwise a desktop alert naming the combo is raised and alertCount grows.
 */
using App.Singletons;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using TelvoLio.Controls;
using TelvoLio.Form4473;

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        private void HandleComboSelectionChanged(object sender, EventArgs e)
        {
            // Only the non-matching ID-type branch uses this, as the out target for TryParse and
            // then as the ref argument to InstanceHolder1332.Call.
            DateTime parsedDate = default;
            ComboBoxBase cb = (ComboBoxBase)sender;
            // When Sentinel41 reports true, the selection is forced to an index read from embedded
            // data before anything below reads cb.SelectedIndex or cb.Text.
            if (Sentinel41.Invoke(cb))
            {
                cb.SelectedIndex = EmbeddedDataReader.ReadInt32(45632);
            }

            int Result = SingletonHolder0153.Invoke(cb, Sentinel61.Invoke(cb.Text));

            string Option;
            if (cb.Text == EmbeddedStringReader.ReadString(22073))
            {
                // Stored in a field, so both dialogs below can open at the combo's top-left corner
                // in screen coordinates through FormPoint.
                lastMouseLocation = cb.PointToScreen(Point.Empty);

                Option = cb.Name;
                if (Option == EmbeddedStringReader.ReadString(145599))
                {
                    using (var r = new EventDialog())
                    {
                        r.FormPoint = lastMouseLocation;
                        r.myParent = EmbeddedStringReader.ReadString(14599);
                        // ShowDialog is modal, so r.newVenue is read only after the user closes
                        // the dialog, and the using block disposes the dialog once its values have
                        // been read.
                        r.ShowDialog();
                        SingletonHolder0462.Invoke(cb, EmbeddedDataReader.ReadInt32(45636) != 0);
                        Holder055.Invoke(cb);
                        SingletonHolder0462.Invoke(cb, EmbeddedDataReader.ReadInt32(45640) != 0);
                        // rowIndex is advanced for every row visited, by one of two embedded
                        // amounts chosen by whether the row's first looked-up column is empty, so
                        // it counts positions in the combo and not only matching rows. If no row's
                        // value equals r.newVenue, the loop ends without changing SelectedIndex.
                        int rowIndex = EmbeddedDataReader.ReadInt32(45644);
                        foreach (DataRow tDr in cb.ComboDataDT.Rows)
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(tDr[EmbeddedStringReader.ReadString(2289)])))
                            {
                                rowIndex += EmbeddedDataReader.ReadInt32(45648);
                            }
                            else if (Convert.ToString(tDr[EmbeddedStringReader.ReadString(145610)]) == r.newVenue)
                            {
                                cb.SelectedIndex = rowIndex;
                                break;
                            }
                            else
                            {
                                rowIndex += EmbeddedDataReader.ReadInt32(45652);
                            }
                        }
                    }
                }
                else if (Option == EmbeddedStringReader.ReadString(7941))
                {
                    using (var r = new IDTypeDialog())
                    {
                        r.FormPoint = lastMouseLocation;
                        r.myParent = EmbeddedStringReader.ReadString(14599);
                        DialogResult lastResult = r.ShowDialog();
                        SingletonHolder0462.Invoke(cb, EmbeddedDataReader.ReadInt32(45656) != 0);
                        Holder055.Invoke(cb);
                        SingletonHolder0462.Invoke(cb, EmbeddedDataReader.ReadInt32(45660) != 0);
                        // Assigning Text here can change the selection, and the ID-type handling
                        // below then acts on whatever index results.
                        cb.Text = r.newID;
                    }
                }
            }

            // The sentinel index skips every field update and leads straight to the alert at the
            // end of the method.
            if (cb.SelectedIndex != EmbeddedDataReader.ReadInt32(45664))
            {
                SingletonHolder072.Invoke(cb, EmbeddedDataReader.ReadInt32(45668));
                Option = cb.Name;
                string value;
                if (Option == EmbeddedStringReader.ReadString(145599))
                {
                    // Indexes ComboDataDT by SelectedIndex, which relies on the table's row order
                    // matching the combo's item order. A mismatch reads the wrong row or throws.
                    DataRow venueRow = cb.ComboDataDT.Rows[cb.SelectedIndex];
                    SingletonHolder1442.Invoke(currentForm, (int)venueRow[EmbeddedStringReader.ReadString(2289)]);
                    StaticHolder82.Invoke(currentForm, Convert.ToString(venueRow[EmbeddedStringReader.ReadString(22421)]));
                    // With the second column empty, the form gets the first column's text alone;
                    // otherwise EngineHolder.Call combines both columns. Either way the same value
                    // goes to currentForm and textBox48.
                    if (string.IsNullOrEmpty(Convert.ToString(venueRow[EmbeddedStringReader.ReadString(145660)])))
                    {
                        value = Convert.ToString(venueRow[EmbeddedStringReader.ReadString(145685)]);
                        InstanceHolder074.Invoke(currentForm, value);
                        textBox48.Text = value;
                    }
                    else
                    {
                        value = EngineHolder.Call(EmbeddedStringReader.ReadString(145710), venueRow[EmbeddedStringReader.ReadString(145685)], venueRow[EmbeddedStringReader.ReadString(145660)]);
                        InstanceHolder074.Invoke(currentForm, value);
                        textBox48.Text = value;
                    }
                    value = Convert.ToString(venueRow[EmbeddedStringReader.ReadString(145727)]);
                    SingletonHolder0872.Invoke(currentForm, value);
                    textBox49.Text = value;
                    // Three columns are joined through JoinHolder.Call and then passed to
                    // ThemeHolder.Call with no extra arguments, before being stored in currentForm
                    // and shown in textBox39.
                    value = ThemeHolder.Call(JoinHolder.Call(EmbeddedStringReader.ReadString(145750), venueRow[EmbeddedStringReader.ReadString(22440)], venueRow[EmbeddedStringReader.ReadString(22459)], venueRow[EmbeddedStringReader.ReadString(145775)]), Array.Empty<object>());
                    SingletonHolder0563.Invoke(currentForm, value);
                    textBox39.Text = value;
                    comboBaseThree.Focus();
                    return;
                }

                // Every name other than the ID-type combo is handled inside this block and returns
                // from it. Only the ID-type combo falls through to the row-copy code after the
                // block.
                if (Option != EmbeddedStringReader.ReadString(7941))
                {
                    if (Option == EmbeddedStringReader.ReadString(7902))
                    {
                        SingletonHolder118.Invoke(currentForm, Convert.ToString(StaticHolder91.Invoke(cb)));
                        secondComboBox.Focus();
                        return;
                    }
                    if (Option == EmbeddedStringReader.ReadString(8439))
                    {
                        DataRow selectedRow = cb.ComboDataDT.Rows[cb.SelectedIndex];
                        StaticHolder128.Invoke(currentForm, Convert.ToString(selectedRow[EmbeddedStringReader.ReadString(145872)]));
                        FileHolder.Invoke(currentForm, InstanceHolder031.Call(selectedRow[EmbeddedStringReader.ReadString(43133)]));
                        return;
                    }
                    if (Option == EmbeddedStringReader.ReadString(145643))
                    {
                        // Index 0 is handled apart: instead of storing the selected value,
                        // ClearForm resets the form, and focus stays where it was.
                        if (cb.SelectedIndex != 0)
                        {
                            DefaultHolder098.Invoke(currentForm, Convert.ToString(StaticHolder91.Invoke(cb)));
                            issueDateBox.Focus();
                            return;
                        }
                        ClearForm();
                    }
                    return;
                }

                DataRow idRow = cb.ComboDataDT.Rows[cb.SelectedIndex];
                DefaultHolder130.Invoke(currentForm, Convert.ToString(idRow[EmbeddedStringReader.ReadString(24604)]));
                // The value stored comes from comboBaseThree's current text, not from the selected
                // ID row.
                SingletonHolder118.Invoke(currentForm, comboBaseThree.Text);
                // The selected row's column, compared with a fixed string, decides whether
                // address, serial and date values are filled from the form or cleared.
                if (Convert.ToString(idRow[EmbeddedStringReader.ReadString(145792)]) == EmbeddedStringReader.ReadString(7686))
                {
                    checkBox26.Checked = EmbeddedDataReader.ReadInt32(45672) != 0;
                    TunnelHolder.Invoke(currentForm, EmbeddedDataReader.ReadInt32(45676));
                    value = SingletonHolder0973.Call(comboBaseThree.Text, EmbeddedStringReader.ReadString(145817), Holder064.Invoke(currentForm));
                    FilterHolder.Invoke(currentForm, value);
                    addressBox2.Text = value;
                    // An empty buyer name yields an empty string, so serialNumberBox and
                    // currentForm always receive the same value.
                    value = !string.IsNullOrEmpty(buyerNameBox.Text) ? buyerNameBox.Text : string.Empty;
                    FieldSetterHolder.Invoke(currentForm, value);
                    serialNumberBox.Text = value;
                    // The current date is kept only when both SingletonHolder0783 checks pass, one
                    // against DateTime.MinValue and one against a date from Holder058. If either
                    // check fails, only the date text box is emptied, and currentForm keeps its
                    // value.
                    if (SingletonHolder0783.Call(DefaultHolder026.Invoke(currentForm), DateTime.MinValue)
                        && SingletonHolder0783.Call(DefaultHolder026.Invoke(currentForm), Holder058.Call(EmbeddedStringReader.ReadString(145553))))
                    {
                        DockHolder.Invoke(currentForm, DefaultHolder026.Invoke(currentForm));
                    }
                    else
                    {
                        dateTextBox.Text = string.Empty;
                    }
                }
                else
                {
                    checkBox26.Checked = EmbeddedDataReader.ReadInt32(45680) != 0;
                    value = string.Empty;
                    FilterHolder.Invoke(currentForm, value);
                    addressBox2.Text = value;
                    value = string.Empty;
                    FieldSetterHolder.Invoke(currentForm, value);
                    serialNumberBox.Text = value;
                    dateTextBox.Text = string.Empty;
                    // If the embedded string does not parse as a date, DockHolder is not called
                    // and currentForm keeps its previous date, while the text box stays empty.
                    if (DateTime.TryParse(EmbeddedStringReader.ReadString(145824), out parsedDate))
                    {
                        DockHolder.Invoke(currentForm, InstanceHolder1332.Call(ref parsedDate));
                    }
                }

                // A second column of the same row chooses which set of three flags applies to the
                // date controls, independent of the branch taken above.
                if (Convert.ToString(idRow[EmbeddedStringReader.ReadString(145845)]) == EmbeddedStringReader.ReadString(7686))
                {
                    SingletonHolder1103.Invoke(dateBoxPrimary, EmbeddedDataReader.ReadInt32(45684) != 0);
                    SingletonHolder1103.Invoke(dateBoxSecondary, EmbeddedDataReader.ReadInt32(45688) != 0);
                    SingletonHolder1103.Invoke(dateComboOne, EmbeddedDataReader.ReadInt32(45692) != 0);
                }
                else
                {
                    SingletonHolder1103.Invoke(dateBoxPrimary, EmbeddedDataReader.ReadInt32(45696) != 0);
                    SingletonHolder1103.Invoke(dateBoxSecondary, EmbeddedDataReader.ReadInt32(45700) != 0);
                    SingletonHolder1103.Invoke(dateComboOne, EmbeddedDataReader.ReadInt32(45704) != 0);
                }
                buyerNameBox.Focus();
                return;
            }

            // Incrementing before the call gives each alert a count one higher than the one
            // before, and that count is passed to InstanceHolder0902.Call with the message.
            alertCount += EmbeddedDataReader.ReadInt32(45708);
            DefaultHolder004.Invoke(InstanceHolder0902.Call(
                EngineHolder.Call(EmbeddedStringReader.ReadString(145899), cb.Name, StaticHolder91.Invoke(cb)),
                alertCount,
                EmbeddedDataReader.ReadInt32(45712),
                EmbeddedDataReader.ReadInt32(45716),
                (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(45720),
                (eAlertPosition)EmbeddedDataReader.ReadInt32(45724)));
        }
    }
}
