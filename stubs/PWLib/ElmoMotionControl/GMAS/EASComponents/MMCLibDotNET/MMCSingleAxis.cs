// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCSingleAxis: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public class MMCSingleAxis : ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCNode
    {
        public MMCSingleAxis(string axisName, int connectionHandle) : base(axisName, connectionHandle) { }
        public int SendIntCmdViaSDO(string command, int timeoutMsec) { throw new NotImplementedException(); }
        public void PowerOn(MC_BUFFERED_MODE_ENUM bufferMode) { throw new NotImplementedException(); }
        public void PowerOff(MC_BUFFERED_MODE_ENUM bufferMode) { throw new NotImplementedException(); }
        public double GetActualPosition() { throw new NotImplementedException(); }
        public double GetActualTorque() { throw new NotImplementedException(); }
        public double GetActualVelocity() { throw new NotImplementedException(); }
        public uint GetAxisMode() { throw new NotImplementedException(); }
        public ushort GetAxisError(ref ushort emergencyCode) { throw new NotImplementedException(); }
        public uint GetDigInputs() { throw new NotImplementedException(); }
        public OPM402 GetOpMode() { throw new NotImplementedException(); }
        public void GetStatusRegister(ref uint statusRegister, ref uint mcsLimitRegister, ref byte endOfMotionReason) { throw new NotImplementedException(); }
        public uint ReadStatus(ref ushort errorId, ref ushort statusWord) { throw new NotImplementedException(); }
        public double GetParameter(MMC_PARAMETER_LIST_ENUM parameter, int index) { throw new NotImplementedException(); }
        public void SetParameter(double value, MMC_PARAMETER_LIST_ENUM parameter, int index) { throw new NotImplementedException(); }
        public double Velocity { get; set; }
        public double Acceleration { get; set; }
        public double Deceleration { get; set; }
        public double Jerk { get; set; }
        public MC_DIRECTION_ENUM Direction { get; set; }
        public int MoveAbsolute(double position, MC_BUFFERED_MODE_ENUM bufferMode) { throw new NotImplementedException(); }
        public void MoveVelocity(float velocity, MC_BUFFERED_MODE_ENUM bufferMode) { throw new NotImplementedException(); }
        public void Stop(MC_BUFFERED_MODE_ENUM bufferMode) { throw new NotImplementedException(); }
        public void Halt(MC_BUFFERED_MODE_ENUM bufferMode) { throw new NotImplementedException(); }
        public void Reset() { throw new NotImplementedException(); }
        public void ElmoGetSyncParam(byte[] command, ref int result) { throw new NotImplementedException(); }
        public ushort GetSyncTime() { throw new NotImplementedException(); }
        public void UploadSDO(ushort index, byte subIndex, out uint value, int timeoutMsec) { throw new NotImplementedException(); }
    }
}
