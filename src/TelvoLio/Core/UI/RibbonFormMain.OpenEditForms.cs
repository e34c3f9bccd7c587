/*
 * Opens the application's editing and firearm windows as MDI children of this ribbon form, one
 * window per type. Every handler first walks Application.OpenForms looking for a form of exactly
 * its type. A match is brought forward and the handler returns. Otherwise a new instance is
 * created, parented to this form, shown in the normal window state, and applicationButton is
 * checked. The firearm import handler adds a guard that refuses to open while any other form is
 * open, and the two firearm record handlers call ExchangeProcess on the new window only after it
 * has been shown.
 */
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using System;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.FireamEdit;
using TelvoLio.FirearmImport;
using TelvoLio.Tools;
using TelvoLio.Vendors;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        #region Event Handlers

        /// <summary>
        /// Reached as an event handler; sender and e are never read, so it can be wired to any
        /// control's click-style event with this signature.
        /// </summary>
        private void OpenInventoryIdEdit(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                // GetType() compared with == matches only that exact class, so an open form of a
                // derived type would not count and a second window would be created.
                if (f.GetType() == typeof(InventoryIDEdit))
                {
                    // Activate brings the existing window forward; the early return skips creating
                    // another one and leaves applicationButton as it is.
                    f.Activate();
                    return;
                }
            }

            // Open new form
            InventoryIDEdit fOpenEdit = new InventoryIDEdit();
            // Setting MdiParent before Show makes the window open inside this form's MDI area
            // rather than as a separate top-level window.
            fOpenEdit.MdiParent = this;
            fOpenEdit.WindowState = FormWindowState.Normal;
            fOpenEdit.Show();
            // Reached only when a new window was created, so applicationButton is checked on this
            // path alone.
            applicationButton.Checked = true;
        }

        private void OpenSkuDescEdit(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(SKUDescEdit))
                {
                    f.Activate();
                    return;
                }
            }

            // Open new form
            SKUDescEdit fSKUDescEdit = new SKUDescEdit();
            fSKUDescEdit.MdiParent = this;
            fSKUDescEdit.WindowState = FormWindowState.Normal;
            fSKUDescEdit.Show();
            applicationButton.Checked = true;
        }

        private void OpenVendorEditForm(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(VendorEditForm))
                {
                    f.Activate();
                    return;
                }
            }

            // The first argument is passed as null, and Convert.ToBoolean(1) evaluates to true
            // because any nonzero number converts to true.
            VendorEditForm fCFD = new VendorEditForm(null, Convert.ToBoolean(1));
            fCFD.MdiParent = this;
            fCFD.WindowState = FormWindowState.Normal;
            fCFD.Show();
            applicationButton.Checked = true;
        }

        private void OpenCfdEdit(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(CFDEdit))
                {
                    f.Activate();
                    return;
                }
            }

            // Open new form
            CFDEdit fVendor = new CFDEdit();
            fVendor.MdiParent = this;
            fVendor.WindowState = FormWindowState.Normal;
            fVendor.Show();
            applicationButton.Checked = true;
        }

        private void OpenEventEditForm(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(EventEditForm))
                {
                    f.Activate();
                    return;
                }
            }

            // Open new form
            EventEditForm fEventEdit = new EventEditForm();
            fEventEdit.MdiParent = this;
            fEventEdit.WindowState = FormWindowState.Normal;
            fEventEdit.Show();
            applicationButton.Checked = true;
        }

        private void OpenEditIdForm(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(EditIDForm))
                {
                    f.Activate();
                    return;
                }
            }

            // Open new form
            EditIDForm fCustomer = new EditIDForm();
            fCustomer.MdiParent = this;
            fCustomer.WindowState = FormWindowState.Normal;
            fCustomer.Show();
            applicationButton.Checked = true;
        }

        private void OpenZipEdit(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(ZIPEdit))
                {
                    f.Activate();
                    return;
                }
            }

            // Open new form
            ZIPEdit fOpenEdit = new ZIPEdit();
            fOpenEdit.MdiParent = this;
            fOpenEdit.WindowState = FormWindowState.Normal;
            fOpenEdit.Show();
            applicationButton.Checked = true;
        }

        /// <summary>
        /// Unlike the other handlers, this one checks the whole open-form list before its own
        /// duplicate check, so it can only open while the application has a single open form.
        /// </summary>
        private void OpenFirearmImport(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Make sure no other forms are open
            if (Application.OpenForms.Cast<Form>().Count() > 1)
            {
                // Application.OpenForms includes this main form, so a count of one means only one
                // form is open; any second window, MDI child or not, pushes the count above one
                // and this warning is shown with nothing opened.
                MessageBox.Show("Please close all the other forms before opening this window.", "WARNING");
            }
            else
            {
                // Check if form is already open
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType() == typeof(Import))
                    {
                        f.Activate();
                        return;
                    }
                }

                // Open new form
                Import fImport = new Import();
                fImport.MdiParent = this;
                fImport.WindowState = FormWindowState.Normal;
                fImport.Show();
                applicationButton.Checked = true;
            }
        }

        private void OpenManageFirearms(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(ManageFirearms))
                {
                    f.Activate();
                    return;
                }
            }

            // Open new form
            ManageFirearms fManageFirearms = new ManageFirearms();
            fManageFirearms.MdiParent = this;
            fManageFirearms.WindowState = FormWindowState.Normal;
            fManageFirearms.Show();
            // ExchangeProcess runs after Show and only on a freshly created window; reactivating
            // an existing ManageFirearms window returns earlier and does not call it again.
            fManageFirearms.ExchangeProcess();
            applicationButton.Checked = true;
        }

        private void OpenGunsmithReturnRecords(object sender, EventArgs e)
        {
            _logger.LogMethodEntry();

            // Check if form is already open
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(GunsmithReturnRecords))
                {
                    f.Activate();
                    return;
                }
            }

            // Open new form
            GunsmithReturnRecords fGunsmithReturnRecords = new GunsmithReturnRecords();
            fGunsmithReturnRecords.MdiParent = this;
            fGunsmithReturnRecords.WindowState = FormWindowState.Normal;
            fGunsmithReturnRecords.Show();
            // Same order as ManageFirearms: the window is shown first, then ExchangeProcess is
            // called once for the new instance.
            fGunsmithReturnRecords.ExchangeProcess();
            applicationButton.Checked = true;
        }

        # endregion
    }
}
