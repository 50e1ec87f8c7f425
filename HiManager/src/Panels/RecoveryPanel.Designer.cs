namespace Hi_Manager.Panels
{
    partial class RecoveryPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxImage;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label labelSession;
        private System.Windows.Forms.Button btnBootCD;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxImage = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.labelSession = new System.Windows.Forms.Label();
            this.btnBootCD = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Patch Recovery";
            // 
            // textBoxImage
            // 
            this.textBoxImage.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxImage.Location = new System.Drawing.Point(8, 50);
            this.textBoxImage.Name = "textBoxImage";
            this.textBoxImage.ReadOnly = true;
            this.textBoxImage.Size = new System.Drawing.Size(380, 21);
            this.textBoxImage.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(396, 49);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labelSession
            // 
            this.labelSession.Location = new System.Drawing.Point(8, 85);
            this.labelSession.Name = "labelSession";
            this.labelSession.Size = new System.Drawing.Size(468, 20);
            this.labelSession.TabIndex = 3;
            this.labelSession.Text = "IDE redirection session: stopped";
            this.labelSession.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBootCD
            // 
            this.btnBootCD.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_rec_cd;
            this.btnBootCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBootCD.Location = new System.Drawing.Point(316, 316);
            this.btnBootCD.Name = "btnBootCD";
            this.btnBootCD.Size = new System.Drawing.Size(75, 23);
            this.btnBootCD.TabIndex = 4;
            this.btnBootCD.Text = "  Boot CD";
            this.btnBootCD.UseVisualStyleBackColor = true;
            this.btnBootCD.Click += new System.EventHandler(this.btnBootCD_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_remove;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(397, 316);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(78, 23);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "  Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "CD images (*.iso)|*.iso|All files (*.*)|*.*";
            this.openFileDialog.Title = "Choose a CD image";
            // 
            // RecoveryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnBootCD);
            this.Controls.Add(this.labelSession);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.textBoxImage);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(483, 347);
            this.Name = "RecoveryPanel";
            this.Size = new System.Drawing.Size(483, 347);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
