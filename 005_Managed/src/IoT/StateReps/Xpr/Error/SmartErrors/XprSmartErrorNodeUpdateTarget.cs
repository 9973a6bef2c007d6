/*
 * Update targets start with Unknown at 0, and each Boot member is its plain counterpart plus 6,
 * for example TCC 2 and BootTCC 8; DefaultValue is 13.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorNodeUpdateTarget
    {
        Unknown = 0x0000,
        MainControl = 0x0001,
        TCC = 0X0002,
        GCC = 0x0003,
        Chopper1 = 0x0004,
        Chopper1And2 = 0x0005,
        Chopper1And2And3 = 0x0006,
        BootMainControl = 0x0007,
        BootTCC = 0x0008,
        BootGCC = 0x0009,
        BootChopper1 = 0x000A,
        BootChopper1And2 = 0x000B,
        BootChopper1And2And3 = 0x000C,
        DefaultValue = 0x000D
    }
}
