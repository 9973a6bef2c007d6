/*
 * Reasons a set-process request is refused: Unknown is 0, the reasons are 1 to 6, and DefaultValue
 * is 7.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorSetProcessDenied
    {
        Unknown = 0x0000,
        PIDInvalid = 0x0001,
        InvalidUser = 0x0002,
        InvalidUserSource = 0x0003,
        InvalidPID = 0x0004,
        NotAllowedOrSystemNotReady = 0x0005,
        NotSupported = 0x0006,
        DefaultValue = 0x0007
    }
}
