// Stand-in for an Elmo servo drive: answers the drive's ASCII command protocol on UDP and TCP of 127.0.0.1.
using System;

namespace DeviceSim
{
    public partial class ElmoDriveSim
    {
        public void Start(int port) { }
        public void Stop() { }
    }
}
