// Replacement for the library type PWLib.Maths.RollingStatsCalculator: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PWLib.Maths
{
    /// <summary>Statistics over the samples added in the last MaxAgeSeconds.</summary>
    public class RollingStatsCalculator
    {
        readonly Queue<KeyValuePair<DateTime, double>> _samples = new Queue<KeyValuePair<DateTime, double>>();

        public double MaxAgeSeconds { get; set; } = 1;

        public void Add(double value)
        {
            _samples.Enqueue(new KeyValuePair<DateTime, double>(DateTime.UtcNow, value));
            RemoveOld();
        }

        /// <summary>sqrt(mean(x²)) of the current samples; 0 when there are none.</summary>
        public double Rms
        {
            get
            {
                RemoveOld();
                if (_samples.Count == 0)
                    return 0;
                return Math.Sqrt(_samples.Average(s => s.Value * s.Value));
            }
        }

        void RemoveOld()
        {
            DateTime oldest = DateTime.UtcNow.AddSeconds(-MaxAgeSeconds);
            while (_samples.Count > 0 && _samples.Peek().Key < oldest)
                _samples.Dequeue();
        }
    }
}
