/*
 * Records one or two device variables through an ElmoRecorder, plots them against time and shows
 * the spectrum of the first one. The constructor wires up the recorder, fills the variable combo
 * boxes and prepares both graphs. A recording is started by the Record button, or by the refresh
 * timer when Auto is checked. While the recorder is waiting for data, each timer tick polls it,
 * and RetrieveAndPlotRecordedData hands a finished recording to PlotRecordedData. PlotRecordedData
 * redraws the time graph, feeds the spectrum form, runs an FFT and can append a sine-wave
 * analysis. Generated test data goes through the same PlotRecordedData path, with no second
 * channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;
using ZedGraph;
using PWLib;
using PWLib.Maths;

namespace AlraDex.ElmoTester
{
    public partial class ElmoRecorderForm : Form
    {
        /// <summary>
        /// Session passed in by the caller and shared with the recorder; the timer checks its
        /// IsConnected before touching the recorder.
        /// </summary>
        ElmoCommSession _elmo;
        ElmoRecorder _recorder;

        /// <summary>
        /// Curves on the samples graph; _sin1Line holds the fitted sine from AnalyzeSineWave and is
        /// hidden again whenever a new recording begins.
        /// </summary>
        LineItem _line1, _line2, _sin1Line;
        /// <summary>
        /// Null means no auto recording has started since construction or since the last error, so
        /// the next tick with Auto checked starts one at once.
        /// </summary>
        System.Diagnostics.Stopwatch _timeSinceLastAutoRecord = null;

        /// <summary>
        /// Created once in the constructor and reused by the Spectrum analyzer menu item;
        /// PlotRecordedData refills it on every plot, even while it is not shown.
        /// </summary>
        PWLibForms.Forms.SpectrumAnalyzerForm _spectrumForm;
        LineItem _spectrumLine;


        public ElmoRecorderForm(ElmoCommSession elmoComm)
        {
            InitializeComponent();

            _elmo = elmoComm;
            _recorder = new ElmoRecorder(_elmo);

            _spectrumForm = new PWLibForms.Forms.SpectrumAnalyzerForm();
            // Closing is routed through GuiUtil.HideUnlessShuttingDown, because this same instance
            // is shown again later.
            _spectrumForm.FormClosing += (sender2, e2) => { PWLib.GuiUtil.HideUnlessShuttingDown(sender2, e2); };

            // Must run after InitializeComponent, since these calls use the combo boxes, graphs
            // and numeric controls it creates.
            PopulateRecorderVariables();
            SetupGraph();
            UpdateRecordingStats();
        }

        /// <summary>
        /// Fills all three combo boxes with the same "number: description" entries, preferred
        /// numbers first, then the rest in the order of Variables.
        /// BeginRecordingWithCurrentSettings reads the number back from the text before the first
        /// colon, so this format must stay in step with that parsing.
        /// </summary>
        void PopulateRecorderVariables()
        {
            // custom ordering
            int[] preferredList = new int[] { 111, 112, 113, 
                6, 10, 1, 2, 3, 5 };

            Action<ElmoRecorderVariable> addItem = (var) =>
            {
                foreach (var ctrl in new ComboBox[] { comboBoxParameter1, comboBoxParameter2, comboBoxTrigger })
                {
                    ctrl.Items.Add(String.Format("{0}: {1}", var.Number, var.Description));
                }                
            };

            // "None" goes in before any variable so it sits at index 0; int.TryParse fails on it,
            // which BeginRecordingWithCurrentSettings turns into -1.
            comboBoxParameter2.Items.Add("None");
            comboBoxTrigger.Items.Add("None");

            foreach (int i in preferredList)
            {
                addItem(ElmoRecorderVariable.GetByNumber(i));
            }

            foreach (var var in ElmoRecorderVariable.Variables)
            {
                // Skips variables already added from the preferred list, so no number appears
                // twice.
                if (Array.IndexOf(preferredList, (int)var.Number) < 0)
                {
                    addItem(var);
                }
            }

            // Parameter1 has no "None" entry, so index 8 is the ninth preferred number, variable
            // 5. Trigger is left unselected, so its empty text parses to -1 (no trigger).
            comboBoxParameter1.SelectedIndex = 8;
            comboBoxParameter2.SelectedIndex = 0;
        }

        void SetupGraph()
        {
            GraphPane p = graphSamples.GraphPane;
            graphSamples.IsShowPointValues = true;
            p.Title.IsVisible = false;
            p.XAxis.MajorGrid.IsVisible = true;
            p.YAxis.MajorGrid.IsVisible = true;
            p.XAxis.Title.Text = "Time (msec)";
            p.YAxis.Title.Text = "Value1";
            // Mag 0 with format G12 shows raw values on the axis instead of a scaled magnitude
            // label.
            p.YAxis.Scale.Mag = 0;
            p.YAxis.Scale.Format = "G12";
            p.Y2Axis.IsVisible = true;
            p.Y2Axis.Title.Text = "Value2";

            // Curves start empty (null point list) and are filled by PlotRecordedData and
            // AnalyzeSineWave.
            _sin1Line = p.AddCurve("Sin1", null, Color.Green);
            _sin1Line.Line.IsVisible = true;
            _sin1Line.Line.Width = 2;
            _sin1Line.Symbol.IsVisible = false;

            _line1 = p.AddCurve("Value1", null, Color.Red);
            _line1.Line.IsVisible = true;
            _line1.Symbol.IsVisible = false;

            _line2 = p.AddCurve("Value2", null, Color.Blue);
            _line2.Line.IsVisible = true;
            _line2.Symbol.IsVisible = false;
            _line2.IsY2Axis = true;

            p = graphSpectrum.GraphPane;
            graphSpectrum.IsShowPointValues = true;
            p.Title.IsVisible = true;
            p.Title.Text = "Spectrum";
            p.XAxis.Title.Text = "Frequency (Hz)";
            p.YAxis.Title.Text = "Power (dB)";
            p.XAxis.MajorGrid.IsVisible = true;
            p.YAxis.MajorGrid.IsVisible = true;

            _spectrumLine = p.AddCurve(null, null, Color.Red, SymbolType.None);
            _spectrumLine.Line.IsVisible = true;
        }

        #region "Recording and plotting"

        /// <summary>
        /// The status is shown on every poll, but plotting happens only on RecordingFinished; any
        /// other status returns, and the next timer tick polls again.
        /// </summary>
        void RetrieveAndPlotRecordedData()
        {
            ElmoRecorderResponse recorded, recorded2;
            var status = _recorder.GetRecordedData(out recorded, out recorded2);
            labelRecorderStatus.Text = status.ToString();

            if (status != ElmoRecorderStatus.RecordingFinished)
            {
                return;
            }

            PlotRecordedData(recorded, recorded2);
        }

        /// <summary>
        /// lastX carries the time of the last point plotted, so the X axis ends at the last sample
        /// of recorded2 when it is present, otherwise at the last sample of recorded. Only recorded
        /// feeds the spectrum.
        /// </summary>
        void PlotRecordedData(ElmoRecorderResponse recorded, ElmoRecorderResponse recorded2)
        {
            double lastX = 0;

            _line1.Clear();

            _spectrumForm.ClearSamples();

            List<SpectrumAnalyzer.DataSample> spectrumSamples = new List<SpectrumAnalyzer.DataSample>();

            for (int i = 0; i < recorded.Values.Length; i++)
            {
                lastX = recorded.TimeOfSampleIndexMsec(i);
                double val = recorded.Values[i];

                _line1.AddPoint(lastX, val);
                // Times are converted from msec to seconds for the spectrum, e.g. 12.5 ms becomes
                // 0.0125 s.
                spectrumSamples.Add(new SpectrumAnalyzer.DataSample() { TimeSeconds = lastX / 1000.0, Value = val });
            }

            _spectrumForm.AddSamples(spectrumSamples);
            _spectrumForm.Plot();

            // Value2 stays hidden when recorded2 is null, as with generated data.
            _line2.IsVisible = false;

            if (recorded2 != null)
            {
                textBoxData.AppendText(recorded2.HeaderToString());
                _line2.IsVisible = true;
                _line2.Clear();

                for (int i = 0; i < recorded2.Values.Length; i++)
                {
                    lastX = recorded2.TimeOfSampleIndexMsec(i);
                    _line2.AddPoint(lastX, recorded2.Values[i]);
                }
            }

            // The Y2 checkbox is read only here, so changing it takes effect on the next plot.
            bool isY2 = checkBoxValue2OnY2.Checked;
            _line2.IsY2Axis = isY2;
            graphSamples.GraphPane.Y2Axis.IsVisible = isY2;

            graphSamples.GraphPane.XAxis.Scale.Min = 0;
            graphSamples.GraphPane.XAxis.Scale.Max = lastX;

            graphSamples.AxisChange();
            graphSamples.Invalidate();

            if (analyzeSineWaveToolStripMenuItem.Checked)
            {
                AnalyzeSineWave();
            }

            bool applySineWindow = applySineWindowToFFTToolStripMenuItem.Checked;
            // The FFT covers every sample of Value1, windowed when the menu item is checked.
            Spectrum spectrum = SpectrumAnalyzer.Fft(spectrumSamples, 0, spectrumSamples.Count, applySineWindow);

            _spectrumLine.Clear();

            double lastFreq = 0, peakFreq = 0;
            // Starting at Double.MinValue makes the first bin, including the DC bin 0, always set
            // an initial peak.
            double maxPower = Double.MinValue;

            // Only bins 0 through Length/2 are plotted, e.g. 512 samples give 257 points; lastFreq
            // ends at the highest plotted bin and sets the axis maximum.
            for (int i = 0; i < spectrum.Length / 2 + 1; i++)
            {
                lastFreq = spectrum.IndexToFreq(i);
                double power = spectrum.Power[i];
                _spectrumLine.AddPoint(lastFreq, power);

                if (power > maxPower)
                {
                    maxPower = power;
                    peakFreq = lastFreq;
                }
            }

            textBoxData.AppendText(
                String.Format("Peak frequency: {0:0.00} Hz, power = {1:0.0000}{2}", peakFreq, maxPower, Environment.NewLine));

            graphSpectrum.GraphPane.XAxis.Scale.Min = 0;
            graphSpectrum.GraphPane.XAxis.Scale.Max = lastFreq;

            graphSpectrum.AxisChange();
            graphSpectrum.Invalidate();
        }

        /// <summary>
        /// Uses the recorder's state from the last recording and draws NumRequestedSamples points
        /// of the fitted sine over the existing axes, rescaling them but not resetting them.
        /// </summary>
        void AnalyzeSineWave()
        {
            _recorder.GetSineWaveAnalysis();

            textBoxData.AppendText(String.Format("Amp1: {0}, phase1: {1:0.00} degs, quality1: {2:0.000}{3}",
                _recorder.Amplitude1, _recorder.PhaseShiftDegs1, _recorder.Quality1, Environment.NewLine));
            textBoxData.AppendText(String.Format("Amp2: {0}, phase2: {1:0.00} degs, quality2: {2:0.000}{3}",
                _recorder.Amplitude2, _recorder.PhaseShiftDegs2, _recorder.Quality2, Environment.NewLine));
            textBoxData.AppendText(String.Format("Gain: {0} db, Phase shift: {1:0.0} degs{2}", _recorder.GainDb, _recorder.RelativePhaseShiftDegs, Environment.NewLine));

            _sin1Line.Clear();
            _sin1Line.IsVisible = true;

            for (int i = 0; i < _recorder.NumRequestedSamples; i++)
            {
                double x, y;
                _recorder.GetSin1Point(i, out x, out y);
                _sin1Line.AddPoint(x, y);
            }

            graphSamples.AxisChange();
            graphSamples.Invalidate();
        }

        #endregion


        #region "Button handlers"

        /// <summary>
        /// Runs every 200 ms. While data is pending, it only polls. Otherwise, with Auto checked,
        /// it starts a new recording once the interval has passed since the previous auto start.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Quit early if we're disconnected anyway and don't bother doing anything more.
            if (!_elmo.IsConnected)
            {
                return;
            }

            try
            {
                if (_recorder.WaitingForData)
                {
                    RetrieveAndPlotRecordedData();
                }
                else if (checkBoxAuto.Checked && (_timeSinceLastAutoRecord == null ||
                        _timeSinceLastAutoRecord.ElapsedMilliseconds > numericAutoIntervalMsec.IntValue))
                {
                    BeginRecordingWithCurrentSettings();
                    // The stopwatch restarts when the recording starts, not when its data arrives,
                    // so the interval counts from one start to the next.
                    _timeSinceLastAutoRecord = System.Diagnostics.Stopwatch.StartNew();
                }
            }
            catch (Exception ex)
            {
                // Stop if there's any errors
                checkBoxAuto.Checked = false;
                // Turning Auto off, resetting the recorder and clearing the stopwatch keep the
                // timer from re-raising the same error on every tick.
                _recorder.Reset();
                _timeSinceLastAutoRecord = null;
                // Show a (blocking) message dialog.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Int32.Parse throws when Parameter1's text has no number before a colon; both callers
        /// catch this. Trigger level and pre-trigger percent are sent only when a trigger variable
        /// is chosen.
        /// </summary>
        void BeginRecordingWithCurrentSettings()
        {
            _sin1Line.IsVisible = false;

            int var1Num = Int32.Parse(comboBoxParameter1.Text.Split(':')[0]);
            int var2Num;
            if (!int.TryParse(comboBoxParameter2.Text.Split(':')[0], out var2Num))
            {
                var2Num = -1;
            }

            int triggerVarNum;
            if (!int.TryParse(comboBoxTrigger.Text.Split(':')[0], out triggerVarNum))
            {
                triggerVarNum = -1;
            }

            if (triggerVarNum != -1)
            {
                _recorder.TriggerLevel = numericTriggerPoint.DoubleValue;
                _recorder.PreTriggerPercent = numericPreTriggerPercent.IntValue;
            }

            // The recorder takes the sampling time in tenths of a msec: 0.1 ms becomes 1 and 2.5
            // ms becomes 25.
            int samplingTime = MathUtil.RoundInt(numericSamplingTime.DoubleValue * 10);
            int numSamples = numericNumSamples.IntValue;

            _recorder.BeginRecording(var1Num, var2Num, triggerVarNum, samplingTime, numSamples);
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
            try
            {
                BeginRecordingWithCurrentSettings();                
            }
            catch (Exception ex)
            {
                // Show a (blocking) message dialog.
                MessageBox.Show(ex.ToString());
            }
        }

        private void spectrumAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _spectrumForm.Show();
        }

        private void numericSamplingTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateRecordingStats();
        }

        private void numericNumSamples_ValueChanged(object sender, EventArgs e)
        {
            UpdateRecordingStats();
        }

        /// <summary>
        /// With 1 ms and 512 samples, the total is 512 ms, the lowest frequency is 1000/512 ≈ 1.95
        /// Hz and the highest is 1000/1/2 = 500 Hz. The label then reads "512.0 ms, 2.0-500.0Hz".
        /// </summary>
        void UpdateRecordingStats()
        {
            double totalRecordMsec = numericSamplingTime.DoubleValue * numericNumSamples.DoubleValue;
            double minFreqHz = 1000 / totalRecordMsec;
            double maxFreqHz = 1000 / numericSamplingTime.DoubleValue / 2;

            labelRecordingInfo.Text = String.Format("{0:0.0} ms, {1:0.0}-{2:0.0}Hz", totalRecordMsec, minFreqHz, maxFreqHz);
        }

        #endregion

        private void samplesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideGraphs();
        }

        private void spectrumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideGraphs();
        }

        /// <summary>
        /// Rows are sized in percent, so giving a hidden graph's row a height of 0 lets the other
        /// row take all the space.
        /// </summary>
        void ShowHideGraphs()
        {
            graphSamples.Visible = samplesToolStripMenuItem.Checked;
            graphSpectrum.Visible = spectrumToolStripMenuItem.Checked;

            if (!graphSamples.Visible)
            {
                tableLayoutGraphs.RowStyles[0].Height = 0;
            }
            else
            {
                tableLayoutGraphs.RowStyles[0].Height = 50;
            }

            if (!graphSpectrum.Visible)
            {
                tableLayoutGraphs.RowStyles[1].Height = 0;
            }
            else
            {
                tableLayoutGraphs.RowStyles[1].Height = 50;
            }
        }

        private void generateArtificialDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double timeMsec = numericSamplingTime.DoubleValue;
            int numSamples = numericNumSamples.IntValue;

            // Returns null when the prompt is cancelled; the defaults are doubles, so the casts
            // below expect double values back.
            object[] parms = PWLib.Forms.InputPromptDialog.GetMultipleInputs(
                new string[] { "DC Level:", "Freq (Hz):", "Amplitude:" }, 
                new object[] { 0.0, 100.0, 100.0 } );

            if (parms == null)
            {
                return;
            }

            double dcLevel = (double)parms[0];
            double freqHz = (double)parms[1];
            double amplitude = (double)parms[2];

            // roughly match the Elmo's precision
            int fnDeriv = 100;
            // This uses the same ×10 scale as BeginRecordingWithCurrentSettings.
            int timeSampleMultiplier = MathUtil.RoundInt(timeMsec * 10);

            ElmoRecorderResponse resp1 = new ElmoRecorderResponse(fnDeriv, timeSampleMultiplier);
            resp1.Values = new double[numSamples];

            // Sample i is placed at i*timeMsec msec; with 1 ms and 100 Hz, i = 5 gives sin(π) = 0,
            // so the value equals dcLevel.
            for (int i = 0; i < numSamples; i++)
            {
                // I.e., resp1 = X vs time data
                resp1.Values[i] = (amplitude * Math.Sin(i * timeMsec / 1000.0 * freqHz * Math.PI * 2)) + dcLevel;
            }

            // No second channel is passed, so Value2 is hidden and the spectrum uses only this
            // generated wave.
            PlotRecordedData(resp1, null);

        }

        private void SaveDataAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not yet implemented");
        }
    }
}
