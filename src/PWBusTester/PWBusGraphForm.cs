/*
 * Plots one chosen item of each added sample against another on a single curve. SetDisplayedValues
 * picks the pair by label and must be called before AddData. AddData looks up both labels and adds
 * a point only when both values are present, then rescales and redraws. Time is measured in
 * seconds from the sample added while the point list was empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PWLib.MotionControl;
using ZedGraph;

namespace AlraDex.PWBusTester
{
    /// <summary>Plots one item of the polled samples against another while values are fetched.</summary>
    public class PWBusGraphForm : Form
    {
        private readonly ZedGraphControl _graph = new ZedGraphControl { Dock = DockStyle.Fill };
        private readonly PointPairList _points = new PointPairList();
        private string _xLabel;
        private string _yLabel;
        private DateTime _startTime;

        public PWBusGraphForm()
        {
            ClientSize = new Size(600, 400);
            Controls.Add(_graph);
        }

        /// <summary>Labels: Time, Position, Input1, Error, Current, Round.</summary>
        public void SetDisplayedValues(string xItemLabel, string y1ItemLabel)
        {
            _xLabel = xItemLabel;
            _yLabel = y1ItemLabel;
            Text = y1ItemLabel + " vs " + xItemLabel;
            GraphPane pane = _graph.GraphPane;
            pane.Title.Text = Text;
            pane.XAxis.Title.Text = xItemLabel == "Time" ? "Time (sec)" : xItemLabel;
            pane.YAxis.Title.Text = y1ItemLabel == "Round" ? "Round trip (msec)" : y1ItemLabel;
            pane.CurveList.Clear();
            pane.AddCurve(y1ItemLabel, _points, Color.Blue, SymbolType.None);
        }

        public void AddData(DataSample sample)
        {
            // The time origin is set from the first sample that arrives while the list is empty.
            if (_points.Count == 0)
            {
                _startTime = sample.SampleTime;
            }
            double x, y;
            // A sample missing either item adds nothing and causes no redraw.
            if (GetItem(sample, _xLabel, out x) && GetItem(sample, _yLabel, out y))
            {
                _points.Add(x, y);
                _graph.AxisChange();
                _graph.Invalidate();
            }
        }

        /// <summary>False when the sample lacks the item, i.e. its row was not ticked.</summary>
        private bool GetItem(DataSample sample, string label, out double value)
        {
            switch (label)
            {
                case "Time":
                    // A sample taken 1.5 s after the origin gives x = 1.5.
                    value = (sample.SampleTime - _startTime).TotalSeconds;
                    return true;
                case "Round":
                    value = sample.RoundTripMsec;
                    return true;
                case "Input1":
                    bool found = sample.Values.TryGetValue(PWBusAxisValue.StatusWord, out value);
                    // The status word is parsed and Input1 becomes 1 or 0. A missing status word
                    // gives 0 and returns false.
                    value = found && PWBusAxisClient.ParseStatusWord((int)value).Input1 ? 1 : 0;
                    return found;
                case "Error":
                    return sample.Values.TryGetValue(PWBusAxisValue.FollowingError, out value);
                default:
                    // Any other label must be the exact name of a PWBusAxisValue, e.g. "Position".
                    // Enum.Parse throws for a label that is not one.
                    return sample.Values.TryGetValue((PWBusAxisValue)Enum.Parse(typeof(PWBusAxisValue), label), out value);
            }
        }
    }
}
