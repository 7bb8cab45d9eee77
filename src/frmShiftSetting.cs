/*
 * Shows a fixed, read-only table of the two shifts. The times are written into the list when the
 * form is built, and nothing here reads or stores them.
 */
using System;
using System.Windows.Forms;

namespace proDispensing
{
    public class frmShiftSetting : Form
    {
        private ListView lvShift;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private System.ComponentModel.IContainer components = null;

        public frmShiftSetting()
        {
            InitializeComponent();

            //The shift windows that Variables' unit, reject and idle time counts use
            lvShift.Items.Add("Morning").SubItems.AddRange(new string[] { "07:00", "18:59" });
            // The night shift crosses midnight: it ends at 06:59 the next morning, one minute
            // before the morning shift starts.
            lvShift.Items.Add("Night").SubItems.AddRange(new string[] { "19:00", "06:59" });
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
            this.lvShift = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvShift
            // 
            this.lvShift.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvShift.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lvShift.GridLines = true;
            this.lvShift.Location = new System.Drawing.Point(-2, -1);
            this.lvShift.Name = "lvShift";
            this.lvShift.Size = new System.Drawing.Size(315, 90);
            this.lvShift.TabIndex = 0;
            this.lvShift.UseCompatibleStateImageBehavior = false;
            this.lvShift.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Shift";
            this.columnHeader1.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Start";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "End";
            this.columnHeader3.Width = 90;
            // 
            // frmShiftSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 88);
            this.Controls.Add(this.lvShift);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShiftSetting";
            this.Text = "Shift Setting";
            this.ResumeLayout(false);
        }
    }
}
