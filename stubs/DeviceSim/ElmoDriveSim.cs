// Stand-in for an Elmo servo drive (not its firmware): a simulated drive on UDP and TCP of 127.0.0.1 that speaks the
// drive's ASCII protocol as the Elmo Tester uses it. Each request ends with ';'; the answer is the echoed request text,
// then "value;" (";" for a command) or "?code;" for an unknown or refused request. A serial port reaches it through a
// pty: socat pty,link=/tmp/ttyElmo0,raw,echo=0 tcp:127.0.0.1:5006
// Registers hold what is written; PX, VX, PE follow motion (MO, JP+BG, SP+PA+BG, ST) over time; SR, IP, OP, SO, IQ
// and IB[n] are computed. Stand-in-only registers: STO[1], STO[2] (1 = input OK), SIM_PROG (user program running),
// SIM_SR (bits OR-ed into SR). Another part of this class (ElmoDriveSim.Tools.cs) may add commands and motion.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

[assembly: InternalsVisibleTo("ZenbeTroTools.Tests")]

namespace DeviceSim
{
    public partial class ElmoDriveSim
    {
        // Codes of the stand-in's refusals.
        internal const int ErrUnknownCommand = 2, ErrBadExpression = 7, ErrMotorOff = 21, ErrStoLow = 59;
        // Input 1 is high at and beyond +175 degs, Input 2 at and beyond -175 degs; the index mark is at 10 degs.
        const double Input1Degs = 175, Input2Degs = -175, IndexDegs = 10;

        static readonly HashSet<string> Known = new HashSet<string>(("SN VR CC CA ER FF HF TS UM KV PX PE VX IP OP IQ SR " +
            "HM MF OV SO TI ST AC DC SD JP SP PA BG MO OB UI VH XQ SV LD IB AN").Split(' '));

        internal readonly object Sync = new object();
        readonly Dictionary<string, double> _regs = new Dictionary<string, double>();
        Dictionary<string, double> _flash;
        double _pos, _vel, _targetVel; // counts, counts/sec
        int _mode, _nextMode;          // 0 idle, 1 jog (or stopping), 2 absolute move
        bool _stopping;
        Socket _udp;
        TcpListener _tcp;
        readonly List<TcpClient> _clients = new List<TcpClient>();
        volatile bool _running;

        class DriveError : Exception
        {
            public readonly int Code;

            public DriveError(int code)
            {
                Code = code;
            }
        }

        /// <summary>Called first for each request; sets reply (e.g. "123;" or "?" + code) when it handles it.</summary>
        partial void TryToolCommand(string request, ref string reply);

        /// <summary>Called on each simulation tick, after the motion step.</summary>
        partial void ToolTick(double dtSec);

        public ElmoDriveSim()
        {
            var defaults = new Dictionary<string, double>
                {
                    { "SN[4]", 20240017 }, { "CC", -926251 }, { "CA[18]", 32000000 }, { "ER[2]", 10000000 },
                    { "ER[3]", 10000000 }, { "HF[2]", 0 }, { "TS", 101 }, { "UM", 5 }, { "TI[2]", 35 },
                    { "AC", 10000000 }, { "DC", 10000000 }, { "SD", 20000000 }, { "SP", 1000000 },
                    { "STO[1]", 1 }, { "STO[2]", 1 },
                };
            foreach (var pair in defaults)
                _regs[pair.Key] = pair.Value;
        }

        public void Start(int port)
        {
            _running = true;
            _udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            _udp.Bind(new IPEndPoint(IPAddress.Loopback, port));
            _tcp = new TcpListener(IPAddress.Loopback, port);
            _tcp.Start();
            StartThread(UdpLoop);
            StartThread(TcpLoop);
            StartThread(TickLoop);
        }

        public void Stop()
        {
            _running = false;
            _udp.Close();
            _tcp.Stop();
            lock (_clients)
            {
                foreach (var client in _clients)
                    client.Close();
            }
        }

        static void StartThread(ThreadStart loop)
        {
            new Thread(loop) { IsBackground = true }.Start();
        }

        void UdpLoop()
        {
            var buffer = new byte[65536];
            while (_running)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    int n = _udp.ReceiveFrom(buffer, ref from);
                    string pending = Encoding.ASCII.GetString(buffer, 0, n);
                    _udp.SendTo(Encoding.ASCII.GetBytes(Answer(ref pending)), from);
                }
                catch (Exception)
                {
                    // stopped, or a client that went away
                }
            }
        }

        void TcpLoop()
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = _tcp.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_clients)
                    _clients.Add(client);
                StartThread(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            var buffer = new byte[4096];
            string pending = "";
            try
            {
                var stream = client.GetStream();
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending += Encoding.ASCII.GetString(buffer, 0, n);
                    var reply = Encoding.ASCII.GetBytes(Answer(ref pending));
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception)
            {
                // the client went away or the stand-in stopped
            }
            client.Close();
            lock (_clients)
                _clients.Remove(client);
        }

        void TickLoop()
        {
            var clock = Stopwatch.StartNew();
            double last = 0;
            while (_running)
            {
                Thread.Sleep(10);
                double now = clock.Elapsed.TotalSeconds;
                lock (Sync)
                {
                    Tick(now - last);
                    ToolTick(now - last);
                }
                last = now;
            }
        }

        /// <summary>Answers every complete request (up to a ';') in pending: the echo, then the answer.</summary>
        string Answer(ref string pending)
        {
            var sb = new StringBuilder();
            int semi;
            while ((semi = pending.IndexOf(';')) >= 0)
            {
                string request = pending.Substring(0, semi).Trim('\r', '\n', ' ');
                pending = pending.Substring(semi + 1);
                if (request.Length > 0)
                    sb.Append(request).Append(Handle(request));
            }
            return sb.ToString();
        }

        /// <summary>The answer to one request, without the echo: "value;", ";" or "?code;".</summary>
        internal string Handle(string request)
        {
            lock (Sync)
            {
                string reply = null;
                TryToolCommand(request, ref reply);
                if (reply != null)
                    return reply.EndsWith(";") ? reply : reply + ";";
                try
                {
                    return Execute(request) + ";";
                }
                catch (DriveError e)
                {
                    return "?" + e.Code + ";";
                }
                catch (Exception)
                {
                    return "?" + ErrBadExpression + ";";
                }
            }
        }

        string Execute(string request)
        {
            // Only a flag is set here and no user program runs, unlike a real drive, where XQ
            // starts executing the program at the given label.
            if (request.StartsWith("XQ##"))
            {
                SetReg("SIM_PROG", 1);
                return "";
            }
            int eq = request.IndexOf('=');
            if (eq < 0)
            {
                switch (request)
                {
                    case "VR":
                        return "Elmo drive stand-in 01.01.15.00";
                    case "BG":
                        if (GetReg("MO") == 0)
                            throw new DriveError(ErrMotorOff);
                        _mode = _nextMode;
                        _targetVel = GetReg("JP");
                        _stopping = false;
                        return "";
                    case "ST":
                        if (_mode != 0)
                        {
                            _mode = 1;
                            _targetVel = 0;
                            _stopping = true;
                        }
                        return "";
                    case "SV":
                        // The copy lives only in this object's memory, unlike a real drive's SV,
                        // which writes the parameters to non-volatile flash.
                        _flash = new Dictionary<string, double>(_regs);
                        return "";
                    case "LD":
                        if (_flash != null)
                        {
                            foreach (var pair in _flash.Where(r => r.Key != "PX" && r.Key != "MO"))
                                _regs[pair.Key] = pair.Value;
                        }
                        return "";
                }
                return Format(Eval(request));
            }
            string name = request.Substring(0, eq);
            int p = 0;
            if (ReadName(name, ref p) != name || !IsKnown(name))
                throw new DriveError(ErrUnknownCommand);
            Assign(name, Eval(request.Substring(eq + 1)));
            return "";
        }

        void Assign(string name, double value)
        {
            if (name == "MO")
            {
                if (value != 0 && (GetReg("STO[1]") == 0 || GetReg("STO[2]") == 0))
                    throw new DriveError(ErrStoLow);
                if (value != 0)
                    SetReg("MF", 0);
                _mode = 0;
                _vel = 0;
            }
            if (name == "JP")
                _nextMode = 1;
            if (name == "PA")
                _nextMode = 2;
            SetReg(name, value);
            if (name == "HM[1]" && value != 0 && GetReg("HM[3]") == 0)
                HomeEvent(_pos);
        }

        /// <summary>The armed capture fires at position at: HM[7] takes it, HM[5]=0 makes PX there equal HM[2].</summary>
        void HomeEvent(double at)
        {
            SetReg("HM[7]", Math.Round(at));
            if (GetReg("HM[5]") == 0)
                SetReg("PX", _pos - at + GetReg("HM[2]"));
            SetReg("HM[1]", 0);
        }

        void Tick(double dt)
        {
            double previous = _pos;
            if (GetReg("MO") == 0 || GetReg("MF") != 0)
            {
                SetReg("MO", 0);
                _mode = 0;
                _vel = 0;
            }
            else if (_mode == 1)
            {
                Accelerate(_targetVel, dt);
                if (_targetVel == 0 && _vel == 0)
                    _mode = 0;
            }
            else if (_mode == 2)
            {
                double remaining = GetReg("PA") - _pos;
                double want = Math.Sign(remaining) * Math.Min(GetReg("SP"), Math.Sqrt(2 * GetReg("DC") * Math.Abs(remaining)));
                Accelerate(want, dt);
                if (Math.Abs(remaining) <= Math.Abs(_vel) * dt + 0.5)
                {
                    _pos = GetReg("PA");
                    _vel = 0;
                    _mode = 0;
                }
            }
            _pos += _vel * dt;
            _regs["PX"] = Math.Round(_pos);
            _regs["VX"] = Math.Round(_vel);
            // Position error is a fixed fraction of speed here (20000 counts/s gives 1), whereas a
            // real drive reports the gap between commanded and measured position.
            _regs["PE"] = Math.Round(_vel / 20000);
            double ca = GetReg("CA[18]"), index = ca * IndexDegs / 360;
            if (GetReg("HM[1]") != 0 && GetReg("HM[3]") == 3 && ca > 0)
            {
                double before = Math.Floor((previous - index) / ca), after = Math.Floor((_pos - index) / ca);
                if (before != after)
                    HomeEvent(Math.Max(before, after) * ca + index);
            }
        }

        /// <summary>Speeds up with AC, slows down with DC (with SD after ST).</summary>
        void Accelerate(double want, double dt)
        {
            bool speedingUp = Math.Abs(want) > Math.Abs(_vel) && Math.Sign(want) * Math.Sign(_vel) >= 0;
            double step = GetReg(speedingUp ? "AC" : _stopping ? "SD" : "DC") * dt;
            _vel += Math.Max(-step, Math.Min(step, want - _vel));
        }

        internal double GetReg(string name)
        {
            double ca = _regs.ContainsKey("CA[18]") ? _regs["CA[18]"] : 0;
            switch (name)
            {
                case "SR":
                    return StatusRegister();
                case "IP":
                    return Inputs();
                case "OP":
                    return (GetReg("OB[1]") != 0 ? 1 : 0) | (GetReg("OB[2]") != 0 ? 2 : 0);
                case "SO":
                    return GetReg("MO");
                case "IQ":
                    // Active current is a formula of speed here (0.1 plus a term that grows with
                    // speed), whereas a real drive reports the measured current.
                    return GetReg("MO") != 0 && ca > 0 ? Math.Round(0.1 + 2 * Math.Abs(_vel) / ca, 4) : 0;
            }
            if (name.StartsWith("IB["))
                return (Inputs() >> int.Parse(name.Substring(3, name.Length - 4))) & 1;
            double value;
            return _regs.TryGetValue(name, out value) ? value : 0;
        }

        internal void SetReg(string name, double value)
        {
            if (name == "PX")
            {
                _pos = value;
                value = Math.Round(value);
            }
            _regs[name] = value;
        }

        int Inputs()
        {
            double ca = GetReg("CA[18]");
            double degs = ca > 0 ? _pos / ca * 360 : 0;
            return (degs >= Input1Degs ? 1 << 16 : 0) | (degs <= Input2Degs ? 1 << 17 : 0);
        }

        /// <summary>The layout ElmoStatusRegister decodes.</summary>
        int StatusRegister()
        {
            int sr = (int)GetReg("SIM_SR") | (_mode << 14);
            sr |= GetReg("MO") != 0 ? 1 << 4 : 0;
            sr |= GetReg("MF") != 0 ? 1 << 6 : 0;
            sr |= _mode == 0 ? 1 << 7 : 0;
            sr |= GetReg("STO[1]") != 0 ? 1 << 8 : 0;
            sr |= GetReg("STO[2]") != 0 ? 1 << 9 : 0;
            sr |= GetReg("HM[1]") != 0 ? 1 << 11 : 0;
            sr |= GetReg("SIM_PROG") != 0 ? 1 << 12 : 0;
            // Halls A, B, C: six steps per electrical turn, 8 electrical turns per revolution.
            double ca = GetReg("CA[18]"), turns = ca > 0 ? _pos * 8 / ca : 0;
            int[] halls = { 1, 3, 2, 6, 4, 5 };
            sr |= halls[(int)((turns - Math.Floor(turns)) * 6) % 6] << 24;
            return sr;
        }

        /// <summary>Evaluates + - * / &gt;&gt; &amp;, parentheses, numbers and register names (e.g. "PX*1.0/CA[18]").</summary>
        internal double Eval(string expr)
        {
            string s = expr.Replace(" ", "");
            int p = 0;
            double value = EvalAnd(s, ref p);
            if (p != s.Length)
                throw new DriveError(ErrBadExpression);
            return value;
        }

        double EvalAnd(string s, ref int p)
        {
            double value = EvalShift(s, ref p);
            while (p < s.Length && s[p] == '&')
            {
                p++;
                value = (long)value & (long)EvalShift(s, ref p);
            }
            return value;
        }

        double EvalShift(string s, ref int p)
        {
            double value = EvalSum(s, ref p);
            while (string.CompareOrdinal(s, p, ">>", 0, 2) == 0)
            {
                p += 2;
                value = (long)value >> (int)EvalSum(s, ref p);
            }
            return value;
        }

        double EvalSum(string s, ref int p)
        {
            double value = EvalProduct(s, ref p);
            while (p < s.Length && (s[p] == '+' || s[p] == '-'))
            {
                char op = s[p++];
                double right = EvalProduct(s, ref p);
                value = op == '+' ? value + right : value - right;
            }
            return value;
        }

        double EvalProduct(string s, ref int p)
        {
            double value = EvalUnary(s, ref p);
            while (p < s.Length && (s[p] == '*' || s[p] == '/'))
            {
                char op = s[p++];
                double right = EvalUnary(s, ref p);
                if (op == '/' && right == 0)
                    throw new DriveError(ErrBadExpression);
                value = op == '*' ? value * right : value / right;
            }
            return value;
        }

        double EvalUnary(string s, ref int p)
        {
            if (p >= s.Length)
                throw new DriveError(ErrBadExpression);
            char c = s[p];
            if (c == '-')
            {
                p++;
                return -EvalUnary(s, ref p);
            }
            if (c == '(')
            {
                p++;
                double value = EvalAnd(s, ref p);
                if (p >= s.Length || s[p] != ')')
                    throw new DriveError(ErrBadExpression);
                p++;
                return value;
            }
            int start = p;
            if (char.IsDigit(c) || c == '.')
            {
                while (p < s.Length && (char.IsDigit(s[p]) || s[p] == '.'))
                    p++;
                return double.Parse(s.Substring(start, p - start), CultureInfo.InvariantCulture);
            }
            string name = ReadName(s, ref p);
            if (name.Length == 0 || !IsKnown(name))
                throw new DriveError(ErrUnknownCommand);
            return GetReg(name);
        }

        /// <summary>Letters (and '_'), then an optional [index].</summary>
        static string ReadName(string s, ref int p)
        {
            int start = p;
            while (p < s.Length && (char.IsLetter(s[p]) || s[p] == '_'))
                p++;
            if (p > start && p < s.Length && s[p] == '[')
            {
                int close = s.IndexOf(']', p);
                if (close < 0)
                    throw new DriveError(ErrBadExpression);
                p = close + 1;
            }
            return s.Substring(start, p - start);
        }

        bool IsKnown(string name)
        {
            int bracket = name.IndexOf('[');
            return Known.Contains(bracket < 0 ? name : name.Substring(0, bracket)) || _regs.ContainsKey(name);
        }

        static string Format(double value)
        {
            if (value == Math.Floor(value) && Math.Abs(value) < 1e15)
                return ((long)value).ToString(CultureInfo.InvariantCulture);
            return value.ToString("0.##########", CultureInfo.InvariantCulture);
        }
    }
}
