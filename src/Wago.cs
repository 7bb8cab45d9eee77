/*
 * Reads a block of 17 consecutive coils from a Modbus TCP device with EasyModbus into
 * boolInputValue, opening and closing a connection on each call. It returns 1 on success and 0 on
 * any failure. A failed connect or read leaves the array's previous contents in place.
 */
using System;

namespace proDispensing
{
    class Wago
    {
        public string strWagoIP = "192.168.1.1";
        public int intWagoPort = 502;

        public bool[] boolInputValue = new bool[17];
        public bool[] boolOutputValue = new bool[17];

        public int intReadInput(string strIP, int intPort, int intPosition)
        {
            EasyModbus.ModbusClient modbusClient = new EasyModbus.ModbusClient(strIP, intPort);
            try
            {
                modbusClient.Connect();
                

                // intPosition is the first coil of the block, and readValue[i] is copied to
                // boolInputValue[i]. So index 0 holds the coil at intPosition and index 16 the
                // coil at intPosition + 16.
                bool[] readValue = modbusClient.ReadCoils(intPosition, 17);
                boolInputValue[0] = readValue[0];
                boolInputValue[1] = readValue[1];
                boolInputValue[2] = readValue[2];
                boolInputValue[3] = readValue[3];
                boolInputValue[4] = readValue[4];
                boolInputValue[5] = readValue[5];
                boolInputValue[6] = readValue[6];
                boolInputValue[7] = readValue[7];
                boolInputValue[8] = readValue[8];
                boolInputValue[9] = readValue[9];
                boolInputValue[10] = readValue[10]; 
                boolInputValue[11] = readValue[11];
                boolInputValue[12] = readValue[12];
                boolInputValue[13] = readValue[13];
                boolInputValue[14] = readValue[14];
                boolInputValue[15] = readValue[15];
                boolInputValue[16] = readValue[16];
                return 1;
            }
            catch
            {
                // The finally block still disconnects after this return, so the connection is
                // closed even after a failure.
                return 0;
            }
            finally
            {
                modbusClient.Disconnect();
            }


        }
    }
}
