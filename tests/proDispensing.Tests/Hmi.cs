/*
 * Sets up shared helpers for the xunit tests. Three Modbus Device objects each listen on port 502
 * of their own loopback address for the whole run, and tests read and set their register, coil and
 * input arrays directly. Main points the settings table at those addresses, resets alarm, login
 * and recipe rows, then opens frmMain with its timers off, so each tick runs only when a test
 * invokes it through Call. Get, Call and StopTimers reach non-public members by reflection.
 * Answering closes message boxes from a timer so modal dialogs do not block a test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using ModbusDevice;
using proDispensing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace proDispensing.Tests
{
    // Test helpers: the three device stand-ins on their own loopback addresses, the database, and the forms' private parts.
    static class Hmi
    {
        /// <summary>
        /// These static initializers run in textual order before any of the three fields is first
        /// read. The devices are then shared by every test, which is why test parallelization is
        /// turned off for the assembly.
        /// </summary>
        public static readonly Device MoxaDevice = Start("127.0.0.21");
        public static readonly Device RobotDevice = Start("127.0.0.22");
        public static readonly Device WagoDevice = Start("127.0.0.23");

        static Device Start(string strIP)
        {
            // Port 502 is the standard Modbus TCP port, and Connections looks for this same port.
            Device cDevice = new Device(strIP, 502);
            cDevice.Start();
            return cDevice;
        }

        public static void Sql(string sql)
        {
            // A new DBClass is made for each statement, and the SQL text is passed as written.
            new DBClass().RunInsertDeleteUpdateQry(sql);
        }

        public static string Value(string sql)
        {
            // Only the first column of the first row is read, so callers use this for single-value
            // queries such as count(*).
            return new DBClass().GetRecords(sql).Rows[0][0].ToString();
        }

        // frmMain as Program.Main starts it, on the stand-ins, with its timers left to the test.
        public static frmMain Main()
        {
            // The list is copied first because disposing a form removes it from
            // Application.OpenForms while that collection is being walked.
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList()) frm.Dispose();
            Sql("update tbl_setting set io_module_ip = '127.0.0.21', robot_ip = '127.0.0.22', wago_ip = '127.0.0.23'");
            Sql("update tbl_alarm set activated = 0, displayed = 0");
            Sql("update tbl_users set logged_in = 0");
            // (id = 1) yields 1 for recipe 1 and 0 for every other row, so only recipe 1 is
            // selected. Its quantity of 100 is what the start test later reads from register 134.
            Sql("update tbl_recipe set selected = (id = 1), qty = 100, target_cycle_time = 30, on_reject_hold = 0");
            // These static fields outlive any form, so values left by an earlier test are blanked
            // before the new frmMain reads them.
            Variables.strReceivedString = "";
            Variables.strAlarmString = "";
            frmMain cMain = new frmMain();
            // Show runs before the timers are stopped, so work done while the form loads still
            // happens; only the periodic ticks are held back.
            cMain.Show();
            StopTimers(cMain);
            // Children opened during startup have their own timers. Children opened later are
            // stopped by Child when a test fetches them.
            foreach (Form frm in cMain.MdiChildren) StopTimers(frm);
            return cMain;
        }

        public static void Login(frmMain cMain, string strCard)
        {
            // Fills the login box by field name and clicks the real button, so the form's own
            // click handler runs.
            Get<TextBox>(cMain, "txtPassword").Text = strCard;
            Get<Button>(cMain, "btnLogin").PerformClick();
        }

        public static int Count(string strWhere)
        {
            // strWhere is pasted after "from", so it names a table and may carry a where clause,
            // e.g. "tbl_recipe where selected = 1".
            return int.Parse(Value("select count(*) from " + strWhere));
        }

        // The program's open connections to a device stand-in: each read or write disconnects, so none stay open.
        public static int Connections(string strIP)
        {
            // Counts established connections to ip:502 across the whole machine. A count above 0
            // after a call means a connection opened by that call was left open.
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
                .Count(c => c.RemoteEndPoint.ToString() == strIP + ":502" && c.State == TcpState.Established);
        }

        public static void StopTimers(object obj)
        {
            // Only fields declared on the object's runtime type and typed exactly as the WinForms
            // Timer are disabled.
            foreach (FieldInfo fi in obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(Timer)) ((Timer)fi.GetValue(obj)).Enabled = false;
        }

        public static T Child<T>(Form cMain) where T : Form
        {
            // Returns null when no child of type T is open, which some tests assert. A found child
            // has its timers stopped before the test touches it.
            T frm = cMain.MdiChildren.OfType<T>().FirstOrDefault();
            if (frm != null) StopTimers(frm);
            return frm;
        }

        public static T Get<T>(object obj, string strName)
        {
            // Looks the field up on the runtime type only. A misspelled name gives a null
            // FieldInfo, and the call then fails at GetValue.
            return (T)obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        // Calls a private method; an event handler with no arguments given gets (null, EventArgs.Empty).
        public static object Call(object obj, string strName, params object[] args)
        {
            MethodInfo mi = obj.GetType().GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // A two-parameter method called with no arguments is treated as a (sender, e) handler.
            // One-argument methods such as OnKeyDown need their argument passed explicitly.
            if (args.Length == 0 && mi.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
            try
            {
                return mi.Invoke(obj, args);
            }
            catch (TargetInvocationException ex)
            {
                // Surfaces the exception thrown inside the invoked method instead of the
                // reflection wrapper; rethrowing it this way resets its stack trace.
                throw ex.InnerException;
            }
        }

        // Runs an action, closing each MessageBox it shows; returns their texts.
        public static List<string> Answering(Action action)
        {
            List<string> strTexts = new List<string>();
            // A WinForms timer ticks on the message loop, which a modal box keeps pumping, so
            // every 50 ms any box opened by action is found and closed.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only forms whose type is named MessageBoxForm are closed. Their text comes
                    // from msgbox_text when that field exists, otherwise from the window caption.
                    if (frm.GetType().Name != "MessageBoxForm") continue;
                    FieldInfo fi = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    strTexts.Add(fi == null ? frm.Text : (string)fi.GetValue(frm));
                    frm.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the timer even when action throws, so boxes opened
                // later are not closed behind a test's back.
                timer.Dispose();
            }
            return strTexts;
        }

        public static void Select(ListView lv, string strText)
        {
            // Selects every item whose text equals strText and deselects the rest, so text that
            // matches no item leaves nothing selected.
            foreach (ListViewItem lvi in lv.Items) lvi.Selected = lvi.Text == strText;
        }
    }
}
