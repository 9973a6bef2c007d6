/*
 * Tracks one loaded machine-code job: its name, code lines, nest settings, SHA-256 fingerprint,
 * timeline and the EventLog, Messages and MachineCodeExecutionLog lists. Load starts a new job
 * when the name, code or nest differs. Update routes each JobUpdateType to a private handler that
 * changes _isRunning, timestamps and EventLog and usually raises OnJobUpdate, which the instance
 * relays as OnJobUpdated except for per-line entries. While the job runs,
 * ExecutionAndFollowingErrorUpdate turns each newly reported line into an execution entry and
 * raises line, pierce and marker events. It also buffers per-axis following errors, which
 * CompleteExecutionLogEntry summarizes into the latest entry.
 */
using Managed.Cs;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.JobInformation;
using Managed.Properties;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Managed.IoT
{
    public class JobInformation : IEventProvider
    {
        #region Private Properties

        /// <summary>
        /// True only between Started or Resumed and the next Paused, Error, Cancelled, Completed or
        /// Load. While it is false, executed lines and following errors are ignored and
        /// CompleteExecutionLogEntry does nothing.
        /// </summary>
        private bool _isRunning = false;
        /// <summary>
        /// int.MinValue means no line has been recorded yet, so the first positive line reported
        /// after Load, Error or Completed always differs from it and gets an execution entry.
        /// </summary>
        private int _lastEiaLineExecuted = int.MinValue;
        public static Regex _regExCodeLineSplitter = new Regex(@"\r\n");
        /// <summary>
        /// Code is joined with the same CRLF the splitter cuts on, so Load and CodeModified can
        /// compare incoming text against Code. Because the split drops empty lines, text containing
        /// blank lines or a trailing CRLF never matches and is always treated as changed.
        /// </summary>
        private static readonly string _machineCodeJoin = "\r\n";
        private static readonly char[] _machineCodeDelimiters = new char[] { '\n' };
        /// <summary>
        /// Both sets hold 1-based line numbers, matching the lineNumberExecuted values passed to
        /// ExecutionAndFollowingErrorUpdate.
        /// </summary>
        private HashSet<int> PierceLineNumbers;
        private HashSet<int> MarkerOnLineNumbers;

        /// <summary>
        /// One sample list per axis index, 0 to 15. ExecutionAndFollowingErrorUpdate fills them,
        /// and CompleteExecutionLogEntry summarizes them into the latest execution entry.
        /// </summary>
        protected Dictionary<int, List<double>> _axisFollowingErrors;

        private ITimeProvider _timeProvider;

        #endregion Private Properties
        #region Public Properties

        public string Name { get; protected set; }

        public List<string> Code { get; protected set; }

        public NestInformation NestInfo { get; protected set; }

        public string Fingerprint { get; protected set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue("")]
        public string NestGUID { get; set; }

        public DateTime LoadedDateTime { get; protected set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? StartedDateTime { get; protected set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? CompletedDateTime { get; protected set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public TimeSpan? Duration { get; protected set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public TimeSpan? JobDurationEstimate { get; protected set; }

        public List<JobUpdate> EventLog { get; protected set; }

        public List<JobUpdate> Messages { get; protected set; }

        public List<JobUpdate> MachineCodeExecutionLog { get; protected set; }

        public MeasurementUnits Units { get; set; }

        #endregion Public Properties
        #region Public Events

        public event EventHandler OnPierce;
        public event EventHandler OnMarkerOn;
        public event EventHandler OnJobUpdate;
        public event EventHandler OnJobUpdated;
        public event EventHandler OnJobStatusMessage;
        public event EventHandler OnMachineCodeChange;

        public Dictionary<Type, List<EventInfo>> Events { get; }
        #endregion Public Events
        #region Public Constructor

        public JobInformation(ITimeProvider timeProvider, IPublisherDispatcher publisherDispatcher)
        {
            // This is subscribed before anything else, so on every OnJobUpdate the relay to
            // OnJobUpdated runs ahead of any outside handler.
            OnJobUpdate += PostOnJobUpdatedEvent;

            _timeProvider = timeProvider;

            Name = "";
            Code = new List<string>();
            NestInfo = null;
            Fingerprint = "";
            NestGUID = "";
            // Stays at the time provider's MinValue until the first Load that changes the job.
            LoadedDateTime = _timeProvider.MinValue;
            StartedDateTime = null;
            CompletedDateTime = null;
            Duration = null;
            JobDurationEstimate = null;
            EventLog = new List<JobUpdate>();
            Messages = new List<JobUpdate>();
            MachineCodeExecutionLog = new List<JobUpdate>();
            Units = MeasurementUnits.English;

            // Only keys 0 to 15 exist, so an errors array with more than 16 values throws
            // KeyNotFoundException in ExecutionAndFollowingErrorUpdate.
            _axisFollowingErrors = new Dictionary<int, List<double>>()
                {
                    { 0, new List<double>() },
                    { 1, new List<double>() },
                    { 2, new List<double>() },
                    { 3, new List<double>() },
                    { 4, new List<double>() },
                    { 5, new List<double>() },
                    { 6, new List<double>() },
                    { 7, new List<double>() },
                    { 8, new List<double>() },
                    { 9, new List<double>() },
                    { 10, new List<double>() },
                    { 11, new List<double>() },
                    { 12, new List<double>() },
                    { 13, new List<double>() },
                    { 14, new List<double>() },
                    { 15, new List<double>() }
                };

            Events = new Dictionary<Type, List<EventInfo>>();
            Events.Add(typeof(PierceEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnPierce)) });
            Events.Add(typeof(MarkerOnEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnMarkerOn)) });
            Events.Add(typeof(JobUpdateEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnJobUpdate)) });
            Events.Add(typeof(JobUpdatedEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnJobUpdated)) });
            Events.Add(typeof(JobStatusMessageEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnJobStatusMessage)) });
            Events.Add(typeof(MachineCodeEventArgs), new List<EventInfo> { GetType().GetEvent(nameof(OnMachineCodeChange)) });

            PierceLineNumbers = new HashSet<int>();
            MarkerOnLineNumbers = new HashSet<int>();

            // Registered last, once Events and every collection are in place.
            publisherDispatcher.RegisterEventProvider(this);
        }

        #endregion

        #region Event Handlers

        private void PostOnJobUpdatedEvent(object sender, EventArgs e)
        {
            // The as-cast yields null for any other argument type. This relies on every
            // OnJobUpdate raise passing JobUpdateEventArgs, as all raises in this class do.
            JobUpdate jobUpdate = (e as Managed.IoT.Publishers.Events.JobInformation.JobUpdateEventArgs).Update;

            // Per-line execution entries are filtered out, so OnJobUpdated carries only lifecycle
            // and status updates.
            if (jobUpdate.JobStatus != JobUpdateType.MachineCodeExecution)
            {
                OnJobUpdated?.Invoke(this, new JobUpdatedEventArgs(jobUpdate));
            }
        }
        #endregion
        #region Public Methods

        public void Update(JobUpdateType jobUpdate, string jobName = "", string jobCode = "", string jobMessage = "", double newSpeed = 0.0, int lineNumberExecuted = 0)
        {
            // Update types without a case here, such as Loaded, NestModified and
            // MachineCodeExecution, are ignored. Those entries come from Load, NestModified and
            // ExecutionAndFollowingErrorUpdate instead.
            switch (jobUpdate)
            {
                case JobUpdateType.Started:
                    Started();
                    break;
                case JobUpdateType.Paused:
                    Paused(jobMessage);
                    break;
                case JobUpdateType.Resumed:
                    Resumed();
                    break;
                case JobUpdateType.Completed:
                    Completed();
                    break;
                case JobUpdateType.ReturnedToStart:
                    ReturnedToStart();
                    break;
                case JobUpdateType.Cancelled:
                    Cancelled();
                    break;
                case JobUpdateType.Error:
                    Error(jobMessage);
                    break;
                case JobUpdateType.NameModified:
                    NameModified(jobName);
                    break;
                case JobUpdateType.CodeModified:
                    CodeModified(jobCode);
                    break;
                case JobUpdateType.DurationEstimateModified:
                    // The estimate arrives as text in jobMessage: "90" becomes 90 seconds, null
                    // becomes 0, and empty or non-numeric text throws FormatException.
                    UpdateDurationEstimate(Convert.ToInt32(jobMessage));
                    break;
            }
        }

        public void AddMessage(string statusMessage)
        {
            var update = new JobUpdate { Timestamp = _timeProvider.Now, Message = statusMessage };
            Messages.Add(update);
            // Raises OnJobStatusMessage rather than OnJobUpdate, so these messages never reach
            // OnJobUpdated.
            OnJobStatusMessage?.Invoke(this, new JobStatusMessageEventArgs(statusMessage));
        }

        public void Load(string name, string jobCode, double scaleFactor, double rotateAngle, double xPatternOffsetEnglish, double xPatternOffsetMetric, double yPatternOffsetEnglish, double yPatternOffsetMetric, double repeatScrapClearanceEnglish, double repeatScrapClearanceMetric, double xNestDistanceEnglish, double xNestDistanceMetric, double yNestDistanceEnglish, double yNestDistanceMetric, PartRepeatType repeatType, PartLocationReference repeatReference, int rows, int columns, bool mirrorX, bool mirrorY, bool drawKerf, double skewAdjustment, PartLocationReference skewReference, PartLocationReference alignCorner, double alignScrapClearanceEnglish, double alignScrapClearanceMetric, double skewAngle)
        {
            // Any Load stops execution logging, even a reload of the same job that changes nothing
            // below.
            _isRunning = false;
            _lastEiaLineExecuted = int.MinValue;
            var newNest = new NestInformation(scaleFactor, rotateAngle, xPatternOffsetEnglish, xPatternOffsetMetric, yPatternOffsetEnglish, yPatternOffsetMetric, repeatScrapClearanceEnglish, repeatScrapClearanceMetric, xNestDistanceEnglish, xNestDistanceMetric, yNestDistanceEnglish, yNestDistanceMetric, repeatType, repeatReference, rows, columns, mirrorX, mirrorY, drawKerf, skewAdjustment, skewReference, alignCorner, alignScrapClearanceEnglish, alignScrapClearanceMetric, skewAngle);

            // A reload with the same name, identical joined code and an equal nest keeps every
            // log. A difference in any of the three starts a fresh job.
            if (name != Name || jobCode != string.Join(_machineCodeJoin, Code) || !newNest.Equals(NestInfo))
            {
                // Sets Name, Code and NestInfo first, because the Loaded entry below reads them.
                FingerprintUpdate(name, jobCode, newNest);
                NestGUID = GetNestGUID(jobCode);
                Messages.Clear();
                MachineCodeExecutionLog.Clear();
                LoadedDateTime = _timeProvider.Now;
                StartedDateTime = null;
                CompletedDateTime = null;
                Duration = null;
                // A new list is assigned rather than cleared, so lists already handed out keep
                // their old entries.
                EventLog = new List<JobUpdate>();
               
                JobUpdate loadedEvent = new JobUpdate
                {
                    JobStatus = JobUpdateType.Loaded,
                    Timestamp = LoadedDateTime,
                    Name = Name,
                    NestGUID = NestGUID,
                    Code = Code,
                    NestInfo = NestInfo,
                    Fingerprint = Fingerprint
                };

                EventLog.Add(loadedEvent);
                OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(loadedEvent));
            }
        }

        private void FingerprintUpdate(string name, string jobCode, NestInformation nestInfo)
        {
            // Splits the text on CRLF and drops empty lines, and null or empty text gives no
            // lines. For example, "G90\r\n\r\nM07" becomes ["G90", "M07"].
            FingerprintUpdate(
                name,
                (jobCode != null && jobCode.Length > 0)
                    ? _regExCodeLineSplitter.Split(jobCode).Where(c => c != null && c.Length > 0).ToList()
                    : new List<string>(),
                nestInfo);
        }
        private void FingerprintUpdate(string name, List<string> jobCode, NestInformation nestInfo)
        {
            Name = name;
            Code = jobCode;
            NestInfo = nestInfo;
            using (var sha256 = SHA256.Create())
            {
                // The hash covers the name, the CRLF-joined code and the nest's text, which is
                // empty when there is no nest. BitConverter.ToString renders the 32 bytes as
                // uppercase hex pairs joined by hyphens, 95 characters in all.
                var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes($"{Name}{string.Join(_machineCodeJoin, Code)}{NestInfo?.ToString()}"));
                Fingerprint = BitConverter.ToString(hash);
            }

            // Both sets are rebuilt from scratch whenever the fingerprint is, so they always match
            // the current Code.
            PierceLineNumbers.Clear();
            MarkerOnLineNumbers.Clear();
            for (int i = 0; i < Code.Count; i++)
            {
                if (Code[i].Contains("M09") || Code[i].Contains("M07 AR") || Code[i].Contains("M07 N2")) // Scribe and Engrave M07 codes
                {
                    MarkerOnLineNumbers.Add(i + 1);
                }
                else if (Code[i].Contains("M07"))
                {
                    PierceLineNumbers.Add(i + 1);
                }
            }
        }

        private void NameModified(string name)
        {
            if (name != Name)
            {
                // A new name clears messages, trims EventLog back to its load entries and
                // recomputes the fingerprint. The change is logged, but no event is raised.
                Messages.Clear();
                ResetEventLog();
                FingerprintUpdate(name, Code, NestInfo);
                JobUpdate jobNameChanged = new JobUpdate { JobStatus = JobUpdateType.NameModified, Timestamp = _timeProvider.Now, Name = Name };
                EventLog.Add(jobNameChanged);
            }
        }

        private void CodeModified(string code)
        {
            string initialJobCode = string.Join(_machineCodeJoin, Code);
            // The incoming text is compared with the CRLF-joined Code, so identical text leaves
            // the logs and fingerprint untouched.
            if (code != initialJobCode)
            {
                Messages.Clear();
                ResetEventLog();
                FingerprintUpdate(Name, code, NestInfo);
                JobUpdate jobCodeChanged = new JobUpdate { JobStatus = JobUpdateType.CodeModified, Timestamp = _timeProvider.Now, Code = Code, Fingerprint = Fingerprint };
                EventLog.Add(jobCodeChanged);
            }
        }

        public void NestModified(double scaleFactor, double rotateAngle,
            double patternXOffsetEnglish, double patternXOffsetMetric,
            double patternYOffsetEnglish, double patternYOffsetMetric,
            double scrapClearanceEnglish, double scrapClearanceMetric,
            double xNestDistanceEnglish, double xNestDistanceMetric,
            double yNestDistanceEnglish, double yNestDistanceMetric,
            PartRepeatType repeatType, PartLocationReference repeatCorner, int rows, int columns, bool mirrorX, bool mirrorY,
            bool drawKerf, int skewAdjustment, PartLocationReference skewReference, PartLocationReference alignCorner, double alignScrapClearanceEnglish, double alignScrapClearanceMetric, double skewAngle)
        {
            var newNest = new NestInformation(scaleFactor, rotateAngle,
                patternXOffsetEnglish, patternXOffsetMetric,
                patternYOffsetEnglish, patternYOffsetMetric,
                scrapClearanceEnglish, scrapClearanceMetric,
                xNestDistanceEnglish, xNestDistanceMetric,
                yNestDistanceEnglish, yNestDistanceMetric,
                repeatType, repeatCorner, rows, columns, mirrorX, mirrorY, drawKerf, skewAdjustment, skewReference, alignCorner, alignScrapClearanceEnglish, alignScrapClearanceMetric, skewAngle);

            // Ignored while no nest is loaded, since NestInfo stays null until Load. Unlike name
            // and code changes, this keeps messages and EventLog intact and raises no event.
            if (!newNest.Equals(NestInfo) && NestInfo != null)
            {
                FingerprintUpdate(Name, Code, newNest);
                JobUpdate nestModified = new JobUpdate { JobStatus = JobUpdateType.NestModified, Timestamp = _timeProvider.Now, NestInfo = NestInfo, Fingerprint = Fingerprint };
                EventLog.Add(nestModified);
            }
        }

        private void ResetEventLog()
        {
            //reset event log from a certain state onward (i.e. when the code/description was changed)
            for (int i = 1; i < EventLog.Count; i++)
            {
                JobUpdate logEntry = EventLog[i];
                // Entry 0 and the run of NameModified or CodeModified entries right after it are
                // kept, and the log is cut at the first other entry. For example, [Loaded,
                // NameModified, Started, Paused] becomes [Loaded, NameModified]. A log of one
                // entry, or one with only modifications after the first, is left as is.
                if (logEntry.JobStatus != JobUpdateType.CodeModified && logEntry.JobStatus != JobUpdateType.NameModified)
                {
                    // GetRange makes a new list, so earlier references to EventLog keep the full
                    // log.
                    EventLog = EventLog.GetRange(0, i);
                    break;
                }
            }
        }

        private void Started()
        {
            Messages.Clear();
            StartedDateTime = _timeProvider.Now;
            CompletedDateTime = null;
            Duration = null;
            _isRunning = true;
            // Trimming drops the entries of any previous run, keeping the load and later name or
            // code changes, before the Started entry is appended.
            ResetEventLog();
            MachineCodeExecutionLog.Clear();
            JobUpdate start = new JobUpdate
            {
                JobStatus = JobUpdateType.Started,

                Timestamp = (DateTime)StartedDateTime
            };
            EventLog.Add(start);
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(start));
        }

        private void ResetAxisFollowingError()
        {
            foreach (List<double> errorList in _axisFollowingErrors.Values)
            {
                errorList.Clear();
            }
        }

        public void CompleteExecutionLogEntry()
        {
            // Needs a running job and at least one execution entry. Otherwise the samples stay
            // buffered for the next entry that can take them.
            if (Code.Count > 0 && _isRunning && MachineCodeExecutionLog.Count >= 1)
            {
                JobUpdate lastJobUpdate = MachineCodeExecutionLog.Last<JobUpdate>();
                _axisFollowingErrors.ToList().ForEach(followingError =>
                {
                    if (followingError.Value.Count() > 0)
                    {
                        // Max keeps the sample with the largest magnitude, including its sign:
                        // samples 0.2, -0.5 and 0.3 store a max of -0.5 and an average of about
                        // 0.0. Axes with no samples leave their slot untouched.
                        lastJobUpdate.MaxFollowingError[followingError.Key] = followingError.Value.OrderByDescending(e => Math.Abs(e)).First();
                        lastJobUpdate.AvgFollowingError[followingError.Key] = followingError.Value.Average();
                    }
                });
                // Buffers are emptied only after a summary is written, so each entry's statistics
                // cover the samples taken while its line was current.
                ResetAxisFollowingError();
            }
        }

        public void ExecutionAndFollowingErrorUpdate(int lineNumberExecuted, double[] errors)
        {
           
            // lineNumberExecuted is 1-based. A number past the end of Code discards the whole
            // report, error samples included.
            if (_isRunning && lineNumberExecuted <= Code.Count)
            {
               
                // Only a positive line that differs from the last one opens a new entry. Repeated
                // reports of the same line, or 0 and negatives, just add samples to the current
                // one.
                if (lineNumberExecuted > 0 && lineNumberExecuted != _lastEiaLineExecuted)
                {
                    //Complete the previous entry for machine code execution log
                    CompleteExecutionLogEntry();
                    JobUpdate execution = new JobUpdate
                    {
                        JobStatus = JobUpdateType.MachineCodeExecution,
                        Message = Code[lineNumberExecuted - 1],
                        Timestamp = _timeProvider.Now,
                        LineNumber = lineNumberExecuted - 1
                    };
                    MachineCodeExecutionLog.Add(execution);
                    OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(execution));
                    OnMachineCodeChange?.Invoke(this, new MachineCodeEventArgs(lineNumberExecuted - 1, Code[lineNumberExecuted - 1]));

                    // The sets were built with 1-based numbers, so the reported line is matched
                    // without adjustment. A line is never in both sets.
                    if (PierceLineNumbers.Contains(lineNumberExecuted))
                    {
                        OnPierce?.Invoke(this, new PierceEventArgs());
                    }
                    else if (MarkerOnLineNumbers.Contains(lineNumberExecuted))
                    {
                        OnMarkerOn?.Invoke(this, new MarkerOnEventArgs());
                    }

                    _lastEiaLineExecuted = lineNumberExecuted;

                }

                // Index iaxis is the axis key. The errors are stored even when no new line was
                // opened.
                for (int iaxis = 0; iaxis < errors.Length; iaxis++)
                {
                    _axisFollowingErrors[iaxis].Add(errors[iaxis]);
                }
            }
        }

        private void Resumed()
        {
            // Resuming keeps _lastEiaLineExecuted, so a line still current at the pause is not
            // logged a second time.
            _isRunning = true;
            JobUpdate resume = new JobUpdate
            {
                JobStatus = JobUpdateType.Resumed,
                Timestamp = _timeProvider.Now
            };
            EventLog.Add(resume);
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(resume));
        }

        private void Paused(string reason)
        {
            _isRunning = false;
            JobUpdate pause = new JobUpdate
            {
                JobStatus = JobUpdateType.Paused,
                Timestamp = _timeProvider.Now,
                Message = (reason != null && reason != string.Empty) ? reason : null
            };
            EventLog.Add(pause);
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(pause));
        }

        private void Error(string reason)
        {
            _isRunning = false;
            JobUpdate error = new JobUpdate
            {
                JobStatus = JobUpdateType.Error,
                Timestamp = _timeProvider.Now,
                Message = (reason != null && reason != string.Empty) ? reason : null,
                LineNumber = _lastEiaLineExecuted
            };
            // The event is raised before the entry is added to EventLog, so handlers see the log
            // without it.
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(error));
            // Reset so the next run logs its first line even when that line has the same number.
            _lastEiaLineExecuted = int.MinValue;
            EventLog.Add(error);
        }

        private void Cancelled()
        {
            _isRunning = false;
            JobUpdate cancelled = new JobUpdate
            {
                JobStatus = JobUpdateType.Cancelled,
                Timestamp = _timeProvider.Now
            };
            EventLog.Add(cancelled);
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(cancelled));
        }

        private void Completed()
        {
            // Runs before _isRunning is cleared, because CompleteExecutionLogEntry only summarizes
            // while the job is running. This closes the final line's statistics.
            CompleteExecutionLogEntry();
            _isRunning = false;
            _lastEiaLineExecuted = int.MinValue;
            CompletedDateTime = _timeProvider.Now;
            // Duration spans start to completion, pauses included: 750 seconds between them gives
            // 00:12:30. It stays null when there is no start time.
            SetJobDuration();
            JobUpdate complete = new JobUpdate
            {
                JobStatus = JobUpdateType.Completed,
                Timestamp = (DateTime)CompletedDateTime
            };
            EventLog.Add(complete);
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(complete));
        }

        private void ReturnedToStart()
        {
            // Leaves _isRunning and the line tracking unchanged.
            JobUpdate moving = new JobUpdate
            {
                JobStatus = JobUpdateType.ReturnedToStart,
                Timestamp = _timeProvider.Now
            };
            EventLog.Add(moving);
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(moving));
        }

        private void AddStatusMessage(string statusMessage)
        {
            if (statusMessage != null)
            {
                JobUpdate message = new JobUpdate { Timestamp = _timeProvider.Now, Message = statusMessage };
                Messages.Add(message);
                OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(message));
            }
        }

        private void SetJobDuration()
        {
            if (StartedDateTime != null && CompletedDateTime != null)
            {
                Duration = (DateTime)CompletedDateTime - (DateTime)StartedDateTime;
            }
            else
            {
                Duration = null;
            }
        }

        private void UpdateDurationEstimate(long durationInSeconds)
        {
            // The seconds are cast to int and split into hours, minutes and seconds: 3725 gives
            // 01:02:05.
            JobDurationEstimate = new TimeSpan(0, 0, (int)durationInSeconds);
            JobUpdate estimate = new JobUpdate
            {
                JobStatus = JobUpdateType.DurationEstimateModified,
                Timestamp = _timeProvider.Now,
                Estimate = this.JobDurationEstimate
            };
            EventLog.Add(estimate);
            OnJobUpdate?.Invoke(this, new JobUpdateEventArgs(estimate));
        }

        #endregion Public Methods
        #region Static Methods

        /// <summary>
        /// Built once, at type initialization, from the pattern in the application settings.
        /// </summary>
        private static Regex _nestRegex = new Regex(Settings.Default.NestGUIDRegexString);

        public static string GetNestGUID(string eiaText)
        {
            var match = _nestRegex.Match(eiaText);
            // Returns the first capture group of the first match. When nothing matches, it returns
            // an empty string, which is also NestGUID's default.
            return match.Success ? match.Groups[1].ToString() : "";
        }

        #endregion
    }
}
