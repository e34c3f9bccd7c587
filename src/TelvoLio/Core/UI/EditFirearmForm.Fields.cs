// Fields of EditFirearmForm that its code sets and reads and no part of the window declares.
using System.Data;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm
    {
        private DataTable secondaryTable;
        private bool useSecondaryFields;
        private bool useSecondaryTable;
        private bool isLoading;
        private bool backgroundLoadRunning;
        private bool hasPendingChanges;
    }
}
