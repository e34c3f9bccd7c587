/*
 * Handles the transaction-number and signing steps for the F4473 record held in currentForm, and
 * wires up events for the embedded WebView2 controls. ValidateNtn returns at once when online.
 * Offline, it prompts through GetNTN when the stored transaction number is missing, too short or
 * ends in the repeated-ones literal, then saves. CaptureSignatures, offline and with a customer
 * signature dated today or later, either only alerts or runs the customer and then the seller
 * capture dialogs, replacing currentForm with each dialog's record. Results, alert settings and
 * layout values come from ResourceBlob reads at fixed offsets.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Signing;
using Microsoft.Web.WebView2.Core;
using PdfExport;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        /// <summary>
        /// Online, the result is the flag at offset 31640 and nothing is prompted or saved;
        /// offline, the prompt runs only for an unusable stored number.
        /// </summary>
        private bool ValidateNtn()
        {
            if (!SettingsModel.OfflineMode)
                return ResourceBlob.ReadInt32(31640) != 0;

            // The suffix check takes the last N characters, with N read at 31644; the length test
            // before it keeps Substring from getting a negative start, so a 5-character number
            // with an N of 10 stops at the length test.
            if (string.IsNullOrEmpty(currentForm.NICSTransactionNumber) ||
                currentForm.NICSTransactionNumber.Length < ResourceBlob.ReadInt32(31644) ||
                currentForm.NICSTransactionNumber.Substring(currentForm.NICSTransactionNumber.Length - ResourceBlob.ReadInt32(31644)) == "1111111111")
            {
                using (var resp = new GetNTN(currentForm.NICSTransactionNumber))
                {
                    _ = resp.ShowDialog();
                    // Keeps an existing approval time and stamps DateTime.Now only while the value
                    // is still the default.
                    currentForm.NICSApprovedDateTime = currentForm.NICSApprovedDateTime == default(DateTime) ? DateTime.Now : currentForm.NICSApprovedDateTime;
                    // The entered value is stored and saved even when it fails the check below, so
                    // a blank or placeholder entry is persisted before the method returns.
                    currentForm.NICSTransactionNumber = resp.ntn;
                    var saved = dataAccess.SaveF4473(currentForm);
                    // Same test as above, but with the length read at 31648, applied to the newly
                    // entered number.
                    if (string.IsNullOrEmpty(resp.ntn) || resp.ntn.Length < ResourceBlob.ReadInt32(31648) || resp.ntn.Substring(resp.ntn.Length - ResourceBlob.ReadInt32(31648)) == "1111111111")
                        return ResourceBlob.ReadInt32(31652) != 0;
                }
            }
            return ResourceBlob.ReadInt32(31656) != 0;
        }

        /// <summary>
        /// Signature steps run only offline with a customer signature dated today or later; in
        /// every other case the method goes straight to the final save and its flag.
        /// </summary>
        private bool CaptureSignatures()
        {
            if (!SettingsModel.SellerAndBuyerSignWithTrackPad && SettingsModel.OfflineMode &&
                currentForm.CustomerSigDateTime >= DateTime.Now.Date)
            {
                // alertCount is increased before each AlertForm and passed to it, one increment
                // per alert shown.
                alertCount += ResourceBlob.ReadInt32(31660);
                new AlertForm("Signature Capturing bypassed.", alertCount, ResourceBlob.ReadInt32(31664), ResourceBlob.ReadInt32(31668), (eDesktopAlertColor)ResourceBlob.ReadInt32(31672), (eAlertPosition)ResourceBlob.ReadInt32(31676)).Show();
                return ResourceBlob.ReadInt32(31680) != 0;
            }

            if (SettingsModel.SellerAndBuyerSignWithTrackPad && SettingsModel.OfflineMode &&
                currentForm.CustomerSigDateTime >= DateTime.Now.Date)
            {
                alertCount += ResourceBlob.ReadInt32(31684);
                new AlertForm("Customer is capturing their signature on the tracking pad now.", alertCount, ResourceBlob.ReadInt32(31688), ResourceBlob.ReadInt32(31692), (eDesktopAlertColor)ResourceBlob.ReadInt32(31696), (eAlertPosition)ResourceBlob.ReadInt32(31700)).Show();

                // The customer capture dialog is modal, and its record replaces currentForm only
                // after a signature was captured; on a cancel the method returns with no save.
                using (var replay = new CaptureSignature((SignatureType)ResourceBlob.ReadInt32(31704), currentForm.F4473id, ResourceBlob.ReadInt32(31708) != 0))
                {
                    _ = replay.ShowDialog();

                    if (!replay.signatureCaptured)
                    {
                        alertCount += ResourceBlob.ReadInt32(31712);
                        new AlertForm("The customer did not sign.  Canceling submit.", alertCount, ResourceBlob.ReadInt32(31716), ResourceBlob.ReadInt32(31720), (eDesktopAlertColor)ResourceBlob.ReadInt32(31724), (eAlertPosition)ResourceBlob.ReadInt32(31728)).Show();
                        return ResourceBlob.ReadInt32(31732) != 0;
                    }

                    currentForm = replay.currentF4473;
                    alertCount += ResourceBlob.ReadInt32(31736);
                    new AlertForm("The customer has signed.", alertCount, ResourceBlob.ReadInt32(31740), ResourceBlob.ReadInt32(31744), (eDesktopAlertColor)ResourceBlob.ReadInt32(31748), (eAlertPosition)ResourceBlob.ReadInt32(31752)).Show();
                }

                // SellerSignature is shown with the record that already carries the customer
                // signature.
                using (var resp = new SellerSignature(currentForm))
                {
                    _ = resp.ShowDialog();
                    // A second capture is needed when the confirmed user differs from the form's
                    // sellerId or the dialog asked to recapture; otherwise only the seller date is
                    // set to today.
                    if (resp.user_id != currentForm.sellerId || resp.recapture)
                    {
                        using (var sig = new CaptureSignature((SignatureType)ResourceBlob.ReadInt32(31756), currentForm.F4473id, ResourceBlob.ReadInt32(31760) != 0))
                        {
                            _ = sig.ShowDialog();
                            if (!sig.signatureCaptured)
                            {
                                alertCount += ResourceBlob.ReadInt32(31764);
                                new AlertForm("The seller/signee did not sign.  Canceling submit.", alertCount, ResourceBlob.ReadInt32(31768), ResourceBlob.ReadInt32(31772), (eDesktopAlertColor)ResourceBlob.ReadInt32(31776), (eAlertPosition)ResourceBlob.ReadInt32(31780)).Show();
                                return ResourceBlob.ReadInt32(31784) != 0;
                            }

                            currentForm = sig.currentF4473;
                            alertCount += ResourceBlob.ReadInt32(31788);
                            new AlertForm("The seller/signee has signed.", alertCount, ResourceBlob.ReadInt32(31792), ResourceBlob.ReadInt32(31796), (eDesktopAlertColor)ResourceBlob.ReadInt32(31800), (eAlertPosition)ResourceBlob.ReadInt32(31804)).Show();
                        }
                    }
                    else
                    {
                        currentForm.SellerSigDateTime = DateTime.Today;
                    }
                }
            }

            // Reached when the signing branch finishes or is skipped; the early returns above
            // leave the record unsaved.
            _ = dataAccess.SaveF4473(currentForm);
            return ResourceBlob.ReadInt32(31808) != 0;
        }

        private void OnWebViewInitialized(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            Debug.WriteLine($"OnWebViewInitialized: e.IsSuccess={e.IsSuccess}");
            // Dev tools are set from a stored flag only when no debugger is attached; under a
            // debugger the WebView2 default stays.
            if (!Debugger.IsAttached)
                primaryWebView.CoreWebView2.Settings.AreDevToolsEnabled = ResourceBlob.ReadInt32(31812) != 0;

            // Handlers are attached here because CoreWebView2 is available only after
            // initialization has completed.
            primaryWebView.CoreWebView2.FrameCreated += new EventHandler<CoreWebView2FrameCreatedEventArgs>(OnFrameCreated);
            primaryWebView.CoreWebView2.NavigationCompleted += new EventHandler<CoreWebView2NavigationCompletedEventArgs>(OnNavigationCompleted);
            primaryWebView.CoreWebView2.NewWindowRequested += new EventHandler<CoreWebView2NewWindowRequestedEventArgs>(OnNewWindowRequested);
        }

        private void OnWebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
        }

        private void OnNewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // Only popups whose URI starts with this host prefix are handled here; others keep
            // WebView2's default new-window behaviour.
            if (e.Uri.StartsWith("https://lefo.nicsforlifesafety.org"))
            {
                e.Handled = ResourceBlob.ReadInt32(31816) != 0;
                // Changes the size type and height of two layoutPanel rows, then sets the
                // context-menu and status-bar options from stored flags and loads the requested
                // URI in secondaryWebView.
                layoutPanel.RowStyles[ResourceBlob.ReadInt32(31820)].SizeType = (SizeType)ResourceBlob.ReadInt32(31824);
                layoutPanel.RowStyles[ResourceBlob.ReadInt32(31828)].Height = ResourceBlob.ReadSingle(31832);
                layoutPanel.RowStyles[ResourceBlob.ReadInt32(31836)].SizeType = (SizeType)ResourceBlob.ReadInt32(31840);
                layoutPanel.RowStyles[ResourceBlob.ReadInt32(31844)].Height = ResourceBlob.ReadSingle(31848);
                secondaryWebView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = ResourceBlob.ReadInt32(31852) != 0;
                secondaryWebView.CoreWebView2.Settings.IsStatusBarEnabled = ResourceBlob.ReadInt32(31856) != 0;
                secondaryWebView.Source = new Uri(e.Uri, (UriKind)ResourceBlob.ReadInt32(31860));
            }
        }
    }
}
