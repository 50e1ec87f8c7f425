namespace Hi_Manager.Panels
{
    partial class KVMPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxKVM;
        private System.Windows.Forms.CheckBox checkBoxPort5900;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelPasswordNote;
        private System.Windows.Forms.Button btnKVMPort;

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
            this.checkBoxKVM = new System.Windows.Forms.CheckBox();
            this.checkBoxPort5900 = new System.Windows.Forms.CheckBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPasswordNote = new System.Windows.Forms.Label();
            this.btnKVMPort = new System.Windows.Forms.Button();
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
            this.label1.Text = "KVM";
            // 
            // checkBoxKVM
            // 
            this.checkBoxKVM.Location = new System.Drawing.Point(8, 50);
            this.checkBoxKVM.Name = "checkBoxKVM";
            this.checkBoxKVM.Size = new System.Drawing.Size(468, 20);
            this.checkBoxKVM.TabIndex = 1;
            this.checkBoxKVM.Text = "KVM redirection enabled";
            this.checkBoxKVM.UseVisualStyleBackColor = true;
            // 
            // checkBoxPort5900
            // 
            this.checkBoxPort5900.Location = new System.Drawing.Point(8, 80);
            this.checkBoxPort5900.Name = "checkBoxPort5900";
            this.checkBoxPort5900.Size = new System.Drawing.Size(468, 20);
            this.checkBoxPort5900.TabIndex = 2;
            this.checkBoxPort5900.Text = "Standard port 5900 enabled (for VNC viewers)";
            this.checkBoxPort5900.UseVisualStyleBackColor = true;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(8, 115);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(110, 20);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "VNC password:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(120, 114);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(120, 21);
            this.textBoxPassword.TabIndex = 4;
            // 
            // labelPasswordNote
            // 
            this.labelPasswordNote.Location = new System.Drawing.Point(8, 145);
            this.labelPasswordNote.Name = "labelPasswordNote";
            this.labelPasswordNote.Size = new System.Drawing.Size(468, 36);
            this.labelPasswordNote.TabIndex = 5;
            this.labelPasswordNote.Text = "The password must have 8 characters. Leave it empty to keep the current one.";
            // 
            // btnKVMPort
            // 
            this.btnKVMPort.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_kvm_port;
            this.btnKVMPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKVMPort.Location = new System.Drawing.Point(400, 316);
            this.btnKVMPort.Name = "btnKVMPort";
            this.btnKVMPort.Size = new System.Drawing.Size(75, 23);
            this.btnKVMPort.TabIndex = 6;
            this.btnKVMPort.Text = "  KVM Port";
            this.btnKVMPort.UseVisualStyleBackColor = true;
            this.btnKVMPort.Click += new System.EventHandler(this.btnKVMPort_Click);
            // 
            // KVMPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnKVMPort);
            this.Controls.Add(this.labelPasswordNote);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.checkBoxPort5900);
            this.Controls.Add(this.checkBoxKVM);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(483, 347);
            this.Name = "KVMPanel";
            this.Size = new System.Drawing.Size(483, 347);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
