/*
 * Reacts to WebView2 navigation completions on the NICS form by asking the page, for each tracked
 * iframe model, which of three same-named select elements is enabled, then running one matching
 * step. On a successful navigation, the first model whose ordinance is not Other triggers at most
 * one of ShowFormAlerts, ValidateForm or AppendFormFields. Its is_selected, is_validated and
 * is_appended flags keep each step from repeating. On an aborted or cancelled navigation, one
 * flagged model is dropped from iFrames and currentForm is cleared. CheckNicsResult compares a
 * script result and the current source before updating htmlModels[0] and calling
 * ProcessNicsResponse.
 */
#nullable enable

using System;
using DevComponents.DotNetBar;
using TelvoLio.Models;
using Microsoft.Web.WebView2.Core;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        private async void NICSWebView_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            // A zero status code means no HTTP response arrived, so such completions are treated
            // as not successful.
            if (e.IsSuccess && e.HttpStatusCode != 0)
            {
                if (iFrames.Count > 0)
                {
                    // RefreshPageAsync is not awaited, so the page queries below run without
                    // waiting for it.
                    RefreshPageAsync(true);
                    foreach (NICSiFrame_Model NICSiFrame in iFrames)
                    {
                        if (NICSiFrame != null && NICSiFrame.ordinance != LicenseModel.OrdinanceCode.Other)
                        {
                            // ExecuteScriptAsync returns its result as JSON text, so the disabled
                            // property arrives as "true" or "false", which is why
                            // Contains("false") is tested below; indexes 0, 1 and 2 pick the
                            // first, second and third matching select.
                            var ActiveSelect = await primaryWebView.CoreWebView2.ExecuteScriptAsync($"document.querySelectorAll('select[name=\"{NICSiFrame.selectName}\"][asp-for=\"TransferRecipient.DaynamicQuestionOptionId\"]')[0].disabled");
                            var FrameSelect = await primaryWebView.CoreWebView2.ExecuteScriptAsync($"document.querySelectorAll('select[name=\"{NICSiFrame.selectName}\"][asp-for=\"TransferRecipient.DaynamicQuestionOptionId\"]')[1].disabled");
                            var OutFrameSelect = await primaryWebView.CoreWebView2.ExecuteScriptAsync($"document.querySelectorAll('select[name=\"{NICSiFrame.selectName}\"][asp-for=\"TransferRecipient.DaynamicQuestionOptionId\"]')[2].disabled");

                            try
                            {
                                // currentForm is reloaded for this model's ordinance even when
                                // none of the three branches runs.
                                currentForm = dataAccess.ReadBusinessLicense(NICSiFrame.ordinance);
                                // Example: if the first select reads "true" and the second reads
                                // "false" with is_validated unset, ValidateForm runs and sets that
                                // flag.
                                if (ActiveSelect.Contains("false") && !NICSiFrame.is_selected)
                                {
                                    ShowFormAlerts(NICSiFrame.selectName);
                                    NICSiFrame.is_selected = true;
                                }
                                else if (FrameSelect.Contains("false") && !NICSiFrame.is_validated)
                                {
                                    ValidateForm(NICSiFrame.selectName);
                                    NICSiFrame.is_validated = true;
                                }
                                else if (OutFrameSelect.Contains("false") && !NICSiFrame.is_appended)
                                {
                                    AppendFormFields(NICSiFrame.selectName);
                                    NICSiFrame.is_appended = true;
                                }
                                // Only one model is handled per navigation. If anything in the try
                                // throws, the empty catch skips this break and the loop moves to
                                // the next model.
                                break;
                            }
                            catch { }
                        }
                    }
                }
            }
            else if (e.WebErrorStatus == CoreWebView2WebErrorStatus.ConnectionAborted || e.WebErrorStatus == CoreWebView2WebErrorStatus.OperationCanceled)
            {
                if (iFrames.Count > 0)
                {
                    // Only the last flagged model is kept. Removal waits until after the loop
                    // because changing iFrames during foreach would throw.
                    NICSiFrame_Model? failedFrame = null;
                    foreach (NICSiFrame_Model NICSiFrame in iFrames)
                    {
                        var FrameState = await primaryWebView.CoreWebView2.ExecuteScriptAsync($"document.querySelectorAll('select[name=\"{NICSiFrame.selectName}");
                        if (FrameState.Contains(""))
                        {
                            Console.WriteLine(NICSiFrame.selectName + "");
                            failedFrame = NICSiFrame;
                        }
                    }
                    if (failedFrame != null)
                    {
                        iFrames.Remove(failedFrame);
                    }
                }
                currentForm = null;
            }
        }

        private async void CheckNicsResult()
        {
            string result = await primaryWebView.CoreWebView2.ExecuteScriptAsync("");
            if (result == "")
            {
                await primaryWebView.ExecuteScriptAsync("");
            }
            else if (primaryWebView.CoreWebView2.Source.Contains(""))
            {
                if (result == "")
                {
                    // htmlModels must hold at least one entry here, or the index throws.
                    htmlModels[0].Status = "";
                    ProcessNicsResponse();
                }
            }
        }
    }
}
