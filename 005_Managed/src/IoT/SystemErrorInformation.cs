/*
 * Collects errors from several sources and announces each one as it arrives. The constructor maps
 * SystemErrorEventArgs to OnSystemErrorEvent in Events, then registers with the dispatcher. Each
 * Add method builds the matching SystemError subclass from raw ints, raises the event with the
 * current CncInfo, then appends the error to Errors. ClearErrors empties that list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Managed.Cs;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CncInformation;


namespace Managed.IoT {
    public class SystemErrorInformation : IEventProvider {
        private ITimeProvider _clock;

        public SystemErrorInformation(ITimeProvider clock, IPublisherDispatcher publisherDispatcher){
            _clock = clock;
            // The list starts empty and has no size limit. It grows only through the Add methods
            // or by direct changes to the list itself.
            Errors = new List<SystemError>();

            // The event is looked up by its name as a string, so renaming OnSystemErrorEvent
            // without changing this string leaves a null entry.
            Events = new Dictionary<Type, List<EventInfo>> {
                {typeof (SystemErrorEventArgs), new List<EventInfo> {GetType().GetEvent("OnSystemErrorEvent")}}
            };

            // Registration comes last, so Events is already filled when the provider is handed
            // over.
            publisherDispatcher.RegisterEventProvider(this);
        }

        public Dictionary<Type, List<EventInfo>> Events { get; }

        /// <summary>
        /// The getter returns the live list, so callers see later additions and can change it
        /// directly.
        /// </summary>
        public IList<SystemError> Errors { get; }

        public event EventHandler OnSystemErrorEvent;
        /// <summary>
        /// Every event carries whatever CncInfo holds at the time of the call, which is null until
        /// someone assigns it.
        /// </summary>
        public CncInformation CncInfo;

        /// <summary>
        /// Only the stored list is emptied. No event is raised and subscribers are not told.
        /// </summary>
        public void ClearErrors() {
            Errors.Clear();
        }

        public void AddCncError(int errorId, int errorSubId, ErrorType errorType) {

            // The casts are unchecked: an id with no matching member, such as (CncErrorEnum)9999,
            // still becomes a value of that enum. The same applies in every Add method below.
            CncSystemError systemError = new CncSystemError {
                ErrorId = (CncErrorEnum)errorId,
                SubErrorId = (CncSubErrorEnum)errorSubId,
                ErrorType = errorType
            };

            // The event is raised before the error is appended, so handlers see Errors without the
            // new entry. If a handler throws, the error is never added.
            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddHprError(int errorId, ErrorType errorType) {

            // Hpr errors use PSErrorEnum, the same enum as Maxpro and Powermax. Only the
            // HprSystemError class marks the source.
            HprSystemError systemError = new HprSystemError {
                ErrorId = (PSErrorEnum)errorId,
                ErrorType = errorType
            };

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddXprError(int errorId, ErrorType errorType) {

            XprSystemError systemError = new XprSystemError {
                ErrorId = (XprErrorEnum)errorId,
                ErrorType = errorType
            };

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddLaserError(int errorId, ErrorType errorType) {

            LaserSystemError systemError = new LaserSystemError {
                ErrorId = (LaserErrorEnum)errorId,
                ErrorType = errorType                
            };

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddHeadError(int errorId, ErrorType errorType) {

            HeadSystemError systemError = new HeadSystemError {
                ErrorId = (HeadErrorEnum)errorId,
                ErrorType = errorType                
            };

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddMaxproError(int errorId, ErrorType errorType) {

            MaxproSystemError systemError = new MaxproSystemError {
                ErrorId = (PSErrorEnum)errorId,
                ErrorType = errorType                
            };

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddWaterjetError(int errorId, ErrorType errorType) {

            WaterjetSystemError systemError = new WaterjetSystemError {
                ErrorId = (WaterjetErrorEnum)errorId,
                ErrorType = errorType
            };

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddPowermaxError(int errorId, ErrorType errorType) {

            PowermaxSystemError systemError = new PowermaxSystemError {
                ErrorId = (PSErrorEnum)errorId,
                ErrorType = errorType
            };

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }

        public void AddMissedUpdate(MissedUpdateData missedUpdateData) {

            // MissedUpdateWarning fills in its own ids. ErrorType is not set, so it keeps its
            // default value.
            MissedUpdateWarning systemError =new MissedUpdateWarning(missedUpdateData);

            if (OnSystemErrorEvent != null)
                OnSystemErrorEvent(this, new SystemErrorEventArgs(systemError, CncInfo));

            Errors.Add(systemError);
        }
    }
}
