/*
 * Plots azimuth, altitude and virtual positions against seconds since the first sample added. Each
 * curve keeps only the latest 20000 points in a rolling list that drops the oldest. Points are
 * added even while the form is hidden, but the axes are rescaled and redrawn only when it is
 * visible.
 */
using System;
using System.Drawing;
using PWLib.Forms;
using ZedGraph;

namespace AlraDex.MaestroTester
{
    /// <summary>Position of the three axes against time. It keeps taking data while hidden; created once
    /// by the Maestro tester, so closing it hides it.</summary>
    public class MaestroGraphForm : SingleInstanceForm
    {
        const int MaxPoints = 20000;
        readonly ZedGraphControl _graph = new ZedGraphControl();
        readonly RollingPointPairList[] _points = new RollingPointPairList[3];
        /// <summary>
        /// MinValue means no sample yet, so the first AddData sets the time origin.
        /// </summary>
        DateTime _startTime = DateTime.MinValue;

        public MaestroGraphForm()
        {
            Text = "Maestro Graph";
            Size = new Size(800, 500);
            _graph.Dock = System.Windows.Forms.DockStyle.Fill;
            GraphPane pane = _graph.GraphPane;
            pane.Title.Text = "Position";
            pane.XAxis.Title.Text = "Time (sec)";
            pane.YAxis.Title.Text = "Position (degs)";
            string[] names = { "Azimuth", "Altitude", "Virtual" };
            Color[] colors = { Color.Blue, Color.Red, Color.Green };
            for (int i = 0; i < 3; i++)
            {
                _points[i] = new RollingPointPairList(MaxPoints);
                pane.AddCurve(names[i], _points[i], colors[i], SymbolType.None);
            }
            Controls.Add(_graph);
        }
        public void AddData(DataSample sample)
        {
            if (_startTime == DateTime.MinValue)
            {
                _startTime = sample.Time;
            }
            // A sample taken 2.5 s after the first one plots at x = 2.5.
            double t = (sample.Time - _startTime).TotalSeconds;
            for (int i = 0; i < 3; i++)
            {
                // Curve index i follows the sample's axis order: 0 azimuth, 1 altitude, 2 virtual.
                _points[i].Add(t, sample.Axis[i].PosDegs);
            }
            if (Visible)
            {
                _graph.AxisChange();
                _graph.Invalidate();
            }
        }
    }
}
