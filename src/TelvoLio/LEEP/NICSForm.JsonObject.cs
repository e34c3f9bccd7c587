/*
 * Defines a mutable pair of string fields nested in NICSForm.
 */
using System.Windows.Forms;
using Newtonsoft.Json;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// A default instance leaves both fields null.
        /// </summary>
        public struct jsonobject
        {
            public string key;
            public string value;
        }
    }
}
