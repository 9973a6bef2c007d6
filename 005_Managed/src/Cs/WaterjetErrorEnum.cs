/*
 * Names waterjet error kinds: LowOilLevel is 0 and LowAirCouplingPressure is 1.
 */
namespace Managed.Cs
{
    public enum WaterjetErrorEnum
    {
        LowOilLevel,
        LowAirCouplingPressure,
    }
}
