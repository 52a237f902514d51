/*
 * Defines byte-sized enumerations for a versioned sound configuration: setting keys grouped in
 * numbered blocks, vehicle-type bit flags, and a trigger mode, where serializers that honor
 * EnumMember use the given lowercase strings.
 */
using System;
using System.Runtime.Serialization;

namespace SelneRia {
    public enum SoundConfigVersion : byte {
        Unknown,
        v1,
    }
    /// <summary>
    /// Only the first key of each group has a fixed value, so the keys after it count up from
    /// there; moving or adding a key inside a group renumbers the keys that follow it.
    /// </summary>
    public enum SoundConfigKeys : byte {
        Unknown,

        /// <summary>
        /// Counting up from 1, OverloadDelay ends at 14, below the Gearbox block at 32.
        /// </summary>
        EngineSpeedList = 1,
        EngineTorqueList,

        ForwardSpeedMinimum,
        ForwardSpeedMaximum,
        BackwardSpeedMinimum,
        BackwardSpeedMaximum,

        ThrottleResponseAcceleration,
        ThrottleResponseDeceleration,
        ThrottleResponseSpeedFactor,
        ThrottleResponseSpeed,

        /// <summary>
        /// Switch off the engine after being non-crusing for a period of time
        /// </summary>
        EngineAutoOffDelay,

        OverloadEnabled,
        OverloadSupported,

        OverloadDelay,

        //Gearbox
        GearboxEnabled = 32,
        GearboxShiftNumber,
        GearboxShiftUpSpeedPercent,
        GearboxShiftFinishSpeedPercent,
        GearboxShiftUpDelay,
        GearboxShiftDownDelay,

        /// <summary>
        /// BrakeInCondition2Percent is 54, and CustomAudioPlayCount is 86.
        /// </summary>
        BrakeMode = 48,
        BrakeVolume,
        BrakeDelay,
        BrakeOutForwardThreshold,
        BrakeOutBackwardThreshold,
        BrakeInCondition1Percent,
        BrakeInCondition2Percent,

        TurboEnabled = 64,
        TurboVolume,
        TurboEnoughSpeedPercent,
        TurboReliefDecelerationInterval,
        TurboCloseSpeedPercent,

        CustomAudioTriggerMode = 80,
        CustomAudioVolume,
        CustomAudioTriggerThreshold,
        CustomAudioTriggerReversed,
        CustomAudioLoopEnabled,
        CustomAudioPlayFinish,
        CustomAudioPlayCount,
    }
    /// <summary>
    /// Each named type is one bit, so a value can hold several types at once; All sets all sixteen
    /// bits.
    /// </summary>
    [Flags]
    public enum VehicleTypes : ushort {
        None = 0,

        [EnumMember(Value = "car")]
        Vehicle = 1,
        [EnumMember(Value = "aircraft")]
        Aircraft = 2,
        [EnumMember(Value = "boat")]
        Boat = 4,

        All = ushort.MaxValue,
    }
    public enum TriggerMode : byte {
        [EnumMember(Value = "disabled")]
        Disabled,

        [EnumMember(Value = "aux")]
        AUX,

        [EnumMember(Value = "always")]
        Always
    }
}
