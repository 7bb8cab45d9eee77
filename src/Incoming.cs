/*
 * Turns short text messages into public state on this class. The first character picks a category,
 * the second comma-separated field picks a code within it, and the matching station name, feedback
 * flag or error flag is set. ProcessIncoming also sets strGlobalMachineStatus for each category.
 * Across calls it keeps dtStartTime, so the gap between two LOADING status messages becomes
 * strCycleTime. It returns 1 when a message is recognised and 0 otherwise, including when parsing
 * throws.
 */
using System;
using System.Windows.Forms;


namespace proDispensing
{
    class Incoming
    {
        #region"VARIABLES"
        /// <summary>
        /// Holds the name of the last station reported by an S message; an unrecognised station
        /// code leaves the previous name in place.
        /// </summary>
        public string strStation;
        /// <summary>
        /// Time of the last LOADING message. It stays DateTime.MinValue until the first one
        /// arrives, and the LOADING branch uses that to skip recording a cycle time on the first
        /// message.
        /// </summary>
        private DateTime dtStartTime;
        #endregion

        /// <summary>
        /// Returns 1 for a recognised category and code, 0 otherwise. For example, "E,12" sets
        /// boolError12 and status ALARM, then returns 1, while "X,1" returns 0 and changes nothing.
        /// Flags are only ever set to true here, never cleared.
        /// </summary>
        public int ProcessIncoming(string strIncomingString)
        {
            int intResult = 0;
            // Null input, an empty string (Substring(0, 1) throws) or a message without a comma
            // (index 1 is out of range after Split) all throw and are caught below, giving 0.
            try
            {
                string[] strIncomingSpliter;

                // Only the first character selects the category, so "STATUS,2" is handled the same
                // as "S,2".
                switch (strIncomingString.Substring(0, 1))
                {
                    case "S":                       //STATUS
                        // Status is set before the code is checked, so an S message with an
                        // unknown code such as "S,9" still switches status to RUNNING while
                        // returning 0.
                        strGlobalMachineStatus = "RUNNING";

                        strIncomingSpliter = strIncomingString.Split(',');        //split strIncomingString to array
                        
                        // Codes are compared as exact strings, so "04", or "4" followed by a space
                        // or carriage return, falls to the default; any fields after the second
                        // are ignored.
                        switch (strIncomingSpliter[1])
                        {
                            case "1":
                                strStation = "CLEANING BIN";
                                break;

                            case "2":
                                strStation = "DISPENSING";
                                break;

                            case "3":
                                strStation = "VISION";
                                break;

                            case "4":
                                strStation = "LOADING";

                                // Elapsed seconds since the previous LOADING; for example, two
                                // LOADING messages 42.5 seconds apart give strCycleTime "42.5". On
                                // the first call the difference is measured from DateTime.MinValue
                                // and then discarded.
                                TimeSpan timeDiff = DateTime.Now - dtStartTime;
                                double dblCycleTime = timeDiff.TotalSeconds;
                                if (dtStartTime != DateTime.MinValue) strCycleTime = dblCycleTime.ToString(); //--the first LOADING only starts the clock
                                // Reset after the check so each cycle time spans exactly one
                                // LOADING-to-LOADING interval.
                                dtStartTime = DateTime.Now;
                                break;

                            case "5":
                                strStation = "UNLOADING";
                                break;

                            case "6":
                                strStation = "REJECT BIN";
                                break;

                            case "7":
                                strStation = "HOME COMPLETE";
                                break;

                            default:
                                return 0;
                        }

                        break;

                    case "R":                       //ROBOT FEEDBACK
                        // As with status messages, READY is set before the feedback code is
                        // validated.
                        strGlobalMachineStatus = "READY";

                        strIncomingSpliter = strIncomingString.Split(',');        //split strIncomingString to array

                        switch (strIncomingSpliter[1])
                        {
                            case "1":
                                boolRobotFeedback1 = true;
                                break;

                            case "2":
                                boolRobotFeedback2 = true;
                                break;

                            case "3":
                                boolRobotFeedback3 = true;
                                break;

                            case "4":
                                boolRobotFeedback4 = true;
                                break;

                            default:
                                return 0;
                        }

                        break;

                    case "E":                       //ERROR
                        // ALARM is set before the error code is checked; only codes "1" to "25"
                        // set a flag.
                        strGlobalMachineStatus = "ALARM";

                        strIncomingSpliter = strIncomingString.Split(',');        //split strIncomingString to array

                        switch (strIncomingSpliter[1])
                        {
                            case "1":
                                boolError1 = true;
                                break;

                            case "2":
                                boolError2 = true;
                                break;

                            case "3":
                                boolError3 = true;
                                break;

                            case "4":
                                boolError4 = true;
                                break;

                            case "5":
                                boolError5 = true;
                                break;

                            case "6":
                                boolError6 = true;
                                break;

                            case "7":
                                boolError7 = true;
                                break;

                            case "8":
                                boolError8 = true;
                                break;

                            case "9":
                                boolError9 = true;
                                break;

                            case "10":
                                boolError10 = true;
                                break;

                            case "11":
                                boolError11 = true;
                                break;

                            case "12":
                                boolError12 = true;
                                break;

                            case "13":
                                boolError13 = true;
                                break;

                            case "14":
                                boolError14 = true;
                                break;

                            case "15":
                                boolError15 = true;
                                break;

                            case "16":
                                boolError16 = true;
                                break;

                            case "17":
                                boolError17 = true;
                                break;

                            case "18":
                                boolError18 = true;
                                break;

                            case "19":
                                boolError19 = true;
                                break;

                            case "20":
                                boolError20 = true;
                                break;

                            case "21":
                                boolError21 = true;
                                break;

                            case "22":
                                boolError22 = true;
                                break;

                            case "23":
                                boolError23 = true;
                                break;

                            case "24":
                                boolError24 = true;
                                break;

                            case "25":
                                boolError25 = true;
                                break;

                            default:
                                return 0;
                        }

                        break;

                    default:
                        // Any first character other than S, R or E returns 0 without touching
                        // state.
                        return 0;
                }
                
                // Reached only when both a category and a code matched, because each inner default
                // returns 0 early.
                intResult = 1;

            }

            catch
            {
                // Any exception, for example from malformed input, becomes result 0, so the return
                // value does not tell a parse failure apart from an unknown code.
                intResult = 0;
            }

            return intResult;
        }

        #region"VARIABLES"
        /// <summary>
        /// Set to true by R messages with codes 1 to 4; ProcessIncoming never resets them.
        /// </summary>
        public bool boolRobotFeedback1 = false;
        public bool boolRobotFeedback2 = false;
        public bool boolRobotFeedback3 = false;
        public bool boolRobotFeedback4 = false;

        /// <summary>
        /// Set to true by E messages with codes 1 to 25 and left true by ProcessIncoming.
        /// </summary>
        public bool boolError1 = false;
        public bool boolError2 = false;
        public bool boolError3 = false;
        public bool boolError4 = false;
        public bool boolError5 = false;
        public bool boolError6 = false;
        public bool boolError7 = false;
        public bool boolError8 = false;
        public bool boolError9 = false;
        public bool boolError10 = false;
        public bool boolError11 = false;
        public bool boolError12 = false;
        public bool boolError13 = false;
        public bool boolError14 = false;
        public bool boolError15 = false;
        public bool boolError16 = false;
        public bool boolError17 = false;
        public bool boolError18 = false;
        public bool boolError19 = false;
        public bool boolError20 = false;
        public bool boolError21 = false;
        public bool boolError22 = false;
        public bool boolError23 = false;
        public bool boolError24 = false;
        public bool boolError25 = false;

        /// <summary>
        /// Seconds between the two most recent LOADING messages, as text; empty until a second
        /// LOADING has arrived.
        /// </summary>
        public string strCycleTime = "";
        /// <summary>
        /// STOPPED until the first S, R or E message arrives. After that it reflects the category
        /// of the latest such message, even one whose code was rejected.
        /// </summary>
        public string strGlobalMachineStatus = "STOPPED";
        #endregion
    }
}
