/*
 * Tracks one named iFrame: whether it is active, which of three sections have loaded, and a linked
 * form id.
 */
namespace TelvoLio.Models
{
    // Provides parameters for iFrame management functions.
    public partial class NICSiFrame_Model
    {
        public string iFrameName { get; set; }
        /// <summary>
        /// All flags start false, so a new instance reports nothing active or loaded.
        /// </summary>
        public bool activeiFrame { get; set; } = false;
        public bool raceloaded { get; set; } = false;
        public bool addinfoloaded { get; set; } = false;
        public bool verifyloaded { get; set; } = false;
        /// <summary>
        /// Starts at -1 until a caller assigns an id.
        /// </summary>
        public int f4473id { get; set; } = -1;
    }
}
