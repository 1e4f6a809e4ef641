// Replacement for the library type PWLib.Hardware.Elmo.ElmoRequest: written from its callers in this program.
// One request of a batch sent by ElmoCommSession; filled in as the drive's echo and answer arrive.
using System;
using System.Globalization;

namespace PWLib.Hardware.Elmo
{
    public class ElmoRequest
    {
        public enum ResponseType
        {
            Int,
        }

        public ElmoRequest(string command, ResponseType responseType)
        {
            Command = command;
            Type = responseType;
        }

        public string Command { get; private set; }
        public ResponseType Type { get; private set; }
        public bool HasReceivedEchoBytes { get; internal set; }
        public bool HasReceivedResponse { get; private set; }
        public bool HasError { get; private set; }
        public int ErrorCode { get; private set; }
        public string ResponseAsString { get; private set; } = "";

        /// <summary>0 when there is no numeric answer (no reply, a refusal or an empty command reply).</summary>
        public double ResponseAsDouble
        {
            get
            {
                double d;
                return double.TryParse(ResponseAsString, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
        }

        public int ResponseAsInt
        {
            get { return (int)Math.Round(ResponseAsDouble); }
        }

        /// <summary>The answer text between the echo and the ';'. A '?' marks a refusal; its digits are the code.</summary>
        internal void SetResponse(string text)
        {
            HasReceivedResponse = true;
            ResponseAsString = text;
            HasError = text.Contains("?");
            int code;
            ErrorCode = HasError && int.TryParse(text.Replace("?", ""), out code) ? code : 0;
        }

        internal void Reset()
        {
            HasReceivedEchoBytes = false;
            HasReceivedResponse = false;
            HasError = false;
            ErrorCode = 0;
            ResponseAsString = "";
        }
    }
}
