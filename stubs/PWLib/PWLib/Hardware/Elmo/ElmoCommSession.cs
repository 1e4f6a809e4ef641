// Replacement for the library type PWLib.Hardware.Elmo.ElmoCommSession: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public class ElmoCommSession
    {
        public ElmoCommSession(object arg) { }
        public bool IsConnected { get; set; }
        public void ConnectSerial(string comPort, bool useNewSerial) { throw new NotImplementedException(); }
        public void ConnectUdp(string ipAddress, int port) { throw new NotImplementedException(); }
        public void ConnectTcp(string ipAddress, int port, bool disableTcpDelayedAck, bool tcpNoDelay) { throw new NotImplementedException(); }
        public void Disconnect() { throw new NotImplementedException(); }
        public bool HasNativeUsb() { throw new NotImplementedException(); }
        public int MaxRequestsToBundle { get; set; }
        public int DefaultTimeoutMsec { get; set; }
        public int NumAttempts { get; set; }
        public bool DoSingleWriteForRequests { get; set; }
        public void SyncCommStream() { throw new NotImplementedException(); }
        public string GetString(string command) { throw new NotImplementedException(); }
        public int GetInt(string command) { throw new NotImplementedException(); }
        public double GetDouble(string command) { throw new NotImplementedException(); }
        public void SendCommand(string command) { throw new NotImplementedException(); }
        public void SetValue(string name, int value) { throw new NotImplementedException(); }
        public void ClearRequests() { throw new NotImplementedException(); }
        public ElmoRequest AddRequest(string command, ElmoRequest.ResponseType responseType) { throw new NotImplementedException(); }
        public ElmoRequest AddSetValueRequest(string name, int value) { throw new NotImplementedException(); }
        public ElmoRequest AddCommandRequest(string command) { throw new NotImplementedException(); }
        public void SendReceiveThrow() { throw new NotImplementedException(); }
        public void SendRequests() { throw new NotImplementedException(); }
        public void CheckResponses(int timeoutMsec) { throw new NotImplementedException(); }
        public int NumRequests { get; set; }
        public double LastRoundTripTimeMsec { get; set; }
    }
}
