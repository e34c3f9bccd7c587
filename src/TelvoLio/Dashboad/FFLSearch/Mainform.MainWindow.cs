using System.Data;

namespace TelvoLio.Dashboad.FFLSearch
{
    /// <summary>
    /// The FFL search window as the main window opens it (RibbonFormMain's FFL Search command): with the store's
    /// licence rows, whether the program is connected and the store's state. Like the LEO search window, it checks
    /// the database connection before its controls are built; the store rows and state are what its own searches
    /// read again (DBCommon.GetAppConfig), so they are not kept.
    /// </summary>
    public partial class Mainform
    {
        public Mainform(DataTable storeInfo, bool connected, string state) : this()
        {
            SQLConnectedHelper.Connect(connected);
        }
    }
}
