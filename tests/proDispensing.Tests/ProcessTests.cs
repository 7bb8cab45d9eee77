/*
 * Drives frmMain and the process screen frmModelAB by calling their timer and key handlers one at
 * a time, then checks the database rows, the device arrays and the controls. Each test starts from
 * Hmi.Main, so recipe, alarm and login rows begin the same way. The device arrays are shared
 * across tests, so values that later ticks would misread are set back after use. Counts are taken
 * before an action and expected to grow by exactly one, which keeps the checks valid on a database
 * that already holds rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static proDispensing.Tests.Hmi;

namespace proDispensing.Tests
{
    // frmMain's timers and the process screen: shared/JOBS.md 3, 4, 5, 6 and 8.
    public class ProcessTests
    {
        [Fact]
        public void AutoLogoutBringsTheLoginPanelBackAndLogsIdleTime()
        {
            frmMain cMain = Main();
            Login(cMain, "0000000000");
            int intIdleLogs = Count("tbl_idle_time_log");
            // A countdown of zero makes the next auto-logout tick log out at once instead of
            // waiting through the idle period.
            Variables.intLogoutIn = 0;
            Call(cMain, "timerAutoLogout_Tick");
            // The command tick runs after the logout tick. Only after both does the test expect
            // the login panel back, the process screen closed, the control panel open and the user
            // label empty.
            Call(cMain, "timerCommand_Tick");
            Assert.True(Get<Panel>(cMain, "panelLoginIn").Visible);
            Assert.False(Get<ToolStripMenuItem>(cMain, "accessLevelToolStripMenuItem").Available);
            Assert.Null(Child<frmModelAB>(cMain));
            Assert.NotNull(Child<frmCtrl>(cMain));
            Assert.Equal("", Get<ToolStripStatusLabel>(cMain, "lblCurrentUser").Text);
            // Each logout adds one row to the idle time log.
            Assert.Equal(intIdleLogs + 1, Count("tbl_idle_time_log"));
        }

        [Fact]
        public void StationChangeIsLoggedOnceAndRobotErrorRaisesItsAlarm()
        {
            frmMain cMain = Main();
            frmCommLogs cComm = Child<frmCommLogs>(cMain);
            // Station 2 with register 133 at 0 means only a station change happens, logged as
            // 'S,2'.
            RobotDevice.intRegisters[132] = 2;
            RobotDevice.intRegisters[133] = 0;
            int intLogs = Count("tbl_comm_log where rec_data = 'S,2'");
            Call(cMain, "timerSignal_Tick");
            // A second log tick with the station unchanged must not add another row, so the change
            // is logged once rather than once per tick.
            Call(cComm, "timerLogs_Tick");
            Call(cComm, "timerLogs_Tick");
            Assert.Equal(intLogs + 1, Count("tbl_comm_log where rec_data = 'S,2'"));
            // Zero connections after the signal tick shows the robot read closed its connection.
            Assert.Equal(0, Connections("127.0.0.22"));

            // An error code of 3 is expected to activate the alarm row with alarm_code '3' and to
            // write its text into the comm log box.
            RobotDevice.intRegisters[133] = 3;
            Call(cMain, "timerSignal_Tick");
            Call(cComm, "timerLogs_Tick");
            // Cleared right away so later ticks in other tests do not raise alarm 3 again.
            RobotDevice.intRegisters[133] = 0;
            Assert.Equal("1", Value("select activated from tbl_alarm where alarm_code = '3'"));
            Assert.Contains(">>ERR Gripper not close", Get<TextBox>(cComm, "txtCommLogs").Text);
        }

        [Fact]
        public void ActiveAlarmPopsUpAndIOModuleInputsSwitchAlarms()
        {
            frmMain cMain = Main();
            // The alarm is activated directly in the table; the command tick is then expected to
            // open frmAlarm showing its code and description.
            Sql("update tbl_alarm set activated = 1 where alarm_code = '5'");
            Call(cMain, "timerCommand_Tick");
            frmAlarm cAlarm = Child<frmAlarm>(cMain);
            Assert.NotNull(cAlarm);
            Assert.Contains("#5", Get<Label>(cAlarm, "lblAlarm").Text);
            Assert.Contains("Cylinder 2, tray 1 not off (Loading tray)", Get<Label>(cAlarm, "lblAlarm").Text);

            MoxaDevice.boolInputs[0] = MoxaDevice.boolInputs[1] = true; //--with the popup open, each input still switches its alarm
            Call(cMain, "timerMoxa_Tick");
            // group_concat ordered by id gives one value per alarm, so "1 1" means both alarm 26
            // and alarm 27 rows were switched on.
            Assert.Equal("1 1", Value("select group_concat(activated order by id separator ' ') from tbl_alarm where alarm_code in ('26', '27')"));
            MoxaDevice.boolInputs[0] = MoxaDevice.boolInputs[1] = false;
            Call(cMain, "timerMoxa_Tick");
            Assert.Equal("0 0", Value("select group_concat(activated order by id separator ' ') from tbl_alarm where alarm_code in ('26', '27')"));
        }

        [Fact]
        public void TowerLightAndDoorsFollowTheRobot()
        {
            frmMain cMain = Main();
            // The door bypass is off, so the lighting tick drives the door coils itself.
            Variables.intDoorsIOBypass = 0;
            // With register 133 non-zero and station 0, the tick is expected to set coil 16 and
            // report ALARM.
            RobotDevice.intRegisters[133] = 1;
            RobotDevice.intRegisters[132] = 0;
            Call(cMain, "timerLighting_Tick");
            Assert.True(MoxaDevice.boolCoils[16]);
            Assert.Equal("ALARM", Variables.strMachineStatus);
            // Station 7 with register 133 still at 1 gives IDLE, with coils 4 and 5 on.
            RobotDevice.intRegisters[132] = 7;
            Call(cMain, "timerLighting_Tick");
            Assert.True(MoxaDevice.boolCoils[4] && MoxaDevice.boolCoils[5]);
            Assert.Equal("IDLE", Variables.strMachineStatus);

            // No error and register 130 at 0 gives RUNNING. Coil 6 is cleared first, so finding it
            // set afterwards shows the tick set it.
            RobotDevice.intRegisters[133] = 0;
            RobotDevice.intRegisters[130] = 0;
            MoxaDevice.boolCoils[6] = false;
            Call(cMain, "timerLighting_Tick");
            Assert.True(MoxaDevice.boolCoils[18] && MoxaDevice.boolCoils[6]);
            Assert.False(MoxaDevice.boolCoils[16] || MoxaDevice.boolCoils[4]);
            Assert.Equal("RUNNING", Variables.strMachineStatus);

            RobotDevice.intRegisters[130] = 1;
            // With register 130 at 1 and the bypass on, coil 17 is expected and coils 18 and 6
            // stay off. The bypass is reset before the asserts so a failed assert still leaves it
            // at 0.
            Variables.intDoorsIOBypass = 1;
            MoxaDevice.boolCoils[6] = false;
            Call(cMain, "timerLighting_Tick");
            Variables.intDoorsIOBypass = 0;
            Assert.True(MoxaDevice.boolCoils[17]);
            Assert.False(MoxaDevice.boolCoils[18] || MoxaDevice.boolCoils[6]);
            Assert.Equal("READY", Variables.strMachineStatus);
        }

        [Fact]
        public void ProcessScreenStartsStopsAndHoldsOnReject()
        {
            frmMain cMain = Main();
            Login(cMain, "0000000000");
            frmModelAB cProcess = Child<frmModelAB>(cMain);
            // Clears registers 128 to 134 and coils 4 to 7, so every value checked after Start
            // must have been written by Start.
            Array.Clear(RobotDevice.intRegisters, 128, 7);
            Array.Clear(MoxaDevice.boolCoils, 4, 4);
            Get<Button>(cProcess, "btnStart").PerformClick();
            // Start writes 3 and 1 into registers 128 and 129, and the recipe quantity of 100 set
            // by Main into register 134.
            Assert.Equal(new[] { 3, 1 }, new[] { RobotDevice.intRegisters[128], RobotDevice.intRegisters[129] });
            Assert.Equal(100, RobotDevice.intRegisters[134]);
            Assert.True(MoxaDevice.boolCoils[4] && MoxaDevice.boolCoils[7]);

            // KeyPreview lets the form see keys before its controls do. Space has its key press
            // suppressed on key down and zeroes both registers on key up.
            Assert.True(cProcess.KeyPreview);
            KeyEventArgs eSpace = new KeyEventArgs(Keys.Space);
            Call(cProcess, "OnKeyDown", eSpace);
            Assert.True(eSpace.SuppressKeyPress);
            eSpace = new KeyEventArgs(Keys.Space);
            Call(cProcess, "OnKeyUp", eSpace);
            Assert.True(eSpace.Handled);
            Assert.Equal(new[] { 0, 0 }, new[] { RobotDevice.intRegisters[128], RobotDevice.intRegisters[129] });
            // S on key down alone repeats the Start writes.
            Call(cProcess, "OnKeyDown", new KeyEventArgs(Keys.S));
            Assert.Equal(new[] { 3, 1 }, new[] { RobotDevice.intRegisters[128], RobotDevice.intRegisters[129] });

            // Recipe 3 is saved with on-reject-hold ticked through the setting screen, and the
            // process screen is then reopened from the menu.
            Call(cMain, "modelRecipeSettingToolStripMenuItem_Click");
            frmModelSetting cSetting = Child<frmModelSetting>(cMain);
            Select(Get<ListView>(cSetting, "lvRecipe"), "3");
            Call(cSetting, "lvRecipe_Click");
            Get<CheckBox>(cSetting, "chkOnRejectHold").Checked = true;
            Answering(() => Call(cSetting, "btnSave_Click"));
            Call(cMain, "modelAToolStripMenuItem_Click");
            cProcess = Child<frmModelAB>(cMain);
            // Registers are cleared again, so 0 in register 129 after pressing S shows the hold
            // blocked the write and only the hold message appeared.
            Array.Clear(RobotDevice.intRegisters, 128, 7);
            List<string> strTexts = Answering(() => Call(cProcess, "OnKeyDown", new KeyEventArgs(Keys.S)));
            Assert.Equal(new[] { "Machine Held For Inspection" }, strTexts);
            Assert.Equal(0, RobotDevice.intRegisters[129]);

            Sql("update tbl_recipe set on_reject_hold = 0");
            Sql("update tbl_setting set io_module_ip = '127.0.0.29'"); //--no IO module: the doors do not lock, the robot does not start
            Call(cMain, "modelAToolStripMenuItem_Click");
            cProcess = Child<frmModelAB>(cMain);
            Assert.Equal(new[] { "Doors Could Not Be Locked." }, Answering(() => Call(cProcess, "btnStart_Click")));
            Assert.Equal(0, RobotDevice.intRegisters[128]);
        }

        [Fact]
        public void UnloadedAndRejectedUnitsAreRecordedOnceAndShown()
        {
            frmMain cMain = Main();
            // Station 0 first, so the station reads below count as changes.
            RobotDevice.intRegisters[132] = 0;
            Login(cMain, "0000000000");
            frmModelAB cProcess = Child<frmModelAB>(cMain);
            // A newly constructed frmModelAB starts with its process timer disabled, so its ticks
            // come only from this test.
            Assert.False(Get<Timer>(new frmModelAB(), "timerProcess").Enabled);
            Variables cVariables = new Variables();
            // Unit counts are read for model id '1', the recipe Main selected.
            int intCount = cVariables.GetUnitCount("", "1");
            int intComplete = Count("tbl_transactions where model_id = '1' and complete = 1");
            int intReject = Count("tbl_transactions where model_id = '1' and reject = 1");
            // Each step sets the station, lets frmMain's signal tick read it, then lets the
            // process screen act on it, the same path a real station change takes.
            Action<int> Station = intStation =>
            {
                RobotDevice.intRegisters[132] = intStation;
                Call(cMain, "timerSignal_Tick");
                Call(cProcess, "timerProcess_Tick");
            };

            Station(4);
            // After a single 4 there is no cycle time shown yet.
            Assert.Equal("", Get<Label>(cProcess, "lblCycleTime").Text); //--the first LOADING only starts the clock
            Station(5);
            // Station 5 reported twice in a row still adds exactly one complete record and one
            // counted unit.
            Station(5);
            Assert.Equal(intComplete + 1, Count("tbl_transactions where model_id = '1' and complete = 1"));
            Assert.Equal(intCount + 1, cVariables.GetUnitCount("", "1"));
            Assert.Equal(cVariables.GetUnitCount("", "1").ToString(), Get<Label>(cProcess, "lblUnitCount").Text);

            Station(4);
            // A new load followed by station 6 records exactly one reject.
            Station(6);
            Assert.Equal(intReject + 1, Count("tbl_transactions where model_id = '1' and reject = 1"));
            // A second, freshly made screen ticking while still at station 6 must not record the
            // same reject again.
            Call(new frmModelAB(), "timerProcess_Tick"); //--a screen opened at REJECT BIN finds that unit recorded
            Assert.Equal(intReject + 1, Count("tbl_transactions where model_id = '1' and reject = 1"));
            Assert.Equal(cVariables.GetUnitRejected("", "1").ToString(), Get<Label>(cProcess, "lblRejected").Text);
            string strCycleTime = Get<Label>(cProcess, "lblCycleTime").Text;
            // UPH is 3600 divided by the cycle time, truncated, followed by the status. For
            // example, a cycle time of 7.5 shows "480/" plus the status.
            Assert.Equal((int)(3600 / double.Parse(strCycleTime)) + "/" + Variables.strMachineStatus, Get<Label>(cProcess, "lblUph").Text);
            // Down time is shown as intIdleTime times 1000; for example, 2 shows "2000".
            Assert.Equal((Variables.intIdleTime * 1000).ToString(), Get<Label>(cProcess, "lblDownTime").Text);
        }
    }
}
