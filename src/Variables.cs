/*
 * Holds the application's process-wide state in static fields and provides helpers that record and
 * summarise production activity in a MySQL database through DBClass. The statements built here are
 * assembled by string concatenation. String values pass through EscapeSql, and inserted dates and
 * times come from the local clock as yyyy-MM-dd and HH:mm:ss. The counting and summary methods
 * first ask the server for its current hour and then choose a shift. Hours 7 to 18 are the day
 * shift of the current date. Any other hour is the night shift, which covers hours 19 to 23 on one
 * date and 0 to 6 on the next. LogIdleTime reads strCurrentUserId and clears intIdleTime, and
 * Robot.DoorStatus writes intDoorStatus, so these statics are shared across classes.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;

namespace proDispensing
{
    /// <summary>
    /// Static members hold state shared by every caller. The instance methods still need a
    /// Variables object, although apart from strCommand they use only static fields and a fresh
    /// DBClass per call.
    /// </summary>
    class Variables
    {
        public static string strLineNo;
        public static string strStationNo;
        public static bool boolIdleTimeCounting = false;
        /// <summary>
        /// Reset to 0 by LogIdleTime after an idle period has been written to the log.
        /// </summary>
        public static int intIdleTime;
        public static int intCumulativeIdleTime;
        public static int intLogoutIn;
        public static string strReceivedString;
        public static string strAlarmString;
        public static string strMoxaIP;
        public static int intMoxaPort;
        /// <summary>
        /// Overwritten by Robot.DoorStatus with the raw door register on each successful read.
        /// </summary>
        public static int intDoorStatus;
        public static string strCurrentUser;
        public static string strCurrentUserId;
        public static string strCurrentUserType;
        public static string strMachineStatus;
        public static string strCurrentModelId;
        public static int intDoorsIOBypass;
        public static int intRunQty;
        public static int intLoginState;
        public static int intLogoutTimeSetting = 300;
        public string strCommand = "";
        public static string strCurrentVersion = "V1.0";

        /// <summary>
        /// Escapes characters with MySqlHelper.EscapeString so a value can sit inside single quotes
        /// in a statement. A null stays null, and string concatenation then treats it as empty, so
        /// the column receives an empty quoted value.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            return strValue == null ? null : MySqlHelper.EscapeString(strValue);
        }

        /// <summary>
        /// Writes one row to tbl_activity_log stamped with the local date and time, and returns 1
        /// once the statement has run. There is no catch, so any exception from the insert reaches
        /// the caller.
        /// </summary>
        public int SaveActivityLog(string strUserId, string strActivityDescription)
        {
            string strSQLString;
            DBClass DBC = new DBClass();

            strSQLString = "insert into tbl_activity_log (user_id, date, time, description) values (";
            strSQLString = strSQLString + "'" + EscapeSql(strUserId) + "', ";
            // Date and time go into separate columns. The shift queries below filter on DATE and
            // HOUR(time), so these formats must stay yyyy-MM-dd and 24-hour HH:mm:ss, or the hour
            // windows would select the wrong rows.
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
            strSQLString = strSQLString + "'" + EscapeSql(strActivityDescription) + "'";
            strSQLString += ")";


            DBC.RunInsertDeleteUpdateQry(strSQLString);

            return 1;
        }

        public int TurnOnGreenLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int PulseGreenLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOffGreenLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOnYellowLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int PulseYellowLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOffYellowLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOnRedLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int PulseRedLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOffRedLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOnBlueLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int PulseBlueLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOffBlueLight()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOnBuzzer()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int PulseBuzzer()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int TurnOffBuzzer()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int LockUpperFrontDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int LockUpperRearDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int LockLowerFrontDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int LockLowerRearDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int UnlockUpperFrontDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int UnlockUpperRearDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int UnlockLowerFrontDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int UnlockLowerRearDoor()
        {
            int intReturnValue = 0;
            try
            {
                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            return intReturnValue;
        }
        public int StartProcess(int intOperatorId, int intQty, string strDate, string strTime)
        {
            return 0;
        }
        public int EndProcess(int intOperatorId, int intQty, string strDate, string strTime)
        {
            return 0;
        }

        /// <summary>
        /// Inserts one tbl_transactions row for the user and model. Only the exact, case-sensitive
        /// text "Complete" sets complete = 1 and reject = 0. Any other value, including null,
        /// records the row as a reject.
        /// </summary>
        public void UpdateProductTraceability(string strUserId, string strModelId, string strTransactionType)
        {
            string strSQLString;
            DBClass DBC = new DBClass();

            strSQLString = "insert into tbl_transactions (user_id, date, time, model_id, complete, reject) values (";
            strSQLString = strSQLString + "'" + EscapeSql(strUserId) + "', ";
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
            strSQLString = strSQLString + "'" + EscapeSql(strModelId) + "', ";
            // Complete and reject are set opposite to each other, so a row is counted by
            // GetUnitCount or by GetUnitRejected, never both.
            if (strTransactionType == "Complete")
            {
                strSQLString += "1, ";
                strSQLString += "0)";
            }
            else
            {
                strSQLString += "0, ";
                strSQLString += "1)";
            }


            DBC.RunInsertDeleteUpdateQry(strSQLString);
        }
        /// <summary>
        /// Builds the same tbl_transactions row as the three-argument UpdateProductTraceability:
        /// "Complete" sets complete = 1, and anything else sets reject = 1.
        /// </summary>
        public void UpdateTransaction(string strUserId, string strModelId, string strTransactionType)
        {
            string strSQLString;
            DBClass DBC = new DBClass();

            strSQLString = "insert into tbl_transactions (user_id, date, time, model_id, complete, reject) values (";
            strSQLString = strSQLString + "'" + EscapeSql(strUserId) + "', ";
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
            strSQLString = strSQLString + "'" + EscapeSql(strModelId) + "', ";
            if (strTransactionType == "Complete")
            {
                strSQLString += "1, ";
                strSQLString += "0)";
            }
            else
            {
                strSQLString += "0, ";
                strSQLString += "1)";
            }
            

            DBC.RunInsertDeleteUpdateQry(strSQLString);
        }

        /// <summary>
        /// Logs an idle period against the user in the static strCurrentUserId, then resets the
        /// static intIdleTime to 0 so the next period starts from zero. The parameter hides the
        /// static field of the same name, so the value written is the argument, not the static.
        /// </summary>
        public void LogIdleTime(int intIdleTime)
        {
            string strSQLString;
            DBClass DBC = new DBClass();

            strSQLString = "insert into tbl_idle_time_log (user_id, date, time, idle_time) values (";
            strSQLString = strSQLString + "'" + EscapeSql(strCurrentUserId) + "', ";
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
            strSQLString = strSQLString + "'" + DateTime.Now.ToString("HH:mm:ss") + "', ";
            strSQLString = strSQLString + "'" + intIdleTime + "') ";

            DBC.RunInsertDeleteUpdateQry(strSQLString);
            // Runs only after the insert returns. If the insert throws, the static counter keeps
            // its value.
            Variables.intIdleTime = 0;
        }

        /// <summary>
        /// Counts the completed units of one model in the current shift, one per matching
        /// tbl_transactions row.
        /// </summary>
        public int GetUnitCount(string strUserId, string strModelId)
        {
            int intReturnValue = 0;
            string strSQLString;
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            DBClass DBC = new DBClass();

            // The hour comes from the database server, so choosing the shift uses the same clock
            // as the CURDATE() and NOW() filters below.
            strSQLString = "SELECT HOUR(NOW()) as timenow";
            MyDataTable = DBC.GetRecords(strSQLString);

            // Day shift when the server hour is 7 through 18. Hours 19 through 23 and 0 through 6
            // take the night branch.
            if (short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) >= 7 && short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) < 19)
            {
                strSQLString = "SELECT * FROM tbl_transactions WHERE model_id = '" + EscapeSql(strModelId) + "' ";
                strSQLString += "AND complete = 1 ";
                strSQLString += "AND (HOUR(time) BETWEEN 7 AND 18) ";
                strSQLString += "AND DATE = CURDATE() ";
                MyDataTable = DBC.GetRecords(strSQLString);
                intReturnValue = MyDataTable.Rows.Count;
            }
            else
            {
                strSQLString = "SELECT * FROM tbl_transactions WHERE model_id = '" + EscapeSql(strModelId) + "' ";
                strSQLString += "AND complete = 1 ";
                strSQLString += "AND (HOUR(time) between 0 and 6) ";
                // A night shift spans two dates, and DATE(NOW() - INTERVAL 8 HOUR) gives the date
                // it started. At 02:00 on day D this is 18:00 on D-1, so the 19–23 rows are read
                // from D-1 and the 0–6 rows from D-1 + 1 = D. At 21:00 on D it gives D, so the
                // early-morning rows are looked for on D+1.
                strSQLString += "AND DATE = DATE(NOW() - INTERVAL 8 HOUR) + INTERVAL 1 DAY ";
                MyDataTable = DBC.GetRecords(strSQLString);
                intReturnValue = MyDataTable.Rows.Count;

                strSQLString = "SELECT * FROM tbl_transactions WHERE model_id = '" + EscapeSql(strModelId) + "' ";
                strSQLString += "AND complete = 1 ";
                strSQLString += "AND (HOUR(time) between 19 and 23) ";
                strSQLString += "AND DATE = DATE(NOW() - INTERVAL 8 HOUR) ";
                MyDataTable = DBC.GetRecords(strSQLString);
                // Adding the evening window to the early-morning window gives the whole night
                // shift's total.
                intReturnValue += MyDataTable.Rows.Count;
            }

            return intReturnValue;
        }

        /// <summary>
        /// Sums idle_time from tbl_idle_time_log over the current shift for all users, using the
        /// same day and night windows and date arithmetic as GetUnitCount.
        /// </summary>
        public int GetIdleTime()
        {
            int intReturnValue = 0;
            string strSQLString;
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            DBClass DBC = new DBClass();

            strSQLString = "SELECT HOUR(NOW()) as timenow";
            MyDataTable = DBC.GetRecords(strSQLString);

            if (short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) >= 7 && short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) < 19)
            {
                strSQLString = "SELECT sum(idle_time) as total_idle_time FROM tbl_idle_time_log WHERE  (HOUR(time) BETWEEN 7 AND 18) ";
                strSQLString += "AND DATE = CURDATE() ";
                MyDataTable = DBC.GetRecords(strSQLString);
                try
                {
                    // When no rows match, SUM returns NULL, which int.Parse cannot read, so the
                    // catch sets this part to 0.
                    intReturnValue = int.Parse(MyDataTable.Rows[0]["total_idle_time"].ToString());
                }
                catch
                {
                    intReturnValue = 0;
                }
            }
            else
            {
                strSQLString = "SELECT sum(idle_time) as total_idle_time FROM tbl_idle_time_log WHERE  (HOUR(time) between 0 and 6) ";
                strSQLString += "AND DATE = DATE(NOW() - INTERVAL 8 HOUR) + INTERVAL 1 DAY ";
                MyDataTable = DBC.GetRecords(strSQLString);
                try
                {
                    intReturnValue = int.Parse(MyDataTable.Rows[0]["total_idle_time"].ToString());
                }
                catch
                {
                    intReturnValue = 0;
                }

                strSQLString = "SELECT sum(idle_time) as total_idle_time FROM tbl_idle_time_log WHERE  (HOUR(time) between 19 and 23) ";
                strSQLString += "AND DATE = DATE(NOW() - INTERVAL 8 HOUR) ";
                MyDataTable = DBC.GetRecords(strSQLString);
                try
                {
                    // The empty catch means an evening window with no rows leaves the
                    // early-morning total as it is instead of resetting it to zero.
                    intReturnValue += int.Parse(MyDataTable.Rows[0]["total_idle_time"].ToString());
                }
                catch
                {

                }
            }


            return intReturnValue;
        }

       
      
        /// <summary>
        /// Returns target_cycle_time from the first tbl_recipe row whose model_number equals the
        /// given id. short.Parse throws if no row matches or if the value is not a whole number
        /// within the short range.
        /// </summary>
        public int GetTargetCT(int intModelId)
        {
            string strSQLString;
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            DBClass DBC = new DBClass();

            strSQLString = "SELECT * from tbl_recipe where model_number = '" + intModelId.ToString() + "'";

            MyDataTable = DBC.GetRecords(strSQLString);
            return short.Parse(MyDataTable.Rows[0]["target_cycle_time"].ToString());
        }

        /// <summary>
        /// Runs the given query and works out the average cycle time in seconds from its time
        /// column: the span from the first row to the last, divided by the number of gaps between
        /// rows. Example: rows at 08:00:00, 08:01:00 and 08:03:00 give 180 seconds over 2 gaps, so
        /// 90. A single row gives 0. The query must return at least one row in time order, because
        /// the first and last rows are read before the row count is checked.
        /// </summary>
        public int GetActualCT(string strQuery)
        {
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            DBClass DBC = new DBClass();
            MyDataTable = DBC.GetRecords(strQuery);
            TimeSpan tsSpan = (TimeSpan)MyDataTable.Rows[MyDataTable.Rows.Count - 1]["time"] - (TimeSpan)MyDataTable.Rows[0]["time"];
            // The cast applies to TotalSeconds before the division, so the division is on integers
            // and truncates. For example, 100 seconds over 3 gaps gives 33.
            return MyDataTable.Rows.Count > 1 ? (int)tsSpan.TotalSeconds / (MyDataTable.Rows.Count - 1) : 0; //--seconds between the first and the last unit, per cycle

        }

        /// <summary>
        /// In the day shift, it summarises today's 07:00–18:59 transactions into today's Morning
        /// row of tbl_product_traceability and returns 0. In the night shift it writes nothing and
        /// returns the number of night transactions.
        /// </summary>
        public int UpdateProductTraceability()
        {
            int intReturnValue = 0;
            string strSQLString;
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            DBClass DBC = new DBClass();

            strSQLString = "SELECT HOUR(NOW()) as timenow";
            MyDataTable = DBC.GetRecords(strSQLString);

            if (short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) >= 7 && short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) < 19)
            {
                // Sorted by date and time so the first and last rows mark the start and end of the
                // shift. GetActualCT reruns this exact query text.
                strSQLString = "select * from tbl_transactions WHERE  (HOUR(time) BETWEEN 7 AND 18) AND date = CURDATE() order by date, time";
                MyDataTable = DBC.GetRecords(strSQLString);
                // With no day transactions, nothing is written and no Morning row is created.
                if (MyDataTable.Rows.Count == 0) return intReturnValue;
                string strStartDate;
                string strEndDate;
                string strStartTime;
                string strEndTime;
                int intActualCT;
                int intPrdQty;
                int intTargetCT;
                string strModelNo;
                string strCustomer;

                strStartDate = ((DateTime)MyDataTable.Rows[0]["date"]).ToString("yyyy-MM-dd");
                strEndDate = ((DateTime)MyDataTable.Rows[MyDataTable.Rows.Count - 1]["date"]).ToString("yyyy-MM-dd");
                strStartTime = MyDataTable.Rows[0]["time"].ToString();
                strEndTime = MyDataTable.Rows[MyDataTable.Rows.Count - 1]["time"].ToString();
                // Completed and rejected rows alike count toward both the quantity and the cycle
                // time.
                intActualCT = GetActualCT(strSQLString);
                intPrdQty = MyDataTable.Rows.Count;


                // The recipe is looked up only from the first transaction's model_id, matched
                // against tbl_recipe.id. A shift that ran several models is recorded under the
                // first one.
                strSQLString = "SELECT * from tbl_recipe where id = '" + EscapeSql(MyDataTable.Rows[0]["model_id"].ToString()) + "'";

                MyDataTable = DBC.GetRecords(strSQLString);
                intTargetCT = short.Parse(MyDataTable.Rows[0]["target_cycle_time"].ToString());
                strCustomer = MyDataTable.Rows[0]["customer"].ToString();
                strModelNo = MyDataTable.Rows[0]["model_number"].ToString();
                //save to traceability database


                strSQLString = "SELECT * from tbl_product_traceability where start_date = CURDATE() and shift = 'Morning'";
                // Keeps one Morning row per date. An existing row gets only its end date, end time
                // and output counter refreshed, so customer, model and both cycle times stay as
                // they were first inserted.
                MyDataTable = DBC.GetRecords(strSQLString);
                if (MyDataTable.Rows.Count > 0)
                {
                    strSQLString = "update tbl_product_traceability set end_date = '" + EscapeSql(strEndDate) + "', ";
                    strSQLString = strSQLString + "end_time = '" + EscapeSql(strEndTime) + "', ";
                    strSQLString = strSQLString + "output_counter = '" + intPrdQty + "' where start_date = CURDATE() and shift = 'Morning'";
                    DBC.RunInsertDeleteUpdateQry(strSQLString);
                }
                else
                {
                    strSQLString = "insert into tbl_product_traceability ";
                    strSQLString += "(customer, ";
                    strSQLString += "line_no, ";
                    strSQLString += "station_no, ";
                    strSQLString += "model_no, ";
                    strSQLString += "start_date, ";
                    strSQLString += "end_date, ";
                    strSQLString += "start_time, ";
                    strSQLString += "end_time, ";
                    strSQLString += "target_ct, ";
                    strSQLString += "actual_ct, ";
                    strSQLString += "output_counter, ";
                    strSQLString += "result, ";
                    strSQLString += "shift) values (";
                    strSQLString = strSQLString + "'" + EscapeSql(strCustomer) + "', ";
                    strSQLString = strSQLString + "'" + EscapeSql(strLineNo) + "', ";
                    strSQLString = strSQLString + "'" + EscapeSql(strStationNo) + "', ";
                    strSQLString = strSQLString + "'" + EscapeSql(strModelNo) + "', ";
                    strSQLString = strSQLString + "'" + EscapeSql(strStartDate) + "', ";
                    strSQLString = strSQLString + "'" + EscapeSql(strEndDate) + "', ";
                    strSQLString = strSQLString + "'" + EscapeSql(strStartTime) + "', ";
                    strSQLString = strSQLString + "'" + EscapeSql(strEndTime) + "', ";
                    strSQLString = strSQLString + "'" + intTargetCT + "', ";
                    strSQLString = strSQLString + "'" + intActualCT + "', ";
                    strSQLString = strSQLString + "'" + intPrdQty + "', ";
                    // A new row starts with result 0, and its shift is always 'Morning'.
                    strSQLString += "0, ";
                    strSQLString += "'Morning') ";

                    DBC.RunInsertDeleteUpdateQry(strSQLString);
                }
            }
            else
            {
                // The night branch only counts rows across both windows, with the same date
                // arithmetic as GetUnitCount but without the model or status filters.
                strSQLString = "select * from tbl_transactions WHERE (HOUR(time) between 0 and 6) AND DATE = DATE(NOW() - INTERVAL 8 HOUR) + INTERVAL 1 DAY order by date, time";
                MyDataTable = DBC.GetRecords(strSQLString);
               intReturnValue = MyDataTable.Rows.Count;



                strSQLString = "select * from tbl_transactions WHERE (HOUR(time) between 19 and 23) AND DATE = DATE(NOW() - INTERVAL 8 HOUR) order by date, time";
                MyDataTable = DBC.GetRecords(strSQLString);
                intReturnValue += MyDataTable.Rows.Count;
            }

            return intReturnValue;
        }

        /// <summary>
        /// Uses the same shift windows and date arithmetic as GetUnitCount, but counts rows with
        /// reject = 1 for the given model.
        /// </summary>
        public int GetUnitRejected(string strUserId, string strModelId)
        {
            int intReturnValue = 0;
            string strSQLString;
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            DBClass DBC = new DBClass();

            strSQLString = "SELECT HOUR(NOW()) as timenow";
            MyDataTable = DBC.GetRecords(strSQLString);

            if (short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) >= 7 && short.Parse(MyDataTable.Rows[0]["timenow"].ToString()) < 19)
            {
                strSQLString = "SELECT * FROM tbl_transactions WHERE model_id = '" + EscapeSql(strModelId) + "' ";
                strSQLString += "AND reject = 1 ";
                strSQLString += "AND (HOUR(time) BETWEEN 7 AND 18) ";
                strSQLString += "AND DATE = CURDATE() ";
                MyDataTable = DBC.GetRecords(strSQLString);
                intReturnValue = MyDataTable.Rows.Count;
            }
            else
            {
                strSQLString = "SELECT * FROM tbl_transactions WHERE model_id = '" + EscapeSql(strModelId) + "' ";
                strSQLString += "AND reject = 1 ";
                strSQLString += "AND (HOUR(time) between 0 and 6) ";
                strSQLString += "AND DATE = DATE(NOW() - INTERVAL 8 HOUR) + INTERVAL 1 DAY ";
                MyDataTable = DBC.GetRecords(strSQLString);
                intReturnValue = MyDataTable.Rows.Count;

                strSQLString = "SELECT * FROM tbl_transactions WHERE model_id = '" + EscapeSql(strModelId) + "' ";
                strSQLString += "AND reject = 1 ";
                strSQLString += "AND (HOUR(time) between 19 and 23) ";
                strSQLString += "AND DATE = DATE(NOW() - INTERVAL 8 HOUR) ";
                MyDataTable = DBC.GetRecords(strSQLString);
                intReturnValue += MyDataTable.Rows.Count;
            }

            return intReturnValue;
        }

        /// <summary>
        /// Returns true when at least one tbl_alarm row has activated = 1. One active alarm or many
        /// give the same result.
        /// </summary>
        public bool IsOnAlarm()
        {
            bool boolRetval = false;
            string strSQLString;
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            DBClass DBC = new DBClass();

            strSQLString = "select * from tbl_alarm where activated = 1";

            MyDataTable = DBC.GetRecords(strSQLString);
            if (MyDataTable.Rows.Count > 0) boolRetval = true;

            return boolRetval;
        }

        public void CreateProductTraceability(System.Data.DataTable MyDataTable, string strReport)
        {
            System.Data.DataTable dtData;
            string strDat;
            bool boolSuccess = true;
            string strReportPath = "C:\\dispenser\\traceability.csv";

            System.IO.StreamWriter objStreamWriter;
            System.Data.DataRow MyDataRow;
            try
            {
                objStreamWriter = new System.IO.StreamWriter("");

                strDat = "";
                strDat = "DATE,TIME,CARD NO,UNIT NO,OWNER,LOCATION,DESCRIPTION" + Environment.NewLine;
                int intCounter = 0;

            }
            catch
            {
            }


        }
    }

}
