/*
 * Fills two date controls from firearmTable, sets which controls beside them are enabled, opens
 * the help window and checks text typed into a combo box, all for EditFirearmForm.
 * DocumentEventHandlers and InitializeWindow share one pattern: read a cell whose row index and
 * column name come from IntConstants and StringResources, convert it with Convert.ToDateTime, then
 * set Enabled from flag values, with a catch branch that applies a second set of flags. The combo
 * box handler raises the alertCounter field before each alert, so the count carries across calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.WebHelp;
using DevComponents.Editors.DateTimeAdv;
using Singletons;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// <see cref="EditFirearmForm"/> inherits from <see cref="OfficeForm"/>, used to
    /// display the GUI to edit firearm information.
    /// </summary>
    public partial class EditFirearmForm : OfficeForm
    {
        /// <summary>
        /// Loads the first date from the firearm record and sets which of its fields are enabled.
        /// </summary>
        private void DocumentEventHandlers()
        {            
            // A missing row or column, or a cell Convert.ToDateTime cannot convert, lands in the
            // untyped catch below; the conversion runs first, so then none of the Enabled lines in
            // this block run.
            try
            {
                // InitializeWindow reads the same column resource but takes its row index from a
                // different flag lookup.
                cb47d8f3d263c3547d12622505b056639.Value = Convert.ToDateTime(firearmTable.Rows[IntConstants.GetFlag(72284)][StringResources.GetString(26316)]);
                cb47d8f3d263c3547d12622505b056639.Enabled = IntConstants.GetFlag(72288) != 0;
                cb6b05f009de820ce773edc73639ae340.Enabled = IntConstants.GetFlag(72292) != 0;
                c6ec2e1e65a92b7c9725211401e469343.Enabled = IntConstants.GetFlag(72296) != 0;
                c45c326e2cb9e4fa243c8e6d789f586f9.Enabled = IntConstants.GetFlag(72300) != 0;
                c3f972de58a87fbbd1a8b64bc4d07d067.Enabled = IntConstants.GetFlag(72304) != 0;
                c99173a9e1c7fbebe5d9e2e9abb98ff7a.Enabled = IntConstants.GetFlag(72308) != 0;
                cfbe726bb7fae0d399e7aaf849bbd8dd7.Enabled = IntConstants.GetFlag(72312) != 0;
                ce2d9cfbfeeb55308a9c3e6cfba3e89b9.Enabled = IntConstants.GetFlag(72316) != 0;
                c51eaba09f1e1ff0f997ccbe18ebd0746.Enabled = IntConstants.GetFlag(72320) != 0;
            }
            catch
            {
                // Sets Enabled on the same nine controls as the try block, from its own flags, so
                // anything the try block set before failing is overwritten; the date control's
                // Value is not touched here.
                cb47d8f3d263c3547d12622505b056639.Enabled = IntConstants.GetFlag(72324) != 0;
                cb6b05f009de820ce773edc73639ae340.Enabled = IntConstants.GetFlag(72328) != 0;
                c6ec2e1e65a92b7c9725211401e469343.Enabled = IntConstants.GetFlag(72332) != 0;
                c45c326e2cb9e4fa243c8e6d789f586f9.Enabled = IntConstants.GetFlag(72336) != 0;
                c3f972de58a87fbbd1a8b64bc4d07d067.Enabled = IntConstants.GetFlag(72340) != 0;
                c99173a9e1c7fbebe5d9e2e9abb98ff7a.Enabled = IntConstants.GetFlag(72344) != 0;
                cfbe726bb7fae0d399e7aaf849bbd8dd7.Enabled = IntConstants.GetFlag(72348) != 0;
                ce2d9cfbfeeb55308a9c3e6cfba3e89b9.Enabled = IntConstants.GetFlag(72352) != 0;
                c51eaba09f1e1ff0f997ccbe18ebd0746.Enabled = IntConstants.GetFlag(72356) != 0;
            }
        }

        /// <summary>
        /// Loads the second date from the firearm record and sets which of its fields are enabled.
        /// </summary>
        private void InitializeWindow()
        {
            try
            {                 
                // Same pattern as DocumentEventHandlers with ten controls; a failed read or
                // conversion skips all ten Enabled lines below.
                c660856b2bd62edbfd36bdd690cc69f81.Value = Convert.ToDateTime(firearmTable.Rows[IntConstants.GetFlag(72360)][StringResources.GetString(26316)]);
                c660856b2bd62edbfd36bdd690cc69f81.Enabled = IntConstants.GetFlag(72364) != 0;
                c748a50d7641a3788f3c146c61b7005bf.Enabled = IntConstants.GetFlag(72368) != 0;
                c4c8275b975cf108261d1834f2d72bf74.Enabled = IntConstants.GetFlag(72372) != 0;
                c976c2359d7037edcd2ca1cf72b566d43.Enabled = IntConstants.GetFlag(72376) != 0;
                c66785419c79dbf0ff02f15942792c320.Enabled = IntConstants.GetFlag(72380) != 0;
                ca173157e6c03fd3d0f93b88e5ea97b4f.Enabled = IntConstants.GetFlag(72384) != 0;
                ccbf8ecb2e2cd347decf4b4110b1a0c26.Enabled = IntConstants.GetFlag(72388) != 0;
                c9146d8af266f607194e173f05e9c11f5.Enabled = IntConstants.GetFlag(72392) != 0;
                cb61cf9badb4d64c0935de01feee46d7c.Enabled = IntConstants.GetFlag(72396) != 0;
                cd35fb53987100dd30b82ae4e7abf817d.Enabled = IntConstants.GetFlag(72400) != 0;
            }
            catch
            {
                // Resets Enabled on the same ten controls, and only this path also sets visibility
                // on two controls, one of which is also in the Enabled list.
                c660856b2bd62edbfd36bdd690cc69f81.Enabled = IntConstants.GetFlag(72404) != 0;
                c748a50d7641a3788f3c146c61b7005bf.Enabled = IntConstants.GetFlag(72408) != 0;
                c4c8275b975cf108261d1834f2d72bf74.Enabled = IntConstants.GetFlag(72412) != 0;
                c976c2359d7037edcd2ca1cf72b566d43.Enabled = IntConstants.GetFlag(72416) != 0;
                c66785419c79dbf0ff02f15942792c320.Enabled = IntConstants.GetFlag(72420) != 0;
                ca173157e6c03fd3d0f93b88e5ea97b4f.Enabled = IntConstants.GetFlag(72424) != 0;
                ccbf8ecb2e2cd347decf4b4110b1a0c26.Enabled = IntConstants.GetFlag(72428) != 0;
                c9146d8af266f607194e173f05e9c11f5.Enabled = IntConstants.GetFlag(72432) != 0;
                cb61cf9badb4d64c0935de01feee46d7c.Enabled = IntConstants.GetFlag(72436) != 0;
                cd35fb53987100dd30b82ae4e7abf817d.Enabled = IntConstants.GetFlag(72440) != 0;
                cf7bc938802cbf1891c188e0f103b2a00.Visible = IntConstants.GetFlag(72444) != 0;
                cb61cf9badb4d64c0935de01feee46d7c.Visible = IntConstants.GetFlag(72448) != 0;
            }           

        }
        
        /// <summary>
        /// Displays help form on demand.
        /// </summary>
        private void HelpWindow(object sender, HelpEventArgs e)
        {
            // A new HelpForm is created up front and kept only when no open form's Text equals the
            // help caption resource; otherwise the open window found below is reused.
            HelpForm help = new HelpForm();

            foreach (Form form in Application.OpenForms)
            {
                // The match is by window caption, not by type, and the loop stops at the first
                // match.
                if (form.Text == StringResources.GetString(185294))
                {
                    help = form as HelpForm;
                    break;
                }
            }

            // The help topic is set on every request, so a reused window is given this form's
            // topic each time.
            help.HelpTopic = StringResources.GetString(294963);
            // The window is shown before its state is set, then raised, focused and activated,
            // which also covers a help window that was already open behind others.
            help.Show();
            help.WindowState = (FormWindowState)IntConstants.GetFlag(72452);
            help.BringToFront();
            help.Focus();
            help.Activate();
        }

        /// <summary>
        /// Shows an alert when the entered make is not in the list, then clears the entry.
        /// </summary>
        private void cbWindowState_OnCheckedChanged(object sender, EventArgs e)
        {
            ComboBoxEx cb = sender as ComboBoxEx;

            // FindStringExact gives the index of the first item whose text matches the typed text
            // exactly; the alert branch runs only when that index equals this flag value.
            if (cb.FindStringExact(cb.Text) == IntConstants.GetFlag(72456))
            {
                // alertCounter is a form field, so it keeps growing across calls and each alert
                // receives the new value as its second parameter.
                alertCounter += IntConstants.GetFlag(72460);

                string messageStart = StringResources.GetString(36863);
                string makeText = cb.Text;
                string messageEnd = StringResources.GetString(295086);
                object selectedValue = cb.SelectedValue;
                string selectedText;
                // A null SelectedValue becomes a null string; string.Concat treats null as empty,
                // so the message then ends at messageEnd.
                if (selectedValue == null)
                {
                    selectedText = null;
                }
                else
                {
                    selectedText = selectedValue.ToString();
                }

                DesktopAlertComplex.Show(new DesktopAlertComplex.ParameterList(
                        string.Concat(messageStart, makeText, messageEnd, selectedText)
                        , alertCounter
                        , IntConstants.GetFlag(72464)
                        , IntConstants.GetFlag(72468)
                        , (eDesktopAlertColor)IntConstants.GetFlag(72472)
                        , (eAlertPosition)IntConstants.GetFlag(72476)
                        )
                        );

                // The typed text is cleared only after the alert text has been built from it, and
                // focus returns to the box for a new entry.
                cb.Text = String.Empty;
                cb.Focus();
            }
        }
    }
}
