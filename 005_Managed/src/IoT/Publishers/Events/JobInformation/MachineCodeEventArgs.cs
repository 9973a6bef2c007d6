/*
 * Event args for one machine code line and its line number; the constructor sets no JsonContent.
 */
namespace Managed.IoT.Publishers.Events.JobInformation
{
    public class MachineCodeEventArgs : IEventArgs
    {
        public int Line { get; set; }
        public string Code { get; set; }

        public MachineCodeEventArgs(int line, string code)
        {
            Line = line;
            Code = code;
            EventType = "MachineCode";
        }
    }
}
