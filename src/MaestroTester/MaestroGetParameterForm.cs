using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace AlraDex.MaestroTester
{
    public class MaestroGetParameterForm : System.Windows.Forms.Form
    {
        public MaestroGetParameterForm(MMCNode node) { Text = "MaestroGetParameterForm"; }
    }
}
