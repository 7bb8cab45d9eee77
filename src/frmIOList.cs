/*
 * Status window for the Wago input module. The constructor takes the module address from the first
 * settings row, and a timer enabled in InitializeComponent calls RefreshIOList every 2000 ms. Each
 * refresh reads the inputs from address 0 and rebuilds the list with one row per input, so the
 * list stays empty until the first tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace proDispensing
{
    public class frmIOList : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView lvIO;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Timer timerRefresh;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set once in the constructor and read on every refresh.
        /// </summary>
        private string strWagoIP = "";

        /// <summary>
        /// The settings query must return a row, because row 0 is read without a check.
        /// </summary>
        public frmIOList()
        {
            InitializeComponent();

            DBClass obj = new DBClass();
            strWagoIP = obj.GetRecords("select * from tbl_setting").Rows[0]["wago_ip"].ToString();
        }

        /// <summary>
        /// Clearing first makes each tick replace the rows rather than add to them. After
        /// intReadInput fills boolInputValue, indexes 0 to 16 map in order to 17 labelled rows,
        /// each showing the text True or false. A new input needs its own index and row here.
        /// </summary>
        private void RefreshIOList()
        {
            lvIO.Items.Clear();

            Wago obj = new Wago();
            obj.intReadInput(strWagoIP, obj.intWagoPort, 0);

            // Indexes 0 to 7 are the Close and Open inputs of two cylinders on each loading tray,
            // with Close listed before Open.
            ListViewItem item1 = lvIO.Items.Add("Loading tray 1_Cylinder2_ Close");
            if (obj.boolInputValue[0]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Loading tray 1_Cylinder2_ Open");
            if (obj.boolInputValue[1]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Loading tray 1_Cylinder1_ Close");
            if (obj.boolInputValue[2]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Loading tray 1_Cylinder1_ Open");
            if (obj.boolInputValue[3]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Loading tray 2_Cylinder2_ Close");
            if (obj.boolInputValue[4]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Loading tray 2_Cylinder2_ Open");
            if (obj.boolInputValue[5]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Loading tray 2_Cylinder1_ Close");
            if (obj.boolInputValue[6]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Loading tray 2_Cylinder1_ Open");
            if (obj.boolInputValue[7]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            // Indexes 8 to 11 are the two sensors of each loading tray, with sensor 2 listed
            // before sensor 1.
            item1 = lvIO.Items.Add("Sensor 2_Loading tray 1");
            if (obj.boolInputValue[8]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Sensor 1_Loading tray 1");
            if (obj.boolInputValue[9]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Sensor 2_Loading tray 2");
            if (obj.boolInputValue[10]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Sensor 1_Loading tray 2");
            if (obj.boolInputValue[11]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            // Indexes 12 to 15 are the unload sensors, tray 1 first and then tray 2.
            item1 = lvIO.Items.Add("Unload Sensor 1_ Tray 1");
            if (obj.boolInputValue[12]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Unload Sensor 2_ Tray 1");
            if (obj.boolInputValue[13]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Unload Sensor 1_ Tray 2");
            if (obj.boolInputValue[14]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            item1 = lvIO.Items.Add("Unload Sensor 2_ Tray 2");
            if (obj.boolInputValue[15]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

            // Index 16 is the last input read, so boolInputValue must hold at least 17 entries.
            item1 = lvIO.Items.Add("Sensor Purging Bin");
            if (obj.boolInputValue[16]) {
                item1.SubItems.Add("True");
            } else {
                item1.SubItems.Add("false");
            }

        }

        /// <summary>
        /// Rebuilds the whole list on each tick.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e) {
            RefreshIOList();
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
        /// The timer is enabled here, so polling needs no Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvIO = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lvIO
            // 
            this.lvIO.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lvIO.GridLines = true;
            this.lvIO.Location = new System.Drawing.Point(-2, -1);
            this.lvIO.Name = "lvIO";
            this.lvIO.Size = new System.Drawing.Size(315, 469);
            this.lvIO.TabIndex = 1;
            this.lvIO.UseCompatibleStateImageBehavior = false;
            this.lvIO.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Description";
            this.columnHeader1.Width = 190;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 90;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 2000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // frmIOList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 468);
            this.Controls.Add(this.lvIO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIOList";
            this.Text = "IO Status";
            this.ResumeLayout(false);
        }
    }
}
