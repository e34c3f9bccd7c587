using System.Windows.Forms;

namespace TelvoLio.ManControls
{
    /// <summary>
    /// Pushes the text of an outside-process drop-down into the filter strings of the other
    /// ComboBoxOSP boxes in a control collection and reloads the boxes it changed. The four flags
    /// pick the filters, in the order the box declares them: Lot, PO, Job, Processor. With no
    /// flag set nothing changes.
    /// </summary>
    public static class ComboBoxOSPFill
    {
        public static void PopulateComboBoxOSP(Control.ControlCollection controls, ComboBoxOSP source, bool lot, bool po, bool job, bool processor)
        {
            if (controls == null || !(lot || po || job || processor))
            {
                return;
            }
            foreach (Control control in controls)
            {
                ComboBoxOSP box = control as ComboBoxOSP;
                if (box == null || box == source)
                {
                    continue;
                }
                if (lot) box.LotString = source.Text;
                if (po) box.POString = source.Text;
                if (job) box.JobString = source.Text;
                if (processor) box.ProcessorString = source.Text;
                box.SetComboData();
            }
        }
    }
}
