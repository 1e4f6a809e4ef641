using System;

namespace AlraDex.MaestroTester
{
    /// <summary>One bulk status of the three axes (0 azimuth, 1 altitude, 2 virtual).</summary>
    public class DataSample
    {
        public DataSample()
        {
            Axis = new AxisSample[] { new AxisSample(), new AxisSample(), new AxisSample() };
        }
        public DateTime Time { get; set; }
        public double RoundTripMsec { get; set; }
        public AxisSample[] Axis { get; private set; }
    }
}
