using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
    public class ElmoEthernetConnectionForm : System.Windows.Forms.Form
    {
        public Func<bool> ConnectClicked { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public bool UseUdp { get; set; }
        public bool UseTcp { get; set; }
        public bool TcpDisableDelayedAck { get; set; }
        public bool TcpNoDelay { get; set; }
        public int NumRequestsToBundle { get; set; }
        public ElmoEthernetConnectionForm() { Text = "ElmoEthernetConnectionForm"; }
    }
}
