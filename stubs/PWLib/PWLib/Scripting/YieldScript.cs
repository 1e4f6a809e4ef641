// Replacement for the library type PWLib.Scripting.YieldScript: written from its callers in this program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Scripting
{
    public class YieldScript
    {
        public YieldScript(Func<YieldScript, IEnumerator> scriptMethod) { }
        public static void Step(ref YieldScript script) { throw new NotImplementedException(); }
        public void Cancel() { throw new NotImplementedException(); }
        public void AddCancelHandler(Action handler) { throw new NotImplementedException(); }
        public void Delay(int msec) { throw new NotImplementedException(); }
    }
}
