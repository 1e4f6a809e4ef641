/*
 * Implements the main Windows Forms tester for an Elmo Maestro motion controller with three axes:
 * two real axes and a virtual one. Connect opens an RPC link and stores the handle. It then builds
 * the axis objects and the status client, and reads counts-per-revolution for the real axes; most
 * other handlers act on the axis picked by the radio buttons. Button handlers run their work
 * through ReportOnError, so failures and timings land in the log box instead of escaping. A timer
 * polls single-axis status and bulk status for all axes once connected. Bulk samples fill the data
 * grid and are passed on to the graph and PVT forms.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using PWLib;
using PWLib.Maths;
using PWLib.Net;
using PWLibMaestro;

namespace AlraDex.MaestroTester
{
  public partial class MaestroTesterForm : Form
  {
    //------------------------------------------------------------------------
    // Fields
    //------------------------------------------------------------------------
    int _maestroHandle = -1;
    /// <summary>
    /// Created in Connect and used by GetBulkStatus; it stays null until the first successful
    /// connection.
    /// </summary>
    MaestroClient _maestroClient;
    /// <summary>
    /// Indexed 0 azimuth, 1 altitude, 2 virtual, matching SelectedAxisIndex and grid columns 1 to
    /// 3; entries are null until Connect fills them.
    /// </summary>
    MMCSingleAxis[] _axis = new MMCSingleAxis[3];
    /// <summary>
    /// Filled by GetCountsPerRev; all zero before connecting, which CountsToDegs treats as one
    /// count per revolution.
    /// </summary>
    int[] _countsPerRev = new int[3];
    /// <summary>
    /// The graph and PVT forms are created once in the constructor and fed every bulk sample; the
    /// Modbus form is created lazily on first use.
    /// </summary>
    MaestroGraphForm _graphForm;
    CustomBulkGetForm _customBulkGetForm;
    PvtForm _pvtForm;
    ModbusForm _modbusForm;

    // Row numbers. Yes we could do this by name...
    int rowMotorState = 0;
    /// <summary>
    /// Each row field holds the index returned by Rows.Add in SetupDataGrid, so they are all 0
    /// until that method runs.
    /// </summary>
    int rowCountsPerRev = 0;
    int rowPositionCounts = 0;
    int rowTargetPositionCounts = 0;
    int rowPositionDegs = 0;
    int rowTargetPositionDegs = 0;
    int rowHWPosition = 0;
    int rowFollowingErrorCounts = 0;
    int rowFollowingErrorArcsec = 0;
    int rowVelocityCounts = 0;
    int rowTargetVelocityCounts = 0;
    int rowVelocityDegs = 0;
    int rowTargetVelocityDegs = 0;
    int rowTorque = 0;
    int rowAxisStatusRaw = 0;
    int rowAxisStatusStr = 0;
    int rowInputs = 0;
    int rowInput1 = 0;
    int rowInput2 = 0;
    int rowOpMode = 0;
    int rowStatusReg = 0;
    int rowMcsLimit = 0;
    int rowEmergencyCode = 0;
    int rowControlWord = 0;
    int rowStatusWord = 0;
    int rowCommError = 0;
    int rowCommLoopTime = 0;
    //------------------------------------------------------------------------
    // Properties
    //------------------------------------------------------------------------
    public int MaestroHandle { get { return _maestroHandle; } }
    public MMCSingleAxis[] Axis { get { return _axis; } }
    /// <summary>
    /// Maps the checked radio button to the index used for both _axis and _countsPerRev; the
    /// exception can only occur if none of the three radios is checked.
    /// </summary>
    int SelectedAxisIndex
    {
      get
      {
        if (radioAzimuth.Checked) return 0;
        else if (radioAltitude.Checked) return 1;
        else if (radioVirtualAxis.Checked) return 2;
        else throw new InvalidOperationException("Unhandled axis selection");
      }
    }
    /// <summary>
    /// Yields null if no connection has been made yet, so callers hit a NullReferenceException,
    /// which ReportOnError logs.
    /// </summary>
    MMCSingleAxis SelectedAxis
    {
      get
      {
        return _axis[SelectedAxisIndex];
      }
    }

    //------------------------------------------------------------------------
    // Constructor
    //------------------------------------------------------------------------
    public MaestroTesterForm()
    {
      // The grid rows must exist before any handler or the timer writes to them, so SetupDataGrid
      // runs right after the designer setup.
      InitializeComponent();

      SetupDataGrid();
      EnableUpDownNumberAdjustment();
      // The handle is -1 here, so only Connect starts enabled.
      EnableDisableControls();

      _graphForm = new MaestroGraphForm();
      _customBulkGetForm = new CustomBulkGetForm(this);
      _pvtForm = new PvtForm(this);
    }
    //------------------------------------------------------------------------
    // Private Methods
    //------------------------------------------------------------------------
    void Log(string text)
    {
      // Each log line is prefixed with a millisecond timestamp, such as "14:03:22.517 Connected,
      // handle = 3".
      string now = DateTime.Now.ToString("HH:mm:ss.fff");

      // Normalises newlines so multi-line messages break correctly in the multiline TextBox.
      text = StringUtil.ConvertToPlatformNewlines(text);
      
      textBoxLog.AppendText(now + " " + text + Environment.NewLine);
    }
    /// <summary>
    /// Runs a UI action and turns any exception into log text, so one failed controller call never
    /// ends the handler with an unhandled exception.
    /// </summary>
    void ReportOnError(Action action)
    {
      // The stopwatch covers the whole action, including failed attempts, and the exec time is
      // logged whether or not an exception occurred.
      var sw = Stopwatch.StartNew();

      try
      {
        action.Invoke();
      }
      catch (MMCException ex)
      {
        // Remove C# stacktrace
        string message = ex.Message;
        // Singleline lets '.' match newlines, so everything from "StackTrace:" to the end of the
        // message is cut off, keeping only the controller's error text.
        string noStackTrace = Regex.Replace(message, "StackTrace:.*$", "", RegexOptions.Singleline);

        Log(ex.GetType().Name + ": " + noStackTrace);
      }
      catch (Exception ex)
      {
        // Non-MMC exceptions are logged in full, stack trace included.
        Log(ex.ToString());
      }
      sw.Stop();
      Log(String.Format("Exec time: {0:0.00} msec", sw.Elapsed.TotalMilliseconds));
    }
    void EnableUpDownNumberAdjustment()
    {
      NumericUpDown[] items = new NumericUpDown[]
      {
        numericAcceleration,
        numericVelocity,
        numericDeceleration,
        numericJerk,
        numericGotoPos,
      };
      foreach (NumericUpDown item in items)
      {
        // Applied to the five motion inputs that UpdateMoveUnits later rescales.
        PWLibForms.UpDownAdjust.EnableUpDownNumberAdjustment(item);
      }
    }
    //------------------------------------------------------------------------
    // Setup Grid
    //------------------------------------------------------------------------
    void SetupDataGrid()
    {
      // Rows.Add returns the new row's index, so each field below records where its row lives; the
      // order of these calls sets the display order.
      Func<string,int> rowAdd = (name) => dataGridStatus.Rows.Add(new object[]{name});
      rowMotorState = rowAdd("Motor state");
      rowCountsPerRev = rowAdd("Counts per rev");
      rowPositionCounts = rowAdd("Position (counts)");
      rowTargetPositionCounts = rowAdd("Target Position (counts)");
      rowPositionDegs = rowAdd("Position (degs)");
      rowTargetPositionDegs = rowAdd("Target Position (degs)");
      rowHWPosition = rowAdd("HW Pos");
      rowFollowingErrorCounts = rowAdd("Follow error (counts)");
      rowFollowingErrorArcsec = rowAdd("Follow error (arcsec)");
      rowVelocityCounts = rowAdd("Velocity (counts/sec)");
      rowTargetVelocityCounts = rowAdd("Target Velocity (counts/sec)");
      rowVelocityDegs = rowAdd("Velocity (degs/sec)");
      rowTargetVelocityDegs = rowAdd("Target Velocity (degs/sec)");
      rowTorque = rowAdd("Torque");
      rowAxisStatusRaw = rowAdd("Status (raw)");
      rowAxisStatusStr = rowAdd("Status");
      DataGridViewRow rowStatus = dataGridStatus.Rows[rowAxisStatusStr];
      // The axis status row shows a long text, so it wraps and gets a taller fixed height.
      rowStatus.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      rowStatus.Height = 150;
      rowInputs = rowAdd("Inputs");
      rowInput1 = rowAdd("Input 1");
      rowInput2 = rowAdd("Input 2");
      rowOpMode = rowAdd("OpMode");
      rowStatusReg = rowAdd("Status Reg");
      rowMcsLimit = rowAdd("MCS Limit");
      rowEmergencyCode = rowAdd("Emergency code");
      rowControlWord = rowAdd("Control word");
      rowStatusWord = rowAdd("Status word");
      // The status word cell holds a binary string followed by one flag name per line (see
      // GetBulkStatus), so it gets the same wrap and height treatment.
      rowStatus = dataGridStatus.Rows[rowStatusWord]; // one more time
      rowStatus.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      rowStatus.Height = 150;
      rowCommError = rowAdd("Comm error");
      rowCommLoopTime = rowAdd("Comm loop time (ms)");
    }
    void SetDataGrid(int row, int column, object value)
    {
      // The DataGridView indexer takes column first, then row, the reverse of this method's
      // parameter order.
      dataGridStatus[column, row].Value = value;
    }
    void SetDataGrid(int row, int column, object value, Color backColor)
    {
      this.SetDataGrid(row, column, value);
      dataGridStatus[column, row].Style.BackColor = backColor;
    }
    void EnableDisableControls()
    {
      // The handle value -1 means "not connected"; Connect and the disconnect handler are the only
      // places that change it.
      bool isConnected = _maestroHandle != -1;
      bool isDisconnected = !isConnected;
      
      buttonConnect.Enabled = isDisconnected;
      buttonDisconnect.Enabled = isConnected;
    }
    //------------------------------------------------------------------------
    // Connect / Disconnect
    //------------------------------------------------------------------------
    void buttonConnect_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          Connect();
        }
      );
    }
    void Connect()
    {
      bool parseOK;

      IPAddress remoteIP;
      // An unparsable address aborts with a message box before any network call is made.
      parseOK = IPAddress.TryParse(textBoxIP.Text, out remoteIP);
      if (!parseOK)
      {
        MessageBox.Show("Error parsing remote IP address");
        return;
      }

      int localPort = (int)numericLocalPort.Value;
      // The suggested local address is computed and logged even when Auto is unchecked, so the
      // user can see which interface would be used.
      IPAddress autoLocalIP = SocketUtils.GetLocalIPAddress(remoteIP);
      Log("Local IP: " + autoLocalIP);
      
      IPAddress localIP;
      if (checkBoxAutoLocalIP.Checked)
      {
        // With Auto checked, the detected address is written back into the text box so the form
        // shows what was actually used.
        textBoxLocalIP.Text = autoLocalIP.ToString();
        localIP = autoLocalIP;
      }
      else
      {
        parseOK = IPAddress.TryParse(textBoxLocalIP.Text, out localIP);
        if (!parseOK)
        {
          MessageBox.Show("Error parsing local IP address");
          return;
        }
      }

      Log(String.Format("Connecting to remote IP {0}, using local IP {1}, local port {2}", remoteIP, localIP, localPort));
      bool useGMAS = false;
      int err_code = MMCConnection.ConnectRPC(remoteIP, 
                                              localIP,
                                              localPort,
                                              out _maestroHandle,
                                              useGMAS,
                                              3000,
                                              1000
                                              );
      if (err_code != 0)
      {
        Log("Unable to connect. Error code: " + err_code);
      }
      else
      {
        Log(String.Format("Connected, handle = {0}", _maestroHandle));

        // The returned value is compared with 1 for EtherCAT and 2 for CAN; any other value is
        // logged as UNKNOWN with its number.
        var type = MMCConnection.ReadGlobalBoolParameter(_maestroHandle, MMC_BOOLEAN_PARAMETER_LIST_ENUM.CONNECTION_TYPE);
        
        string type_txt;
        if (type == 1) type_txt = "EtherCAT";
        else if (type == 2) type_txt = "CAN";
        else type_txt = String.Format("UNKNOWN ({0})", type);
        
        Log("Connection type: " + type_txt);

        // The axis objects and the client must exist before ReportOperationMode and
        // GetCountsPerRev below, and before the timer's next tick, which only checks the handle.
        _axis[0] = new MMCSingleAxis("a01", _maestroHandle);
        _axis[1] = new MMCSingleAxis("a02", _maestroHandle);
        _axis[2] = new MMCSingleAxis("a03", _maestroHandle);

        _maestroClient = new MaestroClient(_maestroHandle);

        ReportOperationMode();
        EnableDisableControls();
        GetCountsPerRev();
      }

    }
    void GetCountsPerRev()
    {
      // Index 2 is the virtual axis; it gets a fixed 360 counts per revolution, so one of its
      // counts is exactly one degree.
      for (int i = 0; i < _axis.Length; i++)
      {
        if (i == 2)
        {
          _countsPerRev[i] = 360;
        }
        else
        {
          // Real axes are asked over SDO for "CA[18]" with a 300 timeout; the reply becomes their
          // counts per revolution.
          _countsPerRev[i] = _axis[i].SendIntCmdViaSDO("CA[18]", 300);
        }
        // Column i + 1 because grid column 0 holds the row names.
        SetDataGrid(rowCountsPerRev, i + 1, _countsPerRev[i]);
      }
    }
    /// <summary>
    /// Converts counts to degrees as counts / countsPerRev * 360; with 3600 counts per revolution,
    /// 900 counts gives 90 degrees.
    /// </summary>
    double CountsToDegs(int axis, double counts)
    {
      int countsPerRev = _countsPerRev[axis];
      
      // A zero count, as before connecting, is replaced by 1 so the division cannot fail; the
      // result is then counts times 360.
      if (countsPerRev == 0)
      {
        countsPerRev = 1;
      }
      return counts / countsPerRev * 360.0;
    }
    void buttonDisconnect_Click(object sender, EventArgs e)
    {
      Log(String.Format("Disconnecting from handle {0}", _maestroHandle));
      MMCConnection.CloseConnection(_maestroHandle);
      // Resetting the handle stops the timer's polling and swaps the enabled state of Connect and
      // Disconnect.
      _maestroHandle = -1;
      Log("Disconnected");
      EnableDisableControls();      
    }
    //------------------------------------------------------------------------
    // Op Mode
    //------------------------------------------------------------------------
    void buttonPreOp_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          MMCConnection.EnablePreOPMode(_maestroHandle);
          ReportOperationMode();
        }
      );    
    }
    void buttonOpMode_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          MMCConnection.EnableOPMode(_maestroHandle);
          Log("Switching to operational mode");
          Log("This may take awhile. Click 'Get Mode' in a few moments to update");
          // Yellow marks a pending switch; the next ReportOperationMode replaces it with Lime or
          // the default colour once the mode is known.
          buttonOpMode.BackColor = Color.Yellow;
        }
      );    
    }
    void buttonGetOperationalMode_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          ReportOperationMode();
        }
      );    
    }
    void ReportOperationMode()
    {
      var sw = Stopwatch.StartNew();
      byte mode;
      MMCConnection.GetOperationMode(_maestroHandle, out mode);
      // Stopped before any formatting so the logged figure is only the controller round trip.
      sw.Stop(); // as soon as possible
      
      string modeText;
      // Mode 1 is shown as Pre-Op and 0 as Operational, with the matching button highlighted; any
      // other value leaves both button colours as they were.
      if (mode == 1)
      {
        modeText = "Pre-Op";
        buttonPreOp.BackColor = Color.Lime;
        buttonOpMode.BackColor = Control.DefaultBackColor;
      }
      else if (mode == 0)
      {
        modeText = "Operational";
        buttonPreOp.BackColor = Control.DefaultBackColor;
        buttonOpMode.BackColor = Color.Lime;
      }
      else
      {
        modeText = String.Format("UNKNOWN ({0})", mode);
      }

      Log(String.Format("Current mode: {0} (round-trip: {1:0.0} ms)", modeText, sw.Elapsed.TotalMilliseconds));
    }
    //------------------------------------------------------------------------
    // Commands
    //------------------------------------------------------------------------
    void buttonMotorOn_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          MMCSingleAxis mmcAxis = this.SelectedAxis;
          // Power on is queued as BUFFERED, while power off below uses ABORTING.
          const MC_BUFFERED_MODE_ENUM BUFFER_MODE = MC_BUFFERED_MODE_ENUM.BUFFERED;
          mmcAxis.PowerOn(BUFFER_MODE);
        }
      );
    }
    void buttonMotorOff_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          const MC_BUFFERED_MODE_ENUM BUFFER_MODE = MC_BUFFERED_MODE_ENUM.ABORTING;
          SelectedAxis.PowerOff(BUFFER_MODE);
        }
      );
    }
    //------------------------------------------------------------------------
    // Get Status
    //------------------------------------------------------------------------
    void buttonGetStatus_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          GetStatus();
        }
      );
    }
    void GetStatus()
    {
      // All controller reads happen before sw.Stop, so the reported read time excludes building
      // the text.
      Stopwatch sw = Stopwatch.StartNew();
      MMCSingleAxis mmcAxis = this.SelectedAxis;
      
      double pos = mmcAxis.GetActualPosition();
      double torque = mmcAxis.GetActualTorque();
      double velocity = mmcAxis.GetActualVelocity();
      uint mode = mmcAxis.GetAxisMode();
      ushort emergencyCode = 0;
      ushort errorCode = mmcAxis.GetAxisError(ref emergencyCode);
      uint digInput = mmcAxis.GetDigInputs();
      // Inputs 1 and 2 are bits 16 and 17 of the digital input word; for example, 0x00030000 gives
      // In1=True and In2=True.
      bool input1 = (digInput & 0x10000) != 0;
      bool input2 = (digInput & 0x20000) != 0;
      OPM402 mode402 = mmcAxis.GetOpMode();
      uint status_reg = 0;
      uint mcs_limit_reg = 0;
      byte endOfMotionReason = 0;
      mmcAxis.GetStatusRegister(ref status_reg, ref mcs_limit_reg, ref endOfMotionReason);

      ushort errorId = 0;
      ushort statusWord = 0;
      uint state = mmcAxis.ReadStatus(ref errorId, ref statusWord);

      double userUnits = mmcAxis.GetParameter(MMC_PARAMETER_LIST_ENUM.USER_UNIT_POSITION, 0);
      double trackingError = mmcAxis.GetParameter(MMC_PARAMETER_LIST_ENUM.FOLLOWING_ERROR, 0);

      sw.Stop();

      StringBuilder sb = new StringBuilder();

      AddStatusLine(String.Format("Pos: {0}", pos));
      AddStatusLine(String.Format("User Units: {0}", userUnits));
      AddStatusLine(String.Format("Tracking error: {0}", trackingError));
      AddStatusLine(String.Format("Vel: {0}", velocity));
      AddStatusLine(String.Format("Torque: {0}", torque));
      // These settings are read from the axis object's properties; ReadMoveParams is what writes
      // them.
      AddStatusLine(String.Format("Vel setting: {0}", SelectedAxis.Velocity));
      AddStatusLine(String.Format("Accel setting: {0}", SelectedAxis.Acceleration));
      AddStatusLine(String.Format("Decel setting: {0}", SelectedAxis.Deceleration));
      AddStatusLine(String.Format("Jerk setting: {0}", SelectedAxis.Jerk));
      AddStatusLine(String.Format("Direction setting: {0}", SelectedAxis.Direction));
      AddStatusLine(String.Format("Mode: {0}", mode));
      AddStatusLine(String.Format("Error code: {0}", errorCode));
      AddStatusLine(String.Format("Emcy error: {0}", emergencyCode));
      AddStatusLine(String.Format("Inputs: 0x{0:X8} (In1={1}, In2={2})", digInput, input1, input2));
      AddStatusLine(String.Format("Op mode: {0}", mode402));
      AddStatusLine(String.Format("Status register: {0}", status_reg));
      AddStatusLine(String.Format("MCS Limit register: {0}", mcs_limit_reg));

      AddStatusLine(String.Format("End of motion reason: {0}", endOfMotionReason));
      AddStatusLine(String.Format("Axis error ID: {0}", errorId));
      AddStatusLine(String.Format("Status word: 0x{0:X4}", statusWord));
      AddStatusLine(String.Format("State: 0x{0:X8}", state));
      // The raw state is cast to the MC_STATE_SINGLE flags enum so each set bit is listed by name,
      // joined with commas.
      AddStatusLine("State: " + EnumUtil.ToFlagString((MC_STATE_SINGLE)state, ", "));
      

      AddStatusLine(String.Format("Read time: {0:0.0} ms", sw.Elapsed.TotalMilliseconds));

      textBoxStatus.Text = sb.ToString();
      
      // Local function for appending status text
      void AddStatusLine(string text)
      {
        sb.AppendLine(text);
      }
    }
    //------------------------------------------------------------------------
    // Move
    //------------------------------------------------------------------------
    void buttonGoto_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          // ReadMoveParams also writes velocity, accelerations and jerk to the axis, so these take
          // effect with this move.
          double pos = ReadMoveParams();
          
          MC_BUFFERED_MODE_ENUM BUFFER_MODE = MC_BUFFERED_MODE_ENUM.ABORTING;
          try
          {
            int errorId = SelectedAxis.MoveAbsolute(pos, BUFFER_MODE);
            Log(String.Format("MoveAbsolute: Goto {0}, errorId = {1}", pos, errorId));
          }
          catch (MMCException ex)
          {
            // Only error 1009 is swallowed; every other MMCException is rethrown to ReportOnError,
            // which logs it.
            if ((int)ex.MMCError == 1009)
            {
              // Ignore 1009
              // (Server-side exception occurs sometimes when
              // trying to move to the same position we're already at)
              //

              Log("Ignoring benign error code 1009 (goto same position that we are already at)");
            }
            else
            {
              throw;
            }
          }

          
        }
      );
    }
    /// <summary>
    /// Besides returning the target position, this writes velocity, acceleration, deceleration,
    /// direction and jerk onto the selected axis. In degrees mode every value is scaled by the
    /// counts per degree. In counts mode the scale is 1, so the position is always returned in
    /// counts.
    /// </summary>
    double ReadMoveParams()
    {
      double mult = 1;
      if (radioDegs.Checked)
      {
        // mult is counts per degree: with 3600 counts per revolution, CountsToDegs(…, 1.0) is 0.1,
        // so mult is 10 and a velocity of 5 degs/sec becomes 50 counts/sec.
        mult = 1 / CountsToDegs(SelectedAxisIndex, 1.0);
      }

      SelectedAxis.Velocity = mult * (double)numericVelocity.Value;
      SelectedAxis.Acceleration = mult * (double)numericAcceleration.Value;

      if (checkBoxUseDecel.Checked)
      {
        SelectedAxis.Deceleration = mult * (double)numericDeceleration.Value;
      }
      else
      {
        // Without the Decel box checked, deceleration mirrors the acceleration value.
        SelectedAxis.Deceleration = mult * (double)numericAcceleration.Value;
      }

      SelectedAxis.Direction = MC_DIRECTION_ENUM.POSITIVE;

      // Jerk is written only when its box is checked; otherwise the axis keeps whatever jerk it
      // already had.
      if (checkBoxUseJerk.Checked)
      {
        SelectedAxis.Jerk = mult * (double)numericJerk.Value;
      }
      return mult * (double)numericGotoPos.Value;
    }
    void buttonStop_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          Log("Stopping");
          MC_BUFFERED_MODE_ENUM BUFFER_MODE = MC_BUFFERED_MODE_ENUM.ABORTING;
          SelectedAxis.Stop(BUFFER_MODE);
        }
      );
    }
    /// <summary>
    /// Fires every Interval ms (50 at start, changeable through linkBulkStatusInterval) and does
    /// nothing until a connection exists.
    /// </summary>
    void timerAutoStatus_Tick(object sender, EventArgs e)
    {
      if (_maestroHandle < 0)
      {
        return;
      }

      // One catch covers both polls and logs just the message, so a failure does not raise a
      // dialog on every tick.
      try
      {
        if (checkBoxAutoStatus.Checked)
        {
          GetStatus();
        }
        if (checkBoxAutoBulkStatus.Checked)
        {
          GetBulkStatus();
        }
      }
      catch (Exception ex)
      {
        Log(ex.Message);
      }
       
    }
    void buttonReset_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          Log("Clearing axis errors");
          SelectedAxis.Reset();
        }
      );
    }
    void buttonJogNegative_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          // Called first so Velocity holds the value from the form, scaled to counts/sec in
          // degrees mode; the jog uses its magnitude, negated here.
          ReadMoveParams();
          SelectedAxis.MoveVelocity(-(float)SelectedAxis.Velocity, MC_BUFFERED_MODE_ENUM.ABORTING);
        }
      );
    }
    void buttonJogPositive_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          ReadMoveParams();
          SelectedAxis.MoveVelocity((float)SelectedAxis.Velocity, MC_BUFFERED_MODE_ENUM.ABORTING);
        }
      );
    }
    void checkBoxUseDecel_CheckedChanged(object sender, EventArgs e)
    {
      numericDeceleration.Enabled = checkBoxUseDecel.Checked;
    }
    void checkBoxUseJerk_CheckedChanged(object sender, EventArgs e)
    {
      numericJerk.Enabled = checkBoxUseJerk.Checked;
    }
    //------------------------------------------------------------------------
    // Bulk Status
    //------------------------------------------------------------------------
    void buttonElmoGet_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          // SDO: "HF[1]=2"

          string command = textBoxSdoCommand.Text.Trim();
          // In benchmark mode only the last iteration's result is kept and logged.
          int result = 0;

          var sw = Stopwatch.StartNew();

          int loops = 1;
          if (checkBoxBenchmarkElmoGet.Checked)
          {
            loops = 100;
          }

          for (int i = 0; i < loops; i++)
          {
            if (radioElmoSdo.Checked)
            {
              // The SDO path sends the text command and waits up to 1000 for an integer reply.
              result = SelectedAxis.SendIntCmdViaSDO(command, 1000);
            }
            else
            {
              // The GetSync path sends the same command as ASCII bytes.
              byte[] bytes = System.Text.Encoding.ASCII.GetBytes(command);
              SelectedAxis.ElmoGetSyncParam(bytes, ref result);
            }
          }
          sw.Stop();

          // The logged time is the total for all loops, not per loop.
          Log(String.Format("Send: {0}, Result: {1}  ({2} ms for {3} loops)",
                            command,
                            result,
                            sw.Elapsed.TotalMilliseconds,
                            loops));
        }
      );
    }
    void buttonBulkStatus_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          GetBulkStatus();
        }
      );
    }
    void GetBulkStatus()
    {
      // Three axes, matching _axis, _countsPerRev and grid columns 1 to 3.
      int nAxes = 3;
      int loops = 1;
      if (checkBoxBenchmarkBulk.Checked)
      {
        loops = 100;
      }

      MaestroStatus ms = null;
      var sw = Stopwatch.StartNew();
      for (int i = 0; i < loops; i++)
      {
        // Only the last response is kept; earlier iterations exist purely for timing.
        ms = _maestroClient.GetBulkStatus(nAxes);
      }
      sw.Stop();

      var now = DateTime.Now;
      // Averaged per request: 100 loops taking 250 ms gives 2.5 ms, which also goes into the grid
      // and the sample.
      double roundTripMsec = sw.Elapsed.TotalMilliseconds / loops;
      if (loops > 1)
      {
        Log(String.Format("{0} loops in {1} ms ({2:0.0} ms/loop)", loops, sw.Elapsed.TotalMilliseconds, roundTripMsec));
      }
      
      DataSample sample = new DataSample();
      sample.Time = now;
      // For each axis...
      for (int i = 0; i < nAxes; i++)
      {
        // ms is null if loops were zero, but loops is always at least 1 here.
        MaestroAxisStatus axisStatus = ms.Axis[i];

        int posCounts = axisStatus.PosCounts;
        double posDegs = CountsToDegs(i, posCounts);

        int targetPosCounts = axisStatus.TargetPosCounts;
        double targetPosDegs = CountsToDegs(i, targetPosCounts);

        int followingErrorCounts = axisStatus.FollowingErrorCounts;
        // Degrees times 3600 gives arcseconds; with 3600 counts per revolution, one count is 0.1
        // degree, or 360 arcsec.
        double followingErrorArcsec = 3600.0 * CountsToDegs(i, followingErrorCounts);

        int velCounts = axisStatus.VelCountsPerSec;
        double velDegs = CountsToDegs(i, velCounts);


        int targetVelCountsPerSec = axisStatus.TargetVelCountsPerSec;
        double targetVelDegsPerSec = CountsToDegs(i, targetVelCountsPerSec);


        int torque = axisStatus.Torque;

        bool in1 = axisStatus.Input1;
        bool in2 = axisStatus.Input2;

        // The sample mirrors the grid values so the graph and PVT forms receive the same converted
        // numbers.
        sample.Axis[i].PosDegs = posDegs;
        sample.Axis[i].PosCounts = posCounts;
        sample.Axis[i].TargetPosCounts = targetPosCounts;
        sample.Axis[i].VelDegsPerSec = velDegs;
        sample.Axis[i].VelCountsPerSec = velCounts;
        sample.Axis[i].TargetVelCountsPerSec = targetVelCountsPerSec;
        sample.Axis[i].RawTorque = torque;
        sample.Axis[i].FollowingErrorCounts = followingErrorCounts;
        sample.Axis[i].FollowingErrorArcsec = followingErrorArcsec;
        sample.Axis[i].Input1 = in1;
        sample.Axis[i].Input2 = in2;

        // Now the data grid
        int c = i + 1; // Skip the first column, which is the property name

        // Motor State
        {
          string state = "Disabled";
          Color backColor = Color.LightGray;
          bool isEnabled = axisStatus.IsMotorEnabled;
          if (isEnabled)
          {
            state = "Enabled";
            backColor = Color.Lime;
          }
          SetDataGrid(rowMotorState, c, state, backColor);
        }

        SetDataGrid(rowPositionCounts, c, posCounts);
        SetDataGrid(rowTargetPositionCounts, c, targetPosCounts);
        SetDataGrid(rowPositionDegs, c, posDegs.ToString("0.00000"));
        SetDataGrid(rowTargetPositionDegs, c, targetPosDegs.ToString("0.00000"));
        SetDataGrid(rowHWPosition, c, "N/A");
        SetDataGrid(rowFollowingErrorCounts, c, followingErrorCounts);
        SetDataGrid(rowFollowingErrorArcsec, c, followingErrorArcsec.ToString("0.000"));
        SetDataGrid(rowVelocityCounts, c, velCounts);
        SetDataGrid(rowVelocityDegs, c, velDegs.ToString("0.00000"));
        SetDataGrid(rowTargetVelocityCounts, c, targetVelCountsPerSec);
        SetDataGrid(rowTargetVelocityDegs, c, targetVelDegsPerSec.ToString("0.00000"));
        SetDataGrid(rowTorque, c, torque);
        SetDataGrid(rowAxisStatusRaw, c, axisStatus.AxisStatus);
        SetDataGrid(rowAxisStatusStr, c, axisStatus.AxisStatusString);
        SetDataGrid(rowInputs, c, StringUtil.ToBinaryString(axisStatus.DigitalInputs, 0, 4));
        string in1Str = (in1 ? "HIGH" : "Low");
        string in2Str = (in2 ? "HIGH" : "Low");
        SetDataGrid(rowInput1, c, in1Str);
        SetDataGrid(rowInput2, c, in2Str);
        SetDataGrid(rowOpMode, c, axisStatus.MotionMode);
        SetDataGrid(rowStatusReg, c, StringUtil.ToBinaryString(axisStatus.StatusRegister, 0, 4));
        SetDataGrid(rowMcsLimit, c, axisStatus.McsLimitRegister);
        SetDataGrid(rowEmergencyCode, c, axisStatus.LastEmergencyCode);
        SetDataGrid(rowControlWord, c, StringUtil.ToBinaryString(axisStatus.ControlWord, 0, 4));
        string statusWord = String.Empty;
        statusWord += StringUtil.ToBinaryString(axisStatus.StatusWord, 0, 4);
        statusWord += Environment.NewLine;
        // The raw word is shown in binary, then each set flag of MaestroStatusWordFlags on its own
        // line, which is why this row was made tall.
        statusWord += EnumUtil.ToFlagString((MaestroStatusWordFlags)axisStatus.StatusWord, Environment.NewLine);
        SetDataGrid(rowStatusWord, c, statusWord);
        SetDataGrid(rowCommError, c, axisStatus.AxisCommError);
      }


      // For now, show this only once for all axes?
      SetDataGrid(rowCommLoopTime, 1, roundTripMsec);

      sample.RoundTripMsec = roundTripMsec;
      // Both forms receive every sample, whether or not they are visible.
      _graphForm.AddData(sample);

      _pvtForm.AddData(sample);
    }
    //------------------------------------------------------------------------
    // Tools | Benchmark Single Command
    //------------------------------------------------------------------------
    void benchmarkSingleCommandToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          int nCommands = 100;
          Log(String.Format("Running GetOperationMode() {0} times", nCommands));
          
          var sw = Stopwatch.StartNew();
          for (int i = 0; i < nCommands; i++)
          {
            byte mode;
            MMCConnection.GetOperationMode(_maestroHandle, out mode);
          }
          sw.Stop();

          // ElapsedMilliseconds is a whole number, so the average has millisecond resolution over
          // the total: 100 calls in 230 ms logs 2.3.
          var roundTripMsec = (double)sw.ElapsedMilliseconds / nCommands;
          Log(String.Format("{0} requests in {1} ms ({2})", 
                            nCommands, 
                            sw.ElapsedMilliseconds,
                            roundTripMsec));
        }
      );
    }
    //------------------------------------------------------------------------
    // Tools | Get Endianness
    //------------------------------------------------------------------------
    void getEndiannessToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          var endianness = MMCConnection.GetGMASEndianness(_maestroHandle);
          Log(String.Format("Endianness: {0}", endianness));
        }
      );
    }
    //------------------------------------------------------------------------
    // Tools | Run Commands (i.e., Executive)
    //------------------------------------------------------------------------
    void runCommandsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // A new executive window is opened on each click, unlike the graph and PVT forms, which are
      // reused.
      new MaestroExecForm(this).Show();
    }
    //------------------------------------------------------------------------
    // Reboot
    //------------------------------------------------------------------------
    void rebootMaestroControllerToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Anything but OK cancels before any command is sent.
      var result = MessageBox.Show("Are you sure you want to reboot the Maestro?", "Reboot", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      if (result != DialogResult.OK) return;

      ReportOnError(
        () =>
        {
          MMCConnection.ResetControl(_maestroHandle);
        }
      );
    }
    //------------------------------------------------------------------------
    // Get Time
    //------------------------------------------------------------------------
    void getControllerTimeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          DateTime time;
          MMCConnection.GetMaestroTime(_maestroHandle, out time);
          Log(time.ToString());
        }
      );
    }
    void linkBulkStatusInterval_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // This one timer drives both the single-axis and bulk auto refresh, so the new interval
      // affects both; Cancel leaves it unchanged.
      using (var dialog = new PWLib.Forms.InputPromptDialog())
      {
        dialog.PromptText = "Refresh interval (msec)";
        dialog.ValidateInt = true;
        dialog.InputInt = timerAutoStatus.Interval;
        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        timerAutoStatus.Interval = dialog.InputInt;
      }
    }
    void buttonOffsetAxis_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          // Writes the SET_ORIGIN parameter of the selected axis with value 1.0 at index 1.
          SelectedAxis.SetParameter(1.0, MMC_PARAMETER_LIST_ENUM.SET_ORIGIN, 1);
        }
      );
    }
    void customBulkGetToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _customBulkGetForm.Show();
    }
    void pVTTableToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _pvtForm.Show();
    }
    void buttonHalt_Click(object sender, EventArgs e)
    {
      ReportOnError(
        () =>
        {
          Log("Stopping");
          MC_BUFFERED_MODE_ENUM BUFFER_MODE = MC_BUFFERED_MODE_ENUM.ABORTING;
          // Same log text and buffer mode as Stop, but calls Halt on the axis.
          SelectedAxis.Halt(BUFFER_MODE);
        }
      );
    }
    void graphToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _graphForm.Show();
    }
    /// <summary>
    /// CheckedChanged fires when radioCounts gains or loses its check, so this single handler
    /// covers switching in both directions between counts and degrees.
    /// </summary>
    void radioCounts_CheckedChanged(object sender, EventArgs e)
    {
      UpdateMoveUnits();
    }
    void UpdateMoveUnits()
    {
      // This is counts per degree: with 3600 counts per revolution it is 10, so 5 degrees becomes
      // 50 counts.
      double toCounts = 1 / CountsToDegs(SelectedAxisIndex, 1.0);
      int dp;
      if (radioCounts.Checked)
      {
        dp = 0;
      }
      else
      {
        dp = 4;
        // Switching back to degrees inverts the factor, so 50 counts returns to 5 degrees with
        // four decimal places.
        toCounts = 1 / toCounts;
      }

      NumericUpDown[] items = new NumericUpDown[]
      {
        numericAcceleration,
        numericDeceleration,
        numericGotoPos,
        numericVelocity,
        numericJerk,
      };
      foreach (NumericUpDown item in items)
      {
        item.DecimalPlaces = dp;
        // DecimalPlaces is set before the rescaled value is assigned, so counts mode shows whole
        // numbers.
        item.Value = (decimal)(toCounts * (double)item.Value);
      }
    }
    void buttonGetParams_Click(object sender, EventArgs e)
    {
      // A new parameter window is opened for whichever axis is selected at click time.
      new MaestroGetParameterForm(this.SelectedAxis).Show();
    }
    void getSyncTimeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // These menu handlers catch errors themselves instead of using ReportOnError, so no
      // execution time is logged.
      try
      {
        ushort time = SelectedAxis.GetSyncTime();
        Log("Selected axis Sync time: " + time.ToString());
      }
      catch (Exception ex)
      {
        Log(ex.ToString());
      }
    }
    void getCycleTimeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Reads CYCLE_TIME through the same global parameter call used for the connection type and
      // logs the raw number.
      var ticks = MMCConnection.ReadGlobalBoolParameter(_maestroHandle,
                                                        MMC_BOOLEAN_PARAMETER_LIST_ENUM.CYCLE_TIME);

      Log("Cycle time: " + ticks.ToString());
    }
    /// <summary>
    /// Object index and subindex read by the SDO timestamp menu item; they are cast to ushort and
    /// byte at the call.
    /// </summary>
    const int TIMESTAMP_INDEX = 0x2021;
    const int TIMESTAMP_SUBINDEX = 0x00;

    void sDOGetTimestampToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        int timeout = 1000;
        uint timestamp;
        SelectedAxis.UploadSDO((ushort)TIMESTAMP_INDEX, (byte)TIMESTAMP_SUBINDEX, out timestamp, timeout);

        Log("Timestamp: " + timestamp.ToString());
      }
      catch (Exception ex)
      {
        Log(ex.ToString());
      }
    }
    void getParamsForTimeSyncToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // A new node named "g04" is created on each click and passed to a parameter window.
      MMCNode node = new MMCNode("g04", _maestroHandle);

      new MaestroGetParameterForm(node).Show();

    }
    void modbusToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Created on first use and reused afterwards, so the form keeps its state between openings.
      if (_modbusForm == null)
      {
        _modbusForm = new ModbusForm(this);
      }
      _modbusForm.Show();
    }
  }
}
