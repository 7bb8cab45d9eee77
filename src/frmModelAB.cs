/*
 * Runs one production screen. The constructor loads device addresses, the operator name and recipe
 * values from the database. Start locks the doors through Moxa and then drives the robot
 * controller through CtrlClass, and Stop drives the same controller addresses. A 1000 ms timer
 * polls shared static fields on Variables and parses the latest received string with Incoming. It
 * records a completed or rejected unit when the station changes and refreshes the counters on
 * every tick.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace proDispensing
{
    public partial class frmModelAB : Form
    {
        private frmMain m_parent = null;
        /// <summary>
        /// These hold the received string and the station from the last processed tick. Both stay
        /// empty until a first non-empty string is parsed, which keeps the opening station from
        /// counting as a unit.
        /// </summary>
        private string strPrevStation = "";
        private string strPrevStationProgress = "";
        private bool boolRejectCounted = false;
        private int intUnitCount = 0;
        private int intUPH = 0;
        private Incoming cIncoming = new Incoming();
        private string sql = "";
        DataTable tbl = new DataTable();
        DBClass obj = new DBClass();

        string strMoxaIP = "";
        string strRobotIP = "";
        /// <summary>
        /// Each query below must return at least one row, because Rows[0] on an empty table throws
        /// and the form cannot be constructed.
        /// </summary>
        public frmModelAB()
        {
            InitializeComponent();

            sql = "select * from tbl_setting";
            tbl = obj.GetRecords(sql);
            strMoxaIP = tbl.Rows[0]["io_module_ip"].ToString();
            strRobotIP = tbl.Rows[0]["robot_ip"].ToString();

            sql = "select * from tbl_users where logged_in = 1";
            tbl = obj.GetRecords(sql);
            lblLoggedInUser.Text = "Logged In Operator: " + tbl.Rows[0]["name"].ToString();

            sql = "select * from tbl_recipe where selected = 1";
            tbl = obj.GetRecords(sql);
            lblSelectedModel.Text = "Product Model: " + tbl.Rows[0]["name"].ToString();

            // Target output comes from the recipe row with id 3, not from the selected recipe read
            // just above.
            sql = "select * from tbl_recipe where id = 3";
            tbl = obj.GetRecords(sql);
            lblTargetOutput.Text = tbl.Rows[0]["qty"].ToString();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string sql;
            DataTable tbl = new DataTable();
            DBClass obj = new DBClass();

            // The hold flag is read again on every request, so a database change applies to the
            // next Start without reopening the form; these locals hide the fields of the same
            // names.
            sql = "select * from tbl_recipe where id = 3";
            tbl = obj.GetRecords(sql);

            if (tbl.Rows[0]["on_reject_hold"].ToString() == "1")
            {
                MessageBox.Show("Machine Held For Inspection");
            }
            else
            {
                Start();
            }
        }
        private void Start()
        {
            // & evaluates both sides, so both door pairs are always driven even when the first
            // fails; 1 & 0 gives 0 and blocks the start.
            if ((LockUpperDoor() & LockLowerDoor()) == 0) //--the robot starts only behind locked doors
            {
                MessageBox.Show("Doors Could Not Be Locked.");
                return;
            }
            CtrlClass ctrlobj = new CtrlClass();
            // The three writes go out in this order with 1.5 s and 0.2 s pauses; Thread.Sleep runs
            // on the UI thread, so the form does not respond during them.
            ctrlobj.WriteOutput(strRobotIP, ctrlobj.intRobotPort, 128, 3); //--Stamping Mode
            Thread.Sleep(1500);
            ctrlobj.WriteOutput(strRobotIP, ctrlobj.intRobotPort, 129, 1); //--Write Start Run
            Thread.Sleep(200);
            ctrlobj.WriteOutput(strRobotIP, ctrlobj.intRobotPort, 134, Variables.intRunQty); //--write run qty
        }

        private void Stop()
        {
            CtrlClass ctrlobj = new CtrlClass();
            // Stop writes 0 to the two addresses Start set, pausing 0.5 s after each, again on the
            // UI thread.
            ctrlobj.WriteOutput(strRobotIP, ctrlobj.intRobotPort, 128, 0); //--Stamping Mode
            Thread.Sleep(500);
            ctrlobj.WriteOutput(strRobotIP, ctrlobj.intRobotPort, 129, 0); //--Write Start Run
            Thread.Sleep(500);
            Incoming incoming = new Incoming();
            incoming.strGlobalMachineStatus = "Stopped";
            // Only a running machine moves to STOPPING; any other status is left as it is.
            if (Variables.strMachineStatus == "RUNNING")
            {
                Variables.strMachineStatus = "STOPPING"; //--For normal stop
            }
        }


        /// <summary>
        /// Returns 1 only if both door writes succeed; &amp;= keeps a 0 from the first write even
        /// when the second succeeds.
        /// </summary>
        private int LockUpperDoor()
        {
            int returnvalue = 0;

            Moxa moxaObj = new Moxa();
            returnvalue = moxaObj.WriteOutput(strMoxaIP, moxaObj.intIOModulePort, 4, true); //--Machine A door
            returnvalue &= moxaObj.WriteOutput(strMoxaIP, moxaObj.intIOModulePort, 5, true); //--Machine B door

            return returnvalue;
        }

        private int LockLowerDoor()
        {
            int returnvalue = 0;

            Moxa moxaObj = new Moxa();
            returnvalue = moxaObj.WriteOutput(strMoxaIP, moxaObj.intIOModulePort, 6, true); //--Loading door A
            returnvalue &= moxaObj.WriteOutput(strMoxaIP, moxaObj.intIOModulePort, 7, true); //--Loading door B

            return returnvalue;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Stop();
        }

        private void frmModelAB_Load(object sender, EventArgs e)
        {
            timerProcess.Enabled = true; //--only a shown screen records units; a duplicate that is not shown must not
        }

        private void frmModelAB_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach it before the focused control. S
            // goes through btnStart_Click so the hold check still applies, while Space calls Stop
            // directly.
            if (e.KeyCode == Keys.S)
            {
                e.SuppressKeyPress = true;
                btnStart_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Space)
            {
                e.SuppressKeyPress = true;
                Stop();
            }
        }

        private void frmModelAB_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space) e.Handled = true; //--Space must not also click the focused button
        }

        private void timerProcess_Tick(object sender, EventArgs e)
        {
            Variables cVariables = new Variables();
            double dblCycleTime;

            // Only a changed string is parsed; an unchanged one leaves the station state as it
            // was, while the labels below still refresh.
            if (Variables.strReceivedString != strPrevStationProgress)
            {
                cIncoming.ProcessIncoming(Variables.strReceivedString);
                if (strPrevStationProgress != "" && cIncoming.strStation != strPrevStation) //--a unit is a station seen arriving, not the one the screen opens on
                {
                    // For example, if the station goes from LOADING to UNLOADING, one Complete is
                    // recorded; later strings that still report UNLOADING record nothing.
                    if (cIncoming.strStation == "UNLOADING") cVariables.UpdateTransaction(Variables.strCurrentUserId, Variables.strCurrentModelId, "Complete");
                    if (cIncoming.strStation == "REJECT BIN") cVariables.UpdateTransaction(Variables.strCurrentUserId, Variables.strCurrentModelId, "Reject");
                }
                strPrevStationProgress = Variables.strReceivedString;
                strPrevStation = cIncoming.strStation;
            }

            intUnitCount = cVariables.GetUnitCount(Variables.strCurrentUserId, Variables.strCurrentModelId);
            // UPH is 3600 divided by the cycle time and truncated, so 12 gives 300 and 7 gives
            // 514; an unparsable or non-positive value keeps the previous figure.
            if (double.TryParse(cIncoming.strCycleTime, out dblCycleTime) && dblCycleTime > 0) intUPH = (int)(3600 / dblCycleTime);

            lblUnitCount.Text = intUnitCount.ToString();
            lblRejected.Text = cVariables.GetUnitRejected(Variables.strCurrentUserId, Variables.strCurrentModelId).ToString();
            lblUph.Text = intUPH + "/" + Variables.strMachineStatus;
            lblIdleTime.Text = Variables.intCumulativeIdleTime.ToString();
            lblCycleTime.Text = cIncoming.strCycleTime;
            // The idle value is multiplied by 1000 before it is displayed.
            lblDownTime.Text = (Variables.intIdleTime * 1000).ToString();
        }
    }
}
