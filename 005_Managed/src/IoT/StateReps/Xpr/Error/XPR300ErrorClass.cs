/*
 * Error classes 0 to 3, in the order Failure, Error, Alert, Info, followed by DefaultCase as 4.
 */
namespace Managed.IoT.StateReps.Xpr.Error
{
    public enum XPR300ErrorClass
    {
        Failure = 0x00,
        Error = 0x01,
        Alert = 0x02,
        Info = 0x03,
        DefaultCase = 0x04
    }
}
