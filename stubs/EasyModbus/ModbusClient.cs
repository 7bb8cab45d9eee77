// Stand-in for the EasyModbus package (EasyModbusTCP), which no package registry here serves.
// The Modbus TCP client members that proDispensing calls, written from the Modbus TCP protocol:
// MBAP header, function codes 1, 2, 3, 5 and 6. Connect gives up after a second; a refused
// connection, a timeout or a Modbus exception reply throws.
using System;
using System.IO;
using System.Net.Sockets;

namespace EasyModbus
{
    public class ModbusClient
    {
        private readonly string strIP;
        private readonly int intPort;
        private TcpClient tcpClient;
        private NetworkStream stream;
        private int intTransactionId;

        public ModbusClient(string ipAddress, int port)
        {
            strIP = ipAddress;
            intPort = port;
        }

        public void Connect()
        {
            tcpClient = new TcpClient();
            IAsyncResult result = tcpClient.BeginConnect(strIP, intPort, null, null);
            if (!result.AsyncWaitHandle.WaitOne(1000))
            {
                tcpClient.Close();
                throw new TimeoutException("No answer from " + strIP + ":" + intPort);
            }
            tcpClient.EndConnect(result);
            tcpClient.ReceiveTimeout = 1000;
            tcpClient.SendTimeout = 1000;
            stream = tcpClient.GetStream();
        }

        public void Disconnect()
        {
            if (tcpClient != null) tcpClient.Close();
        }

        public bool[] ReadCoils(int startingAddress, int quantity)
        {
            return ReadBits(1, startingAddress, quantity);
        }

        public bool[] ReadDiscreteInputs(int startingAddress, int quantity)
        {
            return ReadBits(2, startingAddress, quantity);
        }

        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            // No range check is made on the address or quantity here, unlike EasyModbus, which
            // throws ArgumentException when either is out of range before sending.
            byte[] data = Request(3, startingAddress, quantity);
            int[] values = new int[quantity];
            for (int i = 0; i < quantity; i++) values[i] = (data[1 + 2 * i] << 8) | data[2 + 2 * i];
            return values;
        }

        public void WriteSingleCoil(int startingAddress, bool value)
        {
            Request(5, startingAddress, value ? 0xFF00 : 0);
        }

        public void WriteSingleRegister(int startingAddress, int value)
        {
            Request(6, startingAddress, value);
        }

        private bool[] ReadBits(byte function, int startingAddress, int quantity)
        {
            byte[] data = Request(function, startingAddress, quantity);
            bool[] values = new bool[quantity];
            for (int i = 0; i < quantity; i++) values[i] = (data[1 + i / 8] & (1 << (i % 8))) != 0;
            return values;
        }

        // Sends one request (function, two 16-bit fields) and returns the reply's data after its function code.
        private byte[] Request(byte function, int field1, int field2)
        {
            int intId = ++intTransactionId & 0xFFFF;
            byte[] frame = { (byte)(intId >> 8), (byte)intId, 0, 0, 0, 6, 1, function,
                (byte)(field1 >> 8), (byte)field1, (byte)(field2 >> 8), (byte)field2 };
            stream.Write(frame, 0, frame.Length);

            byte[] header = ReadExactly(7);
            byte[] pdu = ReadExactly(((header[4] << 8) | header[5]) - 1);
            // A Modbus exception reply throws a plain IOException in this stub, whereas EasyModbus
            // throws its own exception types chosen by the exception code.
            if (pdu[0] == (function | 0x80)) throw new IOException("Modbus exception " + pdu[1] + " from " + strIP);
            if (pdu[0] != function) throw new IOException("Unexpected Modbus reply from " + strIP);
            byte[] data = new byte[pdu.Length - 1];
            Array.Copy(pdu, 1, data, 0, data.Length);
            return data;
        }

        private byte[] ReadExactly(int intCount)
        {
            byte[] buffer = new byte[intCount];
            int intRead = 0;
            while (intRead < intCount)
            {
                int n = stream.Read(buffer, intRead, intCount - intRead);
                if (n == 0) throw new IOException("Connection closed by " + strIP);
                intRead += n;
            }
            return buffer;
        }
    }
}
