using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// The WA pistol sales window's members its designer and handlers name that no part holds.
    /// </summary>
    public partial class PistolFormWA : OfficeForm
    {
        /// <summary>
        /// The lower grid's MouseDown handler its designer wires: fills the state's page from the selected firearm
        /// (GridMouseDown2 holds the code under that name).
        /// </summary>
        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            GridMouseDown2(sender, e);
        }

        /// <summary>
        /// Picks the option whose value or text is the given one in the dropdowns of the state's page; the first
        /// dropdown holding it keeps the choice. A page without such an option stays unchanged.
        /// </summary>
        private void SelectDropdownValue(string value)
        {
            foreach (HtmlElement select in browser.Document.GetElementsByTagName("select"))
            {
                foreach (HtmlElement option in select.GetElementsByTagName("option"))
                {
                    if (string.Equals(option.GetAttribute("value"), value, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(option.InnerText, value, StringComparison.OrdinalIgnoreCase))
                    {
                        option.SetAttribute("selected", "selected");
                        select.SetAttribute("value", option.GetAttribute("value"));
                        return;
                    }
                }
            }
        }
    }
}
