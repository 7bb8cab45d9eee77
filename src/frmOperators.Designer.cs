using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace proDispensing
{
    partial class frmOperators
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEmployeeRecId = new System.Windows.Forms.TextBox();
            this.cboEmployeeRole = new System.Windows.Forms.ComboBox();
            this.btnEmployeeSave = new System.Windows.Forms.Button();
            this.btnEmployeeRemove = new System.Windows.Forms.Button();
            this.btnEmployeeEdit = new System.Windows.Forms.Button();
            this.btnEmployeeAdd = new System.Windows.Forms.Button();
            this.btnEmployeeExport = new System.Windows.Forms.Button();
            this.btnEmployeeImport = new System.Windows.Forms.Button();
            this.lvOperators = new System.Windows.Forms.ListView();
            this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader18 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader19 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader20 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader22 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.txtEmployeeRemarks = new System.Windows.Forms.TextBox();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.txtEmployeeRFID = new System.Windows.Forms.TextBox();
            this.txtEmployeeNo = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEmployeeRecId
            // 
            this.txtEmployeeRecId.Location = new System.Drawing.Point(403, 36);
            this.txtEmployeeRecId.Name = "txtEmployeeRecId";
            this.txtEmployeeRecId.Size = new System.Drawing.Size(21, 20);
            this.txtEmployeeRecId.TabIndex = 65;
            this.txtEmployeeRecId.Visible = false;
            // 
            // cboEmployeeRole
            // 
            this.cboEmployeeRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmployeeRole.Enabled = false;
            this.cboEmployeeRole.FormattingEnabled = true;
            this.cboEmployeeRole.Items.AddRange(new object[] {
            "Administrative",
            "Operator",
            "Technicean"});
            this.cboEmployeeRole.Location = new System.Drawing.Point(277, 93);
            this.cboEmployeeRole.Name = "cboEmployeeRole";
            this.cboEmployeeRole.Size = new System.Drawing.Size(210, 21);
            this.cboEmployeeRole.TabIndex = 64;
            // 
            // btnEmployeeSave
            // 
            this.btnEmployeeSave.Location = new System.Drawing.Point(163, 445);
            this.btnEmployeeSave.Name = "btnEmployeeSave";
            this.btnEmployeeSave.Size = new System.Drawing.Size(109, 27);
            this.btnEmployeeSave.TabIndex = 61;
            this.btnEmployeeSave.Text = "Save";
            this.btnEmployeeSave.UseVisualStyleBackColor = true;
            this.btnEmployeeSave.Click += new System.EventHandler(this.btnEmployeeSave_Click);
            // 
            // btnEmployeeRemove
            // 
            this.btnEmployeeRemove.Location = new System.Drawing.Point(111, 214);
            this.btnEmployeeRemove.Name = "btnEmployeeRemove";
            this.btnEmployeeRemove.Size = new System.Drawing.Size(72, 27);
            this.btnEmployeeRemove.TabIndex = 60;
            this.btnEmployeeRemove.Text = "Browse";
            this.btnEmployeeRemove.UseVisualStyleBackColor = true;
            // 
            // btnEmployeeEdit
            // 
            this.btnEmployeeEdit.Location = new System.Drawing.Point(85, 445);
            this.btnEmployeeEdit.Name = "btnEmployeeEdit";
            this.btnEmployeeEdit.Size = new System.Drawing.Size(72, 27);
            this.btnEmployeeEdit.TabIndex = 59;
            this.btnEmployeeEdit.Text = "Edit";
            this.btnEmployeeEdit.UseVisualStyleBackColor = true;
            this.btnEmployeeEdit.Click += new System.EventHandler(this.btnEmployeeEdit_Click);
            // 
            // btnEmployeeAdd
            // 
            this.btnEmployeeAdd.Location = new System.Drawing.Point(7, 445);
            this.btnEmployeeAdd.Name = "btnEmployeeAdd";
            this.btnEmployeeAdd.Size = new System.Drawing.Size(72, 27);
            this.btnEmployeeAdd.TabIndex = 58;
            this.btnEmployeeAdd.Text = "New";
            this.btnEmployeeAdd.UseVisualStyleBackColor = true;
            this.btnEmployeeAdd.Click += new System.EventHandler(this.btnEmployeeAdd_Click);
            // 
            // btnEmployeeExport
            // 
            this.btnEmployeeExport.Location = new System.Drawing.Point(633, 445);
            this.btnEmployeeExport.Name = "btnEmployeeExport";
            this.btnEmployeeExport.Size = new System.Drawing.Size(72, 27);
            this.btnEmployeeExport.TabIndex = 57;
            this.btnEmployeeExport.Text = "Export";
            this.btnEmployeeExport.UseVisualStyleBackColor = true;
            // 
            // btnEmployeeImport
            // 
            this.btnEmployeeImport.Location = new System.Drawing.Point(555, 445);
            this.btnEmployeeImport.Name = "btnEmployeeImport";
            this.btnEmployeeImport.Size = new System.Drawing.Size(72, 27);
            this.btnEmployeeImport.TabIndex = 56;
            this.btnEmployeeImport.Text = "Import";
            this.btnEmployeeImport.UseVisualStyleBackColor = true;
            // 
            // lvOperators
            // 
            this.lvOperators.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader22,
            this.columnHeader4});
            this.lvOperators.FullRowSelect = true;
            this.lvOperators.GridLines = true;
            this.lvOperators.Location = new System.Drawing.Point(9, 251);
            this.lvOperators.Name = "lvOperators";
            this.lvOperators.ShowItemToolTips = true;
            this.lvOperators.Size = new System.Drawing.Size(696, 188);
            this.lvOperators.TabIndex = 55;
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
            this.columnHeader20.Width = 120;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Role";
            this.columnHeader22.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Remarks";
            this.columnHeader4.Width = 240;
            // 
            // txtEmployeeRemarks
            // 
            this.txtEmployeeRemarks.Enabled = false;
            this.txtEmployeeRemarks.Location = new System.Drawing.Point(277, 123);
            this.txtEmployeeRemarks.Multiline = true;
            this.txtEmployeeRemarks.Name = "txtEmployeeRemarks";
            this.txtEmployeeRemarks.Size = new System.Drawing.Size(411, 74);
            this.txtEmployeeRemarks.TabIndex = 54;
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Enabled = false;
            this.txtEmployeeName.Location = new System.Drawing.Point(277, 67);
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(210, 20);
            this.txtEmployeeName.TabIndex = 53;
            // 
            // txtEmployeeRFID
            // 
            this.txtEmployeeRFID.Enabled = false;
            this.txtEmployeeRFID.Location = new System.Drawing.Point(277, 38);
            this.txtEmployeeRFID.Name = "txtEmployeeRFID";
            this.txtEmployeeRFID.Size = new System.Drawing.Size(105, 20);
            this.txtEmployeeRFID.TabIndex = 52;
            // 
            // txtEmployeeNo
            // 
            this.txtEmployeeNo.Enabled = false;
            this.txtEmployeeNo.Location = new System.Drawing.Point(277, 10);
            this.txtEmployeeNo.Name = "txtEmployeeNo";
            this.txtEmployeeNo.Size = new System.Drawing.Size(105, 20);
            this.txtEmployeeNo.TabIndex = 51;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(217, 123);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 13);
            this.label27.TabIndex = 50;
            this.label27.Text = "Remarks";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(237, 96);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 13);
            this.label26.TabIndex = 49;
            this.label26.Text = "Role";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(231, 70);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 13);
            this.label24.TabIndex = 48;
            this.label24.Text = "Name";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(224, 41);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(42, 13);
            this.label23.TabIndex = 47;
            this.label23.Text = "RFID #";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(197, 13);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.TabIndex = 46;
            this.label22.Text = "Employee No";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(12, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(171, 197);
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            // 
            // frmOperators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 481);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtEmployeeRecId);
            this.Controls.Add(this.cboEmployeeRole);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.btnEmployeeSave);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.btnEmployeeRemove);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btnEmployeeEdit);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.btnEmployeeAdd);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.btnEmployeeExport);
            this.Controls.Add(this.txtEmployeeNo);
            this.Controls.Add(this.btnEmployeeImport);
            this.Controls.Add(this.txtEmployeeRFID);
            this.Controls.Add(this.lvOperators);
            this.Controls.Add(this.txtEmployeeName);
            this.Controls.Add(this.txtEmployeeRemarks);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOperators";
            this.Text = "Operators Management";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtEmployeeRecId;
        private System.Windows.Forms.ComboBox cboEmployeeRole;
        private System.Windows.Forms.Button btnEmployeeSave;
        private System.Windows.Forms.Button btnEmployeeRemove;
        private System.Windows.Forms.Button btnEmployeeEdit;
        private System.Windows.Forms.Button btnEmployeeAdd;
        private System.Windows.Forms.Button btnEmployeeExport;
        private System.Windows.Forms.Button btnEmployeeImport;
        private System.Windows.Forms.ListView lvOperators;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox txtEmployeeRemarks;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.TextBox txtEmployeeRFID;
        private System.Windows.Forms.TextBox txtEmployeeNo;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
