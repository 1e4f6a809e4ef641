// Replacement for the library type PWLibForms.Forms.SpectrumAnalyzerForm: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PWLib.Maths;
using ZedGraph;

namespace PWLibForms.Forms
{
    /// <summary>
    /// Shows the power spectrum of the samples handed to it.
    /// </summary>
    public class SpectrumAnalyzerForm : System.Windows.Forms.Form
    {
        List<SpectrumAnalyzer.DataSample> _samples = new List<SpectrumAnalyzer.DataSample>();
        ZedGraphControl _graph = new ZedGraphControl() { Dock = DockStyle.Fill };
        LineItem _line;

        public SpectrumAnalyzerForm()
        {
            Text = "Spectrum analyzer";
            Size = new Size(600, 400);
            Controls.Add(_graph);
            GraphPane p = _graph.GraphPane;
            p.Title.Text = "Spectrum";
            p.XAxis.Title.Text = "Frequency (Hz)";
            p.YAxis.Title.Text = "Power (dB)";
            _line = p.AddCurve(null, null, Color.Red, SymbolType.None);
        }

        public int NumSamples { get { return _samples.Count; } }

        public void ClearSamples()
        {
            _samples.Clear();
        }

        public void AddSamples(IEnumerable<SpectrumAnalyzer.DataSample> samples)
        {
            _samples.AddRange(samples);
        }

        public void Plot()
        {
            _line.Clear();
            Spectrum spectrum = SpectrumAnalyzer.Fft(_samples, 0, _samples.Count, true);
            for (int i = 0; i < spectrum.Length / 2 + 1; i++)
            {
                _line.AddPoint(spectrum.IndexToFreq(i), spectrum.Power[i]);
            }
            _graph.AxisChange();
            _graph.Invalidate();
        }
    }
}
