namespace SelreTor
{
    partial class FormMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MenuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMain = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonNewAd = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonLogout = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAccount = new System.Windows.Forms.ToolStripButton();
            this.StatusStripMain = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabelLogin = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabelId = new System.Windows.Forms.ToolStripStatusLabel();
            this.SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.TreeViewAds = new System.Windows.Forms.TreeView();
            this.ImageListMain = new System.Windows.Forms.ImageList(this.components);
            this.ComboBoxAdStatus = new System.Windows.Forms.ComboBox();
            this.TabControlMain = new System.Windows.Forms.TabControl();
            this.TabPageWelcome = new System.Windows.Forms.TabPage();
            this.PanelWelcomePreview = new System.Windows.Forms.Panel();
            this.RichTextBoxWelcome = new System.Windows.Forms.RichTextBox();
            this.TabPageWebsite = new System.Windows.Forms.TabPage();
            this.PanelWebsitePreview = new System.Windows.Forms.Panel();
            this.DataGridViewWebsite = new System.Windows.Forms.DataGridView();
            this.ColumnWebsiteAdId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWebsiteAdImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnWebsiteAdContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWebsiteAdStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStripWebsite = new System.Windows.Forms.ToolStrip();
            this.ToolStripLabelWebsiteUrlsQty = new System.Windows.Forms.ToolStripLabel();
            this.ToolStripLabelWebsiteAdsQty = new System.Windows.Forms.ToolStripLabel();
            this.TabPageAd = new System.Windows.Forms.TabPage();
            this.TabControlAd = new System.Windows.Forms.TabControl();
            this.TabPageAdPreview = new System.Windows.Forms.TabPage();
            this.PanelAdPreview = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.LabelAdPreviewStatus = new System.Windows.Forms.Label();
            this.ToolStripAdPreview = new System.Windows.Forms.ToolStrip();
            this.ToolStripAdPreviewButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.AdPreviewButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.AdPreviewButtonRestore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.LabelAdPreviewComment = new System.Windows.Forms.Label();
            this.WebBrowserAdPreview = new System.Windows.Forms.WebBrowser();
            this.TabPageAdEdit = new System.Windows.Forms.TabPage();
            this.PanelAdEdit = new System.Windows.Forms.Panel();
            this.ToolStripAdEdit2 = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonAdEditUpdate2 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAdEditSave2 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripAdEdit = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonAdEditUpdate = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAdEditSave = new System.Windows.Forms.ToolStripButton();
            this.CheckBoxAdEditRunStop = new System.Windows.Forms.CheckBox();
            this.ButtonAdEditImagePath = new System.Windows.Forms.Button();
            this.TextBoxAdEditImagePath = new System.Windows.Forms.TextBox();
            this.LabelAdEditUrl2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PictureBoxAdEditImage = new System.Windows.Forms.PictureBox();
            this.LabelAdEditImage = new System.Windows.Forms.Label();
            this.LabelAdEditCountry = new System.Windows.Forms.Label();
            this.ComboBoxAdEditCountry = new System.Windows.Forms.ComboBox();
            this.LabelAdEditProductCategory = new System.Windows.Forms.Label();
            this.ComboBoxAdEditProductCategory = new System.Windows.Forms.ComboBox();
            this.LabelAdEditText = new System.Windows.Forms.Label();
            this.TextBoxAdEditText = new System.Windows.Forms.TextBox();
            this.LabelAdEditTitle = new System.Windows.Forms.Label();
            this.TextBoxAdEditTitle = new System.Windows.Forms.TextBox();
            this.LabelAdEditUrl = new System.Windows.Forms.LinkLabel();
            this.TextBoxAdEditUrl = new System.Windows.Forms.TextBox();
            this.WebBrowserAdEdit = new System.Windows.Forms.WebBrowser();
            this.TabPageAdReport = new System.Windows.Forms.TabPage();
            this.PanelAdReport = new System.Windows.Forms.Panel();
            this.DataGridViewAdReport = new System.Windows.Forms.DataGridView();
            this.ColumnAdReportStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAdReportDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAdReportUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStripAdReport = new System.Windows.Forms.ToolStrip();
            this.ToolStripLabelAdReportUrlsQty = new System.Windows.Forms.ToolStripLabel();
            this.TabPageHelp = new System.Windows.Forms.TabPage();
            this.RichTextBoxHelp = new System.Windows.Forms.RichTextBox();
            this.OpenFileDialogMain = new System.Windows.Forms.OpenFileDialog();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pelvivelcomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripMain.SuspendLayout();
            this.ToolStripMain.SuspendLayout();
            this.StatusStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerMain)).BeginInit();
            this.SplitContainerMain.Panel1.SuspendLayout();
            this.SplitContainerMain.Panel2.SuspendLayout();
            this.SplitContainerMain.SuspendLayout();
            this.TabControlMain.SuspendLayout();
            this.TabPageWelcome.SuspendLayout();
            this.PanelWelcomePreview.SuspendLayout();
            this.TabPageWebsite.SuspendLayout();
            this.PanelWebsitePreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewWebsite)).BeginInit();
            this.ToolStripWebsite.SuspendLayout();
            this.TabPageAd.SuspendLayout();
            this.TabControlAd.SuspendLayout();
            this.TabPageAdPreview.SuspendLayout();
            this.PanelAdPreview.SuspendLayout();
            this.ToolStripAdPreview.SuspendLayout();
            this.TabPageAdEdit.SuspendLayout();
            this.PanelAdEdit.SuspendLayout();
            this.ToolStripAdEdit2.SuspendLayout();
            this.ToolStripAdEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAdEditImage)).BeginInit();
            this.TabPageAdReport.SuspendLayout();
            this.PanelAdReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewAdReport)).BeginInit();
            this.ToolStripAdReport.SuspendLayout();
            this.TabPageHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStripMain
            // 
            this.MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.MenuStripMain.Location = new System.Drawing.Point(0, 0);
            this.MenuStripMain.Name = "MenuStripMain";
            this.MenuStripMain.Size = new System.Drawing.Size(984, 24);
            this.MenuStripMain.TabIndex = 0;
            this.MenuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::SelreTor.Properties.Resources.exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ToolStripButtonLogout_Click);
            // 
            // ToolStripMain
            // 
            this.ToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonNewAd,
            this.ToolStripButtonRefresh,
            this.ToolStripButtonLogout,
            this.ToolStripButtonAccount});
            this.ToolStripMain.Location = new System.Drawing.Point(0, 24);
            this.ToolStripMain.Name = "ToolStripMain";
            this.ToolStripMain.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.ToolStripMain.Size = new System.Drawing.Size(984, 25);
            this.ToolStripMain.TabIndex = 1;
            this.ToolStripMain.Text = "toolStrip1";
            // 
            // ToolStripButtonNewAd
            // 
            this.ToolStripButtonNewAd.Image = global::SelreTor.Properties.Resources.add;
            this.ToolStripButtonNewAd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonNewAd.Name = "ToolStripButtonNewAd";
            this.ToolStripButtonNewAd.Size = new System.Drawing.Size(69, 22);
            this.ToolStripButtonNewAd.Text = "New Ad";
            this.ToolStripButtonNewAd.Click += new System.EventHandler(this.ToolStripButtonNewAd_Click);
            // 
            // ToolStripButtonRefresh
            // 
            this.ToolStripButtonRefresh.Image = global::SelreTor.Properties.Resources.refresh;
            this.ToolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonRefresh.Name = "ToolStripButtonRefresh";
            this.ToolStripButtonRefresh.Size = new System.Drawing.Size(66, 22);
            this.ToolStripButtonRefresh.Text = "Refresh";
            this.ToolStripButtonRefresh.Click += new System.EventHandler(this.ToolStripButtonRefresh_Click);
            // 
            // ToolStripButtonLogout
            // 
            this.ToolStripButtonLogout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButtonLogout.Image = global::SelreTor.Properties.Resources.exit;
            this.ToolStripButtonLogout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonLogout.Name = "ToolStripButtonLogout";
            this.ToolStripButtonLogout.Size = new System.Drawing.Size(70, 22);
            this.ToolStripButtonLogout.Text = "Log Out";
            this.ToolStripButtonLogout.Click += new System.EventHandler(this.ToolStripButtonLogout_Click);
            // 
            // ToolStripButtonAccount
            // 
            this.ToolStripButtonAccount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButtonAccount.Image = global::SelreTor.Properties.Resources.user;
            this.ToolStripButtonAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAccount.Name = "ToolStripButtonAccount";
            this.ToolStripButtonAccount.Size = new System.Drawing.Size(72, 22);
            this.ToolStripButtonAccount.Text = "Account";
            this.ToolStripButtonAccount.Click += new System.EventHandler(this.ToolStripButtonAccount_Click);
            // 
            // StatusStripMain
            // 
            this.StatusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabelLogin,
            this.ToolStripStatusLabelId});
            this.StatusStripMain.Location = new System.Drawing.Point(0, 629);
            this.StatusStripMain.Name = "StatusStripMain";
            this.StatusStripMain.Padding = new System.Windows.Forms.Padding(2, 0, 14, 0);
            this.StatusStripMain.Size = new System.Drawing.Size(984, 22);
            this.StatusStripMain.TabIndex = 2;
            this.StatusStripMain.Text = "statusStrip1";
            // 
            // ToolStripStatusLabelLogin
            // 
            this.ToolStripStatusLabelLogin.Name = "ToolStripStatusLabelLogin";
            this.ToolStripStatusLabelLogin.Size = new System.Drawing.Size(37, 17);
            this.ToolStripStatusLabelLogin.Text = "Login";
            // 
            // ToolStripStatusLabelId
            // 
            this.ToolStripStatusLabelId.Name = "ToolStripStatusLabelId";
            this.ToolStripStatusLabelId.Size = new System.Drawing.Size(17, 17);
            this.ToolStripStatusLabelId.Text = "Id";
            this.ToolStripStatusLabelId.Visible = false;
            // 
            // SplitContainerMain
            // 
            this.SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainerMain.Location = new System.Drawing.Point(0, 49);
            this.SplitContainerMain.Name = "SplitContainerMain";
            // 
            // SplitContainerMain.Panel1
            // 
            this.SplitContainerMain.Panel1.Controls.Add(this.TreeViewAds);
            this.SplitContainerMain.Panel1.Controls.Add(this.ComboBoxAdStatus);
            // 
            // SplitContainerMain.Panel2
            // 
            this.SplitContainerMain.Panel2.Controls.Add(this.TabControlMain);
            this.SplitContainerMain.Size = new System.Drawing.Size(984, 580);
            this.SplitContainerMain.SplitterDistance = 246;
            this.SplitContainerMain.TabIndex = 3;
            // 
            // TreeViewAds
            // 
            this.TreeViewAds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewAds.ImageIndex = 10;
            this.TreeViewAds.ImageList = this.ImageListMain;
            this.TreeViewAds.Location = new System.Drawing.Point(0, 21);
            this.TreeViewAds.Name = "TreeViewAds";
            this.TreeViewAds.SelectedImageIndex = 0;
            this.TreeViewAds.Size = new System.Drawing.Size(246, 559);
            this.TreeViewAds.TabIndex = 1;
            this.TreeViewAds.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewAds_BeforeCollapse);
            this.TreeViewAds.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewAds_BeforeExpand);
            this.TreeViewAds.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeViewAds_NodeMouseClick);
            this.TreeViewAds.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeViewAds_MouseMove);
            // 
            // ImageListMain
            // 
            this.ImageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListMain.ImageStream")));
            this.ImageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListMain.Images.SetKeyName(0, "add.png");
            this.ImageListMain.Images.SetKeyName(1, "add_user.png");
            this.ImageListMain.Images.SetKeyName(2, "exit.png");
            this.ImageListMain.Images.SetKeyName(3, "file.png");
            this.ImageListMain.Images.SetKeyName(4, "home.png");
            this.ImageListMain.Images.SetKeyName(5, "login.png");
            this.ImageListMain.Images.SetKeyName(6, "progress1.gif");
            this.ImageListMain.Images.SetKeyName(7, "refresh.png");
            this.ImageListMain.Images.SetKeyName(8, "save.png");
            this.ImageListMain.Images.SetKeyName(9, "user.png");
            this.ImageListMain.Images.SetKeyName(10, "website.png");
            this.ImageListMain.Images.SetKeyName(11, "delete.png");
            this.ImageListMain.Images.SetKeyName(12, "edit.png");
            this.ImageListMain.Images.SetKeyName(13, "report.png");
            this.ImageListMain.Images.SetKeyName(14, "search.png");
            this.ImageListMain.Images.SetKeyName(15, "facebook.png");
            this.ImageListMain.Images.SetKeyName(16, "help.png");
            // 
            // ComboBoxAdStatus
            // 
            this.ComboBoxAdStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComboBoxAdStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxAdStatus.FormattingEnabled = true;
            this.ComboBoxAdStatus.Location = new System.Drawing.Point(0, 0);
            this.ComboBoxAdStatus.Name = "ComboBoxAdStatus";
            this.ComboBoxAdStatus.Size = new System.Drawing.Size(246, 21);
            this.ComboBoxAdStatus.TabIndex = 0;
            this.ComboBoxAdStatus.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAdStatus_SelectedIndexChanged);
            // 
            // TabControlMain
            // 
            this.TabControlMain.Controls.Add(this.TabPageWelcome);
            this.TabControlMain.Controls.Add(this.TabPageWebsite);
            this.TabControlMain.Controls.Add(this.TabPageAd);
            this.TabControlMain.Controls.Add(this.TabPageHelp);
            this.TabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMain.ImageList = this.ImageListMain;
            this.TabControlMain.Location = new System.Drawing.Point(0, 0);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SelectedIndex = 0;
            this.TabControlMain.Size = new System.Drawing.Size(734, 580);
            this.TabControlMain.TabIndex = 0;
            // 
            // TabPageWelcome
            // 
            this.TabPageWelcome.Controls.Add(this.PanelWelcomePreview);
            this.TabPageWelcome.ImageIndex = 4;
            this.TabPageWelcome.Location = new System.Drawing.Point(4, 23);
            this.TabPageWelcome.Name = "TabPageWelcome";
            this.TabPageWelcome.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageWelcome.Size = new System.Drawing.Size(726, 553);
            this.TabPageWelcome.TabIndex = 0;
            this.TabPageWelcome.Text = "Welcome";
            this.TabPageWelcome.UseVisualStyleBackColor = true;
            // 
            // PanelWelcomePreview
            // 
            this.PanelWelcomePreview.Controls.Add(this.RichTextBoxWelcome);
            this.PanelWelcomePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWelcomePreview.Location = new System.Drawing.Point(3, 3);
            this.PanelWelcomePreview.Name = "PanelWelcomePreview";
            this.PanelWelcomePreview.Size = new System.Drawing.Size(720, 547);
            this.PanelWelcomePreview.TabIndex = 0;
            // 
            // RichTextBoxWelcome
            // 
            this.RichTextBoxWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RichTextBoxWelcome.Location = new System.Drawing.Point(0, 0);
            this.RichTextBoxWelcome.Name = "RichTextBoxWelcome";
            this.RichTextBoxWelcome.ReadOnly = true;
            this.RichTextBoxWelcome.Size = new System.Drawing.Size(720, 547);
            this.RichTextBoxWelcome.TabIndex = 0;
            this.RichTextBoxWelcome.Text = "Welcome to Pelvivel Ad Network!\n\nClick the \"New Ad\" button to create a new ad or click the website or ad to view content or report.";
            // 
            // TabPageWebsite
            // 
            this.TabPageWebsite.Controls.Add(this.PanelWebsitePreview);
            this.TabPageWebsite.ImageIndex = 10;
            this.TabPageWebsite.Location = new System.Drawing.Point(4, 23);
            this.TabPageWebsite.Name = "TabPageWebsite";
            this.TabPageWebsite.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageWebsite.Size = new System.Drawing.Size(726, 553);
            this.TabPageWebsite.TabIndex = 1;
            this.TabPageWebsite.Text = "Website";
            this.TabPageWebsite.UseVisualStyleBackColor = true;
            // 
            // PanelWebsitePreview
            // 
            this.PanelWebsitePreview.Controls.Add(this.DataGridViewWebsite);
            this.PanelWebsitePreview.Controls.Add(this.ToolStripWebsite);
            this.PanelWebsitePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWebsitePreview.Location = new System.Drawing.Point(3, 3);
            this.PanelWebsitePreview.Name = "PanelWebsitePreview";
            this.PanelWebsitePreview.Size = new System.Drawing.Size(720, 547);
            this.PanelWebsitePreview.TabIndex = 0;
            // 
            // DataGridViewWebsite
            // 
            this.DataGridViewWebsite.AllowUserToAddRows = false;
            this.DataGridViewWebsite.AllowUserToDeleteRows = false;
            this.DataGridViewWebsite.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.DataGridViewWebsite.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.DataGridViewWebsite.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewWebsite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewWebsite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewWebsite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnWebsiteAdId,
            this.ColumnWebsiteAdImage,
            this.ColumnWebsiteAdContent,
            this.ColumnWebsiteAdStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewWebsite.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewWebsite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewWebsite.Location = new System.Drawing.Point(0, 25);
            this.DataGridViewWebsite.MultiSelect = false;
            this.DataGridViewWebsite.Name = "DataGridViewWebsite";
            this.DataGridViewWebsite.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewWebsite.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewWebsite.RowHeadersVisible = false;
            this.DataGridViewWebsite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewWebsite.Size = new System.Drawing.Size(720, 522);
            this.DataGridViewWebsite.TabIndex = 1;
            this.DataGridViewWebsite.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewWebsite_CellMouseDoubleClick);
            // 
            // ColumnWebsiteAdId
            // 
            this.ColumnWebsiteAdId.HeaderText = "id";
            this.ColumnWebsiteAdId.Name = "ColumnWebsiteAdId";
            this.ColumnWebsiteAdId.ReadOnly = true;
            this.ColumnWebsiteAdId.Visible = false;
            this.ColumnWebsiteAdId.Width = 21;
            // 
            // ColumnWebsiteAdImage
            // 
            this.ColumnWebsiteAdImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle13.NullValue");
            this.ColumnWebsiteAdImage.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnWebsiteAdImage.HeaderText = "Image";
            this.ColumnWebsiteAdImage.Name = "ColumnWebsiteAdImage";
            this.ColumnWebsiteAdImage.ReadOnly = true;
            this.ColumnWebsiteAdImage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnWebsiteAdImage.Width = 42;
            // 
            // ColumnWebsiteAdContent
            // 
            this.ColumnWebsiteAdContent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnWebsiteAdContent.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnWebsiteAdContent.HeaderText = "Content";
            this.ColumnWebsiteAdContent.Name = "ColumnWebsiteAdContent";
            this.ColumnWebsiteAdContent.ReadOnly = true;
            // 
            // ColumnWebsiteAdStatus
            // 
            this.ColumnWebsiteAdStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ColumnWebsiteAdStatus.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnWebsiteAdStatus.HeaderText = "Status";
            this.ColumnWebsiteAdStatus.Name = "ColumnWebsiteAdStatus";
            this.ColumnWebsiteAdStatus.ReadOnly = true;
            this.ColumnWebsiteAdStatus.Width = 62;
            // 
            // ToolStripWebsite
            // 
            this.ToolStripWebsite.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripWebsite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabelWebsiteUrlsQty,
            this.ToolStripLabelWebsiteAdsQty});
            this.ToolStripWebsite.Location = new System.Drawing.Point(0, 0);
            this.ToolStripWebsite.Name = "ToolStripWebsite";
            this.ToolStripWebsite.Size = new System.Drawing.Size(720, 25);
            this.ToolStripWebsite.TabIndex = 0;
            this.ToolStripWebsite.Text = "toolStrip1";
            // 
            // ToolStripLabelWebsiteUrlsQty
            // 
            this.ToolStripLabelWebsiteUrlsQty.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripLabelWebsiteUrlsQty.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripLabelWebsiteUrlsQty.Name = "ToolStripLabelWebsiteUrlsQty";
            this.ToolStripLabelWebsiteUrlsQty.Size = new System.Drawing.Size(63, 22);
            this.ToolStripLabelWebsiteUrlsQty.Text = "Total links";
            // 
            // ToolStripLabelWebsiteAdsQty
            // 
            this.ToolStripLabelWebsiteAdsQty.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripLabelWebsiteAdsQty.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripLabelWebsiteAdsQty.Name = "ToolStripLabelWebsiteAdsQty";
            this.ToolStripLabelWebsiteAdsQty.Size = new System.Drawing.Size(56, 22);
            this.ToolStripLabelWebsiteAdsQty.Text = "Total ads";
            // 
            // TabPageAd
            // 
            this.TabPageAd.Controls.Add(this.TabControlAd);
            this.TabPageAd.ImageIndex = 3;
            this.TabPageAd.Location = new System.Drawing.Point(4, 23);
            this.TabPageAd.Name = "TabPageAd";
            this.TabPageAd.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAd.Size = new System.Drawing.Size(726, 553);
            this.TabPageAd.TabIndex = 2;
            this.TabPageAd.Text = "Ad";
            this.TabPageAd.UseVisualStyleBackColor = true;
            // 
            // TabControlAd
            // 
            this.TabControlAd.Controls.Add(this.TabPageAdPreview);
            this.TabControlAd.Controls.Add(this.TabPageAdEdit);
            this.TabControlAd.Controls.Add(this.TabPageAdReport);
            this.TabControlAd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlAd.ImageList = this.ImageListMain;
            this.TabControlAd.Location = new System.Drawing.Point(3, 3);
            this.TabControlAd.Name = "TabControlAd";
            this.TabControlAd.SelectedIndex = 0;
            this.TabControlAd.Size = new System.Drawing.Size(720, 547);
            this.TabControlAd.TabIndex = 0;
            this.TabControlAd.SelectedIndexChanged += new System.EventHandler(this.TabControlAd_SelectedIndexChanged);
            // 
            // TabPageAdPreview
            // 
            this.TabPageAdPreview.Controls.Add(this.PanelAdPreview);
            this.TabPageAdPreview.ImageIndex = 14;
            this.TabPageAdPreview.Location = new System.Drawing.Point(4, 23);
            this.TabPageAdPreview.Name = "TabPageAdPreview";
            this.TabPageAdPreview.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAdPreview.Size = new System.Drawing.Size(712, 520);
            this.TabPageAdPreview.TabIndex = 0;
            this.TabPageAdPreview.Text = "View";
            this.TabPageAdPreview.UseVisualStyleBackColor = true;
            // 
            // PanelAdPreview
            // 
            this.PanelAdPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelAdPreview.Controls.Add(this.label2);
            this.PanelAdPreview.Controls.Add(this.LabelAdPreviewStatus);
            this.PanelAdPreview.Controls.Add(this.ToolStripAdPreview);
            this.PanelAdPreview.Controls.Add(this.LabelAdPreviewComment);
            this.PanelAdPreview.Controls.Add(this.WebBrowserAdPreview);
            this.PanelAdPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelAdPreview.Location = new System.Drawing.Point(3, 3);
            this.PanelAdPreview.Name = "PanelAdPreview";
            this.PanelAdPreview.Size = new System.Drawing.Size(706, 514);
            this.PanelAdPreview.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(355, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Status";
            // 
            // LabelAdPreviewStatus
            // 
            this.LabelAdPreviewStatus.AutoSize = true;
            this.LabelAdPreviewStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAdPreviewStatus.Location = new System.Drawing.Point(393, 34);
            this.LabelAdPreviewStatus.Name = "LabelAdPreviewStatus";
            this.LabelAdPreviewStatus.Size = new System.Drawing.Size(43, 13);
            this.LabelAdPreviewStatus.TabIndex = 6;
            this.LabelAdPreviewStatus.Text = "Status";
            // 
            // ToolStripAdPreview
            // 
            this.ToolStripAdPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripAdPreviewButtonEdit,
            this.AdPreviewButtonRemove,
            this.AdPreviewButtonRestore,
            this.toolStripSeparator1});
            this.ToolStripAdPreview.Location = new System.Drawing.Point(350, 0);
            this.ToolStripAdPreview.Name = "ToolStripAdPreview";
            this.ToolStripAdPreview.Size = new System.Drawing.Size(356, 25);
            this.ToolStripAdPreview.TabIndex = 5;
            this.ToolStripAdPreview.Text = "toolStrip1";
            // 
            // ToolStripAdPreviewButtonEdit
            // 
            this.ToolStripAdPreviewButtonEdit.Image = global::SelreTor.Properties.Resources.edit;
            this.ToolStripAdPreviewButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripAdPreviewButtonEdit.Name = "ToolStripAdPreviewButtonEdit";
            this.ToolStripAdPreviewButtonEdit.Size = new System.Drawing.Size(47, 22);
            this.ToolStripAdPreviewButtonEdit.Text = "Edit";
            this.ToolStripAdPreviewButtonEdit.Click += new System.EventHandler(this.ToolStripAdPreviewButtonEdit_Click);
            // 
            // AdPreviewButtonRemove
            // 
            this.AdPreviewButtonRemove.Image = global::SelreTor.Properties.Resources.delete;
            this.AdPreviewButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AdPreviewButtonRemove.Name = "AdPreviewButtonRemove";
            this.AdPreviewButtonRemove.Size = new System.Drawing.Size(70, 22);
            this.AdPreviewButtonRemove.Text = "Remove";
            this.AdPreviewButtonRemove.Click += new System.EventHandler(this.AdPreviewButtonRemove_Click);
            // 
            // AdPreviewButtonRestore
            // 
            this.AdPreviewButtonRestore.Enabled = false;
            this.AdPreviewButtonRestore.Image = global::SelreTor.Properties.Resources.undo;
            this.AdPreviewButtonRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AdPreviewButtonRestore.Name = "AdPreviewButtonRestore";
            this.AdPreviewButtonRestore.Size = new System.Drawing.Size(66, 22);
            this.AdPreviewButtonRestore.Text = "Restore";
            this.AdPreviewButtonRestore.Click += new System.EventHandler(this.AdPreviewButtonRestore_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // LabelAdPreviewComment
            // 
            this.LabelAdPreviewComment.AutoSize = true;
            this.LabelAdPreviewComment.Location = new System.Drawing.Point(355, 56);
            this.LabelAdPreviewComment.Name = "LabelAdPreviewComment";
            this.LabelAdPreviewComment.Size = new System.Drawing.Size(51, 13);
            this.LabelAdPreviewComment.TabIndex = 4;
            this.LabelAdPreviewComment.Text = "Comment";
            // 
            // WebBrowserAdPreview
            // 
            this.WebBrowserAdPreview.Dock = System.Windows.Forms.DockStyle.Left;
            this.WebBrowserAdPreview.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowserAdPreview.Location = new System.Drawing.Point(0, 0);
            this.WebBrowserAdPreview.Margin = new System.Windows.Forms.Padding(2);
            this.WebBrowserAdPreview.MinimumSize = new System.Drawing.Size(15, 16);
            this.WebBrowserAdPreview.Name = "WebBrowserAdPreview";
            this.WebBrowserAdPreview.Size = new System.Drawing.Size(350, 514);
            this.WebBrowserAdPreview.TabIndex = 0;
            // 
            // TabPageAdEdit
            // 
            this.TabPageAdEdit.Controls.Add(this.PanelAdEdit);
            this.TabPageAdEdit.ImageIndex = 12;
            this.TabPageAdEdit.Location = new System.Drawing.Point(4, 23);
            this.TabPageAdEdit.Margin = new System.Windows.Forms.Padding(2);
            this.TabPageAdEdit.Name = "TabPageAdEdit";
            this.TabPageAdEdit.Padding = new System.Windows.Forms.Padding(2);
            this.TabPageAdEdit.Size = new System.Drawing.Size(712, 520);
            this.TabPageAdEdit.TabIndex = 2;
            this.TabPageAdEdit.Text = "Edit";
            this.TabPageAdEdit.UseVisualStyleBackColor = true;
            // 
            // PanelAdEdit
            // 
            this.PanelAdEdit.AutoScroll = true;
            this.PanelAdEdit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PanelAdEdit.Controls.Add(this.ToolStripAdEdit2);
            this.PanelAdEdit.Controls.Add(this.ToolStripAdEdit);
            this.PanelAdEdit.Controls.Add(this.CheckBoxAdEditRunStop);
            this.PanelAdEdit.Controls.Add(this.ButtonAdEditImagePath);
            this.PanelAdEdit.Controls.Add(this.TextBoxAdEditImagePath);
            this.PanelAdEdit.Controls.Add(this.LabelAdEditUrl2);
            this.PanelAdEdit.Controls.Add(this.label1);
            this.PanelAdEdit.Controls.Add(this.PictureBoxAdEditImage);
            this.PanelAdEdit.Controls.Add(this.LabelAdEditImage);
            this.PanelAdEdit.Controls.Add(this.LabelAdEditCountry);
            this.PanelAdEdit.Controls.Add(this.ComboBoxAdEditCountry);
            this.PanelAdEdit.Controls.Add(this.LabelAdEditProductCategory);
            this.PanelAdEdit.Controls.Add(this.ComboBoxAdEditProductCategory);
            this.PanelAdEdit.Controls.Add(this.LabelAdEditText);
            this.PanelAdEdit.Controls.Add(this.TextBoxAdEditText);
            this.PanelAdEdit.Controls.Add(this.LabelAdEditTitle);
            this.PanelAdEdit.Controls.Add(this.TextBoxAdEditTitle);
            this.PanelAdEdit.Controls.Add(this.LabelAdEditUrl);
            this.PanelAdEdit.Controls.Add(this.TextBoxAdEditUrl);
            this.PanelAdEdit.Controls.Add(this.WebBrowserAdEdit);
            this.PanelAdEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelAdEdit.Location = new System.Drawing.Point(2, 2);
            this.PanelAdEdit.Name = "PanelAdEdit";
            this.PanelAdEdit.Size = new System.Drawing.Size(708, 516);
            this.PanelAdEdit.TabIndex = 1;
            // 
            // ToolStripAdEdit2
            // 
            this.ToolStripAdEdit2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ToolStripAdEdit2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonAdEditUpdate2,
            this.ToolStripButtonAdEditSave2});
            this.ToolStripAdEdit2.Location = new System.Drawing.Point(0, 746);
            this.ToolStripAdEdit2.Name = "ToolStripAdEdit2";
            this.ToolStripAdEdit2.Size = new System.Drawing.Size(341, 25);
            this.ToolStripAdEdit2.TabIndex = 80;
            this.ToolStripAdEdit2.Text = "toolStrip1";
            // 
            // ToolStripButtonAdEditUpdate2
            // 
            this.ToolStripButtonAdEditUpdate2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButtonAdEditUpdate2.Image = global::SelreTor.Properties.Resources.refresh;
            this.ToolStripButtonAdEditUpdate2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAdEditUpdate2.Name = "ToolStripButtonAdEditUpdate2";
            this.ToolStripButtonAdEditUpdate2.Size = new System.Drawing.Size(109, 22);
            this.ToolStripButtonAdEditUpdate2.Text = "Update preview";
            this.ToolStripButtonAdEditUpdate2.Click += new System.EventHandler(this.ToolStripButtonAdEditUpdate_Click);
            // 
            // ToolStripButtonAdEditSave2
            // 
            this.ToolStripButtonAdEditSave2.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAdEditSave2.Image")));
            this.ToolStripButtonAdEditSave2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAdEditSave2.Name = "ToolStripButtonAdEditSave2";
            this.ToolStripButtonAdEditSave2.Size = new System.Drawing.Size(67, 22);
            this.ToolStripButtonAdEditSave2.Text = "Save ad";
            this.ToolStripButtonAdEditSave2.Click += new System.EventHandler(this.ToolStripButtonAdEditSave_Click);
            // 
            // ToolStripAdEdit
            // 
            this.ToolStripAdEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonAdEditUpdate,
            this.ToolStripButtonAdEditSave});
            this.ToolStripAdEdit.Location = new System.Drawing.Point(0, 0);
            this.ToolStripAdEdit.Name = "ToolStripAdEdit";
            this.ToolStripAdEdit.Size = new System.Drawing.Size(341, 25);
            this.ToolStripAdEdit.TabIndex = 79;
            this.ToolStripAdEdit.Text = "toolStrip1";
            // 
            // ToolStripButtonAdEditUpdate
            // 
            this.ToolStripButtonAdEditUpdate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButtonAdEditUpdate.Image = global::SelreTor.Properties.Resources.refresh;
            this.ToolStripButtonAdEditUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAdEditUpdate.Name = "ToolStripButtonAdEditUpdate";
            this.ToolStripButtonAdEditUpdate.Size = new System.Drawing.Size(109, 22);
            this.ToolStripButtonAdEditUpdate.Text = "Update preview";
            this.ToolStripButtonAdEditUpdate.Click += new System.EventHandler(this.ToolStripButtonAdEditUpdate_Click);
            // 
            // ToolStripButtonAdEditSave
            // 
            this.ToolStripButtonAdEditSave.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAdEditSave.Image")));
            this.ToolStripButtonAdEditSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAdEditSave.Name = "ToolStripButtonAdEditSave";
            this.ToolStripButtonAdEditSave.Size = new System.Drawing.Size(67, 22);
            this.ToolStripButtonAdEditSave.Text = "Save ad";
            this.ToolStripButtonAdEditSave.Click += new System.EventHandler(this.ToolStripButtonAdEditSave_Click);
            // 
            // CheckBoxAdEditRunStop
            // 
            this.CheckBoxAdEditRunStop.AutoSize = true;
            this.CheckBoxAdEditRunStop.Location = new System.Drawing.Point(16, 668);
            this.CheckBoxAdEditRunStop.Name = "CheckBoxAdEditRunStop";
            this.CheckBoxAdEditRunStop.Size = new System.Drawing.Size(94, 17);
            this.CheckBoxAdEditRunStop.TabIndex = 77;
            this.CheckBoxAdEditRunStop.Text = "Run / Stop ad";
            this.CheckBoxAdEditRunStop.UseVisualStyleBackColor = true;
            // 
            // ButtonAdEditImagePath
            // 
            this.ButtonAdEditImagePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAdEditImagePath.Location = new System.Drawing.Point(200, 325);
            this.ButtonAdEditImagePath.Name = "ButtonAdEditImagePath";
            this.ButtonAdEditImagePath.Size = new System.Drawing.Size(34, 23);
            this.ButtonAdEditImagePath.TabIndex = 76;
            this.ButtonAdEditImagePath.Text = "...";
            this.ButtonAdEditImagePath.UseVisualStyleBackColor = true;
            this.ButtonAdEditImagePath.Click += new System.EventHandler(this.ButtonAdEditImagePath_Click);
            // 
            // TextBoxAdEditImagePath
            // 
            this.TextBoxAdEditImagePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxAdEditImagePath.Location = new System.Drawing.Point(13, 327);
            this.TextBoxAdEditImagePath.Name = "TextBoxAdEditImagePath";
            this.TextBoxAdEditImagePath.ReadOnly = true;
            this.TextBoxAdEditImagePath.Size = new System.Drawing.Size(181, 20);
            this.TextBoxAdEditImagePath.TabIndex = 75;
            // 
            // LabelAdEditUrl2
            // 
            this.LabelAdEditUrl2.AutoSize = true;
            this.LabelAdEditUrl2.Location = new System.Drawing.Point(39, 32);
            this.LabelAdEditUrl2.Name = "LabelAdEditUrl2";
            this.LabelAdEditUrl2.Size = new System.Drawing.Size(257, 13);
            this.LabelAdEditUrl2.TabIndex = 74;
            this.LabelAdEditUrl2.Text = "of your product's webpage that you want to advertise";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 733);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 73;
            this.label1.Text = ".";
            // 
            // PictureBoxAdEditImage
            // 
            this.PictureBoxAdEditImage.BackColor = System.Drawing.Color.White;
            this.PictureBoxAdEditImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBoxAdEditImage.ImageLocation = "";
            this.PictureBoxAdEditImage.Location = new System.Drawing.Point(13, 350);
            this.PictureBoxAdEditImage.Margin = new System.Windows.Forms.Padding(2);
            this.PictureBoxAdEditImage.Name = "PictureBoxAdEditImage";
            this.PictureBoxAdEditImage.Size = new System.Drawing.Size(290, 203);
            this.PictureBoxAdEditImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxAdEditImage.TabIndex = 72;
            this.PictureBoxAdEditImage.TabStop = false;
            // 
            // LabelAdEditImage
            // 
            this.LabelAdEditImage.AutoSize = true;
            this.LabelAdEditImage.Location = new System.Drawing.Point(13, 310);
            this.LabelAdEditImage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAdEditImage.Name = "LabelAdEditImage";
            this.LabelAdEditImage.Size = new System.Drawing.Size(214, 13);
            this.LabelAdEditImage.TabIndex = 71;
            this.LabelAdEditImage.Text = "Image   Jpeg, 100KB max, best width 280px";
            // 
            // LabelAdEditCountry
            // 
            this.LabelAdEditCountry.AutoSize = true;
            this.LabelAdEditCountry.Location = new System.Drawing.Point(13, 614);
            this.LabelAdEditCountry.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAdEditCountry.Name = "LabelAdEditCountry";
            this.LabelAdEditCountry.Size = new System.Drawing.Size(41, 13);
            this.LabelAdEditCountry.TabIndex = 70;
            this.LabelAdEditCountry.Text = "Region";
            // 
            // ComboBoxAdEditCountry
            // 
            this.ComboBoxAdEditCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxAdEditCountry.FormattingEnabled = true;
            this.ComboBoxAdEditCountry.Location = new System.Drawing.Point(13, 627);
            this.ComboBoxAdEditCountry.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBoxAdEditCountry.Name = "ComboBoxAdEditCountry";
            this.ComboBoxAdEditCountry.Size = new System.Drawing.Size(290, 21);
            this.ComboBoxAdEditCountry.TabIndex = 69;
            // 
            // LabelAdEditProductCategory
            // 
            this.LabelAdEditProductCategory.AutoSize = true;
            this.LabelAdEditProductCategory.Location = new System.Drawing.Point(13, 567);
            this.LabelAdEditProductCategory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAdEditProductCategory.Name = "LabelAdEditProductCategory";
            this.LabelAdEditProductCategory.Size = new System.Drawing.Size(88, 13);
            this.LabelAdEditProductCategory.TabIndex = 68;
            this.LabelAdEditProductCategory.Text = "Product category";
            // 
            // ComboBoxAdEditProductCategory
            // 
            this.ComboBoxAdEditProductCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxAdEditProductCategory.FormattingEnabled = true;
            this.ComboBoxAdEditProductCategory.Location = new System.Drawing.Point(13, 580);
            this.ComboBoxAdEditProductCategory.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBoxAdEditProductCategory.Name = "ComboBoxAdEditProductCategory";
            this.ComboBoxAdEditProductCategory.Size = new System.Drawing.Size(290, 21);
            this.ComboBoxAdEditProductCategory.TabIndex = 67;
            // 
            // LabelAdEditText
            // 
            this.LabelAdEditText.AutoSize = true;
            this.LabelAdEditText.Location = new System.Drawing.Point(13, 196);
            this.LabelAdEditText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAdEditText.Name = "LabelAdEditText";
            this.LabelAdEditText.Size = new System.Drawing.Size(118, 13);
            this.LabelAdEditText.TabIndex = 66;
            this.LabelAdEditText.Text = "Ad text   500 chars max";
            // 
            // TextBoxAdEditText
            // 
            this.TextBoxAdEditText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxAdEditText.Location = new System.Drawing.Point(13, 211);
            this.TextBoxAdEditText.Margin = new System.Windows.Forms.Padding(2);
            this.TextBoxAdEditText.MaxLength = 500;
            this.TextBoxAdEditText.Multiline = true;
            this.TextBoxAdEditText.Name = "TextBoxAdEditText";
            this.TextBoxAdEditText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxAdEditText.Size = new System.Drawing.Size(222, 84);
            this.TextBoxAdEditText.TabIndex = 65;
            this.TextBoxAdEditText.TextChanged += new System.EventHandler(this.TextBoxAdEditText_TextChanged);
            this.TextBoxAdEditText.Leave += new System.EventHandler(this.TextBoxAdEditText_Leave);
            // 
            // LabelAdEditTitle
            // 
            this.LabelAdEditTitle.AutoSize = true;
            this.LabelAdEditTitle.Location = new System.Drawing.Point(13, 113);
            this.LabelAdEditTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAdEditTitle.Name = "LabelAdEditTitle";
            this.LabelAdEditTitle.Size = new System.Drawing.Size(99, 13);
            this.LabelAdEditTitle.TabIndex = 64;
            this.LabelAdEditTitle.Text = "Title   80 chars max";
            // 
            // TextBoxAdEditTitle
            // 
            this.TextBoxAdEditTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxAdEditTitle.Location = new System.Drawing.Point(13, 128);
            this.TextBoxAdEditTitle.Margin = new System.Windows.Forms.Padding(2);
            this.TextBoxAdEditTitle.MaxLength = 80;
            this.TextBoxAdEditTitle.Multiline = true;
            this.TextBoxAdEditTitle.Name = "TextBoxAdEditTitle";
            this.TextBoxAdEditTitle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxAdEditTitle.Size = new System.Drawing.Size(222, 50);
            this.TextBoxAdEditTitle.TabIndex = 63;
            this.TextBoxAdEditTitle.TextChanged += new System.EventHandler(this.TextBoxAdEditTitle_TextChanged);
            this.TextBoxAdEditTitle.Leave += new System.EventHandler(this.TextBoxAdEditTitle_Leave);
            // 
            // LabelAdEditUrl
            // 
            this.LabelAdEditUrl.AutoSize = true;
            this.LabelAdEditUrl.Location = new System.Drawing.Point(10, 32);
            this.LabelAdEditUrl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAdEditUrl.Name = "LabelAdEditUrl";
            this.LabelAdEditUrl.Size = new System.Drawing.Size(29, 13);
            this.LabelAdEditUrl.TabIndex = 62;
            this.LabelAdEditUrl.TabStop = true;
            this.LabelAdEditUrl.Text = "URL";
            this.LabelAdEditUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LabelAdEditUrl_LinkClicked);
            // 
            // TextBoxAdEditUrl
            // 
            this.TextBoxAdEditUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxAdEditUrl.Location = new System.Drawing.Point(13, 47);
            this.TextBoxAdEditUrl.Margin = new System.Windows.Forms.Padding(2);
            this.TextBoxAdEditUrl.MaxLength = 255;
            this.TextBoxAdEditUrl.Multiline = true;
            this.TextBoxAdEditUrl.Name = "TextBoxAdEditUrl";
            this.TextBoxAdEditUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxAdEditUrl.Size = new System.Drawing.Size(222, 50);
            this.TextBoxAdEditUrl.TabIndex = 61;
            this.TextBoxAdEditUrl.TextChanged += new System.EventHandler(this.TextBoxAdEditUrl_TextChanged);
            this.TextBoxAdEditUrl.Leave += new System.EventHandler(this.TextBoxAdEditUrl_Leave);
            // 
            // WebBrowserAdEdit
            // 
            this.WebBrowserAdEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.WebBrowserAdEdit.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowserAdEdit.Location = new System.Drawing.Point(341, 0);
            this.WebBrowserAdEdit.Margin = new System.Windows.Forms.Padding(2);
            this.WebBrowserAdEdit.MinimumSize = new System.Drawing.Size(15, 16);
            this.WebBrowserAdEdit.Name = "WebBrowserAdEdit";
            this.WebBrowserAdEdit.Size = new System.Drawing.Size(350, 771);
            this.WebBrowserAdEdit.TabIndex = 0;
            // 
            // TabPageAdReport
            // 
            this.TabPageAdReport.Controls.Add(this.PanelAdReport);
            this.TabPageAdReport.ImageIndex = 13;
            this.TabPageAdReport.Location = new System.Drawing.Point(4, 23);
            this.TabPageAdReport.Name = "TabPageAdReport";
            this.TabPageAdReport.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAdReport.Size = new System.Drawing.Size(712, 520);
            this.TabPageAdReport.TabIndex = 1;
            this.TabPageAdReport.Text = "Report";
            this.TabPageAdReport.UseVisualStyleBackColor = true;
            // 
            // PanelAdReport
            // 
            this.PanelAdReport.Controls.Add(this.DataGridViewAdReport);
            this.PanelAdReport.Controls.Add(this.ToolStripAdReport);
            this.PanelAdReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelAdReport.Location = new System.Drawing.Point(3, 3);
            this.PanelAdReport.Name = "PanelAdReport";
            this.PanelAdReport.Size = new System.Drawing.Size(706, 514);
            this.PanelAdReport.TabIndex = 0;
            // 
            // DataGridViewAdReport
            // 
            this.DataGridViewAdReport.AllowUserToAddRows = false;
            this.DataGridViewAdReport.AllowUserToDeleteRows = false;
            this.DataGridViewAdReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.DataGridViewAdReport.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.DataGridViewAdReport.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewAdReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.DataGridViewAdReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewAdReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAdReportStatus,
            this.ColumnAdReportDateTime,
            this.ColumnAdReportUrl});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewAdReport.DefaultCellStyle = dataGridViewCellStyle8;
            this.DataGridViewAdReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewAdReport.Location = new System.Drawing.Point(0, 25);
            this.DataGridViewAdReport.MultiSelect = false;
            this.DataGridViewAdReport.Name = "DataGridViewAdReport";
            this.DataGridViewAdReport.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewAdReport.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.DataGridViewAdReport.RowHeadersVisible = false;
            this.DataGridViewAdReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewAdReport.Size = new System.Drawing.Size(706, 489);
            this.DataGridViewAdReport.TabIndex = 3;
            this.DataGridViewAdReport.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewAdReport_CellMouseDoubleClick);
            // 
            // ColumnAdReportStatus
            // 
            this.ColumnAdReportStatus.HeaderText = "Status";
            this.ColumnAdReportStatus.Name = "ColumnAdReportStatus";
            this.ColumnAdReportStatus.ReadOnly = true;
            this.ColumnAdReportStatus.Visible = false;
            this.ColumnAdReportStatus.Width = 43;
            // 
            // ColumnAdReportDateTime
            // 
            this.ColumnAdReportDateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ColumnAdReportDateTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnAdReportDateTime.HeaderText = "Date";
            this.ColumnAdReportDateTime.Name = "ColumnAdReportDateTime";
            this.ColumnAdReportDateTime.ReadOnly = true;
            this.ColumnAdReportDateTime.Width = 55;
            // 
            // ColumnAdReportUrl
            // 
            this.ColumnAdReportUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnAdReportUrl.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnAdReportUrl.HeaderText = "Url of webpage with your ad";
            this.ColumnAdReportUrl.Name = "ColumnAdReportUrl";
            this.ColumnAdReportUrl.ReadOnly = true;
            // 
            // ToolStripAdReport
            // 
            this.ToolStripAdReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStripAdReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabelAdReportUrlsQty});
            this.ToolStripAdReport.Location = new System.Drawing.Point(0, 0);
            this.ToolStripAdReport.Name = "ToolStripAdReport";
            this.ToolStripAdReport.Size = new System.Drawing.Size(706, 25);
            this.ToolStripAdReport.TabIndex = 2;
            this.ToolStripAdReport.Text = "toolStrip1";
            // 
            // ToolStripLabelAdReportUrlsQty
            // 
            this.ToolStripLabelAdReportUrlsQty.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripLabelAdReportUrlsQty.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripLabelAdReportUrlsQty.Name = "ToolStripLabelAdReportUrlsQty";
            this.ToolStripLabelAdReportUrlsQty.Size = new System.Drawing.Size(63, 22);
            this.ToolStripLabelAdReportUrlsQty.Text = "Total links";
            // 
            // TabPageHelp
            // 
            this.TabPageHelp.Controls.Add(this.RichTextBoxHelp);
            this.TabPageHelp.ImageIndex = 16;
            this.TabPageHelp.Location = new System.Drawing.Point(4, 23);
            this.TabPageHelp.Name = "TabPageHelp";
            this.TabPageHelp.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageHelp.Size = new System.Drawing.Size(726, 553);
            this.TabPageHelp.TabIndex = 3;
            this.TabPageHelp.Text = "Help";
            this.TabPageHelp.UseVisualStyleBackColor = true;
            // 
            // RichTextBoxHelp
            // 
            this.RichTextBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBoxHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RichTextBoxHelp.Location = new System.Drawing.Point(3, 3);
            this.RichTextBoxHelp.Name = "RichTextBoxHelp";
            this.RichTextBoxHelp.ReadOnly = true;
            this.RichTextBoxHelp.Size = new System.Drawing.Size(720, 547);
            this.RichTextBoxHelp.TabIndex = 0;
            this.RichTextBoxHelp.Text = resources.GetString("RichTextBoxHelp.Text");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pelvivelcomToolStripMenuItem,
            this.aboutProgramToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // pelvivelcomToolStripMenuItem
            // 
            this.pelvivelcomToolStripMenuItem.Name = "pelvivelcomToolStripMenuItem";
            this.pelvivelcomToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.pelvivelcomToolStripMenuItem.Text = "adnetwork.example";
            this.pelvivelcomToolStripMenuItem.Click += new System.EventHandler(this.pelvivelcomToolStripMenuItem_Click);
            // 
            // aboutProgramToolStripMenuItem
            // 
            this.aboutProgramToolStripMenuItem.Name = "aboutProgramToolStripMenuItem";
            this.aboutProgramToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.aboutProgramToolStripMenuItem.Text = "About program";
            this.aboutProgramToolStripMenuItem.Click += new System.EventHandler(this.aboutProgramToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 651);
            this.Controls.Add(this.SplitContainerMain);
            this.Controls.Add(this.StatusStripMain);
            this.Controls.Add(this.ToolStripMain);
            this.Controls.Add(this.MenuStripMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenuStripMain;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormMain";
            this.Text = "Pelvivel Ad Network Client for Windows v1.0";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.MenuStripMain.ResumeLayout(false);
            this.MenuStripMain.PerformLayout();
            this.ToolStripMain.ResumeLayout(false);
            this.ToolStripMain.PerformLayout();
            this.StatusStripMain.ResumeLayout(false);
            this.StatusStripMain.PerformLayout();
            this.SplitContainerMain.Panel1.ResumeLayout(false);
            this.SplitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerMain)).EndInit();
            this.SplitContainerMain.ResumeLayout(false);
            this.TabControlMain.ResumeLayout(false);
            this.TabPageWelcome.ResumeLayout(false);
            this.PanelWelcomePreview.ResumeLayout(false);
            this.TabPageWebsite.ResumeLayout(false);
            this.PanelWebsitePreview.ResumeLayout(false);
            this.PanelWebsitePreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewWebsite)).EndInit();
            this.ToolStripWebsite.ResumeLayout(false);
            this.ToolStripWebsite.PerformLayout();
            this.TabPageAd.ResumeLayout(false);
            this.TabControlAd.ResumeLayout(false);
            this.TabPageAdPreview.ResumeLayout(false);
            this.PanelAdPreview.ResumeLayout(false);
            this.PanelAdPreview.PerformLayout();
            this.ToolStripAdPreview.ResumeLayout(false);
            this.ToolStripAdPreview.PerformLayout();
            this.TabPageAdEdit.ResumeLayout(false);
            this.PanelAdEdit.ResumeLayout(false);
            this.PanelAdEdit.PerformLayout();
            this.ToolStripAdEdit2.ResumeLayout(false);
            this.ToolStripAdEdit2.PerformLayout();
            this.ToolStripAdEdit.ResumeLayout(false);
            this.ToolStripAdEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAdEditImage)).EndInit();
            this.TabPageAdReport.ResumeLayout(false);
            this.PanelAdReport.ResumeLayout(false);
            this.PanelAdReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewAdReport)).EndInit();
            this.ToolStripAdReport.ResumeLayout(false);
            this.ToolStripAdReport.PerformLayout();
            this.TabPageHelp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStrip ToolStripMain;
        private System.Windows.Forms.StatusStrip StatusStripMain;
        private System.Windows.Forms.SplitContainer SplitContainerMain;
        private System.Windows.Forms.TreeView TreeViewAds;
        private System.Windows.Forms.ComboBox ComboBoxAdStatus;
        private System.Windows.Forms.TabControl TabControlMain;
        private System.Windows.Forms.TabPage TabPageWelcome;
        private System.Windows.Forms.TabPage TabPageWebsite;
        private System.Windows.Forms.TabPage TabPageAd;
        private System.Windows.Forms.TabControl TabControlAd;
        private System.Windows.Forms.TabPage TabPageAdPreview;
        private System.Windows.Forms.TabPage TabPageAdReport;
        private System.Windows.Forms.ToolStripButton ToolStripButtonNewAd;
        private System.Windows.Forms.ToolStripButton ToolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton ToolStripButtonAccount;
        private System.Windows.Forms.ToolStripButton ToolStripButtonLogout;
        private System.Windows.Forms.Panel PanelAdPreview;
        private System.Windows.Forms.Panel PanelAdReport;
        private System.Windows.Forms.Panel PanelWelcomePreview;
        private System.Windows.Forms.Panel PanelWebsitePreview;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelLogin;
        private System.Windows.Forms.WebBrowser WebBrowserAdPreview;
        private System.Windows.Forms.TabPage TabPageAdEdit;
        private System.Windows.Forms.Panel PanelAdEdit;
        private System.Windows.Forms.WebBrowser WebBrowserAdEdit;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox PictureBoxAdEditImage;
        private System.Windows.Forms.Label LabelAdEditImage;
        private System.Windows.Forms.Label LabelAdEditCountry;
        private System.Windows.Forms.ComboBox ComboBoxAdEditCountry;
        private System.Windows.Forms.Label LabelAdEditProductCategory;
        private System.Windows.Forms.ComboBox ComboBoxAdEditProductCategory;
        private System.Windows.Forms.Label LabelAdEditText;
        private System.Windows.Forms.TextBox TextBoxAdEditText;
        private System.Windows.Forms.Label LabelAdEditTitle;
        private System.Windows.Forms.TextBox TextBoxAdEditTitle;
        private System.Windows.Forms.LinkLabel LabelAdEditUrl;
        private System.Windows.Forms.TextBox TextBoxAdEditUrl;
        private System.Windows.Forms.Label LabelAdEditUrl2;
        private System.Windows.Forms.Button ButtonAdEditImagePath;
        private System.Windows.Forms.TextBox TextBoxAdEditImagePath;
        private System.Windows.Forms.ToolStrip ToolStripAdPreview;
        private System.Windows.Forms.ToolStripButton ToolStripAdPreviewButtonEdit;
        private System.Windows.Forms.ToolStripButton AdPreviewButtonRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label LabelAdPreviewComment;
        private System.Windows.Forms.CheckBox CheckBoxAdEditRunStop;
        private System.Windows.Forms.ToolStrip ToolStripAdEdit;
        private System.Windows.Forms.ToolStripButton ToolStripButtonAdEditUpdate;
        private System.Windows.Forms.ToolStripButton ToolStripButtonAdEditSave;
        private System.Windows.Forms.OpenFileDialog OpenFileDialogMain;
        private System.Windows.Forms.ToolStrip ToolStripAdEdit2;
        private System.Windows.Forms.ToolStripButton ToolStripButtonAdEditUpdate2;
        private System.Windows.Forms.ToolStripButton ToolStripButtonAdEditSave2;
        private System.Windows.Forms.ImageList ImageListMain;
        private System.Windows.Forms.Label LabelAdPreviewStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton AdPreviewButtonRestore;
        private System.Windows.Forms.DataGridView DataGridViewWebsite;
        private System.Windows.Forms.ToolStrip ToolStripWebsite;
        private System.Windows.Forms.DataGridView DataGridViewAdReport;
        private System.Windows.Forms.ToolStrip ToolStripAdReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAdReportStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAdReportDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAdReportUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWebsiteAdId;
        private System.Windows.Forms.DataGridViewImageColumn ColumnWebsiteAdImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWebsiteAdContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWebsiteAdStatus;
        private System.Windows.Forms.ToolStripLabel ToolStripLabelWebsiteUrlsQty;
        private System.Windows.Forms.ToolStripLabel ToolStripLabelAdReportUrlsQty;
        private System.Windows.Forms.ToolStripLabel ToolStripLabelWebsiteAdsQty;
        private System.Windows.Forms.TabPage TabPageHelp;
        private System.Windows.Forms.RichTextBox RichTextBoxHelp;
        private System.Windows.Forms.RichTextBox RichTextBoxWelcome;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pelvivelcomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutProgramToolStripMenuItem;
    }
}
