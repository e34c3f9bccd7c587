using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Fills a picker of the manual 4473 window; Manual4473's background worker runs FillComboBox on the
    /// window's thread (Owner.Invoke). A program picker (ComboBoxBase) loads its own query; for any other
    /// picker the data source is not known from the callers.
    /// </summary>
    internal class ComboFiller
    {
        public Form Owner;

        public ComboBoxEx ComboBox;

        public void FillComboBox()
        {
            ComboBoxBase programPicker = ComboBox as ComboBoxBase;
            if (programPicker == null)
            {
                throw new NotSupportedException("ComboFiller.FillComboBox: the data of " + (ComboBox == null ? "the picker" : ComboBox.Name) + " is not known from its callers");
            }
            programPicker.SetComboData();
        }
    }
}
