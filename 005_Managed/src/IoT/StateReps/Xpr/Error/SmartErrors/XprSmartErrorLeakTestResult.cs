/*
 * Leak test outcomes numbered 0 to 11 without gaps, where the overall LeakTestFailed (6) and
 * LeakTestPassed (7) sit among the leak locations; Unknown is 12 and DefaultValue is 13.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorLeakTestResult
    {
        LeakInV1V12OrHose = 0x0000,
        LeakInB1 = 0x0001,
        LeakInV1OrB1 = 0x0002,
        LeakInV1V10OrHose = 0x0003,
        LeakInB3 = 0x0004,
        LeakInV10OrB3 = 0x0005,
        LeakTestFailed = 0x0006,
        LeakTestPassed = 0x0007,
        LeakInV4V5V6OrV7 = 0x0008,
        LeakInB2 = 0x0009,
        LeakInV10OrHose = 0x000A,
        NoN2InletOrV5 = 0x000B,
        Unknown = 0x000C,
        DefaultValue = 0x000D
    }
}
