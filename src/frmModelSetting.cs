/*
 * Lists the active recipes from tbl_recipe and lets the user either change a recipe's quantity,
 * target cycle time and hold-on-reject flag, or make it the running recipe. A row click copies its
 * values into the edit controls and its id into the hidden txtRecipeId, which both buttons need as
 * their key. Choosing a running recipe also writes that recipe's quantity and id into the shared
 * Variables fields, so other code sees the change without rereading the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace proDispensing
{
    public class frmModelSetting : Form
    {
        private ListView lvRecipe;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private TextBox txtRecipeId;
        private TextBox txtQty;
        private TextBox txtTargetCycleTime;
        private CheckBox chkOnRejectHold;
        private Label lblRecipeName;
        private Label label1;
        private Label label2;
        private Button btnSelect;
        private Button btnSave;
        private System.ComponentModel.IContainer components = null;

        public frmModelSetting()
        {
            InitializeComponent();
            RefreshRecipeList();
        }

        private void RefreshRecipeList()
        {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();

            // Only rows with active = 1 appear, so an inactive recipe can't be picked or edited
            // here.
            sql = "SELECT * FROM tbl_recipe where active = 1";
            tbl = obj.GetRecords(sql);

            lvRecipe.Items.Clear();
            for (int intCtr = 0; intCtr < tbl.Rows.Count; intCtr++)
            {
                ListViewItem lvi = lvRecipe.Items.Add(tbl.Rows[intCtr]["id"].ToString());
                lvi.SubItems.Add(tbl.Rows[intCtr]["model_number"].ToString());
                lvi.SubItems.Add(tbl.Rows[intCtr]["name"].ToString());
                lvi.SubItems.Add(tbl.Rows[intCtr]["qty"].ToString());
                lvi.SubItems.Add(tbl.Rows[intCtr]["target_cycle_time"].ToString());
                // The flag is shown as Yes or No, and lvRecipe_Click turns "Yes" back into a
                // checked box, so both places must use the same word.
                lvi.SubItems.Add(tbl.Rows[intCtr]["on_reject_hold"].ToString() == "1" ? "Yes" : "No");
                lvi.SubItems.Add(tbl.Rows[intCtr]["selected"].ToString() == "1" ? "Running" : "");
            }
        }

        private void lvRecipe_Click(object sender, EventArgs e)
        {
            // Sub-item 1, the model number, is skipped; indexes 2 to 5 must match the column order
            // built in RefreshRecipeList.
            txtRecipeId.Text = lvRecipe.SelectedItems[0].Text;
            lblRecipeName.Text = lvRecipe.SelectedItems[0].SubItems[2].Text;
            txtQty.Text = lvRecipe.SelectedItems[0].SubItems[3].Text;
            txtTargetCycleTime.Text = lvRecipe.SelectedItems[0].SubItems[4].Text;
            chkOnRejectHold.Checked = lvRecipe.SelectedItems[0].SubItems[5].Text == "Yes";
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();

            if (txtRecipeId.Text == "")
            {
                MessageBox.Show("Please Select A Recipe.");
                return;
            }

            // Clearing the flag on every row before marking the chosen id leaves exactly one
            // recipe selected when both statements succeed.
            sql = "update tbl_recipe set selected = 0";
            obj.RunInsertDeleteUpdateQry(sql);
            sql = "update tbl_recipe set selected = 1 where id = @id";
            obj.RunInsertDeleteUpdateQry(sql, new MySqlParameter("@id", txtRecipeId.Text));

            // The selected row is read back from the database, so Variables gets the stored qty,
            // not unsaved edits in txtQty. Int16.Parse throws on a qty outside -32768 to 32767.
            sql = "select * from tbl_recipe where selected = 1";
            tbl = obj.GetRecords(sql);
            Variables.intRunQty = Int16.Parse(tbl.Rows[0]["qty"].ToString());
            Variables.strCurrentModelId = tbl.Rows[0]["id"].ToString();

            RefreshRecipeList();
            MessageBox.Show("Running Recipe Changed");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sql;
            DBClass obj = new DBClass();

            if (txtRecipeId.Text == "")
            {
                MessageBox.Show("Please Select A Recipe.");
                return;
            }

            // Both values must parse as Int16: "150" passes, while "40000" or "1.5" fails and
            // nothing is written.
            Int16 intQty, intTargetCycleTime;
            if (!Int16.TryParse(txtQty.Text, out intQty) || !Int16.TryParse(txtTargetCycleTime.Text, out intTargetCycleTime))
            {
                MessageBox.Show("Please Enter A Valid Qty And Target Cycle Time.");
                return;
            }

            sql = "update tbl_recipe set qty = @qty, target_cycle_time = @target_cycle_time, on_reject_hold = @on_reject_hold where id = @id";
            obj.RunInsertDeleteUpdateQry(sql, new MySqlParameter("@qty", intQty),
                new MySqlParameter("@target_cycle_time", intTargetCycleTime),
                new MySqlParameter("@on_reject_hold", chkOnRejectHold.Checked ? 1 : 0),
                new MySqlParameter("@id", txtRecipeId.Text));

            RefreshRecipeList();
            MessageBox.Show("Recipe Setting Saved");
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
            this.lvRecipe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.txtRecipeId = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtTargetCycleTime = new System.Windows.Forms.TextBox();
            this.chkOnRejectHold = new System.Windows.Forms.CheckBox();
            this.lblRecipeName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvRecipe
            // 
            this.lvRecipe.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvRecipe.FullRowSelect = true;
            this.lvRecipe.GridLines = true;
            this.lvRecipe.Location = new System.Drawing.Point(12, 12);
            this.lvRecipe.Name = "lvRecipe";
            this.lvRecipe.Size = new System.Drawing.Size(560, 150);
            this.lvRecipe.TabIndex = 0;
            this.lvRecipe.UseCompatibleStateImageBehavior = false;
            this.lvRecipe.View = System.Windows.Forms.View.Details;
            this.lvRecipe.Click += new System.EventHandler(this.lvRecipe_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Recipe Id";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Model #";
            this.columnHeader2.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Model Name";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Qty";
            this.columnHeader4.Width = 60;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Target Cycle Time";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Hold On Reject";
            this.columnHeader6.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Selected";
            this.columnHeader7.Width = 70;
            // 
            // txtRecipeId
            // 
            this.txtRecipeId.Location = new System.Drawing.Point(480, 175);
            this.txtRecipeId.Name = "txtRecipeId";
            this.txtRecipeId.Size = new System.Drawing.Size(50, 20);
            this.txtRecipeId.TabIndex = 1;
            this.txtRecipeId.Visible = false;
            // 
            // lblRecipeName
            // 
            this.lblRecipeName.AutoSize = true;
            this.lblRecipeName.Location = new System.Drawing.Point(12, 178);
            this.lblRecipeName.Name = "lblRecipeName";
            this.lblRecipeName.Size = new System.Drawing.Size(41, 13);
            this.lblRecipeName.TabIndex = 2;
            this.lblRecipeName.Text = "Recipe";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 208);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(120, 205);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            this.txtQty.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 238);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Target Cycle Time";
            // 
            // txtTargetCycleTime
            // 
            this.txtTargetCycleTime.Location = new System.Drawing.Point(120, 235);
            this.txtTargetCycleTime.Name = "txtTargetCycleTime";
            this.txtTargetCycleTime.Size = new System.Drawing.Size(80, 20);
            this.txtTargetCycleTime.TabIndex = 6;
            // 
            // chkOnRejectHold
            // 
            this.chkOnRejectHold.AutoSize = true;
            this.chkOnRejectHold.Location = new System.Drawing.Point(120, 265);
            this.chkOnRejectHold.Name = "chkOnRejectHold";
            this.chkOnRejectHold.Size = new System.Drawing.Size(98, 17);
            this.chkOnRejectHold.TabIndex = 7;
            this.chkOnRejectHold.Text = "Hold On Reject";
            this.chkOnRejectHold.UseVisualStyleBackColor = true;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(290, 250);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(140, 32);
            this.btnSelect.TabIndex = 8;
            this.btnSelect.Text = "Set As Running Recipe";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(440, 250);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(132, 32);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmModelSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 294);
            this.Controls.Add(this.lvRecipe);
            this.Controls.Add(this.txtRecipeId);
            this.Controls.Add(this.lblRecipeName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTargetCycleTime);
            this.Controls.Add(this.chkOnRejectHold);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModelSetting";
            this.Text = "Model - Recipe Setting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
