namespace GallaTor.Apps.PrireVik.Forms;

partial class InstallForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    /// <summary>
    ///  Clean up any resources being used.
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
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallForm));
        pgrBar_Main = new ProgressBar();
        lblCurrentAction = new Label();
        panTop = new Panel();
        lblTitExplications = new Label();
        lblTitle = new Label();
        pictureBox1 = new PictureBox();
        lblTitEnvironnement = new Label();
        lblTitApplication = new Label();
        imgAnimatedDownload = new PictureBox();
        comboBox1 = new ComboBox();
        comboBox2 = new ComboBox();
        ckPrerelease = new CheckBox();
        txtDestinationFolder = new TextBox();
        label1 = new Label();
        btnSelectDestinationFolder = new Button();
        btnInstall = new Button();
        btnQuit = new Button();
        panel1 = new Panel();
        lblTitInstall = new Label();
        panTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imgAnimatedDownload).BeginInit();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // pgrBar_Main
        // 
        pgrBar_Main.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        pgrBar_Main.Location = new Point(3, 152);
        pgrBar_Main.Name = "pgrBar_Main";
        pgrBar_Main.Size = new Size(684, 23);
        pgrBar_Main.TabIndex = 2;
        pgrBar_Main.Value = 50;
        // 
        // lblCurrentAction
        // 
        lblCurrentAction.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lblCurrentAction.AutoEllipsis = true;
        lblCurrentAction.Location = new Point(3, 128);
        lblCurrentAction.Name = "lblCurrentAction";
        lblCurrentAction.Size = new Size(684, 18);
        lblCurrentAction.TabIndex = 1;
        lblCurrentAction.Text = "Ajout du fichier ./update.conf";
        // 
        // panTop
        // 
        panTop.BackColor = Color.White;
        panTop.Controls.Add(lblTitExplications);
        panTop.Controls.Add(lblTitle);
        panTop.Controls.Add(pictureBox1);
        panTop.Dock = DockStyle.Top;
        panTop.Location = new Point(0, 0);
        panTop.Name = "panTop";
        panTop.Size = new Size(715, 110);
        panTop.TabIndex = 0;
        // 
        // lblTitExplications
        // 
        lblTitExplications.AutoSize = true;
        lblTitExplications.Location = new Point(139, 40);
        lblTitExplications.Name = "lblTitExplications";
        lblTitExplications.Size = new Size(345, 15);
        lblTitExplications.TabIndex = 1;
        lblTitExplications.Text = "Choississez l'application à installer et les paramètre d'installation";
        // 
        // lblTitle
        // 
        lblTitle.AutoSize = true;
        lblTitle.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblTitle.Location = new Point(109, 9);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(272, 25);
        lblTitle.TabIndex = 0;
        lblTitle.Text = "Installation d'une application";
        // 
        // pictureBox1
        // 
        pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
        pictureBox1.Location = new Point(3, 3);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(100, 101);
        pictureBox1.TabIndex = 4;
        pictureBox1.TabStop = false;
        // 
        // lblTitEnvironnement
        // 
        lblTitEnvironnement.AutoSize = true;
        lblTitEnvironnement.Location = new Point(9, 123);
        lblTitEnvironnement.Name = "lblTitEnvironnement";
        lblTitEnvironnement.Size = new Size(94, 15);
        lblTitEnvironnement.TabIndex = 1;
        lblTitEnvironnement.Text = "Environnement :";
        // 
        // lblTitApplication
        // 
        lblTitApplication.AutoEllipsis = true;
        lblTitApplication.AutoSize = true;
        lblTitApplication.Location = new Point(9, 160);
        lblTitApplication.Name = "lblTitApplication";
        lblTitApplication.Size = new Size(127, 15);
        lblTitApplication.TabIndex = 3;
        lblTitApplication.Text = "Application à installer :";
        // 
        // imgAnimatedDownload
        // 
        imgAnimatedDownload.Anchor = AnchorStyles.Bottom;
        imgAnimatedDownload.Image = Properties.Resources.download_FTP_00;
        imgAnimatedDownload.Location = new Point(216, 47);
        imgAnimatedDownload.Name = "imgAnimatedDownload";
        imgAnimatedDownload.Size = new Size(292, 78);
        imgAnimatedDownload.TabIndex = 3;
        imgAnimatedDownload.TabStop = false;
        // 
        // comboBox1
        // 
        comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        comboBox1.FormattingEnabled = true;
        comboBox1.Location = new Point(139, 120);
        comboBox1.Name = "comboBox1";
        comboBox1.Size = new Size(564, 23);
        comboBox1.TabIndex = 2;
        comboBox1.SelectedIndexChanged += ComboBox1_SelectedIndexChanged;
        // 
        // comboBox2
        // 
        comboBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        comboBox2.FormattingEnabled = true;
        comboBox2.Location = new Point(139, 157);
        comboBox2.Name = "comboBox2";
        comboBox2.Size = new Size(479, 23);
        comboBox2.TabIndex = 4;
        // 
        // ckPrerelease
        // 
        ckPrerelease.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ckPrerelease.AutoSize = true;
        ckPrerelease.Location = new Point(624, 159);
        ckPrerelease.Name = "ckPrerelease";
        ckPrerelease.Size = new Size(79, 19);
        ckPrerelease.TabIndex = 5;
        ckPrerelease.Text = "Prerelease";
        ckPrerelease.UseVisualStyleBackColor = true;
        // 
        // txtDestinationFolder
        // 
        txtDestinationFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtDestinationFolder.Enabled = false;
        txtDestinationFolder.Location = new Point(139, 191);
        txtDestinationFolder.Name = "txtDestinationFolder";
        txtDestinationFolder.Size = new Size(523, 23);
        txtDestinationFolder.TabIndex = 7;
        // 
        // label1
        // 
        label1.AutoEllipsis = true;
        label1.AutoSize = true;
        label1.Location = new Point(9, 194);
        label1.Name = "label1";
        label1.Size = new Size(122, 15);
        label1.TabIndex = 6;
        label1.Text = "Dossier d'installation :";
        // 
        // btnSelectDestinationFolder
        // 
        btnSelectDestinationFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSelectDestinationFolder.Location = new Point(669, 191);
        btnSelectDestinationFolder.Name = "btnSelectDestinationFolder";
        btnSelectDestinationFolder.Size = new Size(34, 23);
        btnSelectDestinationFolder.TabIndex = 8;
        btnSelectDestinationFolder.Text = "...";
        btnSelectDestinationFolder.UseVisualStyleBackColor = true;
        btnSelectDestinationFolder.Click += BtnSelectDestinationFolder_Click;
        // 
        // btnInstall
        // 
        btnInstall.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnInstall.Location = new Point(9, 234);
        btnInstall.Name = "btnInstall";
        btnInstall.Size = new Size(297, 38);
        btnInstall.TabIndex = 9;
        btnInstall.Text = "INSTALLER L'APPLICATION";
        btnInstall.UseVisualStyleBackColor = true;
        btnInstall.Click += BtnInstall_Click;
        // 
        // btnQuit
        // 
        btnQuit.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnQuit.Location = new Point(589, 234);
        btnQuit.Name = "btnQuit";
        btnQuit.Size = new Size(114, 38);
        btnQuit.TabIndex = 10;
        btnQuit.Text = "FERMER";
        btnQuit.UseVisualStyleBackColor = true;
        btnQuit.Click += BtnQuit_Click;
        // 
        // panel1
        // 
        panel1.BackColor = Color.OldLace;
        panel1.BorderStyle = BorderStyle.Fixed3D;
        panel1.Controls.Add(lblTitInstall);
        panel1.Controls.Add(lblCurrentAction);
        panel1.Controls.Add(imgAnimatedDownload);
        panel1.Controls.Add(pgrBar_Main);
        panel1.Location = new Point(9, 279);
        panel1.Name = "panel1";
        panel1.Size = new Size(694, 189);
        panel1.TabIndex = 0;
        // 
        // lblTitInstall
        // 
        lblTitInstall.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lblTitInstall.AutoEllipsis = true;
        lblTitInstall.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblTitInstall.ImageAlign = ContentAlignment.MiddleRight;
        lblTitInstall.Location = new Point(3, 11);
        lblTitInstall.Name = "lblTitInstall";
        lblTitInstall.Size = new Size(684, 18);
        lblTitInstall.TabIndex = 0;
        lblTitInstall.Text = "Installation de l'application : Gest'IPG v. 6.0.0";
        lblTitInstall.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // InstallForm
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(715, 474);
        ControlBox = false;
        Controls.Add(panel1);
        Controls.Add(btnQuit);
        Controls.Add(btnInstall);
        Controls.Add(btnSelectDestinationFolder);
        Controls.Add(label1);
        Controls.Add(txtDestinationFolder);
        Controls.Add(ckPrerelease);
        Controls.Add(comboBox2);
        Controls.Add(comboBox1);
        Controls.Add(lblTitEnvironnement);
        Controls.Add(lblTitApplication);
        Controls.Add(panTop);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "InstallForm";
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "PrireVik - v.6.5.4 (x64)";
        TopMost = true;
        Shown += MainForm_Shown;
        panTop.ResumeLayout(false);
        panTop.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)imgAnimatedDownload).EndInit();
        panel1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private ProgressBar pgrBar_Main;
    private Label lblCurrentAction;
    private Panel panTop;
    private PictureBox imgAnimatedDownload;
    private PictureBox pictureBox1;
    private Label lblTitExplications;
    private Label lblTitApplication;
    private Label lblTitle;
    private Label lblTitEnvironnement;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private CheckBox ckPrerelease;
    private TextBox txtDestinationFolder;
    private Label label1;
    private Button btnSelectDestinationFolder;
    private Button btnInstall;
    private Button btnQuit;
    private Panel panel1;
    private Label lblTitInstall;
}
