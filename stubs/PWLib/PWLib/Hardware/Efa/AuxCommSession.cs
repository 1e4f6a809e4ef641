// Replacement for the maker's library type PWLib.Hardware.Efa.AuxCommSession: written from its callers in this program.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace PWLib.Hardware.Efa
{
    /// <summary>
    /// The byte link to the AUX/PWBus line: a serial port (115200 8N1) or a TCP connection. A
    /// background thread collects what arrives; reads wait up to ReadTimeoutMsec and throw
    /// TimeoutException when nothing comes.
    /// </summary>
    public class AuxCommSession
    {
        private IDisposable _connection;
        private Stream _stream;
        private BlockingCollection<byte> _received;

        public int ReadTimeoutMsec = 300;

        public bool IsConnected => _stream != null;

        public void ConnectSerial(string portName)
        {
            Disconnect();
            try
            {
                var port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
                port.Open();
                Start(port, port.BaseStream);
            }
            catch (IOException)
            {
                // Mono's SerialPort refuses a pty (such as socat makes for a stand-in), so that is
                // opened as a plain file; its line settings are the pty's own.
                var file = new FileStream(portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                Start(file, file);
            }
        }

        public void ConnectTcp(string host, int port)
        {
            Disconnect();
            var tcp = new TcpClient(host, port) { NoDelay = true };
            Start(tcp, tcp.GetStream());
        }

        public void Disconnect()
        {
            _connection?.Dispose();
            _connection = null;
            _stream = null;
        }

        public void WriteBytes(byte[] bytes)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("Not connected");
            }
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
        }

        public byte[] ReadRawBytes(int count)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("Not connected");
            }
            var bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                if (!_received.TryTake(out bytes[i], ReadTimeoutMsec))
                {
                    throw new TimeoutException("Nothing received within " + ReadTimeoutMsec + " msec");
                }
            }
            return bytes;
        }

        /// <summary>Reads the next valid frame; bytes that make no valid frame are skipped.</summary>
        public AuxPacket ReadPacket()
        {
            while (true)
            {
                if (ReadRawBytes(1)[0] != AuxPacket.StartByte)
                {
                    continue;
                }
                byte len = ReadRawBytes(1)[0];
                if (len < 3)
                {
                    continue;
                }
                var body = new List<byte> { len };
                body.AddRange(ReadRawBytes(len + 1));
                if (AuxPacket.Checksum(body, 0) != 0)
                {
                    continue;
                }
                return new AuxPacket((AuxAddress)body[1], (AuxAddress)body[2], (EfaCommand)body[3], body.Skip(4).Take(len - 3).ToArray());
            }
        }

        private void Start(IDisposable connection, Stream stream)
        {
            var received = new BlockingCollection<byte>();
            new Thread(() =>
            {
                var buffer = new byte[256];
                try
                {
                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        for (int i = 0; i < n; i++)
                        {
                            received.Add(buffer[i]);
                        }
                    }
                }
                catch (Exception)
                {
                    // the link was closed
                }
            }) { IsBackground = true }.Start();
            _connection = connection;
            _stream = stream;
            _received = received;
        }
    }
}
