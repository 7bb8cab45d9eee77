namespace proDispensing
{
    partial class frmCommLogs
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
            this.txtCommLogs = new System.Windows.Forms.TextBox();
            this.timerLogs = new System.Windows.Forms.Timer(this.components);
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnLocation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtCommLogs
            // 
            this.txtCommLogs.Location = new System.Drawing.Point(-1, 0);
            this.txtCommLogs.Multiline = true;
            this.txtCommLogs.Name = "txtCommLogs";
            this.txtCommLogs.Size = new System.Drawing.Size(363, 171);
            this.txtCommLogs.TabIndex = 0;
            // 
            // timerLogs
            // 
            this.timerLogs.Enabled = true;
            this.timerLogs.Interval = 1000;
            this.timerLogs.Tick += new System.EventHandler(this.timerLogs_Tick);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(205, 404);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(100, 20);
            this.txtLocation.TabIndex = 1;
            // 
            // btnLocation
            // 
            this.btnLocation.Location = new System.Drawing.Point(70, 420);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(75, 23);
            this.btnLocation.TabIndex = 2;
            this.btnLocation.Text = "button1";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // frmCommLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 169);
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtCommLogs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(900, 523);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommLogs";
            this.Text = "Communication Logs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommLogs_FormClosing);
            this.Load += new System.EventHandler(this.frmCommLogs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtCommLogs;
        private System.Windows.Forms.Timer timerLogs;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Button btnLocation;
    }
}
