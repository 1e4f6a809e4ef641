using System;
using System.Collections.Generic;
using PWLib.MotionControl;

namespace AlraDex.PWBusTester
{
    /// <summary>One poll of the axis: the values fetched, with the time and the round trip.</summary>
    public class DataSample
    {
        public readonly Dictionary<PWBusAxisValue, double> Values = new Dictionary<PWBusAxisValue, double>();

        public DataSample(DateTime sampleTime)
        {
            SampleTime = sampleTime;
        }

        public DateTime SampleTime { get; }
        public DateTime ResponseReceivedTime { get; set; }
        public double RoundTripMsec { get; set; }

        public void SetValue(PWBusAxisValue id, double value)
        {
            Values[id] = value;
        }
    }
}
