// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCConnection: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public static class MMCConnection
    {
        public static int ConnectRPC(IPAddress remoteIP, IPAddress localIP, int localPort, out int handle, bool useGMAS, int timeout1, int timeout2) { throw new NotImplementedException(); }
        public static int ReadGlobalBoolParameter(int handle, MMC_BOOLEAN_PARAMETER_LIST_ENUM parameter) { throw new NotImplementedException(); }
        public static void CloseConnection(int handle) { throw new NotImplementedException(); }
        public static void EnablePreOPMode(int handle) { throw new NotImplementedException(); }
        public static void EnableOPMode(int handle) { throw new NotImplementedException(); }
        public static void GetOperationMode(int handle, out byte mode) { throw new NotImplementedException(); }
        public static object GetGMASEndianness(int handle) { throw new NotImplementedException(); }
        public static void ResetControl(int handle) { throw new NotImplementedException(); }
        public static void GetMaestroTime(int handle, out DateTime time) { throw new NotImplementedException(); }
    }
}
