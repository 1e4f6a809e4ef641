/*
 * Defines a script command that only carries a test name and ends at once, together with the
 * exception raised when a script line cannot be parsed.
 */
using System;

namespace AlraDex.ElmoTester.SystemTest
{
    internal class TestScriptCommand : ScriptCommand
    {
        public TestScriptCommand(int scriptLineNumber, string scriptLineText, string testName)
            : base(scriptLineNumber, scriptLineText)
        {
            TestName = testName;
        }

        public string TestName { get; }

        public override void Begin(SystemTester testEnvironment)
        {
        }

        /// <summary>
        /// Returning false ends the command on its first step; WaitScriptCommand returns true while
        /// it still has time to wait.
        /// </summary>
        public override bool Step(SystemTester testEnvironment)
        {
            return false;
        }
    }

    public class TestScriptParserException : Exception
    {
        public TestScriptParserException(int lineNumber, string lineText, string errorText)
        {
            LineNumber = lineNumber;
            LineText = lineText;
            ErrorText = errorText;
        }

        public int LineNumber { get; }
        public string LineText { get; }
        public string ErrorText { get; }

        public override string Message
        {
            get
            {
                return string.Format("Error on line {0}: {1}{2}Line: \"{3}\"", LineNumber, ErrorText, Environment.NewLine, LineText);
            }
        }

    }
}
