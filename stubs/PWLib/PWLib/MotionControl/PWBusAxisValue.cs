// Replacement for the library type PWLib.MotionControl.PWBusAxisValue: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.MotionControl
{
    public enum PWBusAxisValue
    {
        Timestamp,
        StatusWord,
        Position,
        Velocity,
        Acceleration,
        Current,
        FollowingError,
        EncoderLimitNeg,
        EncoderLimitPos,
        SoftLimitNeg,
        SoftLimitPos,
        CurrentLimitNeg,
        CurrentLimitPos,
        VelocityLimit,
        AccelerationLimit,
        DccelerationLimit,
        RequestedPosition,
        RequestedVelocity,
        RequestedAcceleration,
        RequestedDeceleration,
        PwmResolution,
        Rev360Min,
        Rev360Max,
        Rev360Offset,
        Reset,
    }
}
