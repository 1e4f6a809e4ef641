// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCConnection: written from its callers in this program.
// It talks to the simulated controller (MaestroSim), which answers only at a loopback address.
using System;
using System.Net;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public static class MMCConnection
    {
        /// <summary>0 and a handle on success; an error code and handle -1 when no controller answers.</summary>
        public static int ConnectRPC(IPAddress remoteIP, IPAddress localIP, int localPort, out int handle, bool useGMAS, int timeout1, int timeout2)
        {
            return MaestroSim.Connect(remoteIP, out handle);
        }
        public static void CloseConnection(int handle)
        {
            MaestroSim.Close(handle);
        }
        /// <summary>CONNECTION_TYPE: 1 = EtherCAT; CYCLE_TIME: the cycle in usec.</summary>
        public static int ReadGlobalBoolParameter(int handle, MMC_BOOLEAN_PARAMETER_LIST_ENUM parameter)
        {
            MaestroSim.Check(handle);
            return parameter == MMC_BOOLEAN_PARAMETER_LIST_ENUM.CONNECTION_TYPE ? 1 : MaestroSim.CycleTimeUsec;
        }
        /// <summary>Operation mode 1 = Pre-Op, 0 = Operational.</summary>
        public static void EnablePreOPMode(int handle)
        {
            MaestroSim.Check(handle);
            MaestroSim.OperationMode = 1;
        }
        public static void EnableOPMode(int handle)
        {
            MaestroSim.Check(handle);
            MaestroSim.OperationMode = 0;
        }
        public static void GetOperationMode(int handle, out byte mode)
        {
            MaestroSim.Check(handle);
            mode = MaestroSim.OperationMode;
        }
        public static string GetGMASEndianness(int handle)
        {
            MaestroSim.Check(handle);
            return "Little endian";
        }
        public static void ResetControl(int handle)
        {
            MaestroSim.Reset(handle);
        }
        public static void GetMaestroTime(int handle, out DateTime time)
        {
            MaestroSim.Check(handle);
            time = DateTime.Now;
        }
    }
}
