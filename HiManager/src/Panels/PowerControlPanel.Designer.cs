namespace Hi_Manager.Panels
{
    partial class PowerControlPanel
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
            this.labelPowerControl = new System.Windows.Forms.Label();
            this.listViewPowerControl = new System.Windows.Forms.ListView();
            this.deviceName = new System.Windows.Forms.ColumnHeader();
            this.deviceIPAddr = new System.Windows.Forms.ColumnHeader();
            this.deviceStatus = new System.Windows.Forms.ColumnHeader();
            this.devicePowerSettings = new System.Windows.Forms.ColumnHeader();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPowerOff = new System.Windows.Forms.Button();
            this.btnPowerOn = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.powerOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPowerControl
            // 
            this.labelPowerControl.AutoSize = true;
            this.labelPowerControl.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPowerControl.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelPowerControl.Location = new System.Drawing.Point(10, 10);
            this.labelPowerControl.Name = "labelPowerControl";
            this.labelPowerControl.Size = new System.Drawing.Size(152, 24);
            this.labelPowerControl.TabIndex = 1;
            this.labelPowerControl.Text = "Power Control";
            // 
            // listViewPowerControl
            // 
            this.listViewPowerControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPowerControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.deviceName,
            this.deviceIPAddr,
            this.deviceStatus,
            this.devicePowerSettings});
            this.listViewPowerControl.FullRowSelect = true;
            this.listViewPowerControl.GridLines = true;
            this.listViewPowerControl.Location = new System.Drawing.Point(7, 50);
            this.listViewPowerControl.MaximumSize = new System.Drawing.Size(468, 260);
            this.listViewPowerControl.Name = "listViewPowerControl";
            this.listViewPowerControl.Size = new System.Drawing.Size(468, 260);
            this.listViewPowerControl.TabIndex = 2;
            this.listViewPowerControl.UseCompatibleStateImageBehavior = false;
            this.listViewPowerControl.View = System.Windows.Forms.View.Details;
            this.listViewPowerControl.SelectedIndexChanged += new System.EventHandler(this.listViewPowerControl_SelectedIndexChanged);
            this.listViewPowerControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewPowerControl_MouseUp);
            // 
            // deviceName
            // 
            this.deviceName.Text = "Device Name";
            this.deviceName.Width = 92;
            // 
            // deviceIPAddr
            // 
            this.deviceIPAddr.Text = "IP Address";
            this.deviceIPAddr.Width = 94;
            // 
            // deviceStatus
            // 
            this.deviceStatus.Text = "Status";
            this.deviceStatus.Width = 94;
            // 
            // devicePowerSettings
            // 
            this.devicePowerSettings.Text = "Power Setting";
            this.devicePowerSettings.Width = 170;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_pc_powerreset;
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReset.Location = new System.Drawing.Point(400, 316);
            this.btnReset.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "  Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPowerOff
            // 
            this.btnPowerOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPowerOff.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_pc_poweroff;
            this.btnPowerOff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPowerOff.Location = new System.Drawing.Point(319, 316);
            this.btnPowerOff.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnPowerOff.Name = "btnPowerOff";
            this.btnPowerOff.Size = new System.Drawing.Size(75, 23);
            this.btnPowerOff.TabIndex = 4;
            this.btnPowerOff.Text = "  Power Off";
            this.btnPowerOff.UseVisualStyleBackColor = true;
            this.btnPowerOff.Click += new System.EventHandler(this.btnPowerOff_Click);
            // 
            // btnPowerOn
            // 
            this.btnPowerOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPowerOn.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_pc_poweron;
            this.btnPowerOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPowerOn.Location = new System.Drawing.Point(238, 316);
            this.btnPowerOn.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnPowerOn.Name = "btnPowerOn";
            this.btnPowerOn.Size = new System.Drawing.Size(75, 23);
            this.btnPowerOn.TabIndex = 3;
            this.btnPowerOn.Text = "  Power On";
            this.btnPowerOn.UseVisualStyleBackColor = true;
            this.btnPowerOn.Click += new System.EventHandler(this.btnPowerOn_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerOnToolStripMenuItem,
            this.powerOffToolStripMenuItem,
            this.resetToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(128, 76);
            // 
            // powerOnToolStripMenuItem
            // 
            this.powerOnToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_pc_poweron;
            this.powerOnToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.powerOnToolStripMenuItem.Name = "powerOnToolStripMenuItem";
            this.powerOnToolStripMenuItem.Size = new System.Drawing.Size(127, 24);
            this.powerOnToolStripMenuItem.Text = "Power On";
            this.powerOnToolStripMenuItem.Click += new System.EventHandler(this.btnPowerOn_Click);
            // 
            // powerOffToolStripMenuItem
            // 
            this.powerOffToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_pc_poweroff;
            this.powerOffToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.powerOffToolStripMenuItem.Name = "powerOffToolStripMenuItem";
            this.powerOffToolStripMenuItem.Size = new System.Drawing.Size(127, 24);
            this.powerOffToolStripMenuItem.Text = "Power Off";
            this.powerOffToolStripMenuItem.Click += new System.EventHandler(this.btnPowerOff_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_pc_powerreset;
            this.resetToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(127, 24);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // PowerControlPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPowerOff);
            this.Controls.Add(this.btnPowerOn);
            this.Controls.Add(this.listViewPowerControl);
            this.Controls.Add(this.labelPowerControl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(483, 347);
            this.Name = "PowerControlPanel";
            this.Size = new System.Drawing.Size(483, 347);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelPowerControl;
        private System.Windows.Forms.ListView listViewPowerControl;
        private System.Windows.Forms.ColumnHeader deviceName;
        private System.Windows.Forms.ColumnHeader deviceIPAddr;
        private System.Windows.Forms.ColumnHeader deviceStatus;
        private System.Windows.Forms.ColumnHeader devicePowerSettings;
        private System.Windows.Forms.Button btnPowerOn;
        private System.Windows.Forms.Button btnPowerOff;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem powerOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
    }
}
