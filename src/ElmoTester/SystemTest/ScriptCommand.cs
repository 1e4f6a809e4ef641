namespace AlraDex.ElmoTester.SystemTest
{
    /// <summary>
    /// One line of a system test script. The tester calls Begin once, then Step on each tick until it
    /// returns false.
    /// </summary>
    public abstract class ScriptCommand
    {
        public ScriptCommand(int scriptLineNumber, string scriptLineText)
        {
            LineNumber = scriptLineNumber;
            LineText = scriptLineText;
        }

        public int LineNumber { get; }
        public string LineText { get; }

        public abstract void Begin(SystemTester env);
        public abstract bool Step(SystemTester env);
    }
}
