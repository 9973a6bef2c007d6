/*
 * Describes a process by exposing its type as a read-only string.
 */
namespace Managed.IoT.Process
{
    public interface IProcessInformation
    {
        string ProcessType { get; }
    }
}
