/*
 * Shows the first alarm marked activated and displayed in tbl_alarm. Through a hidden Clear button
 * it resets that alarm's activated flag and closes. The constructor reads the I/O module address
 * and buzzer flag from tbl_setting, and the door helpers write pairs of module outputs to that
 * address.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace proDispensing
{
    public class frmAlarm : Form
    {
        private string sql;
        private Button btnClear;
        private GroupBox groupBox1;
        private Label lblAlarm;
        /// <summary>
        /// tbl, obj and sql are shared by the load and clear handlers; the constructor declares its
        /// own locals with the same names and does not touch these.
        /// </summary>
        System.Data.DataTable tbl = new DataTable();
        DBClass obj = new DBClass();


        string strAlarmCode = "";
        string strMoxaIP = "";
        int intEnableBuzzer = 0;
        private System.ComponentModel.IContainer components = null;

        public frmAlarm()
        {
            InitializeComponent();
            // Any failure here, including an empty tbl_setting or a non-numeric buzzer value, is
            // swallowed, leaving the address empty and the buzzer flag 0.
            try
            {
                string sql;
                DataTable tbl = new DataTable();
                DBClass obj = new DBClass();

                sql = "select * from tbl_setting";
                tbl = obj.GetRecords(sql);

                strMoxaIP = tbl.Rows[0]["io_module_ip"].ToString();
                intEnableBuzzer = Int16.Parse(tbl.Rows[0]["io_enable_buzzer"].ToString());
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            sql = "update tbl_alarm set activated = 0 ";
            sql = sql + "where alarm_code = @alarm_code ";
            // Uses the code captured in frmAlarm_Load; if no alarm was found there, it is still
            // the empty string.
            obj.RunInsertDeleteUpdateQry(sql, new MySqlParameter("@alarm_code", strAlarmCode));

            this.Close();
        }

        private void frmAlarm_Load(object sender, EventArgs e)
        {
            sql = "select * from tbl_alarm where activated = '1' and displayed = '1'";
            tbl = obj.GetRecords(sql);

            // Only the first matching row is shown; with none, the label keeps its design-time
            // "*".
            if (tbl.Rows.Count > 0)
            {
                strAlarmCode = tbl.Rows[0]["alarm_code"].ToString();
                lblAlarm.Text = "#" + tbl.Rows[0]["alarm_code"].ToString() + " \n" + tbl.Rows[0]["alarm_description"].ToString() + " \n\n" + tbl.Rows[0]["alarm_troubleshoot"].ToString();
            }
        }

        private int LockUpperDoor()
        {
            int intResult = 0;

            // Each door helper writes the same value to two outputs (4 and 5 here, 6 and 7 for the
            // lower door). The results are combined with bitwise AND, so a 0 from either write
            // makes the result 0.
            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 4, true);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 5, true);            

            return intResult;
        }

        private int LockLowerDoor()
        {
            int intResult = 0;

            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 6, true);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 7, true);            

            return intResult;
        }

        private int UnLockUpperDoor()
        {
            int intResult = 0;

            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 4, false);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 5, false);

            return intResult;
        }

        private int UnLockLowerDoor()
        {
            int intResult = 0;

            Moxa objMoxa = new Moxa();
            intResult = objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 6, false);
            intResult &= objMoxa.WriteOutput(strMoxaIP, objMoxa.intIOModulePort, 7, false);

            return intResult;
        }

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
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(277, 281);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(147, 33);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAlarm);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(676, 210);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // lblAlarm
            // 
            this.lblAlarm.AutoSize = true;
            this.lblAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlarm.Location = new System.Drawing.Point(26, 31);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(31, 39);
            this.lblAlarm.TabIndex = 0;
            this.lblAlarm.Text = "*";
            // 
            // frmAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 234);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarm";
            this.Text = "Alarm";
            this.Load += new System.EventHandler(this.frmAlarm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
