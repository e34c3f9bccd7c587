/*
 * Drives the form's period lookups. The three radio handlers clear the type combo and the results,
 * set the combo up from settings, and record the active mode in lastStatus. The two export
 * handlers read lastStatus back to pick a query template, then search with the combo text and the
 * chosen date. So a radio handler must run before an export for that mode, and a status that no
 * branch recognises makes an export stop early. DeleteSelectedRows may ask for confirmation before
 * calling DisposeSelectedItems, and RebuildTables replaces the cache and detail tables with
 * freshly loaded ones.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.ManControls;
using DataAccess;

namespace TelvoLio.ManDispose
{
    public partial class ManufactureDispose : OfficeForm
    {
        private void FirstOptionCheckedChanged(object sender, EventArgs e)
        {
            // The handler runs when the radio is checked and when it is unchecked; acting only
            // while it is checked stops the unchecked radio from resetting the combo.
            if (SingletonHolder31.IsChecked(firstOptionRadio))
            {
                InstanceHolder038.SetText(this.osTypeCombo, string.Empty);
                ClearSearchResults();
                SingletonHolder39.SetTypeOSP(this.osTypeCombo, (ComboTypeOSPEnum)ConfigValues.GetInt(30156));
                SingletonHolder1052.ToTypeOSPSupplier(this.osTypeCombo);
                ComboIndexSetter.SetSelectedIndex(this.osTypeCombo, ConfigValues.GetInt(30160));
                // ExportSelectedPeriod and ExportPeriodAndReset later match this status string:
                // resource 40220 selects template 90175 in the first and 91445 in the second.
                lastStatus = ResourceStrings.GetCurrentString(40220);
                // The combo stays editable only when setting 30164 is non-zero.
                InstanceHolder090.SetEnabled(this.osTypeCombo, ConfigValues.GetInt(30164) != 0);
            }
        }

        private void SecondOptionCheckedChanged(object sender, EventArgs e)
        {
            if (SingletonHolder31.IsChecked(customRadio))
            {
                InstanceHolder038.SetText(this.osTypeCombo, string.Empty);
                ClearSearchResults();
                SingletonHolder39.SetTypeOSP(this.osTypeCombo, (ComboTypeOSPEnum)ConfigValues.GetInt(30168));
                SingletonHolder1052.ToTypeOSPSupplier(this.osTypeCombo);
                ComboIndexSetter.SetSelectedIndex(this.osTypeCombo, ConfigValues.GetInt(30172));
                // Resource 40225 maps to template 90573 in both export handlers.
                lastStatus = ResourceStrings.GetCurrentString(40225);
                InstanceHolder090.SetEnabled(this.osTypeCombo, ConfigValues.GetInt(30176) != 0);
            }
        }

        private void ThirdOptionCheckedChanged(object sender, EventArgs e)
        {
            if (SingletonHolder31.IsChecked(fallbackRadio))
            {
                InstanceHolder038.SetText(this.osTypeCombo, string.Empty);
                ClearSearchResults();
                SingletonHolder39.SetTypeOSP(this.osTypeCombo, (ComboTypeOSPEnum)ConfigValues.GetInt(30180));
                SingletonHolder1052.ToTypeOSPSupplier(this.osTypeCombo);
                ComboIndexSetter.SetSelectedIndex(this.osTypeCombo, ConfigValues.GetInt(30184));
                // Only ExportSelectedPeriod recognises resource 40232, and there it also turns on
                // copying the combo text into codeTextBox; ExportPeriodAndReset returns without
                // searching for it.
                lastStatus = ResourceStrings.GetCurrentString(40232);
                InstanceHolder090.SetEnabled(this.osTypeCombo, ConfigValues.GetInt(30188) != 0);
            }
        }

        private void ExportSelectedPeriod(object sender, EventArgs e)
        {
            // Results are cleared before the status check, so even an unrecognised status leaves
            // the result view empty.
            ClearSearchResults();
            string text = lastStatus;
            int templateId;
            bool copyToCode = false;
            // Branches are tested in order and the first matching resource string wins. For
            // example, after ThirdOptionCheckedChanged sets lastStatus to resource 40232, only the
            // last branch matches, giving template 90965 with copyToCode set.
            if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40206)))
            {
                templateId = 89387;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40213)))
            {
                templateId = 89783;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40220)))
            {
                templateId = 90175;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40225)))
            {
                templateId = 90573;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40232)))
            {
                templateId = 90965;
                copyToCode = true;
            }
            else
            {
                return;
            }

            // With no type text the method stops here, after the results have already been
            // cleared.
            if (StringChecker.IsEmpty(SingletonHolder126.GetText(this.osTypeCombo)))
            {
                return;
            }
            // The template text is formatted with lookupKey to build the query, and the date from
            // dateInput is converted to text and passed along with it.
            string query = TextFormatter.Format(lookupKey, ResourceStrings.GetCurrentString(templateId));
            string typeText = SingletonHolder126.GetText(this.osTypeCombo);
            DateTime value = SingletonHolder0883.GetValue(this.dateInput);
            SearchAndShowResults(query, typeText, SingletonHolder032.ToDateText(ref value));
            if (copyToCode)
            {
                // This runs after the search, so codeTextBox receives the same combo text that was
                // searched.
                InstanceHolder038.SetText(this.codeTextBox, SingletonHolder126.GetText(this.osTypeCombo));
            }
        }

        private void ExportPeriodAndReset(object sender, EventArgs e)
        {
            // Unlike ExportSelectedPeriod, this method clears results only after a status matches,
            // so an unrecognised status leaves the current results in place.
            string text = lastStatus;
            int templateId;
            bool requireType = true;
            if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40206)))
            {
                templateId = 89387;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40213)))
            {
                templateId = 89783;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40220)))
            {
                // This is the same status as ExportSelectedPeriod's third branch, but it uses
                // template 91445.
                templateId = 91445;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40225)))
            {
                templateId = 90573;
            }
            else if (SingletonHolder0272.AreEqual(text, ResourceStrings.GetCurrentString(40199)))
            {
                // Status 40199 searches without a type: with requireType false, the empty-combo
                // check is skipped and an empty string is passed as the type text.
                templateId = 89063;
                requireType = false;
            }
            else
            {
                return;
            }

            ClearSearchResults();
            if (requireType && StringChecker.IsEmpty(SingletonHolder126.GetText(this.osTypeCombo)))
            {
                return;
            }
            string query = TextFormatter.Format(lookupKey, ResourceStrings.GetCurrentString(templateId));
            string typeText = requireType ? SingletonHolder126.GetText(this.osTypeCombo) : string.Empty;
            DateTime value = SingletonHolder0883.GetValue(this.dateInput);
            SearchAndShowResults(query, typeText, SingletonHolder032.ToDateText(ref value));
        }

        /// <summary>
        /// Items are disposed straight away unless deleteRadio is checked and the grid has no
        /// selected rows; in that case the user is asked first.
        /// </summary>
        private void DeleteSelectedRows(object sender, EventArgs e)
        {
            if (SingletonHolder31.IsChecked(deleteRadio))
            {
                if (SingletonHolder16.GetCount(SingletonHolder125.GetSelectedRows(this.resultGrid)) == 0)
                {
                    // The buttons and icon come from settings 30192 and 30196, and the dialog
                    // result, cast to int, must equal setting 30200 for disposal to go ahead.
                    if ((int)InstanceHolder095.ShowMessage(ResourceStrings.GetCurrentString(45469), ResourceStrings.GetCurrentString(45590), (MessageBoxButtons)ConfigValues.GetInt(30192), (MessageBoxIcon)ConfigValues.GetInt(30196)) == ConfigValues.GetInt(30200))
                    {
                        DisposeSelectedItems();
                        return;
                    }
                    // When the user declines, alertId is advanced by setting 30204 and the new
                    // value is passed to the desktop alert; nothing is disposed.
                    alertId += ConfigValues.GetInt(30204);
                    DesktopAlertService.Show(SingletonHolder1392.Create(ResourceStrings.GetCurrentString(45621), alertId, ConfigValues.GetInt(30208), ConfigValues.GetInt(30212), (eDesktopAlertColor)ConfigValues.GetInt(30216), (eAlertPosition)ConfigValues.GetInt(30220)));
                    return;
                }
            }
            DisposeSelectedItems();
        }

        private void HandleFormShown(object sender, EventArgs e)
        {
            // Once the form is shown, the whole form is passed to SingletonHolder03.Initialize.
            SingletonHolder03.Initialize(this);
        }

        private void RebuildTables()
        {
            // Both old tables are released first, then each field is reassigned from a fresh load.
            SingletonHolder0682.Release(cacheTable);
            SingletonHolder0682.Release(detailTable);
            // Whether the copied fill is requested depends on setting 30224 being non-zero.
            cacheTable = dataAccess.FillTableCopied(ConfigValues.GetInt(30224) != 0, ResourceStrings.GetCurrentString(51676));
            // Both tables get the same Apply call with resource 46274 right after loading.
            SingletonHolder58.Apply(cacheTable, ResourceStrings.GetCurrentString(46274));
            string query = ResourceStrings.GetCurrentString(91845);
            // The query text comes from resource 91845, and settings 30228 and 30232 supply the
            // next two arguments.
            detailTable = dataAccess.QueryTable(query, ConfigValues.GetInt(30228), ConfigValues.GetInt(30232), "", "");
            SingletonHolder58.Apply(detailTable, ResourceStrings.GetCurrentString(46274));
        }
    }
}
