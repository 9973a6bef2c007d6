/*
 * Numbers smart-error blocks 0 to 4, followed by Unknown as 5 and DefaultValue as 6.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorBlocks
    {
        RampUp = 0x0000,
        RampDown = 0x0001,
        SteadyState = 0x0002,
        WaitForStart = 0x0003,
        Purge = 0x0004,
        Unknown = 0x0005,
        DefaultValue = 0x0006
    }
}
