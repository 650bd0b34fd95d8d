namespace Dune_Explorer_2
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewMovie = new System.Windows.Forms.TreeView();
            this.contextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.autoUpdateDuneFoldersFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.templateMassiveUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.editDuneFolderFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTreeview = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picSynopsis = new System.Windows.Forms.PictureBox();
            this.contextMenuStripSynopsis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyPosterImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyBackgroundImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySynopsisImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteImageAsPosterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteImageAsBackgroundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.removePosterImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeBackgroundImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.contextMenuStripIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyImageWithTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImageWithoutTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddIcon = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddSynopsisImage = new System.Windows.Forms.Button();
            this.btnAddSynopsisText = new System.Windows.Forms.Button();
            this.btnAddSynopsisBackground = new System.Windows.Forms.Button();
            this.btnAddSynopsisAll = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lstMovies = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colProvider = new System.Windows.Forms.ColumnHeader();
            this.colURL = new System.Windows.Forms.ColumnHeader();
            this.colProviderPath = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.tbxFindMovie = new System.Windows.Forms.TextBox();
            this.btnFindMovie = new System.Windows.Forms.Button();
            this.fldBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.mnuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newScanToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.saveImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.autoGenerationWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.parametersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.autoGenerateAllDunefolderFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.iconTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synopsisTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.providersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImageWithTemplateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImageWithoutTemplateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.synopsisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synopsisEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.copyPosterImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyBackgroundImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copySynopsisImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteImageAsPosterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteImageAsBackgroundToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.removePosterImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeBackgroundImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staStrip = new System.Windows.Forms.StatusStrip();
            this.tStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tStripModifiedLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bkgWorkerSearchMovie = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNewScan = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRefreshScan = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAutoGeneration = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tscboTemplateSynopsis = new System.Windows.Forms.ToolStripComboBox();
            this.tslblSynopsisLabel = new System.Windows.Forms.ToolStripLabel();
            this.tscboTemplateIcon = new System.Windows.Forms.ToolStripComboBox();
            this.tslblIconTemplate = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnEditSynopsis = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bkgWorkerGetMovieInfo = new System.ComponentModel.BackgroundWorker();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripTreeView.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSynopsis)).BeginInit();
            this.contextMenuStripSynopsis.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.contextMenuStripIcon.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.mnuStrip.SuspendLayout();
            this.staStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewMovie);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // treeViewMovie
            // 
            this.treeViewMovie.ContextMenuStrip = this.contextMenuStripTreeView;
            resources.ApplyResources(this.treeViewMovie, "treeViewMovie");
            this.treeViewMovie.HideSelection = false;
            this.treeViewMovie.ImageList = this.imageListTreeview;
            this.treeViewMovie.Name = "treeViewMovie";
            this.treeViewMovie.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMovie_AfterSelect);
            this.treeViewMovie.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMovie_BeforeSelect);
            // 
            // contextMenuStripTreeView
            // 
            this.contextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItem,
            this.toolStripSeparator16,
            this.autoUpdateDuneFoldersFilesToolStripMenuItem,
            this.toolStripSeparator17,
            this.templateMassiveUpdateToolStripMenuItem,
            this.toolStripSeparator18,
            this.editDuneFolderFileToolStripMenuItem,
            this.openInExplorerToolStripMenuItem});
            this.contextMenuStripTreeView.Name = "contextMenuStripTreeView";
            resources.ApplyResources(this.contextMenuStripTreeView, "contextMenuStripTreeView");
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // autoUpdateDuneFoldersFilesToolStripMenuItem
            // 
            this.autoUpdateDuneFoldersFilesToolStripMenuItem.Name = "autoUpdateDuneFoldersFilesToolStripMenuItem";
            resources.ApplyResources(this.autoUpdateDuneFoldersFilesToolStripMenuItem, "autoUpdateDuneFoldersFilesToolStripMenuItem");
            this.autoUpdateDuneFoldersFilesToolStripMenuItem.Click += new System.EventHandler(this.autoUpdateDuneFoldersFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // templateMassiveUpdateToolStripMenuItem
            // 
            this.templateMassiveUpdateToolStripMenuItem.Name = "templateMassiveUpdateToolStripMenuItem";
            resources.ApplyResources(this.templateMassiveUpdateToolStripMenuItem, "templateMassiveUpdateToolStripMenuItem");
            this.templateMassiveUpdateToolStripMenuItem.Click += new System.EventHandler(this.templateMassiveUpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // editDuneFolderFileToolStripMenuItem
            // 
            this.editDuneFolderFileToolStripMenuItem.Name = "editDuneFolderFileToolStripMenuItem";
            resources.ApplyResources(this.editDuneFolderFileToolStripMenuItem, "editDuneFolderFileToolStripMenuItem");
            this.editDuneFolderFileToolStripMenuItem.Click += new System.EventHandler(this.editDuneFolderFileToolStripMenuItem_Click);
            // 
            // openInExplorerToolStripMenuItem
            // 
            this.openInExplorerToolStripMenuItem.Name = "openInExplorerToolStripMenuItem";
            resources.ApplyResources(this.openInExplorerToolStripMenuItem, "openInExplorerToolStripMenuItem");
            this.openInExplorerToolStripMenuItem.Click += new System.EventHandler(this.openInExplorerToolStripMenuItem_Click);
            // 
            // imageListTreeview
            // 
            this.imageListTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeview.ImageStream")));
            this.imageListTreeview.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeview.Images.SetKeyName(0, "treeview_folder.png");
            this.imageListTreeview.Images.SetKeyName(1, "treeview_video.png");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.picSynopsis, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // picSynopsis
            // 
            this.picSynopsis.BackColor = System.Drawing.Color.Black;
            this.picSynopsis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSynopsis.ContextMenuStrip = this.contextMenuStripSynopsis;
            resources.ApplyResources(this.picSynopsis, "picSynopsis");
            this.picSynopsis.Image = global::Dune_Explorer_2.Properties.Resources.panneau_interdit;
            this.picSynopsis.Name = "picSynopsis";
            this.picSynopsis.TabStop = false;
            // 
            // contextMenuStripSynopsis
            // 
            this.contextMenuStripSynopsis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyPosterImageToolStripMenuItem,
            this.copyBackgroundImageToolStripMenuItem,
            this.copySynopsisImageToolStripMenuItem,
            this.toolStripSeparator9,
            this.pasteImageAsPosterToolStripMenuItem,
            this.pasteImageAsBackgroundToolStripMenuItem,
            this.toolStripSeparator13,
            this.removePosterImageToolStripMenuItem,
            this.removeBackgroundImageToolStripMenuItem});
            this.contextMenuStripSynopsis.Name = "contextMenuStripSynopsis";
            resources.ApplyResources(this.contextMenuStripSynopsis, "contextMenuStripSynopsis");
            // 
            // copyPosterImageToolStripMenuItem
            // 
            this.copyPosterImageToolStripMenuItem.Name = "copyPosterImageToolStripMenuItem";
            resources.ApplyResources(this.copyPosterImageToolStripMenuItem, "copyPosterImageToolStripMenuItem");
            this.copyPosterImageToolStripMenuItem.Click += new System.EventHandler(this.copyPosterImageToolStripMenuItem_Click);
            // 
            // copyBackgroundImageToolStripMenuItem
            // 
            this.copyBackgroundImageToolStripMenuItem.Name = "copyBackgroundImageToolStripMenuItem";
            resources.ApplyResources(this.copyBackgroundImageToolStripMenuItem, "copyBackgroundImageToolStripMenuItem");
            this.copyBackgroundImageToolStripMenuItem.Click += new System.EventHandler(this.copyBackgroundImageToolStripMenuItem_Click);
            // 
            // copySynopsisImageToolStripMenuItem
            // 
            this.copySynopsisImageToolStripMenuItem.Name = "copySynopsisImageToolStripMenuItem";
            resources.ApplyResources(this.copySynopsisImageToolStripMenuItem, "copySynopsisImageToolStripMenuItem");
            this.copySynopsisImageToolStripMenuItem.Click += new System.EventHandler(this.copySynopsisImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // pasteImageAsPosterToolStripMenuItem
            // 
            this.pasteImageAsPosterToolStripMenuItem.Name = "pasteImageAsPosterToolStripMenuItem";
            resources.ApplyResources(this.pasteImageAsPosterToolStripMenuItem, "pasteImageAsPosterToolStripMenuItem");
            this.pasteImageAsPosterToolStripMenuItem.Click += new System.EventHandler(this.pasteImageAsPosterToolStripMenuItem_Click);
            // 
            // pasteImageAsBackgroundToolStripMenuItem
            // 
            this.pasteImageAsBackgroundToolStripMenuItem.Name = "pasteImageAsBackgroundToolStripMenuItem";
            resources.ApplyResources(this.pasteImageAsBackgroundToolStripMenuItem, "pasteImageAsBackgroundToolStripMenuItem");
            this.pasteImageAsBackgroundToolStripMenuItem.Click += new System.EventHandler(this.pasteImageAsBackgroundToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // removePosterImageToolStripMenuItem
            // 
            this.removePosterImageToolStripMenuItem.Name = "removePosterImageToolStripMenuItem";
            resources.ApplyResources(this.removePosterImageToolStripMenuItem, "removePosterImageToolStripMenuItem");
            this.removePosterImageToolStripMenuItem.Click += new System.EventHandler(this.removePosterImageToolStripMenuItem_Click);
            // 
            // removeBackgroundImageToolStripMenuItem
            // 
            this.removeBackgroundImageToolStripMenuItem.Name = "removeBackgroundImageToolStripMenuItem";
            resources.ApplyResources(this.removeBackgroundImageToolStripMenuItem, "removeBackgroundImageToolStripMenuItem");
            this.removeBackgroundImageToolStripMenuItem.Click += new System.EventHandler(this.removeBackgroundImageToolStripMenuItem_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.picIcon, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // picIcon
            // 
            this.picIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIcon.ContextMenuStrip = this.contextMenuStripIcon;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Image = global::Dune_Explorer_2.Properties.Resources.panneau_interdit;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // contextMenuStripIcon
            // 
            this.contextMenuStripIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyImageWithTemplateToolStripMenuItem,
            this.copyImageWithoutTemplateToolStripMenuItem,
            this.toolStripSeparator8,
            this.pasteImageToolStripMenuItem});
            this.contextMenuStripIcon.Name = "contextMenuStripIcon";
            resources.ApplyResources(this.contextMenuStripIcon, "contextMenuStripIcon");
            // 
            // copyImageWithTemplateToolStripMenuItem
            // 
            this.copyImageWithTemplateToolStripMenuItem.Name = "copyImageWithTemplateToolStripMenuItem";
            resources.ApplyResources(this.copyImageWithTemplateToolStripMenuItem, "copyImageWithTemplateToolStripMenuItem");
            this.copyImageWithTemplateToolStripMenuItem.Click += new System.EventHandler(this.copyImageWithTemplateToolStripMenuItem_Click);
            // 
            // copyImageWithoutTemplateToolStripMenuItem
            // 
            this.copyImageWithoutTemplateToolStripMenuItem.Name = "copyImageWithoutTemplateToolStripMenuItem";
            resources.ApplyResources(this.copyImageWithoutTemplateToolStripMenuItem, "copyImageWithoutTemplateToolStripMenuItem");
            this.copyImageWithoutTemplateToolStripMenuItem.Click += new System.EventHandler(this.copyImageWithoutTemplateToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // pasteImageToolStripMenuItem
            // 
            this.pasteImageToolStripMenuItem.Name = "pasteImageToolStripMenuItem";
            resources.ApplyResources(this.pasteImageToolStripMenuItem, "pasteImageToolStripMenuItem");
            this.pasteImageToolStripMenuItem.Click += new System.EventHandler(this.pasteImageToolStripMenuItem_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnAddIcon, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnAddAll, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAddIcon
            // 
            resources.ApplyResources(this.btnAddIcon, "btnAddIcon");
            this.btnAddIcon.Image = global::Dune_Explorer_2.Properties.Resources.btnAddIcon;
            this.btnAddIcon.Name = "btnAddIcon";
            this.toolTip1.SetToolTip(this.btnAddIcon, resources.GetString("btnAddIcon.ToolTip"));
            this.btnAddIcon.UseVisualStyleBackColor = true;
            this.btnAddIcon.Click += new System.EventHandler(this.btnAddIcon_Click);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisImage, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisText, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisBackground, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisAll, 3, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnAddSynopsisImage
            // 
            resources.ApplyResources(this.btnAddSynopsisImage, "btnAddSynopsisImage");
            this.btnAddSynopsisImage.Image = global::Dune_Explorer_2.Properties.Resources.btnAddIconSynopsis;
            this.btnAddSynopsisImage.Name = "btnAddSynopsisImage";
            this.toolTip1.SetToolTip(this.btnAddSynopsisImage, resources.GetString("btnAddSynopsisImage.ToolTip"));
            this.btnAddSynopsisImage.UseVisualStyleBackColor = true;
            this.btnAddSynopsisImage.Click += new System.EventHandler(this.btnAddSynopsisImage_Click);
            // 
            // btnAddSynopsisText
            // 
            resources.ApplyResources(this.btnAddSynopsisText, "btnAddSynopsisText");
            this.btnAddSynopsisText.Image = global::Dune_Explorer_2.Properties.Resources.btnAddTextSynopsis;
            this.btnAddSynopsisText.Name = "btnAddSynopsisText";
            this.toolTip1.SetToolTip(this.btnAddSynopsisText, resources.GetString("btnAddSynopsisText.ToolTip"));
            this.btnAddSynopsisText.UseVisualStyleBackColor = true;
            this.btnAddSynopsisText.Click += new System.EventHandler(this.btnAddSynopsisText_Click);
            // 
            // btnAddSynopsisBackground
            // 
            resources.ApplyResources(this.btnAddSynopsisBackground, "btnAddSynopsisBackground");
            this.btnAddSynopsisBackground.Image = global::Dune_Explorer_2.Properties.Resources.btnAddBackgroundSynopsis;
            this.btnAddSynopsisBackground.Name = "btnAddSynopsisBackground";
            this.toolTip1.SetToolTip(this.btnAddSynopsisBackground, resources.GetString("btnAddSynopsisBackground.ToolTip"));
            this.btnAddSynopsisBackground.UseVisualStyleBackColor = true;
            this.btnAddSynopsisBackground.Click += new System.EventHandler(this.btnAddSynopsisBackground_Click);
            // 
            // btnAddSynopsisAll
            // 
            resources.ApplyResources(this.btnAddSynopsisAll, "btnAddSynopsisAll");
            this.btnAddSynopsisAll.Image = global::Dune_Explorer_2.Properties.Resources.btnAddAllSynopsis;
            this.btnAddSynopsisAll.Name = "btnAddSynopsisAll";
            this.toolTip1.SetToolTip(this.btnAddSynopsisAll, resources.GetString("btnAddSynopsisAll.ToolTip"));
            this.btnAddSynopsisAll.UseVisualStyleBackColor = true;
            this.btnAddSynopsisAll.Click += new System.EventHandler(this.btnAddSynopsisAll_Click);
            // 
            // btnAddAll
            // 
            resources.ApplyResources(this.btnAddAll, "btnAddAll");
            this.btnAddAll.Image = global::Dune_Explorer_2.Properties.Resources.btnAddAll;
            this.btnAddAll.Name = "btnAddAll";
            this.toolTip1.SetToolTip(this.btnAddAll, resources.GetString("btnAddAll.ToolTip"));
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.lstMovies, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // lstMovies
            // 
            this.lstMovies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colProvider,
            this.colURL,
            this.colProviderPath});
            resources.ApplyResources(this.lstMovies, "lstMovies");
            this.lstMovies.HideSelection = false;
            this.lstMovies.MultiSelect = false;
            this.lstMovies.Name = "lstMovies";
            this.lstMovies.UseCompatibleStateImageBehavior = false;
            this.lstMovies.View = System.Windows.Forms.View.Details;
            this.lstMovies.SelectedIndexChanged += new System.EventHandler(this.lstMovies_SelectedIndexChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colProvider
            // 
            resources.ApplyResources(this.colProvider, "colProvider");
            // 
            // colURL
            // 
            resources.ApplyResources(this.colURL, "colURL");
            // 
            // colProviderPath
            // 
            resources.ApplyResources(this.colProviderPath, "colProviderPath");
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lblSearch, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tbxFindMovie, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnFindMovie, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            // 
            // tbxFindMovie
            // 
            resources.ApplyResources(this.tbxFindMovie, "tbxFindMovie");
            this.tbxFindMovie.Name = "tbxFindMovie";
            this.tbxFindMovie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxFindMovie_KeyDown);
            // 
            // btnFindMovie
            // 
            resources.ApplyResources(this.btnFindMovie, "btnFindMovie");
            this.btnFindMovie.Image = global::Dune_Explorer_2.Properties.Resources.btnFindMovie;
            this.btnFindMovie.Name = "btnFindMovie";
            this.toolTip1.SetToolTip(this.btnFindMovie, resources.GetString("btnFindMovie.ToolTip"));
            this.btnFindMovie.UseVisualStyleBackColor = true;
            this.btnFindMovie.Click += new System.EventHandler(this.btnFindMovie_Click);
            // 
            // mnuStrip
            // 
            this.mnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem1,
            this.iconToolStripMenuItem,
            this.synopsisToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem1});
            resources.ApplyResources(this.mnuStrip, "mnuStrip");
            this.mnuStrip.Name = "mnuStrip";
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newScanToolStripMenuItem1,
            this.refreshToolStripMenuItem1,
            this.toolStripSeparator7,
            this.saveImagesToolStripMenuItem,
            this.toolStripSeparator6,
            this.autoGenerationWizardToolStripMenuItem,
            this.toolStripSeparator15,
            this.parametersToolStripMenuItem1,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            resources.ApplyResources(this.fileToolStripMenuItem1, "fileToolStripMenuItem1");
            // 
            // newScanToolStripMenuItem1
            // 
            this.newScanToolStripMenuItem1.Image = global::Dune_Explorer_2.Properties.Resources.mnuNewScan16;
            this.newScanToolStripMenuItem1.Name = "newScanToolStripMenuItem1";
            resources.ApplyResources(this.newScanToolStripMenuItem1, "newScanToolStripMenuItem1");
            this.newScanToolStripMenuItem1.Click += new System.EventHandler(this.newScanToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem1
            // 
            this.refreshToolStripMenuItem1.Image = global::Dune_Explorer_2.Properties.Resources.mnuRefresh16;
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            resources.ApplyResources(this.refreshToolStripMenuItem1, "refreshToolStripMenuItem1");
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // saveImagesToolStripMenuItem
            // 
            this.saveImagesToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.mnuSave16;
            this.saveImagesToolStripMenuItem.Name = "saveImagesToolStripMenuItem";
            resources.ApplyResources(this.saveImagesToolStripMenuItem, "saveImagesToolStripMenuItem");
            this.saveImagesToolStripMenuItem.Click += new System.EventHandler(this.saveImagesToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // autoGenerationWizardToolStripMenuItem
            // 
            this.autoGenerationWizardToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.mnuAuto16;
            this.autoGenerationWizardToolStripMenuItem.Name = "autoGenerationWizardToolStripMenuItem";
            resources.ApplyResources(this.autoGenerationWizardToolStripMenuItem, "autoGenerationWizardToolStripMenuItem");
            this.autoGenerationWizardToolStripMenuItem.Click += new System.EventHandler(this.autoGenerationWizardToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // parametersToolStripMenuItem1
            // 
            this.parametersToolStripMenuItem1.Image = global::Dune_Explorer_2.Properties.Resources.mnuParameters16;
            this.parametersToolStripMenuItem1.Name = "parametersToolStripMenuItem1";
            resources.ApplyResources(this.parametersToolStripMenuItem1, "parametersToolStripMenuItem1");
            this.parametersToolStripMenuItem1.Click += new System.EventHandler(this.parametersToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Image = global::Dune_Explorer_2.Properties.Resources.mnuExit16;
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoGenerateAllDunefolderFilesToolStripMenuItem,
            this.toolStripSeparator10,
            this.iconTemplatesToolStripMenuItem,
            this.synopsisTemplatesToolStripMenuItem,
            this.providersToolStripMenuItem});
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            resources.ApplyResources(this.editToolStripMenuItem1, "editToolStripMenuItem1");
            // 
            // autoGenerateAllDunefolderFilesToolStripMenuItem
            // 
            this.autoGenerateAllDunefolderFilesToolStripMenuItem.Name = "autoGenerateAllDunefolderFilesToolStripMenuItem";
            resources.ApplyResources(this.autoGenerateAllDunefolderFilesToolStripMenuItem, "autoGenerateAllDunefolderFilesToolStripMenuItem");
            this.autoGenerateAllDunefolderFilesToolStripMenuItem.Click += new System.EventHandler(this.autoGenerateAllDunefolderFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // iconTemplatesToolStripMenuItem
            // 
            this.iconTemplatesToolStripMenuItem.Name = "iconTemplatesToolStripMenuItem";
            resources.ApplyResources(this.iconTemplatesToolStripMenuItem, "iconTemplatesToolStripMenuItem");
            this.iconTemplatesToolStripMenuItem.Click += new System.EventHandler(this.iconTemplatesToolStripMenuItem_Click);
            // 
            // synopsisTemplatesToolStripMenuItem
            // 
            this.synopsisTemplatesToolStripMenuItem.Name = "synopsisTemplatesToolStripMenuItem";
            resources.ApplyResources(this.synopsisTemplatesToolStripMenuItem, "synopsisTemplatesToolStripMenuItem");
            this.synopsisTemplatesToolStripMenuItem.Click += new System.EventHandler(this.synopsisTemplatesToolStripMenuItem_Click);
            // 
            // providersToolStripMenuItem
            // 
            this.providersToolStripMenuItem.Name = "providersToolStripMenuItem";
            resources.ApplyResources(this.providersToolStripMenuItem, "providersToolStripMenuItem");
            this.providersToolStripMenuItem.Click += new System.EventHandler(this.providersToolStripMenuItem_Click);
            // 
            // iconToolStripMenuItem
            // 
            this.iconToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyImageWithTemplateToolStripMenuItem1,
            this.copyImageWithoutTemplateToolStripMenuItem1,
            this.toolStripSeparator5,
            this.pasteImageToolStripMenuItem1});
            this.iconToolStripMenuItem.Name = "iconToolStripMenuItem";
            resources.ApplyResources(this.iconToolStripMenuItem, "iconToolStripMenuItem");
            // 
            // copyImageWithTemplateToolStripMenuItem1
            // 
            this.copyImageWithTemplateToolStripMenuItem1.Name = "copyImageWithTemplateToolStripMenuItem1";
            resources.ApplyResources(this.copyImageWithTemplateToolStripMenuItem1, "copyImageWithTemplateToolStripMenuItem1");
            this.copyImageWithTemplateToolStripMenuItem1.Click += new System.EventHandler(this.copyImageWithTemplateToolStripMenuItem1_Click);
            // 
            // copyImageWithoutTemplateToolStripMenuItem1
            // 
            this.copyImageWithoutTemplateToolStripMenuItem1.Name = "copyImageWithoutTemplateToolStripMenuItem1";
            resources.ApplyResources(this.copyImageWithoutTemplateToolStripMenuItem1, "copyImageWithoutTemplateToolStripMenuItem1");
            this.copyImageWithoutTemplateToolStripMenuItem1.Click += new System.EventHandler(this.copyImageWithoutTemplateToolStripMenuItem1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // pasteImageToolStripMenuItem1
            // 
            this.pasteImageToolStripMenuItem1.Name = "pasteImageToolStripMenuItem1";
            resources.ApplyResources(this.pasteImageToolStripMenuItem1, "pasteImageToolStripMenuItem1");
            this.pasteImageToolStripMenuItem1.Click += new System.EventHandler(this.pasteImageToolStripMenuItem1_Click);
            // 
            // synopsisToolStripMenuItem
            // 
            this.synopsisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.synopsisEditToolStripMenuItem,
            this.toolStripSeparator12,
            this.copyPosterImageToolStripMenuItem1,
            this.copyBackgroundImageToolStripMenuItem1,
            this.copySynopsisImageToolStripMenuItem1,
            this.toolStripSeparator11,
            this.pasteImageAsPosterToolStripMenuItem1,
            this.pasteImageAsBackgroundToolStripMenuItem1,
            this.toolStripSeparator14,
            this.removePosterImageToolStripMenuItem1,
            this.removeBackgroundImageToolStripMenuItem1});
            this.synopsisToolStripMenuItem.Name = "synopsisToolStripMenuItem";
            resources.ApplyResources(this.synopsisToolStripMenuItem, "synopsisToolStripMenuItem");
            // 
            // synopsisEditToolStripMenuItem
            // 
            this.synopsisEditToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.mnuEdit16;
            this.synopsisEditToolStripMenuItem.Name = "synopsisEditToolStripMenuItem";
            resources.ApplyResources(this.synopsisEditToolStripMenuItem, "synopsisEditToolStripMenuItem");
            this.synopsisEditToolStripMenuItem.Click += new System.EventHandler(this.synopsisEditToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // copyPosterImageToolStripMenuItem1
            // 
            this.copyPosterImageToolStripMenuItem1.Name = "copyPosterImageToolStripMenuItem1";
            resources.ApplyResources(this.copyPosterImageToolStripMenuItem1, "copyPosterImageToolStripMenuItem1");
            this.copyPosterImageToolStripMenuItem1.Click += new System.EventHandler(this.copyPosterImageToolStripMenuItem1_Click);
            // 
            // copyBackgroundImageToolStripMenuItem1
            // 
            this.copyBackgroundImageToolStripMenuItem1.Name = "copyBackgroundImageToolStripMenuItem1";
            resources.ApplyResources(this.copyBackgroundImageToolStripMenuItem1, "copyBackgroundImageToolStripMenuItem1");
            this.copyBackgroundImageToolStripMenuItem1.Click += new System.EventHandler(this.copyBackgroundImageToolStripMenuItem1_Click);
            // 
            // copySynopsisImageToolStripMenuItem1
            // 
            this.copySynopsisImageToolStripMenuItem1.Name = "copySynopsisImageToolStripMenuItem1";
            resources.ApplyResources(this.copySynopsisImageToolStripMenuItem1, "copySynopsisImageToolStripMenuItem1");
            this.copySynopsisImageToolStripMenuItem1.Click += new System.EventHandler(this.copySynopsisImageToolStripMenuItem1_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // pasteImageAsPosterToolStripMenuItem1
            // 
            this.pasteImageAsPosterToolStripMenuItem1.Name = "pasteImageAsPosterToolStripMenuItem1";
            resources.ApplyResources(this.pasteImageAsPosterToolStripMenuItem1, "pasteImageAsPosterToolStripMenuItem1");
            this.pasteImageAsPosterToolStripMenuItem1.Click += new System.EventHandler(this.pasteImageAsPosterToolStripMenuItem1_Click);
            // 
            // pasteImageAsBackgroundToolStripMenuItem1
            // 
            this.pasteImageAsBackgroundToolStripMenuItem1.Name = "pasteImageAsBackgroundToolStripMenuItem1";
            resources.ApplyResources(this.pasteImageAsBackgroundToolStripMenuItem1, "pasteImageAsBackgroundToolStripMenuItem1");
            this.pasteImageAsBackgroundToolStripMenuItem1.Click += new System.EventHandler(this.pasteImageAsBackgroundToolStripMenuItem1_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // removePosterImageToolStripMenuItem1
            // 
            this.removePosterImageToolStripMenuItem1.Name = "removePosterImageToolStripMenuItem1";
            resources.ApplyResources(this.removePosterImageToolStripMenuItem1, "removePosterImageToolStripMenuItem1");
            this.removePosterImageToolStripMenuItem1.Click += new System.EventHandler(this.removePosterImageToolStripMenuItem1_Click);
            // 
            // removeBackgroundImageToolStripMenuItem1
            // 
            this.removeBackgroundImageToolStripMenuItem1.Name = "removeBackgroundImageToolStripMenuItem1";
            resources.ApplyResources(this.removeBackgroundImageToolStripMenuItem1, "removeBackgroundImageToolStripMenuItem1");
            this.removeBackgroundImageToolStripMenuItem1.Click += new System.EventHandler(this.removeBackgroundImageToolStripMenuItem1_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.germanToolStripMenuItem,
            this.dutchToolStripMenuItem,
            this.italianToolStripMenuItem,
            this.spanishToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.gb;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.fr;
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // germanToolStripMenuItem
            // 
            this.germanToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.de;
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
            this.germanToolStripMenuItem.Click += new System.EventHandler(this.germanToolStripMenuItem_Click);
            // 
            // dutchToolStripMenuItem
            // 
            this.dutchToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.nl;
            this.dutchToolStripMenuItem.Name = "dutchToolStripMenuItem";
            resources.ApplyResources(this.dutchToolStripMenuItem, "dutchToolStripMenuItem");
            this.dutchToolStripMenuItem.Click += new System.EventHandler(this.dutchToolStripMenuItem_Click);
            // 
            // italianToolStripMenuItem
            // 
            this.italianToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.it;
            this.italianToolStripMenuItem.Name = "italianToolStripMenuItem";
            resources.ApplyResources(this.italianToolStripMenuItem, "italianToolStripMenuItem");
            this.italianToolStripMenuItem.Click += new System.EventHandler(this.italianToolStripMenuItem_Click);
            // 
            // spanishToolStripMenuItem
            // 
            this.spanishToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.es;
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            resources.ApplyResources(this.spanishToolStripMenuItem, "spanishToolStripMenuItem");
            this.spanishToolStripMenuItem.Click += new System.EventHandler(this.spanishToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.documentationToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Image = global::Dune_Explorer_2.Properties.Resources.mnuAbout16;
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            resources.ApplyResources(this.aboutToolStripMenuItem1, "aboutToolStripMenuItem1");
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Image = global::Dune_Explorer_2.Properties.Resources.mnuHelp16;
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            resources.ApplyResources(this.documentationToolStripMenuItem, "documentationToolStripMenuItem");
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newScanToolStripMenuItem
            // 
            this.newScanToolStripMenuItem.Name = "newScanToolStripMenuItem";
            resources.ApplyResources(this.newScanToolStripMenuItem, "newScanToolStripMenuItem");
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // staStrip
            // 
            this.staStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripStatusLabel,
            this.tStripProgressBar,
            this.tStripModifiedLabel});
            resources.ApplyResources(this.staStrip, "staStrip");
            this.staStrip.Name = "staStrip";
            // 
            // tStripStatusLabel
            // 
            this.tStripStatusLabel.Name = "tStripStatusLabel";
            resources.ApplyResources(this.tStripStatusLabel, "tStripStatusLabel");
            // 
            // tStripProgressBar
            // 
            this.tStripProgressBar.Name = "tStripProgressBar";
            resources.ApplyResources(this.tStripProgressBar, "tStripProgressBar");
            this.tStripProgressBar.Step = 1;
            // 
            // tStripModifiedLabel
            // 
            this.tStripModifiedLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tStripModifiedLabel, "tStripModifiedLabel");
            this.tStripModifiedLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tStripModifiedLabel.ForeColor = System.Drawing.Color.Red;
            this.tStripModifiedLabel.Name = "tStripModifiedLabel";
            this.tStripModifiedLabel.Spring = true;
            // 
            // bkgWorkerSearchMovie
            // 
            this.bkgWorkerSearchMovie.WorkerReportsProgress = true;
            this.bkgWorkerSearchMovie.WorkerSupportsCancellation = true;
            this.bkgWorkerSearchMovie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWorkerScan_DoWork);
            this.bkgWorkerSearchMovie.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWorkerScan_RunWorkerCompleted);
            this.bkgWorkerSearchMovie.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkgWorkerScan_ProgressChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNewScan,
            this.tsbtnRefreshScan,
            this.tsbtnAutoGeneration,
            this.tsbtnSave,
            this.tscboTemplateSynopsis,
            this.tslblSynopsisLabel,
            this.tscboTemplateIcon,
            this.tslblIconTemplate,
            this.toolStripSeparator4,
            this.tsbtnEditSynopsis});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnNewScan
            // 
            this.tsbtnNewScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnNewScan.Image = global::Dune_Explorer_2.Properties.Resources.mnuNewScan32;
            resources.ApplyResources(this.tsbtnNewScan, "tsbtnNewScan");
            this.tsbtnNewScan.Name = "tsbtnNewScan";
            this.tsbtnNewScan.Click += new System.EventHandler(this.tsbtnNewScan_Click);
            // 
            // tsbtnRefreshScan
            // 
            this.tsbtnRefreshScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRefreshScan.Image = global::Dune_Explorer_2.Properties.Resources.mnuRefresh32;
            resources.ApplyResources(this.tsbtnRefreshScan, "tsbtnRefreshScan");
            this.tsbtnRefreshScan.Name = "tsbtnRefreshScan";
            this.tsbtnRefreshScan.Click += new System.EventHandler(this.tsbtnRefreshScan_Click);
            // 
            // tsbtnAutoGeneration
            // 
            this.tsbtnAutoGeneration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAutoGeneration.Image = global::Dune_Explorer_2.Properties.Resources.mnuAuto32;
            resources.ApplyResources(this.tsbtnAutoGeneration, "tsbtnAutoGeneration");
            this.tsbtnAutoGeneration.Name = "tsbtnAutoGeneration";
            this.tsbtnAutoGeneration.Click += new System.EventHandler(this.tsbtnAutoGeneration_Click);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = global::Dune_Explorer_2.Properties.Resources.mnuSave32;
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tscboTemplateSynopsis
            // 
            this.tscboTemplateSynopsis.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tscboTemplateSynopsis.Name = "tscboTemplateSynopsis";
            resources.ApplyResources(this.tscboTemplateSynopsis, "tscboTemplateSynopsis");
            this.tscboTemplateSynopsis.DropDownClosed += new System.EventHandler(this.tscboTemplateSynopsis_DropDownClosed);
            // 
            // tslblSynopsisLabel
            // 
            this.tslblSynopsisLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblSynopsisLabel.Name = "tslblSynopsisLabel";
            resources.ApplyResources(this.tslblSynopsisLabel, "tslblSynopsisLabel");
            // 
            // tscboTemplateIcon
            // 
            this.tscboTemplateIcon.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tscboTemplateIcon.Name = "tscboTemplateIcon";
            resources.ApplyResources(this.tscboTemplateIcon, "tscboTemplateIcon");
            this.tscboTemplateIcon.DropDownClosed += new System.EventHandler(this.tscboTemplateIcon_DropDownClosed);
            // 
            // tslblIconTemplate
            // 
            this.tslblIconTemplate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblIconTemplate.Name = "tslblIconTemplate";
            resources.ApplyResources(this.tslblIconTemplate, "tslblIconTemplate");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtnEditSynopsis
            // 
            this.tsbtnEditSynopsis.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnEditSynopsis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditSynopsis.Image = global::Dune_Explorer_2.Properties.Resources.mnuEdit32;
            resources.ApplyResources(this.tsbtnEditSynopsis, "tsbtnEditSynopsis");
            this.tsbtnEditSynopsis.Name = "tsbtnEditSynopsis";
            this.tsbtnEditSynopsis.Click += new System.EventHandler(this.tsbtnEditSynopsis_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            resources.ApplyResources(this.toolStripComboBox2, "toolStripComboBox2");
            // 
            // bkgWorkerGetMovieInfo
            // 
            this.bkgWorkerGetMovieInfo.WorkerReportsProgress = true;
            this.bkgWorkerGetMovieInfo.WorkerSupportsCancellation = true;
            this.bkgWorkerGetMovieInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWorkerGetMovieInfo_DoWork);
            this.bkgWorkerGetMovieInfo.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkgWorkerGetMovieInfo_ProgressChanged);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.staStrip);
            this.Controls.Add(this.mnuStrip);
            this.MainMenuStrip = this.mnuStrip;
            this.Name = "frmMain";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.frmMain_DragOver);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripTreeView.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSynopsis)).EndInit();
            this.contextMenuStripSynopsis.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.contextMenuStripIcon.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.mnuStrip.ResumeLayout(false);
            this.mnuStrip.PerformLayout();
            this.staStrip.ResumeLayout(false);
            this.staStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageListTreeview;
        private System.Windows.Forms.FolderBrowserDialog fldBrowserDialog;
        private System.Windows.Forms.MenuStrip mnuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newScanToolStripMenuItem;
        private System.Windows.Forms.StatusStrip staStrip;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar tStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel tStripStatusLabel;
        private System.ComponentModel.BackgroundWorker bkgWorkerSearchMovie;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewMovie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.PictureBox picSynopsis;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnAddIcon;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newScanToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton tsbtnNewScan;
        private System.Windows.Forms.ToolStripButton tsbtnRefreshScan;
        private System.Windows.Forms.ToolStripLabel tslblIconTemplate;
        private System.Windows.Forms.ToolStripComboBox tscboTemplateIcon;
        private System.Windows.Forms.ToolStripLabel tslblSynopsisLabel;
        private System.Windows.Forms.ToolStripComboBox tscboTemplateSynopsis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem parametersToolStripMenuItem1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnAddSynopsisImage;
        private System.Windows.Forms.Button btnAddSynopsisText;
        private System.Windows.Forms.Button btnAddSynopsisBackground;
        private System.Windows.Forms.Button btnAddSynopsisAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem saveImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtnEditSynopsis;
        private System.Windows.Forms.ToolStripStatusLabel tStripModifiedLabel;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripIcon;
        private System.Windows.Forms.ToolStripMenuItem copyImageWithTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyImageWithoutTemplateToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSynopsis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem pasteImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyPosterImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyBackgroundImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copySynopsisImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem pasteImageAsPosterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteImageAsBackgroundToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.ListView lstMovies;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colProvider;
        private System.Windows.Forms.ColumnHeader colURL;
        private System.Windows.Forms.ColumnHeader colProviderPath;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox tbxFindMovie;
        private System.Windows.Forms.Button btnFindMovie;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeView;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoUpdateDuneFoldersFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editDuneFolderFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoGenerateAllDunefolderFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem iconTemplatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem synopsisTemplatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem providersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyImageWithTemplateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyImageWithoutTemplateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem pasteImageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem synopsisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem synopsisEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem copyPosterImageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyBackgroundImageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copySynopsisImageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem pasteImageAsPosterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteImageAsBackgroundToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem removePosterImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeBackgroundImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removePosterImageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeBackgroundImageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openInExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtnAutoGeneration;
        private System.Windows.Forms.ToolStripMenuItem autoGenerationWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dutchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem templateMassiveUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.ComponentModel.BackgroundWorker bkgWorkerGetMovieInfo;
        private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
    }
}
