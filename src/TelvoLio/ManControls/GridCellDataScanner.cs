using System.Windows.Forms;

namespace TelvoLio.ManControls
{
    /// <summary>
    /// Pushes the text of a manufacturing drop-down into the filter strings of the other
    /// ComboBoxMan boxes on the same parent and reloads the boxes it changed. The four flags pick
    /// the filters, in the order ManufacturerHome knows them: Sku, Manufacturer, Model,
    /// Disposition_Sku. With no flag set nothing changes.
    /// </summary>
    public static class GridCellDataScanner
    {
        public static void ValidateTextScanner(Control parent, ComboBoxMan source, bool sku, bool manufacturer, bool model, bool dispositionSku)
        {
            if (parent == null || !(sku || manufacturer || model || dispositionSku))
            {
                return;
            }
            foreach (Control control in parent.Controls)
            {
                ComboBoxMan box = control as ComboBoxMan;
                if (box == null || box == source)
                {
                    continue;
                }
                if (sku) box.SkuString = source.Text;
                if (manufacturer) box.ManString = source.Text;
                if (model) box.ModString = source.Text;
                if (dispositionSku) box.DispositionSkuString = source.Text;
                box.SetComboData();
            }
        }
    }
}
