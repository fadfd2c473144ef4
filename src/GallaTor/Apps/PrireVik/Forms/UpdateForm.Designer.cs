namespace GallaTor.Apps.PrireVik.Forms
{
    partial class UpdateForm
    {
        private System.ComponentModel.IContainer components;

        #region WINDOWS GENERATED CODE

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.pgrBar_Main = new System.Windows.Forms.ProgressBar();
            this.lblCurrentAction = new System.Windows.Forms.Label();
            this.panTop = new System.Windows.Forms.Panel();
            this.lblTitVersion = new System.Windows.Forms.Label();
            this.lblTitNomApplication = new System.Windows.Forms.Label();
            this.lblTitTargetPath = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imgAnimatedDownload = new System.Windows.Forms.PictureBox();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnimatedDownload)).BeginInit();
            this.SuspendLayout();
            // 
            // pgrBar_Main
            // 
            this.pgrBar_Main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgrBar_Main.Location = new System.Drawing.Point(12, 222);
            this.pgrBar_Main.Name = "pgrBar_Main";
            this.pgrBar_Main.Size = new System.Drawing.Size(691, 23);
            this.pgrBar_Main.TabIndex = 0;
            this.pgrBar_Main.Value = 50;
            // 
            // lblCurrentAction
            // 
            this.lblCurrentAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentAction.AutoEllipsis = true;
            this.lblCurrentAction.Location = new System.Drawing.Point(12, 198);
            this.lblCurrentAction.Name = "lblCurrentAction";
            this.lblCurrentAction.Size = new System.Drawing.Size(691, 18);
            this.lblCurrentAction.TabIndex = 1;
            this.lblCurrentAction.Text = "Ajout du fichier ./update.conf";
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.White;
            this.panTop.Controls.Add(this.lblTitVersion);
            this.panTop.Controls.Add(this.lblTitNomApplication);
            this.panTop.Controls.Add(this.lblTitTargetPath);
            this.panTop.Controls.Add(this.lblTitle);
            this.panTop.Controls.Add(this.pictureBox1);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(715, 110);
            this.panTop.TabIndex = 2;
            // 
            // lblTitVersion
            // 
            this.lblTitVersion.AutoSize = true;
            this.lblTitVersion.Location = new System.Drawing.Point(139, 61);
            this.lblTitVersion.Name = "lblTitVersion";
            this.lblTitVersion.Size = new System.Drawing.Size(162, 15);
            this.lblTitVersion.TabIndex = 8;
            this.lblTitVersion.Text = "Version de l\'application : 6.0.4";
            // 
            // lblTitNomApplication
            // 
            this.lblTitNomApplication.AutoSize = true;
            this.lblTitNomApplication.Location = new System.Drawing.Point(139, 40);
            this.lblTitNomApplication.Name = "lblTitNomApplication";
            this.lblTitNomApplication.Size = new System.Drawing.Size(171, 15);
            this.lblTitNomApplication.TabIndex = 7;
            this.lblTitNomApplication.Text = "Nom de l\'application : Gest\'App";
            // 
            // lblTitTargetPath
            // 
            this.lblTitTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitTargetPath.AutoEllipsis = true;
            this.lblTitTargetPath.Location = new System.Drawing.Point(139, 82);
            this.lblTitTargetPath.Name = "lblTitTargetPath";
            this.lblTitTargetPath.Size = new System.Drawing.Size(564, 15);
            this.lblTitTargetPath.TabIndex = 6;
            this.lblTitTargetPath.Text = "Dossier de destination : c:\\Applications\\GestApp";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(109, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(372, 25);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Mise à jour d\'une application en cours ...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 101);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // imgAnimatedDownload
            // 
            this.imgAnimatedDownload.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgAnimatedDownload.Image = global::Properties.Resources.download_FTP_00;
            this.imgAnimatedDownload.Location = new System.Drawing.Point(211, 112);
            this.imgAnimatedDownload.Name = "imgAnimatedDownload";
            this.imgAnimatedDownload.Size = new System.Drawing.Size(292, 78);
            this.imgAnimatedDownload.TabIndex = 3;
            this.imgAnimatedDownload.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 257);
            this.ControlBox = false;
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.lblCurrentAction);
            this.Controls.Add(this.pgrBar_Main);
            this.Controls.Add(this.imgAnimatedDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrireVik - v.6.5.4 (x64)";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnimatedDownload)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar pgrBar_Main;
        private System.Windows.Forms.Label lblCurrentAction;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.PictureBox imgAnimatedDownload;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitNomApplication;
        private System.Windows.Forms.Label lblTitTargetPath;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTitVersion;

        #endregion
    }
}
