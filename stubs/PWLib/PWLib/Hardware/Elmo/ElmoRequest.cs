// Replacement for the library type PWLib.Hardware.Elmo.ElmoRequest: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public class ElmoRequest
    {
        public bool HasReceivedEchoBytes { get; set; }
        public bool HasReceivedResponse { get; set; }
        public bool HasError { get; set; }
        public int ErrorCode { get; set; }
        public string ResponseAsString { get; set; }
        public double ResponseAsDouble { get; set; }
        public int ResponseAsInt { get; set; }
        public enum ResponseType
        {
            Int,
        }
    }
}
