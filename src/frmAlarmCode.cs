/*
 * Lists every row of tbl_alarm and lets the user edit one alarm's description and troubleshooting
 * text, or clear the activation of all alarms at once. The list is reloaded from the database when
 * the form opens and after each save or reset. A row click puts that row's id into the hidden
 * txtAlarmId, which the save handler uses as its update key; while that box is empty, save stops
 * with a message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace proDispensing
{
    public class frmAlarmCode : Form
    {
        private ListView lvAlarm;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private TextBox txtAlarmId;
        private TextBox txtDescription;
        private TextBox txtTroubleshoot;
        private Label lblAlarmCode;
        private Label label1;
        private Label label2;
        private Button btnSave;
        private Button btnReset;
        private System.ComponentModel.IContainer components = null;

        public frmAlarmCode()
        {
            InitializeComponent();
            RefreshAlarmList();
        }

        /// <summary>
        /// Clears the items first so repeated calls don't pile up rows. Each row's id fills the
        /// zero-width first column, and code, description and troubleshooting follow as sub-items 1
        /// to 3, the positions lvAlarm_Click reads back.
        /// </summary>
        private void RefreshAlarmList()
        {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();

            sql = "SELECT * FROM tbl_alarm order by id";
            tbl = obj.GetRecords(sql);

            lvAlarm.Items.Clear();
            for (int intCtr = 0; intCtr < tbl.Rows.Count; intCtr++)
            {
                ListViewItem lvi = lvAlarm.Items.Add(tbl.Rows[intCtr]["id"].ToString());
                lvi.SubItems.Add(tbl.Rows[intCtr]["alarm_code"].ToString());
                lvi.SubItems.Add(tbl.Rows[intCtr]["alarm_description"].ToString());
                lvi.SubItems.Add(tbl.Rows[intCtr]["alarm_troubleshoot"].ToString());
                // Only the text "1" shows as Active; 0, NULL or any other value leaves the Status
                // cell blank.
                lvi.SubItems.Add(tbl.Rows[intCtr]["activated"].ToString() == "1" ? "Active" : "");
            }
        }

        private void lvAlarm_Click(object sender, EventArgs e)
        {
            txtAlarmId.Text = lvAlarm.SelectedItems[0].Text;
            // A code of 12 is shown as "#12".
            lblAlarmCode.Text = "#" + lvAlarm.SelectedItems[0].SubItems[1].Text;
            txtDescription.Text = lvAlarm.SelectedItems[0].SubItems[2].Text;
            txtTroubleshoot.Text = lvAlarm.SelectedItems[0].SubItems[3].Text;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sql;
            DBClass obj = new DBClass();

            if (txtAlarmId.Text == "")
            {
                MessageBox.Show("Please Select An Alarm Code.");
                return;
            }

            // Only the two text columns change; the alarm code and activation state stay as
            // stored.
            sql = "update tbl_alarm set alarm_description = @alarm_description, alarm_troubleshoot = @alarm_troubleshoot where id = @id";
            obj.RunInsertDeleteUpdateQry(sql, new MySqlParameter("@alarm_description", txtDescription.Text),
                new MySqlParameter("@alarm_troubleshoot", txtTroubleshoot.Text), new MySqlParameter("@id", txtAlarmId.Text));

            RefreshAlarmList();
            MessageBox.Show("Alarm Code Saved");
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            string sql;
            DBClass obj = new DBClass();

            // There is no WHERE clause, so every alarm row is deactivated and its displayed flag
            // is cleared.
            sql = "update tbl_alarm set activated = 0, displayed = 0";
            obj.RunInsertDeleteUpdateQry(sql);

            RefreshAlarmList();
            MessageBox.Show("Alarms Reset");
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
            this.lvAlarm = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.txtAlarmId = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtTroubleshoot = new System.Windows.Forms.TextBox();
            this.lblAlarmCode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvAlarm
            // 
            this.lvAlarm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvAlarm.FullRowSelect = true;
            this.lvAlarm.GridLines = true;
            this.lvAlarm.Location = new System.Drawing.Point(12, 12);
            this.lvAlarm.Name = "lvAlarm";
            this.lvAlarm.Size = new System.Drawing.Size(660, 250);
            this.lvAlarm.TabIndex = 0;
            this.lvAlarm.UseCompatibleStateImageBehavior = false;
            this.lvAlarm.View = System.Windows.Forms.View.Details;
            this.lvAlarm.Click += new System.EventHandler(this.lvAlarm_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Id";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Code";
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 260;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Troubleshooting";
            this.columnHeader4.Width = 270;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Status";
            this.columnHeader5.Width = 60;
            // 
            // txtAlarmId
            // 
            this.txtAlarmId.Location = new System.Drawing.Point(600, 275);
            this.txtAlarmId.Name = "txtAlarmId";
            this.txtAlarmId.Size = new System.Drawing.Size(50, 20);
            this.txtAlarmId.TabIndex = 1;
            this.txtAlarmId.Visible = false;
            // 
            // lblAlarmCode
            // 
            this.lblAlarmCode.AutoSize = true;
            this.lblAlarmCode.Location = new System.Drawing.Point(12, 278);
            this.lblAlarmCode.Name = "lblAlarmCode";
            this.lblAlarmCode.Size = new System.Drawing.Size(14, 13);
            this.lblAlarmCode.TabIndex = 2;
            this.lblAlarmCode.Text = "#";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 305);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(110, 302);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(562, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 335);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Troubleshooting";
            // 
            // txtTroubleshoot
            // 
            this.txtTroubleshoot.Location = new System.Drawing.Point(110, 332);
            this.txtTroubleshoot.Multiline = true;
            this.txtTroubleshoot.Name = "txtTroubleshoot";
            this.txtTroubleshoot.Size = new System.Drawing.Size(562, 60);
            this.txtTroubleshoot.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(440, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(112, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(560, 402);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(112, 32);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmAlarmCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 446);
            this.Controls.Add(this.lvAlarm);
            this.Controls.Add(this.txtAlarmId);
            this.Controls.Add(this.lblAlarmCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTroubleshoot);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarmCode";
            this.Text = "Alarm Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
