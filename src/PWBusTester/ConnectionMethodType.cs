using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.PWBusTester
{
    public enum ConnectionMethodType
    {
        Ethernet,
        Serial,
    }
}
