using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ElmoTester.SystemTest
{
    public class TestReport
    {
        public string BasePath { get; set; }
    }
}
