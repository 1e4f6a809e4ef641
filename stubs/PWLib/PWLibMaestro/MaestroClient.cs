// Replacement for the library type PWLibMaestro.MaestroClient: written from its callers in this program.
// It reads the simulated controller behind the MMC library stand-in.
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using PWLib;

namespace PWLibMaestro
{
    public class MaestroClient
    {
        readonly int _handle;

        public MaestroClient(int maestroHandle)
        {
            _handle = maestroHandle;
        }
        /// <summary>Reads axes "a01" to "a0n" in one go.</summary>
        public MaestroStatus GetBulkStatus(int nAxes)
        {
            var status = new MaestroStatus { Axis = new MaestroAxisStatus[nAxes] };
            for (int i = 0; i < nAxes; i++)
            {
                SimAxis sim = MaestroSim.Axis(_handle, "a0" + (i + 1));
                MC_STATE_SINGLE state = sim.State;
                status.Axis[i] = new MaestroAxisStatus
                {
                    PosCounts = (int)System.Math.Round(sim.Pos),
                    TargetPosCounts = (int)System.Math.Round(sim.Mode == SimAxis.Motion.Position ? sim.Target : sim.Pos),
                    VelCountsPerSec = (int)System.Math.Round(sim.Vel),
                    TargetVelCountsPerSec = (int)System.Math.Round(sim.Mode == SimAxis.Motion.Idle ? 0 : sim.TargetVel),
                    IsMotorEnabled = sim.IsEnabled,
                    AxisStatus = (uint)state,
                    AxisStatusString = EnumUtil.ToFlagString(state, "\n"),
                    StatusRegister = (uint)state,
                    MotionMode = OPM402.CYCLIC_SYNC_POSITION,
                    ControlWord = sim.ControlWord,
                    StatusWord = sim.StatusWord,
                    LastEmergencyCode = sim.ErrorId,
                };
            }
            return status;
        }
    }
}
