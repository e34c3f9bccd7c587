using System.IO;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// File locations the WA pistol page writes to: its shipping data file (Local_Shippping_Data.xml, the name
    /// the page's message gives) in the program's data folder.
    /// </summary>
    internal static class AppDirectories
    {
        public static string AzureToolsXmlFile_Form4473_Page_3 => Path.Combine(TelvoLio.Utility.Utility.DataFolder, "Local_Shippping_Data.xml");
    }
}
