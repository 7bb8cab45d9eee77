using System.ComponentModel;
namespace proDispensing
{
    partial class frmModelAB
    {

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            label8 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnStop = new System.Windows.Forms.Button();
            btnStart = new System.Windows.Forms.Button();
            pgUnload = new System.Windows.Forms.ProgressBar();
            pgVision = new System.Windows.Forms.ProgressBar();
            pgDispensing = new System.Windows.Forms.ProgressBar();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label21 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            lblRejected = new System.Windows.Forms.Label();
            lblSelectedModel = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            lblTargetOutput = new System.Windows.Forms.Label();
            lblUnitCount = new System.Windows.Forms.Label();
            lblLoggedInUser = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            lblUph = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            lblIdleTime = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            lblCycleTime = new System.Windows.Forms.Label();
            lblDownTime = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            pgLoading = new System.Windows.Forms.ProgressBar();
            timerProcess = new System.Windows.Forms.Timer(components);
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(807, 374);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(82, 13);
            label8.TabIndex = 46;
            label8.Text = "Press Spacebar";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(639, 374);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(43, 13);
            label2.TabIndex = 45;
            label2.Text = "Press S";
            // 
            // btnStop
            // 
            btnStop.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnStop.Location = new System.Drawing.Point(752, 285);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size(177, 85);
            btnStop.TabIndex = 44;
            btnStop.Text = "Stop";
            btnStop.UseVisualStyleBackColor = false;
            btnStop.Click += new System.EventHandler(btnStop_Click);
            // 
            // btnStart
            // 
            btnStart.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnStart.Location = new System.Drawing.Point(569, 285);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(177, 85);
            btnStart.TabIndex = 43;
            btnStart.Text = "Start";
            btnStart.UseVisualStyleBackColor = false;
            btnStart.Click += new System.EventHandler(btnStart_Click);
            // 
            // pgUnload
            // 
            pgUnload.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            pgUnload.Location = new System.Drawing.Point(347, 335);
            pgUnload.Name = "pgUnload";
            pgUnload.Size = new System.Drawing.Size(100, 23);
            pgUnload.TabIndex = 40;
            pgUnload.Visible = false;
            // 
            // pgVision
            // 
            pgVision.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            pgVision.Location = new System.Drawing.Point(241, 335);
            pgVision.Name = "pgVision";
            pgVision.Size = new System.Drawing.Size(100, 23);
            pgVision.TabIndex = 39;
            pgVision.Visible = false;
            // 
            // pgDispensing
            // 
            pgDispensing.ForeColor = System.Drawing.Color.FromArgb(192, 255, 192);
            pgDispensing.Location = new System.Drawing.Point(135, 335);
            pgDispensing.Name = "pgDispensing";
            pgDispensing.Size = new System.Drawing.Size(100, 23);
            pgDispensing.TabIndex = 38;
            pgDispensing.Visible = false;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(377, 361);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(41, 13);
            label16.TabIndex = 37;
            label16.Text = "Unload";
            label16.Visible = false;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(269, 361);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(35, 13);
            label15.TabIndex = 36;
            label15.Text = "Vision";
            label15.Visible = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label21);
            groupBox2.Controls.Add(label19);
            groupBox2.Controls.Add(lblRejected);
            groupBox2.Controls.Add(lblSelectedModel);
            groupBox2.Controls.Add(label17);
            groupBox2.Controls.Add(lblTargetOutput);
            groupBox2.Controls.Add(lblUnitCount);
            groupBox2.Controls.Add(lblLoggedInUser);
            groupBox2.Location = new System.Drawing.Point(12, 177);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(917, 102);
            groupBox2.TabIndex = 42;
            groupBox2.TabStop = false;
            groupBox2.Text = "Process Summary";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label21.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label21.Location = new System.Drawing.Point(784, 25);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(93, 24);
            label21.TabIndex = 28;
            label21.Text = "Rejected";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label19.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label19.Location = new System.Drawing.Point(630, 25);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(138, 24);
            label19.TabIndex = 28;
            label19.Text = "Target Output";
            // 
            // lblRejected
            // 
            lblRejected.AutoSize = true;
            lblRejected.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRejected.Location = new System.Drawing.Point(822, 53);
            lblRejected.Name = "lblRejected";
            lblRejected.Size = new System.Drawing.Size(20, 24);
            lblRejected.TabIndex = 29;
            lblRejected.Text = "0";
            // 
            // lblSelectedModel
            // 
            lblSelectedModel.AutoSize = true;
            lblSelectedModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSelectedModel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblSelectedModel.Location = new System.Drawing.Point(17, 25);
            lblSelectedModel.Name = "lblSelectedModel";
            lblSelectedModel.Size = new System.Drawing.Size(138, 24);
            lblSelectedModel.TabIndex = 29;
            lblSelectedModel.Text = "Product Model:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label17.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label17.Location = new System.Drawing.Point(504, 25);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(107, 24);
            label17.TabIndex = 26;
            label17.Text = "Unit Count";
            // 
            // lblTargetOutput
            // 
            lblTargetOutput.AutoSize = true;
            lblTargetOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTargetOutput.Location = new System.Drawing.Point(687, 53);
            lblTargetOutput.Name = "lblTargetOutput";
            lblTargetOutput.Size = new System.Drawing.Size(16, 24);
            lblTargetOutput.TabIndex = 29;
            lblTargetOutput.Text = "-";
            // 
            // lblUnitCount
            // 
            lblUnitCount.AutoSize = true;
            lblUnitCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblUnitCount.Location = new System.Drawing.Point(561, 53);
            lblUnitCount.Name = "lblUnitCount";
            lblUnitCount.Size = new System.Drawing.Size(20, 24);
            lblUnitCount.TabIndex = 27;
            lblUnitCount.Text = "0";
            // 
            // lblLoggedInUser
            // 
            lblLoggedInUser.AutoSize = true;
            lblLoggedInUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblLoggedInUser.Location = new System.Drawing.Point(17, 61);
            lblLoggedInUser.Name = "lblLoggedInUser";
            lblLoggedInUser.Size = new System.Drawing.Size(184, 24);
            lblLoggedInUser.TabIndex = 0;
            lblLoggedInUser.Text = "Logged In Operator: ";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(155, 361);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(59, 13);
            label14.TabIndex = 35;
            label14.Text = "Dispensing";
            label14.Visible = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(lblUph);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(lblIdleTime);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(lblCycleTime);
            groupBox1.Controls.Add(lblDownTime);
            groupBox1.Controls.Add(label7);
            groupBox1.Location = new System.Drawing.Point(12, 19);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(917, 147);
            groupBox1.TabIndex = 41;
            groupBox1.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label1.Location = new System.Drawing.Point(21, 28);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(226, 33);
            label1.TabIndex = 3;
            label1.Text = "UPH / STATUS";
            // 
            // lblUph
            // 
            lblUph.AutoSize = true;
            lblUph.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblUph.Location = new System.Drawing.Point(21, 70);
            lblUph.Name = "lblUph";
            lblUph.Size = new System.Drawing.Size(166, 31);
            lblUph.TabIndex = 4;
            lblUph.Text = "0/RUNNING";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(24, 111);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(156, 13);
            label3.TabIndex = 5;
            label3.Text = "Unit Per Hour / Machine Status";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label6.Location = new System.Drawing.Point(501, 28);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(165, 33);
            label6.TabIndex = 6;
            label6.Text = "IDLE TIME";
            // 
            // lblIdleTime
            // 
            lblIdleTime.AutoSize = true;
            lblIdleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIdleTime.Location = new System.Drawing.Point(504, 70);
            lblIdleTime.Name = "lblIdleTime";
            lblIdleTime.Size = new System.Drawing.Size(29, 31);
            lblIdleTime.TabIndex = 7;
            lblIdleTime.Text = "0";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(507, 111);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(105, 13);
            label4.TabIndex = 8;
            label4.Text = "Cumulative Idle Time";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label9.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label9.Location = new System.Drawing.Point(267, 28);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(199, 33);
            label9.TabIndex = 9;
            label9.Text = "CYCLE TIME";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(693, 111);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(170, 13);
            label10.TabIndex = 14;
            label10.Text = "Current Down Time In Milli Second";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label12.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label12.Location = new System.Drawing.Point(690, 28);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(193, 33);
            label12.TabIndex = 12;
            label12.Text = "DOWN TIME";
            // 
            // lblCycleTime
            // 
            lblCycleTime.AutoSize = true;
            lblCycleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCycleTime.Location = new System.Drawing.Point(267, 70);
            lblCycleTime.Name = "lblCycleTime";
            lblCycleTime.Size = new System.Drawing.Size(29, 31);
            lblCycleTime.TabIndex = 10;
            lblCycleTime.Text = "0";
            // 
            // lblDownTime
            // 
            lblDownTime.AutoSize = true;
            lblDownTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDownTime.Location = new System.Drawing.Point(690, 70);
            lblDownTime.Name = "lblDownTime";
            lblDownTime.Size = new System.Drawing.Size(29, 31);
            lblDownTime.TabIndex = 13;
            lblDownTime.Text = "0";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(270, 111);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(111, 13);
            label7.TabIndex = 11;
            label7.Text = "Cycle Time In Second";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(56, 361);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(45, 13);
            label13.TabIndex = 34;
            label13.Text = "Loading";
            label13.Visible = false;
            // 
            // pgLoading
            // 
            pgLoading.ForeColor = System.Drawing.Color.FromArgb(192, 255, 192);
            pgLoading.Location = new System.Drawing.Point(29, 335);
            pgLoading.Name = "pgLoading";
            pgLoading.Size = new System.Drawing.Size(100, 23);
            pgLoading.TabIndex = 33;
            pgLoading.Visible = false;
            // 
            // timerProcess
            // 
            timerProcess.Interval = 1000;
            timerProcess.Tick += new System.EventHandler(timerProcess_Tick);
            // 
            // frmModelAB
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(940, 406);
            Controls.Add(label8);
            Controls.Add(label2);
            Controls.Add(btnStop);
            Controls.Add(btnStart);
            Controls.Add(pgUnload);
            Controls.Add(pgVision);
            Controls.Add(pgDispensing);
            Controls.Add(label16);
            Controls.Add(label15);
            Controls.Add(groupBox2);
            Controls.Add(label14);
            Controls.Add(groupBox1);
            Controls.Add(label13);
            Controls.Add(pgLoading);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmModelAB";
            Text = "Model A + B";
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmModelAB_KeyDown);
            KeyUp += new System.Windows.Forms.KeyEventHandler(frmModelAB_KeyUp);
            Load += new System.EventHandler(frmModelAB_Load);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }




        #endregion
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ProgressBar pgUnload;
        private System.Windows.Forms.ProgressBar pgVision;
        private System.Windows.Forms.ProgressBar pgDispensing;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblRejected;
        private System.Windows.Forms.Label lblSelectedModel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblTargetOutput;
        private System.Windows.Forms.Label lblUnitCount;
        private System.Windows.Forms.Label lblLoggedInUser;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUph;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblIdleTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblCycleTime;
        private System.Windows.Forms.Label lblDownTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ProgressBar pgLoading;
        private System.Windows.Forms.Timer timerProcess;
    }
}
