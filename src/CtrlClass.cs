/*
 * Writes and reads Modbus holding registers on a device at a given IP and port, opening a fresh
 * connection for every call and closing it before returning. WriteOutput reports failure as 0
 * instead of throwing, while intReadInput lets exceptions reach the caller.
 */
using System.Windows.Forms;
using EasyModbus;

namespace proDispensing
{
    class CtrlClass
    {
        public string strRobotIP = "192.168.1.9";
        public int intRobotPort = 502;
        public bool[] boolInputValue = new bool[8];

        public int WriteOutput(string strIP, int intPort, int intPosition, int intValue)
        {
            int intResult = 0;
            ModbusClient modbusClient = new ModbusClient(strIP, intPort);

            try
            {
                modbusClient.Connect();

                modbusClient.WriteSingleRegister(intPosition, intValue );

                // Reached only after both Connect and the register write succeed; an exception
                // from either goes to the catch and yields 0.
                intResult = 1;
            }
            catch
            {
                intResult = 0;
            }
            finally
            {
                modbusClient.Disconnect();
            }

            return intResult;
        }

        public int[] intReadInput(string strIP, int intPort, int intPosition)
        {
            int[] intValue;

            ModbusClient modbusClient = new ModbusClient(strIP, intPort);
            try
            {
                modbusClient.Connect();
                // Always reads three consecutive registers starting at intPosition, e.g. position
                // 10 returns registers 10, 11 and 12; a connection or read error propagates once
                // the finally has disconnected.
                intValue = modbusClient.ReadHoldingRegisters(intPosition, 3);
            }
            finally
            {
                modbusClient.Disconnect();
            }

            return intValue;
        }

    }
}
