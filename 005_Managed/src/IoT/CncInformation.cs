/*
 * Holds a CNC machine's identity strings, boot time, state, mode, operator-input status and
 * selected cut mode, and keeps timestamped histories of status messages and state changes. Times
 * come from the injected time provider. The constructor builds the Events map, which ties each
 * event-argument type to OnCutModeChange or OnCncStatusMessage, and then registers the instance
 * with the publisher dispatcher. Messages and StateHistory drain on read, so each entry is
 * returned once. CutModeState holds a readable name for the latest cut or marker logic state.
 */
using Managed.Cs;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CncInformation;
using Managed.IoT.Process;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Managed.IoT
{
    public class CncInformation : IEventProvider
    {
        public string HaspId { get; set; }
        public string ModelNumber { get; set; }
        public string SerialNumber { get; set; }
        public string PhoenixVersion { get; set; }
        public DateTime BootDateTime { get; protected set; }

        /// <summary>
        /// StringEnumConverter makes Json.NET write the member name instead of its number, here and
        /// on Mode and CutModeSelected.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public CncStateType State { get; protected set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public CncModeType Mode { get; protected set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [DefaultValue(CutMode.Null)]
        public CutMode CutModeSelected
        {
            get { return _cutModeSelected; }
            set 
            {
                // The previous value is kept so the event fires only on a real change: assigning
                // Laser while Laser is selected raises nothing, while switching from Laser to
                // Plasma raises OnCutModeChange carrying Plasma.
                CutMode initialCutMode = _cutModeSelected;
                _cutModeSelected = value; 
                if(initialCutMode != _cutModeSelected)
                    OnCutModeChange?.Invoke(this, new CutModeEventArgs(_cutModeSelected));
            }
        }

        public IDictionary<CutMode, IProcessInformation> Processes { get; protected set; }
        public CncAwaitingOperatorInputType AwaitingOperatorInput { get; protected set; }
        public List<CncUpdate> Messages
        {
            get
            {
                // Reading drains the history: the copy holds every message added since the last
                // read, and the backing list is then emptied. Two reads in a row return the
                // entries and then an empty list, and Json.NET serialization empties it the same
                // way because it calls this getter.
                List<CncUpdate> messages = new List<CncUpdate>(_messageHistory);
                _messageHistory.Clear();
                return messages;
            }
            protected set { this._messageHistory = value; }
        }
        public List<CncUpdate> StateHistory
        {
            get
            {
                List<CncUpdate> States = new List<CncUpdate>(_stateHistory);
                _stateHistory.Clear();
                return States;
            }
            protected set { _stateHistory = value; }
        }

        /// <summary>
        /// Filled in the constructor before the instance is registered, using reflection on the
        /// runtime type.
        /// </summary>
        public Dictionary<Type, List<EventInfo>> Events { get; }
        #region Public Events
        public event EventHandler OnCutModeChange;
        public event EventHandler OnCncStatusMessage;
        #endregion

        private CutMode _cutModeSelected;
        private List<CncUpdate> _messageHistory;
        private List<CncUpdate> _stateHistory;
        private ITimeProvider _timeProvider;

        public CncInformation(ITimeProvider timeProvider, IPublisherDispatcher publisherDispatcher,
                              string haspId = "",
                              string modelNumber = "",
                              string serialNumber = "",
                              string phoenixVersion = "")
        {
            HaspId = haspId;
            ModelNumber = modelNumber;
            SerialNumber = serialNumber;
            PhoenixVersion = phoenixVersion;
            _timeProvider = timeProvider;

            BootDateTime = _timeProvider.Now;
            State = CncStateType.Idle;
            Mode = CncModeType.ProgrammedMotion;
            CutModeSelected = CutMode.Null;
            Processes = new Dictionary<CutMode, IProcessInformation>();
            AwaitingOperatorInput = CncAwaitingOperatorInputType.NotRequested;
            _messageHistory = new List<CncUpdate>();
            _stateHistory = new List<CncUpdate>();

            Events = new Dictionary<Type, List<EventInfo>>
            {
                { typeof(CutModeEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnCutModeChange)) } },
                { typeof(CncStatusMessageEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnCncStatusMessage)) } }
            };

            // Registration comes last, so the dispatcher is handed an instance whose Events map
            // and histories already exist.
            publisherDispatcher.RegisterEventProvider(this);
        }

        public void AddMessage(string statusMessage)
        {
            CncUpdate message = new CncUpdate { Timestamp = _timeProvider.Now, Message = statusMessage };
            _messageHistory.Add(message);
            // Each message is both kept for the next Messages read and announced right away
            // through OnCncStatusMessage.
            OnCncStatusMessage?.Invoke(this, new CncStatusMessageEventArgs(statusMessage));
        }

        public void UpdateState(CncStateType state, string statusMessage = "")
        {
            State = state;
            // Unlike AddMessage, this raises no event. A null or empty message is stored as null,
            // so only state changes that come with text carry a Message.
            CncUpdate update = new CncUpdate { Timestamp = _timeProvider.Now, State = state, Message = (statusMessage != null && statusMessage != "") ? statusMessage : null };
            _stateHistory.Add(update);
        }

        public void UpdateMode(CncModeType mode, CncAwaitingOperatorInputType awaitingInputType = CncAwaitingOperatorInputType.NotRequested)
        {
            Mode = mode;
            // Because of the default argument, a mode change made without it also clears any
            // pending operator-input request.
            AwaitingOperatorInput = awaitingInputType;
        }

        public string CutModeState { get; set; }

        public void CutStateChanged(int state, CutMode mode)
        {
            switch (mode)
            {
                case CutMode.Laser:
                    // The int is cast to the mode's logic-state enum and stored as its name. A
                    // value with no named member is stored as its digits, for example "7".
                    CutModeState = ((LaserCutLogicState)state).ToString();
                    break;
                case CutMode.OxyFuel:
                    CutModeState = ((OxyFuelCutLogicState)state).ToString();
                    break;
                case CutMode.Plasma:
                // Both plasma modes share the plasma state enum. Any mode without a case,
                // including Null, gives "undefined".
                case CutMode.Plasma2:
                    CutModeState = ((PlasmaCutLogicState)state).ToString();
                    break;
                case CutMode.WaterJet:
                    CutModeState = ((WaterJetCutLogicState)state).ToString();
                    break;
                default:
                    CutModeState = "undefined";
                    break;
            }
        }
        public void MarkerStateChanged(int state, CutMode mode)
        {
            // The mode argument is ignored, so every state is read as a marker logic state.
            CutModeState = ((MarkerLogicState)state).ToString();
        }
    }
}
