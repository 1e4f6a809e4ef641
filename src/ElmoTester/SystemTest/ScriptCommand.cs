using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ElmoTester.SystemTest
{
    public abstract class ScriptCommand
    {
        public ScriptCommand(int scriptLineNumber, string scriptLineText) { }
        public abstract void Begin(SystemTester env);
        public abstract bool Step(SystemTester env);
    }
}
