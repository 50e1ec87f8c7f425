namespace Hi_Manager.Panels
{
    partial class AlarmClockPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelNextAlarm;
        private System.Windows.Forms.Label labelRepeat;
        private System.Windows.Forms.Label labelAlarmTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerAlarm;
        private System.Windows.Forms.Label labelRepeatEvery;
        private System.Windows.Forms.NumericUpDown numericDays;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.NumericUpDown numericHours;
        private System.Windows.Forms.Label labelHours;
        private System.Windows.Forms.NumericUpDown numericMinutes;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.Button btnClearAlarm;
        private System.Windows.Forms.Button btnSetAlarm;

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
            this.labelNextAlarm = new System.Windows.Forms.Label();
            this.labelRepeat = new System.Windows.Forms.Label();
            this.labelAlarmTime = new System.Windows.Forms.Label();
            this.dateTimePickerAlarm = new System.Windows.Forms.DateTimePicker();
            this.labelRepeatEvery = new System.Windows.Forms.Label();
            this.numericDays = new System.Windows.Forms.NumericUpDown();
            this.labelDays = new System.Windows.Forms.Label();
            this.numericHours = new System.Windows.Forms.NumericUpDown();
            this.labelHours = new System.Windows.Forms.Label();
            this.numericMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.btnClearAlarm = new System.Windows.Forms.Button();
            this.btnSetAlarm = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinutes)).BeginInit();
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
            this.label1.Text = "Alarm Clock";
            // 
            // labelNextAlarm
            // 
            this.labelNextAlarm.Image = global::Hi_Manager.Properties.Resources.AMT_alarm_icon;
            this.labelNextAlarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNextAlarm.Location = new System.Drawing.Point(8, 50);
            this.labelNextAlarm.Name = "labelNextAlarm";
            this.labelNextAlarm.Size = new System.Drawing.Size(468, 20);
            this.labelNextAlarm.TabIndex = 1;
            this.labelNextAlarm.Text = "     Next alarm:";
            this.labelNextAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRepeat
            // 
            this.labelRepeat.Location = new System.Drawing.Point(8, 75);
            this.labelRepeat.Name = "labelRepeat";
            this.labelRepeat.Size = new System.Drawing.Size(468, 20);
            this.labelRepeat.TabIndex = 2;
            this.labelRepeat.Text = "     Repeat:";
            this.labelRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAlarmTime
            // 
            this.labelAlarmTime.Location = new System.Drawing.Point(8, 115);
            this.labelAlarmTime.Name = "labelAlarmTime";
            this.labelAlarmTime.Size = new System.Drawing.Size(115, 20);
            this.labelAlarmTime.TabIndex = 3;
            this.labelAlarmTime.Text = "New alarm time:";
            this.labelAlarmTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerAlarm
            // 
            this.dateTimePickerAlarm.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerAlarm.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAlarm.Location = new System.Drawing.Point(130, 114);
            this.dateTimePickerAlarm.Name = "dateTimePickerAlarm";
            this.dateTimePickerAlarm.Size = new System.Drawing.Size(160, 21);
            this.dateTimePickerAlarm.TabIndex = 4;
            // 
            // labelRepeatEvery
            // 
            this.labelRepeatEvery.Location = new System.Drawing.Point(8, 150);
            this.labelRepeatEvery.Name = "labelRepeatEvery";
            this.labelRepeatEvery.Size = new System.Drawing.Size(115, 20);
            this.labelRepeatEvery.TabIndex = 5;
            this.labelRepeatEvery.Text = "Repeat every:";
            this.labelRepeatEvery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericDays
            // 
            this.numericDays.Location = new System.Drawing.Point(130, 149);
            this.numericDays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numericDays.Name = "numericDays";
            this.numericDays.Size = new System.Drawing.Size(50, 21);
            this.numericDays.TabIndex = 6;
            // 
            // labelDays
            // 
            this.labelDays.Location = new System.Drawing.Point(183, 150);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(40, 20);
            this.labelDays.TabIndex = 7;
            this.labelDays.Text = "days";
            this.labelDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericHours
            // 
            this.numericHours.Location = new System.Drawing.Point(230, 149);
            this.numericHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericHours.Name = "numericHours";
            this.numericHours.Size = new System.Drawing.Size(50, 21);
            this.numericHours.TabIndex = 8;
            // 
            // labelHours
            // 
            this.labelHours.Location = new System.Drawing.Point(283, 150);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(45, 20);
            this.labelHours.TabIndex = 9;
            this.labelHours.Text = "hours";
            this.labelHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericMinutes
            // 
            this.numericMinutes.Location = new System.Drawing.Point(335, 149);
            this.numericMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericMinutes.Name = "numericMinutes";
            this.numericMinutes.Size = new System.Drawing.Size(50, 21);
            this.numericMinutes.TabIndex = 10;
            // 
            // labelMinutes
            // 
            this.labelMinutes.Location = new System.Drawing.Point(388, 150);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(60, 20);
            this.labelMinutes.TabIndex = 11;
            this.labelMinutes.Text = "minutes";
            this.labelMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClearAlarm
            // 
            this.btnClearAlarm.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_clear;
            this.btnClearAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClearAlarm.Location = new System.Drawing.Point(273, 316);
            this.btnClearAlarm.Name = "btnClearAlarm";
            this.btnClearAlarm.Size = new System.Drawing.Size(121, 23);
            this.btnClearAlarm.TabIndex = 12;
            this.btnClearAlarm.Text = "    Clear Alarm";
            this.btnClearAlarm.UseVisualStyleBackColor = true;
            this.btnClearAlarm.Click += new System.EventHandler(this.btnClearAlarm_Click);
            // 
            // btnSetAlarm
            // 
            this.btnSetAlarm.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_apply;
            this.btnSetAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetAlarm.Location = new System.Drawing.Point(400, 316);
            this.btnSetAlarm.Name = "btnSetAlarm";
            this.btnSetAlarm.Size = new System.Drawing.Size(75, 23);
            this.btnSetAlarm.TabIndex = 13;
            this.btnSetAlarm.Text = "  Apply";
            this.btnSetAlarm.UseVisualStyleBackColor = true;
            this.btnSetAlarm.Click += new System.EventHandler(this.btnSetAlarm_Click);
            // 
            // AlarmClockPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSetAlarm);
            this.Controls.Add(this.btnClearAlarm);
            this.Controls.Add(this.labelMinutes);
            this.Controls.Add(this.numericMinutes);
            this.Controls.Add(this.labelHours);
            this.Controls.Add(this.numericHours);
            this.Controls.Add(this.labelDays);
            this.Controls.Add(this.numericDays);
            this.Controls.Add(this.labelRepeatEvery);
            this.Controls.Add(this.dateTimePickerAlarm);
            this.Controls.Add(this.labelAlarmTime);
            this.Controls.Add(this.labelRepeat);
            this.Controls.Add(this.labelNextAlarm);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(483, 347);
            this.Name = "AlarmClockPanel";
            this.Size = new System.Drawing.Size(483, 347);
            ((System.ComponentModel.ISupportInitialize)(this.numericDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinutes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
