// Stand-in for a PWBus axis: answers PWBus packets on TCP of 127.0.0.1.
using System;

namespace DeviceSim
{
    public partial class PWBusAxisSim
    {
        public void Start(int port) { }
        public void Stop() { }
    }
}
