/*
 * Opens each screen reachable from frmMain's menus by calling the menu handlers, then checks what
 * each screen writes to the robot and IO module arrays and to the database. Every test starts from
 * Hmi.Main and fetches child forms with Child, which stops their timers, so refreshes happen only
 * when a test calls a tick handler. Message boxes are closed and captured by Answering, and their
 * texts are compared in full, so any change in wording fails the test. Rows a test inserts are
 * first deleted by card number, so a rerun does not find an earlier copy.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static proDispensing.Tests.Hmi;

namespace proDispensing.Tests
{
    // The screens frmMain opens: shared/JOBS.md 7, 9, 10, 11, 12, 13, 14 and 16.
    public class ScreenTests
    {
        [Fact]
        public void ControlPanelShowsRegistersSendsStartsAndStops()
        {
            frmMain cMain = Main();
            Login(cMain, "0000000000"); //--frmModelAB, which Start opens, names the logged-in operator
            // The process screen opened at login is disposed, so the later Child<frmModelAB> check
            // shows that Start opened a new one.
            Child<frmModelAB>(cMain).Dispose();
            frmCtrl cCtrl = Child<frmCtrl>(cMain);
            RobotDevice.intRegisters[131] = 7;
            RobotDevice.intRegisters[132] = 8;
            RobotDevice.intRegisters[133] = 9;
            // One refresh tick copies registers 131 to 133 into their text boxes. Registers 132
            // and 133 are reset right after so no station or error value leaks into other tests.
            Call(cCtrl, "timerRegisters_Tick");
            RobotDevice.intRegisters[132] = RobotDevice.intRegisters[133] = 0;
            Assert.Equal(new[] { "7", "8", "9" }, new[] { Get<TextBox>(cCtrl, "txt131").Text, Get<TextBox>(cCtrl, "txt132").Text, Get<TextBox>(cCtrl, "txt133").Text });
            Assert.Equal(0, Connections("127.0.0.22"));

            Get<TextBox>(cCtrl, "txtPosition").Text = "140";
            Get<TextBox>(cCtrl, "txtValue").Text = "42";
            // Writes txtValue into the register numbered by txtPosition: 42 into register 140.
            Call(cCtrl, "btnValue_Click");
            Assert.Equal(42, RobotDevice.intRegisters[140]);

            // With position 128 and recipe 2 selected, Start is expected to put 2 into register
            // 128, open the process screen and set coils 4 and 6. The coils are cleared first so
            // the check shows Start set them.
            Get<TextBox>(cCtrl, "txtPosition").Text = "128";
            Select(Get<ListView>(cCtrl, "lvRecipe"), "2");
            Call(cCtrl, "lvRecipe_Click");
            MoxaDevice.boolCoils[4] = MoxaDevice.boolCoils[6] = false;
            Call(cCtrl, "btnStart_Click");
            Assert.Equal(2, RobotDevice.intRegisters[128]);
            Assert.NotNull(Child<frmModelAB>(cMain));
            Assert.True(MoxaDevice.boolCoils[4] && MoxaDevice.boolCoils[6]);

            // Register 129 is set to 1 first, so seeing it back at 0 shows Stop cleared it. Stop
            // is also expected to turn coils 4 and 6 off and coil 17 on.
            RobotDevice.intRegisters[129] = 1;
            Call(cCtrl, "btnStop_Click");
            Assert.Equal(new[] { 0, 0 }, new[] { RobotDevice.intRegisters[128], RobotDevice.intRegisters[129] });
            Assert.False(MoxaDevice.boolCoils[4] || MoxaDevice.boolCoils[6]);
            Assert.True(MoxaDevice.boolCoils[17]);

            Call(cCtrl, "btnStart_Click"); //--the process screen is open already: the doors still lock
            Assert.True(MoxaDevice.boolCoils[4] && MoxaDevice.boolCoils[6]);
            Select(Get<ListView>(cCtrl, "lvRecipe"), ""); //--no recipe chosen: the value is sent behind locked doors
            // Register and coils are reset, so the values seen after this Start were written by it
            // again, even with nothing selected.
            RobotDevice.intRegisters[128] = 0;
            MoxaDevice.boolCoils[4] = MoxaDevice.boolCoils[6] = false;
            Call(cCtrl, "btnStart_Click");
            Assert.Equal(2, RobotDevice.intRegisters[128]);
            Assert.True(MoxaDevice.boolCoils[4] && MoxaDevice.boolCoils[6]);
        }

        [Fact]
        public void DoorStatusShowsRobotRegistersOrSaysItCouldNotRead()
        {
            frmMain cMain = Main();
            // Register 30 at 160 and register 258 at 7 are expected to show True, False, True,
            // False in the first four rows and "Running" in row 7.
            RobotDevice.intRegisters[30] = 160;
            RobotDevice.intRegisters[258] = 7;
            Call(cMain, "doorStatusToolStripMenuItem_Click");
            frmMachineStatus cStatus = Child<frmMachineStatus>(cMain);
            Call(cStatus, "timerRefresh_Tick");
            ListView lvStatus = Get<ListView>(cStatus, "lvStatus");
            Assert.Equal(new[] { "True", "False", "True", "False" }, new[] { lvStatus.Items[0].SubItems[1].Text,
                lvStatus.Items[1].SubItems[1].Text, lvStatus.Items[2].SubItems[1].Text, lvStatus.Items[3].SubItems[1].Text });
            Assert.Equal("Running", lvStatus.Items[6].SubItems[1].Text);
            Assert.Equal(0, Connections("127.0.0.22"));

            // The robot address now points where nothing listens, so a new status form shows the
            // read failure message and an empty list.
            Sql("update tbl_setting set robot_ip = '127.0.0.29'");
            cStatus = new frmMachineStatus();
            Call(cStatus, "timerRefresh_Tick");
            Assert.Equal("Robot Could Not Be Read", Get<Label>(cStatus, "lblMessage").Text);
            Assert.Empty(Get<ListView>(cStatus, "lvStatus").Items);
        }

        [Fact]
        public void IOStatusListsTheWagoInputs()
        {
            frmMain cMain = Main();
            // With Wago coil 3 set, the IO list is expected to have 17 rows. Row 3 reads "True"
            // and unset row 2 reads "false", in lower case as the list writes it.
            WagoDevice.boolCoils[3] = true;
            Call(cMain, "iOStatusToolStripMenuItem_Click");
            frmIOList cIO = Child<frmIOList>(cMain);
            Call(cIO, "timerRefresh_Tick");
            WagoDevice.boolCoils[3] = false;
            ListView lvIO = Get<ListView>(cIO, "lvIO");
            Assert.Equal(17, lvIO.Items.Count);
            Assert.Equal("Loading tray 2_Cylinder1_ Close", lvIO.Items[6].Text);
            Assert.Equal("True", lvIO.Items[3].SubItems[1].Text);
            Assert.Equal("false", lvIO.Items[2].SubItems[1].Text);
            Assert.Equal(0, Connections("127.0.0.23"));
        }

        [Fact]
        public void RecipeSettingIsRefusedDuringAlarmElseChoosesAndSaves()
        {
            frmMain cMain = Main();
            // While any alarm is active, the recipe menu shows one message and does not open the
            // screen.
            Sql("update tbl_alarm set activated = 1 where alarm_code = '1'");
            List<string> strTexts = Answering(() => Call(cMain, "modelRecipeSettingToolStripMenuItem_Click"));
            Assert.Equal(new[] { "Please Perform Reset Before You Change Recipe." }, strTexts);
            Assert.Null(Child<frmModelSetting>(cMain));

            Sql("update tbl_alarm set activated = 0");
            Call(cMain, "modelRecipeSettingToolStripMenuItem_Click");
            frmModelSetting cSetting = Child<frmModelSetting>(cMain);
            // Select with no recipe chosen shows a message and leaves recipe 1 as the selection.
            Assert.Equal(new[] { "Please Select A Recipe." }, Answering(() => Call(cSetting, "btnSelect_Click")));
            Assert.Equal("1", Value("select id from tbl_recipe where selected = 1"));

            Select(Get<ListView>(cSetting, "lvRecipe"), "2");
            Call(cSetting, "lvRecipe_Click");
            Get<TextBox>(cSetting, "txtQty").Text = "55";
            // An empty target cycle time makes Save refuse with one message. After it is set to
            // 12, Save stores 55, 12 and the hold flag. Select then makes recipe 2 the only
            // selected row and loads intRunQty and strCurrentModelId.
            Get<TextBox>(cSetting, "txtTargetCycleTime").Text = "";
            Get<CheckBox>(cSetting, "chkOnRejectHold").Checked = true;
            Assert.Equal(new[] { "Please Enter A Valid Qty And Target Cycle Time." }, Answering(() => Call(cSetting, "btnSave_Click")));
            Get<TextBox>(cSetting, "txtTargetCycleTime").Text = "12";
            Answering(() => Call(cSetting, "btnSave_Click"));
            Answering(() => Call(cSetting, "btnSelect_Click"));
            Assert.Equal("55 12 1 1", Value("select concat_ws(' ', qty, target_cycle_time, on_reject_hold, selected) from tbl_recipe where id = 2"));
            Assert.Equal(1, Count("tbl_recipe where selected = 1"));
            Assert.Equal(55, Variables.intRunQty);
            Assert.Equal("2", Variables.strCurrentModelId);
        }

        [Fact]
        public void OperatorIsAddedThenEdited()
        {
            frmMain cMain = Main();
            // The card's row is removed first, so after the add exactly one user carries this card
            // and the id lookup returns a single value.
            Sql("delete from tbl_users where rfid = '1234567890'");
            Call(cMain, "operatorToolStripMenuItem_Click");
            frmOperators cOperators = Child<frmOperators>(cMain);
            Call(cOperators, "btnEmployeeAdd_Click");
            Get<TextBox>(cOperators, "txtEmployeeNo").Text = "E100";
            Get<TextBox>(cOperators, "txtEmployeeRFID").Text = "1234567890";
            Get<TextBox>(cOperators, "txtEmployeeName").Text = "New Operator";
            Get<ComboBox>(cOperators, "cboEmployeeRole").SelectedItem = "Operator";
            // Saves through the button's own click. The new row must be active and have the
            // Operator role.
            Answering(() => Get<Button>(cOperators, "btnEmployeeSave").PerformClick());
            string strId = Value("select id from tbl_users where rfid = '1234567890' and active = 1 and role = 'Operator'");
            ListView lvOperators = Get<ListView>(cOperators, "lvOperators");
            Select(lvOperators, strId);
            Assert.Single(lvOperators.SelectedItems);

            // Click loads the selected operator and Edit switches to editing it, so the next Save
            // updates the name in that same row.
            Call(cOperators, "lvOperators_Click");
            Call(cOperators, "btnEmployeeEdit_Click");
            Get<TextBox>(cOperators, "txtEmployeeName").Text = "Edited Operator";
            Answering(() => Get<Button>(cOperators, "btnEmployeeSave").PerformClick());
            Assert.Equal("Edited Operator", Value("select name from tbl_users where id = " + strId));
        }

        [Fact]
        public void AccessLevelBySelectionSetsTheUsersMenusAndSetByRoleDropsThem()
        {
            frmMain cMain = Main();
            Sql("delete from tbl_users where rfid = '5555555555'");
            Sql("insert into tbl_users (operator_no, rfid, name, role) values ('E555', '5555555555', 'Access Operator', 'Operator')");
            string strId = Value("select id from tbl_users where rfid = '5555555555'");
            Call(cMain, "accessLevelToolStripMenuItem_Click");
            frmAccessLevel cAccess = Child<frmAccessLevel>(cMain);
            // With nothing selected, both buttons refuse, each with its own message.
            Assert.Equal(new[] { "Please Select A User Or Role." }, Answering(() => Call(cAccess, "btnConfirm_Click")));
            Assert.Equal(new[] { "Please Select A User." }, Answering(() => Call(cAccess, "btnSetByRole_Click")));
            // Three rows with no user id exist in tbl_access_level before any user row is saved.
            Assert.Equal(3, Count("tbl_access_level where user_id = ''"));
            Select(Get<ListView>(cAccess, "lvOperators"), strId);
            Call(cAccess, "lvOperators_Click");
            // The new user has no row of their own yet, so this box loads unticked.
            Assert.True(Get<CheckBox>(cAccess, "chkMachineStatusControl").Checked == false);
            Get<CheckBox>(cAccess, "chkAlarmCodeSetting").Checked = true;
            // Confirm saves the ticked boxes as the selected user's own row.
            Assert.Equal(new[] { "Accessibility Setting Saved" }, Answering(() => Call(cAccess, "btnConfirm_Click")));
            Select(Get<ListView>(cAccess, "lvOperators"), "1"); //--no row of its own: nothing stays ticked
            Call(cAccess, "lvOperators_Click");
            Assert.False(Get<CheckBox>(cAccess, "chkAlarmCodeSetting").Checked);
            // The user is reselected so that Set By Role later acts on them.
            Select(Get<ListView>(cAccess, "lvOperators"), strId);
            Call(cAccess, "lvOperators_Click");

            // A fresh frmMain and a login with this card are expected to show the user's own row
            // in the menus: alarm codes on, status and access level off.
            cMain = Main();
            Login(cMain, "5555555555");
            Assert.True(Get<ToolStripMenuItem>(cMain, "alarmCodeToolStripMenuItem").Available);
            Assert.False(Get<ToolStripMenuItem>(cMain, "statusToolStripMenuItem").Available);
            Assert.False(Get<ToolStripMenuItem>(cMain, "accessLevelToolStripMenuItem").Available);

            // Set By Role deletes the user's own row, so the next login shows alarm codes off and
            // status on.
            Answering(() => Call(cAccess, "btnSetByRole_Click"));
            Assert.Equal(0, Count("tbl_access_level where user_id = '" + strId + "'"));
            cMain = Main();
            Login(cMain, "5555555555");
            Assert.False(Get<ToolStripMenuItem>(cMain, "alarmCodeToolStripMenuItem").Available);
            Assert.True(Get<ToolStripMenuItem>(cMain, "statusToolStripMenuItem").Available);
        }

        [Fact]
        public void AlarmTextIsSavedAndResetClearsActiveAlarms()
        {
            frmMain cMain = Main();
            // Two alarms are marked active and displayed before the screen opens, so Reset has
            // something to clear.
            Sql("update tbl_alarm set activated = 1, displayed = 1 where alarm_code in ('2', '27')");
            Call(cMain, "alarmCodeToolStripMenuItem_Click");
            frmAlarmCode cAlarmCode = Child<frmAlarmCode>(cMain);
            // The row is chosen by its table id, and clicking it loads that alarm's description
            // into the text box.
            Select(Get<ListView>(cAlarmCode, "lvAlarm"), Value("select id from tbl_alarm where alarm_code = '2'"));
            Call(cAlarmCode, "lvAlarm_Click");
            Assert.Equal("Gripper not open", Get<TextBox>(cAlarmCode, "txtDescription").Text);
            Get<TextBox>(cAlarmCode, "txtTroubleshoot").Text = "Check the gripper's air valve";
            Answering(() => Call(cAlarmCode, "btnSave_Click"));
            Assert.Equal("Check the gripper's air valve", Value("select alarm_troubleshoot from tbl_alarm where alarm_code = '2'"));

            // After Reset, no alarm may remain activated or displayed.
            Answering(() => Call(cAlarmCode, "btnReset_Click"));
            Assert.Equal(0, Count("tbl_alarm where activated = 1 or displayed = 1"));
        }

        [Fact]
        public void ClosingLogsIdleTimeAndUnlocksLowerDoors()
        {
            frmMain cMain = Main();
            // Opening frmMain has already set coils 6 and 7. Closing it is expected to add one
            // idle time row and turn both coils off.
            Assert.True(MoxaDevice.boolCoils[6] && MoxaDevice.boolCoils[7]);
            int intIdleLogs = Count("tbl_idle_time_log");
            cMain.Close();
            Assert.Equal(intIdleLogs + 1, Count("tbl_idle_time_log"));
            Assert.False(MoxaDevice.boolCoils[6] || MoxaDevice.boolCoils[7]);
        }
    }
}
