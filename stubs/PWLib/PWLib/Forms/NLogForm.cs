// Replacement for the maker's library window PWLib.Forms.NLogForm: shows, as they arrive, the messages
// logged through NLog (System.Diagnostics.Trace output included).
using System;
using System.Windows.Forms;
using NLog;
using NLog.Targets;

namespace PWLib.Forms
{
    public class NLogForm : Form
    {
        readonly TextBox _textBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        readonly MethodCallTarget _target;

        public NLogForm()
        {
            Text = "Log";
            Width = 700;
            Height = 400;
            Controls.Add(_textBox);
            _target = new MethodCallTarget("NLogForm" + GetHashCode(), (e, args) => Append(e));
            LogUtil.AddTarget(_target);
            FormClosed += (s, e) => LogUtil.RemoveTarget(_target);
        }

        void Append(LogEventInfo e)
        {
            string line = string.Format("{0:HH:mm:ss.fff} {1} {2}: {3}{4}", e.TimeStamp, e.Level, e.LoggerName, e.FormattedMessage, Environment.NewLine);
            if (!IsHandleCreated || IsDisposed)
                return;
            BeginInvoke((Action)(() => _textBox.AppendText(line)));
        }
    }
}
