/*
 * Main ribbon window of the application, one part of a partial class. Its fields take their text,
 * keys and numbers from StringResources and IntConstants lookups as the form is created. The
 * constructor records the database state in InstanceHolder0213, builds the designer controls, then
 * hooks the animation timer.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using TelvoLio.EllavanReports;
using TelvoLio.Dispositions;
using TelvoLio.NFA;
using TelvoLio.Seller;
using TelvoLio.Utility;
using Singletons;
using System.Data;
using System.Drawing.Imaging;
using System.Management;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        private readonly DBConnect databaseConnection = new DBConnect(StringResources.GetString(10613));

        private DataAccess dataAccess = new DataAccess();
        private readonly ErrorReporter errorReporter = new ErrorReporter();
        private readonly TableLoader Loader = new TableLoader();
        private readonly FtpBackgroundWorker reportBuilder = new FtpBackgroundWorker();
        public string RegisteredOwner = StringResources.GetString(382879);
        public string RegisteredCompany = StringResources.GetString(382916);

        private readonly DataTable pageTable = new DataTable(StringResources.GetString(382937));
        private readonly string caption = StringResources.GetString(382954);
        private readonly string footerText = StringResources.GetString(382995);
        private int progressStep = IntConstants.GetFlag(99240);

        private readonly Timer animationTimer = new Timer();
        /// <summary>
        /// The looked-up integer is cast straight to eStyle, and C# does not check that cast, so a
        /// value with no matching member is still stored.
        /// </summary>
        private eStyle currentStyle = (eStyle)IntConstants.GetFlag(99244);

        public RibbonFormMain(bool DatabaseOK)
        {
            InstanceHolder0213.SetDatabaseOK(DatabaseOK);
            InitializeComponent();
            // Only the handler is attached here; the constructor does not start the timer.
            animationTimer.Tick += OnAnimationTick;
        }
    }
}
