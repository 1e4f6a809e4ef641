// Replacement for the library type PWLib.Hardware.Elmo.ElmoController: written from its callers in this program.
// Drive-wide actions: save to flash (SV), load from flash (LD), and set the position counter to an angle.
using System;
using System.Diagnostics;
using PWLib.Maths;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoController
    {
        public static double SaveToFlash(ElmoCommSession elmo)
        {
            return TimeSlowCommand(elmo, "SV");
        }

        public static double LoadFromFlash(ElmoCommSession elmo)
        {
            return TimeSlowCommand(elmo, "LD");
        }

        /// <summary>Sets the position to degs at once (homing on the immediate event, PX set to HM[2]).</summary>
        public static void SetAbsoluteEncoderDegs(ElmoCommSession elmo, double degs)
        {
            int counts = MathUtil.RoundInt(degs / 360.0 * elmo.GetInt("CA[18]"));
            foreach (var command in new[] { "HM[3]=0", "HM[4]=2", "HM[5]=0", "HM[2]=" + counts, "HM[1]=1" })
                elmo.SendCommand(command);
        }

        /// <summary>A flash write is slow, so the timeout is raised to at least 5 s for it. Returns the msec taken.</summary>
        static double TimeSlowCommand(ElmoCommSession elmo, string command)
        {
            int timeout = elmo.DefaultTimeoutMsec;
            elmo.DefaultTimeoutMsec = Math.Max(timeout, 5000);
            try
            {
                var sw = Stopwatch.StartNew();
                elmo.SendCommand(command);
                return sw.Elapsed.TotalMilliseconds;
            }
            finally
            {
                elmo.DefaultTimeoutMsec = timeout;
            }
        }
    }
}
