using System.Collections.Generic;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// State the main window's bound book commands share: whether a record run has finished, and
    /// the months that have bound book summaries (the reports open only when there is one).
    /// </summary>
    public sealed class Variables
    {
        private static readonly Variables instance = new Variables();

        private Variables()
        {
            Bs_Months = new List<string>();
        }

        public static Variables Instance
        {
            get { return instance; }
        }

        public bool MkRecord_done_flag { get; set; }

        public List<string> Bs_Months { get; private set; }
    }
}
