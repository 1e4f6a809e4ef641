using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoGraphForm : System.Windows.Forms.Form
    {
        public ElmoGraphForm(ElmoCommSession elmo) { Text = "ElmoGraphForm"; }
        public void SelectXItem(string item) { throw new NotImplementedException(); }
        public void SelectY1Item(string item) { throw new NotImplementedException(); }
        public void SelectY2Item(string item) { throw new NotImplementedException(); }
        public void SelectY3Item(string item) { throw new NotImplementedException(); }
        public void ApplySelectedIndexes() { throw new NotImplementedException(); }
        public bool ShowY1Rms { get; set; }
        public bool Last10Sec { get; set; }
    }
}
