/*
 * Handles confirmation on the firearm edit form. After the user agrees to the prompt, it resets
 * the form's values, updates its images, disables the action button and then refreshes other open
 * windows. Each open Inquiry window is asked to print a sale receipt, and each open
 * ReferenceReport window is asked to match bookings.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;
using System.Collections.Generic;
using DevComponents.Editors;
using static TelvoLio.Global;  // Import the global variables
using DevComponents.DotNetBar;
using TelvoLio.Inquire;
using TelvoLio.VendorReport;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm
    {
        private void OnConfirmClick(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter leaves the form untouched; only an
            // explicit Yes continues to the reset.
            if (MessageBox.Show(Strings.DoYouWishToPrintASalesReceipt, Strings.ConfirmationRequired, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            ResetFormValues();
            UpdateImages();
            ActionButton.Enabled = false;
            RefreshOpenForms();
        }

        /// <summary>
        /// Two separate passes over the open forms, so every Inquiry window is handled before any
        /// vendor reference report window.
        /// </summary>
        private static void RefreshOpenForms()
        {
            IEnumerator enumerator = System.Windows.Forms.Application.OpenForms.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Form current = (Form)enumerator.Current;
                    // This is an exact type comparison, so a form whose type only derives from
                    // Inquiry is skipped.
                    if (current.GetType() == typeof(Inquiry))
                    {
                        Inquiry inquiry = new Inquiry(Global._UseDROS, Global.Restored, Global._DYMO);
                        (current as Inquiry).PrintSaleReceipt(true);
                    }
                }
            }
            finally
            {
                // Disposing through an IDisposable check mirrors what a foreach loop does with a
                // non-generic enumerator.
                IDisposable disposable = enumerator as IDisposable;
                disposable?.Dispose();
            }
            // A fresh enumerator is required because the first one is exhausted and already
            // disposed.
            enumerator = System.Windows.Forms.Application.OpenForms.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Form current2 = (Form)enumerator.Current;
                    // As with the first pass, only forms whose runtime type is exactly
                    // ReferenceReport are matched.
                    if (current2.GetType() == typeof(ReferenceReport))
                    {
                        ReferenceReport vendorReferenceReport = new ReferenceReport(Global.Restored, Global._DYMO, Global._machine_id);
                        (current2 as ReferenceReport).MatchBookings(true);
                    }
                }
            }
            finally
            {
                IDisposable disposable2 = enumerator as IDisposable;
                disposable2?.Dispose();
            }
        }
    }
}
