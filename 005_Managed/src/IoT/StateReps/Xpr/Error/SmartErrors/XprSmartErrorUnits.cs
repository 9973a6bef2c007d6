/*
 * Units for smart-error values, PSI through Hertz numbered 0 to 9, with DefaultValue as 10 (0xA).
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    public enum XprSmartErrorUnits
    {
        PSI = 0x0,
        TimeMilliseconds = 0x1,
        Percentage = 0x2,
        Volts = 0x3,
        Amps = 0x4,
        RPM = 0x5,
        GallonsPerMinute = 0x6,
        DegreesCelsius = 0x7,
        AmpSeconds = 0x8,
        Hertz = 0x9,
        DefaultValue = 0xA
    }
}
