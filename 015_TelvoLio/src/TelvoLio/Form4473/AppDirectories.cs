using System;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// File locations the WA pistol page writes to. The location is not shipped with the project, so
    /// it says so when read.
    /// </summary>
    internal static class AppDirectories
    {
        public static string AzureToolsXmlFile_Form4473_Page_3 => throw new NotSupportedException("text AppDirectories.AzureToolsXmlFile_Form4473_Page_3 is not shipped");
    }
}
