/*
 * Polls two shared strings once a second and turns them into on-screen log lines, database rows
 * and output writes. The constructor reads the robot and I/O module addresses from the first
 * tbl_setting row. After that, timerLogs_Tick calls UpdateLogs whenever
 * Variables.strReceivedString is non-empty, then clears the string unless it starts with "S,".
 * UpdateLogs echoes the raw message and stores it in tbl_comm_log only when it differs from the
 * previous one. It then passes the message to an Incoming instance whose feedback flags produce
 * log rows, output writes and a call to turn_on_green_light. The same instance then parses
 * Variables.strAlarmString, and each raised error flag is logged as "Err N" and marks alarm code N
 * active in tbl_alarm.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EasyModbus;
using MySql.Data.MySqlClient;

namespace proDispensing
{
    public partial class frmCommLogs : Form
    {
        /// <summary>
        /// Builds the controls first, then caches the two device addresses that every later output
        /// write uses, so the settings table is read once per form instance rather than on each
        /// timer tick.
        /// </summary>
        public frmCommLogs()
        {
            InitializeComponent();

            string strQry;
            DataTable dt = new DataTable();
            DBClass db = new DBClass();

            // Only the first row of tbl_setting is used; reading Rows[0] needs at least one row,
            // otherwise the indexer throws and the form is never constructed.
            strQry = "select * from tbl_setting";
            dt = db.GetRecords(strQry);
            // Field initializers run before any constructor body, so these assignments are not
            // overwritten by the empty-string initializers declared further down.
            strMoxaIP = dt.Rows[0]["io_module_ip"].ToString();
            strRobotIP = dt.Rows[0]["robot_ip"].ToString();
        }
        /// <summary>
        /// Last received string that UpdateLogs handled. Comparing against it keeps a message that
        /// stays in Variables.strReceivedString across several ticks from being inserted again or
        /// from resetting the logout countdown each second.
        /// </summary>
        private string strPrevLog = "";
        /// <summary>
        /// Address passed to every write in turn_on_green_light; filled from
        /// tbl_setting.io_module_ip in the constructor.
        /// </summary>
        private string strMoxaIP = "";
        /// <summary>
        /// Address passed to the robot output writes in UpdateLogs; filled from
        /// tbl_setting.robot_ip in the constructor.
        /// </summary>
        private string strRobotIP = "";
        /// <summary>
        /// Handles one snapshot of the shared strings in a fixed order. First it echoes and logs
        /// the raw message, then it acts on feedback flags, and last it records alarms. Alarm flags
        /// are only examined on ticks where a received message is present, because everything sits
        /// inside the non-empty check.
        /// </summary>
        private void UpdateLogs()
        {
            String strQry;
            DataTable dt = new DataTable();
            DBClass db = new DBClass();

            // Repeats the caller's guard so that a direct call with nothing received does no
            // database or output work.
            if (Variables.strReceivedString != "")
            {
                // The builder is reused as a scratch buffer for the text of every later log line
                // in this call, which is why each block clears it first.
                StringBuilder sb = new StringBuilder("");
                sb.Append(Variables.strReceivedString);
                // The echo happens on every call, before the duplicate check. A message held over
                // several ticks therefore appears once per second in the text box, but it is
                // stored in the database only once.
                txtCommLogs.AppendText(DateTime.Now.ToString() + ">> " + sb + "\n");

                // The query is built before the duplicate check but only run inside it.
                // MySqlHelper.EscapeString escapes quotes and other special characters so the
                // received text stays inside its quoted value.
                strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                // Date and time go into separate columns with fixed format strings, so the stored
                // text does not depend on the machine's culture settings; HH gives a 24-hour
                // clock.
                strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                strQry += "'" + MySqlHelper.EscapeString(sb.ToString()) + "') ";
                // Example: "S,1" arrives and is inserted, then strPrevLog becomes "S,1". On the
                // next tick the same "S,1" is still there, so this test fails and nothing is
                // inserted. If "X" arrives twice in a row, the second copy is not inserted either,
                // because strPrevLog still holds "X".
                if (Variables.strReceivedString != strPrevLog)
                {
                    // The string is known to be non-empty here, so taking its first character is
                    // in range. Only a new message starting with "S" stops the idle-time count.
                    if (sb.ToString().Substring(0,1) == "S") Variables.boolIdleTimeCounting = false;
                    // Any new, distinct message restarts the logout countdown from the configured
                    // value.
                    Variables.intLogoutIn = Variables.intLogoutTimeSetting;
                    db.RunInsertDeleteUpdateQry(strQry);

                    
                }
                // Updated on every call, including repeats, so it always holds the most recent
                // message that was handled.
                strPrevLog = Variables.strReceivedString;

                // A fresh Incoming is created for each call, so flags never carry over from one
                // tick to the next through this object.
                Incoming cIncoming = new Incoming();
                cIncoming.ProcessIncoming(Variables.strReceivedString);

                // Feedback blocks are not gated on strPrevLog. Each one logs and acts on every
                // tick in which ProcessIncoming leaves its flag set, and more than one of them can
                // fire in the same call.
                if (cIncoming.boolRobotFeedback1)
                {
                    sb.Clear();
                    sb.Append("Feedback Model 1");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>Act " + sb + "\n");

                    cIncoming.boolError1 = false;

                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") +"', ";
                    strQry += "'Feedack Model 1') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    // Writes to the robot at the address cached from tbl_setting, using the port
                    // held by the CtrlClass instance; the same write appears in the first three
                    // feedback blocks.
                    CtrlClass ctrlclass = new CtrlClass();
                    ctrlclass.WriteOutput(strRobotIP, ctrlclass.intRobotPort, 129, 1);

                    // Runs only after the database row and the robot write, so the output change
                    // follows the logged feedback.
                    turn_on_green_light();
                }
                if (cIncoming.boolRobotFeedback2)
                {
                    sb.Clear();
                    sb.Append("Feedback Model 2");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>Act " + sb + "\n");

                    cIncoming.boolError1 = false;

                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Feedack Model 2') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    CtrlClass ctrlclass = new CtrlClass();
                    ctrlclass.WriteOutput(strRobotIP, ctrlclass.intRobotPort, 129, 1);


                    turn_on_green_light();
                }
                if (cIncoming.boolRobotFeedback3)
                {
                    sb.Clear();
                    sb.Append("Feedback Model 3");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>Act " + sb + "\n");

                    cIncoming.boolError1 = false;

                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Feedack Model 3') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    CtrlClass ctrlclass = new CtrlClass();
                    ctrlclass.WriteOutput(strRobotIP, ctrlclass.intRobotPort, 129, 1);


                    turn_on_green_light();
                }
                // Unlike the three blocks before it, this one makes no robot write. It only logs
                // the feedback and calls turn_on_green_light.
                if (cIncoming.boolRobotFeedback4)
                {
                    sb.Clear();
                    sb.Append("Feedback Dispenser Cleaning");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>Act " + sb + "\n");

                    cIncoming.boolError1 = false;

                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Feedack Dispenser Cleaning') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    turn_on_green_light();
                }

                // Reuses the same Incoming instance on the alarm string; the error flags below are
                // read as they stand after this second call.
                cIncoming.ProcessIncoming(Variables.strAlarmString);
                // Each error block follows the same order: it shows a readable text tagged
                // ">>ERR", clears its flag, inserts "Err N" into tbl_comm_log, and sets activated
                // = 1 in tbl_alarm for alarm_code N. N matches the flag number from 1 to 25.
                if (cIncoming.boolError1)
                {
                    sb.Clear();
                    sb.Append("Air supply low");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError1 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 1') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    // alarm_code is compared as a quoted string. This code only ever sets
                    // activated to 1 and never clears it back.
                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '1' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError2)
                {
                    sb.Clear();
                    sb.Append("Gripper not open");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError2 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 2') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '2' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError3)
                {
                    sb.Clear();
                    sb.Append("Gripper not close");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError3 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 3') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '3' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError4)
                {
                    sb.Clear();
                    sb.Append("Cylinder 2, tray 1 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError4 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 4') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '4' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError5)
                {
                    sb.Clear();
                    sb.Append("Cylinder 2, tray 1 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError5 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 5') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '5' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError6)
                {
                    sb.Clear();
                    sb.Append("Cylinder 1, tray 1 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError6 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 6') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '6' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError7)
                {
                    sb.Clear();
                    sb.Append("Cylinder 1, tray 1 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError7 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 7') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '7' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError8)
                {
                    sb.Clear();
                    sb.Append("Cylinder 2, tray 2 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError8 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 8') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '8' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError9)
                {
                    sb.Clear();
                    sb.Append("Cylinder 2, tray 2 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError9 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 9') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '9' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError10)
                {
                    sb.Clear();
                    sb.Append("Cylinder 1, tray 2 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError10 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 10') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '10' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError11)
                {
                    sb.Clear();
                    sb.Append("Cylinder 1, tray 2 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError11 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 11') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '11' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                // Errors 12 to 19 cover the sensor states and reuse the same pattern; only the
                // display text and the code N differ.
                if (cIncoming.boolError12)
                {
                    sb.Clear();
                    sb.Append("Sensor 2, tray 1 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError12 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 12') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '12' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError13)
                {
                    sb.Clear();
                    sb.Append("Sensor 2, tray 1 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError13 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 13') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '13' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError14)
                {
                    sb.Clear();
                    sb.Append("Sensor 2, tray 2 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError14 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 14') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '14' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError15)
                {
                    sb.Clear();
                    sb.Append("Sensor 2, tray 2 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError15 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 15') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '15' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError16)
                {
                    sb.Clear();
                    sb.Append("Sensor 1, tray 1 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError16 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 16') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '16' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError17)
                {
                    sb.Clear();
                    sb.Append("Sensor 1, tray 1 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError17 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 17') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '17' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError18)
                {
                    sb.Clear();
                    sb.Append("Sensor 1, tray 2 not on (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError18 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 18') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '18' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError19)
                {
                    sb.Clear();
                    sb.Append("Sensor 1, tray 2 not off (Loading tray)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError19 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 19') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '19' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                // Errors 20 to 25 complete the range of codes; the last code written to tbl_alarm
                // is 25.
                if (cIncoming.boolError20)
                {
                    sb.Clear();
                    sb.Append("Unload tray 1 busy");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError20 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 20') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '20' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError21)
                {
                    sb.Clear();
                    sb.Append("Unload tray 2 busy");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError21 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 21') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '21' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError22)
                {
                    sb.Clear();
                    sb.Append("Unload Tray 1 Warming");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError22 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 22') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '22' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError23)
                {
                    sb.Clear();
                    sb.Append("Unload Tray 2 Warning");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError23 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 23') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '23' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError24)
                {
                    sb.Clear();
                    sb.Append("Purging bin missing");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError24 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 24') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '24' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }
                if (cIncoming.boolError25)
                {
                    sb.Clear();
                    sb.Append("Vision not ready (Invalid Output)");
                    txtCommLogs.AppendText(DateTime.Now.ToString() + " >>ERR " + sb + "\n");

                    cIncoming.boolError25 = false;
                    strQry = "insert into tbl_comm_log (date, time, rec_data) values ";
                    strQry += "('" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                    strQry += "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
                    strQry += "'Err 25') ";
                    db.RunInsertDeleteUpdateQry(strQry);

                    strQry = "update tbl_alarm set activated = 1 ";
                    strQry += "where alarm_code = '25' ";
                    db.RunInsertDeleteUpdateQry(strQry);
                }

                cIncoming.ProcessIncoming(Variables.strReceivedString);
            }
        }
        /// <summary>
        /// Returns true if any MDI child of this form has the same runtime type as newForm, and
        /// brings each such child to the front. Only the type of newForm is used; the instance
        /// itself is neither shown nor stored.
        /// </summary>
        private bool CheckForDuplicateForm(Form newForm)
        {
            bool _bFormExists = false;

            // The loop does not stop at the first match, so if several children share the type,
            // each one is activated in turn and the last one ends up active. A form that is not an
            // MDI container has no children, so the result is false.
            foreach (Form mdiChild in this.MdiChildren)
            {
                if (mdiChild.GetType() == newForm.GetType())
                {
                    mdiChild.Activate();
                    _bFormExists = true;
                }
            }

            return _bFormExists;
        }
        /// <summary>
        /// Fires every 1000 ms, because the designer enables timerLogs with that interval, and it
        /// drives all of the processing in UpdateLogs.
        /// </summary>
        private void timerLogs_Tick(object sender, EventArgs e)
        {
            // Any exception is swallowed so the timer keeps ticking. The clearing step after
            // UpdateLogs is skipped in that case, so the same string is handled again on the next
            // tick.
            try
            {
                if (Variables.strReceivedString != "")
                {
                    UpdateLogs();
                    // Messages starting with "S," are kept and reprocessed every second until
                    // something else replaces them. Example: "S,5" stays and is echoed each tick,
                    // but strPrevLog stops it being re-inserted. "A,5" is handled once and then
                    // cleared to "".
                    if (!Variables.strReceivedString.StartsWith("S,"))
                        Variables.strReceivedString = "";
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets five outputs on the I/O module to false, calls SetOn, and finally sets output 18
        /// back to true. Each call uses the address read in the constructor and the port held by
        /// the object.
        /// </summary>
        private void turn_on_green_light()
        {
            Moxa mx = new Moxa();

            // The return values are compared but nothing is done with them, so a failed write does
            // not stop the sequence.
            if (mx.WriteOutput(strMoxaIP, mx.intIOModulePort, 16, false) == 0)
            {
            }

            if (mx.WriteOutput(strMoxaIP, mx.intIOModulePort, 17, false) == 0)
            {
            }

            if (mx.WriteOutput(strMoxaIP, mx.intIOModulePort, 18, false) == 0)
            {
            }

            if (mx.WriteOutput(strMoxaIP, mx.intIOModulePort, 19, false) == 0)
            {
            }

            if (mx.WriteOutput(strMoxaIP, mx.intIOModulePort, 20, false) == 0)
            {
            }

            // Called between clearing the outputs and setting output 18; the order of these steps
            // is kept exactly as written.
            mx.SetOn(strMoxaIP, mx.intIOModulePort, 1);

            // Output 18 is set after all five outputs were cleared, so among 16 to 20 it is the
            // only one left true when the method returns.
            if (mx.WriteOutput(strMoxaIP, mx.intIOModulePort, 18, true) == 0)
            {
            }

        }


        /// <summary>
        /// Load runs before the form is first shown, so these coordinates, not the designer's
        /// Location of (900, 523), decide where the window opens.
        /// </summary>
        private void frmCommLogs_Load(object sender, EventArgs e)
        {
            this.Left = 1020;
            this.Top = 623;
        }

        /// <summary>
        /// Shows the window's current Left and Top separated by a space, for example "1020 623"
        /// right after Load, so a position can be read off and copied into the Load handler.
        /// </summary>
        private void btnLocation_Click(object sender, EventArgs e)
        {
            txtLocation.Text = this.Left.ToString() + " " + this.Top.ToString();
        }

        private void frmCommLogs_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
    }
}
