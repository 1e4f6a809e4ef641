// Stand-in for a PWBus axis: answers PWBus packets on TCP of 127.0.0.1 (a serial port reaches it
// through a socat pty). Frame: 0x3B, len, src, dst, cmd, args..., chk (len = 3 + args; len...chk add
// up to 0 in the low byte). Command codes, value ids and the status-word layout are those of
// PWLib's EfaCommand, PWBusAxisValue and PWBusAxisStatusWord.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceSim
{
    public partial class PWBusAxisSim
    {
        public const byte Address = 0x30;
        public const int HomePosition = 10000;   // Input1 is on at and above this position

        const byte CmdGetValues = 0x10, CmdSetValue = 0x11, CmdGoto = 0x12, CmdStop = 0x13, CmdEnable = 0x14, CmdDisable = 0x15, CmdSetEncoder = 0x16, CmdGetVersion = 0x17;   // EfaCommand
        const int Off = 0, Standby = 1, Profile = 2, SoftStop = 3;   // MotionState
        const byte Ok = 0, NotSettable = 1, MotorDisabled = 2, UnknownCommand = 3;   // PWBusCommandResult
        const double Dt = 0.001;

        readonly Stopwatch _clock = Stopwatch.StartNew();
        readonly Dictionary<byte, byte[]> _params = new Dictionary<byte, byte[]>();
        readonly List<TcpClient> _clients = new List<TcpClient>();
        TcpListener _listener;
        double _lastTime;
        bool _enabled;
        int _state = Off;
        double _pos, _vel, _accelNow, _target, _maxVel, _accel;

        public int Port { get; private set; }

        public PWBusAxisSim()
        {
            // Settable parameters (ids 128 and above) and their defaults; the currents are floats.
            int[] defaults = { -2000000000, 2000000000, -1000000000, 1000000000, 0, 0, 200000, 500000, 500000, 1000, 0, 360000, 0, 0 };
            for (int i = 0; i < defaults.Length; i++)
            {
                _params[(byte)(128 + i)] = BitConverter.GetBytes(defaults[i]);
            }
            _params[132] = BitConverter.GetBytes(-5f);
            _params[133] = BitConverter.GetBytes(5f);
        }

        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener?.Stop();
            lock (_clients)
            {
                _clients.ForEach(c => c.Close());
            }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients)
                    {
                        _clients.Add(client);
                    }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        void Serve(TcpClient client)
        {
            var buffer = new List<byte>();
            var chunk = new byte[512];
            try
            {
                NetworkStream stream = client.GetStream();
                int n;
                while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    buffer.AddRange(chunk.Take(n));
                    byte[] frame;
                    while ((frame = TakeFrame(buffer)) != null)
                    {
                        byte[] reply;
                        lock (this)
                        {
                            reply = Answer(frame);
                        }
                        if (reply != null)
                        {
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                // the client went away or Stop closed it
            }
            client.Close();
        }

        /// <summary>
        /// Takes the first complete valid frame out of the buffer with everything before it, so bytes
        /// that make no valid frame are skipped; null while no complete frame has arrived.
        /// </summary>
        static byte[] TakeFrame(List<byte> buffer)
        {
            for (int i = 0; i + 1 < buffer.Count; i++)
            {
                int size = buffer[i + 1] + 3;
                if (buffer[i] != 0x3B || size < 6 || i + size > buffer.Count)
                {
                    continue;
                }
                if ((buffer.Skip(i + 1).Take(size - 1).Sum(b => b) & 0xFF) == 0)
                {
                    byte[] frame = buffer.GetRange(i, size).ToArray();
                    buffer.RemoveRange(0, i + size);
                    return frame;
                }
            }
            if (buffer.Count > 1024)
            {
                buffer.RemoveRange(0, buffer.Count - 512);
            }
            return null;
        }

        byte[] Answer(byte[] frame)
        {
            if (frame[3] != Address)
            {
                return null;
            }
            byte command = frame[4];
            byte[] args = frame.Skip(5).Take(frame.Length - 6).ToArray();
            Update();
            byte[] reply;
            switch (command)
            {
                case CmdGetValues:
                    reply = args.SelectMany(GetValue).ToArray();
                    break;
                case CmdSetValue:
                    reply = new[] { Set(args) };
                    break;
                case CmdGoto:
                    reply = new[] { StartGoto(BitConverter.ToInt32(args, 0), BitConverter.ToInt32(args, 4), BitConverter.ToInt32(args, 8)) };
                    break;
                case CmdStop:
                    if (_state == Profile)
                    {
                        _state = SoftStop;
                    }
                    reply = new[] { Ok };
                    break;
                case CmdEnable:
                    if (!_enabled)
                    {
                        _enabled = true;
                        _state = Standby;
                    }
                    reply = new[] { Ok };
                    break;
                case CmdDisable:
                    _enabled = false;
                    _state = Off;
                    _vel = 0;
                    reply = new[] { Ok };
                    break;
                case CmdSetEncoder:
                    double shift = BitConverter.ToInt32(args, 0) - _pos;
                    _pos += shift;
                    _target += shift;
                    reply = new[] { Ok };
                    break;
                case CmdGetVersion:
                    reply = new byte[] { 2, 1, 0 };
                    break;
                default:
                    reply = new[] { UnknownCommand };
                    break;
            }
            var packet = new List<byte> { 0x3B, (byte)(3 + reply.Length), Address, frame[2], command };
            packet.AddRange(reply);
            packet.Add((byte)-packet.Skip(1).Sum(b => b));
            return packet.ToArray();
        }

        byte[] GetValue(byte id)
        {
            switch (id)
            {
                case 0: return BitConverter.GetBytes((int)_clock.ElapsedMilliseconds);
                case 1: return BitConverter.GetBytes((_enabled ? 1 : 0) | (_state << 1) | (_pos >= HomePosition ? 0x10 : 0));
                case 2: return BitConverter.GetBytes((int)Math.Round(_pos));
                case 3: return BitConverter.GetBytes((int)_vel);
                case 4: return BitConverter.GetBytes((int)_accelNow);
                case 5: return BitConverter.GetBytes((float)(0.2 * Math.Sign(_vel) + _accelNow / 250000));
                case 6: return BitConverter.GetBytes((int)(_vel * 0.002));   // the loop lags about 2 ms
                case 7: return BitConverter.GetBytes((int)_target);
                case 8: return BitConverter.GetBytes((int)_maxVel);
                case 9:
                case 10: return BitConverter.GetBytes((int)_accel);
                default: return _params.ContainsKey(id) ? _params[id] : new byte[4];
            }
        }

        byte Set(byte[] args)
        {
            if (args.Length == 0 || !_params.ContainsKey(args[0]))
            {
                return NotSettable;
            }
            var value = new byte[4];
            Array.Copy(args, 1, value, 0, Math.Min(4, args.Length - 1));
            _params[args[0]] = value;
            return Ok;
        }

        /// <summary>A velocity or acceleration below 1 (-1 = not given) takes VelocityLimit or AccelerationLimit.</summary>
        byte StartGoto(int target, int maxVel, int accel)
        {
            if (!_enabled)
            {
                return MotorDisabled;
            }
            _target = target;
            _maxVel = maxVel > 0 ? maxVel : BitConverter.ToInt32(_params[134], 0);
            _accel = accel > 0 ? accel : BitConverter.ToInt32(_params[135], 0);
            _state = Profile;
            return Ok;
        }

        /// <summary>Moves the axis on to the present time in 1 ms steps.</summary>
        void Update()
        {
            double now = _clock.Elapsed.TotalSeconds;
            for (; _lastTime < now; _lastTime += Dt)
            {
                if (_state != Profile && _state != SoftStop)
                {
                    _accelNow = 0;
                    _lastTime = now;
                    break;
                }
                // Braking curve toward the target: v = sqrt(2 a d), capped at the velocity limit.
                double distance = _target - _pos;
                double wanted = _state == SoftStop ? 0 : Math.Sign(distance) * Math.Min(_maxVel, Math.Sqrt(2 * _accel * Math.Abs(distance)));
                double dv = Math.Max(-_accel * Dt, Math.Min(_accel * Dt, wanted - _vel));
                _accelNow = dv / Dt;
                _vel += dv;
                _pos += _vel * Dt;
                if (_state == SoftStop && _vel == 0)
                {
                    _state = Standby;
                }
                if (_state == Profile && Math.Abs(_target - _pos) < 1 && Math.Abs(_vel) <= _accel * Dt)
                {
                    _pos = _target;
                    _vel = 0;
                    _state = Standby;
                }
            }
        }
    }
}
