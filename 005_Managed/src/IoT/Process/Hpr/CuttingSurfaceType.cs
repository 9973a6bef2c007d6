/*
 * Names cutting surface kinds A, B and U, valued 0 to 2.
 */
namespace Managed.IoT.Process.Hpr
{
    public enum CuttingSurfaceType
    {
        A,
        B,
        U
    }
}
