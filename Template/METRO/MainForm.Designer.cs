namespace Template.METRO
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.scanMetroTile = new MetroFramework.Controls.MetroTile();
            this.backupMetroTile = new MetroFramework.Controls.MetroTile();
            this.importMetroTile = new MetroFramework.Controls.MetroTile();
            this.searchMetroTile = new MetroFramework.Controls.MetroTile();
            this.restoreMetroTile = new MetroFramework.Controls.MetroTile();
            this.parentChildImage = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parentChildCentreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.manualStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.scanStripButton = new System.Windows.Forms.ToolStripButton();
            this.importStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.searchStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.backupStripButton = new System.Windows.Forms.ToolStripButton();
            this.restoreStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.filterStripButton = new System.Windows.Forms.ToolStripButton();
            this.preferencesStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.buyNowStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tilePanel = new System.Windows.Forms.Panel();
            this.historyMetroTile = new MetroFramework.Controls.MetroTile();
            this.EmailMetroTile = new MetroFramework.Controls.MetroTile();
            this.FtpMetroTile = new MetroFramework.Controls.MetroTile();
            this.filterMetroTile = new MetroFramework.Controls.MetroTile();
            this.preferenceMetroTile = new MetroFramework.Controls.MetroTile();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.PlainDockPanel();
            this.spacerPanel = new System.Windows.Forms.Panel();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.tilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scanMetroTile
            // 
            this.scanMetroTile.ActiveControl = null;
            this.scanMetroTile.CausesValidation = false;
            this.scanMetroTile.Location = new System.Drawing.Point(3, 3);
            this.scanMetroTile.Name = "scanMetroTile";
            this.scanMetroTile.Size = new System.Drawing.Size(85, 84);
            this.scanMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.scanMetroTile.TabIndex = 8;
            this.scanMetroTile.Text = "Scan";
            this.scanMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.scanMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.scanMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("scanMetroTile.TileImage")));
            this.scanMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.scanMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.toolTip.SetToolTip(this.scanMetroTile, "Scan");
            this.scanMetroTile.UseSelectable = true;
            this.scanMetroTile.UseTileImage = true;
            // 
            // backupMetroTile
            // 
            this.backupMetroTile.ActiveControl = null;
            this.backupMetroTile.CausesValidation = false;
            this.backupMetroTile.Location = new System.Drawing.Point(276, 3);
            this.backupMetroTile.Name = "backupMetroTile";
            this.backupMetroTile.Size = new System.Drawing.Size(85, 84);
            this.backupMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.backupMetroTile.TabIndex = 8;
            this.backupMetroTile.Text = "Backup";
            this.backupMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.backupMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.backupMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("backupMetroTile.TileImage")));
            this.backupMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.backupMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.toolTip.SetToolTip(this.backupMetroTile, "Backup");
            this.backupMetroTile.UseSelectable = true;
            this.backupMetroTile.UseTileImage = true;
            // 
            // importMetroTile
            // 
            this.importMetroTile.ActiveControl = null;
            this.importMetroTile.CausesValidation = false;
            this.importMetroTile.Location = new System.Drawing.Point(94, 3);
            this.importMetroTile.Name = "importMetroTile";
            this.importMetroTile.Size = new System.Drawing.Size(85, 84);
            this.importMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.importMetroTile.TabIndex = 8;
            this.importMetroTile.Text = "Import";
            this.importMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.importMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.importMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("importMetroTile.TileImage")));
            this.importMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.importMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.toolTip.SetToolTip(this.importMetroTile, "Import");
            this.importMetroTile.UseSelectable = true;
            this.importMetroTile.UseTileImage = true;
            // 
            // searchMetroTile
            // 
            this.searchMetroTile.ActiveControl = null;
            this.searchMetroTile.CausesValidation = false;
            this.searchMetroTile.Location = new System.Drawing.Point(185, 3);
            this.searchMetroTile.Name = "searchMetroTile";
            this.searchMetroTile.Size = new System.Drawing.Size(85, 84);
            this.searchMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.searchMetroTile.TabIndex = 8;
            this.searchMetroTile.Text = "Search";
            this.searchMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.searchMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.searchMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("searchMetroTile.TileImage")));
            this.searchMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.searchMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.toolTip.SetToolTip(this.searchMetroTile, "Search");
            this.searchMetroTile.UseSelectable = true;
            this.searchMetroTile.UseTileImage = true;
            // 
            // restoreMetroTile
            // 
            this.restoreMetroTile.ActiveControl = null;
            this.restoreMetroTile.CausesValidation = false;
            this.restoreMetroTile.Location = new System.Drawing.Point(367, 3);
            this.restoreMetroTile.Name = "restoreMetroTile";
            this.restoreMetroTile.Size = new System.Drawing.Size(85, 84);
            this.restoreMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.restoreMetroTile.TabIndex = 8;
            this.restoreMetroTile.Text = "Restore";
            this.restoreMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.restoreMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.restoreMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("restoreMetroTile.TileImage")));
            this.restoreMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.restoreMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.toolTip.SetToolTip(this.restoreMetroTile, "Restore");
            this.restoreMetroTile.UseSelectable = true;
            this.restoreMetroTile.UseTileImage = true;
            // 
            // parentChildImage
            // 
            this.parentChildImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("parentChildImage.ImageStream")));
            this.parentChildImage.TransparentColor = System.Drawing.Color.Transparent;
            this.parentChildImage.Images.SetKeyName(0, "Child.png");
            this.parentChildImage.Images.SetKeyName(1, "Parents.png");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(263, 6);
            // 
            // restoreStripMenuItem
            // 
            this.restoreStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.restoreStripMenuItem.Name = "restoreStripMenuItem";
            this.restoreStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.R;
            this.restoreStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.restoreStripMenuItem.Text = "&Restore";
            this.restoreStripMenuItem.Click += new System.EventHandler(this.restoreStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(263, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // scanToolStripMenuItem
            // 
            this.scanToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startScanToolStripMenuItem});
            this.scanToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            this.scanToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.scanToolStripMenuItem.Text = "&Scan";
            // 
            // startScanToolStripMenuItem
            // 
            this.startScanToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.startScanToolStripMenuItem.Name = "startScanToolStripMenuItem";
            this.startScanToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.startScanToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.startScanToolStripMenuItem.Text = "Start Scan                        ";
            this.startScanToolStripMenuItem.Click += new System.EventHandler(this.startScanToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parentChildCentreToolStripMenuItem,
            this.documentBarToolStripMenuItem,
            this.propertyBarToolStripMenuItem,
            this.toolStripSeparator5,
            this.tilesToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.listToolStripMenuItem,
            this.smallIconToolStripMenuItem,
            this.largeIconToolStripMenuItem,
            this.toolStripSeparator10,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator9,
            this.manualStripMenuItem});
            this.viewToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // parentChildCentreToolStripMenuItem
            // 
            this.parentChildCentreToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.parentChildCentreToolStripMenuItem.Name = "parentChildCentreToolStripMenuItem";
            this.parentChildCentreToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C;
            this.parentChildCentreToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.parentChildCentreToolStripMenuItem.Text = "Parent Child Centre bar";
            this.parentChildCentreToolStripMenuItem.Click += new System.EventHandler(this.parentChildCentreToolStripMenuItem_Click);
            // 
            // documentBarToolStripMenuItem
            // 
            this.documentBarToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.documentBarToolStripMenuItem.Name = "documentBarToolStripMenuItem";
            this.documentBarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D;
            this.documentBarToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.documentBarToolStripMenuItem.Text = "Document bar";
            this.documentBarToolStripMenuItem.Click += new System.EventHandler(this.documentBarToolStripMenuItem_Click);
            // 
            // propertyBarToolStripMenuItem
            // 
            this.propertyBarToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.propertyBarToolStripMenuItem.Name = "propertyBarToolStripMenuItem";
            this.propertyBarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.P;
            this.propertyBarToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.propertyBarToolStripMenuItem.Text = "Property bar";
            this.propertyBarToolStripMenuItem.Click += new System.EventHandler(this.propertyBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(259, 6);
            // 
            // tilesToolStripMenuItem
            // 
            this.tilesToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.tilesToolStripMenuItem.Name = "tilesToolStripMenuItem";
            this.tilesToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.tilesToolStripMenuItem.Text = "Tiles";
            this.tilesToolStripMenuItem.Click += new System.EventHandler(this.tilesToolStripMenuItem_Click);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.listToolStripMenuItem.Text = "List";
            this.listToolStripMenuItem.Click += new System.EventHandler(this.listToolStripMenuItem_Click);
            // 
            // smallIconToolStripMenuItem
            // 
            this.smallIconToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.smallIconToolStripMenuItem.Name = "smallIconToolStripMenuItem";
            this.smallIconToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.smallIconToolStripMenuItem.Text = "Small Icon";
            this.smallIconToolStripMenuItem.Click += new System.EventHandler(this.smallIconToolStripMenuItem_Click);
            // 
            // largeIconToolStripMenuItem
            // 
            this.largeIconToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.largeIconToolStripMenuItem.Name = "largeIconToolStripMenuItem";
            this.largeIconToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.largeIconToolStripMenuItem.Text = "Large Icon";
            this.largeIconToolStripMenuItem.Click += new System.EventHandler(this.largeIconToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(259, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.settingsToolStripMenuItem.Text = "Preferences";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(259, 6);
            // 
            // manualStripMenuItem
            // 
            this.manualStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.manualStripMenuItem.Name = "manualStripMenuItem";
            this.manualStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.manualStripMenuItem.Text = "Manual";
            this.manualStripMenuItem.Click += new System.EventHandler(this.manualStripMenuItem_Click);
            // 
            // helpMenuToolStripMenuItem
            // 
            this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator4,
            this.helpToolStripMenuItem});
            this.helpMenuToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpMenuToolStripMenuItem.Name = "helpMenuToolStripMenuItem";
            this.helpMenuToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpMenuToolStripMenuItem.Text = "&Help";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.versionToolStripMenuItem.Text = "About";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(231, 22);
            this.toolStripMenuItem1.Text = "Check for Updates                    ";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(228, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.B;
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.backupToolStripMenuItem.Text = "&Backup";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.printToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(94, 94, 98);
            this.toolStrip.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanStripButton,
            this.importStripButton,
            this.toolStripSeparator8,
            this.searchStripButton,
            this.toolStripSeparator11,
            this.backupStripButton,
            this.restoreStripButton,
            this.toolStripSeparator1,
            this.filterStripButton,
            this.preferencesStripButton,
            this.toolStripSeparator7});
            this.toolStrip.Location = new System.Drawing.Point(3, 400);
            this.toolStrip.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(6);
            this.toolStrip.Size = new System.Drawing.Size(822, 88);
            this.toolStrip.TabIndex = 22;
            this.toolStrip.Visible = false;
            // 
            // scanStripButton
            // 
            this.scanStripButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.scanStripButton.Image = global::Template.Properties.Resources.ScannerBtnImage;
            this.scanStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scanStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.scanStripButton.Name = "scanStripButton";
            this.scanStripButton.Padding = new System.Windows.Forms.Padding(10);
            this.scanStripButton.Size = new System.Drawing.Size(56, 73);
            this.scanStripButton.Text = "Scan";
            this.scanStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.scanStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.scanStripButton.Click += new System.EventHandler(this.scanStripButton_Click);
            // 
            // importStripButton
            // 
            this.importStripButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.importStripButton.Image = global::Template.Properties.Resources.AddButton;
            this.importStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importStripButton.Name = "importStripButton";
            this.importStripButton.Padding = new System.Windows.Forms.Padding(10);
            this.importStripButton.Size = new System.Drawing.Size(67, 73);
            this.importStripButton.Text = "Import";
            this.importStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.importStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.importStripButton.Click += new System.EventHandler(this.importStripButton_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 76);
            // 
            // searchStripButton
            // 
            this.searchStripButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.searchStripButton.Image = global::Template.Properties.Resources.search;
            this.searchStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchStripButton.Name = "searchStripButton";
            this.searchStripButton.Padding = new System.Windows.Forms.Padding(10);
            this.searchStripButton.Size = new System.Drawing.Size(66, 73);
            this.searchStripButton.Text = "Search";
            this.searchStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.searchStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.searchStripButton.Click += new System.EventHandler(this.searchStripButton_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 76);
            // 
            // backupStripButton
            // 
            this.backupStripButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.backupStripButton.Image = global::Template.Properties.Resources.backup;
            this.backupStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backupStripButton.Name = "backupStripButton";
            this.backupStripButton.Padding = new System.Windows.Forms.Padding(10);
            this.backupStripButton.Size = new System.Drawing.Size(70, 73);
            this.backupStripButton.Text = "Backup";
            this.backupStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.backupStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.backupStripButton.Click += new System.EventHandler(this.backupStripButton_Click);
            // 
            // restoreStripButton
            // 
            this.restoreStripButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.restoreStripButton.Image = global::Template.Properties.Resources.restore;
            this.restoreStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.restoreStripButton.Name = "restoreStripButton";
            this.restoreStripButton.Padding = new System.Windows.Forms.Padding(10);
            this.restoreStripButton.Size = new System.Drawing.Size(70, 73);
            this.restoreStripButton.Text = "Restore";
            this.restoreStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.restoreStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.restoreStripButton.Click += new System.EventHandler(this.restoreStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(10);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 76);
            // 
            // filterStripButton
            // 
            this.filterStripButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.filterStripButton.Image = global::Template.Properties.Resources.filter;
            this.filterStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterStripButton.Name = "filterStripButton";
            this.filterStripButton.Padding = new System.Windows.Forms.Padding(10);
            this.filterStripButton.Size = new System.Drawing.Size(57, 73);
            this.filterStripButton.Text = "Filter";
            this.filterStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.filterStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.filterStripButton.Click += new System.EventHandler(this.filterStripButton_Click);
            // 
            // preferencesStripButton
            // 
            this.preferencesStripButton.ForeColor = System.Drawing.Color.Gainsboro;
            this.preferencesStripButton.Image = global::Template.Properties.Resources.preferences;
            this.preferencesStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.preferencesStripButton.Name = "preferencesStripButton";
            this.preferencesStripButton.Size = new System.Drawing.Size(72, 73);
            this.preferencesStripButton.Text = "Preferences";
            this.preferencesStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.preferencesStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.preferencesStripButton.Click += new System.EventHandler(this.preferencesStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Padding = new System.Windows.Forms.Padding(10);
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 76);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.statusStrip.Location = new System.Drawing.Point(23, 474);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(901, 25);
            this.statusStrip.TabIndex = 23;
            this.statusStrip.Text = "statusStrip";
            this.statusStrip.Visible = false;
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.menuStrip.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.menuStrip.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.scanToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpMenuToolStripMenuItem,
            this.buyNowStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(3, 60);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(976, 24);
            this.menuStrip.TabIndex = 21;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.toolStripSeparator6,
            this.printToolStripMenuItem,
            this.toolStripSeparator3,
            this.backupToolStripMenuItem,
            this.restoreStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.ForeColor = System.Drawing.Color.Gainsboro;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.N;
            this.importToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.importToolStripMenuItem.Text = "&Import                           ";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(263, 6);
            // 
            // buyNowStripMenuItem
            // 
            this.buyNowStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buyNowStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.buyNowStripMenuItem.Name = "buyNowStripMenuItem";
            this.buyNowStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.buyNowStripMenuItem.Text = "Buy Now";
            this.buyNowStripMenuItem.Click += new System.EventHandler(this.buyNowStripMenuItem_Click);
            // 
            // tilePanel
            // 
            this.tilePanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tilePanel.Controls.Add(this.historyMetroTile);
            this.tilePanel.Controls.Add(this.EmailMetroTile);
            this.tilePanel.Controls.Add(this.FtpMetroTile);
            this.tilePanel.Controls.Add(this.backupMetroTile);
            this.tilePanel.Controls.Add(this.filterMetroTile);
            this.tilePanel.Controls.Add(this.importMetroTile);
            this.tilePanel.Controls.Add(this.preferenceMetroTile);
            this.tilePanel.Controls.Add(this.searchMetroTile);
            this.tilePanel.Controls.Add(this.restoreMetroTile);
            this.tilePanel.Controls.Add(this.scanMetroTile);
            this.tilePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tilePanel.Location = new System.Drawing.Point(3, 84);
            this.tilePanel.Name = "tilePanel";
            this.tilePanel.Size = new System.Drawing.Size(976, 90);
            this.tilePanel.TabIndex = 43;
            // 
            // historyMetroTile
            // 
            this.historyMetroTile.ActiveControl = null;
            this.historyMetroTile.CausesValidation = false;
            this.historyMetroTile.Location = new System.Drawing.Point(836, 3);
            this.historyMetroTile.Name = "historyMetroTile";
            this.historyMetroTile.Size = new System.Drawing.Size(92, 84);
            this.historyMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.historyMetroTile.TabIndex = 11;
            this.historyMetroTile.Text = "History";
            this.historyMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.historyMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.historyMetroTile.TileImage = global::Template.Properties.Resources._1396739351_History;
            this.historyMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.historyMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.historyMetroTile.UseSelectable = true;
            this.historyMetroTile.UseTileImage = true;
            this.historyMetroTile.Click += new System.EventHandler(this.HistoryTile_Click);
            // 
            // EmailMetroTile
            // 
            this.EmailMetroTile.ActiveControl = null;
            this.EmailMetroTile.CausesValidation = false;
            this.EmailMetroTile.Enabled = false;
            this.EmailMetroTile.Location = new System.Drawing.Point(647, 3);
            this.EmailMetroTile.Name = "EmailMetroTile";
            this.EmailMetroTile.Size = new System.Drawing.Size(85, 84);
            this.EmailMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.EmailMetroTile.TabIndex = 9;
            this.EmailMetroTile.Text = "Email";
            this.EmailMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.EmailMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.EmailMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("EmailMetroTile.TileImage")));
            this.EmailMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EmailMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.EmailMetroTile.UseSelectable = true;
            this.EmailMetroTile.UseTileImage = true;
            this.EmailMetroTile.Click += new System.EventHandler(this.EmailMetroTile_Click);
            // 
            // FtpMetroTile
            // 
            this.FtpMetroTile.ActiveControl = null;
            this.FtpMetroTile.CausesValidation = false;
            this.FtpMetroTile.Enabled = false;
            this.FtpMetroTile.Location = new System.Drawing.Point(738, 3);
            this.FtpMetroTile.Name = "FtpMetroTile";
            this.FtpMetroTile.Size = new System.Drawing.Size(92, 84);
            this.FtpMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.FtpMetroTile.TabIndex = 10;
            this.FtpMetroTile.Text = "FTP";
            this.FtpMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.FtpMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.FtpMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("FtpMetroTile.TileImage")));
            this.FtpMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FtpMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.FtpMetroTile.UseSelectable = true;
            this.FtpMetroTile.UseTileImage = true;
            this.FtpMetroTile.Click += new System.EventHandler(this.FtpMetroTile_Click);
            // 
            // filterMetroTile
            // 
            this.filterMetroTile.ActiveControl = null;
            this.filterMetroTile.CausesValidation = false;
            this.filterMetroTile.Location = new System.Drawing.Point(458, 3);
            this.filterMetroTile.Name = "filterMetroTile";
            this.filterMetroTile.Size = new System.Drawing.Size(85, 84);
            this.filterMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.filterMetroTile.TabIndex = 8;
            this.filterMetroTile.Text = "Filter";
            this.filterMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.filterMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.filterMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("filterMetroTile.TileImage")));
            this.filterMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.filterMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.filterMetroTile.UseSelectable = true;
            this.filterMetroTile.UseTileImage = true;
            // 
            // preferenceMetroTile
            // 
            this.preferenceMetroTile.ActiveControl = null;
            this.preferenceMetroTile.CausesValidation = false;
            this.preferenceMetroTile.Location = new System.Drawing.Point(549, 3);
            this.preferenceMetroTile.Name = "preferenceMetroTile";
            this.preferenceMetroTile.Size = new System.Drawing.Size(92, 84);
            this.preferenceMetroTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.preferenceMetroTile.TabIndex = 8;
            this.preferenceMetroTile.Text = "Preferences";
            this.preferenceMetroTile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.preferenceMetroTile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.preferenceMetroTile.TileImage = ((System.Drawing.Image)(resources.GetObject("preferenceMetroTile.TileImage")));
            this.preferenceMetroTile.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.preferenceMetroTile.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Regular;
            this.preferenceMetroTile.UseSelectable = true;
            this.preferenceMetroTile.UseTileImage = true;
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.dockPanel.Location = new System.Drawing.Point(3, 182);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(976, 306);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPanelGradient1.StartColor = System.Drawing.Color.Gray;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            tabGradient1.StartColor = System.Drawing.Color.Gray;
            tabGradient1.TextColor = System.Drawing.Color.Gainsboro;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            tabGradient2.StartColor = System.Drawing.Color.Gray;
            tabGradient2.TextColor = System.Drawing.Color.Gainsboro;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPanelGradient2.StartColor = System.Drawing.Color.Gray;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            tabGradient3.StartColor = System.Drawing.Color.Gray;
            tabGradient3.TextColor = System.Drawing.Color.Gainsboro;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.Color.Gray;
            tabGradient4.TextColor = System.Drawing.Color.Gainsboro;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            tabGradient5.StartColor = System.Drawing.Color.Gray;
            tabGradient5.TextColor = System.Drawing.Color.Gainsboro;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPanelGradient3.StartColor = System.Drawing.Color.Gray;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.Color.Gray;
            tabGradient6.TextColor = System.Drawing.Color.Gainsboro;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.SystemColors.ControlDarkDark;
            tabGradient7.StartColor = System.Drawing.Color.Gray;
            tabGradient7.TextColor = System.Drawing.Color.Gainsboro;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Skin = dockPanelSkin1;
            this.dockPanel.TabIndex = 46;
            // 
            // spacerPanel
            // 
            this.spacerPanel.BackColor = System.Drawing.Color.Transparent;
            this.spacerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.spacerPanel.Location = new System.Drawing.Point(3, 174);
            this.spacerPanel.Name = "spacerPanel";
            this.spacerPanel.Size = new System.Drawing.Size(976, 8);
            this.spacerPanel.TabIndex = 45;
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "1382977157_flow_chart.png");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 491);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.spacerPanel);
            this.Controls.Add(this.tilePanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(3, 60, 3, 3);
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Style = global::Template.Properties.Settings.Default.METRO_FORETHEME;
            this.Text = "FenriRen - Document Management System";
            this.Theme = global::Template.Properties.Settings.Default.METRO_BACKTHEME;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tilePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ImageList parentChildImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem restoreStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startScanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parentChildCentreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertyBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton scanStripButton;
        private System.Windows.Forms.ToolStripButton importStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton searchStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton backupStripButton;
        private System.Windows.Forms.ToolStripButton restoreStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton filterStripButton;
        private System.Windows.Forms.ToolStripButton preferencesStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Panel tilePanel;
        private WeifenLuo.WinFormsUI.Docking.PlainDockPanel dockPanel;
        private System.Windows.Forms.Panel spacerPanel;
        private MetroFramework.Controls.MetroTile scanMetroTile;
        private MetroFramework.Controls.MetroTile backupMetroTile;
        private MetroFramework.Controls.MetroTile filterMetroTile;
        private MetroFramework.Controls.MetroTile importMetroTile;
        private MetroFramework.Controls.MetroTile preferenceMetroTile;
        private MetroFramework.Controls.MetroTile searchMetroTile;
        private MetroFramework.Controls.MetroTile restoreMetroTile;
        private MetroFramework.Controls.MetroTile EmailMetroTile;
        private MetroFramework.Controls.MetroTile FtpMetroTile;
        private System.Windows.Forms.ImageList treeImageList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem manualStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyNowStripMenuItem;
        private MetroFramework.Controls.MetroTile historyMetroTile;
    }
}
