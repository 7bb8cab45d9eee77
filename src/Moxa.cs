/*
 * Drives a Modbus TCP I/O module through the EasyModbus client. Each read or write opens a new
 * connection, performs its operation and disconnects in a finally block, so no connection is held
 * between calls. WriteOutput sets one coil. SetOn and SetPulse write one value to a pair of
 * holding registers chosen by position. intReadInput copies discrete inputs into boolInputValue.
 * The door and light helpers combine these calls on intIOModulePort and discard their results, so
 * a failed write goes unreported to their callers.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using EasyModbus;

namespace proDispensing
{
    class Moxa
    {
        public string strIOModuleIP = "203.0.113.254";
        /// <summary>
        /// Port that every door and light helper passes on; 502 is the standard Modbus TCP port.
        /// </summary>
        public int intIOModulePort = 502;
        /// <summary>
        /// intReadInput writes only indexes 0 to 3 of this array, and a failed read leaves the
        /// previous values in place.
        /// </summary>
        public bool[] boolInputValue = new bool[8];

        /// <summary>
        /// Returns 1 when both the connection and the coil write succeed, and 0 when either throws;
        /// the exception is swallowed, so callers see only the flag.
        /// </summary>
        public int WriteOutput(string strIP, int intPort, int intPosition, bool boolValue)
        {
            int returnvalue = 0;

            // A new client is created for each call and nothing is reused, so each write costs a
            // full connect and disconnect.
            ModbusClient MoxaClient = new ModbusClient(strIP, intPort);
            try
            {
                MoxaClient.Connect();
                MoxaClient.WriteSingleCoil(intPosition, boolValue);
                returnvalue = 1;
            }
            catch
            {
                returnvalue = 0;
            }
            finally
            {
                // Runs on success and on failure alike, including when Connect itself threw.
                MoxaClient.Disconnect();
            }

            return returnvalue;
        }

        /// <summary>
        /// Writes 1 to two holding registers derived from the position: position p maps to
        /// registers 52 + p and 68 + p, so position 1 writes registers 53 and 69.
        /// </summary>
        public int SetOn(string strIP, int intPort, int intPosition)
        {
            int returnvalue = 0;

            ModbusClient MoxaClient = new ModbusClient(strIP, intPort);
            try
            {
                MoxaClient.Connect();
                // Positions outside 0 to 7 match no case, so nothing is written, yet the method
                // still returns 1 once the connection succeeds.
                switch (intPosition)
                {
                    case 0:
                        MoxaClient.WriteSingleRegister(52, 1);
                        MoxaClient.WriteSingleRegister(68, 1);
                        break;
                    case 1:
                        MoxaClient.WriteSingleRegister(53, 1);
                        MoxaClient.WriteSingleRegister(69, 1);
                        break;
                    case 2:
                        MoxaClient.WriteSingleRegister(54, 1);
                        MoxaClient.WriteSingleRegister(70, 1);
                        break;
                    case 3:
                        MoxaClient.WriteSingleRegister(55, 1);
                        MoxaClient.WriteSingleRegister(71, 1);
                        break;
                    case 4:
                        MoxaClient.WriteSingleRegister(56, 1);
                        MoxaClient.WriteSingleRegister(72, 1);
                        break;
                    case 5:
                        MoxaClient.WriteSingleRegister(57, 1);
                        MoxaClient.WriteSingleRegister(73, 1);
                        break;
                    case 6:
                        MoxaClient.WriteSingleRegister(58, 1);
                        MoxaClient.WriteSingleRegister(74, 1);
                        break;
                    case 7:
                        MoxaClient.WriteSingleRegister(59, 1);
                        MoxaClient.WriteSingleRegister(75, 1);
                        break;
                }
                returnvalue = 1;
            }
            catch
            {
                returnvalue = 0;
            }
            finally
            {
                MoxaClient.Disconnect();
            }

            return returnvalue;
        }

        /// <summary>
        /// Uses the same register mapping as SetOn but writes 1000 instead of 1; position 0, which
        /// RedLightOn and BuzzerOn use, writes registers 52 and 68.
        /// </summary>
        public int SetPulse(string strIP, int intPort, int intPosition)
        {
            int returnvalue = 0;

            ModbusClient MoxaClient = new ModbusClient(strIP, intPort);
            try
            {
                MoxaClient.Connect();
                switch (intPosition)
                {
                    case 0:
                        MoxaClient.WriteSingleRegister(52, 1000);
                        MoxaClient.WriteSingleRegister(68, 1000);
                        break;
                    case 1:
                        MoxaClient.WriteSingleRegister(53, 1000);
                        MoxaClient.WriteSingleRegister(69, 1000);
                        break;
                    case 2:
                        MoxaClient.WriteSingleRegister(54, 1000);
                        MoxaClient.WriteSingleRegister(70, 1000);
                        break;
                    case 3:
                        MoxaClient.WriteSingleRegister(55, 1000);
                        MoxaClient.WriteSingleRegister(71, 1000);
                        break;
                    case 4:
                        MoxaClient.WriteSingleRegister(56, 1000);
                        MoxaClient.WriteSingleRegister(72, 1000);
                        break;
                    case 5:
                        MoxaClient.WriteSingleRegister(57, 1000);
                        MoxaClient.WriteSingleRegister(73, 1000);
                        break;
                    case 6:
                        MoxaClient.WriteSingleRegister(58, 1000);
                        MoxaClient.WriteSingleRegister(74, 1000);
                        break;
                    case 7:
                        MoxaClient.WriteSingleRegister(59, 1000);
                        MoxaClient.WriteSingleRegister(75, 1000);
                        break;
                }
                returnvalue = 1;
            }
            catch
            {
                returnvalue = 0;
            }
            finally
            {
                MoxaClient.Disconnect();
            }

            return returnvalue;
        }

        /// <summary>
        /// Reads four discrete inputs starting at intPosition into indexes 0 to 3, so with
        /// intPosition 4, inputs 4 to 7 land in indexes 0 to 3. Returns 1 on success and 0 on any
        /// exception.
        /// </summary>
        public int intReadInput(string strIP, int intPort, int intPosition)
        {
            ModbusClient MoxaClient = new ModbusClient(strIP, intPort);
            try
            {
                MoxaClient.Connect();
                bool[] inputs = MoxaClient.ReadDiscreteInputs(intPosition, 4);
                boolInputValue[0] = inputs[0];
                boolInputValue[1] = inputs[1];
                boolInputValue[2] = inputs[2];
                boolInputValue[3] = inputs[3];
                // Returning inside try still runs the finally block, so the connection is closed
                // before the method returns 1.
                return 1;
            }
            catch
            {
                return 0;
            }
            finally
            {
                MoxaClient.Disconnect();
            }
        }

        /// <summary>
        /// Each door helper makes two separate WriteOutput calls on separate connections, so one
        /// output can change while the other fails.
        /// </summary>
        public void LockUpperDoor(string strMoxaIP)
        {
            WriteOutput(strMoxaIP, intIOModulePort, 4, false); //--Machine A door
            WriteOutput(strMoxaIP, intIOModulePort, 5, false); //--Machine B door
        }

        public void LockLowerDoor(string strMoxaIP)
        {
            WriteOutput(strMoxaIP, intIOModulePort, 6, true); //--Loading door A
            WriteOutput(strMoxaIP, intIOModulePort, 7, true); //--Loading door B
        }

        public void UnlockUpperDoor(string strMoxaIP)
        {
            WriteOutput(strMoxaIP, intIOModulePort, 4, true); //--Machine A door
            WriteOutput(strMoxaIP, intIOModulePort, 5, true); //--Machine B door
        }

        public void UnlockLowerDoor(string strMoxaIP)
        {
            WriteOutput(strMoxaIP, intIOModulePort, 6, false); //--Loading door A
            WriteOutput(strMoxaIP, intIOModulePort, 7, false); //--Loading door B
        }

        /// <summary>
        /// Clears coils 16 to 19, the four outputs that the light and buzzer methods below each set
        /// one at a time.
        /// </summary>
        public void ClearAllLight(string strMoxaIP)
        {
            WriteOutput(strMoxaIP, intIOModulePort, 16, false);
            WriteOutput(strMoxaIP, intIOModulePort, 17, false);
            WriteOutput(strMoxaIP, intIOModulePort, 18, false);
            WriteOutput(strMoxaIP, intIOModulePort, 19, false);
        }
        /// <summary>
        /// Green and yellow first clear all four outputs so that only the chosen one is left set.
        /// They then write the register pair for position 1 through SetOn before setting coil 18 or
        /// 17.
        /// </summary>
        public void GreenLightOn(string strMoxaIP)
        {
            ClearAllLight(strMoxaIP);
            SetOn(strMoxaIP, intIOModulePort, 1);
            WriteOutput(strMoxaIP, intIOModulePort, 18, true);
        }
        public void YellowLightOn(string strMoxaIP)
        {
            ClearAllLight(strMoxaIP);
            SetOn(strMoxaIP, intIOModulePort, 1);
            WriteOutput(strMoxaIP, intIOModulePort, 17, true);
        }
        /// <summary>
        /// Red and buzzer use SetPulse on position 0 instead of SetOn, then set coil 16 or 19.
        /// </summary>
        public void RedLightOn(string strMoxaIP)
        {
            ClearAllLight(strMoxaIP);
            SetPulse(strMoxaIP, intIOModulePort, 0);
            WriteOutput(strMoxaIP, intIOModulePort, 16, true);
        }

        public void BuzzerOn(string strMoxaIP)
        {
            ClearAllLight(strMoxaIP);
            SetPulse(strMoxaIP, intIOModulePort, 0);
            WriteOutput(strMoxaIP, intIOModulePort, 19, true);
        }
    }
}
