/*
 * Holds the state of the application's main ribbon window, a DotNetBar RibbonForm whose
 * designer-built controls, timers and background workers are declared as fields alongside a
 * database connection, an update helper, license data and a separate check timer. Field
 * initializers run before the constructor body, so the connection, the empty data table and the
 * check timer exist as soon as an instance is created. The constructor then stores the caller's
 * DatabaseOK value in the shared Global.DBOK flag, builds the controls through
 * InitializeComponent, and hooks timerCheck's Tick event to timerCheck_Tick.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Collections;
using System.Data;


using LogicNP.CryptoLicensing;

using DevComponents.DotNetBar;
using TelvoLio.Utility;
using TelvoLio.Dapper;
using TelvoLio.Dispositions;

namespace TelvoLio
{
  /// <summary>
  /// Summary description for MainForm
  /// </summary>
  public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
  {

    #region Variables
    public int user_id;
    public int newFormStartCount;
    private bool startupFlag;
    public System.Drawing.Rectangle r;
    /// <summary>
    /// Static, so a single count is shared by every RibbonFormMain instance rather than kept per
    /// window.
    /// </summary>
    private static int instanceCount;
    private System.Windows.Forms.MdiClient mdiClient;
    private int counter;
    private bool checkFlag;
    public string RegisteredCompany;
    private bool stateFlagA;
    private bool stateFlagB;
    private System.Drawing.Image[] images;
    private int intCurrentNew;

    private int intPreviousNew;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevComponents.DotNetBar.RibbonControl ribbonControl;
    private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
    private DevComponents.DotNetBar.RibbonBar ribbonBar1;
    private DevComponents.DotNetBar.ApplicationButton applicationButton;
    private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
    private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
    private DevComponents.DotNetBar.StyleManager styleManager1;
    private DevComponents.DotNetBar.ButtonItem buttonItem1;
    private DevComponents.DotNetBar.TabStrip tabStrip1;
    private DevComponents.DotNetBar.Command command1;
    private DevComponents.DotNetBar.Command command2;
    private DevComponents.DotNetBar.Command command3;
    public DevComponents.DotNetBar.ButtonItem buttonItemLogout;
    private DevComponents.DotNetBar.ButtonItem buttonItem2;
    private DevComponents.DotNetBar.Command command4;
    private DevComponents.DotNetBar.Command command5;
    private System.Windows.Forms.Timer timer1;
    private DevComponents.DotNetBar.ButtonItem buttonItem3;
    private DevComponents.DotNetBar.ButtonItem buttonItem4;
    public DevComponents.DotNetBar.ButtonX buttonUpdate;
    private System.Windows.Forms.Timer timer2;
    private System.Windows.Forms.Timer timer3;
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private DevComponents.DotNetBar.Command command6;
    private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    private DevComponents.DotNetBar.ButtonItem buttonItem5;
    private DevComponents.DotNetBar.ButtonItem buttonItem6;
    private DevComponents.DotNetBar.ButtonItem buttonItem7;
    private DevComponents.DotNetBar.ButtonItem buttonItem8;
    private DevComponents.DotNetBar.ButtonItem buttonItem9;
    private DevComponents.DotNetBar.RibbonBar ribbonBar2;
    private DevComponents.DotNetBar.ButtonItem buttonItem10;
    private DevComponents.DotNetBar.Command command7;
    private System.Windows.Forms.Timer timer4;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    private DevComponents.DotNetBar.LabelItem labelItem1;
    public DevComponents.DotNetBar.ButtonX buttonRenewMaintenance;
    private DevComponents.DotNetBar.ButtonItem buttonItem11;
    private DevComponents.DotNetBar.Command command8;
    private DevComponents.DotNetBar.Command command9;
    private DevComponents.DotNetBar.ButtonItem buttonItem12;
    private DevComponents.DotNetBar.LabelItem labelItem2;
    private System.ComponentModel.BackgroundWorker backgroundWorker2;
    private DevComponents.DotNetBar.RibbonBar ribbonBar3;
    private DevComponents.DotNetBar.ButtonItem buttonItem13;
    private DevComponents.DotNetBar.ButtonItem buttonItem14;
    private DevComponents.DotNetBar.LabelItem labelItem3;
    private System.Windows.Forms.Timer timer5;
    private System.ComponentModel.BackgroundWorker backgroundWorker3;

    /// <summary>
    /// Built by a field initializer, so it runs before the constructor body and before Global.DBOK
    /// is assigned; the stored connection setting is passed through Decrypter.Decrypt each time a
    /// form instance is created.
    /// </summary>
    DBConnect connection = new DBConnect(Decrypter.Decrypt(TelvoLio.Core.Properties.Settings.Default.DBConnection));
 
    Updates updates = new Updates();
    string CompanyPrefixFilter = "COM";
    string newUpdatesPrefixFilter = "NEW";
    /// <summary>
    /// Starts with no columns or rows; the name "Table" is its only set property, so columns must
    /// be added before rows can be stored in it.
    /// </summary>
    DataTable dtCharles = new DataTable("Table");

      private string _connetionString = string.Empty;

    public string RegisteredOwner = "Nobody anonymous bitch";
    /// <summary>
    /// A non-generic Hashtable, so keys and values come back as object and callers must cast them.
    /// </summary>
    public Hashtable LicenseUserData = new Hashtable();

    Decrypter decrypter = new Decrypter();
    /// <summary>
    /// Created here with no container, so it is not part of components; like any Windows Forms
    /// timer it raises no Tick until it is enabled or started.
    /// </summary>
    private System.Windows.Forms.Timer timerCheck = new System.Windows.Forms.Timer();
    #endregion
    public RibbonFormMain(bool DatabaseOK)
    {
      // Assigned before InitializeComponent so that code run while the controls are built already
      // sees this value; Global.DBOK is shared through the Global type, so a second instance
      // overwrites it.
      Global.DBOK = DatabaseOK;
      InitializeComponent();
      // Subscribed once per instance here, after the controls exist, so timerCheck_Tick can use
      // them when the timer fires.
      timerCheck.Tick += new EventHandler(timerCheck_Tick);
    }
  }
}
