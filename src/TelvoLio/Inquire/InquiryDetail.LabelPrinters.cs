using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Inquire
{
    public partial class InquiryDetail
    {
        /// <summary>The label printer list the label print step reads: the DYMO label printers installed on this machine.</summary>
        private ComboBoxEx cbResultLabelPrinters = LabelPrinterList();

        private static ComboBoxEx LabelPrinterList()
        {
            var list = new ComboBoxEx { Name = "cbResultLabelPrinters", DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (global::DYMO.Label.Framework.IPrinter printer in global::DYMO.Label.Framework.Framework.GetPrinters())
                list.Items.Add(printer.Name);
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            return list;
        }
    }
}
