using System;
using System.Collections;
using System.Windows.Forms;
using PWLib;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Homing": a step-wise search of the home sensor (Input 1), as ucAxisControl.FindHome does for a PWBus
    /// axis: jog toward the sensor until its state flips, stop, then reverse at a third of the speed and look
    /// for the flip back, until the speed is below the minimum. At the end the axis is marked homed (HF[2]=1).
    /// </summary>
    public class ElmoHomingForm : SingleInstanceForm
    {
        ElmoCommSession _elmo;
        IEnumerator _search;
        Label _labelSettings = new Label() { Dock = DockStyle.Top, Height = 40 };
        TextBox _textLog = new TextBox() { Multiline = true, Dock = DockStyle.Fill, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        Timer _timer = new Timer() { Interval = 100 };

        public ElmoHomingForm(ElmoCommSession elmo)
        {
            _elmo = elmo;
            Text = "Homing";
            Width = 450;
            var panel = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            var buttonFind = new Button() { Text = "Find home", Width = 90 };
            var buttonStop = new Button() { Text = "Stop", Width = 90 };
            buttonFind.Click += (s, e) => FindHome();
            buttonStop.Click += (s, e) => StopSearch("Cancel finding home. Stopping motor");
            panel.Controls.AddRange(new Control[] { buttonFind, buttonStop });
            Controls.Add(_textLog);
            Controls.Add(_labelSettings);
            Controls.Add(panel);
            _timer.Tick += (s, e) => StepSearch();
            SetAzmDefaults();
        }

        /// <summary>
        /// Speed of the first pass (counts/s); each pass after it runs at a third of the speed before
        /// </summary>
        public int SearchVelocity { get; set; }
        public int Acceleration { get; set; }
        /// <summary>
        /// The search ends when the next pass would be slower than this (counts/s)
        /// </summary>
        public int MinVelocity { get; set; }
        public bool IsSearching { get { return _search != null; } }

        /// <summary>
        /// New L600 azimuth, 32,000,000 counts per rev
        /// </summary>
        public void SetAzmNewL600Defaults()
        {
            SetSettings("Azimuth (new L600)", 1000000, 2000000, 10000);
        }

        /// <summary>
        /// Azimuth, 18,880,000 counts per rev
        /// </summary>
        public void SetAzmDefaults()
        {
            SetSettings("Azimuth", 600000, 1200000, 6000);
        }

        public void SetAltDefaults()
        {
            SetSettings("Altitude", 400000, 800000, 4000);
        }

        void SetSettings(string axis, int velocity, int acceleration, int minVelocity)
        {
            SearchVelocity = velocity;
            Acceleration = acceleration;
            MinVelocity = minVelocity;
            _labelSettings.Text = string.Format("{0}: search at {1} counts/s, accel {2} counts/s², down to {3} counts/s",
                axis, velocity, acceleration, minVelocity);
        }

        public void FindHome()
        {
            if (_search != null)
            {
                return;
            }
            _search = Search();
            _timer.Start();
            StepSearch();
        }

        void StepSearch()
        {
            try
            {
                if (_search != null && !_search.MoveNext())
                {
                    _search = null;
                    _timer.Stop();
                }
            }
            catch (Exception ex)
            {
                StopSearch("ERROR: " + ex.Message);
            }
        }

        void StopSearch(string message)
        {
            if (_search == null)
            {
                return;
            }
            _search = null;
            _timer.Stop();
            Log(message);
            try
            {
                _elmo.SendCommand("ST");
            }
            catch (Exception ex)
            {
                Log("ERROR: " + ex.Message);
            }
        }

        /// <summary>
        /// The search; each yield waits for the next timer tick
        /// </summary>
        IEnumerator Search()
        {
            if (!new ElmoStatusRegister(_elmo.GetInt("SR")).MotorEnabled)
            {
                Log("ERROR: Motor is disabled. Cannot home");
                yield break;
            }
            bool input1 = Input1();
            int dir = input1 ? -1 : +1;
            Log(string.Format("Home sensor = {0}; Move direction: {1}", input1, dir));
            bool transitionSensorState = !input1;
            for (int vel = SearchVelocity; vel >= MinVelocity; vel = (int)(vel * 0.33))
            {
                Log(string.Format("Jog at {0}", dir * vel));
                _elmo.ClearRequests();
                _elmo.AddSetValueRequest("AC", Acceleration);
                _elmo.AddSetValueRequest("DC", Acceleration);
                _elmo.AddSetValueRequest("JP", dir * vel);
                _elmo.AddCommandRequest("BG");
                _elmo.SendReceiveThrow();
                yield return null;
                while (Input1() != transitionSensorState)
                {
                    if (new ElmoStatusRegister(_elmo.GetInt("SR")).FaultOccurred)
                    {
                        _elmo.SendCommand("ST");
                        Log("ERROR: the drive reports a fault");
                        yield break;
                    }
                    yield return null;
                }
                Log(string.Format("Home sensor is now {0}", transitionSensorState));
                _elmo.SendCommand("ST");
                dir = -dir;
                transitionSensorState = !transitionSensorState;
            }
            _elmo.SendCommand("HF[2]=1");
            Log("Finished! Axis homed");
        }

        bool Input1()
        {
            return BitfieldHelper.IsBitSet(16, _elmo.GetInt("IP"));
        }

        void Log(string text)
        {
            _textLog.AppendText(text + Environment.NewLine);
        }
    }
}
