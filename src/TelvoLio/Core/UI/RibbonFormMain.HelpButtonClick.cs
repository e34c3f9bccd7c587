/*
 * Opens the help window on a page chosen from the active MDI child form when the main ribbon
 * form's help button is clicked. The handler first looks for an open form named frmWeb to reuse as
 * the help form, and otherwise uses the value of HelpForm.Instance. It upper-cases the active
 * child's Name and maps it through a switch to a page key or relative path, which it passes to
 * NavigateToPage. Any name not listed gets "home". The help form is then shown maximized and
 * brought forward, and any exception along that path lands in the catch block, which opens
 * HelpForm.Instance on "home" instead.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Serves as the click handler for the help button, and sender and e are never read. The
        /// outcome depends only on which MDI child is active and which forms are open at the moment
        /// of the click.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            // The try covers the lookup, the mapping and the display. Any exception, including one
            // from a null active child or from a failed cast, goes to the parameterless catch
            // below, which catches every exception type.
            try
            {
                // ActiveMdiChild is null when no MDI child is open or active. That null is first
                // dereferenced at the ToUpper step, where it throws and sends control to the
                // catch, so clicking help with no child open shows the home page.
                Form activeForm = ActiveMdiChild;
                // Starts from HelpForm.Instance, so if no open form matches the search below, this
                // value is the one that is navigated and shown.
                TelvoLio.WebHelp.HelpForm webForm = TelvoLio.WebHelp.HelpForm.Instance;
                // Scans every open form so that a help window already on screen under the name
                // frmWeb is reused. The break makes the first match win.
                foreach (Form form in Application.OpenForms)
                {
                    // This is an exact, case-sensitive string comparison on Name.
                    if (form.Name == ("frmWeb"))
                    {
                        // The as cast gives null when the form named frmWeb is not a HelpForm. The
                        // next NavigateToPage call then throws, and the catch opens the home page
                        // on HelpForm.Instance instead.
                        webForm = form as TelvoLio.WebHelp.HelpForm;
                        break;
                    }
                }

                // Upper-casing makes the switch ignore the casing of the child's Name. For
                // example, a child named Glock becomes GLOCK and opens convert_glock.
                string activeFormName = activeForm.Name.ToUpper();
                // Each case passes one fixed string to NavigateToPage and then breaks, and a name
                // not listed drops through to default. Most targets are short page keys, while
                // some are relative paths that carry a query string.
                switch (activeFormName)
                {
                    // Labels are compared against the whole upper-cased name. CONVSERIAL therefore
                    // matches only a child named ConvSerial in any casing, not a name that merely
                    // contains it.
                    case ("CONVSERIAL"):
                        webForm.NavigateToPage("trade_ins");
                        break;
                    case ("EQUIPMENT"):
                        webForm.NavigateToPage("add_equipment");
                        break;
                    case ("TRANSFERBARREL"):
                        webForm.NavigateToPage("transfer_barrel");
                        break;
                    case ("FINDER"):
                        webForm.NavigateToPage("finder");
                        break;
                    case ("INVENTORYGRIPSADD"):
                        webForm.NavigateToPage("upload_image");
                        break;
                    case ("MFRETURN"):
                        webForm.NavigateToPage("mfg_return");
                        break;
                    case ("READYTOTRANSFER"):
                        webForm.NavigateToPage("ready_to_transfer");
                        break;
                    case ("ENDOFYEAR"):
                        webForm.NavigateToPage("eoy_ started");
                        break;
                    case ("FREARMSMANAGER"):
                        webForm.NavigateToPage("families");
                        break;
                    case ("GLOCK"):
                        webForm.NavigateToPage("convert_glock");
                        break;
                    case ("MANUFACTURER"):
                        webForm.NavigateToPage("manufacturers");
                        break;
                    case ("DISPBARREL"):
                        webForm.NavigateToPage("disposition_barrel");
                        break;
                    case ("CONVERTTODEVICE"):
                        webForm.NavigateToPage("disposition_device");
                        break;
                    case ("DISPOSITION"):
                        webForm.NavigateToPage("disposition_frl");
                        break;
                    case ("EOYREPORTING"):
                        webForm.NavigateToPage("eoy_started");
                        break;
                    case ("MODELIMPORT"):
                        webForm.NavigateToPage("import_model");
                        break;
                    case ("INVENTORYSETTINGS"):
                        webForm.NavigateToPage("inventory_settings");
                        break;
                    case ("MODELS"):
                        webForm.NavigateToPage("models");
                        break;
                    case ("SPECIALORDER"):
                        webForm.NavigateToPage("special_orders");
                        break;
                    case ("SPECIALORDERMANAGER"):
                        webForm.NavigateToPage("special_orders_manager");
                        break;
                    case ("PURCHASEMANAGER"):
                        webForm.NavigateToPage("purchase_manager");
                        break;
                    // B4473 and FORM4473 are separate labels with different targets,
                    // acquisition_ATF_docs and acquisition_CLE_docs respectively.
                    case ("B4473"):
                        webForm.NavigateToPage("acquisition_ATF_docs");
                        break;
                    case ("FORM4473"):
                        webForm.NavigateToPage("acquisition_CLE_docs");
                        break;
                    case ("NFAAPPLICATIONMANAGER"):
                        webForm.NavigateToPage("nfa_applications");
                        break;
                    case ("CREATEAPPLICATION"):
                        webForm.NavigateToPage("new_nfa_application");
                        break;
                    case ("TAX"):
                        webForm.NavigateToPage("tax_applications");
                        break;
                    case ("EFORM4"):
                        webForm.NavigateToPage("eforms");
                        break;
                    case ("FIELDINVENTORY"):
                        webForm.NavigateToPage("field_inventory");
                        break;
                    case ("ELLAVAN"):
                        webForm.NavigateToPage("ellavan");
                        break;
                    case ("CUSTOMERMANAGER"):
                        webForm.NavigateToPage("customers");
                        break;
                    case ("FFLCONTACTS"):
                        webForm.NavigateToPage("c2c");
                        break;
                    case ("FFLIMPORT"):
                        webForm.NavigateToPage("import_c2c");
                        break;
                    case ("FLOORING"):
                        webForm.NavigateToPage("Flooring");
                        break;
                    // Targets of this form, such as v3/source.aspx?id=309026, are passed to
                    // NavigateToPage in full, query string included, in the same way as the plain
                    // keys.
                    case ("ADDONLINEORDER"):
                        webForm.NavigateToPage("v3/source.aspx?id=309026");
                        break;
                    case ("ONLINESALES"):
                        webForm.NavigateToPage("v3/source.aspx?id=305309");
                        break;
                    case ("QUOTELIST"):
                        webForm.NavigateToPage("quote");
                        break;
                    case ("CLICKCHECKOUT"):
                        webForm.NavigateToPage("checkout");
                        break;
                    case ("API"):
                        webForm.NavigateToPage("v3/source.aspx?id=254369");
                        break;
                    case ("ANALYTICS"):
                        webForm.NavigateToPage("v3/source.aspx?id=234419");
                        break;
                    case ("EMAIL"):
                        webForm.NavigateToPage("v3/source.aspx?id=219721");
                        break;
                    case ("HARDWAREBARTER"):
                        webForm.NavigateToPage("v3/source.aspx?id=342724");
                        break;
                    case ("HARDWAREKIOSK"):
                        webForm.NavigateToPage("v3/source.aspx?id=353342");
                        break;
                    case ("KMS"):
                        webForm.NavigateToPage("v3/source.aspx?id=357059");
                        break;
                    case ("APPBACKGROUND"):
                        webForm.NavigateToPage("app_background");
                        break;
                    case ("BACKGROUNDCHECK"):
                        webForm.NavigateToPage("background");
                        break;
                    case ("MGRCONFIGURE"):
                        webForm.NavigateToPage("ffl_settings");
                        break;
                    case ("SETTINGS"):
                        webForm.NavigateToPage("about");
                        break;
                    case ("MGRBESTLAWYER"):
                        webForm.NavigateToPage("find_lawyer");
                        break;
                    case ("SELLERFINDER"):
                        webForm.NavigateToPage("find_seller");
                        break;
                    case ("PAYPERCALL"):
                        webForm.NavigateToPage("pay_per_call");
                        break;
                    case ("EMPLOYEE"):
                        webForm.NavigateToPage("employee");
                        break;
                    case ("HOMEEMPLOYEE"):
                        webForm.NavigateToPage("employee_home");
                        break;
                    case ("REGISTERS"):
                        webForm.NavigateToPage("register");
                        break;
                    case ("CREDITS"):
                        webForm.NavigateToPage("credits");
                        break;
                    case ("BILLING"):
                        webForm.NavigateToPage("billing");
                        break;
                    case ("FFLPARTNER"):
                        webForm.NavigateToPage("partner_dashboard");
                        break;
                    case ("PARTNERDEFERREDADVERTISINGUSER"):
                        webForm.NavigateToPage("partner_deferred");
                        break;
                    case ("PARTNERFINDER"):
                        webForm.NavigateToPage("partner_finder");
                        break;
                    case ("PARTNEREZ"):
                        webForm.NavigateToPage("partner_ez");
                        break;
                    case ("PARTNERHARDWKIOSK"):
                        webForm.NavigateToPage("partner_hardware_kiosk");
                        break;
                    case ("PARTNERINVOICES"):
                        webForm.NavigateToPage("partner_invoices");
                        break;
                    case ("GETTINGSTARTED"):
                        webForm.NavigateToPage("vendor_portal_home");
                        break;
                    case ("GETFFLLICENSE"):
                        webForm.NavigateToPage("vendor_licensing");
                        break;
                    // ORGANIZATION here and CREATEORGANIZATION below both lead to
                    // vendor_organization, so those two screens open the same help page.
                    case ("ORGANIZATION"):
                        webForm.NavigateToPage("vendor_organization");
                        break;
                    case ("CREATEORGANIZATION"):
                        webForm.NavigateToPage("vendor_organization");
                        break;
                    case ("VENDORSETTINGS"):
                        webForm.NavigateToPage("vendor_settings");
                        break;
                    case ("CASTINVOICES"):
                        webForm.NavigateToPage("cast_invoices");
                        break;
                    case ("WEBSITETEMPLATEPICKER"):
                        webForm.NavigateToPage("site_designs");
                        break;
                    case ("ADDEMPLOYEE"):
                        webForm.NavigateToPage("employee_settings");
                        break;
                    case ("EMAILSETTINGS"):
                        webForm.NavigateToPage("email_settings");
                        break;
                    // HARDWAREBILLING opens employee_settings, the same target that ADDEMPLOYEE
                    // uses above.
                    case ("HARDWAREBILLING"):
                        webForm.NavigateToPage("employee_settings");
                        break;
                    case ("QUICKBOOKSSYNCHFROM"):
                        webForm.NavigateToPage("quickbooks");
                        break;
                    case ("PAYMENTSETTINGS"):
                        webForm.NavigateToPage("payment_settings");
                        break;
                    case ("SMSSETTINGS"):
                        webForm.NavigateToPage("sms_settings");
                        break;
                    case ("ADDFFL"):
                        webForm.NavigateToPage("addffl_settings");
                        break;
                    case ("STATES"):
                        webForm.NavigateToPage("states");
                        break;
                    case ("GETORGANIZATIONS"):
                        webForm.NavigateToPage("get_organizations");
                        break;
                    case ("ADDANYDLR"):
                        webForm.NavigateToPage("add_any_ffl");
                        break;
                    case ("FUTUREPROOFING"):
                        webForm.NavigateToPage("future_proofing");
                        break;
                    case ("RIGHTTORESELL"):
                        webForm.NavigateToPage("right_to_resell");
                        break;
                    case ("CARRIERSETTINGS"):
                        webForm.NavigateToPage("carrier_settings");
                        break;
                    case ("CARRIERSHIPPING"):
                        webForm.NavigateToPage("carrier_shipping");
                        break;
                    case ("LABELPRINTING"):
                        webForm.NavigateToPage("label_printing");
                        break;
                    case ("SHIPPINGREPORTORDER"):
                        webForm.NavigateToPage("shipping_reports");
                        break;
                    case ("WEATHER"):
                        webForm.NavigateToPage("weather");
                        break;
                    case ("OPERATIONREPORTING"):
                        webForm.NavigateToPage("operation_reporting");
                        break;
                    case ("STIKYNOTESFLAG"):
                        webForm.NavigateToPage("sticky_notes");
                        break;
                    case ("BA413"):
                        webForm.NavigateToPage("agency_form");
                        break;
                    case ("FFLQUAL"):
                        webForm.NavigateToPage("ffl_qualification");
                        break;
                    case ("LE"):
                        webForm.NavigateToPage("law_enforcement");
                        break;
                    case ("PAYMENTMETHODS"):
                        webForm.NavigateToPage("payment_methods");
                        break;
                    case ("SIGNATURECAPTURE"):
                        webForm.NavigateToPage("signature_capture");
                        break;
                    // Reached for any name not matched above, including an empty Name, so every
                    // active child leads to some help page.
                    default:
                        webForm.NavigateToPage("home"); // default page if no match
                        break;
                }

                // Runs only after a target page has been chosen. The form is then shown,
                // maximized, activated, focused and brought to the front in that order, so a help
                // window already open behind others comes forward with the new page.
                webForm.Show();
                // Because this is set after Show, the visible form ends up maximized whether it
                // was just shown or was already open in a restored or minimized state.
                webForm.WindowState = FormWindowState.Maximized;
                webForm.Activate();
                webForm.Focus();
                webForm.BringToFront();
            }
            catch
            {
                // The fallback ignores any frmWeb form found earlier and works on
                // HelpForm.Instance directly with the home page. An exception thrown inside this
                // catch block is not handled here and propagates out of the click handler.
                TelvoLio.WebHelp.HelpForm webForm = TelvoLio.WebHelp.HelpForm.Instance;
                webForm.NavigateToPage("home");
                // Repeats the show, maximize, activate, focus and bring-to-front steps from the
                // try block, in the same order.
                webForm.Show();
                webForm.WindowState = FormWindowState.Maximized;
                webForm.Activate();
                webForm.Focus();
                webForm.BringToFront();
            }
        }
    }
}
