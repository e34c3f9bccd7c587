using System;

namespace TelvoLio.Dispositions
{
    // Helper call: attaches a firearm to a gunsmith return's QuickBooks record (the FFL disposition window
    // reads whether it did). The statement it runs is not in the project and cannot be worked out from its callers.
    internal static partial class PageSaver
    {
        public static bool Invoke(DBConnect db, int recordId, int firearmId, int quantity)
        {
            throw new NotSupportedException("PageSaver: the statement of the gunsmith return's QuickBooks line is not shipped");
        }
    }
}
