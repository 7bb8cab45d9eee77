// Stand-in for the three Modbus TCP devices of the dispensing cell: the robot controller, the Moxa IO module
// and the WAGO IO module. One process is one device: a Modbus TCP server on the address and port of its
// command line (port 502 by default) that keeps coils, discrete inputs and holding registers in memory and
// answers function codes 1, 2, 3, 5 and 6. It prints each write it receives, and takes lines on standard input
// that set a value the way the device would: "hr 132 4", "di 0 1", "coil 3 1".
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ModbusDevice
{
    public class Device
    {
        public readonly bool[] boolCoils = new bool[65536];
        public readonly bool[] boolInputs = new bool[65536];
        public readonly int[] intRegisters = new int[65536];
        private readonly TcpListener listener;
        private readonly string strName;

        public Device(string strIP, int intPort)
        {
            strName = strIP + ":" + intPort;
            listener = new TcpListener(IPAddress.Parse(strIP), intPort);
        }

        public static void Main(string[] args)
        {
            Device cDevice = new Device(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 502);
            cDevice.Start();
            Console.WriteLine(cDevice.strName + " serving; set values with: hr N V | di N V | coil N V");
            string strLine;
            while ((strLine = Console.ReadLine()) != null) Console.WriteLine(cDevice.Command(strLine));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public string Command(string strLine)
        {
            string[] strParts = strLine.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int intAddress, intValue;
            if (strParts.Length != 3 || !int.TryParse(strParts[1], out intAddress) || !int.TryParse(strParts[2], out intValue)
                || intAddress < 0 || intAddress > 65535) return "usage: hr N V | di N V | coil N V";
            lock (this)
            {
                switch (strParts[0])
                {
                    case "hr": intRegisters[intAddress] = intValue & 0xFFFF; break;
                    case "di": boolInputs[intAddress] = intValue != 0; break;
                    case "coil": boolCoils[intAddress] = intValue != 0; break;
                    default: return "usage: hr N V | di N V | coil N V";
                }
            }
            return strName + " " + strParts[0] + " " + intAddress + " = " + intValue;
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        // Answers requests until the client closes or stays idle for five seconds.
        private void Serve(TcpClient client)
        {
            using (client)
            {
                client.ReceiveTimeout = 5000;
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] header = ReadExactly(stream, 7);
                        byte[] pdu = ReadExactly(stream, ((header[4] << 8) | header[5]) - 1);
                        byte[] reply = Answer(pdu);
                        byte[] frame = new byte[7 + reply.Length];
                        // Bytes 2 and 3 hold the protocol identifier, which Modbus TCP fixes at 0.
                        // Here they are copied back unchecked, so a request carrying any other
                        // value is still answered.
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((reply.Length + 1) >> 8);
                        frame[5] = (byte)(reply.Length + 1);
                        frame[6] = header[6];
                        Array.Copy(reply, 0, frame, 7, reply.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (Exception) { }
            }
        }

        private byte[] Answer(byte[] pdu)
        {
            byte bytFunction = pdu[0];
            if (pdu.Length < 5) return new byte[] { (byte)(bytFunction | 0x80), 3 };
            int intAddress = (pdu[1] << 8) | pdu[2];
            int intField = (pdu[3] << 8) | pdu[4];
            lock (this)
            {
                switch (bytFunction)
                {
                    case 1:
                    case 2:
                        if (intField < 1 || intField > 2000) return new byte[] { (byte)(bytFunction | 0x80), 3 };
                        if (intAddress + intField > 65536) return new byte[] { (byte)(bytFunction | 0x80), 2 };
                        bool[] boolSource = bytFunction == 1 ? boolCoils : boolInputs;
                        byte[] bits = new byte[2 + (intField + 7) / 8];
                        bits[0] = bytFunction;
                        bits[1] = (byte)(bits.Length - 2);
                        for (int i = 0; i < intField; i++) if (boolSource[intAddress + i]) bits[2 + i / 8] |= (byte)(1 << (i % 8));
                        return bits;
                    case 3:
                        if (intField < 1 || intField > 125) return new byte[] { 0x83, 3 };
                        if (intAddress + intField > 65536) return new byte[] { 0x83, 2 };
                        byte[] words = new byte[2 + 2 * intField];
                        words[0] = 3;
                        words[1] = (byte)(2 * intField);
                        for (int i = 0; i < intField; i++)
                        {
                            words[2 + 2 * i] = (byte)(intRegisters[intAddress + i] >> 8);
                            words[3 + 2 * i] = (byte)intRegisters[intAddress + i];
                        }
                        return words;
                    case 5:
                        if (intField != 0 && intField != 0xFF00) return new byte[] { 0x85, 3 };
                        boolCoils[intAddress] = intField == 0xFF00;
                        Console.WriteLine(strName + " write coil " + intAddress + " = " + (intField == 0xFF00 ? 1 : 0));
                        return pdu;
                    case 6:
                        intRegisters[intAddress] = intField;
                        Console.WriteLine(strName + " write hr " + intAddress + " = " + intField);
                        return pdu;
                    default:
                        return new byte[] { (byte)(bytFunction | 0x80), 1 };
                }
            }
        }

        private static byte[] ReadExactly(NetworkStream stream, int intCount)
        {
            byte[] buffer = new byte[intCount];
            int intRead = 0;
            while (intRead < intCount)
            {
                int n = stream.Read(buffer, intRead, intCount - intRead);
                if (n == 0) throw new System.IO.IOException("closed");
                intRead += n;
            }
            return buffer;
        }
    }
}
