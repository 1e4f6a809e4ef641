/*
 * Gives a small window for moving a drive's encoder reading, either by a signed number of degrees
 * picked or typed in the combo box, or to an absolute degree value from the numeric box. Each
 * click handler gets its degrees, then calls a helper that reads CA[18] as counts per revolution,
 * converts degrees to whole counts, queues a fixed run of HM commands on the shared session and
 * sends them in one exchange. Exceptions from the session are caught and written to the log box,
 * not shown as errors.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib;
using PWLib.Maths;
using PWLib.UserControls;
using PWLib.Threads;

namespace AlraDex.ElmoTester
{   public partial class ElmoEncoderOffsetForm : SingleInstanceForm {
        private ElmoCommSession _elmo;
        public ElmoEncoderOffsetForm(ElmoCommSession elmo) {
            InitializeComponent();
            _elmo = elmo;
        }

        private void Log(string text)
        {
            this.textBoxLog.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// Negates the parsed combo value, so typing -90 here gives an offset of +90.
        /// </summary>
        private void buttonOffsetNegative_Click(object sender, EventArgs e) {
            double offsetValue;
            // On a parse failure a message box is shown and nothing is sent to the drive.
            if (!StringUtil.TryParseDoubleStrict(this.comboBoxOffsetValue.Text, out offsetValue)) {
                MessageBox.Show("Unable to parse value");
                return;
            }
            offsetValue = -offsetValue;
            try {
                OffsetEncoderDegs(offsetValue);
           } catch (Exception ex) {
               Log("Error: " + ex.Message);
               return;
           }
           // Reached only when the send did not throw, and it logs the value after negation.
           Log(string.Format("Offset encoder by {0} degs", offsetValue));
        }

        private void buttonOffsetPositive_Click(object sender, EventArgs e) {
            double offsetValue;
            if (!StringUtil.TryParseDoubleStrict(this.comboBoxOffsetValue.Text, out offsetValue)) {
                MessageBox.Show("Unable to parse value");
                return;
            }
            try {
                OffsetEncoderDegs(offsetValue);
           } catch (Exception ex) {
               Log("Error: " + ex.Message);
               return;
           }
           Log(string.Format("Offset encoder by {0} degs", offsetValue));
        }

        private void buttonSetEncoder_Click(object sender, EventArgs e) {
            double newPosDegs = numericSetPosDegs.DoubleValue;
            try {
                SetEncoderDegs(newPosDegs);
           } catch (Exception ex) {
               Log("Error: " + ex.Message);
               return;
           }
           Log(string.Format("Set encoder to {0} degs", newPosDegs));
        }

        private void OffsetEncoderDegs(double offsetDegs) {
            // Counts per revolution are read afresh on every call.
            double encPerRev = _elmo.GetInt("CA[18]");
            // Converts degrees to encoder counts, taking CA[18] as counts per revolution. With
            // 4096 counts, 90 degs gives 1024, and 0.1 degs rounds 1.14 to 1.
            int offsetCounts = MathUtil.RoundInt(offsetDegs / 360 * encPerRev);
            // Clears the request queue before building the batch, and HM[1]=1 is queued last,
            // after the other HM values.
            _elmo.ClearRequests();
            _elmo.AddCommandRequest("HM[3]=0");
            _elmo.AddCommandRequest("HM[4]=2");
            _elmo.AddCommandRequest("HM[5]=0");
            // Counts follow a literal plus sign, so an offset of -1024 counts is sent as
            // HM[2]=PX+-1024.
            _elmo.AddCommandRequest(string.Format("HM[2]=PX+{0}", offsetCounts));
            _elmo.AddCommandRequest("HM[1]=1");
            _elmo.SendReceiveThrow();
        }

        private void SetEncoderDegs(double newPosDegs) {
            double encPerRev = _elmo.GetInt("CA[18]");
            // With 4096 counts per revolution, 45.5 degs gives 517.69, which rounds to 518.
            int newPosCounts = MathUtil.RoundInt(newPosDegs / 360 * encPerRev);
            _elmo.ClearRequests();
            _elmo.AddCommandRequest("HM[3]=0");
            _elmo.AddCommandRequest("HM[4]=2");
            _elmo.AddCommandRequest("HM[5]=0");
            _elmo.AddCommandRequest(string.Format("HM[2]={0}", newPosCounts));
            _elmo.AddCommandRequest("HM[1]=1");
            // A failure here goes to the click handler, which logs it and skips the success line.
            _elmo.SendReceiveThrow();
        }
   }    
}
