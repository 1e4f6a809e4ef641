using System;
using System.Drawing;
using System.Windows.Forms;
using PWLib;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Shows each Notification.Error/Warning, with its time, in a non-modal window that comes up on
    /// every new message. A user's close only hides it.
    /// </summary>
    public class NotificationForm : Form
    {
        TextBox _textBox;

        public NotificationForm()
        {
            Text = "Notifications";
            Size = new Size(600, 250);
            _textBox = new TextBox
                {
                    Dock = DockStyle.Fill,
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Vertical,
                };
            Controls.Add(_textBox);
            FormClosing += GuiUtil.HideUnlessShuttingDown;
            Notification.Shown += OnNotification;
            Disposed += (s, e) => Notification.Shown -= OnNotification;
        }

        void OnNotification(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(OnNotification), text);
                return;
            }
            _textBox.AppendText(string.Format("{0:HH:mm:ss} {1}{2}", DateTime.Now, text, Environment.NewLine));
            Show();
            BringToFront();
        }
    }
}
