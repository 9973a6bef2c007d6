/*
 * Tracks one board's firmware revision as a major string and a minor number. Assigning either one
 * runs FireEvent, which raises OnUpdated with FirmwareVersionEventArgs only while HasBeenUpdated
 * holds. The Events map exposes OnUpdated by reflection for the publisher dispatcher.
 */
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.Tools;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Managed.IoT.StateReps.Xpr
{
    public class XprRevision : IFirmwareRevision, IEventProvider
    {
        public event EventHandler OnUpdated;

        /// <summary>
        /// Default major value before a revision is being updated.
        /// </summary>
        private const string _defaultMajor = "Initializing";
        private const int _defaultMinor = 0;

        private string _major;
        private int _minor;

        [JsonIgnore]
        public Dictionary<Type, List<EventInfo>> Events { get; }

        public string Major
        {
            get
            {
                return _major;
            }
            set
            {
                _major = value;
                // The event fires on every assignment that leaves the revision updated, even when
                // the value is unchanged.
                FireEvent();
            }
        }

        public int Minor
        {
            get
            {
                return _minor;
            }
            set
            {
                _minor = value;
                FireEvent();
            }
        }

        public FirmwareFileIdentificatorEnum BoardType { get; set; }

        public XprRevision() : this(FirmwareFileIdentificatorEnum.Unknown)
        {
        }

        public XprRevision(FirmwareFileIdentificatorEnum firmwareFileIdentificator)
        {
            // These assignments run FireEvent too, but with "Initializing" and 0 HasBeenUpdated is
            // false, so nothing fires.
            Major = _defaultMajor;
            Minor = _defaultMinor;
            BoardType = firmwareFileIdentificator;
            Events = new Dictionary<Type, List<EventInfo>>()
            {
                {
                    typeof(FirmwareVersionEventArgs),
                    new List<EventInfo>
                    {
                        GetType().GetEvent(nameof(OnUpdated))
                    }
                }
            };
        }

        /// <summary>
        /// Requires the exact type and compares Major and Minor only; BoardType is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj.GetType() == typeof(XprRevision))
            {
                var comparable = (XprRevision)obj;
                if (comparable.Major == Major && comparable.Minor == Minor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses culture-sensitive string.Compare. A major at or after "M" also needs a non-zero
        /// minor, while one before "M" counts once it differs from the default. Examples: ("N", 0)
        /// is false, ("N", 2) true, ("B", 0) true, ("Initializing", 0) false.
        /// </summary>
        public bool HasBeenUpdated()
        {
            return (string.Compare(Major, "M") >= 0 && Minor != 0) ||
                  (Major != _defaultMajor && string.Compare(Major, "M") < 0);
        }

        protected void FireEvent()
        {
            if (HasBeenUpdated())
            {
                OnUpdated?.Invoke(this, new FirmwareVersionEventArgs(this));
            }
        }
    }
}
