/*
 * Fills the fields of a page hosted in a WebView2 control with values from the current transaction
 * record in currentForm. OnFrameCreated records each new child frame in the shared iFrames list.
 * OnNavigationCompleted pauses after each navigation and snapshots the page markup. For the first
 * dialog number not yet recorded in the shared htmlModels list, it pushes every field value
 * through the form's three-argument ExecuteScriptAsync helper and logs some decisions with
 * AddWorkFlowStep. htmlModels links successive navigations: each pass appends entries to it, and
 * the loop stops once it holds more than four. FillFormFields is a separate guarded pass that
 * takes element names, kinds, indexes and flags from StringTable and ResourceBlob lookups, then
 * marks one htmlModels entry as filled.
 */
using DevComponents.DotNetBar;
using TelvoLio.Models;
using Microsoft.Web.WebView2.Core;
using PdfExport;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        /// <summary>
        /// Records each new child frame in iFrames by its frame name. While the list has fewer than
        /// three entries, it is scanned: the entry whose ID matches gets Recived set and every
        /// other entry has Recived cleared. An unmatched name is appended with RequestingFullDoc
        /// set. Once three or more entries exist, no scan happens and existing flags are left
        /// alone. Any non-empty name is then appended, even one already in the list.
        /// </summary>
        private void OnFrameCreated(object sender, CoreWebView2FrameCreatedEventArgs e)
        {
            // A null frame is ignored and the list is unchanged.
            if (e.Frame != null)
            {
                if (iFrames.Count < 3)
                {
                    // i counts entries whose ID equals the new frame name, and zero means the name
                    // is new. Example: with entries "a" and "b" and a new frame "b", "a" gets
                    // Recived false, "b" gets true, i becomes 1 and nothing is added.
                    int i = 0;
                    foreach (NICSiFrame_Model nICS in iFrames)
                    {
                        if (nICS.ID == e.Frame.Name)
                        {
                            nICS.Recived = true;
                            i++;
                        }
                        else
                        {
                            nICS.Recived = false;
                        }
                    }
                    if (i == 0)
                    {
                        // In this branch an empty frame name is also recorded, unlike the branch
                        // for three or more entries, which skips empty names.
                        iFrames.Add(new NICSiFrame_Model() { ID = e.Frame.Name, RequestingFullDoc = true, Recived = false, RecivedTokenID = false, RecivedFrame = false });
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(e.Frame.Name))
                    {
                        iFrames.Add(new NICSiFrame_Model() { ID = e.Frame.Name, RequestingFullDoc = true, Recived = false, RecivedTokenID = false, RecivedFrame = false });
                    }
                }
            }
        }
        /// <summary>
        /// Runs after every navigation of the WebView2 control. Each call either fills the page
        /// once and returns, or only appends HTML snapshots until htmlModels holds more than four
        /// entries. Because it is async void, nothing awaits it. An exception thrown after an
        /// await, such as a FormatException from bool.Parse further down, surfaces on the UI
        /// synchronization context rather than being returned to the event raiser.
        /// </summary>
        private async void OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // y is the dialog number tried on each loop pass. It is 1 on the first pass and is
            // compared with the DialogID values already in htmlModels.
            int y = 0;

            // The delay is awaited, so the form stays responsive, and the page is read only after
            // this fixed 3400 ms pause rather than the moment the event fires.
            await Task.Delay(3400);
            // Trace from an empty htmlModels: on the first navigation y=1 is new, so the fields
            // are filled, {DialogID=1} is added and the handler returns. On the second, y=1 exists
            // so its HTML is stored (count 2); y=2 is new, so the fields are filled and {2} is
            // added (count 3). On the third, y=1 and y=2 are both found and stored, the count
            // reaches 5, and the loop exits without filling.
            while (htmlModels.Count() <= 4)
            {
                y++;
                // WebView2's ExecuteScriptAsync returns the script result JSON-encoded, so
                // htmlContent holds the document markup as a quoted, escaped string rather than
                // raw HTML.
                string jsCode = @"document.documentElement.outerHTML.toString();";
                var htmlContent = await webView2iFrame.ExecuteScriptAsync(jsCode);
                // Only a dialog number with no entry yet triggers the fill. A number already
                // present just gets its HTML snapshot appended in the else branch.
                if (!htmlModels.Any(o => o.DialogID == y))
                {
                    // The three-argument ExecuteScriptAsync calls here take an element name, an
                    // elementType kind and a value, and none of them is awaited in this method.
                    // This first call uses the text of divAcecssibilityText as the element name.
                    ExecuteScriptAsync(divAcecssibilityText.Text, elementType.defaultText, "");
                    ExecuteScriptAsync("strTransferee", elementType.strTransferee, htmlContent);
                    // The transferor call receives the same markup with the lblAddress2 marker
                    // renamed to lblAddress2Transferor, so the two calls get different markup for
                    // that element.
                    ExecuteScriptAsync("strTransferor", elementType.strTransferor, htmlContent.Replace("lblAddress2\"", "lblAddress2Transferor\""));
                    // Access numbers: null sends one empty denial number. A value containing '-'
                    // is sent as its two halves, so "123-456" gives "123" then "456". Any other
                    // value is sent whole and then followed by an empty value.
                    if (currentForm.vNICSAccessNumbers == null)
                    {
                        ExecuteScriptAsync("strDenialNumbers", elementType.strDenialNumbers, "");
                    }
                    else if (currentForm.vNICSAccessNumbers.Contains("-"))
                    {
                        ExecuteScriptAsync("strDenialNumbers", elementType.strDenialNumbers, currentForm.vNICSAccessNumbers.Split('-')[0]);
                        ExecuteScriptAsync("strDenialNumbers", elementType.strDenialNumbers, currentForm.vNICSAccessNumbers.Split('-')[1]);
                    }
                    else
                    {
                        ExecuteScriptAsync("strDenialNumbers", elementType.strDenialNumbers, currentForm.vNICSAccessNumbers);
                        ExecuteScriptAsync("strDenialNumbers", elementType.strDenialNumbers, "");
                    }

                    if (string.IsNullOrEmpty(currentForm.vNICSCheckNo))
                    {
                        ExecuteScriptAsync("strSearchCheckNo", elementType.strSearchCheckNo, "");
                    }
                    // The search numbers reuse the same split: "123-456" gives "123" and "456",
                    // while "123456" gives "123456" and "". When the access numbers are null, both
                    // calls pass null.
                    ExecuteScriptAsync("strSearchNumOne", elementType.strSearchNumOne, currentForm.vNICSAccessNumbers != null ? currentForm.vNICSAccessNumbers.Split('-')[0] : currentForm.vNICSAccessNumbers);
                    ExecuteScriptAsync("strSearchNumTwo", elementType.strSearchNumTwo, currentForm.vNICSAccessNumbers != null ? currentForm.vNICSAccessNumbers.Split('-').Count() > 1 ? currentForm.vNICSAccessNumbers.Split('-')[1] : "" : currentForm.vNICSAccessNumbers);
                    // The default DateTime ToString is used, so this text follows the current
                    // culture's date and time format.
                    ExecuteScriptAsync("strResponseDate", elementType.strResponseDate, currentForm.NICS_ResponseDate.ToString());
                    if (string.IsNullOrEmpty(currentForm.NICS_ResponseTime))
                    {
                        ExecuteScriptAsync("strResponseTime", elementType.strResponseTime, "");
                    }
                    // Null becomes an empty string before the split on ':'. When the time is
                    // non-null, hour and minute come from the split, so "14:05" gives "14" and
                    // "05". A non-null value must therefore contain a colon for index 1 to exist.
                    // ConvertRT is reached only when the time is null, and then always receives an
                    // empty string.
                    string[] timeArray = (currentForm.NICS_ResponseTime ?? "").Split(':');

                    ExecuteScriptAsync("strResponseTime1", elementType.strResponseTime, currentForm.NICS_ResponseTime != null ? timeArray[0] : ConvertRT((currentForm.NICS_ResponseTime ?? ""), ":", 0, 2));
                    ExecuteScriptAsync("strResponseTime2", elementType.strResponseTime, currentForm.NICS_ResponseTime != null ? timeArray[1] : ConvertRT((currentForm.NICS_ResponseTime ?? ""), ":", 2, 2));

                    // An empty transaction number sends an empty number. A PURCHASE with a PROCEED
                    // response also fills strRDan twice: first with the response date as yyMMdd,
                    // then with the transaction number without dashes ("12-34-56" becomes
                    // "123456"). Every other non-empty case sets only the permit flag and the
                    // number.
                    if (string.IsNullOrEmpty(currentForm.NICSTransactionNo))
                    {
                        ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, "");
                    }
                    else if (currentForm.LeepPurposeCode == "PURCHASE" && currentForm.NICSResponseType == "PROCEED")
                    {
                        ExecuteScriptAsync("strResponsePurchasePermit", elementType.strResponsePurchasePermit, "true");
                        ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, currentForm.NICSTransactionNo);
                        ExecuteScriptAsync("strRDan", elementType.strRDan, currentForm.NICS_ResponseDate.ToString("yyMMdd"));
                        ExecuteScriptAsync("strRDan", elementType.strRDan, currentForm.NICSTransactionNo.Replace("-", ""));
                    }
                    else
                    {
                        ExecuteScriptAsync("strResponsePurchasePermit", elementType.strResponsePurchasePermit, "true");
                        ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, currentForm.NICSTransactionNo);
                    }
                    // A response state of "ON" is replaced by fixed codes in both the state name
                    // and the transaction identifier. Any other state is sent as it is, with an
                    // empty identifier.
                    ExecuteScriptAsync("strStateName", elementType.strStateName, currentForm.NICS_ResponseState == "ON" ? "V119" : currentForm.NICS_ResponseState);
                    ExecuteScriptAsync("strTransactionIdentifier", elementType.strTransactionIdentifier, currentForm.NICS_ResponseState == "ON" ? "P226" : "");
                    // A null or empty license number is sent as-is to strPhoneCode. A length over
                    // 9 yields the first non-digit character and the four characters starting at
                    // index 6. Example "ABCDEF1234X": the non-digits "ABCDEFX" give "A", and
                    // Substring(6, 4) gives "1234". Lengths 1 to 9 send neither value, and the
                    // character step needs at least one non-digit.
                    if (string.IsNullOrEmpty(currentForm.TransferrorRABDLicenseNo))
                    {
                        ExecuteScriptAsync("strPhoneCode", elementType.strPhoneCode, currentForm.TransferrorRABDLicenseNo);
                    }
                    else if (currentForm.TransferrorRABDLicenseNo.Length > 9)
                    {
                        var s = new string(currentForm.TransferrorRABDLicenseNo.Where(c => !char.IsDigit(c)).ToArray());
                        ExecuteScriptAsync("strCharacter", elementType.strCharacter, s.Substring(0, 1));
                        ExecuteScriptAsync("strZipCode", elementType.strZipCode, currentForm.TransferrorRABDLicenseNo.Substring(6, 4));
                    }
                    // Only a null phone is replaced by the fixed placeholder text; an empty string
                    // passes through unchanged.
                    ExecuteScriptAsync("strPhoneNo", elementType.strPhoneNo, currentForm.FFLPhone == null ? "No PhoneNumber Found" : currentForm.FFLPhone);
                    ExecuteScriptAsync("strAgentName", elementType.strAgentName, currentForm.DealerInitials);
                    ExecuteScriptAsync("strEmailAddress", elementType.strEmailAddress, currentForm.FFLEmail);
                    // A missing completion date is detected by its empty ToString, since a null
                    // nullable DateTime prints as empty. That case sends today's local date, in
                    // the same yyyyMMdd format as a stored date.
                    if (string.IsNullOrEmpty(currentForm.DealerCompleteDate.ToString()))
                    {
                        var today = DateTime.Now;
                        ExecuteScriptAsync("strCompleteDate", elementType.strCompleteDate, today.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        DateTime DealerCompleteDate = (DateTime)currentForm.DealerCompleteDate;
                        ExecuteScriptAsync("strCompleteDate", elementType.strCompleteDate, DealerCompleteDate.Date.ToString("yyyyMMdd"));
                    }
                    // The operator code and number are sent only when present here, whereas the
                    // delayed branch below sends them whether or not they are empty.
                    if (!string.IsNullOrEmpty(currentForm.NICS_ProceedToCode))
                    {
                        ExecuteScriptAsync("strProceedToOperator", elementType.strProceedToOperator, currentForm.NICS_ProceedToCode);
                    }
                    if (!string.IsNullOrEmpty(currentForm.NICS_ProceedNumber))
                    {
                        ExecuteScriptAsync("strProceedToNumber", elementType.strProceedToNumber, currentForm.NICS_ProceedNumber);
                    }
                    // The denied case is entered through the IsNICSDenied flag or through a
                    // PURCHASE with a DENIED response. It sends a long fixed statutory notice, the
                    // referral number and the transfer date, with "NA" when that date is null.
                    if (currentForm.IsNICSDenied || (currentForm.LeepPurposeCode == "PURCHASE" && currentForm.NICSResponseType == "DENIED"))
                    {
                        ExecuteScriptAsync("strDenialOverrideMessage_Firearm_Fix", elementType.strDenialOverrideMessage_Firearm_Fix, "The Brady Act, 18 U.S.C. 18 U.S.C. § 922(t) added by Public Law 103‐159, the Brady Handgun Violence Prevention Act, 107 Stat.1536 (Nov 30, 1993), requires that, except in certain circumstances set forth in the statute, it is unlawful for (a) a licensed dealer, manufacturer, or importer, or (b) any person, to sell, deliver, or transfer any firearm to any other person who is not also licensed as a dealer, importer, or manufacturer, unless and until the transferor has: (1) first \"contacted \" the NICS, (2) provided the name, address, date of birth, race, sex, and identification number of the potential transferee to the NICS, and information regarding the firearm(s) to be transferred, and (3) has not received a valid \"denied\" NICS response from the NICS, and (4) three business days (weekends and/or holidays excluded) have elapsed since the NICS was contacted on the electronic system. The FBI records and/or determines whether it may disclose information collected about the potential transferee and the firearm(s) to be transferred pursuant to the Brady Act. For undeniable evidentiary purposes, NICS does not notify any federal, state or local government agency nor does it notify either party to the transaction (i.e., the transferee or transferor of the firearm(s)), of a \"Proceed\" transaction (i.e. a \"Please Standby “ tag and an assigned unique Transaction Number). This learning object has been designed for developing a broader knowledge-base while empowering licensees how to accurately and legally answer question 20f on ATF F4473. All licensees should print this document out and add it to their license books. Under the Brady Act, a potential transferee is prohibited, by law, from receiving a firearm(s) once the state’s POC has received a \"Denied\" response unless authorized by ATF on an approved Form 3310.4, submitted in eForms or via paper Form. A \"Denied\" response is identified by a matching record to a prohibitor as defined by the Brady Act (i.e the potential transferee is a convicted felon or otherwise equally prohibited under federal and/ or state laws.");
                        ExecuteScriptAsync("strDeniedRefferal", elementType.strDeniedRefferal, currentForm.DeniedRefferalNo);
                        if (string.IsNullOrEmpty(currentForm.NICSDateFirearmMayBeTransferred.ToString()))
                        {
                            ExecuteScriptAsync("strMayFirearmBeTransferred", elementType.strMayFirearmBeTransferred, "NA");
                        }
                        else
                        {
                            ExecuteScriptAsync("strMayFirearmBeTransferred", elementType.strMayFirearmBeTransferred, currentForm.NICSDateFirearmMayBeTransferred.ToString());
                        }
                        // The guard tests NICSTransactionNo, but the value written as the
                        // transaction number is DeniedRefferalNo. For a PURCHASE with DENIED,
                        // strDdan also receives the response date as yyMMdd, then the referral
                        // number with dashes removed.
                        if (string.IsNullOrEmpty(currentForm.NICSTransactionNo))
                        {
                            ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, "");
                        }
                        else if (currentForm.LeepPurposeCode == "PURCHASE" && currentForm.NICSResponseType == "DENIED")
                        {
                            ExecuteScriptAsync("strResponseDenied", elementType.strResponseDenied, "true");
                            ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, currentForm.DeniedRefferalNo);
                            ExecuteScriptAsync("strDdan", elementType.strDdan, currentForm.NICS_ResponseDate.ToString("yyMMdd"));
                            ExecuteScriptAsync("strDdan", elementType.strDdan, currentForm.DeniedRefferalNo.Replace("-", ""));

                        }
                        else
                        {
                            ExecuteScriptAsync("strResponseDenied", elementType.strResponseDenied, "true");
                            ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, currentForm.DeniedRefferalNo);
                        }
                        ExecuteScriptAsync("1", elementType.radioButton, "");
                        ExecuteScriptAsync("1", elementType.radioButton, "");
                        ExecuteScriptAsync("1", elementType.radioButton, "");
                        ExecuteScriptAsync("1", elementType.radioButton, "");
                    }
                    // This check runs for every record, not only delayed ones. An empty
                    // transaction number sends an empty number again, so the delayed branch is
                    // reached only when the number is non-empty.
                    if (string.IsNullOrEmpty(currentForm.NICSTransactionNo))
                    {
                        ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, "");
                    }
                    else if (currentForm.IsNICSDelayed || (currentForm.LeepPurposeCode == "PURCHASE" && currentForm.NICSResponseType == "DELAYED"))
                    {
                        bool buildworkflow = false;
                        ExecuteScriptAsync("strResponseDelayedOperator", elementType.strResponseDelayedOperator, currentForm.NICS_ProceedToCode);
                        ExecuteScriptAsync("strResponseDelayNumber", elementType.strResponseDelayNumber, currentForm.NICS_ProceedNumber);
                        ExecuteScriptAsync("strMayFirearmBeTransferred", elementType.strMayFirearmBeTransferred, currentForm.NICSDateFirearmMayBeTransferred.ToString());
                        ExecuteScriptAsync("strDenialOverrideMessage_Firearm_Delay_Fix", elementType.strDenialOverrideMessage_Firearm_Delay_Fix, "The Brady Act, 18 U.S.C. 18 U.S.C. § 922(t) added by Public Law 103‐159, the Brady Handgun Violence Prevention Act, 107 Stat.1536 (Nov 30, 1993), requires that, except in certain circumstances set forth in the statute, it is unlawful for (a) a licensed dealer, manufacturer, or importer, or (b) any person, to sell, deliver, or transfer any firearm to any other person who is not also licensed as a dealer, importer, or manufacturer, unless and until the transferor has: (1) first \"contacted \" the NICS, (2) provided the name, address, date of birth, race, sex, and identification number of the potential transferee to the NICS, and information regarding the firearm(s) to be transferred, and (3) has not received a valid \"denied\" NICS response from the NICS, and (4) three business days (weekends and/or holidays excluded) have elapsed since the NICS was contacted on the electronic system. The FBI records and/or determines whether it may disclose information collected about the potential transferee and the firearm(s) to be transferred pursuant to the Brady Act. For undeniable evidentiary purposes, NICS does not notify any federal, state or local government agency nor does it notify either party to the transaction (i.e., the transferee or transferor of the firearm(s)), of a \"Proceed\" transaction (i.e. a \"Please Standby“ tag and an assigned unique Transaction Number).");
                        if (string.IsNullOrEmpty(currentForm.NICSTransactionNo))
                        {
                            ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, "");
                        }
                        else if (currentForm.LeepPurposeCode == "PURCHASE" && currentForm.NICSResponseType == "DELAYED")
                        {
                            buildworkflow = true;
                            ExecuteScriptAsync("strResponseDelayedSubmitted", elementType.strResponseDelayedSubmitted, "true");
                            ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, currentForm.NICSTransactionNo);
                            ExecuteScriptAsync("strddan", elementType.strddan, currentForm.NICS_ResponseDate.ToString("yyMMdd"));
                            ExecuteScriptAsync("strddan", elementType.strddan, currentForm.NICSTransactionNo.Replace("-", ""));
                        }
                        else
                        {
                            buildworkflow = true;
                            ExecuteScriptAsync("strResponseDelayedSubmitted", elementType.strResponseDelayedSubmitted, "true");
                            ExecuteScriptAsync("strTransactionNumber", elementType.strTransactionNumber, currentForm.NICSTransactionNo);
                        }
                        // The submitted text and the second date both carry the dealer completion
                        // date. Date1 carries the dealer initials passed through Utils.CheckForNA.
                        if (!string.IsNullOrEmpty(currentForm.DealerCompleteDate.ToString()))
                        {
                            if (buildworkflow)
                            {
                                ExecuteScriptAsync("strResponseDelayedSubmittedText", elementType.strResponseDelayedSubmittedText, currentForm.DealerCompleteDate == null ? "" : currentForm.DealerCompleteDate.ToString());
                                ExecuteScriptAsync("strResponseDelayedSubmittedDate1", elementType.strResponseDelayedSubmittedDate1, Utils.CheckForNA(currentForm.DealerInitials));
                                ExecuteScriptAsync("strResponseDelayedSubmittedDate2", elementType.strResponseDelayedSubmittedDate2, currentForm.DealerCompleteDate == null ? "" : currentForm.DealerCompleteDate.ToString());
                            }
                        }
                        // A record whose IsNicsCancelled equals false fills Date4; otherwise Date3
                        // is filled. Both carry the response type text.
                        if (currentForm.IsNicsCancelled == false)
                        {
                            if (buildworkflow)
                            {
                                ExecuteScriptAsync("strResponseDelayedSubmittedDate4", elementType.strResponseDelayedSubmittedDate4, currentForm.NICSResponseType);
                            }
                        }
                        else
                        {
                            if (buildworkflow)
                            {
                                ExecuteScriptAsync("strResponseDelayedSubmittedDate3", elementType.strResponseDelayedSubmittedDate3, currentForm.NICSResponseType);
                            }
                        }
                        ExecuteScriptAsync("2", elementType.radioButton, "");
                    }
                    // Proceed case. The state is split on '_', and its second part, when present,
                    // is appended after the state lookup, which receives the whole unsplit string.
                    // Example "TX_12" looks up "TX_12" and appends " 12". A null state looks up
                    // "N/A" and appends only a space. A second fixed text is then sent to the same
                    // element.
                    if (currentForm.IsNICSProceed || (currentForm.LeepPurposeCode == "PURCHASE" && currentForm.NICSResponseType == "PROCEED"))
                    {
                        string[] values = (currentForm.NICS_ResponseState != null ? currentForm.NICS_ResponseState : "N/A").Split(new char[] { '_' });
                        ExecuteScriptAsync("strDenialOverrideMessage_Firearm_Allow_Fix", elementType.strDenialOverrideMessage_Firearm_Allow_Fix, currentForm.NICS_ResponseState == null ? LeepHelper.strNICSTransactionStates("N/A") + " " : LeepHelper.strNICSTransactionStates(currentForm.NICS_ResponseState) + " " + (values.Count() >= 2 ? values[1] : ""));
                        ExecuteScriptAsync("strDenialOverrideMessage_Firearm_Allow_Fix", elementType.strDenialOverrideMessage_Firearm_Allow_Fix, "-0PERAT0R.");
                    }
                    // The start index is computed from the untrimmed length, so the result is the
                    // last two characters when the address has no surrounding whitespace: "100
                    // Main St, Austin TX" gives "TX". The address must be non-null and at least
                    // two characters long.
                    ExecuteScriptAsync("strstateCodeText", elementType.strstateCodeText, Utils.CheckForNA(currentForm.FFLPremiseAddress_Raw.Trim().Substring(currentForm.FFLPremiseAddress_Raw.Length - 2)));
                    // bool.Parse accepts only "True" or "False", in any letter case and with
                    // surrounding whitespace, so a non-empty straw value must be one of those or a
                    // FormatException is thrown. The raw value is sent to strOtherExcept and also
                    // logged as the first argument of the workflow step.
                    if (!string.IsNullOrEmpty(currentForm.F4473TransferorSuspectedStraw))
                    {
                        ExecuteScriptAsync("strOtherExcept", elementType.strOtherExcept, currentForm.F4473TransferorSuspectedStraw);
                        if (bool.Parse(currentForm.F4473TransferorSuspectedStraw))
                        {
                            await AddWorkFlowStep(currentForm.F4473TransferorSuspectedStraw, "True");
                        }
                        else
                        {
                            await AddWorkFlowStep(currentForm.F4473TransferorSuspectedStraw, "False");
                        }
                    }
                    // The three exception kinds are checked one after another against the same
                    // enum value, so only the matching one sends "true" to strOtherExcept and logs
                    // its own label.
                    if (currentForm.enumNicsException == EnumNICSException.SmallArmsCurios)
                    {
                        ExecuteScriptAsync("strOtherExcept", elementType.strOtherExcept, "true");
                        await AddWorkFlowStep("True", "Small Arms");
                    }
                    if (currentForm.enumNicsException == EnumNICSException.CuriosRelics)
                    {
                        ExecuteScriptAsync("strOtherExcept", elementType.strOtherExcept, "true");
                        await AddWorkFlowStep("True", "Curios Relics");
                    }

                    if (currentForm.enumNicsException == EnumNICSException.PersonalCollection)
                    {
                        ExecuteScriptAsync("strOtherExcept", elementType.strOtherExcept, "true");
                        await AddWorkFlowStep("True", "Personal Collection");
                    }
                    ExecuteScriptAsync("1", elementType.radioButton, "");
                    // The guard and the parse that picks "True" or "False" read the
                    // background-check reasons value. The value sent to strOverideReasonChecks and
                    // logged is the straw-purchase value.
                    if (!(string.IsNullOrWhiteSpace(currentForm.eForm4473NICSFirearmsBackgroundCheckReasons)))
                    {
                        ExecuteScriptAsync("strOverideReasonChecks", elementType.strOverideReasonChecks, currentForm.F4473TransferorSuspectedStraw);
                        if (bool.Parse(currentForm.eForm4473NICSFirearmsBackgroundCheckReasons))
                        {
                            await AddWorkFlowStep(currentForm.F4473TransferorSuspectedStraw, "True");
                        }
                        else
                        {
                            await AddWorkFlowStep(currentForm.F4473TransferorSuspectedStraw, "False");
                        }
                    }
                    // Cancellation fields are filled when DAFarm reports items for this record and
                    // transferor, or when the response type is exactly "Cancelled"; the comparison
                    // is case-sensitive. A missing operator code or number becomes "N/A". A
                    // missing completion date falls back to the current time in the culture's full
                    // date-time format.
                    if (DAFarm.GetItemCountFromAFIDT(currentForm.ID, currentForm.TransferorID) > 0 || currentForm.NICSResponseType == "Cancelled")
                    {
                        if (string.IsNullOrEmpty(currentForm.NICS_ProceedToCode))
                        {
                            ExecuteScriptAsync("strCancelledOperator", elementType.strCancelledOperator, "N/A");
                        }
                        else
                        {
                            ExecuteScriptAsync("strCancelledOperator", elementType.strCancelledOperator, currentForm.NICS_ProceedToCode);
                        }
                        if (string.IsNullOrEmpty(currentForm.NICS_ProceedNumber))
                        {
                            ExecuteScriptAsync("strCancelledNumber", elementType.strCancelledNumber, "N/A");
                        }
                        else
                        {
                            ExecuteScriptAsync("strCancelledNumber", elementType.strCancelledNumber, currentForm.NICS_ProceedNumber);
                        }
                        if (string.IsNullOrEmpty(currentForm.DealerCompleteDate.ToString()))
                        {
                            var today = DateTime.Now;
                            ExecuteScriptAsync("strCancelledDate1", elementType.strCancelledDate1, today.ToString());
                            ExecuteScriptAsync("strCancelledDate2", elementType.strCancelledDate2, today.ToString());
                        }
                        else
                        {
                            ExecuteScriptAsync("strCancelledDate1", elementType.strCancelledDate1, currentForm.DealerCompleteDate == null ? "" : currentForm.DealerCompleteDate.ToString());
                            ExecuteScriptAsync("strCancelledDate2", elementType.strCancelledDate2, currentForm.DealerCompleteDate == null ? "" : currentForm.DealerCompleteDate.ToString());
                        }
                    }
                    // The entry date prefers ATFFormEntryDate. When that is empty, the form's
                    // Entry_Date is cast instead, which requires it to hold a value. Either way
                    // the date is written as "MMM dd, yyyy".
                    if (string.IsNullOrWhiteSpace(currentForm.ATFFormEntryDate.ToString()))
                    {
                        DateTime FormEntryDate = (DateTime)currentForm._NewF4473.Entry_Date;
                        ExecuteScriptAsync("strEntryDateText", elementType.strEntryDateText, FormEntryDate.Date.ToString("MMM dd, yyyy"));
                    }
                    else
                    {
                        DateTime ATFFormEntryDate = (DateTime)currentForm.ATFFormEntryDate;
                        ExecuteScriptAsync("strEntryDateText", elementType.strEntryDateText, ATFFormEntryDate.Date.ToString("MMM dd, yyyy"));
                    }
                    // The manifest value uses F4473ATFEntryNumber whenever it is present, then
                    // ManifestNumber, then the record ID when non-zero, and otherwise an empty
                    // value. Example: with no manifest number, no entry number and ID 42, "42" is
                    // sent.
                    if (string.IsNullOrWhiteSpace(currentForm.ManifestNumber))
                    {
                        if (string.IsNullOrWhiteSpace(currentForm.F4473ATFEntryNumber))
                        {
                            ExecuteScriptAsync("strqManifest", elementType.strqManifest, currentForm.ID != 0 ? currentForm.ID.ToString() : "");
                        }
                        else
                        {
                            ExecuteScriptAsync("strqManifest", elementType.strqManifest, Utils.CheckForNA(currentForm.F4473ATFEntryNumber));
                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(currentForm.F4473ATFEntryNumber))
                        {
                            ExecuteScriptAsync("strqManifest", elementType.strqManifest, Utils.CheckForNA(currentForm.ManifestNumber));
                        }
                        else
                        {
                            ExecuteScriptAsync("strqManifest", elementType.strqManifest, Utils.CheckForNA(currentForm.F4473ATFEntryNumber));
                        }
                    }
                    // With no expiration on the form, the F4473FFLExpirationDate text is sent
                    // through the default-text kind with an empty element name. Otherwise the
                    // form's date is sent as a short date in the current culture.
                    if (currentForm._NewF4473.Ffl_Expiration == null)
                    {
                        ExecuteScriptAsync("", elementType.defaultText, currentForm.F4473FFLExpirationDate.ToString());
                    }
                    else
                    {
                        DateTime ffl_Expiration = (DateTime)currentForm._NewF4473.Ffl_Expiration;
                        ExecuteScriptAsync("strFFLExpiration", elementType.strFFLExpiration, ffl_Expiration.ToShortDateString());
                    }
                    // The cancel-event value is the flag's bool text, "True" or "False".
                    if (DAFarm.GetItemCountFromAFIDT(currentForm.ID, currentForm.TransferorID) > 0 || currentForm.IsEventCancelled)
                    {
                        ExecuteScriptAsync("strCancelThisEvent", elementType.strCancelThisEvent, currentForm.IsEventCancelled.ToString());
                    }
                    // PERMIT, PURCHASE or a NICS-exception record takes this branch, which ends
                    // with radio "3". Any other purpose is logged as a workflow step and ends with
                    // radio "4". DllIsNICSException is compared with true, so any other value
                    // counts as not an exception.
                    if ((currentForm.LeepPurposeCode == "PERMIT" || currentForm.LeepPurposeCode == "PURCHASE") || currentForm.DllIsNICSException == true)
                    {
                        ExecuteScriptAsync("strPurposeCode", elementType.strPurposeCode, currentForm.LeepPurposeCode);
                        if (currentForm.DllIsNICSException != true)
                        {
                            // For a PURCHASE whose form date is earlier than the dealer completion
                            // date, the completion date is sent first. The form date is then sent
                            // to the same two fields in every non-exception case, after the
                            // completion date when both are sent. A null completion date compares
                            // false and skips the first pair.
                            if (currentForm.LeepPurposeCode == "PURCHASE")
                            {
                                DateTime s = currentForm._NewF4473.Date;
                                if (s < currentForm.DealerCompleteDate)
                                {
                                    ExecuteScriptAsync("strEntryDateText", elementType.strEntryDateText, currentForm.DealerCompleteDate.ToString());
                                    ExecuteScriptAsync("strEntryDateText1", elementType.strEntryDateText1, currentForm.DealerCompleteDate.ToString());
                                }
                            }
                            ExecuteScriptAsync("strEntryDateText", elementType.strEntryDateText, currentForm._NewF4473.Date.ToString());
                            ExecuteScriptAsync("strEntryDateText1", elementType.strEntryDateText1, currentForm._NewF4473.Date.ToString());

                            ExecuteScriptAsync("strDateAcquired", elementType.strDateAcquired, currentForm._NewF4473.F4473AdditionalDateOfIssue.ToString());
                        }
                        ExecuteScriptAsync("3", elementType.radioButton, "");
                    }
                    else
                    {
                        ExecuteScriptAsync("strPurposeCode", elementType.strPurposeCode, currentForm.LeepPurposeCode);
                        await AddWorkFlowStep(currentForm.LeepPurposeCode, "True");
                        ExecuteScriptAsync("4", elementType.radioButton, "");
                    }
                    ExecuteScriptAsync("strLicenseTypeCode", elementType.strLicenseTypeCode, currentForm.LicenseTypeCode);
                    ExecuteScriptAsync("strTransferorLicenseNumber", elementType.strTransferorLicenseNumber, currentForm.TransferrorRABDLicenseNo);
                    ExecuteScriptAsync("strAgencyName", elementType.strAgencyName, currentForm.TransferorAgency);
                    ExecuteScriptAsync("strTransferorAttemptinToObtain", elementType.strTransferorAttemptinToObtain, currentForm.F4473TransferorAttemptingToObtain);
                    // The match indicator is whatever ComparestransferorResidenceAndRABD returns
                    // for the residence ZIP and the license number, sent without change.
                    ExecuteScriptAsync("strIsResidenceAndLicenceeMatch", elementType.strIsResidenceAndLicenceeMatch, F4473Helper.ComparestransferorResidenceAndRABD(currentForm.TransferorResidence_Zip, currentForm.TransferrorRABDLicenseNo));
                    ExecuteScriptAsync("strTransfereeType", elementType.strTransfereeType, currentForm.TransfereeType);
                    // Person or business transferees, or exception records, send the SSN.
                    // Non-exception records also fill the second SSN field and radio "1", while
                    // exception records send radio "2". Any other transferee type logs a workflow
                    // step and sends radios "2" and "3".
                    if ((currentForm.TransfereeType == "PERSON" || currentForm.TransfereeType == "BUSINESS") || currentForm.DllIsNICSException == true)
                    {
                        ExecuteScriptAsync("strTransfereeSSN", elementType.strTransfereeSSN, currentForm.TransfereeSSN);
                        if (currentForm.DllIsNICSException != true)
                        {
                            ExecuteScriptAsync("strTransfereeSSN2", elementType.strTransfereeSSN2, currentForm.TransfereeSSN);
                            ExecuteScriptAsync("1", elementType.radioButton, "");
                        }
                        else
                        {
                            ExecuteScriptAsync("2", elementType.radioButton, "");
                        }
                    }
                    else
                    {
                        await AddWorkFlowStep(currentForm.TransfereeType, "False");
                        ExecuteScriptAsync("2", elementType.radioButton, "");
                        ExecuteScriptAsync("3", elementType.radioButton, "");
                    }
                    // Nine characters pass through unchanged, eight get a leading zero ("12345678"
                    // becomes "012345678"), and any other length, empty or null value is sent
                    // unchanged.
                    if (!string.IsNullOrEmpty(currentForm.TransfereeSSN))
                    {
                        if (currentForm.TransfereeSSN.Length == 9)
                        {
                            ExecuteScriptAsync("strSSN", elementType.strSSN, currentForm.TransfereeSSN);
                        }
                        else if (currentForm.TransfereeSSN.Length == 8)
                        {
                            ExecuteScriptAsync("strSSN", elementType.strSSN, "0" + currentForm.TransfereeSSN);
                        }
                        else
                        {
                            ExecuteScriptAsync("strSSN", elementType.strSSN, currentForm.TransfereeSSN);
                        }
                    }
                    else
                    {
                        ExecuteScriptAsync("strSSN", elementType.strSSN, currentForm.TransfereeSSN);
                    }
                    ExecuteScriptAsync("strTransfereeLastName", elementType.strTransfereeLastName, currentForm.TransfereeLastName);
                    ExecuteScriptAsync("strTransfereeFirstName", elementType.strTransfereeFirstName, currentForm.TransfereeFirstName);
                    ExecuteScriptAsync("strTransfereeMiddleName", elementType.strTransfereeMiddleName, currentForm.TransfereeMiddleName);
                    // A present DOB goes out as yyyyMMdd. A null nullable date prints as empty, so
                    // the else branch sends an empty string.
                    if (!string.IsNullOrEmpty(currentForm.F4473TranfereeDOB.ToString()))
                    {
                        DateTime F4473TranfereeDOB = (DateTime)currentForm.F4473TranfereeDOB;
                        ExecuteScriptAsync("strTransfereeDOB", elementType.strTransfereeDOB, F4473TranfereeDOB.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        ExecuteScriptAsync("strTransfereeDOB", elementType.strTransfereeDOB, currentForm.F4473TranfereeDOB.ToString());
                    }
                    ExecuteScriptAsync("strTransfereeLivingSameAsAddress", elementType.strTransfereeLivingSameAsAddress, currentForm.F4473TransfereeLivingSameAsAddress);
                    // Each missing address part is logged as a workflow step with its empty value
                    // and "False", and the empty value is still sent. Present parts are simply
                    // sent.
                    if (string.IsNullOrEmpty(currentForm.TransfereeAddress))
                    {
                        await AddWorkFlowStep(currentForm.TransfereeAddress, "False");
                        ExecuteScriptAsync("strTransfereeAddress", elementType.strTransfereeAddress, currentForm.TransfereeAddress);
                    }
                    else
                    {
                        ExecuteScriptAsync("strTransfereeAddress", elementType.strTransfereeAddress, currentForm.TransfereeAddress);
                    }
                    if (string.IsNullOrEmpty(currentForm.TransfereeCity))
                    {
                        await AddWorkFlowStep(currentForm.TransfereeCity, "False");
                        ExecuteScriptAsync("strTransfereeCity", elementType.strTransfereeCity, currentForm.TransfereeCity);
                    }
                    else
                    {
                        ExecuteScriptAsync("strTransfereeCity", elementType.strTransfereeCity, currentForm.TransfereeCity);
                    }
                    if (string.IsNullOrEmpty(currentForm.TransfereeState))
                    {
                        await AddWorkFlowStep(currentForm.TransfereeState, "False");
                        ExecuteScriptAsync("strTransfereeState", elementType.strTransfereeState, currentForm.TransfereeState);
                    }
                    else
                    {
                        ExecuteScriptAsync("strTransfereeState", elementType.strTransfereeState, currentForm.TransfereeState);
                    }
                    if (string.IsNullOrEmpty(currentForm.TransfereeZip))
                    {
                        await AddWorkFlowStep(currentForm.TransfereeZip, "False");
                        ExecuteScriptAsync("strTransfereeZip", elementType.strTransfereeZip, currentForm.TransfereeZip);
                    }
                    else
                    {
                        ExecuteScriptAsync("strTransfereeZip", elementType.strTransfereeZip, currentForm.TransfereeZip);
                    }
                    // When the ZIP is empty, the permanent address fields are filled from the same
                    // current address values and radio "1" is sent. Otherwise only the
                    // has-provided flag is sent.
                    if (string.IsNullOrEmpty(currentForm.TransfereeZip))
                    {
                        ExecuteScriptAsync("strTransfereeHasProvidedTransferee", elementType.strTransfereeHasProvidedTransferee, currentForm.F4473TransfereeHasProvidedTransferee);
                        ExecuteScriptAsync("1", elementType.radioButton, "");
                        ExecuteScriptAsync("strTransfereePermanentAddress", elementType.strTransfereePermanentAddress, currentForm.TransfereeAddress);
                        ExecuteScriptAsync("strTransfereePermanentCity", elementType.strTransfereePermanentCity, currentForm.TransfereeCity);
                        ExecuteScriptAsync("strTransfereePermanentState", elementType.strTransfereePermanentState, currentForm.TransfereeState);
                        ExecuteScriptAsync("strTransfereePermanentZip", elementType.strTransfereePermanentZip, currentForm.TransfereeZip);
                    }
                    else
                    {
                        ExecuteScriptAsync("strTransfereeHasProvidedTransferee", elementType.strTransfereeHasProvidedTransferee, currentForm.F4473TransfereeHasProvidedTransferee);
                    }
                    // A null NRA ZIP falls back to the transferee ZIP, and both ZIP elements
                    // always receive the same value.
                    if (currentForm.NRATransfereeZip == null)
                    {
                        ExecuteScriptAsync("strTranfereeNRAZIP2", elementType.strTranfereeNRAZIP2, currentForm.TransfereeZip);
                        ExecuteScriptAsync("strTransfereeNRAZIP", elementType.strTransfereeNRAZIP, currentForm.TransfereeZip);
                    }
                    else
                    {
                        ExecuteScriptAsync("strTranfereeNRAZIP2", elementType.strTranfereeNRAZIP2, currentForm.NRATransfereeZip);
                        ExecuteScriptAsync("strTransfereeNRAZIP", elementType.strTransfereeNRAZIP, currentForm.NRATransfereeZip);
                    }
                    // && binds tighter than ||, so this reads as (type not empty and BUSINESS) or
                    // PERSON, which is true exactly for BUSINESS or PERSON. The state sent here
                    // comes after the earlier strTransfereeState call, and a stored state of "FO"
                    // is sent as "1".
                    if (currentForm.TransfereeType != "" && currentForm.TransfereeType == "BUSINESS" || currentForm.TransfereeType == "PERSON")
                    {
                        if (currentForm._NewF4473.Transferee_State == "FO")
                        {
                            ExecuteScriptAsync("strTransfereeState", elementType.strTransfereeState, "1");
                        }
                        else
                        {
                            ExecuteScriptAsync("strTransfereeState", elementType.strTransfereeState, currentForm._NewF4473.Transferee_State);
                        }

                        await AddWorkFlowStep(currentForm.TransfereeState, "False");
                        ExecuteScriptAsync("1", elementType.radioButton, "");
                    }

                    // The permit number and the agency name are both filled from
                    // F4473TranfereeIDNumber, and that ID number is logged as a workflow step with
                    // "False".
                    ExecuteScriptAsync("strPermitNumber1", elementType.strPermitNumber1, currentForm.F4473TranfereeIDNumber);
                    await AddWorkFlowStep(currentForm.F4473TranfereeIDNumber, "False");
                    ExecuteScriptAsync("strAgencyName1", elementType.strAgencyName1, currentForm.F4473TranfereeIDNumber);
                    // LeepPrefferedResponse "Y" fills the mail-instruction fields and radio "1".
                    // Any other value, null included, fills the mail-to-me fields and radio "2".
                    // Both paths use the FFL email and the last two characters of the premise
                    // address.
                    if (currentForm.LeepPrefferedResponse == "Y")
                    {
                        ExecuteScriptAsync("strResponseMailInstructionsState", elementType.strResponseMailInstructionsState, Utils.CheckForNA(currentForm.FFLPremiseAddress_Raw.Trim().Substring(currentForm.FFLPremiseAddress_Raw.Length - 2)));
                        ExecuteScriptAsync("strResponseMailInstructions", elementType.strResponseMailInstructions, currentForm.FFLEmail);
                        ExecuteScriptAsync("1", elementType.radioButton, "");
                    }
                    else
                    {
                        ExecuteScriptAsync("strResponseMailToMe", elementType.strResponseMailToMe, currentForm.FFLEmail);
                        ExecuteScriptAsync("strResponseMailToMeState", elementType.strResponseMailToMeState, Utils.CheckForNA(currentForm.FFLPremiseAddress_Raw.Trim().Substring(currentForm.FFLPremiseAddress_Raw.Length - 2)));
                        ExecuteScriptAsync("2", elementType.radioButton, "");
                    }
                    // A marker without HTML records that dialog y has been filled, so the next
                    // navigation skips it. Returning here stops the loop after a single fill.
                    htmlModels.Add(new NICSHtml_Model() { DialogID = y });
                    return;
                }
                else
                {
                    // Dialog numbers that are already filled only add an HTML snapshot, and each
                    // such entry raises the count that bounds the loop.
                    htmlModels.Add(new NICSHtml_Model() { DialogID = y, Html = htmlContent });
                }
            }

        }

        /// <summary>
        /// A guarded fill pass driven by fixed lookups: element names and fixed values come from
        /// StringTable.GetString, while element kinds, list indexes, offsets and the final flag
        /// come from ResourceBlob.ReadInt32. It fills only when htmlModels is longer than a
        /// looked-up count, a looked-up entry's HTML equals a looked-up string, and that entry is
        /// not yet IsFilled. The last step sets IsFilled, so a repeat call returns at the third
        /// guard.
        /// </summary>
        private void FillFormFields()
        {
            if (htmlModels.Count <= ResourceBlob.ReadInt32(31924))
            {
                return;
            }
            if (htmlModels[ResourceBlob.ReadInt32(31928)].Html != StringTable.GetString(49270))
            {
                return;
            }
            if (htmlModels[ResourceBlob.ReadInt32(31932)].IsFilled)
            {
                return;
            }

            // The transferee and transferor names are sent after an initial call with an empty
            // value.
            ExecuteScriptAsync(StringTable.GetString(49293), (elementType)ResourceBlob.ReadInt32(31936), "");
            ExecuteScriptAsync(StringTable.GetString(49316), (elementType)ResourceBlob.ReadInt32(31940), currentForm.TransfereeName);
            ExecuteScriptAsync(StringTable.GetString(49333), (elementType)ResourceBlob.ReadInt32(31944), currentForm.TransferorName);

            // Access numbers take one of three paths. A value equal to a looked-up string sends an
            // empty value. A value containing a looked-up separator sends a slice at a looked-up
            // offset and length, then two empty values. Anything else sends the whole value, then
            // an empty one. Contains is called on the value, so it must not be null when the first
            // comparison fails.
            string accessNumbers = currentForm.vNICSAccessNumbers;
            if (accessNumbers == StringTable.GetString(46845))
            {
                ExecuteScriptAsync(StringTable.GetString(49350), (elementType)ResourceBlob.ReadInt32(31948), "");
            }
            else if (accessNumbers.Contains(StringTable.GetString(49367)))
            {
                ExecuteScriptAsync(StringTable.GetString(49376), (elementType)ResourceBlob.ReadInt32(31952), accessNumbers.Substring(ResourceBlob.ReadInt32(31956), ResourceBlob.ReadInt32(31960)));
                ExecuteScriptAsync(StringTable.GetString(49376), (elementType)ResourceBlob.ReadInt32(31964), "");
                ExecuteScriptAsync(StringTable.GetString(49393), (elementType)ResourceBlob.ReadInt32(31968), "");
            }
            else
            {
                ExecuteScriptAsync(StringTable.GetString(49376), (elementType)ResourceBlob.ReadInt32(31972), accessNumbers);
                ExecuteScriptAsync(StringTable.GetString(49376), (elementType)ResourceBlob.ReadInt32(31976), "");
            }

            // The check number is sent only when it is non-empty.
            if (!string.IsNullOrEmpty(currentForm.vNICSCheckNo))
            {
                ExecuteScriptAsync(StringTable.GetString(49410), (elementType)ResourceBlob.ReadInt32(31980), currentForm.vNICSCheckNo);
            }

            string responseState = currentForm.NICS_ResponseState;
            // A response state equal to one looked-up string is replaced by another looked-up
            // string; any other state passes through.
            ExecuteScriptAsync(StringTable.GetString(49427), (elementType)ResourceBlob.ReadInt32(31984), responseState == StringTable.GetString(44593) ? StringTable.GetString(43513) : responseState);

            // A response time is split on a looked-up character, and a looked-up substring is
            // removed from the chosen parts. When the cleaned part equals a looked-up string, a
            // replacement string is sent instead. With no response time, the raw time is resolved
            // through dataAccess.GetFieldValue with looked-up arguments.
            if (!string.IsNullOrEmpty(currentForm.NICS_ResponseTime))
            {
                string[] timeParts = currentForm.NICS_ResponseTime.Split(new char[] { (char)ResourceBlob.ReadInt32(31996) });
                string firstPart = timeParts[ResourceBlob.ReadInt32(32004)].Replace(StringTable.GetString(1196), "");
                ExecuteScriptAsync(StringTable.GetString(49444), (elementType)ResourceBlob.ReadInt32(32000), firstPart == StringTable.GetString(44593) ? StringTable.GetString(43513) : timeParts[ResourceBlob.ReadInt32(32008)].Replace(StringTable.GetString(1196), ""));
            }
            else if (!string.IsNullOrEmpty(currentForm.NICS_ResponseTimeRaw))
            {
                ExecuteScriptAsync(StringTable.GetString(49444), (elementType)ResourceBlob.ReadInt32(32012), dataAccess.GetFieldValue(StringTable.GetString(49461), ResourceBlob.ReadInt32(32016), ResourceBlob.ReadInt32(32020), currentForm.NICS_ResponseTimeRaw, "", ""));
            }

            ExecuteScriptAsync(StringTable.GetString(49621), (elementType)ResourceBlob.ReadInt32(32024), F4473Helper.ComparestransferorResidenceAndRABD(currentForm.TransferorResidence_Zip, currentForm.TransferrorRABDLicenseNo));
            ExecuteScriptAsync(StringTable.GetString(49638), (elementType)ResourceBlob.ReadInt32(32028), currentForm.F4473TransferorAttemptingToObtain);

            // Two looked-up transferee types are sent as themselves; any other value, null
            // included, sends a third looked-up string.
            string transfereeType = currentForm.TransfereeType;
            if (transfereeType == StringTable.GetString(40343))
            {
                ExecuteScriptAsync(StringTable.GetString(49655), (elementType)ResourceBlob.ReadInt32(32032), StringTable.GetString(40343));
            }
            else if (transfereeType == StringTable.GetString(40353))
            {
                ExecuteScriptAsync(StringTable.GetString(49655), (elementType)ResourceBlob.ReadInt32(32036), StringTable.GetString(40353));
            }
            else
            {
                ExecuteScriptAsync(StringTable.GetString(49655), (elementType)ResourceBlob.ReadInt32(32040), StringTable.GetString(24737));
            }

            // The response date is formatted with a looked-up format string.
            string responseDateField = StringTable.GetString(49672);
            elementType responseDateType = (elementType)ResourceBlob.ReadInt32(32044);
            DateTime responseDate = currentForm.NICS_ResponseDate;
            ExecuteScriptAsync(responseDateField, responseDateType, responseDate.ToString(StringTable.GetString(17685)));

            // The transaction number has a looked-up substring removed before sending. The proceed
            // number is sent only when present.
            if (!string.IsNullOrEmpty(currentForm.NICSTransactionNo))
            {
                ExecuteScriptAsync(StringTable.GetString(49689), (elementType)ResourceBlob.ReadInt32(32048), currentForm.NICSTransactionNo.Replace(StringTable.GetString(8183), ""));
            }
            if (!string.IsNullOrEmpty(currentForm.NICS_ProceedNumber))
            {
                ExecuteScriptAsync(StringTable.GetString(49706), (elementType)ResourceBlob.ReadInt32(32052), currentForm.NICS_ProceedNumber);
            }

            // Sets the looked-up htmlModels entry's IsFilled from whether the looked-up value is
            // non-zero, which is what the third guard checks on the next call.
            htmlModels[ResourceBlob.ReadInt32(32056)].IsFilled = ResourceBlob.ReadInt32(32060) != 0;
        }

    }
}
