// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorderStatus: written from its callers in this program.
namespace PWLib.Hardware.Elmo
{
    /// <summary>
    /// Recorder state as the drive reports it for "RR" (the numbers are the reply)
    /// </summary>
    public enum ElmoRecorderStatus
    {
        NotRecording = 0,
        WaitingForTrigger = 1,
        Recording = 2,
        RecordingFinished = 3,
    }
}
