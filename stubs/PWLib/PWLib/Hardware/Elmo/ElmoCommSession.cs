// Replacement for the library type PWLib.Hardware.Elmo.ElmoCommSession: written from its callers in this program.
// The link to an Elmo drive over serial, UDP or TCP, speaking the drive's ASCII protocol as the callers imply it:
// each request goes out as "text;", the drive echoes the text and answers "value;" (";" for a command) or
// "?code;" for a refused request. Replies are matched to the queued requests in order.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PWLib.Hardware.Elmo
{
    public class ElmoCommSession
    {
        Func<byte[], int, int> _read; // (buffer, timeout msec) -> bytes read, 0 on a timeout
        Action<byte[]> _write;
        Action _close;
        bool _isNativeUsb;
        string _rx = "";
        List<ElmoRequest> _requests = new List<ElmoRequest>();
        int _numSent;
        int _numDone;
        readonly Stopwatch _roundTrip = new Stopwatch();
        readonly byte[] _buffer = new byte[65536];

        /// <summary>The argument is not used.</summary>
        public ElmoCommSession(object arg)
        {
        }

        public bool IsConnected
        {
            get { return _write != null; }
        }

        public int MaxRequestsToBundle { get; set; } = 99;
        public int DefaultTimeoutMsec { get; set; } = 500;
        public int NumAttempts { get; set; } = 3;
        public bool DoSingleWriteForRequests { get; set; }
        public int NumRequests { get; private set; }
        public double LastRoundTripTimeMsec { get; private set; }

        /// <summary>
        /// 115200 baud, 8N1. Mono has one serial implementation, so useNewSerial makes no difference.
        /// </summary>
        public void ConnectSerial(string comPort, bool useNewSerial)
        {
            Disconnect();
            var port = new SerialPort(comPort, 115200, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
            }
            catch (IOException)
            {
                // Mono fails setting the modem lines of a pty (such as the drive stand-in's, which is set up
                // raw by socat); such a port is read and written as a plain file.
                ConnectFile(comPort);
                return;
            }
            _read = (buf, msec) =>
            {
                port.ReadTimeout = Math.Max(1, msec);
                try
                {
                    return port.Read(buf, 0, buf.Length);
                }
                catch (TimeoutException)
                {
                    return 0;
                }
            };
            _write = b => port.Write(b, 0, b.Length);
            _close = port.Close;
            // A drive's native USB port is a CDC device, which Linux names ttyACM*.
            _isNativeUsb = comPort.Contains("ttyACM");
            Connected();
        }

        void ConnectFile(string path)
        {
            var stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            var received = new BlockingCollection<byte[]>();
            var reader = new Thread(() =>
            {
                var chunk = new byte[4096];
                try
                {
                    int n;
                    while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                        received.Add(chunk.Take(n).ToArray());
                }
                catch (Exception)
                {
                    // closed
                }
            });
            reader.IsBackground = true;
            reader.Start();
            _read = (buf, msec) =>
            {
                byte[] chunk;
                if (!received.TryTake(out chunk, msec))
                    return 0;
                chunk.CopyTo(buf, 0);
                return chunk.Length;
            };
            _write = b =>
            {
                stream.Write(b, 0, b.Length);
                stream.Flush();
            };
            _close = stream.Close;
            _isNativeUsb = false;
            Connected();
        }

        public void ConnectUdp(string ipAddress, int port)
        {
            Disconnect();
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Connect(ipAddress, port);
            UseSocket(socket);
        }

        /// <summary>Delayed ACK can only be switched off on Windows; here that option is ignored.</summary>
        public void ConnectTcp(string ipAddress, int port, bool disableTcpDelayedAck, bool tcpNoDelay)
        {
            Disconnect();
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.NoDelay = tcpNoDelay;
            try
            {
                socket.Connect(ipAddress, port);
            }
            catch
            {
                socket.Close();
                throw;
            }
            UseSocket(socket);
        }

        void UseSocket(Socket socket)
        {
            _read = (buf, msec) =>
            {
                if (!socket.Poll(Math.Max(1, msec) * 1000, SelectMode.SelectRead))
                    return 0;
                int n = socket.Receive(buf);
                if (n == 0 && socket.SocketType == SocketType.Stream)
                    throw new IOException("The drive closed the connection");
                return n;
            };
            _write = b => socket.Send(b);
            _close = socket.Close;
            _isNativeUsb = false;
            Connected();
        }

        void Connected()
        {
            _rx = "";
            NumRequests = 0;
        }

        /// <summary>Safe at any time, also when not or half connected.</summary>
        public void Disconnect()
        {
            var close = _close;
            _read = null;
            _write = null;
            _close = null;
            if (close != null)
            {
                try
                {
                    close();
                }
                catch (Exception)
                {
                }
            }
        }

        public bool HasNativeUsb()
        {
            return _isNativeUsb;
        }

        /// <summary>Ends any partial command with a ';' and throws away whatever arrives until the link is quiet.</summary>
        public void SyncCommStream()
        {
            Write(";");
            while (Read(50) > 0)
            {
            }
            _rx = "";
        }

        public string GetString(string command)
        {
            return SendSingle(command).ResponseAsString;
        }

        public int GetInt(string command)
        {
            return (int)Math.Round(GetDouble(command));
        }

        public double GetDouble(string command)
        {
            return double.Parse(GetString(command), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public void SendCommand(string command)
        {
            SendSingle(command);
        }

        public void SetValue(string name, int value)
        {
            SendCommand(name + "=" + value);
        }

        /// <summary>Sends one request past the queue (which is kept); a refusal throws.</summary>
        ElmoRequest SendSingle(string command)
        {
            var request = new ElmoRequest(command, ElmoRequest.ResponseType.Int);
            var saved = _requests;
            _requests = new List<ElmoRequest> { request };
            try
            {
                SendReceiveThrow();
            }
            finally
            {
                _requests = saved;
            }
            if (request.HasError)
                throw new InvalidOperationException(string.Format("The drive refused '{0}' (error {1})", command, request.ErrorCode));
            return request;
        }

        public void ClearRequests()
        {
            _requests.Clear();
        }

        public ElmoRequest AddRequest(string command, ElmoRequest.ResponseType responseType)
        {
            var request = new ElmoRequest(command, responseType);
            _requests.Add(request);
            return request;
        }

        public ElmoRequest AddSetValueRequest(string name, int value)
        {
            return AddRequest(name + "=" + value, ElmoRequest.ResponseType.Int);
        }

        /// <summary>The text goes as is; the drive evaluates any expression in it (e.g. "HM[2]=PX+1024").</summary>
        public ElmoRequest AddCommandRequest(string command)
        {
            return AddRequest(command, ElmoRequest.ResponseType.Int);
        }

        /// <summary>
        /// Sends the queue and waits for every reply. Throws on a timeout or a transport failure; a refused
        /// request only has HasError and ErrorCode set.
        /// </summary>
        public void SendReceiveThrow()
        {
            SendRequests();
            CheckResponses(DefaultTimeoutMsec);
        }

        /// <summary>Sends the first MaxRequestsToBundle requests; CheckResponses sends the rest as replies come.</summary>
        public void SendRequests()
        {
            foreach (var request in _requests)
                request.Reset();
            _numSent = 0;
            _numDone = 0;
            _roundTrip.Restart();
            SendMore();
        }

        void SendMore()
        {
            int end = Math.Min(_requests.Count, _numDone + Math.Max(1, MaxRequestsToBundle));
            var text = new StringBuilder();
            for (; _numSent < end; _numSent++)
            {
                if (DoSingleWriteForRequests)
                    text.Append(_requests[_numSent].Command).Append(';');
                else
                    Write(_requests[_numSent].Command + ";");
                NumRequests++;
            }
            if (text.Length > 0)
                Write(text.ToString());
        }

        /// <summary>
        /// Waits up to timeoutMsec (restarted whenever a reply completes) for the replies. After a timeout
        /// the requests still unanswered are sent again, up to NumAttempts in all; then it throws.
        /// </summary>
        public void CheckResponses(int timeoutMsec)
        {
            for (int attempt = 1; _numDone < _requests.Count; attempt++)
            {
                var waited = Stopwatch.StartNew();
                while (_numDone < _requests.Count && waited.ElapsedMilliseconds < timeoutMsec)
                {
                    int n = Read((int)(timeoutMsec - waited.ElapsedMilliseconds));
                    int before = _numDone;
                    _rx += Encoding.ASCII.GetString(_buffer, 0, n);
                    MatchReplies();
                    if (_numDone > before)
                    {
                        waited.Restart();
                        SendMore();
                    }
                }
                if (_numDone == _requests.Count)
                    break;
                if (attempt >= NumAttempts)
                    throw new TimeoutException(string.Format("No reply from the drive to '{0}' within {1} ms",
                        _requests[_numDone].Command, timeoutMsec));
                _rx = "";
                for (int i = _numDone; i < _requests.Count; i++)
                    _requests[i].Reset();
                _numSent = _numDone;
                SendMore();
            }
            LastRoundTripTimeMsec = _roundTrip.Elapsed.TotalMilliseconds;
        }

        /// <summary>
        /// Takes "echo answer;" off the front of the received text for each waiting request, in order.
        /// Text that is not the expected echo (a stale reply) is dropped up to its ';'.
        /// </summary>
        void MatchReplies()
        {
            while (_numDone < _numSent && _rx.Length > 0)
            {
                var request = _requests[_numDone];
                string echo = request.Command;
                if (!_rx.StartsWith(echo, StringComparison.Ordinal))
                {
                    int semi = _rx.IndexOf(';');
                    if (echo.StartsWith(_rx, StringComparison.Ordinal) || semi < 0)
                        return;
                    _rx = _rx.Substring(semi + 1);
                    continue;
                }
                request.HasReceivedEchoBytes = true;
                int end = _rx.IndexOf(';', echo.Length);
                if (end < 0)
                    return;
                request.SetResponse(_rx.Substring(echo.Length, end - echo.Length));
                _rx = _rx.Substring(end + 1);
                _numDone++;
            }
        }

        void Write(string text)
        {
            if (_write == null)
                throw new InvalidOperationException("Not connected to the drive");
            _write(Encoding.ASCII.GetBytes(text));
        }

        int Read(int timeoutMsec)
        {
            if (_read == null)
                throw new InvalidOperationException("Not connected to the drive");
            return _read(_buffer, timeoutMsec);
        }
    }
}
