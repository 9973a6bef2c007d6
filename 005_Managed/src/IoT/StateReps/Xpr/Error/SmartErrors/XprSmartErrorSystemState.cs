/*
 * Holds only Unknown as 0 and DefaultValue as 1, with no concrete system states.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorSystemState
    {
        Unknown = 0x0000,
        DefaultValue = 0x0001
    }
}
