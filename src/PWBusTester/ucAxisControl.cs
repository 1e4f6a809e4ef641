/*
 * Hosts a tester panel for one bus-connected motion axis: a status grid, manual commands, a homing
 * routine and live graphs. The owner calls UpdateValues repeatedly. Each call advances the homing
 * script and, when Auto is ticked, reads every checked grid value in a single request.
 * GetSelectedValues fills the grid, colours the decoded status-word rows and pushes one DataSample
 * to each open graph form. The button handlers wrap each axis command in ReportRunningTimeOrError,
 * so failures and timings go to the main form's log instead of escaping the UI event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PWLib.Scripting;
using PWLib.Hardware.Efa;
using PWLib.Hardware.DeltaT;
using PWLib;
using PWLib.MotionControl;

namespace AlraDex.PWBusTester {
    /// <summary>
    /// A user control that reads and commands one axis and shows the readings in a three-column
    /// grid of name, value and enable checkbox.
    /// </summary>
    public class ucAxisControl : UserControl {

        /// <summary>
        /// Row indexes of label-only rows. They hold derived or measured values, are absent from
        /// _axisValueRow, and so are never requested from the axis.
        /// </summary>
        int rowRoundTripTime;
        int rowMotorOutput;
        int rowMotionState;
        int rowErrorCode;
        int rowHomeSensor;
        int rowPositionScaled;

        /// <summary>
        /// Maps each requestable axis value to its grid row. Its keys are the only values
        /// GetCheckedValueIDs can return.
        /// </summary>
        private readonly Dictionary<PWBusAxisValue, int> _axisValueRow = new Dictionary<PWBusAxisValue, int>();
        /// <summary>
        /// Graph forms that receive a sample after each read; disposed ones are pruned in
        /// SendSampleToGraphForms.
        /// </summary>
        private readonly List<PWBusGraphForm> _graphForms = new List<PWBusGraphForm>();

        /// <summary>
        /// The running homing routine, or null; UpdateValues is the only place that steps it.
        /// </summary>
        YieldScript _findHomeScript;

        /// <summary>
        /// Neither field is assigned in this class. UpdateValues checks Axis for null, but the
        /// button handlers do not, so both must be set before the user can click.
        /// </summary>
        internal PWBusTesterForm MainForm;
        internal PWBusAxisClient Axis;
        /// <summary>
        /// Position counts are divided by this to fill the scaled row: 851452 counts / 851.452 =
        /// 1000 units.
        /// </summary>
        internal double CountsPerUnit = 851.452;
        /// <summary>
        /// Read only by SetupDataGrid, which runs in the constructor, so changing it afterwards
        /// does not relabel the scaled-position row.
        /// </summary>
        internal string UnitName = "microns";

        private System.Windows.Forms.ComboBox comboBoxSetValueType;
        private System.Windows.Forms.Button buttonEnable;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonDisable;
        private System.Windows.Forms.Button buttonGoto;
        private PWLib.UserControls.ucDoubleUpDown numericGotoTargetPosition;
        private System.Windows.Forms.Label label12;
        private PWLib.UserControls.ucDoubleUpDown numericAcceleration;
        private PWLib.UserControls.ucDoubleUpDown numericMaxVelocity;
        private System.Windows.Forms.TextBox textBoxSetValue;
        private System.Windows.Forms.CheckBox checkBoxAutoGetValues;
        private System.Windows.Forms.DataGridView dataGridStatus;
        private System.Windows.Forms.Button buttonSetValue;
        private System.Windows.Forms.Button buttonGetValues;
        private System.Windows.Forms.ComboBox comboBoxSetValueId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private PWLib.UserControls.ucDoubleUpDown numericNewEncoderPosition;
        private System.Windows.Forms.Button buttonSetEncoder;
        private System.Windows.Forms.CheckBox checkBoxVelocity;
        private System.Windows.Forms.CheckBox checkBoxAcceleration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnable;
        private System.Windows.Forms.Button buttonGetValue;
        private System.Windows.Forms.Button buttonGetVersion;
        private System.Windows.Forms.Button buttonJogMinus;
        private System.Windows.Forms.Button buttonJogPlus;
        private System.Windows.Forms.Panel panelScroll;
        private System.Windows.Forms.Button buttonClearDataGrid;
        private System.Windows.Forms.Button buttonFindHome;
        private System.Windows.Forms.Button buttonStopHoming;
        private PWLibForms.Controls.ucMenuButton ucMenuNewGraph;
        private System.Windows.Forms.ContextMenuStrip contextMenuNewGraph;
        private System.Windows.Forms.ToolStripMenuItem positionVsInput1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionVsFollowingErrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionVsCurrentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionVsTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem roundTripTimeToolStripMenuItem;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the grid and combo boxes that the
        /// later calls use. Index 3 is "Auto" in the type list built there.
        /// </summary>
        public ucAxisControl() {
            InitializeComponent();
            SetupDataGrid();
            comboBoxSetValueType.SelectedIndex = 3;
            PopulateComboboxes();
        }

        /// <summary>
        /// Called repeatedly by the owner; returns at once while the axis is null or disconnected,
        /// which also pauses homing.
        /// </summary>
        public void UpdateValues() {
            if(Axis == null || !Axis.IsConnected) {
                return;
            }

            try {
                // Homing advances here whether or not Auto is ticked; an exception from the script
                // is logged and polling continues.
                YieldScript.Step(ref _findHomeScript);
            } catch(Exception ex) {
                MainForm.Log("Error in homing script: " + ex.Message);
            }

            if(!checkBoxAutoGetValues.Checked) {
                return;
            }
            try {
                GetSelectedValues();
            } catch(Exception ex) {
                // Unticking Auto after a failed read stops the same error from being logged on
                // every later call.
                checkBoxAutoGetValues.Checked = false;
                MainForm.Log(ex.ToString());
            }
        }

        /// <summary>
        /// ReportOnError swallows the exception, so the running time is logged even when the action
        /// failed.
        /// </summary>
        private void ReportRunningTimeOrError(Action action) {
            Stopwatch sw = Stopwatch.StartNew();
            ReportOnError(() => {
                action();
            });
            sw.Stop();
            MainForm.Log($"Running time: {sw.Elapsed.TotalMilliseconds:0.00} msec");
        }

        private void ReportOnError(Action action) {
            try {
                action();
            } catch(Exception exc) {
                MainForm.Log(exc.ToString());
            }
        }

        #region DataGridView init

        /// <summary>
        /// Adds a grid row for an axis value and records its index. The label defaults to the enum
        /// name, and the Enable cell is seeded so the value is requested when checked. A repeated
        /// id overwrites the dictionary entry and leaves the older row orphaned.
        /// </summary>
        private int AddRow(PWBusAxisValue id, string friendlyLabel = null, bool checkedByDefault = false) {
            if(friendlyLabel == null) {
                friendlyLabel = id.ToString();
            }
            int rowIndex = dataGridStatus.Rows.Add(friendlyLabel);
            _axisValueRow[id] = rowIndex;
            dataGridStatus.Rows[rowIndex].Cells[2].Value = checkedByDefault;
            return rowIndex;
        }

        private int AddRow(PWBusAxisValue id, bool checkedByDefault) {
            return AddRow(id, null, checkedByDefault);
        }

        private int AddRow(PWBusAxisValue id) {
            return AddRow(id, null, false);
        }

        /// <summary>
        /// Label-only row: no dictionary entry and no Enable value, so it is never read from the
        /// axis.
        /// </summary>
        int AddRow(string label) {
            return dataGridStatus.Rows.Add(label);
        }

        /// <summary>
        /// Row order here is display order. Status-word and scaled-position rows are placed right
        /// after their sources so the decoded values sit beneath them.
        /// </summary>
        void SetupDataGrid() {
            rowRoundTripTime = AddRow("Round trip (msec)");
            AddRow(PWBusAxisValue.Timestamp, true);
            AddRow(PWBusAxisValue.StatusWord, true);
            rowMotorOutput = AddRow("   Motor output");
            rowMotionState = AddRow("   Motion state");
            rowErrorCode = AddRow("   Error code");
            rowHomeSensor = AddRow("   Home/Region sensor");
            AddRow(PWBusAxisValue.Position, "Position (counts)", true);
            rowPositionScaled = AddRow("   (" + UnitName + ")");
            AddRow(PWBusAxisValue.Velocity, true);
            AddRow(PWBusAxisValue.Acceleration, true);
            AddRow(PWBusAxisValue.Current, true);
            AddRow(PWBusAxisValue.FollowingError);
            AddRow(PWBusAxisValue.EncoderLimitNeg);
            AddRow(PWBusAxisValue.EncoderLimitPos);
            AddRow(PWBusAxisValue.SoftLimitNeg);
            AddRow(PWBusAxisValue.SoftLimitPos);
            AddRow(PWBusAxisValue.CurrentLimitNeg);
            AddRow(PWBusAxisValue.CurrentLimitPos);
            AddRow(PWBusAxisValue.VelocityLimit);
            AddRow(PWBusAxisValue.AccelerationLimit);
            AddRow(PWBusAxisValue.DccelerationLimit);
            AddRow(PWBusAxisValue.RequestedPosition);
            AddRow(PWBusAxisValue.RequestedVelocity);
            AddRow(PWBusAxisValue.RequestedAcceleration);
            AddRow(PWBusAxisValue.RequestedDeceleration);
            AddRow(PWBusAxisValue.PwmResolution);
            AddRow(PWBusAxisValue.Rev360Min);
            AddRow(PWBusAxisValue.Rev360Max);
            AddRow(PWBusAxisValue.Rev360Offset);
            AddRow(PWBusAxisValue.Reset);
            
            // Any enum value not listed above is appended unchecked at the end, so every value
            // always has a row.
            foreach(PWBusAxisValue value in Enum.GetValues(typeof(PWBusAxisValue))) {
                if(!_axisValueRow.ContainsKey(value)) {
                    AddRow(value);
                }
            }

            dataGridStatus.Columns[0].ReadOnly = true;
            dataGridStatus.Columns[1].ReadOnly = true;
            dataGridStatus.Columns[2].ReadOnly = false;

            // These indexes are captured by the painting handler below to hide the checkbox on
            // rows that cannot be requested.
            int[] noCheckboxRows = { rowRoundTripTime, rowMotorOutput, rowMotionState, rowErrorCode, rowHomeSensor, rowPositionScaled };

            dataGridStatus.CellPainting += (sender, e) => {
                if(noCheckboxRows.Contains(e.RowIndex) && e.ColumnIndex == 2) {
                    // Painting only the background and marking the event handled suppresses the
                    // checkbox glyph for that cell.
                    e.PaintBackground(e.ClipBounds, true);
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// Only values numbered 128 or higher are offered for get/set. If none exist the list is
        /// empty and setting SelectedIndex to 0 throws.
        /// </summary>
        void PopulateComboboxes() {
            comboBoxSetValueId.Items.Clear();
            foreach(PWBusAxisValue value in Enum.GetValues(typeof(PWBusAxisValue))) {
                if((int)value < 128) {
                    continue;
                }
                comboBoxSetValueId.Items.Add(value);
            }
            comboBoxSetValueId.SelectedIndex = 0;
        }

        /// <summary>
        /// default(Color) means "keep the current back colour", so a row keeps its previous
        /// highlight when a state has no mapped colour.
        /// </summary>
        void SetValue(int row, object value, Color backColor = default(Color)) {
            DataGridViewCell cell = dataGridStatus.Rows[row].Cells[1];
            cell.Value = value;
            if(backColor != default(Color)) {
                cell.Style.BackColor = backColor;
            }
        }

        #endregion DataGridView init

        /// <summary>
        /// One bus request reads all checked values. The round trip is timed around that call
        /// alone, and grid updates and graph feeding follow.
        /// </summary>
        void GetSelectedValues() {
            var ids = GetCheckedValueIDs();

            DataSample sample = new DataSample(HighResolutionDateTime.UtcNow);

            // Get the values

            Stopwatch sw = Stopwatch.StartNew();
            // Each returned value is paired with ids[i] by position, so the request order from
            // GetCheckedValueIDs must match the response order.
            object[] values = Axis.GetValues(ids.ToArray());
            sw.Stop();
            sample.ResponseReceivedTime = HighResolutionDateTime.UtcNow;
            SetValue(rowRoundTripTime, sw.Elapsed.TotalMilliseconds);
            sample.RoundTripMsec = sw.Elapsed.TotalMilliseconds;

            // parse the values and decorate certain ones, and record the values in the sample

            for(int i = 0; i < values.Length; i++) {
                var id = ids[i];
                int rowIndex = _axisValueRow[id];
                object value = values[i];
                sample.SetValue(id, Convert.ToDouble(value));

                dataGridStatus.Rows[rowIndex].Cells[1].Value = value;

                if(id == PWBusAxisValue.StatusWord) {
                    // The raw word is shown in its own row, and its decoded fields are spread over
                    // the four label-only rows beneath it.
                    PWBusAxisStatusWord status = PWBusAxisClient.ParseStatusWord((int)value);
                    Color hiliteColor = Color.Salmon;
                    if(status.IsMotorEnabled) {
                        hiliteColor = Color.Lime;
                    }
                    Color moColor;
                    switch(status.MotionState) {
                        // Other states fall to default(Color), and SetValue leaves their previous
                        // colour in place.
                        case MotionState.MotorOff:
                            moColor = Color.Salmon;
                            break;
                        case MotionState.PerformingSoftStop:
                        case MotionState.ProfileExecuting:
                            moColor = Color.Yellow;
                            break;
                        case MotionState.PerformingHardStop:
                            moColor = Color.Lime;
                            break;
                        case MotionState.MotorStandby:
                            moColor = Color.White;
                            break;
                        default:
                            moColor = default(Color);
                            break;
                    }

                    SetValue(rowMotorOutput, status.IsMotorEnabled ? "Enabled" : "Disabled", hiliteColor);
                    SetValue(rowMotionState, status.MotionState, moColor);
                    SetValue(rowErrorCode, status.ErrorCode, status.ErrorCode == MotorError.None ? Color.White : Color.Salmon);
                    SetValue(rowHomeSensor, status.Input1, status.Input1 ? Color.Yellow : Color.White);

                } else if(id == PWBusAxisValue.Position) {
                    // Example: 1702904 counts / 851.452 gives 2000 in UnitName units.
                    double inUnits = Convert.ToDouble(value) / CountsPerUnit;
                    SetValue(rowPositionScaled, inUnits);
                }
            }


            // Graphs get a sample only when values were read, through either the button or Auto
            // polling.
            SendSampleToGraphForms(sample);
        }

        /// <summary>
        /// Returns the axis values with the checkbox checked
        /// </summary>
        /// <returns></returns>
        List<PWBusAxisValue> GetCheckedValueIDs() {
            // A checkbox cell that was never set holds null, which Convert.ToBoolean treats as
            // false, so such rows are skipped.
            var list = new List<PWBusAxisValue>();
            foreach(var kvp in _axisValueRow) {
                PWBusAxisValue id = kvp.Key;
                DataGridViewRow row = dataGridStatus.Rows[kvp.Value];
                bool enable = Convert.ToBoolean(row.Cells[2].Value);
                if(enable) {
                    list.Add(id);
                }
            }
            return list;
        }

        void SendSampleToGraphForms(DataSample sample) {
            // Walking backwards lets RemoveAt drop closed forms without skipping the next entry.
            for(int i = _graphForms.Count - 1; i >= 0; i--) {
                var gf = _graphForms[i];
                if(gf.IsDisposed) {
                    Trace.WriteLine($"Removing graph {i} from list");
                    _graphForms.RemoveAt(i);
                    continue;
                }
                gf.AddData(sample);
            }
        }



        #region Events

        private void buttonGetValues_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                GetSelectedValues();
            });
        }

        /// <summary>
        /// This method commits changes to the data grid. Without it, you have to click twice on the
        /// checkbox to get it to update
        /// </summary>
        private void dataGridStatus_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            dataGridStatus.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void buttonGetValue_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                var value = (PWBusAxisValue)comboBoxSetValueId.SelectedItem;
                // The result goes into the text box, so the user can edit it and press Set value
                // for a quick read-modify-write.
                object[] response = Axis.GetValues(value);
                textBoxSetValue.Text = Convert.ToString(response[0]);
            });
        }

        private void buttonSetValue_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                PWBusAxisValue id = (PWBusAxisValue)comboBoxSetValueId.SelectedItem;
                int targetType;
                // Type list indexes: 0 Int, 1 Float, 2 Bytes, 3 Auto. Auto chooses only between
                // int and float from the value's declared type, so raw bytes always need an
                // explicit choice.
                switch(comboBoxSetValueType.SelectedIndex) {
                    case 3:
                        Type valueType = PWBusAxisValueType.Get(id);
                        if(valueType == typeof(float)) {
                            targetType = 1;
                        }else {
                            targetType = 0;
                        }
                        break;
                    default: 
                        targetType = comboBoxSetValueType.SelectedIndex;
                        break;
                }

                PWBusCommandResult result;
                if(targetType == 0) { // integer value
                    // A parse failure throws before anything is sent; ReportOnError logs it.
                    int value = int.Parse(textBoxSetValue.Text);
                    result = Axis.SetIntValue(id, value);
                }else if (targetType == 1) {  // float value
                    double value = PWLib.StringUtil.ParseDoubleStrict(textBoxSetValue.Text);
                    result = Axis.SetFloatValue(id, value);
                } else if(targetType == 2) { // raw bytes (e.g. PWBusAxisValue.Reset)
                    byte[] bytes = PWLib.StringUtil.HexStringToBytes(textBoxSetValue.Text);
                    result = Axis.SetValue(id, bytes);
                } else {
                    MainForm.Log($"ERROR: Unrecognized targetType: {targetType}");
                    return;
                }
                MainForm.Log("Response: " + result.ToString());
            });
        }

        #region Buttons

        private void buttonEnable_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                Axis.EnableMotor();
            });
        }

        private void buttonDisable_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                Axis.DisableMotor();
            });
        }

        private void buttonStop_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                Axis.Stop();
            });
        }

        private void buttonGoto_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                int targetCounts = numericGotoTargetPosition.IntValue;
                GotoWithGuiSettings(targetCounts);
            });
        }

        /// <summary>
        /// Each limit is sent only when its checkbox is ticked; otherwise -1 is passed in its
        /// place.
        /// </summary>
        private void GotoWithGuiSettings(int targetCounts) {
            int maxVelCounts = -1;
            if(checkBoxVelocity.Checked) {
                maxVelCounts = numericMaxVelocity.IntValue;
            }
            int accelCounts = -1;
            if(checkBoxAcceleration.Checked) {
                accelCounts = numericAcceleration.IntValue;
            }
            Axis.Goto(targetCounts, maxVelCounts, accelCounts);
        }

        private void buttonSetEncoder_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                Axis.SetEncoder(numericNewEncoderPosition.IntValue);
            });
        }

        private void buttonGetVersion_Click(object sender, EventArgs e) {
            ReportRunningTimeOrError(() => {
                DeltaTVersion version = Axis.GetVersion();
                MainForm.Log($"Version: {version}");
            });
        }

        private void buttonJogMinus_MouseDown(object sender, MouseEventArgs e) {
            ReportRunningTimeOrError(() => {
                // Holding the button runs a goto toward a far target in the negative direction;
                // releasing it sends Stop. The same pattern in the positive direction is used for
                // Jog >>.
                GotoWithGuiSettings(-999999999);
            });
        }

        private void buttonJogMinus_MouseUp(object sender, MouseEventArgs e) {
            ReportRunningTimeOrError(() => {
                Axis.Stop();
            });
        }

        private void buttonJogPlus_MouseDown(object sender, MouseEventArgs e) {
            ReportRunningTimeOrError(() => {
                GotoWithGuiSettings(999999999);
            });
        }

        private void buttonJogPlus_MouseUp(object sender, MouseEventArgs e) {
            ReportRunningTimeOrError(() => {
                Axis.Stop();
            });
        }

        /// <summary>
        /// Clears the values but not back colours; the next read recolours the status rows.
        /// </summary>
        private void buttonClearDataGrid_Click(object sender, EventArgs e) {
            foreach(DataGridViewRow row in dataGridStatus.Rows) {
                row.Cells[1].Value = "";
            }
        }

        private void buttonFindHome_Click(object sender, EventArgs e) {
            // UpdateValues steps the script. Assigning a new one replaces the reference to any
            // earlier script.
            _findHomeScript = new YieldScript(FindHome);
        }

        private void buttonStopHoming_Click(object sender, EventArgs e) {
            // Does nothing if homing was never started.
            _findHomeScript?.Cancel();
        }

        /// <summary>
        /// Finds the home sensor edge in passes of falling speed. Each pass drives toward the edge
        /// until Input1 changes, stops, then reverses at a third of the speed and looks for the
        /// opposite transition. Passes run at 100000, 33000, 10890, 3593 and 1185 counts; the next
        /// value, 391, ends the loop.
        /// </summary>
        private IEnumerator FindHome(YieldScript script) {
            // Registered first, so cancelling at any later yield still stops the motor.
            script.AddCancelHandler(() => {
                Log("Cancel finding home. Stopping motor");
                Axis.Stop();
            });
            PWBusAxisStatusWord status = GetStatusWord();
            if(!status.IsMotorEnabled) {
                Log("ERROR: Motor is disabled. Cannot home");
                yield break;
            }
            int dir = +1;
            // If the sensor is already active, the first pass moves negative to leave it;
            // otherwise it moves positive to find it.
            if(status.Input1) {
                dir = -1;
            }
            Log($"Home sensor = {status.Input1}; Move direction: {dir}");
            bool transitionSensorState = !status.Input1;

            int velCounts = 100000;
            int accelCounts = 100000;
            while(velCounts > 1000) {
                int targetCounts = dir * 99999999;
                Log($"Goto {targetCounts} at {velCounts}");
                Axis.Goto(targetCounts, velCounts, accelCounts);
                // Yielding once after the command makes the first status check happen on a later
                // step, not straight after Goto.
                yield return 0;
                while(true) {
                    status = GetStatusWord();
                    if(status.ErrorCode != MotorError.None) {
                        Log($"ERROR: motor is reporting error code {status.ErrorCode}");
                        Axis.Stop();
                        yield break;
                    }
                    // Any state other than ProfileExecuting, such as one reached by an external
                    // stop or a limit, aborts homing.
                    if(status.MotionState != MotionState.ProfileExecuting) {
                        Log("ERROR: motor was supposed to be performing a GOTO, but was in state " + status.MotionState);
                        Axis.Stop();
                        yield break;
                    }
                    // Reaching the expected sensor state ends this pass only; the outer loop then
                    // slows and reverses.
                    if(status.Input1 == transitionSensorState) {
                        Log($"Home sensor is now {status.Input1}");
                        Axis.Stop();
                        break;
                    }
                    // Spaces status polls apart so each poll is one bus request rather than a
                    // tight loop.
                    script.Delay(100);
                    yield return 0;
                }
                // The int cast truncates: 3593 * 0.33 = 1185.69 becomes 1185.
                velCounts = (int)(velCounts * 0.33);
                dir = -dir;
                transitionSensorState = !transitionSensorState;
            }
            Axis.Stop();
            Log("Finished!");
        }

        #endregion Buttons

        #region Graph button

        private void positionVsInput1ToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowGraph("Position", "Input1");
        }

        /// <summary>
        /// The two labels select which sample fields the form plots. Adding the form to the list is
        /// what makes it receive data.
        /// </summary>
        private void ShowGraph(string xItemLabel, string y1ItemLabel) {
            var graphForm = new PWBusGraphForm();
            graphForm.SetDisplayedValues(xItemLabel, y1ItemLabel);
            _graphForms.Add(graphForm);
            graphForm.Show();
        }

        private void positionVsFollowingErrorToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowGraph("Position", "Error");
        }

        private void positionVsCurrentToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowGraph("Position", "Current");
        }

        private void positionVsTimeToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowGraph("Time", "Position");
        }

        private void roundTripTimeToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowGraph("Time", "Round");
        }

        #endregion Graph button

        #endregion Events

        #region Window Layout

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components holds only designer-owned parts such as the context menu; graph forms are
            // separate windows and are not disposed here.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the child controls. Every handler above is attached here by
        /// its += line, so renaming a handler means editing that line too.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.comboBoxSetValueType = new System.Windows.Forms.ComboBox();
            this.buttonEnable = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonDisable = new System.Windows.Forms.Button();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxSetValue = new System.Windows.Forms.TextBox();
            this.checkBoxAutoGetValues = new System.Windows.Forms.CheckBox();
            this.dataGridStatus = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.buttonSetValue = new System.Windows.Forms.Button();
            this.buttonGetValues = new System.Windows.Forms.Button();
            this.comboBoxSetValueId = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSetEncoder = new System.Windows.Forms.Button();
            this.checkBoxVelocity = new System.Windows.Forms.CheckBox();
            this.checkBoxAcceleration = new System.Windows.Forms.CheckBox();
            this.buttonGetValue = new System.Windows.Forms.Button();
            this.buttonGetVersion = new System.Windows.Forms.Button();
            this.buttonJogMinus = new System.Windows.Forms.Button();
            this.buttonJogPlus = new System.Windows.Forms.Button();
            this.numericNewEncoderPosition = new PWLib.UserControls.ucDoubleUpDown();
            this.numericGotoTargetPosition = new PWLib.UserControls.ucDoubleUpDown();
            this.numericAcceleration = new PWLib.UserControls.ucDoubleUpDown();
            this.numericMaxVelocity = new PWLib.UserControls.ucDoubleUpDown();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.ucMenuNewGraph = new PWLibForms.Controls.ucMenuButton();
            this.contextMenuNewGraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.positionVsTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionVsInput1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionVsFollowingErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionVsCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roundTripTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonClearDataGrid = new System.Windows.Forms.Button();
            this.buttonStopHoming = new System.Windows.Forms.Button();
            this.buttonFindHome = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNewEncoderPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGotoTargetPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAcceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxVelocity)).BeginInit();
            this.panelScroll.SuspendLayout();
            this.contextMenuNewGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxSetValueType
            // 
            this.comboBoxSetValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetValueType.FormattingEnabled = true;
            this.comboBoxSetValueType.Items.AddRange(new object[] {
            "Int",
            "Float",
            "Bytes",
            "Auto"});
            this.comboBoxSetValueType.Location = new System.Drawing.Point(123, 71);
            this.comboBoxSetValueType.Name = "comboBoxSetValueType";
            this.comboBoxSetValueType.Size = new System.Drawing.Size(82, 21);
            this.comboBoxSetValueType.TabIndex = 45;
            // 
            // buttonEnable
            // 
            this.buttonEnable.Location = new System.Drawing.Point(3, 113);
            this.buttonEnable.Name = "buttonEnable";
            this.buttonEnable.Size = new System.Drawing.Size(75, 23);
            this.buttonEnable.TabIndex = 41;
            this.buttonEnable.Text = "Enable";
            this.buttonEnable.UseVisualStyleBackColor = true;
            this.buttonEnable.Click += new System.EventHandler(this.buttonEnable_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(3, 220);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.TabIndex = 42;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonDisable
            // 
            this.buttonDisable.Location = new System.Drawing.Point(84, 113);
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.Size = new System.Drawing.Size(75, 23);
            this.buttonDisable.TabIndex = 43;
            this.buttonDisable.Text = "Disable";
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new System.EventHandler(this.buttonDisable_Click);
            // 
            // buttonGoto
            // 
            this.buttonGoto.Location = new System.Drawing.Point(84, 220);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(75, 23);
            this.buttonGoto.TabIndex = 44;
            this.buttonGoto.Text = "Goto";
            this.buttonGoto.UseVisualStyleBackColor = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 196);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Goto Position";
            // 
            // textBoxSetValue
            // 
            this.textBoxSetValue.Location = new System.Drawing.Point(31, 72);
            this.textBoxSetValue.Name = "textBoxSetValue";
            this.textBoxSetValue.Size = new System.Drawing.Size(86, 20);
            this.textBoxSetValue.TabIndex = 34;
            this.textBoxSetValue.Text = "1000";
            // 
            // checkBoxAutoGetValues
            // 
            this.checkBoxAutoGetValues.AutoSize = true;
            this.checkBoxAutoGetValues.Location = new System.Drawing.Point(84, 7);
            this.checkBoxAutoGetValues.Name = "checkBoxAutoGetValues";
            this.checkBoxAutoGetValues.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoGetValues.TabIndex = 32;
            this.checkBoxAutoGetValues.Text = "Auto";
            this.checkBoxAutoGetValues.UseVisualStyleBackColor = true;
            // 
            // dataGridStatus
            // 
            this.dataGridStatus.AllowUserToResizeRows = false;
            this.dataGridStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue,
            this.colEnable});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridStatus.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridStatus.Location = new System.Drawing.Point(3, 3);
            this.dataGridStatus.Name = "dataGridStatus";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridStatus.RowHeadersVisible = false;
            this.dataGridStatus.RowHeadersWidth = 47;
            this.dataGridStatus.Size = new System.Drawing.Size(424, 362);
            this.dataGridStatus.TabIndex = 31;
            this.dataGridStatus.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridStatus_CurrentCellDirtyStateChanged);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colName.HeaderText = "Name";
            this.colName.MinimumWidth = 6;
            this.colName.Name = "colName";
            this.colName.Width = 60;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Value";
            this.colValue.MinimumWidth = 6;
            this.colValue.Name = "colValue";
            this.colValue.Width = 150;
            // 
            // colEnable
            // 
            this.colEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colEnable.HeaderText = "Enable";
            this.colEnable.Name = "colEnable";
            this.colEnable.Width = 46;
            // 
            // buttonSetValue
            // 
            this.buttonSetValue.Location = new System.Drawing.Point(211, 70);
            this.buttonSetValue.Name = "buttonSetValue";
            this.buttonSetValue.Size = new System.Drawing.Size(75, 23);
            this.buttonSetValue.TabIndex = 30;
            this.buttonSetValue.Text = "Set value";
            this.buttonSetValue.UseVisualStyleBackColor = true;
            this.buttonSetValue.Click += new System.EventHandler(this.buttonSetValue_Click);
            // 
            // buttonGetValues
            // 
            this.buttonGetValues.Location = new System.Drawing.Point(3, 3);
            this.buttonGetValues.Name = "buttonGetValues";
            this.buttonGetValues.Size = new System.Drawing.Size(75, 23);
            this.buttonGetValues.TabIndex = 29;
            this.buttonGetValues.Text = "Get values";
            this.buttonGetValues.UseVisualStyleBackColor = true;
            this.buttonGetValues.Click += new System.EventHandler(this.buttonGetValues_Click);
            // 
            // comboBoxSetValueId
            // 
            this.comboBoxSetValueId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetValueId.FormattingEnabled = true;
            this.comboBoxSetValueId.Location = new System.Drawing.Point(3, 45);
            this.comboBoxSetValueId.Name = "comboBoxSetValueId";
            this.comboBoxSetValueId.Size = new System.Drawing.Size(202, 21);
            this.comboBoxSetValueId.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "=";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Set Encoder";
            // 
            // buttonSetEncoder
            // 
            this.buttonSetEncoder.Location = new System.Drawing.Point(165, 285);
            this.buttonSetEncoder.Name = "buttonSetEncoder";
            this.buttonSetEncoder.Size = new System.Drawing.Size(75, 23);
            this.buttonSetEncoder.TabIndex = 30;
            this.buttonSetEncoder.Text = "Set encoder";
            this.buttonSetEncoder.UseVisualStyleBackColor = true;
            this.buttonSetEncoder.Click += new System.EventHandler(this.buttonSetEncoder_Click);
            // 
            // checkBoxVelocity
            // 
            this.checkBoxVelocity.AutoSize = true;
            this.checkBoxVelocity.Checked = true;
            this.checkBoxVelocity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVelocity.Location = new System.Drawing.Point(15, 169);
            this.checkBoxVelocity.Name = "checkBoxVelocity";
            this.checkBoxVelocity.Size = new System.Drawing.Size(63, 17);
            this.checkBoxVelocity.TabIndex = 47;
            this.checkBoxVelocity.Text = "Velocity";
            this.checkBoxVelocity.UseVisualStyleBackColor = true;
            // 
            // checkBoxAcceleration
            // 
            this.checkBoxAcceleration.AutoSize = true;
            this.checkBoxAcceleration.Checked = true;
            this.checkBoxAcceleration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAcceleration.Location = new System.Drawing.Point(15, 143);
            this.checkBoxAcceleration.Name = "checkBoxAcceleration";
            this.checkBoxAcceleration.Size = new System.Drawing.Size(53, 17);
            this.checkBoxAcceleration.TabIndex = 47;
            this.checkBoxAcceleration.Text = "Accel";
            this.checkBoxAcceleration.UseVisualStyleBackColor = true;
            // 
            // buttonGetValue
            // 
            this.buttonGetValue.Location = new System.Drawing.Point(211, 43);
            this.buttonGetValue.Name = "buttonGetValue";
            this.buttonGetValue.Size = new System.Drawing.Size(75, 23);
            this.buttonGetValue.TabIndex = 30;
            this.buttonGetValue.Text = "Get value";
            this.buttonGetValue.UseVisualStyleBackColor = true;
            this.buttonGetValue.Click += new System.EventHandler(this.buttonGetValue_Click);
            // 
            // buttonGetVersion
            // 
            this.buttonGetVersion.Location = new System.Drawing.Point(3, 327);
            this.buttonGetVersion.Name = "buttonGetVersion";
            this.buttonGetVersion.Size = new System.Drawing.Size(75, 23);
            this.buttonGetVersion.TabIndex = 29;
            this.buttonGetVersion.Text = "Get version";
            this.buttonGetVersion.UseVisualStyleBackColor = true;
            this.buttonGetVersion.Click += new System.EventHandler(this.buttonGetVersion_Click);
            // 
            // buttonJogMinus
            // 
            this.buttonJogMinus.Location = new System.Drawing.Point(3, 249);
            this.buttonJogMinus.Name = "buttonJogMinus";
            this.buttonJogMinus.Size = new System.Drawing.Size(75, 23);
            this.buttonJogMinus.TabIndex = 42;
            this.buttonJogMinus.Text = "<< Jog";
            this.buttonJogMinus.UseVisualStyleBackColor = true;
            this.buttonJogMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonJogMinus_MouseDown);
            this.buttonJogMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonJogMinus_MouseUp);
            // 
            // buttonJogPlus
            // 
            this.buttonJogPlus.Location = new System.Drawing.Point(84, 249);
            this.buttonJogPlus.Name = "buttonJogPlus";
            this.buttonJogPlus.Size = new System.Drawing.Size(75, 23);
            this.buttonJogPlus.TabIndex = 44;
            this.buttonJogPlus.Text = "Jog >>";
            this.buttonJogPlus.UseVisualStyleBackColor = true;
            this.buttonJogPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonJogPlus_MouseDown);
            this.buttonJogPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonJogPlus_MouseUp);
            // 
            // numericNewEncoderPosition
            // 
            this.numericNewEncoderPosition.DoubleValue = 2222330D;
            this.numericNewEncoderPosition.IntValue = 2222330;
            this.numericNewEncoderPosition.Location = new System.Drawing.Point(84, 288);
            this.numericNewEncoderPosition.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericNewEncoderPosition.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericNewEncoderPosition.Name = "numericNewEncoderPosition";
            this.numericNewEncoderPosition.Size = new System.Drawing.Size(75, 20);
            this.numericNewEncoderPosition.TabIndex = 40;
            this.numericNewEncoderPosition.Value = new decimal(new int[] {
            2222330,
            0,
            0,
            0});
            // 
            // numericGotoTargetPosition
            // 
            this.numericGotoTargetPosition.DoubleValue = 1000000D;
            this.numericGotoTargetPosition.IntValue = 1000000;
            this.numericGotoTargetPosition.Location = new System.Drawing.Point(84, 194);
            this.numericGotoTargetPosition.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericGotoTargetPosition.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericGotoTargetPosition.Name = "numericGotoTargetPosition";
            this.numericGotoTargetPosition.Size = new System.Drawing.Size(75, 20);
            this.numericGotoTargetPosition.TabIndex = 40;
            this.numericGotoTargetPosition.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // numericAcceleration
            // 
            this.numericAcceleration.DoubleValue = 500000D;
            this.numericAcceleration.IntValue = 500000;
            this.numericAcceleration.Location = new System.Drawing.Point(84, 142);
            this.numericAcceleration.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericAcceleration.Name = "numericAcceleration";
            this.numericAcceleration.Size = new System.Drawing.Size(75, 20);
            this.numericAcceleration.TabIndex = 36;
            this.numericAcceleration.Value = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            // 
            // numericMaxVelocity
            // 
            this.numericMaxVelocity.DoubleValue = 200000D;
            this.numericMaxVelocity.IntValue = 200000;
            this.numericMaxVelocity.Location = new System.Drawing.Point(84, 168);
            this.numericMaxVelocity.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericMaxVelocity.Name = "numericMaxVelocity";
            this.numericMaxVelocity.Size = new System.Drawing.Size(75, 20);
            this.numericMaxVelocity.TabIndex = 39;
            this.numericMaxVelocity.Value = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            // 
            // panelScroll
            // 
            this.panelScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelScroll.AutoScroll = true;
            this.panelScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelScroll.Controls.Add(this.ucMenuNewGraph);
            this.panelScroll.Controls.Add(this.buttonClearDataGrid);
            this.panelScroll.Controls.Add(this.buttonGetValues);
            this.panelScroll.Controls.Add(this.checkBoxAcceleration);
            this.panelScroll.Controls.Add(this.buttonStopHoming);
            this.panelScroll.Controls.Add(this.buttonFindHome);
            this.panelScroll.Controls.Add(this.buttonGetVersion);
            this.panelScroll.Controls.Add(this.checkBoxVelocity);
            this.panelScroll.Controls.Add(this.label1);
            this.panelScroll.Controls.Add(this.buttonSetValue);
            this.panelScroll.Controls.Add(this.comboBoxSetValueId);
            this.panelScroll.Controls.Add(this.buttonGetValue);
            this.panelScroll.Controls.Add(this.comboBoxSetValueType);
            this.panelScroll.Controls.Add(this.buttonSetEncoder);
            this.panelScroll.Controls.Add(this.buttonEnable);
            this.panelScroll.Controls.Add(this.checkBoxAutoGetValues);
            this.panelScroll.Controls.Add(this.buttonJogMinus);
            this.panelScroll.Controls.Add(this.textBoxSetValue);
            this.panelScroll.Controls.Add(this.buttonStop);
            this.panelScroll.Controls.Add(this.numericMaxVelocity);
            this.panelScroll.Controls.Add(this.buttonDisable);
            this.panelScroll.Controls.Add(this.numericAcceleration);
            this.panelScroll.Controls.Add(this.buttonJogPlus);
            this.panelScroll.Controls.Add(this.label12);
            this.panelScroll.Controls.Add(this.buttonGoto);
            this.panelScroll.Controls.Add(this.numericGotoTargetPosition);
            this.panelScroll.Controls.Add(this.numericNewEncoderPosition);
            this.panelScroll.Controls.Add(this.label2);
            this.panelScroll.Location = new System.Drawing.Point(433, 3);
            this.panelScroll.Name = "panelScroll";
            this.panelScroll.Size = new System.Drawing.Size(314, 362);
            this.panelScroll.TabIndex = 48;
            // 
            // ucMenuNewGraph
            // 
            this.ucMenuNewGraph.Location = new System.Drawing.Point(211, 3);
            this.ucMenuNewGraph.Menu = this.contextMenuNewGraph;
            this.ucMenuNewGraph.Name = "ucMenuNewGraph";
            this.ucMenuNewGraph.Size = new System.Drawing.Size(75, 23);
            this.ucMenuNewGraph.TabIndex = 48;
            this.ucMenuNewGraph.Text = "Graph";
            this.ucMenuNewGraph.UseVisualStyleBackColor = true;
            // 
            // contextMenuNewGraph
            // 
            this.contextMenuNewGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.positionVsTimeToolStripMenuItem,
            this.positionVsInput1ToolStripMenuItem,
            this.positionVsFollowingErrorToolStripMenuItem,
            this.positionVsCurrentToolStripMenuItem,
            this.roundTripTimeToolStripMenuItem});
            this.contextMenuNewGraph.Name = "contextMenuNewGraph";
            this.contextMenuNewGraph.Size = new System.Drawing.Size(215, 114);
            // 
            // positionVsTimeToolStripMenuItem
            // 
            this.positionVsTimeToolStripMenuItem.Name = "positionVsTimeToolStripMenuItem";
            this.positionVsTimeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsTimeToolStripMenuItem.Text = "Position vs Time";
            this.positionVsTimeToolStripMenuItem.Click += new System.EventHandler(this.positionVsTimeToolStripMenuItem_Click);
            // 
            // positionVsInput1ToolStripMenuItem
            // 
            this.positionVsInput1ToolStripMenuItem.Name = "positionVsInput1ToolStripMenuItem";
            this.positionVsInput1ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsInput1ToolStripMenuItem.Text = "Input1 vs Position";
            this.positionVsInput1ToolStripMenuItem.Click += new System.EventHandler(this.positionVsInput1ToolStripMenuItem_Click);
            // 
            // positionVsFollowingErrorToolStripMenuItem
            // 
            this.positionVsFollowingErrorToolStripMenuItem.Name = "positionVsFollowingErrorToolStripMenuItem";
            this.positionVsFollowingErrorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsFollowingErrorToolStripMenuItem.Text = "Following Error vs Position";
            this.positionVsFollowingErrorToolStripMenuItem.Click += new System.EventHandler(this.positionVsFollowingErrorToolStripMenuItem_Click);
            // 
            // positionVsCurrentToolStripMenuItem
            // 
            this.positionVsCurrentToolStripMenuItem.Name = "positionVsCurrentToolStripMenuItem";
            this.positionVsCurrentToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsCurrentToolStripMenuItem.Text = "Current vs Position";
            this.positionVsCurrentToolStripMenuItem.Click += new System.EventHandler(this.positionVsCurrentToolStripMenuItem_Click);
            // 
            // roundTripTimeToolStripMenuItem
            // 
            this.roundTripTimeToolStripMenuItem.Name = "roundTripTimeToolStripMenuItem";
            this.roundTripTimeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.roundTripTimeToolStripMenuItem.Text = "Round trip time";
            this.roundTripTimeToolStripMenuItem.Click += new System.EventHandler(this.roundTripTimeToolStripMenuItem_Click);
            // 
            // buttonClearDataGrid
            // 
            this.buttonClearDataGrid.Location = new System.Drawing.Point(138, 3);
            this.buttonClearDataGrid.Name = "buttonClearDataGrid";
            this.buttonClearDataGrid.Size = new System.Drawing.Size(67, 23);
            this.buttonClearDataGrid.TabIndex = 29;
            this.buttonClearDataGrid.Text = "Clear";
            this.buttonClearDataGrid.UseVisualStyleBackColor = true;
            this.buttonClearDataGrid.Click += new System.EventHandler(this.buttonClearDataGrid_Click);
            // 
            // buttonStopHoming
            // 
            this.buttonStopHoming.Location = new System.Drawing.Point(184, 327);
            this.buttonStopHoming.Name = "buttonStopHoming";
            this.buttonStopHoming.Size = new System.Drawing.Size(75, 23);
            this.buttonStopHoming.TabIndex = 29;
            this.buttonStopHoming.Text = "Stop homing";
            this.buttonStopHoming.UseVisualStyleBackColor = true;
            this.buttonStopHoming.Click += new System.EventHandler(this.buttonStopHoming_Click);
            // 
            // buttonFindHome
            // 
            this.buttonFindHome.Location = new System.Drawing.Point(103, 327);
            this.buttonFindHome.Name = "buttonFindHome";
            this.buttonFindHome.Size = new System.Drawing.Size(75, 23);
            this.buttonFindHome.TabIndex = 29;
            this.buttonFindHome.Text = "Find home";
            this.buttonFindHome.UseVisualStyleBackColor = true;
            this.buttonFindHome.Click += new System.EventHandler(this.buttonFindHome_Click);
            // 
            // ucAxisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelScroll);
            this.Controls.Add(this.dataGridStatus);
            this.Name = "ucAxisControl";
            this.Size = new System.Drawing.Size(750, 368);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNewEncoderPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGotoTargetPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAcceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxVelocity)).EndInit();
            this.panelScroll.ResumeLayout(false);
            this.panelScroll.PerformLayout();
            this.contextMenuNewGraph.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Window Layout

        /// <summary>
        /// Reads only the status word. FindHome calls this once per poll, so each homing step costs
        /// one bus round trip.
        /// </summary>
        PWBusAxisStatusWord GetStatusWord() {
            object[] responseValues = Axis.GetValues(PWBusAxisValue.StatusWord);
            return new PWBusAxisStatusWord((int)responseValues[0]);
        }


        /// <summary>
        /// Shorthand used by FindHome so its messages go to the main form's log.
        /// </summary>
        void Log(string text) {
            MainForm.Log(text);
        }
    }
}
