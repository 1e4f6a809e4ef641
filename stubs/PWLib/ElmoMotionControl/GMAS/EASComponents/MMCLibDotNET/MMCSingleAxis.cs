// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCSingleAxis: written from its callers in this program.
// Every call goes to the simulated controller (MaestroSim) and throws MMCException on a closed handle.
using System;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public class MMCSingleAxis : MMCNode
    {
        public MMCSingleAxis(string axisName, int connectionHandle) : base(axisName, connectionHandle) { }

        // The motion settings live on this object until a move hands them to the controller.
        public double Velocity { get; set; }
        public double Acceleration { get; set; }
        public double Deceleration { get; set; }
        public double Jerk { get; set; }
        public MC_DIRECTION_ENUM Direction { get; set; }

        /// <summary>Elmo text command: "X=n" stores n and answers it; "X" answers the stored value (0 if never set).</summary>
        public int SendIntCmdViaSDO(string command, int timeoutMsec)
        {
            SimAxis sim = Sim;
            string[] parts = command.Split('=');
            if (parts.Length > 1)
            {
                sim.Variables[parts[0]] = int.Parse(parts[1]);
            }
            int value;
            sim.Variables.TryGetValue(parts[0], out value);
            return value;
        }
        public void ElmoGetSyncParam(byte[] command, ref int result)
        {
            result = SendIntCmdViaSDO(System.Text.Encoding.ASCII.GetString(command), 1000);
        }
        public void PowerOn(MC_BUFFERED_MODE_ENUM bufferMode)
        {
            Sim.IsEnabled = true;
        }
        public void PowerOff(MC_BUFFERED_MODE_ENUM bufferMode)
        {
            Sim.PowerOff();
        }
        public int MoveAbsolute(double position, MC_BUFFERED_MODE_ENUM bufferMode)
        {
            SimAxis sim = Sim;
            if (sim.IsEnabled && sim.Mode == SimAxis.Motion.Idle && sim.Pos == position)
            {
                throw new MMCException(MaestroSim.ErrorAlreadyThere, "Axis " + _name + " is already at " + position);
            }
            sim.Start(SimAxis.Motion.Position, position, Math.Abs(Velocity), Acceleration, Deceleration);
            return 0;
        }
        /// <summary>The sign of the velocity gives the direction.</summary>
        public void MoveVelocity(float velocity, MC_BUFFERED_MODE_ENUM bufferMode)
        {
            Sim.Start(SimAxis.Motion.Velocity, 0, velocity, Acceleration, Deceleration);
        }
        public void Stop(MC_BUFFERED_MODE_ENUM bufferMode)
        {
            Sim.Start(SimAxis.Motion.Stopping, 0, 0, Acceleration, Deceleration);
        }
        public void Halt(MC_BUFFERED_MODE_ENUM bufferMode)
        {
            Sim.Start(SimAxis.Motion.Stopping, 0, 0, Acceleration, Deceleration);
        }
        public void Reset()
        {
            Sim.ErrorId = 0;
        }
        public double GetActualPosition()
        {
            return Sim.Pos;
        }
        public double GetActualVelocity()
        {
            return Sim.Vel;
        }
        public double GetActualTorque()
        {
            MaestroSim.Check(_handle);
            return 0;
        }
        public uint GetAxisMode()
        {
            return (uint)GetOpMode();
        }
        public OPM402 GetOpMode()
        {
            MaestroSim.Check(_handle);
            return OPM402.CYCLIC_SYNC_POSITION;
        }
        public ushort GetAxisError(ref ushort emergencyCode)
        {
            emergencyCode = 0;
            return Sim.ErrorId;
        }
        /// <summary>Bit 16 is input 1 and bit 17 input 2; the stand-in's inputs are all low.</summary>
        public uint GetDigInputs()
        {
            MaestroSim.Check(_handle);
            return 0;
        }
        public void GetStatusRegister(ref uint statusRegister, ref uint mcsLimitRegister, ref byte endOfMotionReason)
        {
            statusRegister = (uint)Sim.State;
            mcsLimitRegister = 0;
            endOfMotionReason = 0;
        }
        public uint ReadStatus(ref ushort errorId, ref ushort statusWord)
        {
            SimAxis sim = Sim;
            errorId = sim.ErrorId;
            statusWord = sim.StatusWord;
            return (uint)sim.State;
        }
        /// <summary>SET_ORIGIN moves the origin so that the present position reads as the value.</summary>
        public void SetParameter(double value, MMC_PARAMETER_LIST_ENUM parameter, int index)
        {
            SimAxis sim = Sim;
            if (parameter == MMC_PARAMETER_LIST_ENUM.SET_ORIGIN)
            {
                sim.Target += value - sim.Pos;
                sim.Pos = value;
            }
        }
        /// <summary>The controller's sync clock in msec, wrapping at 65536.</summary>
        public ushort GetSyncTime()
        {
            MaestroSim.Check(_handle);
            return (ushort)MaestroSim.Clock.ElapsedMilliseconds;
        }
        /// <summary>Object 0x2021:00 is the drive's timestamp in usec; other objects read 0.</summary>
        public void UploadSDO(ushort index, byte subIndex, out uint value, int timeoutMsec)
        {
            MaestroSim.Check(_handle);
            value = index == 0x2021 ? (uint)(MaestroSim.Clock.Elapsed.Ticks / 10) : 0;
        }
    }
}
