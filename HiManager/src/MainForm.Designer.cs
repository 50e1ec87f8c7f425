namespace Hi_Manager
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.btnRemoveDevice = new System.Windows.Forms.Button();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.btnRemoveGroup = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.textBoxAMTVersion = new System.Windows.Forms.TextBox();
            this.textBoxDeviceIP = new System.Windows.Forms.TextBox();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelFunction = new System.Windows.Forms.Panel();
            this.btnDeviceInfo = new System.Windows.Forms.Button();
            this.btnSchedule = new System.Windows.Forms.Button();
            this.btnKVM = new System.Windows.Forms.Button();
            this.btnPatchRecovery = new System.Windows.Forms.Button();
            this.btnAlarmClock = new System.Windows.Forms.Button();
            this.btnEventLog = new System.Windows.Forms.Button();
            this.btnGroupManage = new System.Windows.Forms.Button();
            this.btnPowerControl = new System.Windows.Forms.Button();
            this.btnHomepage = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.contextMenuTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.addDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelFunction.SuspendLayout();
            this.contextMenuTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(5, 129);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.MaximumSize = new System.Drawing.Size(629, 345);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Controls.Add(this.panelInfo);
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.Controls.Add(this.panelSetting);
            this.splitContainer.Panel2MinSize = 0;
            this.splitContainer.Size = new System.Drawing.Size(629, 345);
            this.splitContainer.SplitterDistance = 143;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 0;
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_fuction_back;
            this.panelInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelInfo.Controls.Add(this.btnRemoveDevice);
            this.panelInfo.Controls.Add(this.btnAddDevice);
            this.panelInfo.Controls.Add(this.btnRemoveGroup);
            this.panelInfo.Controls.Add(this.btnAddGroup);
            this.panelInfo.Controls.Add(this.textBoxAMTVersion);
            this.panelInfo.Controls.Add(this.textBoxDeviceIP);
            this.panelInfo.Controls.Add(this.textBoxDeviceName);
            this.panelInfo.Location = new System.Drawing.Point(0, 258);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(143, 87);
            this.panelInfo.TabIndex = 1;
            // 
            // btnRemoveDevice
            // 
            this.btnRemoveDevice.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_removedevice;
            this.btnRemoveDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRemoveDevice.FlatAppearance.BorderSize = 0;
            this.btnRemoveDevice.Location = new System.Drawing.Point(106, -1);
            this.btnRemoveDevice.MaximumSize = new System.Drawing.Size(36, 22);
            this.btnRemoveDevice.Name = "btnRemoveDevice";
            this.btnRemoveDevice.Size = new System.Drawing.Size(36, 22);
            this.btnRemoveDevice.TabIndex = 6;
            this.btnRemoveDevice.UseVisualStyleBackColor = true;
            this.btnRemoveDevice.Click += new System.EventHandler(this.btnRemoveDevice_Click);
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_adddevice;
            this.btnAddDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddDevice.FlatAppearance.BorderSize = 0;
            this.btnAddDevice.Location = new System.Drawing.Point(71, -1);
            this.btnAddDevice.MaximumSize = new System.Drawing.Size(36, 22);
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new System.Drawing.Size(36, 22);
            this.btnAddDevice.TabIndex = 5;
            this.btnAddDevice.UseVisualStyleBackColor = true;
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // btnRemoveGroup
            // 
            this.btnRemoveGroup.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_removegroup;
            this.btnRemoveGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRemoveGroup.FlatAppearance.BorderSize = 0;
            this.btnRemoveGroup.Location = new System.Drawing.Point(36, -1);
            this.btnRemoveGroup.MaximumSize = new System.Drawing.Size(36, 22);
            this.btnRemoveGroup.Name = "btnRemoveGroup";
            this.btnRemoveGroup.Size = new System.Drawing.Size(36, 22);
            this.btnRemoveGroup.TabIndex = 4;
            this.btnRemoveGroup.UseVisualStyleBackColor = true;
            this.btnRemoveGroup.Click += new System.EventHandler(this.btnRemoveGroup_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_addgroup;
            this.btnAddGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddGroup.FlatAppearance.BorderSize = 0;
            this.btnAddGroup.Location = new System.Drawing.Point(1, -1);
            this.btnAddGroup.MaximumSize = new System.Drawing.Size(36, 22);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(36, 22);
            this.btnAddGroup.TabIndex = 3;
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // textBoxAMTVersion
            // 
            this.textBoxAMTVersion.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxAMTVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAMTVersion.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxAMTVersion.Location = new System.Drawing.Point(26, 66);
            this.textBoxAMTVersion.MaximumSize = new System.Drawing.Size(110, 14);
            this.textBoxAMTVersion.Name = "textBoxAMTVersion";
            this.textBoxAMTVersion.ReadOnly = true;
            this.textBoxAMTVersion.Size = new System.Drawing.Size(110, 14);
            this.textBoxAMTVersion.TabIndex = 2;
            // 
            // textBoxDeviceIP
            // 
            this.textBoxDeviceIP.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDeviceIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDeviceIP.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxDeviceIP.Location = new System.Drawing.Point(26, 46);
            this.textBoxDeviceIP.MaximumSize = new System.Drawing.Size(110, 14);
            this.textBoxDeviceIP.Name = "textBoxDeviceIP";
            this.textBoxDeviceIP.ReadOnly = true;
            this.textBoxDeviceIP.Size = new System.Drawing.Size(110, 14);
            this.textBoxDeviceIP.TabIndex = 1;
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDeviceName.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.textBoxDeviceName.Location = new System.Drawing.Point(26, 26);
            this.textBoxDeviceName.MaximumSize = new System.Drawing.Size(110, 14);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.ReadOnly = true;
            this.textBoxDeviceName.Size = new System.Drawing.Size(110, 14);
            this.textBoxDeviceName.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.ImageKey = "AMT_groupicon.gif";
            this.treeView.ImageList = this.imageListTreeView;
            this.treeView.Location = new System.Drawing.Point(4, 2);
            this.treeView.MaximumSize = new System.Drawing.Size(136, 253);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageKey = "AMT_groupicon.gif";
            this.treeView.ShowRootLines = false;
            this.treeView.Size = new System.Drawing.Size(136, 253);
            this.treeView.TabIndex = 0;
            this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDoubleClick);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "AMT_groupicon.gif");
            this.imageListTreeView.Images.SetKeyName(1, "AMT_deviceicon.gif");
            // 
            // panelSetting
            // 
            this.panelSetting.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_homepage;
            this.panelSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Margin = new System.Windows.Forms.Padding(0);
            this.panelSetting.MaximumSize = new System.Drawing.Size(483, 345);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(483, 345);
            this.panelSetting.TabIndex = 0;
            // 
            // panelFunction
            // 
            this.panelFunction.BackColor = System.Drawing.Color.Transparent;
            this.panelFunction.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_menu_back;
            this.panelFunction.Controls.Add(this.btnDeviceInfo);
            this.panelFunction.Controls.Add(this.btnSchedule);
            this.panelFunction.Controls.Add(this.btnKVM);
            this.panelFunction.Controls.Add(this.btnPatchRecovery);
            this.panelFunction.Controls.Add(this.btnAlarmClock);
            this.panelFunction.Controls.Add(this.btnEventLog);
            this.panelFunction.Controls.Add(this.btnGroupManage);
            this.panelFunction.Controls.Add(this.btnPowerControl);
            this.panelFunction.Location = new System.Drawing.Point(5, 59);
            this.panelFunction.Margin = new System.Windows.Forms.Padding(0);
            this.panelFunction.MaximumSize = new System.Drawing.Size(629, 69);
            this.panelFunction.Name = "panelFunction";
            this.panelFunction.Size = new System.Drawing.Size(629, 69);
            this.panelFunction.TabIndex = 1;
            // 
            // btnDeviceInfo
            // 
            this.btnDeviceInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeviceInfo.Enabled = false;
            this.btnDeviceInfo.FlatAppearance.BorderSize = 0;
            this.btnDeviceInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeviceInfo.Image = global::Hi_Manager.Properties.Resources.AMT_btn_info;
            this.btnDeviceInfo.Location = new System.Drawing.Point(551, 2);
            this.btnDeviceInfo.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnDeviceInfo.Name = "btnDeviceInfo";
            this.btnDeviceInfo.Size = new System.Drawing.Size(70, 65);
            this.btnDeviceInfo.TabIndex = 7;
            this.btnDeviceInfo.UseVisualStyleBackColor = false;
            this.btnDeviceInfo.Click += new System.EventHandler(this.btnDeviceInfo_Click);
            this.btnDeviceInfo.MouseEnter += new System.EventHandler(this.btnDeviceInfo_MouseEnter);
            this.btnDeviceInfo.MouseLeave += new System.EventHandler(this.btnDeviceInfo_MouseLeave);
            // 
            // btnSchedule
            // 
            this.btnSchedule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSchedule.Enabled = false;
            this.btnSchedule.FlatAppearance.BorderSize = 0;
            this.btnSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSchedule.Image = global::Hi_Manager.Properties.Resources.AMT_btn_schedule;
            this.btnSchedule.Location = new System.Drawing.Point(473, 2);
            this.btnSchedule.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new System.Drawing.Size(70, 65);
            this.btnSchedule.TabIndex = 6;
            this.btnSchedule.UseVisualStyleBackColor = false;
            this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
            this.btnSchedule.MouseEnter += new System.EventHandler(this.btnSchedule_MouseEnter);
            this.btnSchedule.MouseLeave += new System.EventHandler(this.btnSchedule_MouseLeave);
            // 
            // btnKVM
            // 
            this.btnKVM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKVM.Enabled = false;
            this.btnKVM.FlatAppearance.BorderSize = 0;
            this.btnKVM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKVM.Image = global::Hi_Manager.Properties.Resources.AMT_btn_kvm;
            this.btnKVM.Location = new System.Drawing.Point(395, 2);
            this.btnKVM.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnKVM.Name = "btnKVM";
            this.btnKVM.Size = new System.Drawing.Size(70, 65);
            this.btnKVM.TabIndex = 5;
            this.btnKVM.UseVisualStyleBackColor = false;
            this.btnKVM.Click += new System.EventHandler(this.btnKVM_Click);
            this.btnKVM.MouseEnter += new System.EventHandler(this.btnKVM_MouseEnter);
            this.btnKVM.MouseLeave += new System.EventHandler(this.btnKVM_MouseLeave);
            // 
            // btnPatchRecovery
            // 
            this.btnPatchRecovery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPatchRecovery.Enabled = false;
            this.btnPatchRecovery.FlatAppearance.BorderSize = 0;
            this.btnPatchRecovery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPatchRecovery.Image = global::Hi_Manager.Properties.Resources.AMT_btn_recover;
            this.btnPatchRecovery.Location = new System.Drawing.Point(317, 2);
            this.btnPatchRecovery.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnPatchRecovery.Name = "btnPatchRecovery";
            this.btnPatchRecovery.Size = new System.Drawing.Size(70, 65);
            this.btnPatchRecovery.TabIndex = 4;
            this.btnPatchRecovery.UseVisualStyleBackColor = false;
            this.btnPatchRecovery.Click += new System.EventHandler(this.btnPatchRecovery_Click);
            this.btnPatchRecovery.MouseEnter += new System.EventHandler(this.btnPatchRecovery_MouseEnter);
            this.btnPatchRecovery.MouseLeave += new System.EventHandler(this.btnPatchRecovery_MouseLeave);
            // 
            // btnAlarmClock
            // 
            this.btnAlarmClock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAlarmClock.Enabled = false;
            this.btnAlarmClock.FlatAppearance.BorderSize = 0;
            this.btnAlarmClock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlarmClock.Image = global::Hi_Manager.Properties.Resources.AMT_btn_alarm;
            this.btnAlarmClock.Location = new System.Drawing.Point(238, 2);
            this.btnAlarmClock.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnAlarmClock.Name = "btnAlarmClock";
            this.btnAlarmClock.Size = new System.Drawing.Size(70, 65);
            this.btnAlarmClock.TabIndex = 3;
            this.btnAlarmClock.UseVisualStyleBackColor = false;
            this.btnAlarmClock.Click += new System.EventHandler(this.btnAlarmClock_Click);
            this.btnAlarmClock.MouseEnter += new System.EventHandler(this.btnAlarmClock_MouseEnter);
            this.btnAlarmClock.MouseLeave += new System.EventHandler(this.btnAlarmClock_MouseLeave);
            // 
            // btnEventLog
            // 
            this.btnEventLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEventLog.Enabled = false;
            this.btnEventLog.FlatAppearance.BorderSize = 0;
            this.btnEventLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEventLog.Image = global::Hi_Manager.Properties.Resources.AMT_btn_event;
            this.btnEventLog.Location = new System.Drawing.Point(160, 2);
            this.btnEventLog.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnEventLog.Name = "btnEventLog";
            this.btnEventLog.Size = new System.Drawing.Size(70, 65);
            this.btnEventLog.TabIndex = 2;
            this.btnEventLog.UseVisualStyleBackColor = false;
            this.btnEventLog.Click += new System.EventHandler(this.btnEventLog_Click);
            this.btnEventLog.MouseEnter += new System.EventHandler(this.btnEventLog_MouseEnter);
            this.btnEventLog.MouseLeave += new System.EventHandler(this.btnEventLog_MouseLeave);
            // 
            // btnGroupManage
            // 
            this.btnGroupManage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGroupManage.FlatAppearance.BorderSize = 0;
            this.btnGroupManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupManage.Image = global::Hi_Manager.Properties.Resources.AMT_btn_groupmanage;
            this.btnGroupManage.Location = new System.Drawing.Point(82, 2);
            this.btnGroupManage.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnGroupManage.Name = "btnGroupManage";
            this.btnGroupManage.Size = new System.Drawing.Size(70, 65);
            this.btnGroupManage.TabIndex = 1;
            this.btnGroupManage.UseVisualStyleBackColor = false;
            this.btnGroupManage.Click += new System.EventHandler(this.btnGroupManage_Click);
            this.btnGroupManage.MouseEnter += new System.EventHandler(this.btnGroupManage_MouseEnter);
            this.btnGroupManage.MouseLeave += new System.EventHandler(this.btnGroupManage_MouseLeave);
            // 
            // btnPowerControl
            // 
            this.btnPowerControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPowerControl.FlatAppearance.BorderSize = 0;
            this.btnPowerControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPowerControl.Image = global::Hi_Manager.Properties.Resources.AMT_btn_power;
            this.btnPowerControl.Location = new System.Drawing.Point(6, 2);
            this.btnPowerControl.MaximumSize = new System.Drawing.Size(70, 65);
            this.btnPowerControl.Name = "btnPowerControl";
            this.btnPowerControl.Size = new System.Drawing.Size(70, 65);
            this.btnPowerControl.TabIndex = 0;
            this.btnPowerControl.UseVisualStyleBackColor = false;
            this.btnPowerControl.Click += new System.EventHandler(this.btnPowerControl_Click);
            this.btnPowerControl.MouseEnter += new System.EventHandler(this.btnPowerControl_MouseEnter);
            this.btnPowerControl.MouseLeave += new System.EventHandler(this.btnPowerControl_MouseLeave);
            // 
            // btnHomepage
            // 
            this.btnHomepage.BackColor = System.Drawing.Color.Transparent;
            this.btnHomepage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHomepage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHomepage.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnHomepage.FlatAppearance.BorderSize = 0;
            this.btnHomepage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHomepage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHomepage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHomepage.Image = global::Hi_Manager.Properties.Resources.aaeonlogo;
            this.btnHomepage.Location = new System.Drawing.Point(6, 3);
            this.btnHomepage.MaximumSize = new System.Drawing.Size(140, 50);
            this.btnHomepage.Name = "btnHomepage";
            this.btnHomepage.Size = new System.Drawing.Size(140, 50);
            this.btnHomepage.TabIndex = 2;
            this.btnHomepage.UseVisualStyleBackColor = true;
            this.btnHomepage.Click += new System.EventHandler(this.homepageBtn_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Image = global::Hi_Manager.Properties.Resources.AMT_mini;
            this.btnMin.Location = new System.Drawing.Point(580, -1);
            this.btnMin.MaximumSize = new System.Drawing.Size(26, 18);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(26, 18);
            this.btnMin.TabIndex = 3;
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseEnter += new System.EventHandler(this.btnMin_MouseEnter);
            this.btnMin.MouseLeave += new System.EventHandler(this.btnMin_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::Hi_Manager.Properties.Resources.AMT_close_1;
            this.btnClose.Location = new System.Drawing.Point(606, 0);
            this.btnClose.MaximumSize = new System.Drawing.Size(28, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 17);
            this.btnClose.TabIndex = 4;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            // 
            // contextMenuTreeView
            // 
            this.contextMenuTreeView.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupToolStripMenuItem,
            this.removeGroupToolStripMenuItem,
            this.renameGroupToolStripMenuItem,
            this.toolStripSeparator,
            this.addDeviceToolStripMenuItem,
            this.removeDeviceToolStripMenuItem,
            this.renameDeviceToolStripMenuItem});
            this.contextMenuTreeView.Name = "contextMenuTreeView";
            this.contextMenuTreeView.Size = new System.Drawing.Size(167, 166);
            // 
            // addGroupToolStripMenuItem
            // 
            this.addGroupToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_addgroup;
            this.addGroupToolStripMenuItem.Name = "addGroupToolStripMenuItem";
            this.addGroupToolStripMenuItem.Size = new System.Drawing.Size(166, 26);
            this.addGroupToolStripMenuItem.Text = "Add Group";
            this.addGroupToolStripMenuItem.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // removeGroupToolStripMenuItem
            // 
            this.removeGroupToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_removegroup;
            this.removeGroupToolStripMenuItem.Name = "removeGroupToolStripMenuItem";
            this.removeGroupToolStripMenuItem.Size = new System.Drawing.Size(166, 26);
            this.removeGroupToolStripMenuItem.Text = "Remove Group";
            this.removeGroupToolStripMenuItem.Click += new System.EventHandler(this.btnRemoveGroup_Click);
            // 
            // renameGroupToolStripMenuItem
            // 
            this.renameGroupToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_rename;
            this.renameGroupToolStripMenuItem.Name = "renameGroupToolStripMenuItem";
            this.renameGroupToolStripMenuItem.Size = new System.Drawing.Size(166, 26);
            this.renameGroupToolStripMenuItem.Text = "Rename Group";
            this.renameGroupToolStripMenuItem.Click += new System.EventHandler(this.renameGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // addDeviceToolStripMenuItem
            // 
            this.addDeviceToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_adddevice;
            this.addDeviceToolStripMenuItem.Name = "addDeviceToolStripMenuItem";
            this.addDeviceToolStripMenuItem.Size = new System.Drawing.Size(166, 26);
            this.addDeviceToolStripMenuItem.Text = "Add Device";
            this.addDeviceToolStripMenuItem.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // removeDeviceToolStripMenuItem
            // 
            this.removeDeviceToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_removedevice;
            this.removeDeviceToolStripMenuItem.Name = "removeDeviceToolStripMenuItem";
            this.removeDeviceToolStripMenuItem.Size = new System.Drawing.Size(166, 26);
            this.removeDeviceToolStripMenuItem.Text = "Remove Device";
            this.removeDeviceToolStripMenuItem.Click += new System.EventHandler(this.btnRemoveDevice_Click);
            // 
            // renameDeviceToolStripMenuItem
            // 
            this.renameDeviceToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_rename;
            this.renameDeviceToolStripMenuItem.Name = "renameDeviceToolStripMenuItem";
            this.renameDeviceToolStripMenuItem.Size = new System.Drawing.Size(166, 26);
            this.renameDeviceToolStripMenuItem.Text = "Rename Device";
            this.renameDeviceToolStripMenuItem.Click += new System.EventHandler(this.renameDeviceToolStripMenuItem_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 300;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "ELSARO iAMT Utility";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_main_back;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnHomepage);
            this.Controls.Add(this.panelFunction);
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.Name = "MainForm";
            this.Text = "Hi-Manager";
            this.TransparencyKey = System.Drawing.Color.LemonChiffon;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelFunction.ResumeLayout(false);
            this.contextMenuTreeView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panelFunction;
        private System.Windows.Forms.Button btnHomepage;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panelSetting;
        public System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Button btnPowerControl;
        private System.Windows.Forms.Button btnGroupManage;
        private System.Windows.Forms.Button btnEventLog;
        private System.Windows.Forms.Button btnAlarmClock;
        private System.Windows.Forms.Button btnPatchRecovery;
        private System.Windows.Forms.Button btnKVM;
        private System.Windows.Forms.Button btnSchedule;
        private System.Windows.Forms.Button btnDeviceInfo;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.TextBox textBoxDeviceIP;
        private System.Windows.Forms.TextBox textBoxAMTVersion;
        private System.Windows.Forms.ContextMenuStrip contextMenuTreeView;
        private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnRemoveGroup;
        private System.Windows.Forms.Button btnAddDevice;
        private System.Windows.Forms.Button btnRemoveDevice;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem removeGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameGroupToolStripMenuItem;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
