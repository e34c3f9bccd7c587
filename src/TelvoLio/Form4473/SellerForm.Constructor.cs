/*
 * Sets up the seller form. The constructor writes its arguments into static Globals, builds the
 * designer controls, nests the step icons and title labels inside header icon controls with
 * transparent backgrounds, and adjusts the layout table depending on FeatureFlags.HasValue. The
 * fields hold a database connection, a document lookup helper, cached tables and selection state
 * for the rest of the partial class.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Helpers;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Tables cached by string key; the cache starts empty.
        /// </summary>
        private readonly Dictionary<string, DataTable> tableCache = new Dictionary<string, DataTable>();

        #region VARIABLE AND CLASS DEFINITIONS
        private string selectedKey = string.Empty;
        /// <summary>
        /// Field initializers run before the constructor body, so this connection object exists
        /// before Globals is set or any control is created.
        /// </summary>
        private readonly DBConnect database = new DBConnect(StringResources.GetString(30596));
        private readonly DocumentLookup documentWriter = new DocumentLookup();

        private DataTable itemTable2 = new DataTable();
        private DataTable detailsTable = new DataTable();


        /// <summary>
        /// Public, so code outside the form can read or change it; its starting value comes from an
        /// IntConstants lookup.
        /// </summary>
        public int interval = IntConstants.Get(45884);
        private string defaultSellerName = string.Empty;
        #endregion

        
        #region INTERNAL PROCEDURES
        public SellerForm(int user_id, bool FullFFL, DataTable StoreInfoDT, bool NFA)
        {
            // Globals is static, so every new SellerForm overwrites these values for all code that
            // reads them. They are set before InitializeComponent, so they are already in place
            // when the controls are built.
            Globals.USER_ID = user_id;
            Globals.FullFFL = FullFFL;
            Globals.StoreInfoDT = StoreInfoDT;
            Globals.NFA = NFA;

            InitializeComponent();

            // Adding a control to another control's Controls collection makes it a child. A
            // transparent BackColor in WinForms then shows that parent's background instead of the
            // form's.
            FirstStepIcon.Controls.Add(TitleLabel);
            SecondHeaderIcon.Controls.Add(SubtitleLabel);

            HeaderIcon.Controls.Add(FirstPanelIcon);
            // Location is set after the control is re-parented, so these coordinates are relative
            // to HeaderIcon, not to the form.
            FirstPanelIcon.Location = new Point(IntConstants.Get(45888), IntConstants.Get(45892));
            FirstPanelIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(SecondStepIcon);
            SecondStepIcon.Location = new Point(IntConstants.Get(45896), IntConstants.Get(45900));
            SecondStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(ThirdStepIcon);
            ThirdStepIcon.Location = new Point(IntConstants.Get(45904), IntConstants.Get(45908));
            ThirdStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(FourthStepIcon);
            FourthStepIcon.Location = new Point(IntConstants.Get(45912), IntConstants.Get(45916));
            FourthStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(FifthStepIcon);
            FifthStepIcon.Location = new Point(IntConstants.Get(45920), IntConstants.Get(45924));
            FifthStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(SixthStepIcon);
            SixthStepIcon.Location = new Point(IntConstants.Get(45928), IntConstants.Get(45932));
            SixthStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(SeventhStepIcon);
            SeventhStepIcon.Location = new Point(IntConstants.Get(45936), IntConstants.Get(45940));
            SeventhStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(EighthStepIcon);
            EighthStepIcon.Location = new Point(IntConstants.Get(45944), IntConstants.Get(45948));
            EighthStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(NinthStepIcon);
            NinthStepIcon.Location = new Point(IntConstants.Get(45952), IntConstants.Get(45956));
            NinthStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(TenthStepIcon);
            TenthStepIcon.Location = new Point(IntConstants.Get(45960), IntConstants.Get(45964));
            TenthStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(EleventhStepIcon);
            EleventhStepIcon.Location = new Point(IntConstants.Get(45968), IntConstants.Get(45972));
            EleventhStepIcon.BackColor = Color.Transparent;

            HeaderIcon.Controls.Add(TwelfthStepIcon);
            TwelfthStepIcon.Location = new Point(IntConstants.Get(45976), IntConstants.Get(45980));
            TwelfthStepIcon.BackColor = Color.Transparent;

            // This icon goes into SecondHeaderIcon rather than HeaderIcon, so its Location is
            // measured from that control.
            SecondHeaderIcon.Controls.Add(ThirteenthStepIcon);
            ThirteenthStepIcon.Location = new Point(IntConstants.Get(45984), IntConstants.Get(45988));
            ThirteenthStepIcon.BackColor = Color.Transparent;

            LayoutTable.SetColumnSpan(ContentPanel, IntConstants.Get(45992));

            // When the flag has no value, ProductGrid is removed and SummaryGrid gets a new column
            // span. Otherwise both grids keep their designer layout.
            if (!FeatureFlags.HasValue())
            {
                LayoutTable.Controls.Remove(ProductGrid);
                LayoutTable.SetColumnSpan(SummaryGrid, IntConstants.Get(45996));
            }
        }
        #endregion
    }
}
