/*
 * Turns an element kind and an XPath into a JavaScript snippet and runs it in the secondary
 * WebView2 page, so fields on the loaded page can be clicked, filled, focused or made to fire
 * their own events. Each snippet finds the first node matching the XPath with document.evaluate
 * and then acts on it. Text values are embedded through EscapeScriptValue so they stay inside a
 * single-quoted JavaScript string.
 */
using System;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// This form will point to a screen at the FBI NICSWeb site
    /// and preload the data (once it is available)
    /// </summary>
    public partial class NICSForm : OfficeForm
    {
        #region ExecuteScript
        /// <summary>
        /// Builds a script for the element found by XPath and runs it in the secondary browser.
        /// Because this is async void, callers cannot await it, so scripts issued back to back may
        /// finish in any order. Only textBox and setElementValue read value.
        /// </summary>
        private async void ExecuteScript(elementType elementType, string xPath, string value = "NotAValue")
        {
            // getValue holds the main script and valueToAppend an optional second script; both
            // start empty, so an elementType with no case runs an empty script and no follow-up.
            string getValue = string.Empty;
            string valueToAppend = string.Empty;
            switch (elementType)
            {
                case elementType.checkBox:
                    // checkBox clicks unconditionally and so toggles the current state, whereas
                    // radioButton below only clicks when the button is unchecked.
                    getValue = "var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; obj.click();";
                    break;
                case elementType.IOcheckBox:
                    // IOcheckBox clicks the parent node instead of the matched input itself.
                    getValue = "var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; obj.parentNode.click();";
                    break;
                case elementType.radioButton:
                    getValue = "var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; if(!obj.checked) obj.click();";
                    break;
                case elementType.textBox:
                    // Sets the value through the native HTMLInputElement setter rather than
                    // obj.value, then dispatches a bubbling input event and a change event so the
                    // page's handlers see the edit. Nothing runs when the value already matches,
                    // so repeated calls fire no extra events. Example: O'Neil is embedded as
                    // 'O\'Neil'.
                    getValue = "var obj = document.evaluate('" + xPath +
                               @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; var value = '" + EscapeScriptValue(value) + @"'; function fireEvent(obj,evt){var fireOnThis=obj;
                      if( document.createEvent ) {var evObj = document.createEvent('HTMLEvents');evObj.initEvent(evt,true,false);fireOnThis.dispatchEvent(evObj); }else if( document.createEventObject ) {  fireOnThis.fireEvent('on'+evt);}} if(obj.value != value) {var nativeInputValueSetter = Object.getOwnPropertyDescriptor(window.HTMLInputElement.prototype, 'value').set; nativeInputValueSetter.call(obj,value); obj.dispatchEvent(new Event('input', {bubbles: true})); fireEvent(obj,'change');}";
                    break;
                case elementType.stateTextBox:
                    using (DataAccess da = FFLHelper.GetDataAccess())
                    {
                        // Fires only a change event and leaves the element's value untouched;
                        // fireEvent falls back to fireEvent('on'+evt) where document.createEvent
                        // does not exist.
                        getValue = @"function fireEvent(obj,evt){var fireOnThis=obj;  if( document.createEvent ) {var evObj = document.createEvent('HTMLEvents');evObj.initEvent(evt,true,false);fireOnThis.dispatchEvent(evObj);} else if( document.createEventObject ) {  fireOnThis.fireEvent('on'+evt);}  } var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; fireEvent(obj,'change');";
                    }

                    break;
                case elementType.triggerChange:
                    // Fires input and then change without writing a value.
                    getValue = "var obj = document.evaluate('" + xPath +
                               @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; function fireEvent(obj,evt){var fireOnThis=obj;  if( document.createEvent ) {var evObj = document.createEvent('HTMLEvents');evObj.initEvent(evt,true,false);fireOnThis.dispatchEvent(evObj);} else if( document.createEventObject ) {  fireOnThis.fireEvent('on'+evt);}  } obj.dispatchEvent(new Event('input', {bubbles: true})); fireEvent(obj,'change')";
                    break;
                case elementType.continueButton:
                    // Removes the disabled attribute but does not click.
                    getValue = "var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; if(obj.disabled == true) obj.removeAttribute('disabled'); var originalValue = obj.value;";
                    break;
                case elementType.buttonClick:
                    // Split into two scripts: this one enables the button, and valueToAppend
                    // clicks it once the first script has completed.
                    getValue = "var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; if(obj.disabled == true) obj.removeAttribute('disabled'); var originalValue = obj.value;";
                    valueToAppend = "var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; obj.click();";
                    break;
                case elementType.focusOnElement:
                    // Moves focus to the matched element.
                    getValue = "var obj = document.evaluate('" + xPath + @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; obj.focus();";
                    break;
                case elementType.setElementValue:
                    getValue = "var obj = document.evaluate('" + xPath +
                               @"', document, null, XPathResult.FIRST_ORDERED_NODE_TYPE, null).singleNodeValue; obj.innerText ='" + EscapeScriptValue(value) + "';";
                    break;
            }

            try
            {
                // Awaiting the first script before the second keeps the enable-then-click order
                // within a single call.
                await secondaryWebView.CoreWebView2.ExecuteScriptAsync(getValue);

                if (!string.IsNullOrEmpty(valueToAppend))
                    await secondaryWebView.CoreWebView2.ExecuteScriptAsync(valueToAppend);
            }
            catch (Exception msg)
            {
                // Exceptions from the script calls are only written to debug output and never
                // reach the caller.
                System.Diagnostics.Debug.WriteLine(msg);
            }
        }

        /// <summary>
        /// Backslashes are escaped first so the backslashes added for quotes and line breaks are
        /// not doubled again: a\b'c becomes a\\b\'c. A null value becomes an empty string.
        /// </summary>
        private static string EscapeScriptValue(string text)
        {
            if (text == null)
                return string.Empty;
            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }
        #endregion // ExecuteScript

    }
}
