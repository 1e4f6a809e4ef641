// Replacement for the maker's library type PWLib.MotionControl.PWBusAxisClient: written from its callers in this program.
using System;
using System.Linq;
using PWLib.Hardware.DeltaT;
using PWLib.Hardware.Efa;

namespace PWLib.MotionControl
{
    /// <summary>
    /// Talks to one PWBus axis over an AuxCommSession: each call sends one packet from AuxAddress.Pc
    /// and waits for the axis's reply with the same command (codes in EfaCommand).
    /// </summary>
    public class PWBusAxisClient
    {
        private readonly AuxCommSession _aux;
        private readonly AuxAddress _address;

        public PWBusAxisClient(AuxCommSession aux, AuxAddress address)
        {
            _aux = aux;
            _address = address;
        }

        public bool IsConnected => _aux.IsConnected;

        /// <summary>Values in the order of ids: boxed int, or float for the ids PWBusAxisValueType calls float.</summary>
        public object[] GetValues(params PWBusAxisValue[] ids)
        {
            byte[] reply = Request(EfaCommand.GetValues, ids.Select(id => (byte)id).ToArray());
            var values = new object[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                if (PWBusAxisValueType.Get(ids[i]) == typeof(float))
                {
                    values[i] = BitConverter.ToSingle(reply, 4 * i);
                }
                else
                {
                    values[i] = BitConverter.ToInt32(reply, 4 * i);
                }
            }
            return values;
        }

        public static PWBusAxisStatusWord ParseStatusWord(int statusWord)
        {
            return new PWBusAxisStatusWord(statusWord);
        }

        public PWBusCommandResult SetIntValue(PWBusAxisValue id, int value)
        {
            return SetValue(id, BitConverter.GetBytes(value));
        }

        public PWBusCommandResult SetFloatValue(PWBusAxisValue id, double value)
        {
            return SetValue(id, BitConverter.GetBytes((float)value));
        }

        public PWBusCommandResult SetValue(PWBusAxisValue id, byte[] bytes)
        {
            return (PWBusCommandResult)Request(EfaCommand.SetValue, new[] { (byte)id }.Concat(bytes).ToArray())[0];
        }

        public void EnableMotor()
        {
            Command(EfaCommand.EnableMotor);
        }

        public void DisableMotor()
        {
            Command(EfaCommand.DisableMotor);
        }

        public void Stop()
        {
            Command(EfaCommand.Stop);
        }

        /// <summary>maxVelCounts or accelCounts of -1 lets the axis use its own limit.</summary>
        public void Goto(int targetCounts, int maxVelCounts, int accelCounts)
        {
            Command(EfaCommand.Goto, targetCounts, maxVelCounts, accelCounts);
        }

        public void SetEncoder(int counts)
        {
            Command(EfaCommand.SetEncoder, counts);
        }

        public DeltaTVersion GetVersion()
        {
            byte[] reply = Request(EfaCommand.GetVersion, new byte[0]);
            return new DeltaTVersion(reply[0], reply[1], reply[2]);
        }

        /// <summary>Sends a command with int32 args; a result other than Ok throws.</summary>
        private void Command(EfaCommand command, params int[] args)
        {
            var result = (PWBusCommandResult)Request(command, args.SelectMany(BitConverter.GetBytes).ToArray())[0];
            if (result != PWBusCommandResult.Ok)
            {
                throw new InvalidOperationException(command + " refused by the axis: " + result);
            }
        }

        private byte[] Request(EfaCommand command, byte[] args)
        {
            _aux.WriteBytes(new AuxPacket(AuxAddress.Pc, _address, command, args).ToBytes().ToArray());
            while (true)
            {
                AuxPacket reply = _aux.ReadPacket();
                if (reply.Source == _address && reply.Destination == AuxAddress.Pc && reply.Command == command)
                {
                    return reply.Args;
                }
            }
        }
    }
}
