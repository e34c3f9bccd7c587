/*
 * Builds a script string for one form element by joining fixed text pieces, the caller's element
 * type string and element id, and for text boxes the value, then runs it in the primary WebView2
 * page. The enum case picks the separator and suffix; only the button-click case prepares a second
 * script, run after the first completes.
 */
using DevComponents.DotNetBar;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Resources;
using System.Runtime.CompilerServices;

namespace TelvoLio.LEEP {
    public partial class NICSForm : OfficeForm {
        /// <summary>
        /// value is read only by the textBox and stateTextBox cases; string.Concat treats a null
        /// value as empty text, so leaving it out puts nothing between the suffix and the end
        /// piece.
        /// </summary>
        private async void automateForm(elementType type, string elementType1, string elementId, string value = null) {
            var scriptResult = string.Empty;
            string response = string.Empty;
            // An enum value with no case here leaves scriptResult empty, and that empty string is
            // still passed to ExecuteScriptAsync below.
            switch (type) {
                case elementType.checkBox:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "checkBox" });
                    break;
                case elementType.IOcheckBox:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "IOcheckBox" });
                    break;
                case elementType.radioButton:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "radioButton" });
                    break;
                case elementType.textBox:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "textBox", value, "{end}" });
                    break;
                case elementType.stateTextBox:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "textBox", value, "{end}" });
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "stateTextBox", value, "{end}" });
                    break;
                case elementType.triggerChange:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "triggerChange" });
                    break;
                case elementType.continueButton:
                    // Button cases join with the button separator rather than the plain separator
                    // used by the other cases.
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{buttonSeparator}", elementId, "continueButton" });
                    break;
                case elementType.buttonClick:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{buttonSeparator}", elementId, "continueButton" });
                    string result = string.Concat(new String[] { "{prefix}", elementType1, "{buttonSeparator}", elementId, "buttonClicked" });
                    // Assigning response is what triggers a second script; every other case leaves
                    // it empty.
                    response = result;
                    break;
                case elementType.focusOnElement:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "focusOnElement" });
                    break;
                case elementType.setElementValue:
                    scriptResult = string.Concat(new String[] { "{prefix}", elementType1, "{separator}", elementId, "setElementValue" });
                    break;
            }

            // The second script is awaited only after this one finishes, so the button-click pair
            // runs in this order.
            await primaryWebView.CoreWebView2.ExecuteScriptAsync(scriptResult);

            if (!string.IsNullOrEmpty(response)) {
                await primaryWebView.CoreWebView2.ExecuteScriptAsync(response);
            }
        }
    }
}
