/*
 * Declares the state and control fields of a DotNetBar ribbon main form, plus one Win32 import
 * from mpr.dll. The public fields (user id, counters, result and status flags, display bounds,
 * disposition type) can be read and set by any code holding the form. The private fields cover
 * license state, three data tables, an image-frame animation and a long list of ribbon items,
 * timers and background workers. These are reachable only from this class, including its other
 * partial parts. No methods in this file read or write any of these fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;
using TelvoLio.License;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        #region Variables & Properties
        /// <summary>
        /// Public and mutable, so any holder of the form can change it. It starts at 0 until
        /// assigned.
        /// </summary>
        public int user_id = 0;
        public int newFormStartCount = 0;
        /// <summary>
        /// Declared with the Boolean alias, which is the same type as bool. It starts false.
        /// </summary>
        public Boolean Result = false;
        public bool StatusUpdating = false;
        /// <summary>
        /// Private fields without an initializer still start at false, 0 or null. Omitting the
        /// initializer here behaves the same as the explicit ones above.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Rectangle is a struct, so this field is never null. Until it is assigned it holds an
        /// empty rectangle with zero location and size.
        /// </summary>
        public Rectangle DisplayBounds;
        /// <summary>
        /// A reference field with no initializer, so it is null until assigned. Callers comparing
        /// or formatting it must allow for null.
        /// </summary>
        public string DispositionType;

        private MdiClient mdiClient;
        /// <summary>
        /// Static, so a single counter is shared by every RibbonFormMain instance in the process.
        /// It is not reset when a new form is created.
        /// </summary>
        private static int blinkCount;
        private int lineCount = 0;
        /// <summary>
        /// A separate flag from isLicensed; both start false. Setting one does not change the
        /// other.
        /// </summary>
        private bool isLicensed2;
        private bool isClosing = false;

        /// <summary>
        /// These fields have no access modifier, which makes them private in a class. All three
        /// tables are null until assigned, so reading their Rows before assignment throws
        /// NullReferenceException.
        /// </summary>
        DataTable ResultTable;
        DataTable detailsTable;
        DataTable historyTable;

        private bool ShowDetailedStatus;
        /// <summary>
        /// A long gives this counter a range far beyond int. It starts at 0.
        /// </summary>
        private long alertCounter;
        private bool isPrinting;

        /// <summary>
        /// The frame array starts null. frameIndex and loopsRemaining start at 0, so any indexing
        /// into the array must wait until it is assigned and non-empty.
        /// </summary>
        private Image[] animationFrames;
        private int frameIndex;
        private int loopsRemaining;

        /// <summary>
        /// Subscription comes from TelvoLio.License; it can be null until it is assigned.
        /// </summary>
        Subscription subscription;
        /// <summary>
        /// isLicensed and isBusy start false. The subscription above can stay null independently of
        /// this flag.
        /// </summary>
        private bool isLicensed;
        private bool isBusy;

        #endregion

        #region Controls

        /// <summary>
        /// The form's control and component references follow. Each starts null until something in
        /// the class creates and assigns it.
        /// </summary>
        private IContainer components;
        private RibbonControl MainRibbon;
        private RibbonPanel ribbonPanelHome;
        private RibbonBar TopRibbonBar;
        private ApplicationButton applicationButton;
        private RibbonTabItem tabHome;
        private ButtonItem buttonNew;
        private QatCustomizeItem qatCustomizeItem;
        private StyleManager styleManager;
        private ButtonItem FirstStatusButton;
        private RibbonBar ribbonBar02;
        private TabStrip tabStrip;
        private Command commandSave;
        private Command commandPrint;
        private Command commandExport;
        private RibbonPanel ribbonPanelView;
        private RibbonTabItem tabView;
        private RibbonPanel ribbonPanelTools;
        private RibbonTabItem tabTools;
        private RibbonBar ribbonBar03;
        private ButtonItem buttonScan;
        private RibbonBar ribbonBar04;
        private ButtonItem buttonReportDaily;
        private ButtonItem buttonReportMonthly;
        private RibbonBar ribbonBar05;
        private Command commandSettings;
        private ButtonItem buttonLanguage;
        private ButtonItem buttonTheme;
        private ButtonItem buttonHelp;
        private OpenFileDialog openFileDialog;
        private Command commandImport;
        private Command commandBackup;
        private Command commandRestore;
        private Command commandLogout;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel2;
        private Command commandRefresh;
        private Command commandExit;
        /// <summary>
        /// The fully qualified name selects the Windows Forms timer. Its Tick event is raised on
        /// the UI thread, so handlers can touch controls directly, but long work there blocks the
        /// form.
        /// </summary>
        private System.Windows.Forms.Timer CheckTimer;
        private ButtonItem SmallSizeButton;
        private ButtonItem SecondStatusButton;
        private ButtonItem ThirdStatusButton;
        private ButtonItem buttonSortName;
        private ButtonItem buttonSortDate;
        private ButtonItem buttonSortSize;
        private ButtonItem buttonViewList;
        private ButtonItem buttonViewGrid;
        private RibbonBar ribbonBar06;
        private ButtonItem buttonAddItem;
        private ButtonItem buttonEditItem;
        private ButtonItem buttonRemoveItem;
        private Command commandAbout;
        private RibbonPanel ribbonPanelAdmin;
        private RibbonBar ribbonBar07;
        private RibbonTabItem mainTab;
        private Command commandUsers;
        private RibbonBar ribbonBar08;
        private ButtonItem buttonAddUser;
        private Command commandResetPassword;
        private ButtonItem buttonDeleteUser;
        private RibbonBar firstRibbonBar;
        private Command commandRoles;
        private RibbonBar ribbonBar10;
        private ButtonItem buttonClearCache;
        private Command commandViewLog;
        private ButtonItem buttonExportLog;
        private Command commandCheckUpdates;
        private Command commandDiagnostics;
        private ButtonItem ManufacturingButton04;
        private ButtonItem ManufacturingButton03;
        private Command commandSyncNow;
        private Command commandSyncStatus;
        /// <summary>
        /// Same WinForms timer type as CheckTimer. Each timer field is an independent instance with
        /// its own interval and enabled state.
        /// </summary>
        private System.Windows.Forms.Timer blinkTimer;
        private RibbonBar ribbonBar11;
        private ButtonItem ManufacturingButton06;
        private ButtonItem ManufacturingButton08;
        private RibbonBar ribbonBar12;
        private ButtonItem ManufacturingButton10;
        private ButtonItem ManufacturingButton11;
        private ButtonItem buttonHelpSupport;
        private Command commandHelpOnline;
        private ButtonItem buttonHelpUpdates;
        private Command commandHelpFeedback;
        private ButtonItem buttonHelpLicense;
        private Command commandHelpDocs;
        private System.Windows.Forms.Timer autoSaveTimer;
        /// <summary>
        /// In a BackgroundWorker, DoWork runs on a thread-pool thread and must not touch controls.
        /// ProgressChanged and RunWorkerCompleted return to the UI thread when the worker is
        /// started from it. Calling RunWorkerAsync while the worker is busy throws
        /// InvalidOperationException.
        /// </summary>
        private BackgroundWorker BackgroundWorkerPrimary;
        private System.Windows.Forms.Timer reminderTimer;
        private Command commandShowTips;
        private SuperTooltip superTooltip;
        private ButtonItem buttonTipsNext;
        private ButtonItem buttonTipsPrev;
        private ButtonItem buttonTipsClose;
        private ButtonItem buttonTipsPin;
        private ButtonItem buttonTipsReset;
        private RibbonBar ribbonBar13;
        private ButtonItem buttonShowTip;
        private Command commandHideTips;
        private BackgroundWorker BackgroundWorkerSecondary;
        private System.Windows.Forms.Timer backupTimer;
        private System.Windows.Forms.Timer progressTimer;
        private ButtonItem ConnectionStatusItem;
        private Command commandRefreshAll;
        private BackgroundWorker BackgroundWorkerTertiary;
        private System.Windows.Forms.Timer pollTimer;
        private RibbonPanel ribbonPanelReports;
        private RibbonBar ribbonBarChart;
        private ButtonItem buttonChartLine;
        private ButtonItem buttonChartBar;
        private ButtonItem buttonChartPie;
        private RibbonTabItem tabReports;
        private ButtonItem buttonReportCustom;
        private LabelItem labelStatus;
        private ButtonItem MediumSizeButton;
        private Command commandReportExport;
        private Command commandReportEmail;
        private ButtonItem ManufacturingButton09;
        private Command commandReportArchive;
        private Command commandReportDelete;
        private RibbonBar ribbonBar14;
        private ButtonItem buttonExportPdf;
        private Command commandExportCsv;
        private BackgroundWorker BackgroundWorkerQuaternary;
        private System.Windows.Forms.Timer csvTimer;
        private ButtonItem buttonExportExcel;
        private ButtonItem buttonExportWord;
        private ButtonItem ManufacturingButton12;
        private Command commandExportXml;
        private ButtonItem ManufacturingButton13;
        private Command commandExportHtml;
        private Command commandExportText;
        private Command commandExportJson;
        private RibbonBar ribbonBar15;
        private ButtonItem ManufacturingButton14;
        private Command commandPageSetup;
        private ButtonItem buttonPrintAll;
        private Command commandPrintSelection;
        private Command commandPrintDuplex;
        private ButtonItem buttonPrintColor;
        private ButtonItem buttonPrintBw;
        private ButtonItem ManufacturingButton16;
        private Command commandPrintSetup;
        private ButtonItem ManufacturingButton17;
        private Command commandPrintHeader;
        private ButtonItem ManufacturingButton18;
        private Command commandPrintCopies;
        private RibbonBar ribbonBar16;
        private ButtonItem ConnectionItem;
        private RibbonPanel ribbonPanelMaintenance;
        private RibbonTabItem mainTab2;
        private RibbonBar ribbonBar17;
        private ButtonItem buttonBackupNow;
        private ButtonItem buttonBackupSchedule;
        private ButtonItem buttonBackupRestore;
        private Command commandBackupVerify;
        private ButtonItem buttonVacuum;
        private ButtonItem buttonCompact;
        private ButtonItem buttonRepair;
        private ButtonItem buttonCheckIntegrity;
        private Command commandOptimize;
        private Command commandAnalyze;
        private ButtonItem buttonPurgeOld;
        private ButtonItem buttonPurgeLogs;
        private ButtonItem buttonPurgeCache;
        private ButtonItem buttonPurgeTemp;
        private ButtonItem buttonPurgeDrafts;
        private ButtonItem buttonPurgeTrash;
        private ButtonItem buttonPurgeArchive;
        private ButtonItem buttonPurgeHistory;
        private ButtonItem buttonPurgeIndex;
        private ButtonItem buttonPurgeThumbs;
        private RibbonBar ribbonBar18;
        private ButtonItem buttonCleanupNow;
        /// <summary>
        /// This field and CleanupWorker further down differ only in letter case. C# treats them as
        /// two distinct BackgroundWorker fields, so code must name the intended one exactly.
        /// </summary>
        private BackgroundWorker cleanupWorker;
        private RibbonBar SecondaryRibbonBar;
        private ButtonItem buttonLayoutSave;
        private ButtonItem buttonLayoutLoad;
        private ButtonItem buttonLayoutReset;
        /// <summary>
        /// ButtonX is a standalone DotNetBar control, while most other buttons here are ButtonItem
        /// entries hosted inside ribbon bars.
        /// </summary>
        private ButtonX blinkButton;
        private ButtonItem ManufacturingButton01;
        private ButtonItem ManufacturingButton02;
        private ButtonX buttonQuickSearch;
        private ButtonItem ManufacturingButton15;
        private System.Windows.Forms.Timer idleTimer;
        private ButtonItem buttonIdleLock;
        private RibbonBar ribbonBar20;
        private ButtonItem buttonProfile;
        private ButtonItem ModeItem;
        private ButtonItem buttonSignOut;
        private System.Windows.Forms.Timer sessionTimer;
        private ButtonItem ManufacturingButton19;
        private ButtonItem ManufacturingButton20;
        private ButtonItem ExpiryItem;
        private ButtonItem buttonAccountUpgrade;
        private ButtonItem buttonAccountRenew;
        private ButtonItem buttonAccountCancel;
        private ButtonItem buttonAccountInvoices;
        private ButtonItem buttonAccountHistory;
        private ButtonItem buttonAccountSupport;
        private ButtonItem buttonAccountKey;
        private ButtonItem buttonAccountSeats;
        private ButtonItem buttonAccountAudit;
        private ButtonItem buttonAccountTokens;
        private ButtonItem FourthStatusButton;
        private ButtonItem buttonAccountSessions;
        private ButtonItem buttonAccountLocks;
        private ButtonItem buttonAccountAlerts;
        private ButtonItem buttonAccountNotes;
        /// <summary>
        /// This field and StatusLabel two lines below differ only in case. They are separate
        /// LabelItem fields, and setting the text on one leaves the other unchanged.
        /// </summary>
        private LabelItem statusLabel;
        private ButtonItem ManufacturingButton05;
        private LabelItem StatusLabel;
        private ButtonItem buttonAccountLink;
        private BackgroundWorker refreshWorker;
        private System.Windows.Forms.Timer accountTimer;
        private LabelItem VersionLabel;
        private ButtonItem ExtraButton;
        private RibbonBar ribbonBarProfile;
        private ButtonItem buttonProfilePhoto;
        private ButtonItem buttonProfileName;
        private ButtonItem buttonProfileEmail;
        private ButtonItem buttonProfilePhone;
        private ButtonItem buttonProfileAddress;
        private ButtonItem buttonProfileLocale;
        /// <summary>
        /// Distinct from cleanupWorker above despite the shared spelling. Starting or cancelling
        /// one has no effect on the other.
        /// </summary>
        private BackgroundWorker CleanupWorker;
        private System.Windows.Forms.Timer applyUpdatesTimer;
        private ButtonItem buttonProfileTheme;
        private ButtonItem buttonProfileFont;
        private ButtonItem buttonProfileDensity;
        private ButtonItem buttonProfileShortcuts;
        private ButtonItem buttonProfileAlerts;
        private ButtonItem buttonProfileReset;
        private ButtonItem buttonProfileExport;
        private RibbonBar ribbonBar21;
        private ButtonItem buttonColorRed;
        private ButtonItem buttonColorBlue;
        /// <summary>
        /// A DotNetBar colour picker drop-down held alongside the fixed red and blue buttons.
        /// </summary>
        private ColorPickerDropDown colorPicker;
        private ButtonItem buttonColorCustom;
        private RibbonBar ribbonBar22;
        private ButtonItem buttonFormatBold;
        private ButtonItem buttonFormatItalic;
        private ButtonItem buttonFormatUnderline;
        private ButtonItem buttonFormatStrike;
        private RibbonBar ribbonBar23;
        private ButtonItem buttonFontLarge;
        private ButtonItem buttonFontSmall;
        private ButtonItem buttonFontSerif;
        private ButtonItem buttonFontSans;
        private ButtonItem buttonFontMono;
        private ButtonItem buttonFontCustom;
        private ButtonItem buttonFontReset;
        private ButtonItem buttonFontSize;
        private ButtonItem buttonFontStyle;
        private ButtonItem SupportButton;
        private ButtonItem buttonFontWeight;
        private ButtonItem buttonFontSpacing;
        private ButtonItem buttonFontAlign;
        private ButtonItem buttonFontIndent;
        private ButtonItem buttonFontLeading;
        private RibbonBar ribbonBarView;
        private ButtonItem buttonZoomIn;
        private ButtonItem buttonZoomOut;
        private ButtonItem buttonZoomFit;
        private ButtonItem buttonZoomReset;

        #endregion

        /// <summary>
        /// Win32 WNetGetUniversalNameA converts a path on a redirected network drive to its
        /// universal form. infoLevel selects the structure written into buffer: 1 for
        /// UNIVERSAL_NAME_INFO, 2 for REMOTE_NAME_INFO. buffer must point to unmanaged memory the
        /// caller allocates and frees. bufferSize is in and out: on ERROR_MORE_DATA it receives the
        /// size needed, so the call is repeated with a larger buffer. A return of 0 means success;
        /// any other value is a Win32 error code. The default DllImport marshalling passes the
        /// string as ANSI, which matches the A entry point.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetGetUniversalNameA")]
        private static extern int WNetGetUniversalNameA(string localPath, int infoLevel, IntPtr buffer, ref int bufferSize);
    }
}
