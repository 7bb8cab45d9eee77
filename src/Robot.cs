/*
 * Reads machine state from the robot controller over Modbus TCP with EasyModbus. Each call opens
 * its own connection, reads one holding register at the address passed in, and disconnects in a
 * finally block, so no connection stays open between calls. DoorStatus splits its register into
 * eight door flags and also copies the raw value into the shared static Variables.intDoorStatus.
 * RobotStatus turns its register into a status text. These two methods catch failures and report
 * them through their return value, while the four plain readers let connection and read exceptions
 * reach the caller.
 */
using System;

namespace proDispensing
{
    class Robot
    {
        /// <summary>
        /// Default connection and register settings. The methods never read these fields
        /// themselves, so a caller must pass them, or other values, as arguments.
        /// </summary>
        public string strRobotIP = "192.168.1.9";
        public int intRobotStatusPort = 502;
        public int intRobotControlPort = 29999;
        public int intRobotStatusPosition = 258;
        public int intRobotDoorStatusPosition = 30;
        public int intRobotReadynessPosition = 130;
        public int intRobotFeedbackPosition = 131;
        public int intRobotStationPosition = 132;
        public int intRobotAlarmPosition = 133;
        /// <summary>
        /// Filled by DoorStatus. This value and the flags below keep their previous values when a
        /// read fails.
        /// </summary>
        public int intDoorStatus;
        public bool boolFrontUpper;
        public bool boolRearUpper;
        public bool boolFrontLower;
        public bool boolRearLower;
        public bool boolFrontLowerCylinder;
        public bool boolRearLowerCylinder;
        public bool boolUndefined1;
        public bool boolUndefined2;
        public string strRobotStatus;

        /// <summary>
        /// Returns 1 after a successful read and 0 if connecting or reading throws. The register is
        /// written in base 2 and padded on the left to eight characters, and character i becomes
        /// cBit[i], so cBit[0] is the highest of the eight bits. Example: register 5 gives "101",
        /// padded to "00000101", so only boolRearLowerCylinder (cBit[5]) and boolUndefined2
        /// (cBit[7]) become true. For values of 256 or more the string is longer than eight
        /// characters and only its first eight are used.
        /// </summary>
        public int DoorStatus(string strIP, int intPort, int intPosition)
        {
            int intReturnValue = 0;
            bool[] cBit = new bool[8];
            EasyModbus.ModbusClient modbusClient = new EasyModbus.ModbusClient(strIP, intPort);

            try
            {
                modbusClient.Connect();
               
                int[] readValue = modbusClient.ReadHoldingRegisters(intPosition, 1);
                intDoorStatus = readValue[0];
                // Copies the raw register into static shared state, so other code can read it
                // without holding this Robot instance.
                Variables.intDoorStatus = intDoorStatus;
                string strBit = Convert.ToString(intDoorStatus, 2);
                while (strBit.Length < 8) strBit = "0" + strBit;
                for (int i = 0; i < cBit.Length; i++)
                {
                    cBit[i] = strBit.Substring(i, 1) == "1" ? true : false;
                }

                boolFrontUpper = cBit[0];
                boolRearUpper = cBit[1];
                boolFrontLower = cBit[2];
                boolRearLower = cBit[3];
                boolFrontLowerCylinder = cBit[4];
                boolRearLowerCylinder = cBit[5];
                boolUndefined1 = cBit[6];
                boolUndefined2 = cBit[7];


                intReturnValue = 1;
            }
            catch
            {
                intReturnValue = 0;
            }
            finally
            {
                modbusClient.Disconnect();
            }
            return intReturnValue;
        }

        /// <summary>
        /// Returns the raw register value and sets strRobotStatus. Any value outside 0 to 7 sets
        /// "Undefined". A failed read also returns 8, so 8 can mean either a failure or a register
        /// that holds 8. On failure strRobotStatus is left unchanged.
        /// </summary>
        public int RobotStatus(string strIP, int intPort, int intPosition)
        {
            int intReturnValue = 8;
            EasyModbus.ModbusClient modbusClient = new EasyModbus.ModbusClient(strIP, intPort);
            try
            {
                modbusClient.Connect();

                int[] readValue = modbusClient.ReadHoldingRegisters(intPosition, 1);
                intReturnValue = readValue[0];

                switch (intReturnValue)
                {
                    case 0:
                        strRobotStatus = "Disconnected";
                        break;
                    case 1:
                        strRobotStatus = "Confirm Safety";
                        break;
                    case 2:
                        strRobotStatus = "Booting";
                        break;
                    case 3:
                        strRobotStatus = "Power Off";
                        break;
                    case 4:
                        strRobotStatus = "Power On";
                        break;
                    case 5:
                        strRobotStatus = "Idle";
                        break;
                    case 6:
                        strRobotStatus = "Backdrive";
                        break;
                    case 7:
                        strRobotStatus = "Running";
                        break;
                    default:
                        strRobotStatus = "Undefined";
                        break;
                }
            }
            catch
            {
                intReturnValue = 8;
            }
            finally
            {
                modbusClient.Disconnect();
            }
            return intReturnValue;
        }

        /// <summary>
        /// Returns the register value unchanged. There is no catch, so a connection or read
        /// exception reaches the caller after the finally block disconnects. RobotFeedback,
        /// RobotStation and RobotAlarm work the same way.
        /// </summary>
        public int RobotReadyness(string strIP, int intPort, int intPosition)
        {
            EasyModbus.ModbusClient modbusClient = new EasyModbus.ModbusClient(strIP, intPort);
            try
            {
                modbusClient.Connect();

                int[] readValue = modbusClient.ReadHoldingRegisters(intPosition, 1);
                return readValue[0];
            }
            finally
            {
                modbusClient.Disconnect();
            }
        }

        public int RobotFeedback(string strIP, int intPort, int intPosition)
        {
            EasyModbus.ModbusClient modbusClient = new EasyModbus.ModbusClient(strIP, intPort);
            try
            {
                modbusClient.Connect();

                int[] readValue = modbusClient.ReadHoldingRegisters(intPosition, 1);
                return readValue[0];
            }
            finally
            {
                modbusClient.Disconnect();
            }
        }

        public int RobotStation(string strIP, int intPort, int intPosition)
        {
            EasyModbus.ModbusClient modbusClient = new EasyModbus.ModbusClient(strIP, intPort);
            try
            {
                modbusClient.Connect();

                int[] readValue = modbusClient.ReadHoldingRegisters(intPosition, 1);
                return readValue[0];
            }
            finally
            {
                modbusClient.Disconnect();
            }
        }

        public int RobotAlarm(string strIP, int intPort, int intPosition)
        {
            EasyModbus.ModbusClient modbusClient = new EasyModbus.ModbusClient(strIP, intPort);
            try
            {
                modbusClient.Connect();

                int[] readValue = modbusClient.ReadHoldingRegisters(intPosition, 1);
                return readValue[0];
            }
            finally
            {
                modbusClient.Disconnect();
            }
        }
    }
}
