/*
 * Script command that pauses the script for a set number of seconds.
 */
using System.Diagnostics;

namespace AlraDex.ElmoTester.SystemTest
{
    internal class WaitScriptCommand : ScriptCommand
    {
        Stopwatch _elapsedTime;

        public WaitScriptCommand(int scriptLineNumber, string scriptLineText, double delaySec)
           : base(scriptLineNumber, scriptLineText)        
        {
            DelaySec = delaySec;
        }

        public double DelaySec { get; private set; }

        public override void Begin(SystemTester testEnvironment)
        {
            _elapsedTime = Stopwatch.StartNew();
            testEnvironment.LogInfo(string.Format("Waiting for {0} seconds", DelaySec));
        }

        public override bool Step(SystemTester testEnvironment)
        {
            // Begin must run first, because it creates the stopwatch. With DelaySec 2.5, Step
            // returns true for 2.5 seconds after Begin, then false.
            return _elapsedTime.Elapsed.TotalSeconds < DelaySec;
        }
    }
}
