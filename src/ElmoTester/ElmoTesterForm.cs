/*
 * Runs one motion-drive axis at a time from a single window. It connects over serial or Ethernet
 * through one shared ElmoCommSession and polls that session on a timer, showing the results in a
 * name/value grid. Buttons and menus send jog, goto, motor, output and brake commands. Each
 * connect path runs Connect, then ConnectCommon to read identity and counts per revolution; the
 * serial buttons then also apply axis-specific setup and run the ShowAnyWarnings checks. The
 * counts-per-revolution value read at connect time is the divisor for every degree and arcsecond
 * conversion. Fault and STO notifications are deduplicated through the _lastKnown fields, which
 * ResetMotorFaults clears before each connect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PWLib;
using PWLib.Forms;
using PWLib.Serial;
using PWLibMaestro.PointXP;
using PWLib.Maths;
using PWLib.Datastruct;
using PWLib.UserControls;
using PWLib.Hardware.Elmo;
using PWLib.Config;
using PWLibForms;
using PWLibForms.ParamEditor;
using PWLibMaestro.Hardware.Handbox;
using PWLibZed;

namespace AlraDex.ElmoTester
{
    public partial class ElmoTesterForm : Form
    {
        /// <summary>
        /// Settings persist in ElmoTester.cfg through ReadConfig and WriteConfig: the two COM port
        /// names, the Ethernet address and port, and the protocol choice.
        /// </summary>
        Configuration _config = new Configuration("ElmoTester.cfg");

        /// <summary>
        /// The single communication session for the whole tester. The constructor hands this same
        /// instance to every tool form, so a connect or disconnect here is what every tool form
        /// sees. Only one axis is connected at a time.
        /// </summary>
        ElmoCommSession _elmo;

        /// <summary>
        /// Non-modal connection dialog. The actual Ethernet connect happens in its ConnectClicked
        /// callback, which is wired in the constructor.
        /// </summary>
        ElmoEthernetConnectionForm _connectEthernetForm;
        ElmoTuningForm _tuningForm;
        ElmoWaveGeneratorForm _waveGeneratorForm;
        ElmoHomingForm _homingForm;
        ElmoSystemCheckForm _systemCheckForm;
        /// <summary>
        /// The serial connect handlers narrow its axis list to azimuth or altitude. The Ethernet
        /// callback widens it to both.
        /// </summary>
        PWLibForms.SystemTester.SystemTesterForm _newSystemTesterForm;
        FrequencySweepForm _freqSweepForm;
        ElmoWarningsForm _warningsForm;
        ElmoGraphicalTuningForm _graphicalTuningForm;
        ElmoUploadDownloadSettingsForm _uploadDownloadForm;
        CoggingCompensationForm _coggingCompensationForm;
        ElmoMotorFaultForm _motorFaultForm;
        NotificationForm _notificationForm;
        IndexMarkCheckerForm _indexMarkCheckerForm;
        ElmoBitControlForm _bitControlForm;
        ElmoM3ControlForm _m3ControlForm;
        ElmoUnwindEncoderForm _unwindEncoderForm;
        ElmoFindNoWrapForm _findNoWrapForm;
        ElmoSetAbsoluteEncoderForm _setAbsoluteEncoderForm;
        ElmoEncoderOffsetForm _offsetEncoderForm;
        ElmoOscillationDetectorForm _oscillationDetectorForm;
        EcamForm _ecamForm;
        AuxCommandForm _auxForm;
        /// <summary>
        /// Unlike the other tool forms, this one is created lazily in
        /// pointXPSlewingToolStripMenuItem_Click, so every other use checks it for null first.
        /// </summary>
        PointXPSlewForm _pxpForm;
        HallSensorOverrideForm _hallSensorOverrideForm;
        ElmoProgramControlForm _userProgramControlForm;
        ElmoEthernetSettingsForm _ethernetSettingsForm;
        ElmoLimitsProtectionsForm _limitsAndProtectionsForm;

        /// <summary>
        /// Restores the deduplication state used by the refresh timer, so the first fault, STO or
        /// STO diagnostic condition seen after a new connection is reported again. The STO states
        /// start as true, so an input that is already low at connect counts as a change and is
        /// reported on the first good tick.
        /// </summary>
        void ResetMotorFaults()
        {
            _lastKnownMotorFault = 0;
            _lastKnownSto1State = true;
            _lastKnownSto2State = true;
            _lastKnownStoDiagnosticValue = 0;
        }

        /// <summary>
        /// Used only by the Ethernet dialog's callback, and the returned bool goes back to that
        /// dialog. The Ethernet button turns lime only when Connect succeeded.
        /// </summary>
        bool ConnectAndUpdate(string host, int port, bool useUdp)
        {
            var result = Connect(host, port, useUdp);
            if (result)
            {
                buttonConnectIpAddress.BackColor = Color.Lime;
            }
            return result;
        }

        /// <summary>
        /// Counts per revolution, read from CA[18] in ConnectCommon; it stays zero until the first
        /// connect. Every degree and arcsec conversion divides by it. With zero, the double
        /// divisions give infinity or NaN rather than throwing, and the integer jog conversions
        /// come out as 0.
        /// </summary>
        int _axisCountsPerRev = 0;
        /// <summary>
        /// Rolling statistics over the arcsec position error. The refresh tick adds one sample, the
        /// constructor sets a one-second maximum age, and its Rms feeds the Pos RMS row.
        /// </summary>
        RollingStatsCalculator _posErrorStats;

        /// <summary>
        /// Grid row indices, assigned by SetupDataGrid from the return value of Rows.Add. They are
        /// only valid after SetupDataGrid has run, and the column-1 cell of each row holds its
        /// value.
        /// </summary>
        int rowSerialNumber,
            rowFirmwareVersion,
            rowProgramChecksum,
            rowConnectionTimeSeconds,
            rowNumRequests,
            rowRoundTripTime,
            rowMotorEnabled,
            rowPositionCounts,
            rowPositionErrorCounts,
            rowCountsPerRev,
            rowPositionDegs,
            rowPositionErrorArcsec,
            rowPositionErrorRmsArcsec,
            rowMeasuredVelocityCountsPerSec,
            rowMeasuredVelocityDegsPerSec,
            rowMeasuredVelocityArcsecPerSec,
            rowInput1,
            rowInput2,
            rowOutputs,
            rowMotorCurrent,
            rowAmplifierStatus,
            rowFaultOccurred,
            rowIsHomeCaptureActive,
            rowCurrentProfilerMode,
            rowIsUserProgramRunning,
            rowIsCurrentLimited,
            rowIsSafetyInput1Ok,
            rowIsSafetyInput2Ok,
            rowRecorderStatus,
            rowTargetReached,
            rowHallAState,
            rowHallBState,
            rowHallCState,
            rowStoppedDueToSwitch,
            rowLastEncoderCapture;

        /// <summary>
        /// Restarted in ConnectCommon on each successful connect. The refresh timer shows its
        /// elapsed seconds in the Conn time row.
        /// </summary>
        Stopwatch _connectionDuration = new Stopwatch();

        /// <summary>
        /// Last MF value reported. A fault notification is raised only when the value read differs
        /// from this, and it is reset to 0 whenever the status register shows no fault.
        /// </summary>
        int _lastKnownMotorFault = 0;
        /// <summary>
        /// Previous STO input states. A notification is raised only on a change from OK to not OK.
        /// </summary>
        bool _lastKnownSto1State = true;
        bool _lastKnownSto2State = true;
        /// <summary>
        /// Last OV[62] value seen while an STO input was not OK. It is reset to 0 once both inputs
        /// are OK again, so a recurrence is reported.
        /// </summary>
        int _lastKnownStoDiagnosticValue = 0;

        /// <summary>
        /// The order of steps matters. The session must exist before EnableDisableControls reads
        /// IsConnected and before the tool forms are built around it. The Ethernet dialog must
        /// exist before ReadConfig writes its fields.
        /// </summary>
        public ElmoTesterForm()
        {
            InitializeComponent();

            _elmo = new ElmoCommSession(null);

            _connectEthernetForm = new ElmoEthernetConnectionForm();
            _connectEthernetForm.Owner = this;
            // This callback runs later, on the dialog's click, by which time the constructor has
            // created _newSystemTesterForm. It saves the dialog's settings, clears fault history,
            // offers both axes to the system tester and then connects. It skips the per-axis setup
            // and warning checks that the serial buttons run.
            _connectEthernetForm.ConnectClicked += () =>
                {
                    WriteConfig();
                    ResetMotorFaults();
                    _newSystemTesterForm.SetAvailableAxes(new[] { PWLibForms.SystemTester.TestAxisId.AzimuthAxis,
                        PWLibForms.SystemTester.TestAxisId.AltitudeAxis});
                    return ConnectAndUpdate(_connectEthernetForm.IpAddress, _connectEthernetForm.Port,
                        _connectEthernetForm.UseUdp);
                };

            ReadConfig();

            SetupDataGrid();
            EnableUpDownAdjustments();
            // Runs once here so the panel and the Disconnect button start disabled. After that,
            // the refresh timer calls it on every tick.
            EnableDisableControls();

            // The window opens at the screen's top-left. The position graphs open at x 700 beside
            // it.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);

            _tuningForm = new ElmoTuningForm(_elmo);
            _waveGeneratorForm = new ElmoWaveGeneratorForm(_elmo);
            _homingForm = new ElmoHomingForm(_elmo);
            _systemCheckForm = new ElmoSystemCheckForm(_elmo);
            _newSystemTesterForm = new PWLibForms.SystemTester.SystemTesterForm(_elmo);
            _graphicalTuningForm = new ElmoGraphicalTuningForm(_elmo);
            // Created after _graphicalTuningForm because it takes that form as an argument.
            _freqSweepForm = new FrequencySweepForm(_elmo, _graphicalTuningForm);
            _uploadDownloadForm = new ElmoUploadDownloadSettingsForm(_elmo);
            _coggingCompensationForm = new CoggingCompensationForm(_elmo);
            _motorFaultForm = new ElmoMotorFaultForm(_elmo);
            _notificationForm = new NotificationForm();
            _indexMarkCheckerForm = new IndexMarkCheckerForm(_elmo);
            _bitControlForm = new ElmoBitControlForm(_elmo);
            _m3ControlForm = new ElmoM3ControlForm(_elmo);
            _unwindEncoderForm = new ElmoUnwindEncoderForm(_elmo);
            _findNoWrapForm = new ElmoFindNoWrapForm(_elmo);
            _setAbsoluteEncoderForm = new ElmoSetAbsoluteEncoderForm(_elmo);
            _oscillationDetectorForm = new ElmoOscillationDetectorForm();
            _hallSensorOverrideForm = new HallSensorOverrideForm(_elmo);
            _userProgramControlForm = new ElmoProgramControlForm(_elmo);            
            _ethernetSettingsForm = new ElmoEthernetSettingsForm(_elmo);
            _offsetEncoderForm = new ElmoEncoderOffsetForm(_elmo);
            _ecamForm = new EcamForm(_elmo);
            _limitsAndProtectionsForm = new ElmoLimitsProtectionsForm(_elmo);
            _auxForm = new AuxCommandForm();
            // Owned by this form. ShowAnyWarnings fills it in and shows it only when there are
            // warnings.
            _warningsForm = new ElmoWarningsForm()
                {
                    Owner = this
                };

            _posErrorStats = new RollingStatsCalculator();
            _posErrorStats.MaxAgeSeconds = 1;
        }

        /// <summary>
        /// Loads the config file and pushes the saved values, or the defaults given here, into the
        /// port selectors and the Ethernet dialog. Axis 1 defaults to COM2 and axis 0 to COM1, and
        /// UDP is the default protocol.
        /// </summary>
        void ReadConfig()
        {
            _config.Load();
            string comPort0 = _config.Get("ComPortAxis0", "COM1");
            string comPort1 = _config.Get("ComPortAxis1", "COM2");

            string ipAddress = _config.Get("IpAddress", "192.168.1.100");
            int tcpPort = _config.GetInt("TcpPort", 5006);
            bool useUdp = _config.Get("UseUdp", true);

            comPortSelectorAxis0.SelectedPort = comPort0;
            comPortSelectorAxis1.SelectedPort = comPort1;
            _connectEthernetForm.IpAddress = ipAddress;
            _connectEthernetForm.Port = tcpPort;
            // The dialog exposes the protocol as two properties, and only the chosen one is set to
            // true here.
            if (useUdp)
                _connectEthernetForm.UseUdp = true;
            else
                _connectEthernetForm.UseTcp = true;
        }

        /// <summary>
        /// Saves the current selector values and Ethernet dialog values. It runs on every COM port
        /// change and before each Ethernet connect. Any failure in Set or Save is shown in a
        /// message box and swallowed, so a config problem does not stop the connect that follows.
        /// </summary>
        void WriteConfig()
        {
            try
            {
                _config.Set("ComPortAxis0", comPortSelectorAxis0.SelectedPort);
                _config.Set("ComPortAxis1", comPortSelectorAxis1.SelectedPort);
                _config.Set("IpAddress", _connectEthernetForm.IpAddress);
                _config.Set("TcpPort", _connectEthernetForm.Port);
                _config.Set("UseUdp", _connectEthernetForm.UseUdp);
                _config.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills column 0 with row names and records each row's index. Rows appear in call order,
        /// which differs from the field declaration order; for example, Motor current comes before
        /// the inputs. Column 1 is the Value column written by SetDataGrid.
        /// </summary>
        void SetupDataGrid()
        {
            // lambda expression to add a row and return the assigned integer
            Func<string, int> addRow = (name) => dataGrid.Rows.Add(new object[] { name });

            rowSerialNumber = addRow("Serial number");
            rowFirmwareVersion = addRow("Firmware");
            rowProgramChecksum = addRow("Program checksum");
            rowConnectionTimeSeconds = addRow("Conn time (s)");
            rowNumRequests = addRow("Num requests");
            rowRoundTripTime = addRow("Round trip time (ms)");
            rowMotorEnabled = addRow("Enabled");
            rowPositionCounts = addRow("Position (counts)");
            rowPositionErrorCounts = addRow("Pos error (counts)");
            rowCountsPerRev = addRow("Counts per rev");
            rowPositionDegs = addRow("Position (degs)");
            rowPositionErrorArcsec = addRow("Pos error (arcsec)");
            rowPositionErrorRmsArcsec = addRow("Pos RMS (arcsec)");
            rowMeasuredVelocityCountsPerSec = addRow("Velocity (counts/sec)");
            rowMeasuredVelocityDegsPerSec = addRow("Velocity (degs/sec)");
            rowMeasuredVelocityArcsecPerSec = addRow("Velocity (arcsec/sec)");
            rowMotorCurrent = addRow("Motor current");
            rowInput1 = addRow("Input 1");
            rowInput2 = addRow("Input 2");
            rowOutputs = addRow("Outputs");
            rowAmplifierStatus = addRow("Amp status");
            rowFaultOccurred = addRow("Fault occurred");
            rowIsHomeCaptureActive = addRow("Home capturing");
            rowCurrentProfilerMode = addRow("Profiler mode");
            rowIsUserProgramRunning = addRow("User program running");
            rowIsCurrentLimited = addRow("Current limited");
            rowIsSafetyInput1Ok = addRow("STO1 OK");
            rowIsSafetyInput2Ok = addRow("STO2 OK");
            rowRecorderStatus = addRow("Recorder status");
            rowTargetReached = addRow("Target reached");
            rowHallAState = addRow("Hall A");
            rowHallBState = addRow("Hall B");
            rowHallCState = addRow("Hall C");
            rowStoppedDueToSwitch = addRow("Switch stop");
            rowLastEncoderCapture = addRow("Last enc cap");
        }

        /// <summary>
        /// Applies the UpDownAdjust helper to the goto target, jog accel and jog velocity boxes.
        /// </summary>
        void EnableUpDownAdjustments()
        {
            var list = new[] {
                numericGotoTargetDegs,
                numericJogAccelDegsPerSecSqr,
                numericJogVelocityDegsPerSec,
            };
            foreach (var box in list)
            {
                UpDownAdjust.EnableUpDownNumberAdjustment(box);
            }
        }

        /// <summary>
        /// Sets all three connect buttons back to the default color. A successful connect then
        /// colors the button that was used lime.
        /// </summary>
        void ResetConnectButtons()
        {
            buttonConnectAxis0.BackColor = Control.DefaultBackColor;
            buttonConnectAxis1.BackColor = Control.DefaultBackColor;
            buttonConnectIpAddress.BackColor = Control.DefaultBackColor;
        }

        /// <summary>
        /// Derives control state from the session. The connect buttons work only while
        /// disconnected, and the COM selectors only while disconnected with auto-detect off.
        /// Disconnect and the command panel work only while connected. Because the timer calls this
        /// on every tick, a disconnect from any path shows within one tick.
        /// </summary>
        void EnableDisableControls()
        {
            bool isConnected = _elmo.IsConnected;
            bool notConnected = !isConnected;
            bool autoDetectPorts = checkBoxAutoDetectSerialPorts.Checked;
            buttonConnectAxis0.Enabled = notConnected;
            buttonConnectAxis1.Enabled = notConnected;
            buttonConnectIpAddress.Enabled = notConnected;
            comPortSelectorAxis0.Enabled = notConnected && !autoDetectPorts;
            comPortSelectorAxis1.Enabled = notConnected && !autoDetectPorts;
            buttonDisconnect.Enabled = isConnected;
            panelControls.Enabled = isConnected;
            if (notConnected)
                ResetConnectButtons();
        }

        /// <summary>
        /// Serial connect for whichever port a button handler passes in. The serial library choice
        /// is read from the Options menu at connect time.
        /// </summary>
        bool Connect(string comPort)
        {
            try
            {
                bool useNewSerial = useNewSerialLibraryToolStripMenuItem.Checked;
                _elmo.ConnectSerial(comPort, useNewSerial);
                // ConnectCommon runs before the bundling setup below, so its reads use whatever
                // bundle size the session already had.
                ConnectCommon();

                // The Options checkbox is overwritten from what the drive reports, so a manual
                // choice lasts only until the next serial connect. The next line then turns the
                // checkbox into a bundle size.
                fixNativeUSBPortCommunicationToolStripMenuItem.Checked = _elmo.HasNativeUsb();

                SetRequestsToBundleFromMenu();

                return true;
            }
            catch (Exception ex)
            {
                // disconnect or else a future connect attempt would go wrong
                _elmo.Disconnect();
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps the native-USB option to a bundle limit: 1 request when it is checked, 99 when it
        /// is not.
        /// </summary>
        private void SetRequestsToBundleFromMenu()
        {
            if (fixNativeUSBPortCommunicationToolStripMenuItem.Checked)
            {
                _elmo.MaxRequestsToBundle = 1;
            }
            else
            {
                _elmo.MaxRequestsToBundle = 99;
            }
        }

        /// <summary>
        /// Ethernet connect. The timeout is set before connecting, 1500 ms for UDP and 500 ms for
        /// TCP. It stays in force for later serial connects too, because the serial path never sets
        /// it. The TCP socket options come from the dialog.
        /// </summary>
        bool Connect(string ipAddress, int tcpPort, bool useUdp)
        {
            try
            {
                if (useUdp)
                {
                    _elmo.DefaultTimeoutMsec = 1500;
                    _elmo.ConnectUdp(ipAddress, tcpPort);
                }
                else
                {
                    bool disableTcpDelayedAck = _connectEthernetForm.TcpDisableDelayedAck;
                    bool tcpNoDelay = _connectEthernetForm.TcpNoDelay;
                    _elmo.DefaultTimeoutMsec = 500;
                    _elmo.ConnectTcp(ipAddress, tcpPort, disableTcpDelayedAck, tcpNoDelay);
                }
                ConnectCommon();
                // Unlike the serial path, the bundle size here comes from the dialog rather than
                // the native-USB option.
                _elmo.MaxRequestsToBundle = _connectEthernetForm.NumRequestsToBundle;
                return true;
            }
            catch (Exception ex)
            {
                // disconnect or else a future connect attempt would go wrong
                _elmo.Disconnect();
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Shared tail of both connect paths. It syncs the stream, restarts the connection clock,
        /// then reads the serial number, firmware, checksum and counts per revolution into the
        /// grid. Any exception propagates to the caller's catch, which disconnects.
        /// </summary>
        void ConnectCommon()
        {
            _elmo.SyncCommStream();
            _connectionDuration = Stopwatch.StartNew();

            var snString = _elmo.GetString("SN[4]");
            SetDataGrid(rowSerialNumber, 1, snString);

            var vrString = _elmo.GetString("VR");
            SetDataGrid(rowFirmwareVersion, 1, vrString);
            var checksumString = _elmo.GetString("CC");
            SetDataGrid(rowProgramChecksum, 1, checksumString);


            // The value every later conversion divides by. It is also forwarded to the slewing
            // form if that form exists, because otherwise the form only copies it at creation.
            _axisCountsPerRev = _elmo.GetInt("CA[18]");
            SetDataGrid(rowCountsPerRev, 1, _axisCountsPerRev);
            if (_pxpForm != null)
                _pxpForm.AxisCountsPerRev = _axisCountsPerRev;
        }

        /// <summary>
        /// Only closes the session. Buttons and the panel catch up on the next timer tick through
        /// EnableDisableControls.
        /// </summary>
        void Disconnect()
        {
            _elmo.Disconnect();
        }

        /// <summary>
        /// Writes a plain value into a grid cell. The arguments are row then column, the reverse of
        /// the grid indexer's order.
        /// </summary>
        void SetDataGrid(int row, int column, object value)
        {
            dataGrid[column, row].Value = value;
        }

        /// <summary>
        /// Overload resolution picks this version whenever an ElmoRequest is passed. The checks run
        /// in order: a request with no echo shows No Echo even if it also has no response, and an
        /// error code is shown only once a response has arrived.
        /// </summary>
        void SetDataGrid(int row, int column, ElmoRequest elmoRequest)
        {
            string returnString = "";
            if (!elmoRequest.HasReceivedEchoBytes)
            {
                returnString = "No Echo";
            }
            else if (!elmoRequest.HasReceivedResponse)
            {
                returnString = "No Response";
            }
            else if (elmoRequest.HasError)
            {
                returnString = string.Format("ERROR {0}", elmoRequest.ErrorCode);
            }
            else
            {
                returnString = elmoRequest.ResponseAsString;
            }
            dataGrid[column, row].Value = returnString;
        }

        /// <summary>
        /// Wraps ShowAnyWarnings. Any exception while reading the drive disconnects the session and
        /// shows the full exception text, so a failed check undoes the connect.
        /// </summary>
        public void TryShowAnyWarnings()
        {
            try
            {
                ShowAnyWarnings();
            }
            catch (Exception e)
            {
                Disconnect();
                MessageBox.Show(e.ToString(), @"Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queries the drive for a fixed list of settings and collects one message per mismatch. It
        /// has one side effect: a nonzero FF[1] is written back to 0. It depends on
        /// _systemCheckForm.IsAltAxis, which the serial connect handlers set before calling it.
        /// </summary>
        void ShowAnyWarnings()
        {
            List<string> warnings = new List<string>();
            string firmware = "01.01.15.00";
            string actualFirmware = _elmo.GetString("VR");
            // This is a substring test, so any VR reply that contains the expected version passes.
            if (!actualFirmware.Contains(firmware))
            {
                warnings.Add("Wrong firmware. Needs " + firmware + ". Currently running " + actualFirmware);
            }

            double errVC = _elmo.GetDouble("ER[2]");
            double errPX = _elmo.GetDouble("ER[3]");
            // Both limits warn below 3,000,000. For example, ER[3] = 1,000,000 adds the position
            // error limit warning, while 3,000,000 passes.
            if (errVC < 3000000)
                warnings.Add(string.Format("Speed error limit (ER[2]) is low ({0}). Consider increasing. This may be due to a previous frequency sweep getting interrupted.", errVC));
            if (errPX < 3000000)
                warnings.Add(string.Format("Position error limit (ER[3]) is low ({0}). Consider increasing. This may be due to a previous frequency sweep getting interrupted.", errPX));

            double ff1 = _elmo.GetDouble("FF[1]");
            if (ff1 != 0)
            {
                warnings.Add(string.Format("Accel feed forward (FF[1]) should be set to 0. Was set to {0}. Resetting to 0 (need to save to flash to make permanent)", ff1));
                // Sent right after the warning is added. As the warning text says, flash is not
                // touched here.
                _elmo.SendCommand("FF[1]=0");
            }

            int actualChecksum = _elmo.GetInt("CC");
            // The accepted program checksums. Any other CC value, read again here as an int, adds
            // a warning that lists them.
            int[] goodChecksums = { -926251, -922139};
            if (!goodChecksums.Contains(actualChecksum))
            {
                var goodChecksumsStr = String.Join(", ", goodChecksums.Select(x => x.ToString()).ToArray());
                warnings.Add(string.Format("Need to load on-board user program. Current checksum: {0}. Acceptable checksums: {1}", 
                    actualChecksum, goodChecksumsStr));
            }

            int homeStatus = _elmo.GetInt("HF[2]");
            // An HF[2] of 0 adds the homing warning; any other value passes.
            if (homeStatus == 0)
            {
                warnings.Add("Axis needs to be homed");
            }

            int ts = _elmo.GetInt("TS");
            // IsAltAxis selects the expected TS: 100 for altitude, 101 for azimuth.
            // SetTSValueToolStripMenuItem_Click uses the same pair.
            if (_systemCheckForm.IsAltAxis)
            {
                // alt axis
                if (ts != 100)
                {
                    warnings.Add(string.Format("PWM sampling time (TS) should be 100 for the Altitude axis, but it is currently {0}. Go to Tools > Set TS Value to fix this.", ts));
                }
            }
            else
            {
                // azm axis
                if (ts != 101)
                {
                    warnings.Add(string.Format("PWM sampling time (TS) should be 101 for the Azimuth axis, but it is currently {0}. Go to Tools > Set TS Value to fix this.", ts));
                }
            }

            int um = _elmo.GetInt("UM");
            if(um != 5)
            {
                warnings.Add(string.Format("Drive is not in Position Mode (UM=5). Instead, UM={0}. FIX THIS BEFORE SAVING TO FLASH AND SHIPPING!", um));
            }

            // check filters
            int[] filterKVIndexes = new[] { 25, 30, 45, 50, 55, 60, };
            
            // Each listed KV index is read as a double. Any nonzero value adds a warning naming
            // the slot and filter type through ElmoFilterInfo, with the value cast to int for the
            // type name.
            foreach (var filterKVIndex in filterKVIndexes)
            {
              var filterType = _elmo.GetDouble(string.Format("KV[{0}]", filterKVIndex));

              if (filterType != 0)
              {
                var slotName = PWLib.Hardware.Elmo.ElmoFilterInfo.KVIndexToFilterSlotName(filterKVIndex);
                warnings.Add(string.Format("Filter KV[{0}] ({1}) set to {2} ({3}). This may not be reflected in the graphical tuning window.", filterKVIndex, slotName, filterType, PWLib.Hardware.Elmo.ElmoFilterInfo.FilterTypeName((int)filterType)));
              }
            }

            // With no warnings, the form's text is reset but the form is not shown. A warnings
            // window that is already open stays open and shows the reset text.
            if (warnings.Count == 0)
            {
                _warningsForm.WarningText = "No issues detected";
                _warningsForm.WarningColor = Control.DefaultForeColor;
            }
            else
            {
                var sb = new StringBuilder();
                sb.AppendLine("WARNINGS:");
                foreach (var w in warnings)
                {
                    sb.AppendLine(w);
                }
                _warningsForm.WarningText = sb.ToString();
                _warningsForm.WarningColor = Color.Red;
                _warningsForm.Show();
            }
        }

        /// <summary>
        /// Runs on every tick of timerRefresh. The designer enables this timer with no interval
        /// set, so the WinForms default of 100 ms applies. After updating control state, it sends
        /// one batch of eight readout requests and spreads the replies over the grid, the button
        /// colors and several tool forms.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            EnableDisableControls();
            if (_elmo.IsConnected && checkBoxEnableReadout.Checked)
            {
                // Clears requests left from any earlier batch so only these eight go out. The jog,
                // goto and brake handlers clear and reuse the same queue, and all of them run on
                // the UI thread.
                _elmo.ClearRequests();
                var posReq = _elmo.AddRequest("PX", ElmoRequest.ResponseType.Int);
                var posErrReq = _elmo.AddRequest("PE", ElmoRequest.ResponseType.Int);
                var velReq = _elmo.AddRequest("VX", ElmoRequest.ResponseType.Int);
                var inputDriveReq = _elmo.AddRequest("IP", ElmoRequest.ResponseType.Int);
                var outputReq = _elmo.AddRequest("OP", ElmoRequest.ResponseType.Int);
                var currentReq = _elmo.AddRequest("IQ", ElmoRequest.ResponseType.Int);
                var statusReq = _elmo.AddRequest("SR", ElmoRequest.ResponseType.Int);
                var lastEncPosReq = _elmo.AddRequest("HM[7]", ElmoRequest.ResponseType.Int);

                try
                {
                    // On any communication failure, the session is closed and the tick ends before
                    // any grid update, so the grid keeps the values from the last good tick.
                    _elmo.SendReceiveThrow();
                }
                catch (Exception e2)
                {
                    Disconnect();
                    MessageBox.Show("Communication error: " + e2.Message);
                    return;
                }

                double posErrTicks = posErrReq.ResponseAsDouble;
                // Worked example: PE = 100 counts with 32,000,000 counts per rev gives 100 /
                // 32,000,000 × 1,296,000 = 4.05 arcsec.
                double posErrArcsec = (posErrTicks / _axisCountsPerRev) * 360.0 * 3600.0;
                _posErrorStats.Add(posErrArcsec);

                SetDataGrid(rowConnectionTimeSeconds, 1, _connectionDuration.Elapsed.TotalSeconds);
                SetDataGrid(rowNumRequests, 1, _elmo.NumRequests);
                SetDataGrid(rowRoundTripTime, 1, _elmo.LastRoundTripTimeMsec);
                SetDataGrid(rowPositionCounts, 1, posReq);
                SetDataGrid(rowPositionErrorCounts, 1, posErrReq);
                if (_pxpForm != null)
                {
                    _pxpForm.PosTicks = posReq.ResponseAsInt;
                }
                // For example, PX = 4,000,000 with 32,000,000 counts per rev gives 45.00000 degs.
                // This value is also pushed to the unwind form on every tick.
                double posDegs = (posReq.ResponseAsDouble / _axisCountsPerRev) * 360.0;
                _unwindEncoderForm.PosDegs = posDegs;
                SetDataGrid(rowPositionDegs, 1, string.Format("{0:0.00000}", posDegs));
                SetDataGrid(rowPositionErrorArcsec, 1, string.Format("{0:0.00}", posErrArcsec));
                SetDataGrid(rowPositionErrorRmsArcsec, 1, string.Format("{0:0.00}", _posErrorStats.Rms));
                double velCountsPerSec = velReq.ResponseAsDouble;
                // Example: 1,777,778 counts/sec with 32,000,000 counts/rev gives 20.00000 degs/sec
                // and 72,000.009 arcsec/sec.
                double velDegsPerSec = (velCountsPerSec / _axisCountsPerRev) * 360.0;
                double velArcSecPerSec = velDegsPerSec * 3600.0;
                SetDataGrid(rowMeasuredVelocityCountsPerSec, 1, velCountsPerSec);
                SetDataGrid(rowMeasuredVelocityDegsPerSec, 1, string.Format("{0:0.00000}", velDegsPerSec));
                SetDataGrid(rowMeasuredVelocityArcsecPerSec, 1, string.Format("{0:0.000}", velArcSecPerSec));
                SetDataGrid(rowMotorCurrent, 1, currentReq);

                // IP is parsed from its string, and bits 16 and 17, as passed to
                // BitfieldHelper.IsBitSet, become Input 1 and Input 2.
                if (inputDriveReq.HasReceivedResponse)
                {
                    try
                    {
                        int inputDriveInt = int.Parse(inputDriveReq.ResponseAsString);
                        bool isInput1 = BitfieldHelper.IsBitSet(16, inputDriveInt);
                        bool isInput2 = BitfieldHelper.IsBitSet(17, inputDriveInt);
                        dataGrid[1, rowInput1].Value = string.Format("{0} (CW/Below)", isInput1);
                        dataGrid[1, rowInput2].Value = string.Format("{0} (CCW/N.A.)", isInput2);

                        // Input 2 feeds the CCW sensor and Input 1 the CW sensor on both the
                        // unwind and NoWrap forms, matching the grid labels.
                        _unwindEncoderForm.CcwSensor = isInput2;
                        _unwindEncoderForm.CwSensor = isInput1;

                        _findNoWrapForm.CcwSensor = isInput2;
                        _findNoWrapForm.CwSensor = isInput1;
                    }
                    catch (Exception)
                    {
                        // A reply that does not parse as an int marks both rows Bad response and
                        // leaves the sensor values on the tool forms unchanged.
                        dataGrid[1, rowInput1].Value = "Bad response";
                        dataGrid[1, rowInput2].Value = "Bad response";
                    }
                }
                else
                {
                    dataGrid[1, rowInput1].Value = "No response";
                    dataGrid[1, rowInput2].Value = "No response";
                }

                if (outputReq.HasReceivedResponse)
                {
                    try
                    {
                        int outputDriveInt = int.Parse(outputReq.ResponseAsString);
                        // The grid shows OP as a binary string built by StringUtil.ToBinaryString.
                        string sBinary = StringUtil.ToBinaryString(outputDriveInt, 8, 4);
                        SetDataGrid(rowOutputs, 1, sBinary);

                        // Bit 0 drives the OB[1] button pair and bit 1 the OB[2] pair. A set bit
                        // lights High in lime, a clear bit lights Low in salmon, and the other
                        // button of the pair returns to the default color.
                        if (BitfieldHelper.IsBitSet(0x0, outputDriveInt))
                        {
                            buttonOb1High.BackColor = Color.Lime;
                            buttonOb1Low.BackColor = Control.DefaultBackColor;
                        }
                        else
                        {
                            buttonOb1High.BackColor = Control.DefaultBackColor;
                            buttonOb1Low.BackColor = Color.Salmon;
                        }

                        if (BitfieldHelper.IsBitSet(0x1, outputDriveInt))
                        {
                            buttonOb2High.BackColor = Color.Lime;
                            buttonOb2Low.BackColor = Control.DefaultBackColor;
                        }
                        else
                        {
                            buttonOb2High.BackColor = Control.DefaultBackColor;
                            buttonOb2Low.BackColor = Color.Salmon;
                        }
                    }
                    catch (Exception)
                    {
                        SetDataGrid(rowOutputs, 1, "Bad response");
                    }

                }
                else
                {
                    SetDataGrid(rowOutputs, 1, "No response");
                }

                // Everything from here to the end of the tick depends on a valid SR reply. When it
                // is missing or an error, all of the following keep their previous state: the
                // status rows, motor buttons, fault and STO checks, last encoder capture and index
                // mark form.
                if (statusReq.HasReceivedResponse && !statusReq.HasError)
                {
                    int statusRegInt = int.Parse(statusReq.ResponseAsString);
                    var statusReg = new ElmoStatusRegister(statusRegInt);
                    SetDataGrid(rowAmplifierStatus, 1, statusReg.AmplifierStatus);
                    SetDataGrid(rowMotorEnabled, 1, statusReg.MotorEnabled);
                    SetDataGrid(rowFaultOccurred, 1, statusReg.FaultOccurred);
                    if (statusReg.FaultOccurred)
                    {
                        // The row highlight follows the fault flag on each good tick: salmon while
                        // it is set, white when it is clear.
                        dataGrid.Rows[rowFaultOccurred].DefaultCellStyle.BackColor = Color.Salmon;
                    }
                    else
                    {
                        dataGrid.Rows[rowFaultOccurred].DefaultCellStyle.BackColor = Color.White;
                    }
                    SetDataGrid(rowIsHomeCaptureActive, 1, statusReg.IsHomeCaptureActive);
                    SetDataGrid(rowCurrentProfilerMode, 1, statusReg.CurrentProfilerMode);
                    SetDataGrid(rowIsUserProgramRunning, 1, statusReg.IsUserProgramRunning);
                    SetDataGrid(rowIsCurrentLimited, 1, statusReg.IsCurrentLimited);
                    SetDataGrid(rowIsSafetyInput1Ok, 1, statusReg.IsSafetyInput1OK);
                    SetDataGrid(rowIsSafetyInput2Ok, 1, statusReg.IsSafetyInput2OK);
                    SetDataGrid(rowRecorderStatus, 1, statusReg.RecorderStatus);
                    SetDataGrid(rowTargetReached, 1, statusReg.TargetReached);
                    SetDataGrid(rowHallAState, 1, statusReg.HallAState);
                    SetDataGrid(rowHallBState, 1, statusReg.HallBState);
                    SetDataGrid(rowHallCState, 1, statusReg.HallCState);
                    SetDataGrid(rowStoppedDueToSwitch, 1, statusReg.StoppedDueToSwitch);

                    // Yellow while the drive reports home capture active, which is what Arm sets
                    // up. It returns to the default color once the status flag drops.
                    if (statusReg.IsHomeCaptureActive)
                    {
                        buttonArmIndexTrigger.BackColor = Color.Yellow;
                    }
                    else
                    {
                        buttonArmIndexTrigger.BackColor = Control.DefaultBackColor;
                    }

                    if (statusReg.MotorEnabled)
                    {
                        // Motor On is lime when the motor is enabled and Motor Off is salmon when
                        // it is not. The motor button handlers leave the colors alone, so this is
                        // where they change.
                        buttonMotorOn.BackColor = Color.Lime;
                        buttonMotorOff.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        buttonMotorOn.BackColor = SystemColors.Control;
                        buttonMotorOff.BackColor = Color.Salmon;
                    }

                    // The M3 form receives the user-program flag on each good status reply.
                    _m3ControlForm.IsUserProgramRunning = statusReg.IsUserProgramRunning;

                    // MF: motor fault - report anytime there is a new motor code
                    if (statusReg.FaultOccurred)
                    {
                        // MF costs an extra round trip and is read only while a fault is flagged.
                        // Example: MF reads a code on one tick and a notification is raised. The
                        // next tick reads the same code and nothing is raised. When the fault
                        // clears, the value resets to 0, so the same code returning later is
                        // reported again.
                        int currentFault = _elmo.GetInt("MF");
                        if (currentFault != _lastKnownMotorFault)
                        {
                            _lastKnownMotorFault = currentFault;
                            var faults = ElmoDriveFault.GetDescriptions((uint)currentFault);
                            var faultsStr = String.Join(", ", faults);
                            Notification.Error("MOTOR FAULT: " + faultsStr);
                        }
                    }
                    else
                    {
                        _lastKnownMotorFault = 0;
                    }

                    // report any change in STO input to active
                    if (!statusReg.IsSafetyInput1OK)
                    {
                        // The stored state below is updated on every good tick, so this error is
                        // raised once per transition to low, not on every tick while the input
                        // stays low.
                        if(_lastKnownSto1State != statusReg.IsSafetyInput1OK)
                            Notification.Error("STO1 Input is low. Motor cannot be enabled. Check STO jumper on board, or check STO diagnostics.");
                    }
                    if (!statusReg.IsSafetyInput2OK)
                    {
                        if (_lastKnownSto2State != statusReg.IsSafetyInput2OK)
                            Notification.Error("STO2 Input is low. Motor cannot be enabled. Check STO jumper on board, or check STO diagnostics.");
                    }
                    // Stored after both checks, so each check compares against the previous tick's
                    // state.
                    _lastKnownSto1State = statusReg.IsSafetyInput1OK;
                    _lastKnownSto2State = statusReg.IsSafetyInput2OK;

                    // check STO diagnostics
                    if (statusReg.IsSafetyInput1OK && statusReg.IsSafetyInput2OK)
                    {
                        // clear duplicate trap
                        _lastKnownStoDiagnosticValue = 0;
                    }
                    else
                    {
                        // OV[62] is read only while at least one STO input is not OK, as an extra
                        // round trip. A notification needs both a changed value and an
                        // ElmoStoDiagnostics.ErrorState above 1. The value is stored either way,
                        // so an unchanged value with a high error state is not repeated.
                        int ovReg = _elmo.GetInt("OV[62]");
                        var ov = new ElmoStoDiagnostics(ovReg);

                        if (_lastKnownStoDiagnosticValue != ovReg)
                        {
                            if (ov.ErrorState > 1)
                            {
                                Notification.Error("STO FAILURE. THIS MAY BE A BAD ELMO DRIVE! Diagnostics: " + ov);
                            }
                        }
                        _lastKnownStoDiagnosticValue = ovReg;
                    }

                    // Uses the request overload, so this row can show No Echo, No Response or
                    // ERROR. The label below changes only when a reply arrived.
                    SetDataGrid(rowLastEncoderCapture, 1, lastEncPosReq);
                    if (lastEncPosReq.HasReceivedResponse)
                    {
                        labelCapturedEncoderValue.Text = lastEncPosReq.ResponseAsString;
                    }

                    // ResponseAsInt is read here whether or not HM[7] got a reply.
                    _indexMarkCheckerForm.UpdateStatus(statusReg.IsHomeCaptureActive, lastEncPosReq.ResponseAsInt);
                }
            }
        }

        private void comPortSelectorAxis0_SelectedPortChanged(object sender, EventArgs e)
        {
            // Each port change is saved at once, including changes made when AutoDetectSerialPorts
            // writes to the selectors.
            WriteConfig();
        }

        private void comPortSelectorAxis1_SelectedPortChanged(object sender, EventArgs e)
        {
            WriteConfig();
        }

        /// <summary>
        /// Returns false only when auto-detect is on and ElmoUsb.FindSerialPorts throws, and that
        /// aborts the connect. With auto-detect off, it returns true and leaves the selectors
        /// alone. Found ports overwrite both selectors: azimuth into axis 0 and altitude into axis
        /// 1.
        /// </summary>
        private bool AutoDetectSerialPorts()
        {
            if (checkBoxAutoDetectSerialPorts.Checked)
            {
                string azmPort, altPort;
                try
                {
                    ElmoUsb.FindSerialPorts(out azmPort, out altPort);
                    comPortSelectorAxis0.SelectedPort = azmPort;
                    comPortSelectorAxis1.SelectedPort = altPort;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The sequence is: reset button colors and fault history, optional port detection,
        /// connect, azimuth setup, then TryShowAnyWarnings. The setup must come before the warnings
        /// because the TS check needs the IsAltAxis value it sets. A failure in detection or
        /// connect ends the sequence early.
        /// </summary>
        private void buttonConnectAxis0_Click(object sender, EventArgs e)
        {
            ResetConnectButtons();
            ResetMotorFaults();
            if (!AutoDetectSerialPorts())
                return;
            if (!Connect(comPortSelectorAxis0.SelectedPort))
                return;
            buttonConnectAxis0.BackColor = Color.Lime;
            UpdateSettingsForLMountAzimuth();
            TryShowAnyWarnings();
        }

        /// <summary>
        /// Same sequence as the axis 0 button, but with the axis 1 port and the altitude setup.
        /// </summary>
        private void buttonConnectAxis1_Click(object sender, EventArgs e)
        {
            ResetConnectButtons();
            ResetMotorFaults();
            if (!AutoDetectSerialPorts())
                return;
            if (!Connect(comPortSelectorAxis1.SelectedPort))
                return;
            buttonConnectAxis1.BackColor = Color.Lime;
            UpdateSettingsForLMountAltitude();
            TryShowAnyWarnings();
        }

        /// <summary>
        /// Picks homing defaults from the counts per rev read at connect. 32,000,000 and 18,880,000
        /// each choose a defaults set, 67,108,864 leaves homing as it is, and any other value only
        /// raises a warning. In every case, the rest of the tester is switched to azimuth.
        /// </summary>
        private void UpdateSettingsForLMountAzimuth()
        {
            if (_axisCountsPerRev == 32000000)
            {
                // new L600 drives do 32,000,000 counts rev
                _homingForm.SetAzmNewL600Defaults();
            }
            else if (_axisCountsPerRev == 18880000)
            {
                // use azm-specific settings for the whole tester
                _homingForm.SetAzmDefaults();
            }
            else if (_axisCountsPerRev == 67108864)
            {
                // do nothing, has index marker
            }
            else
            {
                Notification.Warning(string.Format("Unrecognized counts per revolution: {0}", _axisCountsPerRev));
            }
            _systemCheckForm.IsAltAxis = false;
            if (_pxpForm != null)
                _pxpForm.IsAltAxis = false;
            _newSystemTesterForm.SetAvailableAxes(new[] { PWLibForms.SystemTester.TestAxisId.AzimuthAxis });
        }

        private void UpdateSettingsForLMountAltitude()
        {
            // No counts-per-rev check here; the altitude defaults are always applied.
            _homingForm.SetAltDefaults();
            _systemCheckForm.IsAltAxis = true;
            if(_pxpForm != null)
                _pxpForm.IsAltAxis = true;
            _newSystemTesterForm.SetAvailableAxes(new[] { PWLibForms.SystemTester.TestAxisId.AltitudeAxis });
        }

        private void buttonConnectIpAddress_Click(object sender, EventArgs e)
        {
            // Shows the Ethernet dialog non-modally, with its top-left corner at the bottom-left
            // of the button in screen coordinates.
            _connectEthernetForm.StartPosition = FormStartPosition.Manual;
            var ptParent = buttonConnectIpAddress.PointToScreen(new Point(0,
                buttonConnectIpAddress.Height));
            _connectEthernetForm.Location = ptParent;
            _connectEthernetForm.Show();
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are reported through Notification.Error, as in the other command buttons.
                _elmo.SendCommand("ST");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonMoveNegative_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a jog toward negative positions while the button is held. Example: 20
            // degs/sec and 20 degs/sec² with 32,000,000 counts per rev give 20 / 360 × 32,000,000
            // = 1,777,777.8, which MathUtil.RoundInt rounds to 1,777,778. AC, DC and SD all get
            // the accel value and JP gets -1,777,778, followed by BG, all in one batch.
            int velCounts = MathUtil.RoundInt(numericJogVelocityDegsPerSec.DoubleValue / 360 * _axisCountsPerRev);
            int accelCounts = MathUtil.RoundInt(numericJogAccelDegsPerSecSqr.DoubleValue / 360 * _axisCountsPerRev);
            _elmo.ClearRequests();
            _elmo.AddRequest(string.Format("AC={0}", accelCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest(string.Format("DC={0}", accelCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest(string.Format("SD={0}", accelCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest(string.Format("JP={0}", -velCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest("BG", ElmoRequest.ResponseType.Int);
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonMoveNegative_MouseUp(object sender, MouseEventArgs e)
        {
            // On release, sends JP=0 then BG. When Sticky is checked this is skipped, and the jog
            // runs until STOP or another motion command.
            if (checkBoxSticky.Checked)
                return;            
            _elmo.ClearRequests();
            _elmo.AddRequest("JP=0", ElmoRequest.ResponseType.Int);
            _elmo.AddRequest("BG", ElmoRequest.ResponseType.Int);
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonMovePositive_MouseDown(object sender, MouseEventArgs e)
        {
            // Mirror of the negative handler, with a positive JP.
            int velCounts = MathUtil.RoundInt(numericJogVelocityDegsPerSec.DoubleValue / 360 * _axisCountsPerRev);
            int accelCounts = MathUtil.RoundInt(numericJogAccelDegsPerSecSqr.DoubleValue / 360 * _axisCountsPerRev);
            _elmo.ClearRequests();
            _elmo.AddRequest(string.Format("AC={0}", accelCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest(string.Format("DC={0}", accelCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest(string.Format("SD={0}", accelCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest(string.Format("JP={0}", velCounts), ElmoRequest.ResponseType.Int);
            _elmo.AddRequest("BG", ElmoRequest.ResponseType.Int);
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonMovePositive_MouseUp(object sender, MouseEventArgs e)
        {
            // Same as the negative release: skipped when Sticky is checked.
            if (checkBoxSticky.Checked)
                return;
            _elmo.ClearRequests();
            _elmo.AddRequest("JP=0", ElmoRequest.ResponseType.Int);
            _elmo.AddRequest("BG", ElmoRequest.ResponseType.Int);
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
            
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Combines the jog velocity and accel boxes with the goto target box.
            Goto(_elmo, _axisCountsPerRev, numericJogVelocityDegsPerSec.DoubleValue, numericJogAccelDegsPerSecSqr.DoubleValue,
                numericGotoTargetDegs.DoubleValue);
        }

        /// <summary>
        /// The Goto batch, also sent by the movement control window (ElmoGotoForm) with its own boxes.
        /// </summary>
        internal static void Goto(ElmoCommSession elmo, int axisCountsPerRev, double velDegsPerSec, double accelDegsPerSecSqr, double targetDegs)
        {
            // Uses the same conversions as the jog handlers. Example: a target of 45 degs with
            // 32,000,000 counts per rev gives 45 / 360 × 32,000,000 = 4,000,000 counts for PA.
            // Because the method is static and takes the session and counts as parameters, it
            // reads no form state.
            int velCounts = MathUtil.RoundInt(velDegsPerSec / 360 * axisCountsPerRev);
            int accelCounts = MathUtil.RoundInt(accelDegsPerSecSqr / 360 * axisCountsPerRev);
            int targetCounts = MathUtil.RoundInt(targetDegs / 360.0 * axisCountsPerRev);
            // Clears the shared queue first so nothing from an earlier batch goes out with the
            // move. BG is queued last, after AC, DC, SD, SP and PA.
            elmo.ClearRequests();
            elmo.AddSetValueRequest("AC", accelCounts);
            elmo.AddSetValueRequest("DC", accelCounts);
            elmo.AddSetValueRequest("SD", accelCounts);
            elmo.AddSetValueRequest("SP", velCounts);
            elmo.AddSetValueRequest("PA", targetCounts);
            elmo.AddCommandRequest("BG");
            try
            {
                elmo.SendReceiveThrow();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonMotorOn_Click(object sender, EventArgs e)
        {
            try
            {
                // The motor button colors do not change here; the next tick's status register sets
                // them.
                _elmo.SendCommand("MO=1");
            }
            catch (Exception ex)
            {
                Notification.Error("Unable to enable motor: " + ex.Message, exception: ex);
            }
        }

        private void buttonMotorOff_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("MO=0");
            }
            catch (Exception ex)
            {
                Notification.Error("Unable to disable motor: " + ex.Message, exception: ex);
            }
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new graph window on every click rather than reusing a cached one.
            var form = new ElmoGraphForm(_elmo);
            form.Show();
        }

        private void buttonOb1High_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("OB[1]=1");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonOb1Low_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("OB[1]=0");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonOb2High_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("OB[2]=1");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void buttonOb2Low_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("OB[2]=0");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The four brake menu items write UI[1]: Auto writes 0, Release 1, Engage 2 and
                // Manual bits 3.
                _elmo.SendCommand("UI[1]=0");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void releaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("UI[1]=1");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void engageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("UI[1]=2");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void manualBitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("UI[1]=3");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void startUserProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are reported through Notification.Error.
                _elmo.SendCommand("XQ##main");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        private void positionVsHallsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("((SR>>24");
            form.SelectY2Item("((SR>>25");
            form.SelectY3Item("((SR>>26");
            form.ApplySelectedIndexes();
            form.StartPosition = FormStartPosition.Manual;
            // Opens at screen point (700, 0). The inputs graph opens at (700, 500), so the two
            // standard-test windows stack vertically.
            form.Location = new Point(700, 0);
            form.Show();
        }

        private void positionVsInputsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("IB[17]");
            form.SelectY2Item("IB[18]");
            form.SelectY3Item("HM[1]");
            form.ApplySelectedIndexes();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(700, 500);
            form.Show();
        }

        private void positionVsCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("IQ");
            form.ApplySelectedIndexes();
            form.Show();
        }

        private void followingErrorVsTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            // Uses the X item "0" with Last10Sec, plus RMS on the following error trace.
            form.SelectXItem("0");
            form.SelectY1Item("PE*1.0/CA");
            form.ShowY1Rms = true;
            form.Last10Sec = true;
            form.ApplySelectedIndexes();
            form.Show();
        }
        private void eddyBrakeOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends with SendRequests then CheckResponses(200) rather than SendReceiveThrow. Any
            // exception from these calls propagates out of the handler, unlike the buttons that
            // report through Notification.
            _elmo.ClearRequests();
            _elmo.AddRequest("VH[1]=99999999", ElmoRequest.ResponseType.Int);
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }

        private void eddyBrakeOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _elmo.ClearRequests();
            _elmo.AddRequest("VH[1]=0", ElmoRequest.ResponseType.Int);
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }

        private void buttonArmIndexTrigger_Click(object sender, EventArgs e)
        {
            // HM[1]=1 is queued last, after HM[3], HM[4] and HM[5], and Clear writes HM[1]=0.
            // While the status register reports home capture active, the refresh tick colors this
            // button yellow.
            _elmo.ClearRequests();
            _elmo.AddRequest("HM[3]=3", ElmoRequest.ResponseType.Int);
            _elmo.AddRequest("HM[4]=2", ElmoRequest.ResponseType.Int);
            _elmo.AddRequest("HM[5]=3", ElmoRequest.ResponseType.Int);
            _elmo.AddRequest("HM[1]=1", ElmoRequest.ResponseType.Int);
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }

        private void buttonClearIndexTrigger_Click(object sender, EventArgs e)
        {
            _elmo.ClearRequests();
            _elmo.AddRequest("HM[1]=0", ElmoRequest.ResponseType.Int); // clear or disarm
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }
        /// <summary>
        /// Standard position tests
        /// </summary>
        private void standardTestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the halls and inputs graphs. Null arguments are fine because those handlers
            // ignore them.
            positionVsHallsToolStripMenuItem_Click(null, null);
            positionVsInputsToolStripMenuItem_Click(null, null);
        }

        private void tuningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cached forms like this one are created in the constructor, so Show brings back the
            // same instance with its state.
            _tuningForm.Show();
        }

        private void recorderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like graphs and command windows, a recorder is created on each click.
            var form = new ElmoRecorderForm(_elmo);
            form.Show();
        }

        private void signalGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _waveGeneratorForm.Show();
        }

        private void motorPhasesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            // Uses the X item "0" and the last ten seconds, like the following error graph, but
            // with three AN channels and no RMS.
            form.SelectXItem("0");
            form.SelectY1Item("AN[3]");
            form.SelectY2Item("AN[4]");
            form.SelectY3Item("AN[5]");
            form.ShowY1Rms = false;
            form.Last10Sec = true;
            form.ApplySelectedIndexes();
            form.Show();
        }

        private void commandWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoCommandForm(_elmo);
            form.Show();
        }

        private void homingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _homingForm.Show();
        }

        private void systemCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This form's IsAltAxis is also what the TS checks and the slewing form's axis setting
            // read.
            _systemCheckForm.Show();
        }

        private void positionVsFollowingErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("PE*1.0/CA");
            form.ApplySelectedIndexes();
            form.Show();
        }

        private void dataAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new PWLibForms.DataAnalyzer.DataAnalysisForm();
            form.Show();
        }

        private void frequencySweepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _freqSweepForm.Show();
        }

        private void graphicalTuningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _graphicalTuningForm.Show();
        }

        private void buttonFindHome_Click(object sender, EventArgs e)
        {
            // Shows the homing form and immediately starts FindHome on it, using whichever
            // defaults the last connect chose.
            _homingForm.Show();
            _homingForm.FindHome();
        }

        private void uploadDownloadDriveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _uploadDownloadForm.Show();
        }

        private void coggingCompensationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _coggingCompensationForm.Show();
        }

        private void motorFaultInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _motorFaultForm.Show();
        }

        private void indexMarkMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _indexMarkCheckerForm.Show();
        }

        private void ioControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _bitControlForm.Show();
        }

        private void unwindAbsoluteEncoderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _unwindEncoderForm.Show();
        }

        private void m3ControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _m3ControlForm.Show();
        }

        private void oscillationDetectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _oscillationDetectorForm.Show();
        }

        private void EcamUtilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ecamForm.Show();
        }

        private void AuxCommandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _auxForm.Show();
        }

        private void BundleAllRequestsInSingleWriteToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Applies immediately, connected or not. The designer leaves this option unchecked.
            _elmo.DoSingleWriteForRequests = bundleAllRequestsInSingleWriteToolStripMenuItem.Checked;
        }

        private void SetTSValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	// Example: on an altitude connect with TS=101, the prompt reads "Currently TS=101. For
        	// altitude it should be 100. New value:" and pre-fills 100. Cancel returns before
        	// anything is written.
        	int axisTSValue;
            if (_systemCheckForm.IsAltAxis)
            {
                axisTSValue = 100;
            }
            else
            {
                axisTSValue = 101;
            }
            int currentValue = _elmo.GetInt("TS");

        	string axisName = _systemCheckForm.IsAltAxis ? "altitude" : "azimuth";
            string prompt = string.Format("Currently TS={0}. For {1} it should be {2}. New value:", currentValue, axisName, axisTSValue);

            var form = new InputPromptDialog();
            form.PromptText = prompt;
            form.ValidateInt = true;
            form.InputInt = axisTSValue;
            if (form.ShowDialog() != DialogResult.OK)
                return;

            // disable motor
            bool shouldReEnableMotor = _elmo.GetInt("SO") != 0;
            // A nonzero SO means the motor is switched off with MO=0 around the TS write and back
            // on afterwards. With SO at 0, only TS is written.
            if (shouldReEnableMotor)
            {
                _elmo.SetValue("MO", 0);
            }

            // set ts
            _elmo.SetValue("TS", form.InputInt);

            // possibly re-enable motor
            if (shouldReEnableMotor)
            {
                _elmo.SetValue("MO", 1);
            }

            // maybe save to flash
            if (MessageBox.Show("Save all settings to flash?", "Save to flash", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The flash save is optional and covers all settings, not just TS.
                ElmoController.SaveToFlash(_elmo);
            }
        }

        private void newSystemCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _newSystemTesterForm.Show();
        }

        private void checkDV3ErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click builds a new Dv3ErrorTestForm.
            var form = new Dv3ErrorTestForm(_elmo);
            form.Show();
        }

        private void pointXPSlewingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Created on first use with the counts per rev and axis known at that moment; each connect
            // updates its counts per rev. The refresh timer and the axis handlers skip it while it is null.
            if (_pxpForm == null)
            {
                _pxpForm = new PointXPSlewForm(_elmo);
                _pxpForm.AxisCountsPerRev = _axisCountsPerRev;
                _pxpForm.IsAltAxis = _systemCheckForm.IsAltAxis;
            }
            _pxpForm.Show();
        }

        private void setAbsoluteEncoderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _setAbsoluteEncoderForm.Show();
        }

        private void findNoWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _findNoWrapForm.Show();
        }

        private void hallSensorOverrideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _hallSensorOverrideForm.Show();
        }

        private void buttonNewMoveControlWindow_Click(object sender, EventArgs e)
        {
            var form = new ElmoGotoForm(_elmo);
            // Each click opens another window. The getter lambda reads _axisCountsPerRev at each
            // call, so the window follows the counts per rev of whichever axis is connected now.
            form.AxisCountsPerRevGetter = () => _axisCountsPerRev;
            form.Show();
        }

        private void userProgramControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _userProgramControlForm.Show();
        }

        private void ethernetIPSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ethernetSettingsForm.Show();
        }

        private void setNumberOfRetriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block. NumAttempts changes only on OK, and the
            // value is not range-checked.
            using (InputPromptDialog dialog = new InputPromptDialog())
            {
                dialog.PromptText = @"Number of communication attempts before failing";
                dialog.InputInt = _elmo.NumAttempts;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                _elmo.NumAttempts = dialog.InputInt;
            }
        }

        private void setOffsetEncoderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _offsetEncoderForm.Show();
        }

        private void setTimeoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int updateMsec =
                InputPromptDialog.GetSingleInput<int>(
                    "Timeout (msec):", _elmo.DefaultTimeoutMsec);
            // Values below 1 are ignored, so 0 or a negative entry leaves the timeout unchanged. A
            // value set here is replaced by 1500 or 500 on the next Ethernet connect.
            if (updateMsec >= 1)
                _elmo.DefaultTimeoutMsec = updateMsec;
        }

        private void limitsAndProtectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _limitsAndProtectionsForm.Show();
        }


    }
}
