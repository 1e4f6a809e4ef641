// Stand-in for an Elmo servo drive (not its firmware), the part the Elmo Tester's tool windows need: the recorder,
// the tuning gains KP[2], KI[2], KP[3], and motor phase signals AN[3..5] that follow the motion.
// Recorder commands (as PWLib's ElmoRecorder sends them): RV[1], RV[2] recorded variable numbers (0 = none),
// RG sampling time in 0.1 ms, RL number of samples, RP[1] trigger variable (0 = none), RP[2] trigger level,
// RP[3] pre-trigger %, RR=1 start (RR=0 stop), RR status (0 idle, 1 waiting for trigger, 2 recording, 3 finished),
// RI=n read index, BH[1] / BH[2] up to 100 comma-separated values of that signal from the read index.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceSim
{
    public partial class ElmoDriveSim
    {
        // Recorder variable number -> register sampled
        static readonly Dictionary<int, string> RecorderSignals = new Dictionary<int, string>
            {
                { 1, "IQ" }, { 2, "ID" }, { 3, "DV[2]" }, { 5, "PX" }, { 6, "VX" }, { 10, "PE" },
                { 111, "AN[3]" }, { 112, "AN[4]" }, { 113, "AN[5]" },
            };

        static readonly HashSet<string> ToolNames = new HashSet<string>("RR RV[1] RV[2] RG RL RP[1] RP[2] RP[3] RI BH[1] BH[2]".Split(' '));
        bool _gainsSet;
        int _recState, _recLength = 512, _recGap = 10, _recTrigVar, _recPrePct, _recReadIndex;
        int[] _recVars = new int[3];
        double _recTrigLevel, _recTime, _recNextSample;
        double[] _recPrevious = new double[3];
        List<double>[] _recData = { null, new List<double>(), new List<double>() };

        partial void TryToolCommand(string request, ref string reply)
        {
            if (!_gainsSet)
            {
                // Known to the drive from then on, so the ordinary reads and writes handle them
                SetReg("KP[2]", 0.005);
                SetReg("KI[2]", 12.5);
                SetReg("KP[3]", 40);
                _gainsSet = true;
            }
            int eq = request.IndexOf('=');
            string name = eq < 0 ? request : request.Substring(0, eq);
            if (!ToolNames.Contains(name))
                return;
            double value;
            if (!double.TryParse(eq < 0 ? "0" : request.Substring(eq + 1), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                reply = "?" + ErrBadExpression;
                return;
            }
            switch (name)
            {
                case "RR":
                    if (eq < 0)
                    {
                        reply = _recState.ToString();
                        return;
                    }
                    _recState = value == 0 ? 0 : _recTrigVar > 0 ? 1 : 2;
                    _recData[1].Clear();
                    _recData[2].Clear();
                    _recTime = _recNextSample = 0;
                    _recPrevious = RecorderValues();
                    break;
                case "RV[1]":
                case "RV[2]":
                    _recVars[name[3] - '0'] = (int)value;
                    break;
                case "RG":
                    _recGap = Math.Max(1, (int)value);
                    break;
                case "RL":
                    _recLength = Math.Max(1, (int)value);
                    break;
                case "RP[1]":
                    _recTrigVar = (int)value;
                    break;
                case "RP[2]":
                    _recTrigLevel = value;
                    break;
                case "RP[3]":
                    _recPrePct = (int)value;
                    break;
                case "RI":
                    _recReadIndex = (int)value;
                    break;
                case "BH[1]":
                case "BH[2]":
                    var data = _recData[name[3] - '0'];
                    reply = string.Join(",", data.Skip(_recReadIndex).Take(100).Select(Format));
                    return;
            }
            reply = eq < 0 ? null : "";
        }

        /// <summary>Signal 1, signal 2 and the trigger variable now</summary>
        double[] RecorderValues()
        {
            return new[] { _recVars[1], _recVars[2], _recTrigVar }
                .Select(v => RecorderSignals.ContainsKey(v) ? GetReg(RecorderSignals[v]) : 0).ToArray();
        }

        partial void ToolTick(double dtSec)
        {
            // Phase signals: 8 electrical turns per revolution, as the halls, scaled by the current
            double ca = GetReg("CA[18]"), angle = ca > 0 ? _pos * 8 / ca * 2 * Math.PI : 0, amps = GetReg("IQ");
            for (int k = 0; k < 3; k++)
                SetReg("AN[" + (3 + k) + "]", Math.Round(amps * Math.Sin(angle - k * 2 * Math.PI / 3), 4));

            if (_recState != 1 && _recState != 2)
                return;
            double start = _recTime;
            _recTime += dtSec;
            double[] now = RecorderValues();
            // Samples between ticks are interpolated between the values at the two ticks
            for (; _recNextSample <= _recTime && _recState != 3; _recNextSample += _recGap / 10000.0)
            {
                double f = dtSec > 0 ? (_recNextSample - start) / dtSec : 1;
                double[] sample = now.Select((v, i) => _recPrevious[i] + (v - _recPrevious[i]) * f).ToArray();
                _recData[1].Add(sample[0]);
                _recData[2].Add(sample[1]);
                if (_recState == 1)
                {
                    int keep = _recLength * _recPrePct / 100;
                    while (_recData[1].Count > keep)
                    {
                        _recData[1].RemoveAt(0);
                        _recData[2].RemoveAt(0);
                    }
                    if (sample[2] > _recTrigLevel)
                        _recState = 2;
                }
                else if (_recData[1].Count >= _recLength)
                {
                    _recState = 3;
                }
            }
            _recPrevious = now;
        }
    }
}
