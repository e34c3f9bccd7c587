using System;

namespace TelvoLio.ImportDated
{
    /// <summary>
    /// The two display options of the dated import report (written from its caller, ImportDatedReport). Where the
    /// program keeps them is not shipped and cannot be worked out from the caller.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>Addresses are shown with the ZIP+4 code.</summary>
        public static bool UseZipPlus4
        {
            get { throw new NotSupportedException("ConfigHelper.UseZipPlus4: where this option is kept is not shipped"); }
        }

        /// <summary>The FFL's expiry date is shown.</summary>
        public static bool ShowFFLExpDate
        {
            get { throw new NotSupportedException("ConfigHelper.ShowFFLExpDate: where this option is kept is not shipped"); }
        }
    }
}
