/*
 * Plots live drive values. Apply copies the four combo texts into _x and _ys, builds one curve per
 * Y and starts a 100 ms timer. Each tick sends one bundled request per expression in a single
 * round trip and appends a point to each curve whose value was accepted. X is either a drive value
 * or, for "0", the stopwatch time. Failures only change the status label, so polling continues
 * until the form closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// A live plot of up to three drive expressions (Y1..Y3) against a fourth (X), polled through the link
    /// every 100 ms. The X item "0" stands for time in seconds since the selection was applied.
    /// </summary>
    public class ElmoGraphForm : Form
    {
        /// <summary>
        /// These strings are sent to the drive exactly as written. The combos also accept typed
        /// text, so other expressions can be plotted.
        /// </summary>
        static readonly string[] _items = { "PX*1.0/CA[18]", "PE*1.0/CA[18]", "((SR>>24)&1)", "((SR>>25)&1)",
            "((SR>>26)&1)", "IB[17]", "IB[18]", "HM[1]", "IQ", "AN[3]", "AN[4]", "AN[5]", "PX", "PE", "VX" };
        /// <summary>
        /// The time axis is chosen by comparing the X text with "0", so typing 0 also selects time.
        /// </summary>
        const string TimeItem = "0", NoneItem = "None";

        ElmoCommSession _elmo;
        ComboBox _comboX, _comboY1, _comboY2, _comboY3;
        Label _labelStatus = new Label() { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        ZedGraphControl _graph = new ZedGraphControl() { Dock = DockStyle.Fill };
        Timer _timer = new Timer() { Interval = 100 };
        Stopwatch _time = new Stopwatch();
        string _x;
        string[] _ys = new string[0];
        LineItem[] _lines = new LineItem[0];

        public ElmoGraphForm(ElmoCommSession elmo)
        {
            _elmo = elmo;
            Text = "Graph";
            Size = new Size(700, 500);
            var panel = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            _comboX = AddCombo(panel, "X:", new[] { TimeItem }.Concat(_items));
            _comboY1 = AddCombo(panel, "Y1:", _items);
            _comboY2 = AddCombo(panel, "Y2:", new[] { NoneItem }.Concat(_items));
            _comboY3 = AddCombo(panel, "Y3:", new[] { NoneItem }.Concat(_items));
            var buttonApply = new Button() { Text = "Apply" };
            buttonApply.Click += (s, e) => ApplySelectedIndexes();
            panel.Controls.Add(buttonApply);
            panel.Controls.Add(_labelStatus);
            // The Fill graph is added before the Top panel so the panel takes its strip first and
            // the graph fills the remaining space.
            Controls.Add(_graph);
            Controls.Add(panel);
            // Index 0 means X is time, Y1 is the first expression, and Y2 and Y3 are None. Nothing
            // is plotted until Apply is clicked.
            _comboX.SelectedIndex = 0;
            _comboY1.SelectedIndex = 0;
            _comboY2.SelectedIndex = 0;
            _comboY3.SelectedIndex = 0;
            _graph.GraphPane.Title.IsVisible = false;
            _timer.Tick += timer_Tick;
            // Disposing the timer on close stops all polling of the drive from this window.
            FormClosed += (s, e) => _timer.Dispose();
        }

        static ComboBox AddCombo(FlowLayoutPanel panel, string label, System.Collections.Generic.IEnumerable<string> items)
        {
            panel.Controls.Add(new Label() { Text = label, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            var combo = new ComboBox() { Width = 110 };
            combo.Items.AddRange(items.ToArray());
            panel.Controls.Add(combo);
            return combo;
        }

        /// <summary>
        /// Y1's RMS over the points shown is written beside the Apply button
        /// </summary>
        public bool ShowY1Rms { get; set; }
        /// <summary>
        /// Only the points of the last 10 seconds are kept
        /// </summary>
        public bool Last10Sec { get; set; }

        public void SelectXItem(string item) { SelectItem(_comboX, item); }
        public void SelectY1Item(string item) { SelectItem(_comboY1, item); }
        public void SelectY2Item(string item) { SelectItem(_comboY2, item); }
        public void SelectY3Item(string item) { SelectItem(_comboY3, item); }

        /// <summary>
        /// Picks the first item that starts with the text
        /// </summary>
        static void SelectItem(ComboBox combo, string item)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                // The match is an ordinal prefix test in list order. SelectY1Item("PX") picks
                // "PX*1.0/CA[18]", not the plain "PX" further down. When nothing matches, the
                // selection stays as it was.
                if (((string)combo.Items[i]).StartsWith(item, StringComparison.Ordinal))
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Starts a new plot of the selected (or typed) expressions
        /// </summary>
        public void ApplySelectedIndexes()
        {
            _x = _comboX.Text;
            // Text is used instead of SelectedItem, so typed expressions count. None and blank
            // entries are dropped, which leaves at most three Ys for three colours. If Y1 is None,
            // Y2 becomes the first curve.
            _ys = new[] { _comboY1, _comboY2, _comboY3 }.Select(c => c.Text).Where(t => t != NoneItem && t != "").ToArray();
            GraphPane p = _graph.GraphPane;
            p.CurveList.Clear();
            Color[] colors = { Color.Red, Color.Blue, Color.Green };
            // Each curve starts empty, and old curves were cleared above, so every Apply begins a
            // fresh plot.
            _lines = _ys.Select((y, i) => p.AddCurve(y, new PointPairList(), colors[i], SymbolType.None)).ToArray();
            p.XAxis.Title.Text = _x == TimeItem ? "Time (s)" : _x;
            p.YAxis.Title.Text = string.Join(", ", _ys);
            // Restarting the stopwatch makes the time axis and the point times start from 0 again.
            _time.Restart();
            _timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // While disconnected, ticks are skipped and the timer keeps running, so plotting
            // resumes after a reconnect.
            if (!_elmo.IsConnected)
            {
                return;
            }
            try
            {
                // Requests left from the previous tick are dropped before this tick's batch is
                // built.
                _elmo.ClearRequests();
                ElmoRequest xReq = _x == TimeItem ? null : _elmo.AddRequest(_x, ElmoRequest.ResponseType.Int);
                var yReqs = _ys.Select(y => _elmo.AddRequest(y, ElmoRequest.ResponseType.Int)).ToArray();
                _elmo.SendReceiveThrow();
                // The time is read after the exchange, so it marks when the answers arrived.
                double now = _time.Elapsed.TotalSeconds;
                double x = xReq == null ? now : xReq.ResponseAsDouble;
                // A refused expression gets no point (none at all when X is refused)
                bool xRefused = xReq != null && xReq.HasError;
                // When several requests are refused, only the first refusal is reported.
                var refused = xRefused ? xReq : yReqs.FirstOrDefault(r => r.HasError);
                for (int i = 0; i < _lines.Length; i++)
                {
                    // yReqs and _lines are built in the same _ys order, so index i refers to the
                    // same expression in both.
                    if (xRefused || yReqs[i].HasError)
                    {
                        continue;
                    }
                    var points = (PointPairList)_lines[i].Points;
                    // Z holds the time of the point, for Last10Sec
                    points.Add(new PointPair(x, yReqs[i].ResponseAsDouble, now));
                    // The window is measured by time stored in Z, not by X. Example: at now=25.3,
                    // a point with Z=15.2 is 10.1 s old and is removed; one with Z=15.4 stays.
                    while (Last10Sec && points.Count > 0 && now - points[0].Z > 10)
                    {
                        points.RemoveAt(0);
                    }
                }
                // A refusal message takes precedence over the RMS readout.
                _labelStatus.Text = refused != null ? string.Format("The drive refused '{0}' (error {1})", refused.Command, refused.ErrorCode)
                    : ShowY1Rms && _lines.Length > 0 ? string.Format("Y1 RMS: {0:G6}", Rms(_lines[0].Points)) : "";
                // AxisChange rescales the axes to the new points; Invalidate repaints the graph.
                _graph.AxisChange();
                _graph.Invalidate();
            }
            catch (Exception ex)
            {
                // After an error the points stay as they were and the next tick tries again.
                _labelStatus.Text = "Error: " + ex.Message;
            }
        }

        public static double Rms(IPointList points)
        {
            double sum = 0;
            for (int i = 0; i < points.Count; i++)
            {
                sum += points[i].Y * points[i].Y;
            }
            // An empty list returns 0 instead of NaN from 0/0. Example: Y values 3 and 4 give
            // sqrt((9+16)/2) ≈ 3.536.
            return points.Count == 0 ? 0 : Math.Sqrt(sum / points.Count);
        }
    }
}
