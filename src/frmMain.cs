/*
 * Main MDI window of the dispensing HMI. The constructor reads the I/O-module and robot addresses
 * from the settings table, then hides the menu behind a card-scan login panel; child screens open
 * inside this window, and CheckForDuplicateForm keeps one child per form type. WinForms timers
 * tick on the UI thread: one watches login expiry and the alarm table, one mirrors four I/O-module
 * inputs into alarm rows, one samples robot registers, one drives the stack light and door locks
 * from robot feedback, and two count logout and idle seconds. Session state lives in static fields
 * of Variables, and most menu handlers reset intLogoutIn so that using the menu keeps the session
 * alive.
 */
using EasyModbus;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace proDispensing
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Last light colour sent by timerLighting_Tick ("Red", "Green" or "Yellow"). It starts as
        /// null, so the first tick always sends a light command whichever branch runs.
        /// </summary>
        private string strPrevLight;
        /// <summary>
        /// Scratch query text shared by the constructor, handlers and timers. Each user rebuilds it
        /// before use, so nothing should rely on its value between calls.
        /// </summary>
        private string sql;//SQL for production
        /// <summary>
        /// Holds whichever result set was fetched last. It is overwritten by every GetRecords call
        /// that uses it.
        /// </summary>
        private DataTable tbl = new DataTable();
        private DBClass obj = new DBClass();

        /// <summary>
        /// The timers are enabled in InitializeComponent, but their ticks arrive through the
        /// message loop. None can run before this constructor has filled strMoxaIP and strRobotIP.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // Hides every top-level item except Logout, so only the login panel is usable until
            // Login succeeds.
            SetMenu(false);
            
            Variables.strMachineStatus = "Initializing...";

            sql = "select * from tbl_setting";
            tbl = obj.GetRecords(sql);
            // Only the first settings row is used. An empty tbl_setting makes Rows[0] throw, and
            // the form is never built.
            strMoxaIP = tbl.Rows[0]["io_module_ip"].ToString();
            strRobotIP = tbl.Rows[0]["robot_ip"].ToString();
            // The static copy is what frmMain_FormClosing uses to unlock the door after this
            // instance's own fields are no longer in play.
            Variables.strMoxaIP = strMoxaIP;

            // Opened at start-up. CloseAllForms skips frmCommLogs by name, so it stays open across
            // logouts and recipe changes.
            frmCommLogs cComm = new frmCommLogs();//call communication status and tracebility

            bool boolResultComm = CheckForDuplicateForm(cComm);
            if (boolResultComm) return;

            if (!boolResultComm)
            {
                cComm.MdiParent = this;
                cComm.Show();
            }

            // frmCtrl is also exempt from CloseAllForms, so this startup instance normally
            // persists for the whole run.
            frmCtrl cManual = new frmCtrl();

            bool boolResulManual = CheckForDuplicateForm(cManual);
            if (boolResulManual) return;

            if (!boolResulManual)
            {
                cManual.MdiParent = this;
                cManual.Show();
            }

            // cManual is already an MDI child of the same type. This check therefore finds it,
            // activates it, and returns, and cMapping is never shown.
            frmCtrl cMapping = new frmCtrl();

            bool boolResultMapping = CheckForDuplicateForm(cMapping);
            if (boolResultMapping) return;

            if (!boolResultMapping)
            {
            }
        }

        /// <summary>
        /// Compares each MDI child's exact runtime type with newForm's type and activates every
        /// match. It returns true if at least one child matched. Callers build a new instance only
        /// to supply its type; when the result is true that instance is simply dropped, never
        /// shown.
        /// </summary>
        private bool CheckForDuplicateForm(System.Windows.Forms.Form newForm)
        {
            //return true if duplicate, else false
            bool boolResult = false;
            foreach (System.Windows.Forms.Form frm in this.MdiChildren)
            {
                if (frm.GetType() == newForm.GetType())
                {
                    frm.Activate();
                    boolResult = true;
                }
            }

            return boolResult;
        }

        /// <summary>
        /// While the startup frmCtrl is still open, this only brings it to the front. Unlike most
        /// handlers here, it does not reset the logout countdown.
        /// </summary>
        private void maintenanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCtrl cMapping = new frmCtrl();
            bool boolResultMapping = CheckForDuplicateForm(cMapping);
            if (boolResultMapping) return;

            if (!boolResultMapping)
            {
                cMapping.MdiParent = this;
                cMapping.Show();
            }
        }

        private void statusToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void maintConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restarts the auto-logout countdown at the configured number of seconds.
            // timerAutoLogout then lowers it by one each second.
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;

            frmCtrl cReset = new frmCtrl();
            bool boolResultReset = CheckForDuplicateForm(cReset);
            if (boolResultReset) return;

            if (!boolResultReset)
            {
                cReset.MdiParent = this;
                cReset.Show();
            }
        }

        private void manualModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;

            frmCtrl cManual = new frmCtrl();
            bool boolResulManual = CheckForDuplicateForm(cManual);
            if (boolResulManual) return;

            if (!boolResulManual)
            {
                cManual.MdiParent = this;
                cManual.Show();
            }
        }

        private void alarmCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;

            frmAlarmCode cAlarm = new frmAlarmCode();
            bool boolResultAlarm = CheckForDuplicateForm(cAlarm);
            if (boolResultAlarm) return;

            if (!boolResultAlarm)
            {
                cAlarm.MdiParent = this;
                cAlarm.Show();
            }
        }

        private void commLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the Maintenance item, this does not reset the logout countdown. It normally
            // re-activates the startup frmCommLogs.
            frmCommLogs cComm = new frmCommLogs();//call communication status and tracebility

            bool boolResultComm = CheckForDuplicateForm(cComm);
            if (boolResultComm) return;

            if (!boolResultComm)
            {
                cComm.MdiParent = this;
                cComm.Show();
            }
        }

        private void processToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
        }

        private void uPHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // UPH, Model A, Model B and login all use frmModelAB, so an already open model screen
            // is reused by any of them.
            frmModelAB cUPH = new frmModelAB();

            bool boolResultUPH = CheckForDuplicateForm(cUPH);
            if (boolResultUPH) return;

            if (!boolResultUPH)
            {
                cUPH.MdiParent = this;
                cUPH.Show();
            }
        }

        private void modelRecipeSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The recipe screen is refused while any alarm row is active. The user has to clear
            // alarms first, because the same activated flag is what timerCommand_Tick and
            // timerMoxa_Tick drive.
            sql = "select * from tbl_alarm where activated = '1'";
            tbl = obj.GetRecords(sql);
            if (tbl.Rows.Count > 0)
            {
                MessageBox.Show("Please Perform Reset Before You Change Recipe.");
            }
            else
            {
                Variables.intLogoutIn = Variables.intLogoutTimeSetting;
                // CloseAllForms runs first, so the duplicate check below can only match exempt
                // forms (frmCommLogs, frmCtrl), never an older frmModelSetting.
                CloseAllForms();
                frmModelSetting cSettingModel = new frmModelSetting();
                bool boolResultSettingModel = CheckForDuplicateForm(cSettingModel);
                if (boolResultSettingModel) return;

                if (!boolResultSettingModel)
                {
                    cSettingModel.MdiParent = this;
                    cSettingModel.Show();
                }
            }
        }

        private void operatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
            frmOperators cOperator = new frmOperators();
            bool boolResultOperator = CheckForDuplicateForm(cOperator);
            if (boolResultOperator) return;

            if (!boolResultOperator)
            {
                cOperator.MdiParent = this;
                cOperator.Show();
            }
        }

        private void shiftSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
            frmShiftSetting cShift = new frmShiftSetting();

            bool boolResultShift = CheckForDuplicateForm(cShift);
            if (boolResultShift) return;

            if (!boolResultShift)
            {
                cShift.MdiParent = this;
                cShift.Show();
            }
        }

        private void productTracibilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
        }

        /// <summary>
        /// Runs every 2000 ms. While the login panel shows, focus is forced back to the password
        /// box so typed or scanned input lands there; AcceptButton then submits it on Enter.
        /// </summary>
        private void timerCommand_Tick(object sender, EventArgs e)
        {
            if (panelLoginIn.Visible)
            {
                txtPassword.Focus();
            }

            // intLoginState becomes 0 when the auto-logout countdown runs out. A hidden panel
            // means a session is on screen, so the session is closed at most 2 s after expiry.
            // Once Logout shows the panel again, the condition stays false until the next login.
            if (Variables.intLoginState == 0 && !panelLoginIn.Visible)
            {
                Logout();
            }

            //Alarms
            sql = "select * from tbl_alarm where activated = '1'";
            // If any alarm is active and no frmAlarm is open, only the first returned row is
            // marked displayed = 1 and the alarm form is shown. If one is already open, it is
            // activated again on every tick.
            tbl = obj.GetRecords(sql);
            if (tbl.Rows.Count > 0)
            {
                frmAlarm cAlarm = new frmAlarm();
                bool boolResultAlarm = CheckForDuplicateForm(cAlarm);
                if (boolResultAlarm) return;

                if (!boolResultAlarm)
                {
                    sql = "update tbl_alarm set displayed = 1 ";
                    sql = sql + "where id = '" + tbl.Rows[0]["id"].ToString() + "'";
                    obj.RunInsertDeleteUpdateQry(sql);

                    cAlarm.MdiParent = this;
                    cAlarm.Show();
                }
            }
        }

        /// <summary>
        /// Both addresses are empty until the constructor copies them from tbl_setting.
        /// </summary>
        string strMoxaIP = "";
        string strRobotIP = "";
        /// <summary>
        /// Runs every 500 ms. Inputs are read only when intReadInput returns 1; any other result
        /// leaves the alarm rows untouched for that tick. Inputs 0 to 3 map in order to alarm codes
        /// '26' to '29'. A true input sets activated and displayed to 1; a false one clears both.
        /// For example, inputs true, false, false, false set code 26 and clear 27, 28 and 29. All
        /// four rows are rewritten on every successful read, even when nothing changed.
        /// </summary>
        private void timerMoxa_Tick(object sender, EventArgs e)
        {
            Moxa cMoxa = new Moxa();
            // One frmAlarm is made per tick. Once input 0 has shown it, the checks for inputs 1 to
            // 3 find it as an MDI child and only activate it.
            frmAlarm cAlarm = new frmAlarm();

            if (cMoxa.intReadInput(strMoxaIP, cMoxa.intIOModulePort, 0) == 1)
            {
                if (cMoxa.boolInputValue[0])
                {
                    sql = "update tbl_alarm set activated = 1, displayed = 1 ";
                    sql += "where alarm_code = '26' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                    bool boolResultAlarm = CheckForDuplicateForm(cAlarm);

                    if (!boolResultAlarm)
                    {
                        cAlarm.MdiParent = this;
                        cAlarm.Show();
                    }
                }
                else
                {
                    sql = "update tbl_alarm set activated = 0, displayed = 0 ";
                    sql += "where alarm_code = '26' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                }

                if (cMoxa.boolInputValue[1])
                {
                    sql = "update tbl_alarm set activated = 1, displayed = 1 ";
                    sql += "where alarm_code = '27' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                    bool boolResultAlarm = CheckForDuplicateForm(cAlarm);

                    if (!boolResultAlarm)
                    {
                        cAlarm.MdiParent = this;
                        cAlarm.Show();
                    }
                }
                else
                {
                    sql = "update tbl_alarm set activated = 0, displayed = 0 ";
                    sql += "where alarm_code = '27' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                }

                if (cMoxa.boolInputValue[2])
                {
                    sql = "update tbl_alarm set activated = 1, displayed = 1 ";
                    sql += "where alarm_code = '28' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                    bool boolResultAlarm = CheckForDuplicateForm(cAlarm);

                    if (!boolResultAlarm)
                    {
                        cAlarm.MdiParent = this;
                        cAlarm.Show();
                    }
                }
                else
                {
                    sql = "update tbl_alarm set activated = 0, displayed = 0 ";
                    sql += "where alarm_code = '28' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                }

                if (cMoxa.boolInputValue[3])
                {
                    sql = "update tbl_alarm set activated = 1, displayed = 1 ";
                    sql += "where alarm_code = '29' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                    bool boolResultAlarm = CheckForDuplicateForm(cAlarm);

                    if (!boolResultAlarm)
                    {
                        cAlarm.MdiParent = this;
                        cAlarm.Show();
                    }
                }
                else
                {
                    sql = "update tbl_alarm set activated = 0, displayed = 0 ";
                    sql += "where alarm_code = '29' ";
                    obj.RunInsertDeleteUpdateQry(sql);
                }
            }
        }

        private void logoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logout();
        }

        /// <summary>
        /// Idle time is logged before the user fields are cleared. CloseAllForms leaves the exempt
        /// forms open. The login panel is reset with the error hidden and the box empty, so the
        /// next scan starts fresh.
        /// </summary>
        private void Logout()
        {
            Variables cLogVariable = new Variables();
            cLogVariable.LogIdleTime(Variables.intIdleTime);

            Variables.strCurrentUser = "";
            Variables.strCurrentUserType = "";
            lblCurrentUser.Text = "";

            CloseAllForms();
            SetMenu(false);

            //Show Initial Window
            lblLoginErrorMsg.Visible = false;
            txtPassword.Clear();
            panelLoginIn.Visible = true;
            txtPassword.Focus();
        }

        /// <summary>
        /// Toggles the 13 top-level items. Logout is not in the list, so it is always visible.
        /// Drop-down items and the designer-hidden Shift Setting are not touched here.
        /// </summary>
        public void SetMenu(bool boolState)
        {
            statusToolStripMenuItem.Visible = boolState;
            modelRecipeSettingToolStripMenuItem.Visible = boolState;
            maintConfigToolStripMenuItem.Visible = boolState;
            manualModeToolStripMenuItem.Visible = boolState;
            uPHToolStripMenuItem.Visible = boolState;
            maintenanceToolStripMenuItem.Visible = boolState;
            alarmCodeToolStripMenuItem.Visible = boolState;
            reportsToolStripMenuItem.Visible = boolState;
            commLogsToolStripMenuItem.Visible = boolState;
            shutDownToolStripMenuItem.Visible = boolState;
            processToolStripMenuItem.Visible = boolState;
            operatorMgtToolStripMenuItem.Visible = boolState;
            accessLevelToolStripMenuItem.Visible = boolState;
        }

        /// <summary>
        /// Finds an active user whose rfid equals the box text, with the text escaped by
        /// MySqlHelper.EscapeString. With no match, only the error label appears and the panel
        /// stays up.
        /// </summary>
        public void Login()
        {
            string sql;
            DataTable tblUsers = new DataTable();
            DBClass cUserLogin = new DBClass();
            sql = "select * from tbl_users where rfid = '" + MySqlHelper.EscapeString(txtPassword.Text) + "' and active = '1'";
            tblUsers = cUserLogin.GetRecords(sql);

            if (tblUsers.Rows.Count > 0)
            {
                Variables cIdleTime = new Variables();
                Variables.intCumulativeIdleTime = cIdleTime.GetIdleTime();

                //Login Menu Setup
                Variables.boolIdleTimeCounting = true;
                Variables.intLogoutIn = Variables.intLogoutTimeSetting;
                Variables.intLoginState = 1;
                Variables.strCurrentUser = tblUsers.Rows[0]["name"].ToString();
                Variables.strCurrentUserId = tblUsers.Rows[0]["id"].ToString();
                Variables.strCurrentUserType = tblUsers.Rows[0]["role"].ToString();
                lblCurrentUser.Text = Variables.strCurrentUser;
                // SetMenu(true) must come before MenuSetup. MenuSetup narrows just some items, so
                // Maint Config, Manual Mode, UPH, Comm Logs, Shut Down and Process stay visible
                // for every logged-in user.
                SetMenu(true);
                MenuSetup(tblUsers.Rows[0]["id"].ToString(), tblUsers.Rows[0]["role"].ToString());

                Variables cActLog = new Variables();
                cActLog.SaveActivityLog(tblUsers.Rows[0]["id"].ToString(), "Login");

                // All users are cleared first and then this user is flagged, so at most one row
                // has logged_in = 1 afterwards.
                sql = "update tbl_users set logged_in = 0";
                cUserLogin.RunInsertDeleteUpdateQry(sql);
                sql = "update tbl_users set logged_in = 1 where id = '" + tblUsers.Rows[0]["id"].ToString() + "'";
                cUserLogin.RunInsertDeleteUpdateQry(sql);

                //Get Recipe
                sql = "select * from tbl_recipe where selected = 1";
                // tblUsers is reused for the recipe query; the user values have already been
                // copied out. Int16.Parse throws if qty is not numeric or lies outside
                // -32768..32767.
                tblUsers = cUserLogin.GetRecords(sql);
                if (tblUsers.Rows.Count > 0) Variables.intRunQty = Int16.Parse(tblUsers.Rows[0]["qty"].ToString());
                if (tblUsers.Rows.Count > 0) Variables.strCurrentModelId = tblUsers.Rows[0]["id"].ToString();
                // model_number "1" and "2" both open frmModelAB. Any other value, or no selected
                // recipe, opens no model screen.
                if(tblUsers.Rows.Count > 0 && tblUsers.Rows[0]["model_number"].ToString() == "1")
                {
                    frmModelAB cModelA = new frmModelAB();
                    bool boolResult = CheckForDuplicateForm(cModelA);
                    if (boolResult) return;

                    if (!boolResult)
                    {
                        cModelA.MdiParent = this;
                        cModelA.Show();
                    }
                }
                else if (tblUsers.Rows.Count > 0 && tblUsers.Rows[0]["model_number"].ToString() == "2")
                {
                    frmModelAB cModelB = new frmModelAB();
                    bool boolResultModelB = CheckForDuplicateForm(cModelB);
                    if (boolResultModelB) return;

                    if (!boolResultModelB)
                    {
                        cModelB.MdiParent = this;
                        cModelB.Show();
                    }
                }

                panelLoginIn.Visible = false;
            }
            else
            {
                lblLoginErrorMsg.Visible = true;
            }
        }

        /// <summary>
        /// A row for this user in tbl_access_level takes precedence; otherwise the row for the role
        /// is used. If neither exists, Rows[0] below throws IndexOutOfRangeException. Only the
        /// first row is read, and a column shows its item only when its text is exactly "1".
        /// </summary>
        private void MenuSetup(string strUserId, string strRole)
        {
            //READ ACCESS LEVEL
            string sql;
            DataTable tblRole = new DataTable();
            DBClass cRole = new DBClass();

            sql = "SELECT * FROM tbl_access_level ";
            sql = sql + "where user_id = '" + strUserId + "' ";
            tblRole = cRole.GetRecords(sql);

            if (tblRole.Rows.Count > 0)
            {
            }
            else
            {
                sql = "SELECT * FROM tbl_access_level ";
                sql = sql + "where role = '" + strRole + "' ";
                tblRole = cRole.GetRecords(sql);
            }

            // door_status controls the whole Status menu, which holds both Door Status and IO
            // Status.
            if (tblRole.Rows[0]["door_status"].ToString() == "1") statusToolStripMenuItem.Visible = true; else statusToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["model_recepi_setting"].ToString() == "1") modelRecipeSettingToolStripMenuItem.Visible = true; else modelRecipeSettingToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["user_operator_entry"].ToString() == "1") operatorMgtToolStripMenuItem.Visible = true; else operatorMgtToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["alarm_code_config"].ToString() == "1") alarmCodeToolStripMenuItem.Visible = true; else alarmCodeToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["reports"].ToString() == "1") reportsToolStripMenuItem.Visible = true; else reportsToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["product_traceability"].ToString() == "1") productTracibilityToolStripMenuItem.Visible = true; else productTracibilityToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["maintenance_traceability"].ToString() == "1") maintenanceTracibilityToolStripMenuItem.Visible = true; else maintenanceTracibilityToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["downtime_traceability"].ToString() == "1") downtimeTracibilityToolStripMenuItem.Visible = true; else downtimeTracibilityToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["maintenance_update"].ToString() == "1") maintenanceToolStripMenuItem.Visible = true; else maintenanceToolStripMenuItem.Visible = false;
            if (tblRole.Rows[0]["access_level"].ToString() == "1") accessLevelToolStripMenuItem.Visible = true; else accessLevelToolStripMenuItem.Visible = false;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void modelAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
            CloseAllForms();
            frmModelAB cModelA = new frmModelAB();
            bool boolResult = CheckForDuplicateForm(cModelA);
            if (boolResult) return;

            if (!boolResult)
            {
                cModelA.MdiParent = this;
                cModelA.Show();
            }
        }

        private void modelBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
            CloseAllForms();
            frmModelAB cModelB = new frmModelAB();
            bool boolResultModelB = CheckForDuplicateForm(cModelB);
            if (boolResultModelB) return;

            if (!boolResultModelB)
            {
                cModelB.MdiParent = this;
                cModelB.Show();
            }
        }

        /// <summary>
        /// Iterates backwards because Close removes the form from Application.OpenForms, and a
        /// forward loop would skip the next entry. Forms are kept by their Name property rather
        /// than their type. The loop covers every open form in the application, not just MDI
        /// children.
        /// </summary>
        private void CloseAllForms()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i].Name != "frmMain" &&
                    Application.OpenForms[i].Name != "frmLogin" &&
                    Application.OpenForms[i].Name != "frmCommLogs" &&
                    Application.OpenForms[i].Name != "frmCtrl"
                    )
                {
                    Application.OpenForms[i].Close();
                }
            }
        }

        /// <summary>
        /// Reads Robot Signal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerSignal_Tick(object sender, EventArgs e)
        {
            Robot cRobot = new Robot();

            // Each reading is stored as text behind a letter tag, so a returned 3 becomes "R,3",
            // "S,3" or "E,3".
            Variables.strReceivedString = "R," + cRobot.RobotFeedback(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotFeedbackPosition).ToString();

            Variables.strReceivedString = "S," + cRobot.RobotStation(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotStationPosition).ToString();

            Variables.strAlarmString = "E," + cRobot.RobotAlarm(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotAlarmPosition).ToString();
        }

        /// <summary>
        /// Runs every 1000 ms on three robot registers read through RobotFeedback: alarm, readiness
        /// and station.
        /// </summary>
        private void timerLighting_Tick(object sender, EventArgs e)
        {
            int intAlarmOn;
            int intRobotReady;
            int intRobotStation;

            Robot cRobot = new Robot();
            Moxa cMoxa = new Moxa();

            intAlarmOn = cRobot.RobotFeedback(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotAlarmPosition);
            intRobotReady = cRobot.RobotFeedback(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotReadynessPosition);
            intRobotStation = cRobot.RobotFeedback(strRobotIP, cRobot.intRobotStatusPort, cRobot.intRobotStationPosition);
            ///////////////////////////////////RED light setting////////////////////////////////////////////

            if (intAlarmOn != 0)
            {
                // The guard sends the red command only on a change of colour. Status becomes ALARM
                // only on that change, so a later IDLE from the station check is not overwritten
                // while the alarm persists.
                if (strPrevLight != "Red")
                {
                    Variables.strMachineStatus = "ALARM";
                    cMoxa.RedLightOn(strMoxaIP);
                    strPrevLight = "Red";
                }

                // Station value 7 sets IDLE and unlocks the upper door on every tick while the
                // alarm stays on.
                if (intRobotStation == 7)
                {
                    Variables.strMachineStatus = "IDLE";
                    cMoxa.UnlockUpperDoor(strMoxaIP);
                }
            }

            //////////////////////////////////////////////////////////////////////////////////////////
            else
            {
                // Without the bypass, both doors are re-locked on every tick with no alarm. This
                // also undoes the unlock above once the alarm clears.
                if (Variables.intDoorsIOBypass == 0)
                {
                    cMoxa.LockUpperDoor(strMoxaIP);
                    cMoxa.LockLowerDoor(strMoxaIP);
                }
                ///////////////////////Green and Yellow light setting/////////////////
                if (intRobotReady == 0)
                {
                    // Returning early skips the status update as well, so status changes only when
                    // the colour changes. For example, readiness values 0, 0, 1 on successive
                    // ticks give green with RUNNING, then nothing, then yellow with READY. After
                    // an alarm clears, strPrevLight is still "Red", so green or yellow is sent at
                    // once.
                    if (strPrevLight == "Green")
                    {
                        return;
                    }

                    // A STOPPING status is kept when the light turns green, so RUNNING does not
                    // replace it.
                    if (Variables.strMachineStatus == "STOPPING")
                    {
                    }
                    else
                    {
                        Variables.strMachineStatus = "RUNNING";
                    }
                    cMoxa.GreenLightOn(strMoxaIP);
                    strPrevLight = "Green";
                }
                else
                {
                    if (strPrevLight == "Yellow")
                    {
                        return;
                    }
                    Variables.strMachineStatus = "READY";
                    cMoxa.YellowLightOn(strMoxaIP);
                    strPrevLight = "Yellow";
                }
                ///////////////////////////////////////////////////////////////////////
            }
        }

        /// <summary>
        /// Resets the door bypass to 0 and locks both doors before the first display, using the
        /// address the constructor already loaded.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            txtPassword.Focus();
            Moxa cMoxa = new Moxa();
            Variables.intDoorsIOBypass = 0;
            cMoxa.LockLowerDoor(strMoxaIP);
            cMoxa.LockUpperDoor(strMoxaIP);

            //Version Display
            this.Text = this.Text + " " + Variables.strCurrentVersion;
        }

        private void accessLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
            CloseAllForms();

            frmAccessLevel cAccessLevel = new frmAccessLevel();
            bool boolResultAccessLevel = CheckForDuplicateForm(cAccessLevel);
            if (boolResultAccessLevel) return;

            if (!boolResultAccessLevel)
            {
                cAccessLevel.MdiParent = this;
                cAccessLevel.Show();
            }
        }

        /// <summary>
        /// Ticks once a second. A setting of 300, for example, logs the user out about 300 s after
        /// the last countdown reset; timerCommand_Tick acts on the state within 2 s.
        /// </summary>
        private void timerAutoLogout_Tick(object sender, EventArgs e)
        {
            if (Variables.intLogoutIn > 0) Variables.intLogoutIn--;
            else Variables.intLoginState = 0;
        }

        private void operatorMgtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;

        }

        private void maintenanceTracibilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;

        }

        private void downtimeTracibilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;

        }

        /// <summary>
        /// While boolIdleTimeCounting is set, adds one second per tick to both the session counter
        /// and the cumulative counter loaded at login. The catch path restarts the session counter
        /// at 1.
        /// </summary>
        private void timerIdleTime_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Variables.boolIdleTimeCounting)
                {
                    Variables.intIdleTime++;
                    Variables.intCumulativeIdleTime++;
                }
            }
            catch
            {
                if (Variables.boolIdleTimeCounting) Variables.intIdleTime = 1;
            }
        }

        private void doorStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;
            // Door Status and IO Status each get one child per form type through
            // CheckForDuplicateForm, like the other menu screens.
            frmMachineStatus cMS = new frmMachineStatus();
            bool boolResultMS = CheckForDuplicateForm(cMS);
            if (boolResultMS) return;

            if (!boolResultMS)
            {
                cMS.MdiParent = this;
                cMS.Show();
            }
        }

        private void iOStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Variables.intLogoutIn = Variables.intLogoutTimeSetting;

            frmIOList cIO = new frmIOList();
            bool boolResultIO = CheckForDuplicateForm(cIO);
            if (boolResultIO) return;

            if (!boolResultIO)
            {
                cIO.MdiParent = this;
                cIO.Show();
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Idle time is logged and the lower door is unlocked through the static Moxa address
            // copied in the constructor.
            Variables cLogVariable = new Variables();
            cLogVariable.LogIdleTime(Variables.intIdleTime);

            Moxa cMoxa = new Moxa();
            cMoxa.UnlockLowerDoor(Variables.strMoxaIP);
        }
    }
}
