using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class DBMigrate : DevComponents.DotNetBar.OfficeForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBMigrate));
            this.migrationTimer = new System.Windows.Forms.Timer(this.components);
            this.databaseWorker = new System.ComponentModel.BackgroundWorker();
            this.migrationWizard = new DevComponents.DotNetBar.Wizard();
            this.serverPage = new DevComponents.DotNetBar.WizardPage();
            this.serverPageLabel = new System.Windows.Forms.Label();
            this.sourcePageLabel = new System.Windows.Forms.Label();
            this.destinationPageLabel = new System.Windows.Forms.Label();
            this.sourcePage = new DevComponents.DotNetBar.WizardPage();
            this.sourcePagePanel = new DevComponents.DotNetBar.PanelEx();
            this.sourcePageLayout = new System.Windows.Forms.TableLayoutPanel();
            this.sourceServerLabel = new DevComponents.DotNetBar.LabelX();
            this.sourceDatabaseLabel = new DevComponents.DotNetBar.LabelX();
            this.destinationBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.databaseCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.destinationPage = new DevComponents.DotNetBar.WizardPage();
            this.destinationPagePanel = new DevComponents.DotNetBar.PanelEx();
            this.destinationPageLayout = new System.Windows.Forms.TableLayoutPanel();
            this.migrationLogTextBox = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.migrationPage = new DevComponents.DotNetBar.WizardPage();
            this.progressPagePanel = new DevComponents.DotNetBar.PanelEx();
            this.progressPageLayout = new System.Windows.Forms.TableLayoutPanel();
            this.progressStatusLabel = new DevComponents.DotNetBar.LabelX();
            this.progressDetailLabel = new DevComponents.DotNetBar.LabelX();
            this.progressIndicator = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.migrationWorker = new System.ComponentModel.BackgroundWorker();
            this.migrationWizard.SuspendLayout();
            this.serverPage.SuspendLayout();
            this.sourcePage.SuspendLayout();
            this.sourcePagePanel.SuspendLayout();
            this.sourcePageLayout.SuspendLayout();
            this.destinationPage.SuspendLayout();
            this.destinationPagePanel.SuspendLayout();
            this.destinationPageLayout.SuspendLayout();
            this.migrationPage.SuspendLayout();
            this.progressPagePanel.SuspendLayout();
            this.progressPageLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // migrationTimer
            // 
            this.migrationTimer.Interval = IntConstants.GetFlag(69580);
            // 
            // databaseWorker
            // 
            this.databaseWorker.WorkerSupportsCancellation = IntConstants.GetFlag(69584) != 0;
            this.databaseWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.MigrateDatabases);
            this.databaseWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnMigrationCompleted2);
            // 
            // migrationWizard
            // 
            this.migrationWizard.BackButtonText = StringResources.GetString(133320);
            this.migrationWizard.Cursor = System.Windows.Forms.Cursors.Default;
            this.migrationWizard.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(69588);
            this.migrationWizard.FinishButtonTabIndex = IntConstants.GetFlag(69592);
            // 
            // 
            // 
            this.migrationWizard.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.migrationWizard.FooterStyle.BackColorGradientAngle = IntConstants.GetFlag(69596);
            this.migrationWizard.FooterStyle.BorderBottomWidth = IntConstants.GetFlag(69600);
            this.migrationWizard.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.migrationWizard.FooterStyle.BorderLeftWidth = IntConstants.GetFlag(69604);
            this.migrationWizard.FooterStyle.BorderRightWidth = IntConstants.GetFlag(69608);
            this.migrationWizard.FooterStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)IntConstants.GetFlag(69612);
            this.migrationWizard.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.migrationWizard.FooterStyle.BorderTopWidth = IntConstants.GetFlag(69616);
            this.migrationWizard.FooterStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69620);
            this.migrationWizard.FooterStyle.TextAlignment = (DevComponents.DotNetBar.eStyleTextAlignment)IntConstants.GetFlag(69624);
            this.migrationWizard.FooterStyle.TextColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(69628);
            this.migrationWizard.HeaderCaptionFont = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(69632), (System.Drawing.FontStyle)IntConstants.GetFlag(69636), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(69640), (byte)IntConstants.GetFlag(69644));
            this.migrationWizard.HeaderDescriptionFont = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(69648), (System.Drawing.FontStyle)IntConstants.GetFlag(69652), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(69656), (byte)IntConstants.GetFlag(69660));
            this.migrationWizard.HeaderDescriptionIndent = IntConstants.GetFlag(69664);
            this.migrationWizard.HeaderImage = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(290372))));
            // 
            // 
            // 
            this.migrationWizard.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(IntConstants.GetFlag(69668), IntConstants.GetFlag(69672), IntConstants.GetFlag(69676));
            this.migrationWizard.HeaderStyle.BackColorGradientAngle = IntConstants.GetFlag(69680);
            this.migrationWizard.HeaderStyle.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)IntConstants.GetFlag(69684);
            this.migrationWizard.HeaderStyle.BorderBottomWidth = IntConstants.GetFlag(69688);
            this.migrationWizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.migrationWizard.HeaderStyle.BorderLeftWidth = IntConstants.GetFlag(69692);
            this.migrationWizard.HeaderStyle.BorderRightWidth = IntConstants.GetFlag(69696);
            this.migrationWizard.HeaderStyle.BorderTopWidth = IntConstants.GetFlag(69700);
            this.migrationWizard.HeaderStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69704);
            this.migrationWizard.HeaderStyle.TextAlignment = (DevComponents.DotNetBar.eStyleTextAlignment)IntConstants.GetFlag(69708);
            this.migrationWizard.HeaderStyle.TextColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(69712);
            this.migrationWizard.HelpButtonText = StringResources.GetString(135625);
            this.migrationWizard.Location = new System.Drawing.Point(IntConstants.GetFlag(69716), IntConstants.GetFlag(69720));
            this.migrationWizard.Name = StringResources.GetString(290411);
            this.migrationWizard.Size = new System.Drawing.Size(IntConstants.GetFlag(69724), IntConstants.GetFlag(69728));
            this.migrationWizard.TabIndex = IntConstants.GetFlag(69732);
            this.migrationWizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.serverPage,
            this.sourcePage,
            this.destinationPage,
            this.migrationPage});
            // 
            // serverPage
            // 
            this.serverPage.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(69756);
            this.serverPage.BackButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69760);
            this.serverPage.BackColor = System.Drawing.Color.White;
            this.serverPage.Controls.Add(this.serverPageLabel);
            this.serverPage.Controls.Add(this.sourcePageLabel);
            this.serverPage.Controls.Add(this.destinationPageLabel);
            this.serverPage.HelpButtonEnabled = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69764);
            this.serverPage.HelpButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69768);
            this.serverPage.InteriorPage = IntConstants.GetFlag(69772) != 0;
            this.serverPage.Location = new System.Drawing.Point(IntConstants.GetFlag(69776), IntConstants.GetFlag(69780));
            this.serverPage.Name = StringResources.GetString(290426);
            this.serverPage.NextButtonEnabled = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69784);
            this.serverPage.NextButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69788);
            this.serverPage.Size = new System.Drawing.Size(IntConstants.GetFlag(69792), IntConstants.GetFlag(69796));
            // 
            // 
            // 
            this.serverPage.Style.BackColor = System.Drawing.Color.White;
            this.serverPage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(290461))));
            this.serverPage.Style.BackgroundImagePosition = (DevComponents.DotNetBar.eStyleBackgroundImage)IntConstants.GetFlag(69800);
            this.serverPage.Style.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69804);
            // 
            // 
            // 
            this.serverPage.StyleMouseDown.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69808);
            // 
            // 
            // 
            this.serverPage.StyleMouseOver.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69812);
            this.serverPage.TabIndex = IntConstants.GetFlag(69816);
            // 
            // serverPageLabel
            // 
            this.serverPageLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(69820);
            this.serverPageLabel.BackColor = System.Drawing.Color.Transparent;
            this.serverPageLabel.Font = new System.Drawing.Font(StringResources.GetString(290540), IntConstants.GetFloat(69824));
            this.serverPageLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(69828), IntConstants.GetFlag(69832));
            this.serverPageLabel.Name = StringResources.GetString(132947);
            this.serverPageLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(69836), IntConstants.GetFlag(69840));
            this.serverPageLabel.TabIndex = IntConstants.GetFlag(69844);
            this.serverPageLabel.Text = StringResources.GetString(290553);
            // 
            // sourcePageLabel
            // 
            this.sourcePageLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(69848);
            this.sourcePageLabel.BackColor = System.Drawing.Color.Transparent;
            this.sourcePageLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(69852), IntConstants.GetFlag(69856));
            this.sourcePageLabel.Name = StringResources.GetString(287691);
            this.sourcePageLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(69860), IntConstants.GetFlag(69864));
            this.sourcePageLabel.TabIndex = IntConstants.GetFlag(69868);
            this.sourcePageLabel.Text = resources.GetString(StringResources.GetString(290634));
            // 
            // destinationPageLabel
            // 
            this.destinationPageLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(69872);
            this.destinationPageLabel.BackColor = System.Drawing.Color.Transparent;
            this.destinationPageLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(69876), IntConstants.GetFlag(69880));
            this.destinationPageLabel.Name = StringResources.GetString(290657);
            this.destinationPageLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(69884), IntConstants.GetFlag(69888));
            this.destinationPageLabel.TabIndex = IntConstants.GetFlag(69892);
            this.destinationPageLabel.Text = StringResources.GetString(290670);
            // 
            // sourcePage
            // 
            this.sourcePage.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(69896);
            this.sourcePage.AntiAlias = IntConstants.GetFlag(69900) != 0;
            this.sourcePage.Controls.Add(this.sourcePagePanel);
            this.sourcePage.HelpButtonEnabled = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69904);
            this.sourcePage.HelpButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69908);
            this.sourcePage.Location = new System.Drawing.Point(IntConstants.GetFlag(69912), IntConstants.GetFlag(69916));
            this.sourcePage.Name = StringResources.GetString(290719);
            this.sourcePage.NextButtonEnabled = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(69920);
            this.sourcePage.PageDescription = StringResources.GetString(290758);
            this.sourcePage.PageTitle = StringResources.GetString(290885);
            this.sourcePage.Size = new System.Drawing.Size(IntConstants.GetFlag(69924), IntConstants.GetFlag(69928));
            // 
            // 
            // 
            this.sourcePage.Style.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69932);
            // 
            // 
            // 
            this.sourcePage.StyleMouseDown.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69936);
            // 
            // 
            // 
            this.sourcePage.StyleMouseOver.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(69940);
            this.sourcePage.TabIndex = IntConstants.GetFlag(69944);
            this.sourcePage.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.ShowDestinationPage);
            // 
            // sourcePagePanel
            // 
            this.sourcePagePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.sourcePagePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(69948);
            this.sourcePagePanel.Controls.Add(this.sourcePageLayout);
            this.sourcePagePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.sourcePagePanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(69952);
            this.sourcePagePanel.Location = new System.Drawing.Point(IntConstants.GetFlag(69956), IntConstants.GetFlag(69960));
            this.sourcePagePanel.Name = StringResources.GetString(290922);
            this.sourcePagePanel.Size = new System.Drawing.Size(IntConstants.GetFlag(69964), IntConstants.GetFlag(69968));
            this.sourcePagePanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(69972);
            this.sourcePagePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(69976);
            this.sourcePagePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(69980);
            this.sourcePagePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(69984);
            this.sourcePagePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(69988);
            this.sourcePagePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(69992);
            this.sourcePagePanel.Style.GradientAngle = IntConstants.GetFlag(69996);
            this.sourcePagePanel.TabIndex = IntConstants.GetFlag(70000);
            // 
            // sourcePageLayout
            // 
            this.sourcePageLayout.ColumnCount = IntConstants.GetFlag(70004);
            this.sourcePageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70008), IntConstants.GetFloat(70012)));
            this.sourcePageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70016), IntConstants.GetFloat(70020)));
            this.sourcePageLayout.Controls.Add(this.sourceServerLabel, IntConstants.GetFlag(70024), IntConstants.GetFlag(70028));
            this.sourcePageLayout.Controls.Add(this.sourceDatabaseLabel, IntConstants.GetFlag(70032), IntConstants.GetFlag(70036));
            this.sourcePageLayout.Controls.Add(this.destinationBox, IntConstants.GetFlag(70040), IntConstants.GetFlag(70044));
            this.sourcePageLayout.Controls.Add(this.databaseCombo, IntConstants.GetFlag(70048), IntConstants.GetFlag(70052));
            this.sourcePageLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70056);
            this.sourcePageLayout.Location = new System.Drawing.Point(IntConstants.GetFlag(70060), IntConstants.GetFlag(70064));
            this.sourcePageLayout.Name = StringResources.GetString(290951);
            this.sourcePageLayout.RowCount = IntConstants.GetFlag(70068);
            this.sourcePageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70072), IntConstants.GetFloat(70076)));
            this.sourcePageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70080), IntConstants.GetFloat(70084)));
            this.sourcePageLayout.Size = new System.Drawing.Size(IntConstants.GetFlag(70088), IntConstants.GetFlag(70092));
            this.sourcePageLayout.TabIndex = IntConstants.GetFlag(70096);
            // 
            // sourceServerLabel
            // 
            // 
            // 
            // 
            this.sourceServerLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70100);
            this.sourceServerLabel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70104);
            this.sourceServerLabel.Font = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(70108), (System.Drawing.FontStyle)IntConstants.GetFlag(70112), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(70116), (byte)IntConstants.GetFlag(70120));
            this.sourceServerLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(70124), IntConstants.GetFlag(70128));
            this.sourceServerLabel.Name = StringResources.GetString(133379);
            this.sourceServerLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(70132), IntConstants.GetFlag(70136));
            this.sourceServerLabel.TabIndex = IntConstants.GetFlag(70140);
            this.sourceServerLabel.Text = StringResources.GetString(291002);
            this.sourceServerLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(70144);
            // 
            // sourceDatabaseLabel
            // 
            // 
            // 
            // 
            this.sourceDatabaseLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70148);
            this.sourceDatabaseLabel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70152);
            this.sourceDatabaseLabel.Font = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(70156), (System.Drawing.FontStyle)IntConstants.GetFlag(70160), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(70164), (byte)IntConstants.GetFlag(70168));
            this.sourceDatabaseLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(70172), IntConstants.GetFlag(70176));
            this.sourceDatabaseLabel.Name = StringResources.GetString(133433);
            this.sourceDatabaseLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(70180), IntConstants.GetFlag(70184));
            this.sourceDatabaseLabel.TabIndex = IntConstants.GetFlag(70188);
            this.sourceDatabaseLabel.Text = StringResources.GetString(291043);
            this.sourceDatabaseLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(70192);
            // 
            // destinationBox
            // 
            this.destinationBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.destinationBox.Border.Class = StringResources.GetString(184519);
            this.destinationBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70196);
            this.destinationBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70200);
            this.destinationBox.Location = new System.Drawing.Point(IntConstants.GetFlag(70204), IntConstants.GetFlag(70208));
            this.destinationBox.Name = StringResources.GetString(291074);
            this.destinationBox.PreventEnterBeep = IntConstants.GetFlag(70212) != 0;
            this.destinationBox.ReadOnly = IntConstants.GetFlag(70216) != 0;
            this.destinationBox.Size = new System.Drawing.Size(IntConstants.GetFlag(70220), IntConstants.GetFlag(70224));
            this.destinationBox.TabIndex = IntConstants.GetFlag(70228);
            // 
            // databaseCombo
            // 
            this.databaseCombo.DisplayMember = StringResources.GetString(287842);
            this.databaseCombo.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70232);
            this.databaseCombo.DrawMode = (System.Windows.Forms.DrawMode)IntConstants.GetFlag(70236);
            this.databaseCombo.DropDownColumns = StringResources.GetString(291111);
            this.databaseCombo.DropDownColumnsHeaders = StringResources.GetString(291160);
            this.databaseCombo.FormattingEnabled = IntConstants.GetFlag(70240) != 0;
            this.databaseCombo.ItemHeight = IntConstants.GetFlag(70244);
            this.databaseCombo.Location = new System.Drawing.Point(IntConstants.GetFlag(70248), IntConstants.GetFlag(70252));
            this.databaseCombo.Name = StringResources.GetString(291215);
            this.databaseCombo.Size = new System.Drawing.Size(IntConstants.GetFlag(70256), IntConstants.GetFlag(70260));
            this.databaseCombo.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(70264);
            this.databaseCombo.TabIndex = IntConstants.GetFlag(70268);
            // 
            // destinationPage
            // 
            this.destinationPage.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(70272);
            this.destinationPage.AntiAlias = IntConstants.GetFlag(70276) != 0;
            this.destinationPage.Controls.Add(this.destinationPagePanel);
            this.destinationPage.HelpButtonEnabled = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70280);
            this.destinationPage.HelpButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70284);
            this.destinationPage.Location = new System.Drawing.Point(IntConstants.GetFlag(70288), IntConstants.GetFlag(70292));
            this.destinationPage.Name = StringResources.GetString(291244);
            this.destinationPage.NextButtonEnabled = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70296);
            this.destinationPage.PageDescription = StringResources.GetString(291279);
            this.destinationPage.PageTitle = StringResources.GetString(291402);
            this.destinationPage.Size = new System.Drawing.Size(IntConstants.GetFlag(70300), IntConstants.GetFlag(70304));
            // 
            // 
            // 
            this.destinationPage.Style.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70308);
            // 
            // 
            // 
            this.destinationPage.StyleMouseDown.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70312);
            // 
            // 
            // 
            this.destinationPage.StyleMouseOver.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70316);
            this.destinationPage.TabIndex = IntConstants.GetFlag(70320);
            this.destinationPage.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.OnDestinationPageDisplayed);
            // 
            // destinationPagePanel
            // 
            this.destinationPagePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.destinationPagePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(70324);
            this.destinationPagePanel.Controls.Add(this.destinationPageLayout);
            this.destinationPagePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.destinationPagePanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70328);
            this.destinationPagePanel.Location = new System.Drawing.Point(IntConstants.GetFlag(70332), IntConstants.GetFlag(70336));
            this.destinationPagePanel.Name = StringResources.GetString(291433);
            this.destinationPagePanel.Size = new System.Drawing.Size(IntConstants.GetFlag(70340), IntConstants.GetFlag(70344));
            this.destinationPagePanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(70348);
            this.destinationPagePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70352);
            this.destinationPagePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70356);
            this.destinationPagePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(70360);
            this.destinationPagePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70364);
            this.destinationPagePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70368);
            this.destinationPagePanel.Style.GradientAngle = IntConstants.GetFlag(70372);
            this.destinationPagePanel.TabIndex = IntConstants.GetFlag(70376);
            // 
            // destinationPageLayout
            // 
            this.destinationPageLayout.ColumnCount = IntConstants.GetFlag(70380);
            this.destinationPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70384), IntConstants.GetFloat(70388)));
            this.destinationPageLayout.Controls.Add(this.migrationLogTextBox, IntConstants.GetFlag(70392), IntConstants.GetFlag(70396));
            this.destinationPageLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70400);
            this.destinationPageLayout.Location = new System.Drawing.Point(IntConstants.GetFlag(70404), IntConstants.GetFlag(70408));
            this.destinationPageLayout.Name = StringResources.GetString(291458);
            this.destinationPageLayout.RowCount = IntConstants.GetFlag(70412);
            this.destinationPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70416), IntConstants.GetFloat(70420)));
            this.destinationPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70424), IntConstants.GetFloat(70428)));
            this.destinationPageLayout.Size = new System.Drawing.Size(IntConstants.GetFlag(70432), IntConstants.GetFlag(70436));
            this.destinationPageLayout.TabIndex = IntConstants.GetFlag(70440);
            // 
            // migrationLogTextBox
            // 
            // 
            // 
            // 
            this.migrationLogTextBox.BackgroundStyle.Class = StringResources.GetString(212626);
            this.migrationLogTextBox.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70444);
            this.migrationLogTextBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70448);
            this.migrationLogTextBox.Location = new System.Drawing.Point(IntConstants.GetFlag(70452), IntConstants.GetFlag(70456));
            this.migrationLogTextBox.Name = StringResources.GetString(291505);
            this.migrationLogTextBox.Rtf = resources.GetString(StringResources.GetString(291542));
            this.migrationLogTextBox.Size = new System.Drawing.Size(IntConstants.GetFlag(70460), IntConstants.GetFlag(70464));
            this.migrationLogTextBox.TabIndex = IntConstants.GetFlag(70468);
            this.migrationLogTextBox.Text = resources.GetString(StringResources.GetString(291587));
            // 
            // migrationPage
            // 
            this.migrationPage.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(70472);
            this.migrationPage.AntiAlias = IntConstants.GetFlag(70476) != 0;
            this.migrationPage.BackButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70480);
            this.migrationPage.CancelButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70484);
            this.migrationPage.Controls.Add(this.progressPagePanel);
            this.migrationPage.HelpButtonEnabled = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70488);
            this.migrationPage.HelpButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70492);
            this.migrationPage.Location = new System.Drawing.Point(IntConstants.GetFlag(70496), IntConstants.GetFlag(70500));
            this.migrationPage.Name = StringResources.GetString(291634);
            this.migrationPage.NextButtonVisible = (DevComponents.DotNetBar.eWizardButtonState)IntConstants.GetFlag(70504);
            this.migrationPage.PageDescription = StringResources.GetString(291675);
            this.migrationPage.PageTitle = StringResources.GetString(291760);
            this.migrationPage.Size = new System.Drawing.Size(IntConstants.GetFlag(70508), IntConstants.GetFlag(70512));
            // 
            // 
            // 
            this.migrationPage.Style.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70516);
            // 
            // 
            // 
            this.migrationPage.StyleMouseDown.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70520);
            // 
            // 
            // 
            this.migrationPage.StyleMouseOver.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70524);
            this.migrationPage.TabIndex = IntConstants.GetFlag(70528);
            this.migrationPage.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.ShowMigrationPage);
            this.migrationPage.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.HandleFormClosing);
            // 
            // progressPagePanel
            // 
            this.progressPagePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.progressPagePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(70532);
            this.progressPagePanel.Controls.Add(this.progressPageLayout);
            this.progressPagePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.progressPagePanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70536);
            this.progressPagePanel.Location = new System.Drawing.Point(IntConstants.GetFlag(70540), IntConstants.GetFlag(70544));
            this.progressPagePanel.Name = StringResources.GetString(291781);
            this.progressPagePanel.Size = new System.Drawing.Size(IntConstants.GetFlag(70548), IntConstants.GetFlag(70552));
            this.progressPagePanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(70556);
            this.progressPagePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70560);
            this.progressPagePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70564);
            this.progressPagePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(70568);
            this.progressPagePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70572);
            this.progressPagePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(70576);
            this.progressPagePanel.Style.GradientAngle = IntConstants.GetFlag(70580);
            this.progressPagePanel.TabIndex = IntConstants.GetFlag(70584);
            // 
            // progressPageLayout
            // 
            this.progressPageLayout.ColumnCount = IntConstants.GetFlag(70588);
            this.progressPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70592), IntConstants.GetFloat(70596)));
            this.progressPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70600), IntConstants.GetFloat(70604)));
            this.progressPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70608), IntConstants.GetFloat(70612)));
            this.progressPageLayout.Controls.Add(this.progressStatusLabel, IntConstants.GetFlag(70616), IntConstants.GetFlag(70620));
            this.progressPageLayout.Controls.Add(this.progressDetailLabel, IntConstants.GetFlag(70624), IntConstants.GetFlag(70628));
            this.progressPageLayout.Controls.Add(this.progressIndicator, IntConstants.GetFlag(70632), IntConstants.GetFlag(70636));
            this.progressPageLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70640);
            this.progressPageLayout.Location = new System.Drawing.Point(IntConstants.GetFlag(70644), IntConstants.GetFlag(70648));
            this.progressPageLayout.Name = StringResources.GetString(253912);
            this.progressPageLayout.RowCount = IntConstants.GetFlag(70652);
            this.progressPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70656), IntConstants.GetFloat(70660)));
            this.progressPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70664), IntConstants.GetFloat(70668)));
            this.progressPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(70672), IntConstants.GetFloat(70676)));
            this.progressPageLayout.Size = new System.Drawing.Size(IntConstants.GetFlag(70680), IntConstants.GetFlag(70684));
            this.progressPageLayout.TabIndex = IntConstants.GetFlag(70688);
            // 
            // progressStatusLabel
            // 
            // 
            // 
            // 
            this.progressStatusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70692);
            this.progressPageLayout.SetColumnSpan(this.progressStatusLabel, IntConstants.GetFlag(70696));
            this.progressStatusLabel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70700);
            this.progressStatusLabel.Font = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(70704), (System.Drawing.FontStyle)IntConstants.GetFlag(70708), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(70712), (byte)IntConstants.GetFlag(70716));
            this.progressStatusLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(70720), IntConstants.GetFlag(70724));
            this.progressStatusLabel.Name = StringResources.GetString(133475);
            this.progressStatusLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(70728), IntConstants.GetFlag(70732));
            this.progressStatusLabel.TabIndex = IntConstants.GetFlag(70736);
            this.progressStatusLabel.Text = StringResources.GetString(291806);
            this.progressStatusLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(70740);
            // 
            // progressDetailLabel
            // 
            // 
            // 
            // 
            this.progressDetailLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70744);
            this.progressPageLayout.SetColumnSpan(this.progressDetailLabel, IntConstants.GetFlag(70748));
            this.progressDetailLabel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70752);
            this.progressDetailLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(70756), IntConstants.GetFlag(70760));
            this.progressDetailLabel.Name = StringResources.GetString(291865);
            this.progressDetailLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(70764), IntConstants.GetFlag(70768));
            this.progressDetailLabel.TabIndex = IntConstants.GetFlag(70772);
            this.progressDetailLabel.Text = StringResources.GetString(291884);
            // 
            // progressIndicator
            // 
            // 
            // 
            // 
            this.progressIndicator.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(70776);
            this.progressIndicator.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(70780);
            this.progressIndicator.Location = new System.Drawing.Point(IntConstants.GetFlag(70784), IntConstants.GetFlag(70788));
            this.progressIndicator.Name = StringResources.GetString(291917);
            this.progressIndicator.PieBorderDark = System.Drawing.SystemColors.Highlight;
            this.progressIndicator.PieBorderLight = System.Drawing.SystemColors.ControlLight;
            this.progressIndicator.ProgressColor = System.Drawing.SystemColors.Highlight;
            this.progressIndicator.Size = new System.Drawing.Size(IntConstants.GetFlag(70792), IntConstants.GetFlag(70796));
            this.progressIndicator.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(70800);
            this.progressIndicator.TabIndex = IntConstants.GetFlag(70804);
            // 
            // migrationWorker
            // 
            this.migrationWorker.WorkerReportsProgress = IntConstants.GetFlag(70808) != 0;
            this.migrationWorker.WorkerSupportsCancellation = IntConstants.GetFlag(70812) != 0;
            this.migrationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RunMigration);
            this.migrationWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnMigrationProgressChanged);
            this.migrationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnMigrationCompleted);
            // 
            // DBMigrate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.GetFloat(70816), IntConstants.GetFloat(70820));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.GetFlag(70824);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(IntConstants.GetFlag(70828), IntConstants.GetFlag(70832));
            this.Controls.Add(this.migrationWizard);
            this.DoubleBuffered = IntConstants.GetFlag(70836) != 0;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.GetFlag(70840);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(133569))));
            this.MaximizeBox = IntConstants.GetFlag(70844) != 0;
            this.MinimizeBox = IntConstants.GetFlag(70848) != 0;
            this.Name = StringResources.GetString(291952);
            this.ShowInTaskbar = IntConstants.GetFlag(70852) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)IntConstants.GetFlag(70856);
            this.Text = StringResources.GetString(291971);
            this.Load += new System.EventHandler(this.OnWizardFinish);
            this.Shown += new System.EventHandler(this.OnMigrationStarted);
            this.migrationWizard.ResumeLayout(IntConstants.GetFlag(70860) != 0);
            this.serverPage.ResumeLayout(IntConstants.GetFlag(70864) != 0);
            this.sourcePage.ResumeLayout(IntConstants.GetFlag(70868) != 0);
            this.sourcePagePanel.ResumeLayout(IntConstants.GetFlag(70872) != 0);
            this.sourcePageLayout.ResumeLayout(IntConstants.GetFlag(70876) != 0);
            this.destinationPage.ResumeLayout(IntConstants.GetFlag(70880) != 0);
            this.destinationPagePanel.ResumeLayout(IntConstants.GetFlag(70884) != 0);
            this.destinationPageLayout.ResumeLayout(IntConstants.GetFlag(70888) != 0);
            this.migrationPage.ResumeLayout(IntConstants.GetFlag(70892) != 0);
            this.progressPagePanel.ResumeLayout(IntConstants.GetFlag(70896) != 0);
            this.progressPageLayout.ResumeLayout(IntConstants.GetFlag(70900) != 0);
            this.ResumeLayout(IntConstants.GetFlag(70904) != 0);

        }
    }
}
