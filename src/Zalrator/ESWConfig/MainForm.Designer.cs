namespace Zalrator.ESWConfig
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tssFile = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiValidate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.slbProject = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.slbDevice = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.slbVLan = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.chbVLans = new System.Windows.Forms.CheckBox();
            this.slbTrunking = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.chbBonding = new System.Windows.Forms.CheckBox();
            this.slbMirroring = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.chbMirroring = new System.Windows.Forms.CheckBox();
            this.slbQualityOfService = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.chbQualityOfService = new System.Windows.Forms.CheckBox();
            this.slbPortControl = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.chbPortControl = new System.Windows.Forms.CheckBox();
            this.slbFiltering = new Zalrator.ESWConfig.Controls.SelectionLabel();
            this.chbFiltering = new System.Windows.Forms.CheckBox();
            this.tcMain = new Zalrator.ESWConfig.Controls.ToplessTabControl();
            this.tabProject = new System.Windows.Forms.TabPage();
            this.thProject = new Zalrator.ESWConfig.Controls.TabHeader();
            this.projectPanel = new Zalrator.ESWConfig.Controls.ProjectPanel();
            this.tabDevice = new System.Windows.Forms.TabPage();
            this.thDevice = new Zalrator.ESWConfig.Controls.TabHeader();
            this.devicePanel = new Zalrator.ESWConfig.Controls.DevicePanel();
            this.tabVLan = new System.Windows.Forms.TabPage();
            this.thVLan = new Zalrator.ESWConfig.Controls.TabHeader();
            this.vLanPanel = new Zalrator.ESWConfig.Controls.VLanPanel();
            this.tabTrunking = new System.Windows.Forms.TabPage();
            this.thTrunking = new Zalrator.ESWConfig.Controls.TabHeader();
            this.trunkingPanel = new Zalrator.ESWConfig.Controls.TrunkingPanel();
            this.tabMirroring = new System.Windows.Forms.TabPage();
            this.thMirroring = new Zalrator.ESWConfig.Controls.TabHeader();
            this.mirroringPanel = new Zalrator.ESWConfig.Controls.MirroringPanel();
            this.tabQualityOfService = new System.Windows.Forms.TabPage();
            this.thQualityOfService = new Zalrator.ESWConfig.Controls.TabHeader();
            this.qualityOfServicePanel = new Zalrator.ESWConfig.Controls.QualityOfServicePanel();
            this.tabPortControl = new System.Windows.Forms.TabPage();
            this.thPortControl = new Zalrator.ESWConfig.Controls.TabHeader();
            this.portControlPanel = new Zalrator.ESWConfig.Controls.PortControlPanel();
            this.tabFiltering = new System.Windows.Forms.TabPage();
            this.thFiltering = new Zalrator.ESWConfig.Controls.TabHeader();
            this.filteringPanel = new Zalrator.ESWConfig.Controls.FilteringPanel();
            this.logPanel = new Zalrator.ESWConfig.Controls.LogPanel();
            this.ofdConfiguration = new System.Windows.Forms.OpenFileDialog();
            this.sfdConfiguration = new System.Windows.Forms.SaveFileDialog();
            this.msMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpNavigation.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tabProject.SuspendLayout();
            this.tabDevice.SuspendLayout();
            this.tabVLan.SuspendLayout();
            this.tabTrunking.SuspendLayout();
            this.tabMirroring.SuspendLayout();
            this.tabQualityOfService.SuspendLayout();
            this.tabPortControl.SuspendLayout();
            this.tabFiltering.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiTools,
            this.tsmiHelpMenu});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1000, 24);
            this.msMain.TabIndex = 0;
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNew,
            this.tsmiOpen,
            this.tsmiSave,
            this.tsmiSaveAs,
            this.tssFile,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Text = "&File";
            // 
            // tsmiNew
            // 
            this.tsmiNew.Name = "tsmiNew";
            this.tsmiNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmiNew.Text = "&New";
            this.tsmiNew.Click += new System.EventHandler(this.tsmiNew_Click);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmiOpen.Text = "&Open...";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmiSave.Text = "&Save";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            this.tsmiSaveAs.Text = "Save &As...";
            this.tsmiSaveAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
            // 
            // tssFile
            // 
            this.tssFile.Name = "tssFile";
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Text = "E&xit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiTools
            // 
            this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiValidate});
            this.tsmiTools.Name = "tsmiTools";
            this.tsmiTools.Text = "&Tools";
            // 
            // tsmiValidate
            // 
            this.tsmiValidate.Name = "tsmiValidate";
            this.tsmiValidate.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiValidate.Text = "&Validate";
            this.tsmiValidate.Click += new System.EventHandler(this.tsmiValidate_Click);
            // 
            // tsmiHelpMenu
            // 
            this.tsmiHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelp});
            this.tsmiHelpMenu.Name = "tsmiHelpMenu";
            this.tsmiHelpMenu.Text = "&Help";
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsmiHelp.Text = "&Help files...";
            this.tsmiHelp.Click += new System.EventHandler(this.tsmiHelp_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssMain.Location = new System.Drawing.Point(0, 718);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1000, 22);
            this.ssMain.TabIndex = 2;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpNavigation, 0, 0);
            this.tlpMain.Controls.Add(this.tcMain, 1, 0);
            this.tlpMain.Controls.Add(this.logPanel, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 24);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMain.Size = new System.Drawing.Size(1000, 694);
            this.tlpMain.TabIndex = 1;
            // 
            // tlpNavigation
            // 
            this.tlpNavigation.BackColor = System.Drawing.Color.DimGray;
            this.tlpNavigation.ColumnCount = 2;
            this.tlpNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNavigation.Controls.Add(this.slbProject, 1, 0);
            this.tlpNavigation.Controls.Add(this.slbDevice, 1, 1);
            this.tlpNavigation.Controls.Add(this.chbVLans, 0, 2);
            this.tlpNavigation.Controls.Add(this.slbVLan, 1, 2);
            this.tlpNavigation.Controls.Add(this.chbBonding, 0, 3);
            this.tlpNavigation.Controls.Add(this.slbTrunking, 1, 3);
            this.tlpNavigation.Controls.Add(this.chbMirroring, 0, 4);
            this.tlpNavigation.Controls.Add(this.slbMirroring, 1, 4);
            this.tlpNavigation.Controls.Add(this.chbQualityOfService, 0, 5);
            this.tlpNavigation.Controls.Add(this.slbQualityOfService, 1, 5);
            this.tlpNavigation.Controls.Add(this.chbPortControl, 0, 6);
            this.tlpNavigation.Controls.Add(this.slbPortControl, 1, 6);
            this.tlpNavigation.Controls.Add(this.chbFiltering, 0, 7);
            this.tlpNavigation.Controls.Add(this.slbFiltering, 1, 7);
            this.tlpNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNavigation.Location = new System.Drawing.Point(3, 3);
            this.tlpNavigation.Name = "tlpNavigation";
            this.tlpNavigation.RowCount = 9;
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNavigation.Size = new System.Drawing.Size(174, 568);
            this.tlpNavigation.TabIndex = 0;
            // 
            // slbProject
            // 
            this.slbProject.AutoSize = true;
            this.slbProject.BackColor = System.Drawing.Color.DimGray;
            this.slbProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbProject.ForeColor = System.Drawing.Color.Orange;
            this.slbProject.Location = new System.Drawing.Point(24, 0);
            this.slbProject.Margin = new System.Windows.Forms.Padding(0);
            this.slbProject.Name = "slbProject";
            this.slbProject.Size = new System.Drawing.Size(150, 32);
            this.slbProject.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.selected;
            this.slbProject.TabIndex = 1;
            this.slbProject.Text = "Project";
            this.slbProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbProject.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // slbDevice
            // 
            this.slbDevice.AutoSize = true;
            this.slbDevice.BackColor = System.Drawing.Color.DimGray;
            this.slbDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbDevice.ForeColor = System.Drawing.Color.White;
            this.slbDevice.Location = new System.Drawing.Point(24, 32);
            this.slbDevice.Margin = new System.Windows.Forms.Padding(0);
            this.slbDevice.Name = "slbDevice";
            this.slbDevice.Size = new System.Drawing.Size(150, 32);
            this.slbDevice.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.unselected;
            this.slbDevice.TabIndex = 3;
            this.slbDevice.Text = "Device";
            this.slbDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbDevice.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // chbVLans
            // 
            this.chbVLans.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chbVLans.AutoSize = true;
            this.chbVLans.Location = new System.Drawing.Point(6, 73);
            this.chbVLans.Name = "chbVLans";
            this.chbVLans.Size = new System.Drawing.Size(15, 14);
            this.chbVLans.TabIndex = 4;
            this.chbVLans.UseVisualStyleBackColor = true;
            this.chbVLans.CheckedChanged += new System.EventHandler(this.chbSection_CheckedChanged);
            // 
            // slbVLan
            // 
            this.slbVLan.AutoSize = true;
            this.slbVLan.BackColor = System.Drawing.Color.DimGray;
            this.slbVLan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbVLan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbVLan.ForeColor = System.Drawing.Color.White;
            this.slbVLan.Location = new System.Drawing.Point(24, 64);
            this.slbVLan.Margin = new System.Windows.Forms.Padding(0);
            this.slbVLan.Name = "slbVLan";
            this.slbVLan.Size = new System.Drawing.Size(150, 32);
            this.slbVLan.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.unselected;
            this.slbVLan.TabIndex = 5;
            this.slbVLan.Text = "VLANs";
            this.slbVLan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbVLan.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // chbBonding
            // 
            this.chbBonding.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chbBonding.AutoSize = true;
            this.chbBonding.Location = new System.Drawing.Point(6, 105);
            this.chbBonding.Name = "chbBonding";
            this.chbBonding.Size = new System.Drawing.Size(15, 14);
            this.chbBonding.TabIndex = 6;
            this.chbBonding.UseVisualStyleBackColor = true;
            this.chbBonding.CheckedChanged += new System.EventHandler(this.chbBonding_CheckedChanged);
            // 
            // slbTrunking
            // 
            this.slbTrunking.AutoSize = true;
            this.slbTrunking.BackColor = System.Drawing.Color.DimGray;
            this.slbTrunking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbTrunking.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbTrunking.ForeColor = System.Drawing.Color.White;
            this.slbTrunking.Location = new System.Drawing.Point(24, 96);
            this.slbTrunking.Margin = new System.Windows.Forms.Padding(0);
            this.slbTrunking.Name = "slbTrunking";
            this.slbTrunking.Size = new System.Drawing.Size(150, 32);
            this.slbTrunking.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.unselected;
            this.slbTrunking.TabIndex = 7;
            this.slbTrunking.Text = "Trunking";
            this.slbTrunking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbTrunking.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // chbMirroring
            // 
            this.chbMirroring.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chbMirroring.AutoSize = true;
            this.chbMirroring.Location = new System.Drawing.Point(6, 137);
            this.chbMirroring.Name = "chbMirroring";
            this.chbMirroring.Size = new System.Drawing.Size(15, 14);
            this.chbMirroring.TabIndex = 8;
            this.chbMirroring.UseVisualStyleBackColor = true;
            this.chbMirroring.CheckedChanged += new System.EventHandler(this.chbSection_CheckedChanged);
            // 
            // slbMirroring
            // 
            this.slbMirroring.AutoSize = true;
            this.slbMirroring.BackColor = System.Drawing.Color.DimGray;
            this.slbMirroring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbMirroring.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbMirroring.ForeColor = System.Drawing.Color.White;
            this.slbMirroring.Location = new System.Drawing.Point(24, 128);
            this.slbMirroring.Margin = new System.Windows.Forms.Padding(0);
            this.slbMirroring.Name = "slbMirroring";
            this.slbMirroring.Size = new System.Drawing.Size(150, 32);
            this.slbMirroring.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.unselected;
            this.slbMirroring.TabIndex = 9;
            this.slbMirroring.Text = "Mirroring";
            this.slbMirroring.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbMirroring.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // chbQualityOfService
            // 
            this.chbQualityOfService.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chbQualityOfService.AutoSize = true;
            this.chbQualityOfService.Location = new System.Drawing.Point(6, 169);
            this.chbQualityOfService.Name = "chbQualityOfService";
            this.chbQualityOfService.Size = new System.Drawing.Size(15, 14);
            this.chbQualityOfService.TabIndex = 10;
            this.chbQualityOfService.UseVisualStyleBackColor = true;
            this.chbQualityOfService.CheckedChanged += new System.EventHandler(this.chbSection_CheckedChanged);
            // 
            // slbQualityOfService
            // 
            this.slbQualityOfService.AutoSize = true;
            this.slbQualityOfService.BackColor = System.Drawing.Color.DimGray;
            this.slbQualityOfService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbQualityOfService.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbQualityOfService.ForeColor = System.Drawing.Color.White;
            this.slbQualityOfService.Location = new System.Drawing.Point(24, 160);
            this.slbQualityOfService.Margin = new System.Windows.Forms.Padding(0);
            this.slbQualityOfService.Name = "slbQualityOfService";
            this.slbQualityOfService.Size = new System.Drawing.Size(150, 32);
            this.slbQualityOfService.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.unselected;
            this.slbQualityOfService.TabIndex = 11;
            this.slbQualityOfService.Text = "Quality of service";
            this.slbQualityOfService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbQualityOfService.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // chbPortControl
            // 
            this.chbPortControl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chbPortControl.AutoSize = true;
            this.chbPortControl.Location = new System.Drawing.Point(6, 201);
            this.chbPortControl.Name = "chbPortControl";
            this.chbPortControl.Size = new System.Drawing.Size(15, 14);
            this.chbPortControl.TabIndex = 12;
            this.chbPortControl.UseVisualStyleBackColor = true;
            this.chbPortControl.CheckedChanged += new System.EventHandler(this.chbSection_CheckedChanged);
            // 
            // slbPortControl
            // 
            this.slbPortControl.AutoSize = true;
            this.slbPortControl.BackColor = System.Drawing.Color.DimGray;
            this.slbPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbPortControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbPortControl.ForeColor = System.Drawing.Color.White;
            this.slbPortControl.Location = new System.Drawing.Point(24, 192);
            this.slbPortControl.Margin = new System.Windows.Forms.Padding(0);
            this.slbPortControl.Name = "slbPortControl";
            this.slbPortControl.Size = new System.Drawing.Size(150, 32);
            this.slbPortControl.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.unselected;
            this.slbPortControl.TabIndex = 13;
            this.slbPortControl.Text = "Port control";
            this.slbPortControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbPortControl.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // chbFiltering
            // 
            this.chbFiltering.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chbFiltering.AutoSize = true;
            this.chbFiltering.Location = new System.Drawing.Point(6, 233);
            this.chbFiltering.Name = "chbFiltering";
            this.chbFiltering.Size = new System.Drawing.Size(15, 14);
            this.chbFiltering.TabIndex = 14;
            this.chbFiltering.UseVisualStyleBackColor = true;
            this.chbFiltering.CheckedChanged += new System.EventHandler(this.chbSection_CheckedChanged);
            // 
            // slbFiltering
            // 
            this.slbFiltering.AutoSize = true;
            this.slbFiltering.BackColor = System.Drawing.Color.DimGray;
            this.slbFiltering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slbFiltering.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.slbFiltering.ForeColor = System.Drawing.Color.White;
            this.slbFiltering.Location = new System.Drawing.Point(24, 224);
            this.slbFiltering.Margin = new System.Windows.Forms.Padding(0);
            this.slbFiltering.Name = "slbFiltering";
            this.slbFiltering.Size = new System.Drawing.Size(150, 32);
            this.slbFiltering.State = Zalrator.ESWConfig.Controls.SelectionLabel.SelectionState.unselected;
            this.slbFiltering.TabIndex = 15;
            this.slbFiltering.Text = "Filtering";
            this.slbFiltering.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.slbFiltering.Click += new System.EventHandler(this.slbPage_Click);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tabProject);
            this.tcMain.Controls.Add(this.tabDevice);
            this.tcMain.Controls.Add(this.tabVLan);
            this.tcMain.Controls.Add(this.tabTrunking);
            this.tcMain.Controls.Add(this.tabMirroring);
            this.tcMain.Controls.Add(this.tabQualityOfService);
            this.tcMain.Controls.Add(this.tabPortControl);
            this.tcMain.Controls.Add(this.tabFiltering);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(183, 3);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(814, 568);
            this.tcMain.TabIndex = 1;
            // 
            // tabProject
            // 
            this.tabProject.BackColor = System.Drawing.SystemColors.Control;
            this.tabProject.Controls.Add(this.projectPanel);
            this.tabProject.Controls.Add(this.thProject);
            this.tabProject.Location = new System.Drawing.Point(4, 22);
            this.tabProject.Name = "tabProject";
            this.tabProject.Size = new System.Drawing.Size(806, 542);
            this.tabProject.TabIndex = 0;
            this.tabProject.Text = "Project";
            // 
            // thProject
            // 
            this.thProject.BackColor = System.Drawing.Color.DimGray;
            this.thProject.Caption = "Project";
            this.thProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.thProject.Location = new System.Drawing.Point(0, 0);
            this.thProject.Name = "thProject";
            this.thProject.Size = new System.Drawing.Size(806, 40);
            this.thProject.TabIndex = 0;
            // 
            // projectPanel
            // 
            this.projectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectPanel.Location = new System.Drawing.Point(0, 40);
            this.projectPanel.Name = "projectPanel";
            this.projectPanel.Size = new System.Drawing.Size(806, 502);
            this.projectPanel.TabIndex = 1;
            this.projectPanel.ConfigurationChanged += new Zalrator.ESWConfig.Controls.ProjectPanel.StateChangedEventHandler(this.panel_ConfigurationChanged);
            this.projectPanel.LogThrow += new Zalrator.ESWConfig.Controls.LogThrowEventHandler(this.panel_LogThrow);
            this.projectPanel.ModelChanged += new Zalrator.ESWConfig.Controls.ProjectPanel.ModelChangedEventHandler(this.projectPanel_ModelChanged);
            this.projectPanel.ModelEnablingChanged += new Zalrator.ESWConfig.Controls.ProjectPanel.ModelEnablingChangedEventHandler(this.projectPanel_ModelEnablingChanged);
            // 
            // tabDevice
            // 
            this.tabDevice.BackColor = System.Drawing.SystemColors.Control;
            this.tabDevice.Controls.Add(this.devicePanel);
            this.tabDevice.Controls.Add(this.thDevice);
            this.tabDevice.Location = new System.Drawing.Point(4, 22);
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.Size = new System.Drawing.Size(806, 542);
            this.tabDevice.TabIndex = 1;
            this.tabDevice.Text = "Device";
            // 
            // thDevice
            // 
            this.thDevice.BackColor = System.Drawing.Color.DimGray;
            this.thDevice.Caption = "Device";
            this.thDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.thDevice.Location = new System.Drawing.Point(0, 0);
            this.thDevice.Name = "thDevice";
            this.thDevice.Size = new System.Drawing.Size(806, 40);
            this.thDevice.TabIndex = 0;
            // 
            // devicePanel
            // 
            this.devicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePanel.Location = new System.Drawing.Point(0, 40);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.Size = new System.Drawing.Size(806, 502);
            this.devicePanel.TabIndex = 1;
            this.devicePanel.LogThrow += new Zalrator.ESWConfig.Controls.LogThrowEventHandler(this.panel_LogThrow);
            this.devicePanel.LogClear += new Zalrator.ESWConfig.Controls.DevicePanel.LogClearEventHandler(this.devicePanel_LogClear);
            this.devicePanel.DetectDeviceModel += new Zalrator.ESWConfig.Controls.DevicePanel.DetectDeviceModelEventHandler(this.devicePanel_DetectDeviceModel);
            this.devicePanel.DetectModelRequest += new Zalrator.ESWConfig.Controls.DevicePanel.DetectModelRequestEventHandler(this.devicePanel_DetectModelRequest);
            this.devicePanel.DownloadRequest += new Zalrator.ESWConfig.Controls.DevicePanel.DownloadRequestEventHandler(this.devicePanel_DownloadRequest);
            this.devicePanel.DownloadFinished += new Zalrator.ESWConfig.Controls.DevicePanel.DownloadFinishedEventHandler(this.devicePanel_DownloadFinished);
            this.devicePanel.DownloadProgress += new Zalrator.ESWConfig.Controls.DevicePanel.DownloadProgressEventHandler(this.devicePanel_DownloadProgress);
            // 
            // tabVLan
            // 
            this.tabVLan.BackColor = System.Drawing.SystemColors.Control;
            this.tabVLan.Controls.Add(this.vLanPanel);
            this.tabVLan.Controls.Add(this.thVLan);
            this.tabVLan.Location = new System.Drawing.Point(4, 22);
            this.tabVLan.Name = "tabVLan";
            this.tabVLan.Size = new System.Drawing.Size(806, 542);
            this.tabVLan.TabIndex = 2;
            this.tabVLan.Text = "VLANs";
            // 
            // thVLan
            // 
            this.thVLan.BackColor = System.Drawing.Color.DimGray;
            this.thVLan.Caption = "VLANs";
            this.thVLan.Dock = System.Windows.Forms.DockStyle.Top;
            this.thVLan.Location = new System.Drawing.Point(0, 0);
            this.thVLan.Name = "thVLan";
            this.thVLan.Size = new System.Drawing.Size(806, 40);
            this.thVLan.TabIndex = 0;
            // 
            // vLanPanel
            // 
            this.vLanPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vLanPanel.Location = new System.Drawing.Point(0, 40);
            this.vLanPanel.Name = "vLanPanel";
            this.vLanPanel.Size = new System.Drawing.Size(806, 502);
            this.vLanPanel.TabIndex = 1;
            this.vLanPanel.ConfigurationChanged += new Zalrator.ESWConfig.Controls.VLanPanel.StateChangedEventHandler(this.panel_ConfigurationChanged);
            this.vLanPanel.LogThrown += new Zalrator.ESWConfig.Controls.LogThrowEventHandler(this.panel_LogThrow);
            // 
            // tabTrunking
            // 
            this.tabTrunking.BackColor = System.Drawing.SystemColors.Control;
            this.tabTrunking.Controls.Add(this.trunkingPanel);
            this.tabTrunking.Controls.Add(this.thTrunking);
            this.tabTrunking.Location = new System.Drawing.Point(4, 22);
            this.tabTrunking.Name = "tabTrunking";
            this.tabTrunking.Size = new System.Drawing.Size(806, 542);
            this.tabTrunking.TabIndex = 3;
            this.tabTrunking.Text = "Trunking";
            // 
            // thTrunking
            // 
            this.thTrunking.BackColor = System.Drawing.Color.DimGray;
            this.thTrunking.Caption = "Trunking";
            this.thTrunking.Dock = System.Windows.Forms.DockStyle.Top;
            this.thTrunking.Location = new System.Drawing.Point(0, 0);
            this.thTrunking.Name = "thTrunking";
            this.thTrunking.Size = new System.Drawing.Size(806, 40);
            this.thTrunking.TabIndex = 0;
            // 
            // trunkingPanel
            // 
            this.trunkingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trunkingPanel.Location = new System.Drawing.Point(0, 40);
            this.trunkingPanel.Name = "trunkingPanel";
            this.trunkingPanel.Size = new System.Drawing.Size(806, 502);
            this.trunkingPanel.TabIndex = 1;
            this.trunkingPanel.ConfigurationChanged += new Zalrator.ESWConfig.Controls.TrunkingPanel.StateChangedEventHandler(this.panel_ConfigurationChanged);
            this.trunkingPanel.NewConfigurationTrunkSaveLM += new Zalrator.ESWConfig.Controls.TrunkingPanel.NewConfigurationTrunkSaveLMEventHandler(this.trunkingPanel_NewConfigurationTrunkSaveLM);
            // 
            // tabMirroring
            // 
            this.tabMirroring.BackColor = System.Drawing.SystemColors.Control;
            this.tabMirroring.Controls.Add(this.mirroringPanel);
            this.tabMirroring.Controls.Add(this.thMirroring);
            this.tabMirroring.Location = new System.Drawing.Point(4, 22);
            this.tabMirroring.Name = "tabMirroring";
            this.tabMirroring.Size = new System.Drawing.Size(806, 542);
            this.tabMirroring.TabIndex = 4;
            this.tabMirroring.Text = "Mirroring";
            // 
            // thMirroring
            // 
            this.thMirroring.BackColor = System.Drawing.Color.DimGray;
            this.thMirroring.Caption = "Mirroring";
            this.thMirroring.Dock = System.Windows.Forms.DockStyle.Top;
            this.thMirroring.Location = new System.Drawing.Point(0, 0);
            this.thMirroring.Name = "thMirroring";
            this.thMirroring.Size = new System.Drawing.Size(806, 40);
            this.thMirroring.TabIndex = 0;
            // 
            // mirroringPanel
            // 
            this.mirroringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mirroringPanel.Location = new System.Drawing.Point(0, 40);
            this.mirroringPanel.Name = "mirroringPanel";
            this.mirroringPanel.Size = new System.Drawing.Size(806, 502);
            this.mirroringPanel.TabIndex = 1;
            this.mirroringPanel.ConfigurationChanged += new Zalrator.ESWConfig.Controls.MirroringPanel.StateChangedEventHandler(this.panel_ConfigurationChanged);
            // 
            // tabQualityOfService
            // 
            this.tabQualityOfService.BackColor = System.Drawing.SystemColors.Control;
            this.tabQualityOfService.Controls.Add(this.qualityOfServicePanel);
            this.tabQualityOfService.Controls.Add(this.thQualityOfService);
            this.tabQualityOfService.Location = new System.Drawing.Point(4, 22);
            this.tabQualityOfService.Name = "tabQualityOfService";
            this.tabQualityOfService.Size = new System.Drawing.Size(806, 542);
            this.tabQualityOfService.TabIndex = 5;
            this.tabQualityOfService.Text = "Quality of service";
            // 
            // thQualityOfService
            // 
            this.thQualityOfService.BackColor = System.Drawing.Color.DimGray;
            this.thQualityOfService.Caption = "Quality of service";
            this.thQualityOfService.Dock = System.Windows.Forms.DockStyle.Top;
            this.thQualityOfService.Location = new System.Drawing.Point(0, 0);
            this.thQualityOfService.Name = "thQualityOfService";
            this.thQualityOfService.Size = new System.Drawing.Size(806, 40);
            this.thQualityOfService.TabIndex = 0;
            // 
            // qualityOfServicePanel
            // 
            this.qualityOfServicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qualityOfServicePanel.Location = new System.Drawing.Point(0, 40);
            this.qualityOfServicePanel.Name = "qualityOfServicePanel";
            this.qualityOfServicePanel.Size = new System.Drawing.Size(806, 502);
            this.qualityOfServicePanel.TabIndex = 1;
            this.qualityOfServicePanel.ConfigurationChanged += new Zalrator.ESWConfig.Controls.QualityOfServicePanel.StateChangedEventHandler(this.panel_ConfigurationChanged);
            // 
            // tabPortControl
            // 
            this.tabPortControl.BackColor = System.Drawing.SystemColors.Control;
            this.tabPortControl.Controls.Add(this.portControlPanel);
            this.tabPortControl.Controls.Add(this.thPortControl);
            this.tabPortControl.Location = new System.Drawing.Point(4, 22);
            this.tabPortControl.Name = "tabPortControl";
            this.tabPortControl.Size = new System.Drawing.Size(806, 542);
            this.tabPortControl.TabIndex = 6;
            this.tabPortControl.Text = "Port control";
            // 
            // thPortControl
            // 
            this.thPortControl.BackColor = System.Drawing.Color.DimGray;
            this.thPortControl.Caption = "Port control";
            this.thPortControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.thPortControl.Location = new System.Drawing.Point(0, 0);
            this.thPortControl.Name = "thPortControl";
            this.thPortControl.Size = new System.Drawing.Size(806, 40);
            this.thPortControl.TabIndex = 0;
            // 
            // portControlPanel
            // 
            this.portControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portControlPanel.Location = new System.Drawing.Point(0, 40);
            this.portControlPanel.Name = "portControlPanel";
            this.portControlPanel.Size = new System.Drawing.Size(806, 502);
            this.portControlPanel.TabIndex = 1;
            this.portControlPanel.ConfigurationChanged += new Zalrator.ESWConfig.Controls.PortControlPanel.StateChangedEventHandler(this.panel_ConfigurationChanged);
            // 
            // tabFiltering
            // 
            this.tabFiltering.BackColor = System.Drawing.SystemColors.Control;
            this.tabFiltering.Controls.Add(this.filteringPanel);
            this.tabFiltering.Controls.Add(this.thFiltering);
            this.tabFiltering.Location = new System.Drawing.Point(4, 22);
            this.tabFiltering.Name = "tabFiltering";
            this.tabFiltering.Size = new System.Drawing.Size(806, 542);
            this.tabFiltering.TabIndex = 7;
            this.tabFiltering.Text = "Filtering";
            // 
            // thFiltering
            // 
            this.thFiltering.BackColor = System.Drawing.Color.DimGray;
            this.thFiltering.Caption = "Filtering";
            this.thFiltering.Dock = System.Windows.Forms.DockStyle.Top;
            this.thFiltering.Location = new System.Drawing.Point(0, 0);
            this.thFiltering.Name = "thFiltering";
            this.thFiltering.Size = new System.Drawing.Size(806, 40);
            this.thFiltering.TabIndex = 0;
            // 
            // filteringPanel
            // 
            this.filteringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filteringPanel.Location = new System.Drawing.Point(0, 40);
            this.filteringPanel.Name = "filteringPanel";
            this.filteringPanel.Size = new System.Drawing.Size(806, 502);
            this.filteringPanel.TabIndex = 1;
            this.filteringPanel.ConfigurationChanged += new Zalrator.ESWConfig.Controls.FilteringPanel.StateChangedEventHandler(this.panel_ConfigurationChanged);
            // 
            // logPanel
            // 
            this.tlpMain.SetColumnSpan(this.logPanel, 2);
            this.logPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logPanel.Location = new System.Drawing.Point(3, 577);
            this.logPanel.Name = "logPanel";
            this.logPanel.Size = new System.Drawing.Size(994, 114);
            this.logPanel.TabIndex = 2;
            this.logPanel.NavigateToErrorSourceNavigation += new Zalrator.ESWConfig.Controls.LogPanel.NavigateToErrorSourceNavigationEventHandler(this.logPanel_NavigateToErrorSourceNavigation);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 740);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ESW Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpNavigation.ResumeLayout(false);
            this.tlpNavigation.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tabProject.ResumeLayout(false);
            this.tabDevice.ResumeLayout(false);
            this.tabVLan.ResumeLayout(false);
            this.tabTrunking.ResumeLayout(false);
            this.tabMirroring.ResumeLayout(false);
            this.tabQualityOfService.ResumeLayout(false);
            this.tabPortControl.ResumeLayout(false);
            this.tabFiltering.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;
        private System.Windows.Forms.ToolStripSeparator tssFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiTools;
        private System.Windows.Forms.ToolStripMenuItem tsmiValidate;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpNavigation;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbProject;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbDevice;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbVLan;
        private System.Windows.Forms.CheckBox chbVLans;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbTrunking;
        private System.Windows.Forms.CheckBox chbBonding;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbMirroring;
        private System.Windows.Forms.CheckBox chbMirroring;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbQualityOfService;
        private System.Windows.Forms.CheckBox chbQualityOfService;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbPortControl;
        private System.Windows.Forms.CheckBox chbPortControl;
        private Zalrator.ESWConfig.Controls.SelectionLabel slbFiltering;
        private System.Windows.Forms.CheckBox chbFiltering;
        private Zalrator.ESWConfig.Controls.ToplessTabControl tcMain;
        private System.Windows.Forms.TabPage tabProject;
        private Zalrator.ESWConfig.Controls.TabHeader thProject;
        private Zalrator.ESWConfig.Controls.ProjectPanel projectPanel;
        private System.Windows.Forms.TabPage tabDevice;
        private Zalrator.ESWConfig.Controls.TabHeader thDevice;
        private Zalrator.ESWConfig.Controls.DevicePanel devicePanel;
        private System.Windows.Forms.TabPage tabVLan;
        private Zalrator.ESWConfig.Controls.TabHeader thVLan;
        private Zalrator.ESWConfig.Controls.VLanPanel vLanPanel;
        private System.Windows.Forms.TabPage tabTrunking;
        private Zalrator.ESWConfig.Controls.TabHeader thTrunking;
        private Zalrator.ESWConfig.Controls.TrunkingPanel trunkingPanel;
        private System.Windows.Forms.TabPage tabMirroring;
        private Zalrator.ESWConfig.Controls.TabHeader thMirroring;
        private Zalrator.ESWConfig.Controls.MirroringPanel mirroringPanel;
        private System.Windows.Forms.TabPage tabQualityOfService;
        private Zalrator.ESWConfig.Controls.TabHeader thQualityOfService;
        private Zalrator.ESWConfig.Controls.QualityOfServicePanel qualityOfServicePanel;
        private System.Windows.Forms.TabPage tabPortControl;
        private Zalrator.ESWConfig.Controls.TabHeader thPortControl;
        private Zalrator.ESWConfig.Controls.PortControlPanel portControlPanel;
        private System.Windows.Forms.TabPage tabFiltering;
        private Zalrator.ESWConfig.Controls.TabHeader thFiltering;
        private Zalrator.ESWConfig.Controls.FilteringPanel filteringPanel;
        private Zalrator.ESWConfig.Controls.LogPanel logPanel;
        private System.Windows.Forms.OpenFileDialog ofdConfiguration;
        private System.Windows.Forms.SaveFileDialog sfdConfiguration;
    }
}
