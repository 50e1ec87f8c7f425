namespace Hi_Manager.Panels
{
    partial class ConnectionPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelDeviceConnect;
        private System.Windows.Forms.GroupBox groupBoxConnect;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxIPAddr;
        private System.Windows.Forms.Label labelPW;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelIPAddr;
        private System.Windows.Forms.CheckBox checkBoxRememberPW;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label labelWebURL;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.Timer timer;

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
            this.labelDeviceConnect = new System.Windows.Forms.Label();
            this.groupBoxConnect = new System.Windows.Forms.GroupBox();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.checkBoxRememberPW = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxIPAddr = new System.Windows.Forms.TextBox();
            this.labelPW = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelIPAddr = new System.Windows.Forms.Label();
            this.labelWebURL = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDeviceConnect
            // 
            this.labelDeviceConnect.BackColor = System.Drawing.Color.Transparent;
            this.labelDeviceConnect.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelDeviceConnect.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelDeviceConnect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDeviceConnect.Location = new System.Drawing.Point(10, 10);
            this.labelDeviceConnect.Name = "labelDeviceConnect";
            this.labelDeviceConnect.Size = new System.Drawing.Size(175, 23);
            this.labelDeviceConnect.TabIndex = 1;
            this.labelDeviceConnect.Text = "Device Connect";
            // 
            // groupBoxConnect
            // 
            this.groupBoxConnect.Controls.Add(this.textBoxDeviceName);
            this.groupBoxConnect.Controls.Add(this.labelDeviceName);
            this.groupBoxConnect.Controls.Add(this.btnConnect);
            this.groupBoxConnect.Controls.Add(this.checkBoxRememberPW);
            this.groupBoxConnect.Controls.Add(this.textBoxPassword);
            this.groupBoxConnect.Controls.Add(this.textBoxUserName);
            this.groupBoxConnect.Controls.Add(this.textBoxIPAddr);
            this.groupBoxConnect.Controls.Add(this.labelPW);
            this.groupBoxConnect.Controls.Add(this.labelUserName);
            this.groupBoxConnect.Controls.Add(this.labelIPAddr);
            this.groupBoxConnect.Location = new System.Drawing.Point(8, 50);
            this.groupBoxConnect.Name = "groupBoxConnect";
            this.groupBoxConnect.Size = new System.Drawing.Size(468, 201);
            this.groupBoxConnect.TabIndex = 2;
            this.groupBoxConnect.TabStop = false;
            this.groupBoxConnect.Text = "Connec to AMT device";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(98, 32);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.ReadOnly = true;
            this.textBoxDeviceName.Size = new System.Drawing.Size(235, 21);
            this.textBoxDeviceName.TabIndex = 9;
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Location = new System.Drawing.Point(7, 35);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(81, 15);
            this.labelDeviceName.TabIndex = 8;
            this.labelDeviceName.Text = "Device Name";
            // 
            // btnConnect
            // 
            this.btnConnect.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_nd_scan;
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Location = new System.Drawing.Point(370, 62);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(82, 69);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // checkBoxRememberPW
            // 
            this.checkBoxRememberPW.AutoSize = true;
            this.checkBoxRememberPW.Location = new System.Drawing.Point(185, 164);
            this.checkBoxRememberPW.Name = "checkBoxRememberPW";
            this.checkBoxRememberPW.Size = new System.Drawing.Size(148, 19);
            this.checkBoxRememberPW.TabIndex = 6;
            this.checkBoxRememberPW.Text = "Remember Password";
            this.checkBoxRememberPW.UseVisualStyleBackColor = true;
            this.checkBoxRememberPW.CheckedChanged += new System.EventHandler(this.checkBoxRememberPW_CheckedChanged);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(98, 137);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '●';
            this.textBoxPassword.Size = new System.Drawing.Size(235, 21);
            this.textBoxPassword.TabIndex = 5;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(98, 102);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(235, 21);
            this.textBoxUserName.TabIndex = 4;
            // 
            // textBoxIPAddr
            // 
            this.textBoxIPAddr.Location = new System.Drawing.Point(98, 67);
            this.textBoxIPAddr.Name = "textBoxIPAddr";
            this.textBoxIPAddr.ReadOnly = true;
            this.textBoxIPAddr.Size = new System.Drawing.Size(235, 21);
            this.textBoxIPAddr.TabIndex = 3;
            // 
            // labelPW
            // 
            this.labelPW.AutoSize = true;
            this.labelPW.Location = new System.Drawing.Point(7, 140);
            this.labelPW.Name = "labelPW";
            this.labelPW.Size = new System.Drawing.Size(63, 15);
            this.labelPW.TabIndex = 2;
            this.labelPW.Text = "Password";
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(7, 105);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(66, 15);
            this.labelUserName.TabIndex = 1;
            this.labelUserName.Text = "Username";
            // 
            // labelIPAddr
            // 
            this.labelIPAddr.AutoSize = true;
            this.labelIPAddr.Location = new System.Drawing.Point(7, 70);
            this.labelIPAddr.Name = "labelIPAddr";
            this.labelIPAddr.Size = new System.Drawing.Size(66, 15);
            this.labelIPAddr.TabIndex = 0;
            this.labelIPAddr.Text = "IP Address";
            // 
            // labelWebURL
            // 
            this.labelWebURL.AutoSize = true;
            this.labelWebURL.Location = new System.Drawing.Point(6, 319);
            this.labelWebURL.Name = "labelWebURL";
            this.labelWebURL.Size = new System.Drawing.Size(63, 15);
            this.labelWebURL.TabIndex = 3;
            this.labelWebURL.Text = "Web URL:";
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(67, 318);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(30, 15);
            this.linkLabel.TabIndex = 4;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Link";
            this.linkLabel.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ConnectionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.labelWebURL);
            this.Controls.Add(this.groupBoxConnect);
            this.Controls.Add(this.labelDeviceConnect);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(483, 347);
            this.Name = "ConnectionPanel";
            this.Size = new System.Drawing.Size(483, 347);
            this.groupBoxConnect.ResumeLayout(false);
            this.groupBoxConnect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
