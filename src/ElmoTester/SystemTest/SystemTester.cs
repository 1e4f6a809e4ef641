/*
 * Parses a script into command objects and runs them one at a time from Tick. Each tick reads
 * position, following error, current, status, inputs and heatsink temperature in one batched drive
 * request, appends them to the open section's CSV, and then steps the current command. Start must
 * be called before Tick does anything. When Step returns false the next command begins, and after
 * the last one Stop finishes the section and writes the report. Each command gets its own CSV
 * file, and commands before the first "test" line go into a section named "Script".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using PWLib;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester.SystemTest
{
    /// <summary>
    /// Runs a system test script: one command per line ("test name", "wait seconds", "logtemp"). Each Tick
    /// reads the drive into the values the report logs and steps the current command; each "test" starts a
    /// new report section.
    /// </summary>
    public class SystemTester
    {
        List<ScriptCommand> _commands;
        /// <summary>
        /// Index of the next command to begin, which is one past the command now running.
        /// </summary>
        int _nextCommand;
        ScriptCommand _current;
        TestReportSection _section;
        /// <summary>
        /// Read once in Start from CA[18] and used by ReadDrive to turn counts into degrees and
        /// arcseconds.
        /// </summary>
        double _countsPerRev;

        public SystemTester(ElmoCommSession elmo)
        {
            Elmo = elmo;
        }

        public event Action<string> InfoLogged;

        public ElmoCommSession Elmo { get; }
        public TestReport Report { get; private set; }
        /// <summary>
        /// True from Start until Stop clears _current, or until the last command ends.
        /// </summary>
        public bool IsRunning { get { return _current != null; } }

        public ElmoStatusRegister StatusRegister { get; private set; }
        public bool Input1State { get; private set; }
        public bool Input2State { get; private set; }
        public double PositionDegs { get; private set; }
        public double PositionErrorArcsec { get; private set; }
        public double CurrentAmps { get; private set; }
        /// <summary>
        /// Replaced by a freshly started stopwatch each time a section opens.
        /// </summary>
        public Stopwatch TimeSinceTestStarted { get; private set; } = new Stopwatch();
        public double HeatsinkTempF { get; private set; }

        /// <summary>
        /// Turns the script into commands; a line it does not know raises TestScriptParserException.
        /// </summary>
        public static List<ScriptCommand> Parse(string script)
        {
            var commands = new List<ScriptCommand>();
            // Stripping CR first lets CRLF and LF scripts split into the same lines.
            string[] lines = script.Replace("\r", "").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // Numbers are 1-based and count blank lines too, so they match the line in the
                // script text.
                int lineNumber = i + 1;
                if (line == "")
                    continue;
                // Splitting into at most two parts keeps a name with spaces whole, e.g. "test slew
                // east" gives "test" and "slew east".
                string[] words = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                string arg = words.Length > 1 ? words[1].Trim() : "";
                double seconds;
                // Command words match in any case, e.g. "WAIT 2.5" parses as a 2.5-second wait.
                switch (words[0].ToLowerInvariant())
                {
                    case "test":
                        if (arg == "")
                            throw new TestScriptParserException(lineNumber, line, "test needs a name");
                        commands.Add(new TestScriptCommand(lineNumber, line, arg));
                        break;
                    case "wait":
                        // Parsing in the invariant culture means "2.5" is read the same in every
                        // locale.
                        if (!double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                            throw new TestScriptParserException(lineNumber, line, "wait needs a number of seconds");
                        commands.Add(new WaitScriptCommand(lineNumber, line, seconds));
                        break;
                    case "logtemp":
                        if (arg != "")
                            throw new TestScriptParserException(lineNumber, line, "logtemp takes no argument");
                        commands.Add(new LogTempScriptCommand(lineNumber, line));
                        break;
                    default:
                        throw new TestScriptParserException(lineNumber, line, "unknown command \"" + words[0] + "\"");
                }
            }
            return commands;
        }

        /// <summary>
        /// Parses the script (throws on an error) and begins its first command, writing the report to reportPath.
        /// </summary>
        public void Start(string script, string reportPath)
        {
            _commands = Parse(script);
            // Read before the first command begins, because BeginNextCommand is called below and
            // ReadDrive divides by this value.
            _countsPerRev = Elmo.GetInt("CA[18]");
            Report = new TestReport(reportPath);
            // A null section makes BeginNextCommand open a new section for the first command.
            _section = null;
            _nextCommand = 0;
            BeginNextCommand();
        }

        /// <summary>
        /// Called on a timer: reads the drive, logs it, and steps the current command (moving on when it ends).
        /// </summary>
        public void Tick()
        {
            // Before Start, or once the run has stopped, ticks do nothing.
            if (_current == null)
                return;
            // The drive is read before logging, so the CSV row and the command's Step both see
            // this tick's values.
            ReadDrive();
            _section.AddDataToCsv(this);
            if (!_current.Step(this))
                BeginNextCommand();
        }

        /// <summary>
        /// Ends the run and writes the report
        /// </summary>
        public void Stop()
        {
            // Clearing _current first makes IsRunning false and later Ticks return early.
            _current = null;
            if (_section != null)
                _section.Finish();
            _section = null;
            if (Report != null)
                Report.WriteHtml();
        }

        public void LogInfo(string text)
        {
            if (_section != null)
                _section.AddInfo(text);
            if (InfoLogged != null)
                InfoLogged(text);
        }

        void BeginNextCommand()
        {
            // Past the last command the run stops. Because Stop has already cleared the section,
            // this final message reaches only InfoLogged.
            if (_nextCommand >= _commands.Count)
            {
                Stop();
                LogInfo("Finished. Report: " + Report.HtmlPath);
                return;
            }
            _current = _commands[_nextCommand++];
            var test = _current as TestScriptCommand;
            // A section opens for every test command, or for the first command of any kind when
            // none is open yet.
            if (test != null || _section == null)
            {
                if (_section != null)
                    _section.Finish();
                _section = Report.AddSection(test != null ? test.TestName : "Script");
                TimeSinceTestStarted = Stopwatch.StartNew();
            }
            // Logged after the section switch, so the line is recorded in the section it starts.
            LogInfo(string.Format("Line {0}: {1}", _current.LineNumber, _current.LineText));
            // Every command, not only tests, starts a separate CSV file labelled with its script
            // line.
            _section.BeginNewCsvFile(_current.LineText);
            _current.Begin(this);
        }

        void ReadDrive()
        {
            // All six requests are queued and then exchanged together in the single
            // SendReceiveThrow call.
            Elmo.ClearRequests();
            var px = Elmo.AddRequest("PX", ElmoRequest.ResponseType.Int);
            var pe = Elmo.AddRequest("PE", ElmoRequest.ResponseType.Int);
            var iq = Elmo.AddRequest("IQ", ElmoRequest.ResponseType.Int);
            var sr = Elmo.AddRequest("SR", ElmoRequest.ResponseType.Int);
            var ip = Elmo.AddRequest("IP", ElmoRequest.ResponseType.Int);
            var ti = Elmo.AddRequest("TI[2]", ElmoRequest.ResponseType.Int);
            Elmo.SendReceiveThrow();
            // PX 1000 with 4000 counts per rev gives 90 degs.
            PositionDegs = px.ResponseAsDouble / _countsPerRev * 360;
            // There are 1,296,000 arcsec in 360 degs, so PE 4 with 4000 counts per rev gives 1296
            // arcsec.
            PositionErrorArcsec = pe.ResponseAsDouble / _countsPerRev * 1296000;
            CurrentAmps = iq.ResponseAsDouble;
            StatusRegister = new ElmoStatusRegister(sr.ResponseAsInt);
            // Inputs 1 and 2 are bits 16 and 17 of the IP response.
            Input1State = BitfieldHelper.IsBitSet(16, ip.ResponseAsInt);
            Input2State = BitfieldHelper.IsBitSet(17, ip.ResponseAsInt);
            HeatsinkTempF = ti.ResponseAsDouble;
        }
    }
}
