/*
 * Gas codes with gaps, such as no member for 2 or 4; Invalid is -1.
 */
namespace Managed.IoT.StateReps.Xpr.GasLine
{
   public enum XPRGasType
   {
        Invalid = -1,
        None = 0,
        O2 = 1,
        H35 = 3,
        Air = 5,
        N2 = 6,
        Ar = 7,
        F5 = 11,
        H2O = 12,
        Mix = 13
    };
}
