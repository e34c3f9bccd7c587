/*
 * Loads firearms-licence search results into a grid and plots each row that has usable coordinates
 * as a labelled map marker; the rest handles the search boxes. RefreshResults reads a connection
 * value from the app config, queries through DBCommon, binds the resulting table to the grid and
 * rebuilds the marker overlay. It then sets the context menu item and side panel from the first
 * row and a stored setting. The key handlers move focus between the address box and the search
 * button and save the typed address as a setting. AutoCompleteSearch strips a disallowed character
 * from a text box and raises a desktop alert.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using TelvoLio.Core;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Security.Policy;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Dapper;
using Singletons;


namespace TelvoLio.Dashboad.FFLSearch
{
    public partial class Mainform : OfficeForm{

        /// <summary>
        /// Reloads the grid and map from a fresh query. Any exception is reported to the user by the
        /// outer catch, and a failure leaves the previous grid and markers partly or wholly in place.
        /// </summary>
        private void RefreshResults()
        {
            try
            {
                // The configured value must split into at least three parts; with fewer, indexing
                // parts throws and the outer catch shows the message.
                string connectionInfo = DBCommon.GetAppConfig().Rows[0][StringTable.ReadInternedString(37081)].ToString();
                string[] parts = connectionInfo.Split(new char[] {
        (char)58});
                string query = StringTable.ReadInternedString(155706);
                dataTable = DBCommon.GetAPIFFLData(dbConnection, query, 0, 0, parts[0], parts[1], parts[2], true);
                // The grid is rebound before the overlays are cleared, so a failed query leaves
                // the old grid and markers untouched.
                resultGrid.PrimaryGrid.DataSource = dataTable;
                routeOverlay.Markers.Clear();
                markerOverlay.Markers.Clear();
                if (dataTable.Rows.Count > 0)
                {
                    string address2 = "";
                    int i=0;
                    while ( i< dataTable.Rows.Count)
                    {
                        // address2 becomes a fixed string-table text whenever either of the two
                        // checked columns has a value, and is empty only when both are empty.
                        if (string.IsNullOrEmpty(dataTable.Rows[i][StringTable.ReadInternedString(151861)].ToString()) && string.IsNullOrEmpty(dataTable.Rows[i][StringTable.ReadInternedString(151870)].ToString()))
                        {
                            address2 = string.Empty;
                        }
                        else
                        {
                            address2 = StringTable.ReadInternedString(151731);
                        }
                        // A row whose coordinates fail to convert is skipped silently, and the
                        // remaining rows still get markers.
                        try
                        {
                            double lat = Convert.ToDouble(dataTable.Rows[i][StringTable.ReadInternedString(151760)]);
                            double lng = Convert.ToDouble(dataTable.Rows[i][StringTable.ReadInternedString(151777)]);
                            // The label joins row fields with fixed separators and line breaks,
                            // ending with the address2 text.
                            string[] opts = new string[] {
                                dataTable.Rows[i][StringTable.ReadInternedString(38761)].ToString(),
                                Environment.NewLine,
                                dataTable.Rows[i][StringTable.ReadInternedString(37081)].ToString(),
                                Environment.NewLine,
                                dataTable.Rows[i][StringTable.ReadInternedString(142194)].ToString(),
                                Environment.NewLine,
                                dataTable.Rows[i][StringTable.ReadInternedString(37054)].ToString(),
                                StringTable.ReadInternedString(37000),
                                dataTable.Rows[i][StringTable.ReadInternedString(37063)].ToString(),
                                StringTable.ReadInternedString(36997),
                                dataTable.Rows[i][StringTable.ReadInternedString(37074)].ToString(),
                                Environment.NewLine,
                                dataTable.Rows[i][StringTable.ReadInternedString(53351)].ToString(),
                                Environment.NewLine,
                                StringTable.ReadInternedString(151879),
                                Environment.NewLine,
                                address2 };
                            AddLabeledMarker(lat, lng, string.Concat(opts));
                        }
                        catch
                        {
                        }
                        i = (i + 1);
                    }
                    // The overlay is added and the map zoomed only when rows exist; an empty
                    // result leaves the map with no markers.
                    mapControl.Overlays.Add(markerOverlay);
                    mapControl.ZoomAndCenterMarkers(StringTable.ReadInternedString(151916));
                }
                try
                {
                    // The menu item shows only if the first row's value equals the config value;
                    // on an empty table Rows[0] throws and the catch hides the item.
                    contextMenuItem.Visible = (dataTable.Rows[0][StringTable.ReadInternedString(37081)].ToString() == DBCommon.GetAppConfig().Rows[0][StringTable.ReadInternedString(37081)].ToString());
                }
                catch
                {
                    contextMenuItem.Visible = (0 != 0);
                }
                // A stored setting that cannot be converted to a boolean throws, which is reported
                // by the outer catch.
                leftSlidePanel.Visible = Convert.ToBoolean(dbConnection.GetLPT3("infobar"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private void HandleSearchKeyDown(object sender, KeyEventArgs e)
        {
            // Return and Tab are suppressed so they never reach the text box; focus moves to
            // addressTextBox instead.
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                bool result = addressTextBox.Focus();
            }
        }

        private void AutoCompleteSearch(object sender, EventArgs e)
        {
            var textBox = sender as DevComponents.DotNetBar.Controls.TextBoxX;
            int totalResult = 0;

            string str = textBox.Text;
            // totalResult counts the allowed characters already passed, so it equals the index of
            // the first disallowed one.
            for (int i = 0; i < str.Length; i += 1)
            {
                char c = str[i];
                if (StringTable.ReadInternedString(158602).IndexOf(c) == -1)
                {
                    // Replace removes every occurrence of the offending character, not only the
                    // one found.
                    textBox.Text = (textBox.Text).Replace(c.ToString(), "");
                    // For "ab#" with '#' disallowed, totalResult is 2 and the new text "ab" has
                    // length 2, so the caret is set to 2 plus the resource value; otherwise it
                    // stays at 2.
                    if (totalResult == textBox.Text.Length)
                    {
                        textBox.SelectionStart = totalResult + ResourceReader.ReadInt32(52312);
                    }
                    else
                    {
                        textBox.SelectionStart = totalResult;
                    }
                    alertCount += 1;
                    DBConnect.mydesktopalert(StringTable.ReadInternedString(158623), alertCount, 1, 30000, eDesktopAlertColor.White, eAlertPosition.TopLeft).Show();


                    // Only the first disallowed character per call is handled before returning.
                    return;
                }
                totalResult += 1;
            }
        }

        private void HandleSearchKeyUp(object sender, KeyEventArgs e)
        {
            // The text is saved on every key release, before the key is checked, so the setting
            // follows each edit.
            bool saved = dbConnection.SetLPT3(StringTable.ReadInternedString(148097), addressTextBox.Text);
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                bool result = searchButton.Focus();
            }
        }

        private void ResetSearchBox(object sender, EventArgs e)
        {
            // The result box is cleared and focused only while leftSlidePanel is enabled.
            if (leftSlidePanel.Enabled)
            {
                resultBox.Text = string.Empty;
                resultBox.Focus();
            }
        }
    }
}
