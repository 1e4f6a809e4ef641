// Replacement for the maker's library type PWLib.MotionControl.PWBusAxisValue: written from its callers in this program.
namespace PWLib.MotionControl
{
    /// <summary>One-byte ids of the axis values. Below 128 the axis only reports them; 128 and above can also be set.</summary>
    public enum PWBusAxisValue
    {
        Timestamp = 0,
        StatusWord = 1,
        Position = 2,
        Velocity = 3,
        Acceleration = 4,
        Current = 5,
        FollowingError = 6,
        RequestedPosition = 7,
        RequestedVelocity = 8,
        RequestedAcceleration = 9,
        RequestedDeceleration = 10,
        EncoderLimitNeg = 128,
        EncoderLimitPos = 129,
        SoftLimitNeg = 130,
        SoftLimitPos = 131,
        CurrentLimitNeg = 132,
        CurrentLimitPos = 133,
        VelocityLimit = 134,
        AccelerationLimit = 135,
        DccelerationLimit = 136,
        PwmResolution = 137,
        Rev360Min = 138,
        Rev360Max = 139,
        Rev360Offset = 140,
        Reset = 141,
    }
}
