namespace AlraDex.ElmoTester.SystemTest
{
	/// <summary>
	/// Logs the drive temperature
	/// </summary>
	internal class LogTempScriptCommand : ScriptCommand
	{
		public LogTempScriptCommand(int scriptLineNumber, string scriptLineText) :
			base(scriptLineNumber, scriptLineText)
		{
		}

		/// <summary>
		/// Write temperature message
		/// </summary>
		/// <param name="env"></param>
		public override void Begin(SystemTester env)
		{
			// The value is read from the drive once, when the command begins.
			env.LogInfo(string.Format("Temp F = {0}", env.Elmo.GetDouble("TI[2]")));
		}

		public override bool Step(SystemTester env)
		{
			// All work is done in Begin, so no further steps run.
			return false;
		}
	}
}
