using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.PWBusTester
{
    public class PWBusGraphForm : System.Windows.Forms.Form
    {
        public void SetDisplayedValues(string xItemLabel, string y1ItemLabel) { throw new NotImplementedException(); }
        public void AddData(DataSample sample) { throw new NotImplementedException(); }
        public PWBusGraphForm() { Text = "PWBusGraphForm"; }
    }
}
