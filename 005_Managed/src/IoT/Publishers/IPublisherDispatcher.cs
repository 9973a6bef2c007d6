namespace Managed.IoT.Publishers
{
    public interface IPublisherDispatcher
    {
        #region Methods

        /// <summary>
        /// Adds event provider to data repo
        /// </summary>
        /// <param name="provider">Event provider being added to data repo</param>
        void RegisterEventProvider(IEventProvider provider);

        /// <summary>
        /// Registers an event subscriber with the dispatcher for subscribing to published events
        /// </summary>
        /// <param name="subscriber"></param>
        void RegisterEventSubscriber(ISubscriber subscriber);

        /// <summary>
        /// Method to deregsiter a subscriber prior to shutdown/disconnect
        /// </summary>
        /// <param name="subscriber">Subscriber to be deregistered. Can not be null.</param>
        void DeregisterEventSubscriber(ISubscriber subscriber);

        #endregion Methods
    }
}
