/*
 * Node update outcomes: Success is 0, the errors are 1 to 5, and Unknown 6 and DefaultValue 7 come
 * last.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorNodeUpdateResult
    {
        Success = 0x0000,
        BoundaryError = 0x0001,
        ByteCountError = 0x0002,
        ChecksumError = 0x0003,
        TimeoutError = 0x0004,
        TargetError = 0x0005,
        Unknown = 0x0006,
        DefaultValue = 0x0007
    }
}
