/*
 * Event args for a system error that copies the cut mode, cut mode state, CNC mode and state from
 * cncinfo at construction, so later changes to cncinfo are not reflected; cncinfo must be
 * non-null.
 */
using Managed.Cs;
namespace Managed.IoT.Publishers.Events.CncInformation
{
    public class SystemErrorEventArgs : IEventArgs
    {
        public SystemError Error { get; }
        public CutMode CutModeSelected { get; }
        public string CutModeState { get; }
        public CncModeType Mode { get; }
        public CncStateType State { get; }

        public SystemErrorEventArgs(SystemError error, Managed.IoT.CncInformation cncinfo)
        {
            EventType = "SystemError";
            Error = error;
            CutModeSelected = cncinfo.CutModeSelected;
            CutModeState = cncinfo.CutModeState;
            Mode = cncinfo.Mode;
            State = cncinfo.State;
        }
    }
}
