/*
 * Reads the robot address once from the first tbl_setting row. Then, on a one-second timer that
 * starts enabled, it queries a new Robot object and lists each door, cylinder and robot status
 * reading. When a read fails, the list stays empty and a red message is shown instead.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace proDispensing
{
    public class frmMachineStatus : Form
    {
        private ListView lvStatus;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label lblMessage;
        private Timer timerRefresh;
        private System.ComponentModel.IContainer components = null;
        private string strRobotIP = "";

        public frmMachineStatus()
        {
            InitializeComponent();

            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();

            sql = "select * from tbl_setting";
            tbl = obj.GetRecords(sql);
            // Only the first settings row is used; an empty table makes this throw while the form
            // is being built.
            strRobotIP = tbl.Rows[0]["robot_ip"].ToString();
        }

        private void RefreshStatus()
        {
            Robot cRobot = new Robot();

            // The list is cleared before the read, so a failed read leaves no rows from the
            // previous tick.
            lvStatus.Items.Clear();
            // A DoorStatus result of 0 or a RobotStatus result of 8 counts as unreadable. Because
            // || short-circuits, RobotStatus is not called when DoorStatus gives 0.
            if (cRobot.DoorStatus(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotDoorStatusPosition) == 0 ||
                cRobot.RobotStatus(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotStatusPosition) == 8)
            {
                lblMessage.Text = "Robot Could Not Be Read";
                return;
            }
            lblMessage.Text = "";

            lvStatus.Items.Add("Front Upper Door").SubItems.Add(cRobot.boolFrontUpper.ToString());
            lvStatus.Items.Add("Rear Upper Door").SubItems.Add(cRobot.boolRearUpper.ToString());
            lvStatus.Items.Add("Front Lower Door").SubItems.Add(cRobot.boolFrontLower.ToString());
            lvStatus.Items.Add("Rear Lower Door").SubItems.Add(cRobot.boolRearLower.ToString());
            lvStatus.Items.Add("Front Lower Cylinder").SubItems.Add(cRobot.boolFrontLowerCylinder.ToString());
            lvStatus.Items.Add("Rear Lower Cylinder").SubItems.Add(cRobot.boolRearLowerCylinder.ToString());
            lvStatus.Items.Add("Robot Status").SubItems.Add(cRobot.strRobotStatus);
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            RefreshStatus();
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
            this.components = new System.ComponentModel.Container();
            this.lvStatus = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lvStatus
            // 
            this.lvStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lvStatus.GridLines = true;
            this.lvStatus.Location = new System.Drawing.Point(-2, -1);
            this.lvStatus.Name = "lvStatus";
            this.lvStatus.Size = new System.Drawing.Size(315, 200);
            this.lvStatus.TabIndex = 0;
            this.lvStatus.UseCompatibleStateImageBehavior = false;
            this.lvStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Description";
            this.columnHeader1.Width = 190;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 110;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblMessage.Location = new System.Drawing.Point(4, 205);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(300, 22);
            this.lblMessage.TabIndex = 1;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // frmMachineStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 232);
            this.Controls.Add(this.lvStatus);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMachineStatus";
            this.Text = "Door Status";
            this.ResumeLayout(false);
        }
    }
}
