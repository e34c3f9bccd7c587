// Fields of OptionsForm that its code sets and reads and no part of the window declares.
using System.Collections.Generic;
using System.Data;
using Singletons;
using TelvoLio.DYMO;

namespace TelvoLio.Option
{
    public partial class OptionsForm
    {
        private ErrorReporter optionsStore;
        private Dictionary<string, ModuleControl> moduleControls;
        private string fileName;
        private string backupPath;
        private string exportPath;
        private DataTable dataTable;
        private string selectedFolder;
        private string[] fileNames;
        private int optionIndex;
        private int currentIndex;
        private int pageIndex;
        private bool isLoaded;
        private DataTable auctionTable;
        private DataTable dymoTable;
    }
}
