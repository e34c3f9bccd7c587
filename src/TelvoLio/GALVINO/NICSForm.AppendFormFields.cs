/*
 * Fills fields of a web page shown in an embedded WebView2 by building JavaScript snippets and
 * running them with ExecuteScriptAsync. Each snippet looks up the first element whose tag name
 * matches the target, reaches into its contentWindow document, and sets a value, clicks a control
 * or fires a change event. AppendFormFields chooses the element ids and values from currentForm,
 * and AppendFieldAsync builds and runs each script. Initialization injects helper scripts into the
 * page, and a posted advanceTicket message with the value complete starts ProcessFormAsync again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Dapper;
using TelvoLio.Models;
using DevComponents.DotNetBar.Controls;
using Microsoft.Web.WebView2.WinForms;
using System.Threading;
using Microsoft.Web.WebView2.Core;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace TelvoLio.GALVINO
{
    /// <summary>
    /// NICS background stuff is here
    /// </summary>
    public partial class NICSForm : OfficeForm
    {
        #region CodeSnippets

        /// <summary>
        /// AppendFieldAsync is async void, so these calls are not awaited. Their scripts are issued
        /// in order, but this method returns without waiting for any of them to finish.
        /// </summary>
        void AppendFormFields(string strTargetPage)
        {
            // 1) Email Address Fill
            AppendFieldAsync(strTargetPage, "EmailAddress", elementType.textareaInput, currentForm.Email);

            // 2) Phone Number
            AppendFieldAsync(strTargetPage, "PhoneNumber", elementType.textareaInput, currentForm.HomePhone);

            // 3) Gun Show flag
            if (string.IsNullOrEmpty(currentForm.GunShow))
            {
                // An empty GunShow still targets IsGunShowYes, but with an empty value.
                AppendFieldAsync(strTargetPage, "IsGunShowYes", elementType.selectType, "");
            }
            else if (currentForm.GunShow.Equals("Yes"))
            {
                // Only the first letter is sent, so "Yes" becomes "Y".
                AppendFieldAsync(strTargetPage, "IsGunShowYes", elementType.selectType, currentForm.GunShow.Substring(0, 1));
            }
            else
            {
                // Any other text, such as "No", is passed whole to the IsGunShowNo element.
                AppendFieldAsync(strTargetPage, "IsGunShowNo", elementType.selectType, currentForm.GunShow);
            }

            // 4) Gun Show Admission type
            if (!string.IsNullOrEmpty(currentForm.AdmissionType)) { AppendFieldAsync(strTargetPage, "SellerGunShowAdmissionType", elementType.gunShowAdminClick, currentForm.AdmissionType); }
        }

        #endregion CodeSnippets

        #region JavascriptSupport

        /// <summary>
        /// Builds a single script for the given element type and runs it only if it is not blank.
        /// Only values go through ToJsString. The target tag and element name are placed into the
        /// script verbatim, so they must not contain quote characters.
        /// </summary>
        async void AppendFieldAsync(string theTargetpage, string theElementName, elementType type, string value = "")
        {
            string script = string.Empty;
            switch (type)
            {
                case elementType.textareaInput:
                    script = $"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('{theElementName}').value = {ToJsString(value)}";
                    break;
                case elementType.elementById:
                    script = $"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('{theElementName}').click()";
                    break;
                case elementType.selectType:
                    // The change event is sent to the first element whose name is the id with "Id"
                    // removed. For "IsGunShowYes" there is no "Id" to remove, so the name is the
                    // same as the id.
                    script = $"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('{theElementName}').value = {ToJsString(value)};\n document.getElementsByTagName('{theTargetpage}')[0].contentWindow.document.getElementsByName('{theElementName.Replace("Id", "")}')[0].dispatchEvent(new Event('change'))";
                    break;
                case elementType.SelectTextMatch:
                    // Only the first run of digits in the value is used, so "Unit 12B" sets '12'.
                    // If there are no digits, the match is empty and the value becomes ''.
                    script = $"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('{theElementName}').value = '" + Regex.Match(value, "[0-9]+") + "'";
                    break;
                case elementType.gunShowAdminClick:
                    // This case ignores theTargetpage and theElementName. It scans every table in
                    // the first iframe whose id contains GunShowAdmission and reads a label from
                    // the top-level element 'table_' plus that id. If the label contains the
                    // value, it clicks the first input in the table's second row.
                    script = $@"a = document.getElementsByTagName('iframe')[0].contentWindow.document.querySelectorAll('table');for (let k=0; k<a.length; ++k){{b = a[k].id; console.log(b); if (b.includes('GunShowAdmission')){{c = document.getElementById('table_' + b).children[0].childNodes[0].children[0].children[2].children[0].innerHTML;if (c.includes({ToJsString(value)})){{g = a[k].children[0].children[1].querySelectorAll('input');g[0].click();}}}}}}";
                    break;
                case elementType.documentbyIDinText:
                    script = $"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('{theElementName}').innerText = {ToJsString(value)}";
                    break;
                case elementType.NameUpperLower:
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Capitalises the first letter and lowercases the rest, so "sMITH" becomes
                        // "Smith". An empty value leaves the script blank, and nothing runs.
                        script = $"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('{theElementName}').value = {ToJsString(value.Substring(0, 1).ToUpper() + value.Substring(1).ToLower())}";
                    }
                    break;
                case elementType.Multibox:
                    // Unchecks each listed checkbox one script at a time. It then clicks the
                    // checkbox named Race plus the first run of capital letters in the value, so
                    // "BK" clicks RaceBK. This case returns early and skips the shared execution
                    // below.
                    List<string> racenames = new List<string> { "AR", "BK", "AQ", "CA", "UN", "IN", "HP", "WH", "UN" };

                    for (int i = 0; i < 9; ++i)
                    {
                        script = $"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('Race{racenames[i]}').checked = false";
                        await webView21.CoreWebView2.ExecuteScriptAsync(script);
                    }
                    await webView21.CoreWebView2.ExecuteScriptAsync($"document.getElementsByTagName(\"{theTargetpage}\")[0].contentWindow.document.getElementById('Race{Regex.Match(value, "[A-Z]+").Value}').click()");
                    return;
            }

            if (!string.IsNullOrWhiteSpace(script))
            {
                await webView21.CoreWebView2.ExecuteScriptAsync(script);
            }
        }

        private static string ToJsString(string value)
        {
            // Null is treated as empty. The JSON string literal is double-quoted with escapes, so
            // it is also a valid JavaScript string, and O'Neil becomes "O'Neil".
            return JsonConvert.SerializeObject(value ?? string.Empty);
        }

        #endregion JavascriptSupport

        #region WebView2

        /// <summary>
        /// Returns the ticketnum of the first active entry in iFrames. It returns an empty string
        /// when the list is empty or no entry is active.
        /// </summary>
        private string FindFrameSource()
        {
            var result = string.Empty;
            if (iFrames.Count > 0)
            {
                foreach (var ticket in iFrames)
                {
                    if (!ticket.isActive)
                    {
                        continue;
                    }

                    result = ticket.ticketnum;
                    break;
                }
            }
            return result;
        }

        #endregion WebView2

        #region WebViewHandlers

        async void OnWebViewInitializedAsync(object sender, CoreWebView2InitializationCompletedEventArgs e)
        { 
            htmlModels.Clear();
            
            // The three injections are awaited one after another. postMessageToC is added to the
            // page before the hover function that calls postMessage is defined and run.
            await webView21.CoreWebView2.ExecuteScriptAsync($"var script = document.createElement(\"script\");script.innerHTML = `{postMessageToC}`;document.body.appendChild(script);");
            // Defines a hover function that posts a GridSize message with DataGrid1's
            // scrollHeight, then calls it once straight away.
            await webView21.CoreWebView2.ExecuteScriptAsync("document.getElementById('custListingImage').hover = function windowSizer() {window.chrome.webview.postMessage(`{'key': 'GridSize', 'value': '${document.getElementById('Iframe1711').children[0].contentWindow.document.getElementById('DataGrid1').scrollHeight}'}`);}; document.getElementById('custListingImage').hover();");
            await webView21.CoreWebView2.ExecuteScriptAsync($"var script = document.createElement(\"script\");script.innerHTML = `{scriptAddEvent}`;document.body.appendChild(script);");
        }

        void OnWebMessageReceived2(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // Expects each message to be a JSON string with key and value fields. This handler
            // acts only on the advanceTicket key.
            var testC = JsonConvert.DeserializeObject<jsonobject>(e.TryGetWebMessageAsString());
            if (testC.key == "advanceTicket")
            {
                if (testC.value == "complete")
                {
                    // Blocks this handler's thread for half a second before ProcessFormAsync runs.
                    Thread.Sleep(500);
                    ProcessFormAsync();
                }
            }
        }

        void OnFormLoad2(object sender, EventArgs e)
        {
            htmlModels.Clear();

            // Navigates the secondary view to the portal address and gives the layout's first two
            // rows equal 50 percent heights.
            secondaryWebView.Source = new Uri(portal);

            layoutPanel.RowStyles[0].SizeType = SizeType.Percent;
            layoutPanel.RowStyles[0].Height = 50F;
            layoutPanel.RowStyles[1].SizeType = SizeType.Percent;
            layoutPanel.RowStyles[1].Height = 50F;
        }

        #endregion WebViewHandlers

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then defers to the
            // base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
