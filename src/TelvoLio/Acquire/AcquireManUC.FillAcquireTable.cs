/*
 * Reloads the jobs grid: queries jobs in stages using localized labels, JobAge and the
 * inactive-jobs checkbox, then binds the returned table to dgvJobs.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        #region Jobs methods
        private void FillAcquireTable()
        {
            acquireTable = dataAccess.GetJobsInStages(Language.GetString(StringId.Job), Language.GetString(StringId.Customer), Language.GetString(StringId.Contact), JobAge, chkInactiveJobs.Checked);
            // acquireTable keeps the same table the grid is bound to.
            BindTable(dgvJobs, acquireTable);
        }
        #endregion
    }
}
