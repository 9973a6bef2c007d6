/*
 * Chopper states numbered 0 to 2, followed by Unknown as 3 and DefaultValue as 4.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorChopperState
    {
        ArcOn = 0x0000,
        Ignite = 0x0001,
        Preflow = 0x0002,
        Unknown = 0x0003,
        DefaultValue = 0x0004
    }
}
