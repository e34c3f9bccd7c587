/*
 * Event handlers for the inquiry form: one opens a second copy of the form as a modal dialog
 * offset from this one, one shows a print preview of printDocument, and one prints a label for the
 * first firearmTable row. For the label, a machine setting is split at backslashes: one part
 * completes the label file path, part 1 names the printer, and part 0 gives the roll on twin-turbo
 * label writers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DYMO.Label.Framework;
using Singletons;

namespace TelvoLio.Inquire
{
    public partial class InquiryDetail : OfficeForm
    {
        private void OpenInquiryDialog(object sender, EventArgs e)
        {
            // Throws if firearmTable has no rows; the caption set here is copied to the dialog.
            Text = Convert.ToString(firearmTable.Rows[0][StringTable.ReadInternedString(101721)]);

            // A form shown with ShowDialog is not disposed on close, so the using block releases
            // it.
            using (InquiryDetail dialog = new InquiryDetail())
            {
                dialog.Text = Text;
                // Manual placement makes the Location below take effect.
                dialog.StartPosition = FormStartPosition.Manual;
                Point origin = PointToScreen(Point.Empty);
                dialog.Location = new Point(origin.X + ResourceReader.ReadInt32(32948), origin.Y + ResourceReader.ReadInt32(32952));
                dialog.ShowDialog();
            }
        }

        private void ResetView(object sender, EventArgs e)
        {
            // Only redraws the form; no data is reloaded.
            Refresh();
        }

        #region Print

        private void PreviewPrint(object sender, EventArgs e)
        { 
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Size = new Size(600, 400);
            // The preview shows whatever printDocument's PrintPage handlers draw.
            ppd.Document = printDocument;
            ppd.ShowDialog();
        }
        #endregion

        #region Print Lable

        private void PrintLabel(object sender, EventArgs e)
        {
            // A combo selection is required, but the printer used comes from the machine setting.
            if (cbResultLabelPrinters.SelectedItem != null)
            {
                string selectedPrinter = dbConnection.GetMachineSetting(Environment.MachineName, StringTable.ReadInternedString(121430), "", ResourceReader.ReadInt32(32964) != 0);

                if (!String.IsNullOrEmpty(selectedPrinter))
                {
                    // For example "A\B" gives ["A","B"]: "B" is looked up as the printer name and
                    // "A" parsed as a roll.
                    string[] infoSelectedPrinter = selectedPrinter.Split(new[] { '\\' });

                    // try to open the label contained in specified file
                    label = Framework.Open(String.Concat(StringTable.ReadInternedString(106626), infoSelectedPrinter[ResourceReader.ReadInt32(32980)]));

                    // True only when the printer is a label writer, so the print call can pass the
                    // roll params.
                    bool _isPrintPreview = false;
                    ILabelWriterPrintParams printParams = new LabelWriterPrintParams();

                    // check to see if the printer is a label writer because you can only set the roll property on a label writer.
                    IPrinter printer = Framework.GetPrinters()[infoSelectedPrinter[1]];
                    ILabelWriterPrinter labelWriterPrinter = printer as ILabelWriterPrinter;
                    if (printer is ILabelWriterPrinter)
                    {
                        if (labelWriterPrinter.IsTwinTurbo)
                            printParams.RollSelection = (RollSelection)Enum.Parse(typeof(RollSelection), infoSelectedPrinter[0]);

                        _isPrintPreview = true;
                    }

                    // Label content is filled from the first row before printing.
                    FillLabelFromRow(firearmTable.Rows[0]);

                    if (_isPrintPreview)
                        label.Print(labelWriterPrinter, printParams);
                    else
                        label.Print(printer);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
