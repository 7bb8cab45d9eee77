/*
 * Edits permission flags in tbl_access_level, keyed either by a user id or by a role. The
 * constructor lists active users. Clicking a row stores its id in a hidden text box and shows its
 * name and role. SetData then loads that selection's flags into ten checkboxes. The rbRole/rbUser
 * choice decides which key every query uses. Saving replaces the selection's row with one built
 * from the checkboxes, and Set By Role deletes a user's own row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace proDispensing
{
    public class frmAccessLevel : Form
    {
        private CheckBox chkModelRecipeSetting;
        private CheckBox chkUsersOperatorEntry;
        private CheckBox chkAlarmCodeSetting;
        private CheckBox chkReports;
        private CheckBox chkProductTracibility;
        private CheckBox chkMaintenanceTracibility;
        private CheckBox chkDowntimeTracibility;
        private CheckBox chkMaintenanceUpdate;
        private ListView lvOperators;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader22;
        private ComboBox cboEmployeeRole;
        private Button btnConfirm;
        private Button btnReset;
        private Button btnClose;
        private CheckBox chkAccessLevel;
        private Label lblUserName;
        private RadioButton rbRole;
        private RadioButton rbUser;
        private TextBox txtUserId;
        private CheckBox chkMachineStatusControl;
        private Button btnSetByRole;
        private System.ComponentModel.IContainer components = null;


        public frmAccessLevel()
        {
            InitializeComponent();
            RefreshEmployeeList();
                    }

private void RefreshEmployeeList()
        {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();
            int intCtr = 0;

            // Only users with active = 1 are listed, so inactive users cannot be selected here.
            sql = "SELECT * FROM tbl_users where active = 1";

            tbl = obj.GetRecords(sql);

            lvOperators.Items.Clear();
            for (intCtr = 0; intCtr < tbl.Rows.Count; intCtr++)
            {
                // Columns are added in the order id, operator_no, rfid, name, role, matching the
                // five headers. lvOperators_Click relies on this order: it reads the name from
                // SubItems[3] and the role from SubItems[4], with index 0 being the id.
                ListViewItem myItem = lvOperators.Items.Add(tbl.Rows[intCtr]["id"].ToString());
                myItem.SubItems.Add(tbl.Rows[intCtr]["operator_no"].ToString());
                myItem.SubItems.Add(tbl.Rows[intCtr]["rfid"].ToString());
                myItem.SubItems.Add(tbl.Rows[intCtr]["name"].ToString());
                myItem.SubItems.Add(tbl.Rows[intCtr]["role"].ToString());
            }
        }

        private void LoadSetting(string strUserId)
        {
        }

        private void lvOperators_Click(object sender, EventArgs e)
        {
            txtUserId.Text = lvOperators.SelectedItems[0].Text;            
            lblUserName.Text = lvOperators.SelectedItems[0].SubItems[3].Text;            
            // The hidden txtUserId now holds the selected row's id; SetData, btnConfirm_Click and
            // btnSetByRole_Click use it as the key in user mode.
            cboEmployeeRole.Text = lvOperators.SelectedItems[0].SubItems[4].Text;

            SetData();
        }

        /// <summary>
        /// Loads the stored flags for the current selection: the role row when rbRole is checked,
        /// otherwise the user-id row. Both parameters are passed every time and the WHERE clause
        /// decides which one is used. If several rows match, only the first is read.
        /// </summary>
        private void SetData()
        {
            string sql = "";
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();

            sql = "SELECT * FROM tbl_access_level ";

            if (rbRole.Checked)
            {
                sql = sql + "where role = @role ";
            }
            else
            {
                sql = sql + "where user_id = @user_id ";
            }

            tbl = obj.GetRecords(sql, new MySqlParameter("@role", cboEmployeeRole.Text), new MySqlParameter("@user_id", txtUserId.Text));

            if (tbl.Rows.Count > 0)
            {
                // Each flag ticks its box only when the column's text is exactly "1". A 0, any
                // other value, or a database NULL (whose ToString is empty) leaves the box
                // unticked.
                if (tbl.Rows[0]["door_status"].ToString() == "1") chkMachineStatusControl.Checked = true;
                else chkMachineStatusControl.Checked = false;

                if (tbl.Rows[0]["model_recepi_setting"].ToString() == "1") chkModelRecipeSetting.Checked = true;
                else chkModelRecipeSetting.Checked = false;

                if (tbl.Rows[0]["user_operator_entry"].ToString() == "1") chkUsersOperatorEntry.Checked = true;
                else chkUsersOperatorEntry.Checked = false;

                if (tbl.Rows[0]["alarm_code_config"].ToString() == "1") chkAlarmCodeSetting.Checked = true;
                else chkAlarmCodeSetting.Checked = false;
                        
                if (tbl.Rows[0]["reports"].ToString() == "1") chkReports.Checked = true;
                else chkReports.Checked = false;
                    
                if (tbl.Rows[0]["product_traceability"].ToString() == "1") chkProductTracibility.Checked = true;
                else chkProductTracibility.Checked = false;

                if (tbl.Rows[0]["maintenance_traceability"].ToString() == "1") chkMaintenanceTracibility.Checked = true;
                else chkMaintenanceTracibility.Checked = false;

                if (tbl.Rows[0]["downtime_traceability"].ToString() == "1") chkDowntimeTracibility.Checked = true;
                else chkDowntimeTracibility.Checked = false;

                if (tbl.Rows[0]["maintenance_update"].ToString() == "1") chkMaintenanceUpdate.Checked = true;
                else chkMaintenanceUpdate.Checked = false;

                if (tbl.Rows[0]["access_level"].ToString() == "1") chkAccessLevel.Checked = true;
                else chkAccessLevel.Checked = false;
}
            else
            {
                // All ten permission boxes are added straight to the form's Controls in
                // InitializeComponent, so this top-level loop reaches each of them.
                foreach (Control ctl in Controls) if (ctl is CheckBox) ((CheckBox)ctl).Checked = false; //--no stored row: nothing ticked
            }
        }

        /// <summary>
        /// Saves the ticked flags for the current selection as a replace: matching rows are
        /// deleted, then one new row is inserted. The two statements run separately, so if the
        /// insert fails the old row is already gone.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();
            if ((rbRole.Checked ? cboEmployeeRole.Text : txtUserId.Text) == "") //--an empty user id or role would match the other rows
            {
                MessageBox.Show("Please Select A User Or Role.");
                return;
            }
            sql = "delete from tbl_access_level ";

            if (rbRole.Checked)
            {
                sql = sql + "where role = @role ";
            }
            else
            {
                sql = sql + "where user_id = @user_id ";
            }

            obj.RunInsertDeleteUpdateQry(sql, new MySqlParameter("@role", cboEmployeeRole.Text), new MySqlParameter("@user_id", txtUserId.Text));

            sql = "insert into tbl_access_level ";
            sql += "(user_id, role, ";
            sql += "door_status, ";
            sql += "model_recepi_setting, ";
            sql += "user_operator_entry, ";
            sql += "alarm_code_config, ";
            sql += "reports, ";
            sql += "product_traceability, ";
            sql += "maintenance_traceability, ";
            sql += "downtime_traceability, ";
            sql += "maintenance_update, ";
            sql += "access_level) values ";
            if (rbRole.Checked)
            {
                // The key column not in use is stored as an empty string, so role rows have
                // user_id '' and user rows have role ''. This is why an empty selection is
                // rejected above.
                sql += "('', ";
                sql = sql + "@role, ";
            }
            else
            {
                sql = sql + "(@user_id, ";
                sql += "'', ";
            }
                // Values are appended in the same order as the column list. In user mode with only
                // Reports ticked, the text ends "(@user_id, '', 0, 0, 0, 0, 1, 0, 0, 0, 0, 0)".
                // Adding a flag needs a column name here, a value here and a read in SetData.
                if (chkMachineStatusControl.Checked) sql += "1, "; else sql += "0, ";
                if (chkModelRecipeSetting.Checked) sql += "1, "; else sql += "0, ";
                if (chkUsersOperatorEntry.Checked) sql += "1, "; else sql += "0, ";
                if (chkAlarmCodeSetting.Checked) sql += "1, "; else sql += "0, ";
                if (chkReports.Checked) sql += "1, "; else sql += "0, ";
                if (chkProductTracibility.Checked) sql += "1, "; else sql += "0, ";
                if (chkMaintenanceTracibility.Checked) sql += "1, "; else sql += "0, ";
                if (chkDowntimeTracibility.Checked) sql += "1, "; else sql += "0, ";
                if (chkMaintenanceUpdate.Checked) sql += "1, "; else sql += "0, ";
                if (chkAccessLevel.Checked) sql += "1)"; else sql += "0)";

            obj.RunInsertDeleteUpdateQry(sql, new MySqlParameter("@role", cboEmployeeRole.Text), new MySqlParameter("@user_id", txtUserId.Text));

            MessageBox.Show("Accessibility Setting Saved");
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reloads the stored flags for the current selection, discarding any unsaved ticks.
            SetData();
        }

        private void rbRole_CheckedChanged(object sender, EventArgs e)
        {
            // Entering role mode drops the selected user id, so after switching back to user mode
            // a list row must be clicked again before saving.
            if (rbRole.Checked) txtUserId.Clear();
        }

        private void btnSetByRole_Click(object sender, EventArgs e)
        {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();
            if (txtUserId.Text == "") //--an empty user id would match the role rows
            {
                MessageBox.Show("Please Select A User.");
                return;
            }
            // Only the user-keyed row is removed and nothing is inserted, so afterwards the user
            // has no row of their own in tbl_access_level. Role rows are left as they are.
            sql = "delete from tbl_access_level ";
            sql = sql + "where user_id = @user_id ";

            obj.RunInsertDeleteUpdateQry(sql, new MySqlParameter("@user_id", txtUserId.Text));

            MessageBox.Show("Set By Role Confirmed.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout only. The settings that affect behaviour are rbUser starting checked (user mode
        /// on open), txtUserId and btnClose hidden, and cboEmployeeRole as a DropDownList limited
        /// to its three role items.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkModelRecipeSetting = new System.Windows.Forms.CheckBox();
            this.chkUsersOperatorEntry = new System.Windows.Forms.CheckBox();
            this.chkAlarmCodeSetting = new System.Windows.Forms.CheckBox();
            this.chkReports = new System.Windows.Forms.CheckBox();
            this.chkProductTracibility = new System.Windows.Forms.CheckBox();
            this.chkMaintenanceTracibility = new System.Windows.Forms.CheckBox();
            this.chkDowntimeTracibility = new System.Windows.Forms.CheckBox();
            this.chkMaintenanceUpdate = new System.Windows.Forms.CheckBox();
            this.lvOperators = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.cboEmployeeRole = new System.Windows.Forms.ComboBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkAccessLevel = new System.Windows.Forms.CheckBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.rbRole = new System.Windows.Forms.RadioButton();
            this.rbUser = new System.Windows.Forms.RadioButton();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.chkMachineStatusControl = new System.Windows.Forms.CheckBox();
            this.btnSetByRole = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkModelRecipeSetting
            // 
            this.chkModelRecipeSetting.AutoSize = true;
            this.chkModelRecipeSetting.Location = new System.Drawing.Point(490, 116);
            this.chkModelRecipeSetting.Name = "chkModelRecipeSetting";
            this.chkModelRecipeSetting.Size = new System.Drawing.Size(134, 17);
            this.chkModelRecipeSetting.TabIndex = 0;
            this.chkModelRecipeSetting.Text = "Model && Recipe Config";
            this.chkModelRecipeSetting.UseVisualStyleBackColor = true;
            // 
            // chkUsersOperatorEntry
            // 
            this.chkUsersOperatorEntry.AutoSize = true;
            this.chkUsersOperatorEntry.Location = new System.Drawing.Point(490, 139);
            this.chkUsersOperatorEntry.Name = "chkUsersOperatorEntry";
            this.chkUsersOperatorEntry.Size = new System.Drawing.Size(138, 17);
            this.chkUsersOperatorEntry.TabIndex = 1;
            this.chkUsersOperatorEntry.Text = "Users && Operators Entry";
            this.chkUsersOperatorEntry.UseVisualStyleBackColor = true;
            // 
            // chkAlarmCodeSetting
            // 
            this.chkAlarmCodeSetting.AutoSize = true;
            this.chkAlarmCodeSetting.Location = new System.Drawing.Point(490, 162);
            this.chkAlarmCodeSetting.Name = "chkAlarmCodeSetting";
            this.chkAlarmCodeSetting.Size = new System.Drawing.Size(116, 17);
            this.chkAlarmCodeSetting.TabIndex = 2;
            this.chkAlarmCodeSetting.Text = "Alarm Code Setting";
            this.chkAlarmCodeSetting.UseVisualStyleBackColor = true;
            // 
            // chkReports
            // 
            this.chkReports.AutoSize = true;
            this.chkReports.Location = new System.Drawing.Point(490, 185);
            this.chkReports.Name = "chkReports";
            this.chkReports.Size = new System.Drawing.Size(63, 17);
            this.chkReports.TabIndex = 3;
            this.chkReports.Text = "Reports";
            this.chkReports.UseVisualStyleBackColor = true;
            // 
            // chkProductTracibility
            // 
            this.chkProductTracibility.AutoSize = true;
            this.chkProductTracibility.Location = new System.Drawing.Point(511, 208);
            this.chkProductTracibility.Name = "chkProductTracibility";
            this.chkProductTracibility.Size = new System.Drawing.Size(110, 17);
            this.chkProductTracibility.TabIndex = 4;
            this.chkProductTracibility.Text = "Product Tracibility";
            this.chkProductTracibility.UseVisualStyleBackColor = true;
            // 
            // chkMaintenanceTracibility
            // 
            this.chkMaintenanceTracibility.AutoSize = true;
            this.chkMaintenanceTracibility.Location = new System.Drawing.Point(511, 231);
            this.chkMaintenanceTracibility.Name = "chkMaintenanceTracibility";
            this.chkMaintenanceTracibility.Size = new System.Drawing.Size(139, 17);
            this.chkMaintenanceTracibility.TabIndex = 5;
            this.chkMaintenanceTracibility.Text = "Maintenance Tracebility";
            this.chkMaintenanceTracibility.UseVisualStyleBackColor = true;
            // 
            // chkDowntimeTracibility
            // 
            this.chkDowntimeTracibility.AutoSize = true;
            this.chkDowntimeTracibility.Location = new System.Drawing.Point(512, 256);
            this.chkDowntimeTracibility.Name = "chkDowntimeTracibility";
            this.chkDowntimeTracibility.Size = new System.Drawing.Size(130, 17);
            this.chkDowntimeTracibility.TabIndex = 6;
            this.chkDowntimeTracibility.Text = "Downtime Traceability";
            this.chkDowntimeTracibility.UseVisualStyleBackColor = true;
            // 
            // chkMaintenanceUpdate
            // 
            this.chkMaintenanceUpdate.AutoSize = true;
            this.chkMaintenanceUpdate.Location = new System.Drawing.Point(490, 283);            this.chkMaintenanceUpdate.Name = "chkMaintenanceUpdate";
            this.chkMaintenanceUpdate.Size = new System.Drawing.Size(126, 17);
            this.chkMaintenanceUpdate.TabIndex = 7;
            this.chkMaintenanceUpdate.Text = "Maintenance Update";
            this.chkMaintenanceUpdate.UseVisualStyleBackColor = true;
            // 
            // lvOperators
            // 
            this.lvOperators.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader22});
            this.lvOperators.FullRowSelect = true;
            this.lvOperators.GridLines = true;
            this.lvOperators.Location = new System.Drawing.Point(12, 12);
            this.lvOperators.Name = "lvOperators";
            this.lvOperators.ShowItemToolTips = true;
            this.lvOperators.Size = new System.Drawing.Size(468, 334);
            this.lvOperators.TabIndex = 56;
            this.lvOperators.UseCompatibleStateImageBehavior = false;
            this.lvOperators.View = System.Windows.Forms.View.Details;
            this.lvOperators.Click += new System.EventHandler(this.lvOperators_Click);
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "No";
            this.columnHeader17.Width = 30;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Employee No";
            this.columnHeader18.Width = 80;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "RFID #";
            this.columnHeader19.Width = 80;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Name";
            this.columnHeader20.Width = 160;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Role";
            this.columnHeader22.Width = 90;
            // 
            // cboEmployeeRole
            // 
            this.cboEmployeeRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmployeeRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEmployeeRole.FormattingEnabled = true;
            this.cboEmployeeRole.Items.AddRange(new object[] {
            "Administrative",
            "Operator",
            "Technicean"});
            this.cboEmployeeRole.Location = new System.Drawing.Point(633, 12);
            this.cboEmployeeRole.Name = "cboEmployeeRole";
            this.cboEmployeeRole.Size = new System.Drawing.Size(164, 24);
            this.cboEmployeeRole.TabIndex = 65;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Location = new System.Drawing.Point(742, 330);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(128, 40);
            this.btnConfirm.TabIndex = 66;
            this.btnConfirm.Text = "Set By Selection";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(605, 330);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(131, 40);
            this.btnReset.TabIndex = 67;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(486, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(113, 40);
            this.btnClose.TabIndex = 68;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            // 
            // chkAccessLevel
            // 
            this.chkAccessLevel.AutoSize = true;
            this.chkAccessLevel.Location = new System.Drawing.Point(490, 306);
            this.chkAccessLevel.Name = "chkAccessLevel";
            this.chkAccessLevel.Size = new System.Drawing.Size(90, 17);
            this.chkAccessLevel.TabIndex = 69;
            this.chkAccessLevel.Text = "Access Level";
            this.chkAccessLevel.UseVisualStyleBackColor = true;

            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(508, 66);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(72, 20);
            this.lblUserName.TabIndex = 70;
            this.lblUserName.Text = "Operator";
            // 
            // rbRole
            // 
            this.rbRole.AutoSize = true;
            this.rbRole.Location = new System.Drawing.Point(490, 15);
            this.rbRole.Name = "rbRole";
            this.rbRole.Size = new System.Drawing.Size(126, 17);
            this.rbRole.TabIndex = 71;
            this.rbRole.Text = "Set Role Accessibility";
            this.rbRole.UseVisualStyleBackColor = true;
            this.rbRole.CheckedChanged += new System.EventHandler(this.rbRole_CheckedChanged);
            //
            // rbUser
            //
            this.rbUser.AutoSize = true;
            this.rbUser.Checked = true;
            this.rbUser.Location = new System.Drawing.Point(490, 44);
            this.rbUser.Name = "rbUser";
            this.rbUser.Size = new System.Drawing.Size(171, 17);
            this.rbUser.TabIndex = 72;
            this.rbUser.TabStop = true;
            this.rbUser.Text = "Set Selected User Accessibility";            
            this.rbUser.UseVisualStyleBackColor = true;
            //
            // txtUserId
            //
            this.txtUserId.Location = new System.Drawing.Point(822, 68);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(48, 20);
            this.txtUserId.TabIndex = 73;
            this.txtUserId.Visible = false;
            // 
            // chkMachineStatusControl
            //
            this.chkMachineStatusControl.AutoSize = true;
            this.chkMachineStatusControl.Location = new System.Drawing.Point(490, 93);
            this.chkMachineStatusControl.Name = "chkMachineStatusControl";
            this.chkMachineStatusControl.Size = new System.Drawing.Size(145, 17);
            this.chkMachineStatusControl.TabIndex = 74;
            this.chkMachineStatusControl.Text = "Machine Status && Control";
            this.chkMachineStatusControl.UseVisualStyleBackColor = true;
            //
            // btnSetByRole
            // 
            this.btnSetByRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetByRole.Location = new System.Drawing.Point(743, 283);
            this.btnSetByRole.Name = "btnSetByRole";
            this.btnSetByRole.Size = new System.Drawing.Size(127, 40);
            this.btnSetByRole.TabIndex = 75;
            this.btnSetByRole.Text = "Set By Role";
            this.btnSetByRole.UseVisualStyleBackColor = true;
            this.btnSetByRole.Click += new System.EventHandler(this.btnSetByRole_Click);
            // 
            // frmAccessLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 382);            this.Controls.Add(this.btnSetByRole);            this.Controls.Add(this.chkMachineStatusControl);            this.Controls.Add(this.txtUserId);            this.Controls.Add(this.rbUser);            this.Controls.Add(this.rbRole);            this.Controls.Add(this.lblUserName);            this.Controls.Add(this.chkAccessLevel);            this.Controls.Add(this.btnClose);            this.Controls.Add(this.btnReset);            this.Controls.Add(this.btnConfirm);            this.Controls.Add(this.cboEmployeeRole);            this.Controls.Add(this.lvOperators);            this.Controls.Add(this.chkMaintenanceUpdate);            this.Controls.Add(this.chkDowntimeTracibility);            this.Controls.Add(this.chkMaintenanceTracibility);            this.Controls.Add(this.chkProductTracibility);            this.Controls.Add(this.chkReports);            this.Controls.Add(this.chkAlarmCodeSetting);            this.Controls.Add(this.chkUsersOperatorEntry);
            this.Controls.Add(this.chkModelRecipeSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccessLevel";
            this.Text = "Access Level";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
