/*
 * Fills eighteen value boxes on the import mapping form from the names of controls on ImportPanel,
 * and can empty them again. ReadImportRows scans the panel's controls. When a control's name
 * equals one of the resource strings, it copies that name into the box tied to that string, then
 * calls UpdateStepState. ClearValueBoxes undoes this: it blanks every box, removes the panel's
 * controls, and resets the import button and wizard step.
 */
#region

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.NFA;
using TelvoLio.Utility;
using GenericParsing;
using Singletons;

#endregion

namespace TelvoLio.FirearmImport
{
    public partial class MapImport : OfficeForm
    {
        #region Methods

        /// <summary>
        /// A box is set only when some scanned control is named exactly as its resource string, so
        /// its text then equals that string. Boxes with no matching control keep their earlier
        /// text, so call ClearValueBoxes first when a fresh mapping is needed.
        /// </summary>
        private void ReadImportRows()
        {
            // The start index and the step at the end of the loop both come from IntConstants, so
            // which controls are visited depends on those two values.
            var i = IntConstants.GetFlag(55260);

            while (i < ImportPanel.Controls.Count)
            {
                var name = ImportPanel.Controls[i].Name;

                // Controls with a null name are skipped, and a name that matches none of the
                // resource strings leaves every box unchanged.
                if (name != null)
                {
                    // String == compares ordinally and case-sensitively, and the chain stops at
                    // the first equal string, so each control fills at most one box.
                    if (name == StringResources.GetString(242234))
                    {
                        SeventhValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242261))
                    {
                        SixthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242278))
                    {
                        FifthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242291))
                    {
                        FourthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242318))
                    {
                        ThirdValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242343))
                    {
                        SecondValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(10280))
                    {
                        EighthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242370))
                    {
                        FirstValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242377))
                    {
                        SeventeenthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242402))
                    {
                        SixteenthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242427))
                    {
                        FifteenthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242458))
                    {
                        FourteenthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242487))
                    {
                        ThirteenthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242512))
                    {
                        TwelfthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242539))
                    {
                        EleventhValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242562))
                    {
                        TenthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(242583))
                    {
                        NinthValueBox.Text = name;
                    }
                    else if (name == StringResources.GetString(109411))
                    {
                        EighteenthValueBox.Text = name;
                    }
                }

                i += IntConstants.GetFlag(55332);
            }

            // Called once after the whole scan rather than per match, so it runs with every box
            // already set.
            UpdateStepState();
        }


        private void ClearValueBoxes()
        {
            SeventhValueBox.Text = string.Empty;
            SixthValueBox.Text = string.Empty;
            FifthValueBox.Text = string.Empty;
            FourthValueBox.Text = string.Empty;
            ThirdValueBox.Text = string.Empty;
            SecondValueBox.Text = string.Empty;
            EighthValueBox.Text = string.Empty;
            FirstValueBox.Text = string.Empty;
            SeventeenthValueBox.Text = string.Empty;
            SixteenthValueBox.Text = string.Empty;
            FifteenthValueBox.Text = string.Empty;
            FourteenthValueBox.Text = string.Empty;
            ThirteenthValueBox.Text = string.Empty;
            TwelfthValueBox.Text = string.Empty;
            EleventhValueBox.Text = string.Empty;
            TenthValueBox.Text = string.Empty;
            NinthValueBox.Text = string.Empty;
            EighteenthValueBox.Text = string.Empty;
            // With the panel emptied, a later ReadImportRows finds nothing to match until new
            // controls are added.
            ImportPanel.Controls.Clear();

            // The button is enabled only when this flag value is nonzero.
            ImportButton.Enabled = IntConstants.GetFlag(55336) != 0;
            SetWizardStep(IntConstants.GetFlag(55340));
        }
    }

    #endregion
}
