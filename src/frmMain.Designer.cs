namespace proDispensing
{
    partial class frmMain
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCurrentUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doorStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iOStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelRecipeSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maintConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorMgtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uPHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maintenanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productTracibilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maintenanceTracibilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downtimeTracibilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accessLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerCommand = new System.Windows.Forms.Timer(this.components);
            this.timerMoxa = new System.Windows.Forms.Timer(this.components);
            this.panelLoginIn = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLoginErrorMsg = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.timerSignal = new System.Windows.Forms.Timer(this.components);
            this.timerLighting = new System.Windows.Forms.Timer(this.components);
            this.timerAutoLogout = new System.Windows.Forms.Timer(this.components);
            this.timerIdleTime = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panelLoginIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblCurrentUser});
            this.statusStrip1.Location = new System.Drawing.Point(0, 472);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1300, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabel1.Text = "Loged In As:";
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(60, 17);
            this.lblCurrentUser.Text = "Developer";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusToolStripMenuItem,
            this.modelRecipeSettingToolStripMenuItem,
            this.maintConfigToolStripMenuItem,
            this.manualModeToolStripMenuItem,
            this.operatorMgtToolStripMenuItem,
            this.processToolStripMenuItem,
            this.uPHToolStripMenuItem,
            this.maintenanceToolStripMenuItem,
            this.alarmCodeToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.commLogsToolStripMenuItem,
            this.shutDownToolStripMenuItem,
            this.logoutToolStripMenuItem,
            this.accessLevelToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1300, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doorStatusToolStripMenuItem,
            this.iOStatusToolStripMenuItem});
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.statusToolStripMenuItem.Text = "Status";
            this.statusToolStripMenuItem.Click += new System.EventHandler(this.statusToolStripMenuItem_Click);
            // 
            // doorStatusToolStripMenuItem
            // 
            this.doorStatusToolStripMenuItem.Name = "doorStatusToolStripMenuItem";
            this.doorStatusToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.doorStatusToolStripMenuItem.Text = "Door Status";
            this.doorStatusToolStripMenuItem.Click += new System.EventHandler(this.doorStatusToolStripMenuItem_Click);
            // 
            // iOStatusToolStripMenuItem
            // 
            this.iOStatusToolStripMenuItem.Name = "iOStatusToolStripMenuItem";
            this.iOStatusToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.iOStatusToolStripMenuItem.Text = "IO Status";
            this.iOStatusToolStripMenuItem.Click += new System.EventHandler(this.iOStatusToolStripMenuItem_Click);
            // 
            // modelRecipeSettingToolStripMenuItem
            // 
            this.modelRecipeSettingToolStripMenuItem.Name = "modelRecipeSettingToolStripMenuItem";
            this.modelRecipeSettingToolStripMenuItem.Size = new System.Drawing.Size(139, 20);
            this.modelRecipeSettingToolStripMenuItem.Text = "Model - Recipe Setting";
            this.modelRecipeSettingToolStripMenuItem.Click += new System.EventHandler(this.modelRecipeSettingToolStripMenuItem_Click);
            // 
            // maintConfigToolStripMenuItem
            // 
            this.maintConfigToolStripMenuItem.Name = "maintConfigToolStripMenuItem";
            this.maintConfigToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.maintConfigToolStripMenuItem.Text = "Maint Config";
            this.maintConfigToolStripMenuItem.Click += new System.EventHandler(this.maintConfigToolStripMenuItem_Click);
            // 
            // manualModeToolStripMenuItem
            // 
            this.manualModeToolStripMenuItem.Name = "manualModeToolStripMenuItem";
            this.manualModeToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.manualModeToolStripMenuItem.Text = "Manual Mode";
            this.manualModeToolStripMenuItem.Click += new System.EventHandler(this.manualModeToolStripMenuItem_Click);
            // 
            // operatorMgtToolStripMenuItem
            // 
            this.operatorMgtToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operatorToolStripMenuItem,
            this.shiftSettingToolStripMenuItem});
            this.operatorMgtToolStripMenuItem.Name = "operatorMgtToolStripMenuItem";
            this.operatorMgtToolStripMenuItem.Size = new System.Drawing.Size(106, 20);
            this.operatorMgtToolStripMenuItem.Text = "Operators / Shift";
            this.operatorMgtToolStripMenuItem.Click += new System.EventHandler(this.operatorMgtToolStripMenuItem_Click);
            // 
            // operatorToolStripMenuItem
            // 
            this.operatorToolStripMenuItem.Name = "operatorToolStripMenuItem";
            this.operatorToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.operatorToolStripMenuItem.Text = "Operator";
            this.operatorToolStripMenuItem.Click += new System.EventHandler(this.operatorToolStripMenuItem_Click);
            // 
            // shiftSettingToolStripMenuItem
            // 
            this.shiftSettingToolStripMenuItem.Name = "shiftSettingToolStripMenuItem";
            this.shiftSettingToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.shiftSettingToolStripMenuItem.Text = "Shift Setting";
            this.shiftSettingToolStripMenuItem.Visible = false;
            this.shiftSettingToolStripMenuItem.Click += new System.EventHandler(this.shiftSettingToolStripMenuItem_Click);
            // 
            // processToolStripMenuItem
            // 
            this.processToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modelAToolStripMenuItem,
            this.modelBToolStripMenuItem});
            this.processToolStripMenuItem.Name = "processToolStripMenuItem";
            this.processToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.processToolStripMenuItem.Text = "Process";
            this.processToolStripMenuItem.Click += new System.EventHandler(this.processToolStripMenuItem_Click);
            // 
            // modelAToolStripMenuItem
            // 
            this.modelAToolStripMenuItem.Name = "modelAToolStripMenuItem";
            this.modelAToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.modelAToolStripMenuItem.Text = "Model A";
            this.modelAToolStripMenuItem.Click += new System.EventHandler(this.modelAToolStripMenuItem_Click);
            // 
            // modelBToolStripMenuItem
            // 
            this.modelBToolStripMenuItem.Name = "modelBToolStripMenuItem";
            this.modelBToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.modelBToolStripMenuItem.Text = "Model B";
            this.modelBToolStripMenuItem.Click += new System.EventHandler(this.modelBToolStripMenuItem_Click);
            // 
            // uPHToolStripMenuItem
            // 
            this.uPHToolStripMenuItem.Name = "uPHToolStripMenuItem";
            this.uPHToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.uPHToolStripMenuItem.Text = "UPH";
            this.uPHToolStripMenuItem.Click += new System.EventHandler(this.uPHToolStripMenuItem_Click);
            // 
            // maintenanceToolStripMenuItem
            // 
            this.maintenanceToolStripMenuItem.Name = "maintenanceToolStripMenuItem";
            this.maintenanceToolStripMenuItem.Size = new System.Drawing.Size(88, 20);
            this.maintenanceToolStripMenuItem.Text = "Maintenance";
            this.maintenanceToolStripMenuItem.Click += new System.EventHandler(this.maintenanceToolStripMenuItem_Click);
            // 
            // alarmCodeToolStripMenuItem
            // 
            this.alarmCodeToolStripMenuItem.Name = "alarmCodeToolStripMenuItem";
            this.alarmCodeToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.alarmCodeToolStripMenuItem.Text = "Alarm Code";
            this.alarmCodeToolStripMenuItem.Click += new System.EventHandler(this.alarmCodeToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productTracibilityToolStripMenuItem,
            this.maintenanceTracibilityToolStripMenuItem,
            this.downtimeTracibilityToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // productTracibilityToolStripMenuItem
            // 
            this.productTracibilityToolStripMenuItem.Name = "productTracibilityToolStripMenuItem";
            this.productTracibilityToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.productTracibilityToolStripMenuItem.Text = "Product Tracibility";
            this.productTracibilityToolStripMenuItem.Click += new System.EventHandler(this.productTracibilityToolStripMenuItem_Click);
            // 
            // maintenanceTracibilityToolStripMenuItem
            // 
            this.maintenanceTracibilityToolStripMenuItem.Name = "maintenanceTracibilityToolStripMenuItem";
            this.maintenanceTracibilityToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.maintenanceTracibilityToolStripMenuItem.Text = "Maintenance Traicibility";
            this.maintenanceTracibilityToolStripMenuItem.Click += new System.EventHandler(this.maintenanceTracibilityToolStripMenuItem_Click);
            // 
            // downtimeTracibilityToolStripMenuItem
            // 
            this.downtimeTracibilityToolStripMenuItem.Name = "downtimeTracibilityToolStripMenuItem";
            this.downtimeTracibilityToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.downtimeTracibilityToolStripMenuItem.Text = "Downtime Tracibility";
            this.downtimeTracibilityToolStripMenuItem.Click += new System.EventHandler(this.downtimeTracibilityToolStripMenuItem_Click);
            // 
            // commLogsToolStripMenuItem
            // 
            this.commLogsToolStripMenuItem.Name = "commLogsToolStripMenuItem";
            this.commLogsToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.commLogsToolStripMenuItem.Text = "Comm Logs";
            this.commLogsToolStripMenuItem.Click += new System.EventHandler(this.commLogsToolStripMenuItem_Click);
            // 
            // shutDownToolStripMenuItem
            // 
            this.shutDownToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.shutDownToolStripMenuItem.Name = "shutDownToolStripMenuItem";
            this.shutDownToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.shutDownToolStripMenuItem.Text = "Shut Down";
            // 
            // logoutToolStripMenuItem
            // 
            this.logoutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.logoutToolStripMenuItem.Name = "logoutToolStripMenuItem";
            this.logoutToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.logoutToolStripMenuItem.Text = "Logout";
            this.logoutToolStripMenuItem.Click += new System.EventHandler(this.logoutToolStripMenuItem_Click);
            // 
            // accessLevelToolStripMenuItem
            // 
            this.accessLevelToolStripMenuItem.Name = "accessLevelToolStripMenuItem";
            this.accessLevelToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.accessLevelToolStripMenuItem.Text = "Access Level";
            this.accessLevelToolStripMenuItem.Click += new System.EventHandler(this.accessLevelToolStripMenuItem_Click);
            // 
            // timerCommand
            // 
            this.timerCommand.Enabled = true;
            this.timerCommand.Interval = 2000;
            this.timerCommand.Tick += new System.EventHandler(this.timerCommand_Tick);
            // 
            // timerMoxa
            // 
            this.timerMoxa.Enabled = true;
            this.timerMoxa.Interval = 500;
            this.timerMoxa.Tick += new System.EventHandler(this.timerMoxa_Tick);
            // 
            // panelLoginIn
            // 
            this.panelLoginIn.Controls.Add(this.label1);
            this.panelLoginIn.Controls.Add(this.lblLoginErrorMsg);
            this.panelLoginIn.Controls.Add(this.btnLogin);
            this.panelLoginIn.Controls.Add(this.txtPassword);
            this.panelLoginIn.Location = new System.Drawing.Point(936, 42);
            this.panelLoginIn.Name = "panelLoginIn";
            this.panelLoginIn.Size = new System.Drawing.Size(343, 179);
            this.panelLoginIn.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(63, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Please Scan Card To Login";
            // 
            // lblLoginErrorMsg
            // 
            this.lblLoginErrorMsg.AutoSize = true;
            this.lblLoginErrorMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblLoginErrorMsg.Location = new System.Drawing.Point(75, 151);
            this.lblLoginErrorMsg.Name = "lblLoginErrorMsg";
            this.lblLoginErrorMsg.Size = new System.Drawing.Size(211, 16);
            this.lblLoginErrorMsg.TabIndex = 2;
            this.lblLoginErrorMsg.Text = "Invalid Access! Please Try Again..";
            this.lblLoginErrorMsg.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(132, 108);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(91, 35);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(49, 65);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(254, 35);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // timerSignal
            // 
            this.timerSignal.Enabled = true;
            this.timerSignal.Interval = 1000;
            this.timerSignal.Tick += new System.EventHandler(this.timerSignal_Tick);
            // 
            // timerLighting
            // 
            this.timerLighting.Enabled = true;
            this.timerLighting.Interval = 1000;
            this.timerLighting.Tick += new System.EventHandler(this.timerLighting_Tick);
            // 
            // timerAutoLogout
            // 
            this.timerAutoLogout.Enabled = true;
            this.timerAutoLogout.Interval = 1000;
            this.timerAutoLogout.Tick += new System.EventHandler(this.timerAutoLogout_Tick);
            // 
            // timerIdleTime
            // 
            this.timerIdleTime.Enabled = true;
            this.timerIdleTime.Interval = 1000;
            this.timerIdleTime.Tick += new System.EventHandler(this.timerIdleTime_Tick);
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::proDispensing.Properties.Resources.windows_10_wallpaper;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1300, 494);
            this.Controls.Add(this.panelLoginIn);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = " Dispensing HMI";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelLoginIn.ResumeLayout(false);
            this.panelLoginIn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblCurrentUser;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modelRecipeSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maintConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operatorMgtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maintenanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uPHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productTracibilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maintenanceTracibilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downtimeTracibilityToolStripMenuItem;
        private System.Windows.Forms.Timer timerCommand;
        private System.Windows.Forms.Timer timerMoxa;
        private System.Windows.Forms.Panel panelLoginIn;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblLoginErrorMsg;
        private System.Windows.Forms.ToolStripMenuItem modelAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modelBToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerSignal;
        private System.Windows.Forms.Timer timerLighting;
        private System.Windows.Forms.ToolStripMenuItem accessLevelToolStripMenuItem;
        private System.Windows.Forms.Timer timerAutoLogout;
        private System.Windows.Forms.Timer timerIdleTime;
        private System.Windows.Forms.ToolStripMenuItem doorStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iOStatusToolStripMenuItem;
    }
}
