/*
 * Lists the two ways a connection can be made: over Ethernet or through a serial port.
 */
namespace AlraDex.PWBusTester
{
    public enum ConnectionMethodType
    {
        Ethernet,
        Serial,
    }
}
