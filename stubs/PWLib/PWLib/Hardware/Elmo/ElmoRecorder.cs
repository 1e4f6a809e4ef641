// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorder: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PWLib.Maths;

namespace PWLib.Hardware.Elmo
{
    /// <summary>
    /// Drives the drive's recorder: RV[1..2] signals, RG sampling time (0.1 ms), RL length, RP[1..3] trigger
    /// variable/level/pre-trigger %, RR=1 launch, RR status, and upload with RI=start then BH[n] (up to 100
    /// comma-separated values).
    /// </summary>
    public class ElmoRecorder
    {
        ElmoCommSession _elmo;
        int _var1, _var2, _samplingTime;
        ElmoRecorderResponse _last1, _last2;
        double _sinFreqHz, _sin1A, _sin1B, _sin1C;

        public ElmoRecorder(ElmoCommSession elmo)
        {
            _elmo = elmo;
        }

        public bool WaitingForData { get; private set; }
        public double TriggerLevel { get; set; }
        public int PreTriggerPercent { get; set; }
        public int NumRequestedSamples { get; private set; }

        public double Amplitude1 { get; private set; }
        public double PhaseShiftDegs1 { get; private set; }
        public double Quality1 { get; private set; }
        public double Amplitude2 { get; private set; }
        public double PhaseShiftDegs2 { get; private set; }
        public double Quality2 { get; private set; }
        public double GainDb { get; private set; }
        public double RelativePhaseShiftDegs { get; private set; }

        /// <param name="var2Num">-1 for none</param>
        /// <param name="triggerVarNum">-1 records at once</param>
        /// <param name="samplingTime">tenths of a millisecond</param>
        public void BeginRecording(int var1Num, int var2Num, int triggerVarNum, int samplingTime, int numSamples)
        {
            _var1 = var1Num;
            _var2 = var2Num;
            _samplingTime = samplingTime;
            NumRequestedSamples = numSamples;
            _elmo.SendCommand("RR=0");
            _elmo.SendCommand("RV[1]=" + var1Num);
            _elmo.SendCommand("RV[2]=" + Math.Max(var2Num, 0));
            _elmo.SendCommand("RG=" + samplingTime);
            _elmo.SendCommand("RL=" + numSamples);
            _elmo.SendCommand("RP[1]=" + Math.Max(triggerVarNum, 0));
            _elmo.SendCommand("RP[2]=" + TriggerLevel.ToString(CultureInfo.InvariantCulture));
            _elmo.SendCommand("RP[3]=" + PreTriggerPercent);
            _elmo.SendCommand("RR=1");
            WaitingForData = true;
        }

        /// <summary>
        /// Polls the recorder; once it has finished, uploads the data and stops waiting. recorded2 is null
        /// without a second variable.
        /// </summary>
        public ElmoRecorderStatus GetRecordedData(out ElmoRecorderResponse recorded1, out ElmoRecorderResponse recorded2)
        {
            recorded1 = recorded2 = null;
            var status = (ElmoRecorderStatus)_elmo.GetInt("RR");
            if (status == ElmoRecorderStatus.RecordingFinished)
            {
                recorded1 = _last1 = Upload(1, _var1);
                recorded2 = _last2 = _var2 > 0 ? Upload(2, _var2) : null;
                WaitingForData = false;
            }
            return status;
        }

        ElmoRecorderResponse Upload(int signal, int varNum)
        {
            var values = new List<double>();
            while (values.Count < NumRequestedSamples)
            {
                _elmo.SendCommand("RI=" + values.Count);
                string text = _elmo.GetString("BH[" + signal + "]");
                string[] parts = text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                {
                    throw new Exception("Recorder upload ended after " + values.Count + " samples");
                }
                values.AddRange(parts.Select(x => double.Parse(x, CultureInfo.InvariantCulture)));
            }
            return new ElmoRecorderResponse(100, _samplingTime) { VariableNumber = varNum, Values = values.ToArray() };
        }

        public void Reset()
        {
            WaitingForData = false;
        }

        /// <summary>
        /// Fits a sine at the main frequency of the last recorded signal 1 to both signals.
        /// </summary>
        public void GetSineWaveAnalysis()
        {
            Amplitude1 = PhaseShiftDegs1 = Quality1 = Amplitude2 = PhaseShiftDegs2 = Quality2 = GainDb = RelativePhaseShiftDegs = 0;
            _sin1A = _sin1B = _sin1C = 0;
            if (_last1 == null || _last1.Values.Length < 4)
            {
                return;
            }
            double[] y = _last1.Values;
            double dt = _samplingTime / 10000.0;
            var samples = y.Select((v, i) => new SpectrumAnalyzer.DataSample() { TimeSeconds = i * dt, Value = v }).ToList();
            Spectrum spectrum = SpectrumAnalyzer.Fft(samples, 0, samples.Count, true);
            int peak = 1;
            for (int i = 1; i <= spectrum.Length / 2; i++)
            {
                if (spectrum.Power[i] > spectrum.Power[peak])
                {
                    peak = i;
                }
            }
            // Search within a bin either side for the frequency that fits best
            double bestAmp = -1, binHz = spectrum.IndexToFreq(1);
            for (int k = -20; k <= 20; k++)
            {
                double f = spectrum.IndexToFreq(peak) + k * binHz / 20;
                double a, b, c, q;
                FitSine(y, dt, f, out a, out b, out c, out q);
                if (f > 0 && a * a + b * b > bestAmp)
                {
                    bestAmp = a * a + b * b;
                    _sinFreqHz = f;
                }
            }
            double q1, q2, a2, b2, c2;
            FitSine(y, dt, _sinFreqHz, out _sin1A, out _sin1B, out _sin1C, out q1);
            Amplitude1 = Math.Sqrt(_sin1A * _sin1A + _sin1B * _sin1B);
            PhaseShiftDegs1 = Math.Atan2(_sin1B, _sin1A) * 180 / Math.PI;
            Quality1 = q1;
            if (_last2 != null)
            {
                FitSine(_last2.Values, dt, _sinFreqHz, out a2, out b2, out c2, out q2);
                Amplitude2 = Math.Sqrt(a2 * a2 + b2 * b2);
                PhaseShiftDegs2 = Math.Atan2(b2, a2) * 180 / Math.PI;
                Quality2 = q2;
                GainDb = 20 * Math.Log10(Amplitude2 / Amplitude1);
                RelativePhaseShiftDegs = (PhaseShiftDegs2 - PhaseShiftDegs1 + 540) % 360 - 180;
            }
        }

        /// <summary>
        /// Least squares y = a sin(wt) + b cos(wt) + c; quality is the fraction of the variance explained.
        /// </summary>
        static void FitSine(double[] y, double dt, double freqHz, out double a, out double b, out double c, out double quality)
        {
            // Normal equations of the 3 unknowns, solved by Cramer's rule
            double[,] m = new double[3, 3];
            double[] r = new double[3];
            for (int i = 0; i < y.Length; i++)
            {
                double w = 2 * Math.PI * freqHz * i * dt;
                double[] f = { Math.Sin(w), Math.Cos(w), 1 };
                for (int j = 0; j < 3; j++)
                {
                    r[j] += f[j] * y[i];
                    for (int k = 0; k < 3; k++)
                    {
                        m[j, k] += f[j] * f[k];
                    }
                }
            }
            Func<double[,], double> det = x =>
                x[0, 0] * (x[1, 1] * x[2, 2] - x[1, 2] * x[2, 1]) - x[0, 1] * (x[1, 0] * x[2, 2] - x[1, 2] * x[2, 0])
                + x[0, 2] * (x[1, 0] * x[2, 1] - x[1, 1] * x[2, 0]);
            double d = det(m);
            double[] sol = new double[3];
            for (int col = 0; col < 3; col++)
            {
                var mc = (double[,])m.Clone();
                for (int j = 0; j < 3; j++)
                {
                    mc[j, col] = r[j];
                }
                sol[col] = d == 0 ? 0 : det(mc) / d;
            }
            a = sol[0]; b = sol[1]; c = sol[2];
            double mean = y.Average(), total = 0, resid = 0;
            for (int i = 0; i < y.Length; i++)
            {
                double w = 2 * Math.PI * freqHz * i * dt;
                double e = y[i] - (sol[0] * Math.Sin(w) + sol[1] * Math.Cos(w) + sol[2]);
                resid += e * e;
                total += (y[i] - mean) * (y[i] - mean);
            }
            quality = total == 0 ? 0 : 1 - resid / total;
        }

        /// <summary>
        /// Point i of the sine fitted to signal 1
        /// </summary>
        public void GetSin1Point(int index, out double x, out double y)
        {
            x = index * _samplingTime / 10.0;
            double w = 2 * Math.PI * _sinFreqHz * x / 1000;
            y = _sin1A * Math.Sin(w) + _sin1B * Math.Cos(w) + _sin1C;
        }
    }
}
