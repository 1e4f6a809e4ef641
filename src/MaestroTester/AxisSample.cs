/*
 * Holds a single axis's position, velocity, following error, torque and two inputs. Most
 * quantities are kept both as raw counts and in degrees or arcseconds, with the target counts
 * alongside.
 */
namespace AlraDex.MaestroTester
{
    /// <summary>One axis of a DataSample.</summary>
    public class AxisSample
    {
        public double PosDegs { get; set; }
        public int PosCounts { get; set; }
        public int TargetPosCounts { get; set; }
        public double VelDegsPerSec { get; set; }
        public int VelCountsPerSec { get; set; }
        public int TargetVelCountsPerSec { get; set; }
        public int RawTorque { get; set; }
        public int FollowingErrorCounts { get; set; }
        public double FollowingErrorArcsec { get; set; }
        public bool Input1 { get; set; }
        public bool Input2 { get; set; }
    }
}
