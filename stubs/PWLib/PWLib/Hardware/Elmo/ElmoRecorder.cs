// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorder: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public class ElmoRecorder
    {
        public ElmoRecorder(ElmoCommSession elmo) { }
        public ElmoRecorderStatus GetRecordedData(out ElmoRecorderResponse recorded1, out ElmoRecorderResponse recorded2) { throw new NotImplementedException(); }
        public void GetSineWaveAnalysis() { throw new NotImplementedException(); }
        public double Amplitude1 { get; set; }
        public double PhaseShiftDegs1 { get; set; }
        public double Quality1 { get; set; }
        public double Amplitude2 { get; set; }
        public double PhaseShiftDegs2 { get; set; }
        public double Quality2 { get; set; }
        public double GainDb { get; set; }
        public double RelativePhaseShiftDegs { get; set; }
        public int NumRequestedSamples { get; set; }
        public void GetSin1Point(int index, out double x, out double y) { throw new NotImplementedException(); }
        public bool WaitingForData { get; set; }
        public void Reset() { throw new NotImplementedException(); }
        public double TriggerLevel { get; set; }
        public int PreTriggerPercent { get; set; }
        public void BeginRecording(int var1Num, int var2Num, int triggerVarNum, int samplingTime, int numSamples) { throw new NotImplementedException(); }
    }
}
