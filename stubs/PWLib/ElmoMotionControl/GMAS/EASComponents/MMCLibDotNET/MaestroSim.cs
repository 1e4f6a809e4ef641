// Stand-in for the Elmo Maestro motion controller that the vendor library talks to: a simulated controller
// inside this process, answering only at a loopback address. One controller is shared by every connection.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    internal static class MaestroSim
    {
        internal const int CountsPerRev = 4096;
        internal const int CycleTimeUsec = 1000;
        internal const int ErrorBadHandle = -1;
        internal const int ErrorNotPoweredOn = 1001;
        internal const int ErrorAlreadyThere = 1009;
        internal static readonly Stopwatch Clock = Stopwatch.StartNew();
        internal static byte OperationMode = 0;
        static readonly HashSet<int> _handles = new HashSet<int>();
        static readonly Dictionary<string, SimAxis> _axes = new Dictionary<string, SimAxis>();
        static int _nextHandle = 0;

        internal static int Connect(IPAddress remoteIP, out int handle)
        {
            handle = -1;
            if (!IPAddress.IsLoopback(remoteIP))
            {
                return -1;
            }
            handle = _nextHandle++;
            _handles.Add(handle);
            return 0;
        }
        internal static void Close(int handle)
        {
            Check(handle);
            _handles.Remove(handle);
        }
        internal static void Check(int handle)
        {
            if (!_handles.Contains(handle))
            {
                throw new MMCException(ErrorBadHandle, "Invalid connection handle " + handle);
            }
        }
        /// <summary>A reboot: every axis starts again disabled and at rest at 0.</summary>
        internal static void Reset(int handle)
        {
            Check(handle);
            _axes.Clear();
        }
        internal static SimAxis Axis(int handle, string name)
        {
            Check(handle);
            SimAxis axis;
            if (!_axes.TryGetValue(name, out axis))
            {
                axis = new SimAxis(name);
                _axes[name] = axis;
            }
            axis.Update();
            return axis;
        }
    }

    /// <summary>One simulated axis: a drive that follows a trapezoid profile in 1 ms steps.</summary>
    internal class SimAxis
    {
        internal enum Motion { Idle, Position, Velocity, Stopping }

        internal readonly string Name;
        internal bool IsEnabled;
        internal ushort ErrorId;
        internal Motion Mode = Motion.Idle;
        internal double Pos, Vel, Target, TargetVel, Accel, Decel;
        internal readonly Dictionary<string, int> Variables = new Dictionary<string, int>();
        double _time = MaestroSim.Clock.Elapsed.TotalSeconds;

        internal SimAxis(string name)
        {
            Name = name;
            // The virtual axis has no drive behind it, so no encoder resolution to report.
            if (name != "a03")
            {
                Variables["CA[18]"] = MaestroSim.CountsPerRev;
            }
        }
        internal void Update()
        {
            double now = MaestroSim.Clock.Elapsed.TotalSeconds;
            while (_time < now)
            {
                double dt = Math.Min(0.001, now - _time);
                _time += dt;
                Step(dt);
            }
        }
        void Step(double dt)
        {
            if (Mode == Motion.Idle)
            {
                return;
            }
            double want = 0;
            if (Mode == Motion.Position)
            {
                double d = Target - Pos;
                want = Math.Sign(d) * Math.Min(TargetVel, Math.Sqrt(2 * Decel * Math.Abs(d)));
            }
            else if (Mode == Motion.Velocity)
            {
                want = TargetVel;
            }
            double maxDv = (Math.Abs(want) > Math.Abs(Vel) ? Accel : Decel) * dt;
            Vel += Math.Max(-maxDv, Math.Min(maxDv, want - Vel));
            Pos += Vel * dt;
            if (Mode == Motion.Position && Math.Abs(Target - Pos) <= Math.Abs(Vel * dt) + 1e-6)
            {
                Pos = Target;
                Vel = 0;
                Mode = Motion.Idle;
            }
            else if (Mode == Motion.Stopping && Vel == 0)
            {
                Mode = Motion.Idle;
            }
        }
        /// <summary>Starts a motion; the drive must be powered on.</summary>
        internal void Start(Motion mode, double target, double velocity, double accel, double decel)
        {
            if (!IsEnabled)
            {
                ErrorId = MaestroSim.ErrorNotPoweredOn;
                throw new MMCException(MaestroSim.ErrorNotPoweredOn, "Axis " + Name + " is not powered on");
            }
            Mode = mode;
            Target = target;
            TargetVel = velocity;
            Accel = accel;
            // A call that brings no deceleration keeps the last one.
            Decel = decel != 0 ? decel : Decel;
        }
        internal void PowerOff()
        {
            IsEnabled = false;
            Vel = 0;
            Mode = Motion.Idle;
        }
        /// <summary>PLCopen-style state flags.</summary>
        internal MC_STATE_SINGLE State
        {
            get
            {
                if (ErrorId != 0) return MC_STATE_SINGLE.ERROR_STOP;
                if (!IsEnabled) return MC_STATE_SINGLE.DISABLED;
                if (Mode == Motion.Position) return MC_STATE_SINGLE.DISCRETE_MOTION;
                if (Mode == Motion.Velocity) return MC_STATE_SINGLE.CONTINUOUS_MOTION;
                if (Mode == Motion.Stopping) return MC_STATE_SINGLE.STOPPING;
                return MC_STATE_SINGLE.STAND_STILL;
            }
        }
        /// <summary>CiA-402 status word: 0x40 switch on disabled; 0x37 operation enabled; 0x08 fault;
        /// 0x200 remote; 0x400 target reached.</summary>
        internal ushort StatusWord
        {
            get
            {
                int word = 0x200 | (IsEnabled ? 0x37 : 0x40) | (ErrorId != 0 ? 0x08 : 0);
                return (ushort)(Mode == Motion.Idle ? word | 0x400 : word);
            }
        }
        internal ushort ControlWord
        {
            get { return (ushort)(IsEnabled ? 0x0F : 0x06); }
        }
    }
}
