// Replacement for the maker's library type PWLib.Hardware.Efa.AuxPacket: written from its callers in this program.
using System.Collections.Generic;

namespace PWLib.Hardware.Efa
{
    /// <summary>
    /// One frame on the line: 0x3B, len, src, dst, cmd, args..., chk, where len = 3 + the number of
    /// args and chk is the two's complement of the low byte of the sum of len...args, so that
    /// len...chk add up to 0 in the low byte.
    /// </summary>
    public class AuxPacket
    {
        public const byte StartByte = 0x3B;

        public readonly AuxAddress Source;
        public readonly AuxAddress Destination;
        public readonly EfaCommand Command;
        public readonly byte[] Args;

        public AuxPacket(AuxAddress source, AuxAddress destination, EfaCommand command, byte[] args)
        {
            Source = source;
            Destination = destination;
            Command = command;
            Args = args;
        }

        public List<byte> ToBytes()
        {
            var bytes = new List<byte> { StartByte, (byte)(3 + Args.Length), (byte)Source, (byte)Destination, (byte)Command };
            bytes.AddRange(Args);
            bytes.Add(Checksum(bytes, 1));
            return bytes;
        }

        /// <summary>Two's complement of the low byte of the sum of bytes[start...]; 0 over a whole valid frame body.</summary>
        public static byte Checksum(IList<byte> bytes, int start)
        {
            int sum = 0;
            for (int i = start; i < bytes.Count; i++)
            {
                sum += bytes[i];
            }
            return (byte)-sum;
        }
    }
}
