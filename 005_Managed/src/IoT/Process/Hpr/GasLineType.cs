/*
 * Names gas line kinds; values count up from zero, so Unused is 0 and Num_Gas is 13.
 */
namespace Managed.IoT.Process.Hpr
{
    public enum GasLineType
    {
        Unused,
        Oxygen,
        Methane,
        H35,
        H5,
        Air,
        Nitrogen,
        Argon,
        F5,
        N2Chanel1,
        N2Chanel2,
        F5_Line2,
        Ar_Air,
        Num_Gas
    }
}
