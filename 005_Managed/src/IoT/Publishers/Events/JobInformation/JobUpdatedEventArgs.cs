/*
 * Flat copy of a job update's status, name and message, with EventType JobStatus like
 * JobUpdateEventArgs; it sets no JsonContent, so its values reach telemetry as properties.
 */
namespace Managed.IoT.Publishers.Events.JobInformation
{
    public class JobUpdatedEventArgs : IEventArgs
    {
        public Cs.JobUpdateType JobStatus { get; private set; }
        public string Message { get; private set; }
        public string Name { get; private set; }

        public JobUpdatedEventArgs(JobUpdate update)
        {
            EventType = "JobStatus";
            JobStatus = update.JobStatus;
            Name = update.Name;
            Message = update.Message;
        }
    }


}
