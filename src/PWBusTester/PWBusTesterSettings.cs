/*
 * Keeps connection settings (COM port, IP address, TCP port, connection method), each registered
 * with a key and default value, and sets PWBusTester.cfg in Paths.ZenbeTroHomeDir as the default
 * file.
 */
using System.Collections.Generic;
using PWLib.Config;
using PWLib;

namespace AlraDex.PWBusTester
{
    class PWBusTesterSettings : SettingsGroup
    {
        /// <summary>
        /// Text for each connection method value, given to the ConnectionMethod setting below.
        /// </summary>
        private static readonly Dictionary<ConnectionMethodType, string> ConnectionMethodStrings = new Dictionary<ConnectionMethodType, string>()
        {
            { ConnectionMethodType.Ethernet, "ethernet" },
            { ConnectionMethodType.Serial, "serial" }
        };

        public readonly Setting<string> ComPort;
        public readonly Setting<string> IpAddress;
        public readonly Setting<int> TcpPort;
        public readonly EnumSetting<ConnectionMethodType> ConnectionMethod;

        public PWBusTesterSettings()
        {
            DefaultFilename = "PWBusTester.cfg";
            DefaultDirectory = Paths.ZenbeTroHomeDir;

            // Each readonly field is assigned through ref here, which C# allows only inside the
            // constructor.
            Add(ref ComPort, "ComPort", "COM18");
            Add(ref IpAddress, "IpAddress", "127.0.0.1");
            Add(ref TcpPort, "TcpPort", 5000);
            // Defaults to Serial.
            Add(ref ConnectionMethod, "ConnectionMethod", ConnectionMethodType.Serial, ConnectionMethodStrings);
        }
    }
}
