/*
 * Exposes cached cutting-system state to an outside data server and routes machine telemetry to
 * subscribers. The constructor chain builds default collaborators, and the last constructor
 * subscribes an MTConnect adapter and two Application Insights publishers to one publisher
 * dispatcher. It also builds the CuttingSystemInformation aggregate, whose parts publish through
 * that same dispatcher. NetSubscriber events feed error and EtherCAT diagnostics into the
 * aggregate. RequestHandler answers queries either by serializing that cached state or by calling
 * native functions, and those functions work only after SetupData has turned their pointers into
 * delegates. ChangedSetupFile re-reads the setup file to set units and switch Application Insights
 * on or off, and uploads the file when FeatureSendSetupFile is on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Abstractions;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Client.Options;
using Microsoft.ApplicationInsights.Extensibility;
using MqttClient = Managed.IoT.MqttClient.MqttClient;
using MQTTnet.Extensions.ManagedClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Managed.IoT;
using Managed.IoT.Publishers.Events.CuttingSystemInformation;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.ApplicationInsights;
using Managed.IoT.Publishers.MTConnect;
using Managed.IoT.Serializers;
using Managed.IoT.Process;
using Managed.IoT.Process.Emissions;
using Managed.IoT.StateReps;
using Managed.IoT.Tools;
using Managed.IoT.Tools.Firmware;
using Managed.IoT.Tools.Xpr;
using Managed.Cs;
using Managed.UI.EcatDiagnostics;

namespace Managed
{
    public partial class DataCacheConnection : IEventProvider
    {
        /// <summary>
        /// Created in the constructor and typed dynamic, so its members are resolved at runtime;
        /// StartXPRDiagnosticService hands it a delegate to RequestHandler.
        /// </summary>
        private dynamic edgeConnectDataServer;
        /// <summary>
        /// Zero-based station that XPR queries and "Current" tool queries target; it starts at 0
        /// and changes only when the native ChangeDiagStation accepts a SelectStation command.
        /// </summary>
        private int stationId;
        private string _haspId;
        private string _modelNumber;
        private string _serialNumber;
        private IFileUploader _fileUploader;
        private ISubscriber _phoenixApplicationInsightsSubscriber;
        private ISubscriber _emissionsApplicationInsightsSubscriber;
        private IMTConnectAdapter _mtConnectAdapter;
        /// <summary>
        /// Path read by ChangedSetupFile; the public constructor sets it to an .ini file in the
        /// current working directory.
        /// </summary>
        protected string _setupfilepath;
        private ISuiteInstallerFirmwareVersionAssessor _firmwareVersionAssessor;
        protected IPublisherDispatcher _publisherDispatcher;
        private IFileSystem _fileSystem;
        private ITimeProvider _timeProvider;
        private bool _featureSendSetupFile;
        /// <summary>
        /// Holds the most recently read setup text; it is static, so every instance shares it.
        /// </summary>
        private static string _setupFile;
        private MqttClient _mqttClient;
        
        /// <summary>
        /// These static delegates are null until SetupData assigns them and are shared by all
        /// instances, so the XPR and XPR-CMD branches of RequestHandler depend on SetupData having
        /// run first.
        /// </summary>
        public static ToolCFuncDelegate ToolUpdate { get; set; }
        public static GenericBoolCFuncDelegate TogglePreflowGases { get; set; }
        public static GenericBoolCFuncDelegate ToggleCutflowGases { get; set; }
        public static GenericBoolCFuncDelegate TogglePierceflowGases { get; set; }
        public static GenericVoidCFuncDelegate StartGasLeakTest { get; set; }
        public static ChangeDiagStationCFuncDelegate ChangeDiagStation { get; set; }
        /// <summary>
        /// The four read-only properties below read through this aggregate, so they follow any
        /// replacement of it.
        /// </summary>
        public CuttingSystemInformation CuttingSystemInfo { get; set; }
        public JobInformation JobInfo
        {
            get { return CuttingSystemInfo.JobInfo; }
        }
        public CncInformation CncInfo
        {
            get { return CuttingSystemInfo.CncInfo; }
        }
        public ApplicationStartupInformation ApplicationStartupInfo
        {
            get { return CuttingSystemInfo.ApplicationStartupInfo; }
        }
        public FieldbusStartInformation FieldbusRestartInfo
        {
            get { return CuttingSystemInfo.FieldbusRestartInfo; }
        }
        public bool FeatureSendSetupFile
        {
            get { return _featureSendSetupFile; }
            set
            {
                // Only a false-to-true change triggers a re-read. The field is set before
                // ChangedSetupFile so that its upload check already sees true. Setting true again,
                // or setting false, only stores the value.
                if ((value) && (!_featureSendSetupFile))
                {
                    _featureSendSetupFile = value;
                    ChangedSetupFile();
                }

                _featureSendSetupFile = value;
            }
        }

        /// <summary>
        /// Raised only by ChangeMTConnect; the constructor lists it in Events so the dispatcher can
        /// find it.
        /// </summary>
        public event EventHandler OnMTConnectStatusUpdate;
        /// <summary>
        /// Maps an event-args type to the events that carry it; the constructor fills it with one
        /// entry for MTConnectActivationEventArgs.
        /// </summary>
        public Dictionary<Type, List<System.Reflection.EventInfo>> Events { get; }
        
        /// <summary>
        /// Default entry point: it supplies an HTTP uploader, the real file system and clock, and
        /// an emissions key read from the environment variable named in settings.
        /// </summary>
        public DataCacheConnection(string haspId = "undefined", string modelNumber = "undefined", string serialNumber = "undefined", string phoenixVersion = "undefined") : 
        this(
            haspId: haspId,
            modelNumber: modelNumber,
            serialNumber: serialNumber,
            phoenixVersion: phoenixVersion,
            fileUploader: new HttpFileUploader(),
            setupfilepath: Path.Combine(Directory.GetCurrentDirectory(), "Phoenix.ini"),
            fileSystem: new FileSystem(),
            timeProvider: new SystemTime(),
            emissionsPublisherEnvironmentVariable: Environment.GetEnvironmentVariable(Properties.Settings.Default.JalsarexInternalLoggingApplicationInsightsKey))
        {
        }

        /// <summary>
        /// A null environment variable becomes a null TelemetryConfiguration, which in turn leaves
        /// the emissions subscriber null in the next constructor.
        /// </summary>
        private DataCacheConnection(
            string haspId, 
            string modelNumber, 
            string serialNumber, 
            string phoenixVersion,
            IFileUploader fileUploader, 
            string setupfilepath, 
            IFileSystem fileSystem, 
            ITimeProvider timeProvider, 
            string emissionsPublisherEnvironmentVariable) 
        : 
        this(
            haspId: haspId,
            modelNumber: modelNumber,
            serialNumber: serialNumber,
            phoenixVersion: phoenixVersion, 
            fileUploader: fileUploader,
            setupfilepath: setupfilepath,
            fileSystem: fileSystem,
            timeProvider: timeProvider,
            emissionsPublisherEnvironmentVariable == null ? 
                null : new TelemetryConfiguration(emissionsPublisherEnvironmentVariable))
        {

        }

        /// <summary>
        /// Builds a dispatcher keyed by serial number, the MTConnect adapter and a firmware
        /// assessor rooted at the configured folder. It also builds two Application Insights
        /// publishers; the second uses TelemetryConfiguration.Active rather than the emissions
        /// configuration.
        /// </summary>
        private DataCacheConnection(
            string haspId,
            string modelNumber,
            string serialNumber,
            string phoenixVersion,
            IFileUploader fileUploader,
            string setupfilepath,
            IFileSystem fileSystem,
            ITimeProvider timeProvider,
            TelemetryConfiguration emissionsTelemetryConfiguration)
        :
        this(
            haspId: haspId,
            modelNumber: modelNumber,
            serialNumber: serialNumber,
            phoenixVersion: phoenixVersion,
            fileUploader: fileUploader,
            setupfilepath: setupfilepath,
            fileSystem: fileSystem,
            timeProvider: timeProvider,
            publisherDispatcher: new PublisherDispatcher(serialNumber, timeProvider),
            emissionsApplicationInsightsSubscriber: emissionsTelemetryConfiguration == null ?
                null : new IoTApplicationInsightsPublisher(new ApplicationInsightsTelemetryClientProvider(emissionsTelemetryConfiguration, haspId, modelNumber, serialNumber, phoenixVersion)),
            mtConnect: new MTConnectAdapterPublisher(serialNumber),
            firmwareVersionAssessor: new SuiteInstallerFirmwareVersionAssessor(fileSystem, Properties.Settings.Default.FirmwareRootFolder),
            phoenixApplicationInsightsSubscriber: new PhoenixApplicationInsightsPublisher(new ApplicationInsightsTelemetryClientProvider(TelemetryConfiguration.Active, haspId, modelNumber, serialNumber, phoenixVersion)))
        {
        }
        
        /// <summary>
        /// Used for most RequestHandler replies so that null-valued properties are left out of the
        /// JSON.
        /// </summary>
        private JsonSerializer _dataCacheConnectionSerializer = new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore };
        /// <summary>
        /// Set at construction, so master statistics events are dropped until 15 minutes after the
        /// object was created.
        /// </summary>
        private DateTime prevMasterStatisticsTime = DateTime.Now;

        //For DI in phoenix testing.
        public DataCacheConnection(
            string haspId, 
            string modelNumber, 
            string serialNumber, 
            string phoenixVersion, 
            IFileUploader fileUploader,
            string setupfilepath,
            IFileSystem fileSystem, 
            ITimeProvider timeProvider, 
            IPublisherDispatcher publisherDispatcher, 
            ISubscriber emissionsApplicationInsightsSubscriber,
            IMTConnectAdapter mtConnect,
            ISuiteInstallerFirmwareVersionAssessor firmwareVersionAssessor, 
            ISubscriber phoenixApplicationInsightsSubscriber)
        {
            // The order matters here. The dispatcher and adapter are assigned before
            // EnableAppInsights registers subscribers with the dispatcher, and the aggregate is
            // built after them because each of its parts takes the dispatcher.
            edgeConnectDataServer = new EdgeConnectDataServer.DataServer();
            _timeProvider = timeProvider;
            _haspId = haspId;
            _modelNumber = modelNumber;
            _serialNumber = serialNumber;
            _fileSystem = fileSystem;
            _setupfilepath = setupfilepath;
            _fileUploader = fileUploader;
            _phoenixApplicationInsightsSubscriber = phoenixApplicationInsightsSubscriber;
            _emissionsApplicationInsightsSubscriber = emissionsApplicationInsightsSubscriber;



            _publisherDispatcher = publisherDispatcher;
            _mtConnectAdapter = mtConnect;
            // The adapter receives dispatcher events whether or not it has been started.
            _publisherDispatcher.RegisterEventSubscriber(_mtConnectAdapter);
            // Application Insights subscribers start out registered; an AppInsights=0 line in the
            // setup file can later deregister them.
            EnableAppInsights(true);
                
            CuttingSystemInfo = new CuttingSystemInformation(
                new CncInformation(_timeProvider, _publisherDispatcher, _haspId, modelNumber, serialNumber, phoenixVersion),
                new SystemErrorInformation(_timeProvider, _publisherDispatcher),
                new JobInformation(_timeProvider, _publisherDispatcher),
                new EcatMasterStatisticsInformation(_publisherDispatcher),
                new EcatSlaveDiagnosticsInformation(_publisherDispatcher),
                new EcatSlaveInformation(_publisherDispatcher),
                new ApplicationStartupInformation(_timeProvider, _publisherDispatcher),
                new FieldbusStartInformation(_timeProvider, _publisherDispatcher),
                _publisherDispatcher);
            // CncInfo reads through CuttingSystemInfo, so this link can only be made after the
            // assignment above.
            CuttingSystemInfo.SystemErrorInfo.CncInfo = CncInfo;
            _firmwareVersionAssessor = firmwareVersionAssessor;
            stationId = 0;
            // GetEvent looks the event up by its exact name, so the string must match the event
            // declaration or the list holds null.
            Events =
                new Dictionary<Type, List<System.Reflection.EventInfo>>
                    {{typeof(MTConnectActivationEventArgs), new List<System.Reflection.EventInfo>{GetType().GetEvent("OnMTConnectStatusUpdate")}}};
            // Registered as an event provider last, once Events is populated.
            _publisherDispatcher.RegisterEventProvider(this);
        }

        /// <summary>
        /// Each handler casts its args with 'as' to the matching NetSubscriber args type before
        /// reading a field; the method returns this so calls can be chained.
        /// </summary>
        public DataCacheConnection WithNetSubscriber(NetSubscriber netSubscriber)
        {
            netSubscriber.MissedUpdateWarningEvent += (o, e) =>
            {
                var args = e as NetSubscriber.MissedUpdataWarningEventArgs;
                CuttingSystemInfo.SystemErrorInfo.AddMissedUpdate(args.missedUpdateData);
            };
            netSubscriber.EcatMasterStatisticsEvent += (o, e) =>
            {
                // Keeps at most one sample per 15 minutes, measured on the wall clock. For
                // example, if the object was built at 10:00, a sample at 10:05 is dropped, one at
                // 10:15 is stored and resets the timer, and the next one is accepted no earlier
                // than 10:30.
                if ((DateTime.Now - prevMasterStatisticsTime).TotalMinutes >= 15)
                {
                    var args = e as NetSubscriber.EcatMasterStatisticsEventArgs;
                    CuttingSystemInfo.EcatMasterStatisticsInfo.AddMasterStatistics(args.ecatMasterStatistics);
                    prevMasterStatisticsTime = DateTime.Now;
                }
            };
            netSubscriber.EcatSlaveDiagnosticsEvent += (o, e) =>
            {
                var args = e as NetSubscriber.EcatSlaveDiagnosticsEventArgs;
                CuttingSystemInfo.EcatSlaveDiagnosticsInfo.AddSlaveDiagnostics(args.ecatSlaveDiagnostics);
            };
            netSubscriber.EcatSlaveInfoEvent += (o, e) =>
            {
                var args = e as NetSubscriber.EcatSlaveInfoEventArgs;
                CuttingSystemInfo.EcatSlaveInfo.AddSlaveInfo(args.ecatSlaveInfo);
            };
            return this;
        }

        /// <summary>
        /// The parameter shadows the stationId field; this call does not change the diagnostic
        /// station.
        /// </summary>
        public void AddStation(ToolSelections toolType, int stationId)
        {
            CuttingSystemInfo.AddStation(toolType, stationId);
        }

        /// <summary>
        /// Unlike ChangeMTConnect, this starts or stops the adapter without raising
        /// OnMTConnectStatusUpdate.
        /// </summary>
        public void InitializeMTConnect(bool setMTConnect)
        {
            if (setMTConnect)
            {
                _mtConnectAdapter.Start();
            }
            else
            {
                _mtConnectAdapter.Stop();
            }
        }

        /// <summary>
        /// Listeners always see the adapter running: the event fires after Start when enabling and
        /// before Stop when disabling.
        /// </summary>
        public void ChangeMTConnect(bool setMTConnect)
        {
            if(setMTConnect)
            {
                _mtConnectAdapter.Start();
                OnMTConnectStatusUpdate?.Invoke(this, new MTConnectActivationEventArgs(true));
            }
            else
            {
                OnMTConnectStatusUpdate?.Invoke(this, new MTConnectActivationEventArgs(false));
                _mtConnectAdapter.Stop();
            }
        }

        #region RequestReply
        /// <summary>
        /// From here on the data server calls RequestHandler for each incoming request.
        /// </summary>
        public void StartXPRDiagnosticService()
        {
            edgeConnectDataServer.Start(new DynamicDelegate(RequestHandler));
        }
        
        /// <summary>
        /// Wraps native function pointers in managed delegates with the declared signatures; each
        /// pointer must refer to a function of exactly that signature.
        /// </summary>
        public void SetupData(IntPtr ToolCFunc, IntPtr PreflowGasTestFunc, IntPtr CutflowGasTestFunc,
            IntPtr PierceflowGasTestFunc, IntPtr GasLeakTestFunc, IntPtr ChangeDiagStationFunc)
        {
            ToolUpdate = (ToolCFuncDelegate)Marshal.GetDelegateForFunctionPointer(ToolCFunc, typeof(ToolCFuncDelegate));
            TogglePreflowGases = (GenericBoolCFuncDelegate)Marshal.GetDelegateForFunctionPointer(PreflowGasTestFunc, typeof(GenericBoolCFuncDelegate));
            ToggleCutflowGases = (GenericBoolCFuncDelegate)Marshal.GetDelegateForFunctionPointer(CutflowGasTestFunc, typeof(GenericBoolCFuncDelegate));
            TogglePierceflowGases = (GenericBoolCFuncDelegate)Marshal.GetDelegateForFunctionPointer(PierceflowGasTestFunc, typeof(GenericBoolCFuncDelegate));
            StartGasLeakTest = (GenericVoidCFuncDelegate)Marshal.GetDelegateForFunctionPointer(GasLeakTestFunc, typeof(GenericVoidCFuncDelegate));
            ChangeDiagStation = (ChangeDiagStationCFuncDelegate)Marshal.GetDelegateForFunctionPointer(ChangeDiagStationFunc, typeof(ChangeDiagStationCFuncDelegate));
        }

        /// <summary>
        /// Routes on requestedDataType, then on requestString. Replies can be null, 0, a string, a
        /// bool, a list or a JSON token. Unknown data types fall through and return null.
        /// </summary>
        public object RequestHandler(string requestedDataType, string requestString, dynamic additionalParams = null)
        {
            dynamic reply = null;
            
            //In Names and values below, the names match /Managed/tools/XPR.cs, the values however match (1-based indexing) Xpr/COMMON/Value/XPR_SharedMem_Definitions.h
            if (requestedDataType.Equals("XPR"))
            {
                // The starting value is only a placeholder; each TryParse overwrites it.
                PSParameter parameter = PSParameter.SP_Begin;
                if (requestString == "FieldBusNetworkState")
                {
                    reply = CuttingSystemInfo.FieldBusNetworkState.ToString();
                }
                else if (requestString == "ActiveErrors")
                {
                    // Builds an empty list, then reads eight consecutive parameters after
                    // DP_ActiveErrors: errorNumber 3, for example, reads DP_ActiveErrors + 3. If
                    // the enum name does not parse, the list stays empty.
                    reply = new List<object>();
                    if (Enum.TryParse("DP_" + requestString, out parameter))
                    {
                        for (var errorNumber = 1; errorNumber <= 8; errorNumber++)
                        {
                            ((List<object>)reply).Add(ToolUpdate(stationId, parameter + errorNumber));
                        }
                    } 
                }
                else if (requestString == "ErrorHistory")
                {
                    // Returns null when no tool is at the current station. An XprTool's history is
                    // serialized with a serializer that skips null entries, and any other tool
                    // type gets an empty array.
                    if (CuttingSystemInfo.Tools.ContainsKey(stationId))
                    {
                        ITool t = CuttingSystemInfo.Tools[stationId];
                        if (t is XprTool)
                        {
                            reply = JArray.FromObject(((XprTool) t).ErrorHistory,
                                IgnoreNullsInEnumerableNonMapsJsonSerializer.Instance);
                        }
                        else
                        {
                            reply = JArray.FromObject(new List<Tuple<PSParameter,int>>(), _dataCacheConnectionSerializer);
                        }
                    }
                }
                else if(Enum.TryParse("SP_Major" + requestString, out parameter))
                {
                    // Checked before the plain prefix lookups. A request named X reads SP_MajorX
                    // and, when SP_MinorX is also defined, appends it, giving a [major, minor]
                    // list.
                    reply = new List<object>();
                    ((List<object>) reply).Add(ToolUpdate(stationId, parameter));
                    if (Enum.TryParse("SP_Minor" + requestString, out parameter))
                    {
                        ((List<object>) reply).Add(ToolUpdate(stationId, parameter));
                    }
                }
                else if((Enum.TryParse("DP_" + requestString, out parameter)) ||
                        (Enum.TryParse("SP_" + requestString, out parameter)))
                {
                    // DP_ is tried before SP_, so a name defined under both prefixes reads the DP_
                    // value.
                    reply = ToolUpdate(stationId, parameter);
                    // The process number is checked against ProcessDataRowConnection. A non-empty
                    // name wraps the number with Status "WIP", while a null or empty name replaces
                    // the reply with 0.
                    if (parameter == PSParameter.DP_Process)
                    {
                        var processRow = new ProcessDataRowConnection();
                        string processName = processRow.GetProcessName((int)reply);
                        if (processName != null && processName != "")
                        {
                            reply = new { Process = (object)reply, Status = "WIP" };
                        }
                        else
                        {
                            reply = 0;
                        }
                    }
                }
                else
                {
                    // Any XPR name that matches no enum member gets 0.
                    reply = 0;
                }
                
            }
            else if (requestedDataType.Equals("XPR-CMD"))
            {
                //parse command.
                if (requestString == "TestPreflow")
                {
                    // Returns whatever bool the native toggle function returns.
                    reply = TogglePreflowGases();
                }
                else if (requestString == "TestCutflow")
                {
                    reply = ToggleCutflowGases();
                }
                else if (requestString == "TestPierceflow")
                {
                    reply = TogglePierceflowGases();
                }
                else if (requestString == "GasLeakTest")
                {
                    // The native call returns nothing, so the reply is true once the call has been
                    // made.
                    StartGasLeakTest();
                    reply = true;
                }
                else if (requestString == "SelectStation")
                {
                    // StationID comes in one-based while the native side and stationId are
                    // zero-based: StationID 2 calls ChangeDiagStation(1) and sets stationId to 1.
                    // If the native call returns false, stationId is unchanged and the reply stays
                    // null.
                    if (ChangeDiagStation(additionalParams.StationID - 1))
                    {
                        stationId = additionalParams.StationID - 1;
                        reply = true;
                    }
                }
                else 
                {
                    // Unknown commands get a text reply rather than null.
                    reply = "Invalid SetItem Command requested.";
                }
            }
            else if (requestedDataType.Equals("Tools"))
            {
                // A numeric string is a one-based station, so "3" looks up key 2; a missing
                // station gives null.
                if (int.TryParse(requestString, out int targetStation))
                {
                    targetStation--;
                    if (CuttingSystemInfo.Tools.ContainsKey(targetStation))
                    {
                        reply = JObject.FromObject(CuttingSystemInfo.Tools[targetStation], _dataCacheConnectionSerializer);
                    }
                }
                else if (requestString == "Current")
                {
                    if (CuttingSystemInfo.Tools.ContainsKey(stationId))
                    {
                        // When additionalParams is given, it must equal the current tool's type
                        // string, otherwise the reply is null.
                        if (additionalParams == null || additionalParams == CuttingSystemInfo.Tools[stationId]?.ToolType.ToString())
                        {
                            reply = JObject.FromObject(CuttingSystemInfo.Tools[stationId], _dataCacheConnectionSerializer);
                        }
                    }
                } 
                else
                {
                    // Any other non-numeric string, including an empty one, returns the whole
                    // tools dictionary.
                    reply = JObject.FromObject(CuttingSystemInfo.Tools, _dataCacheConnectionSerializer);
                }
            }
            else if (requestedDataType.Equals("Tool"))
            {
                // Same numbering as the numeric "Tools" case, but only tools whose ToolType is
                // "XPR" are returned; any other tool gives null.
                reply = null;
                if (int.TryParse(requestString, out int targetStation))
                {
                    targetStation--;
                    if (CuttingSystemInfo.Tools.ContainsKey(targetStation) && CuttingSystemInfo.Tools[targetStation].ToolType == "XPR")
                    {
                        reply = JObject.FromObject(CuttingSystemInfo.Tools[targetStation], _dataCacheConnectionSerializer);
                    }
                }
            }
            else if (requestedDataType.Equals("CuttingSystem"))
            {
                // Besides serializing the whole aggregate, this turns on setup-file sending; the
                // first such request re-reads the setup file and uploads it through the property
                // setter.
                reply = JObject.FromObject(CuttingSystemInfo, _dataCacheConnectionSerializer);
                FeatureSendSetupFile = true;
            }
            else if (requestedDataType.Equals("CNC"))
            {
                reply = JObject.FromObject(CncInfo, _dataCacheConnectionSerializer);
            }
            else if (requestedDataType.Equals("SystemError"))
            {
                reply = JObject.FromObject(CuttingSystemInfo.SystemErrorInfo, _dataCacheConnectionSerializer);
            }
            else if (requestedDataType.Equals("Job"))
            {
                reply = JObject.FromObject(JobInfo, _dataCacheConnectionSerializer);
            }

            return reply;
        }
        
        #endregion RequestReply

        #region Internal Logic

        /// <summary>
        /// Does nothing when the file is missing. Each pattern captures one digit. EnglishUnits=1
        /// selects English units and any other digit selects Metric, while AppInsights=1 registers
        /// the subscribers and any other digit deregisters them. A missing key leaves its setting
        /// as it was. The upload comes last, after both settings are applied.
        /// </summary>
        public void ChangedSetupFile()
        {
            if (_fileSystem.File.Exists(_setupfilepath))
            {
                
                _setupFile = _fileSystem.File.ReadAllText(_setupfilepath);

                var regex = new Regex("EnglishUnits=(\\d)");
                var match = regex.Match(_setupFile);
                if (match.Success)
                {
                    CuttingSystemInfo.Units = (match.Groups[1].Value == "1") ? MeasurementUnits.English : MeasurementUnits.Metric;
                }

                var regexAppInsights = new Regex("AppInsights=(\\d)");
                var matchAppInsights = regexAppInsights.Match(_setupFile);
                if (matchAppInsights.Success)
                {
                    EnableAppInsights(matchAppInsights.Groups[1].Value == "1");
                }
                if (FeatureSendSetupFile)
                    _fileUploader.Upload(CncInfo.SerialNumber, _setupFile);
            }
        }

        /// <summary>
        /// Has an effect only in the two plasma cut modes. One EmissionsProcessInformation instance
        /// is shared by all enabled tools, and disabled tools keep their earlier value.
        /// </summary>
        public void UpdateEnabledToolsProcess(string materialType, double materialThickness, bool englishUnits)
        {
            if (CncInfo.CutModeSelected == CutMode.Plasma || CncInfo.CutModeSelected == CutMode.Plasma2)
            {
                var processInformation = new EmissionsProcessInformation(
                    materialType, 
                    materialThickness, 
                    englishUnits);
            
                foreach(var itool in CuttingSystemInfo.Tools.Values)
                {
                    if (itool.Enabled)
                    {
                        itool.EmissionsInformation = processInformation;
                    }
                }
            }
        }

        /// <summary>
        /// Blocks the caller while a task retries the firmware assessment until it succeeds or the
        /// timeout from settings elapses. A timeout reached during retries returns a single NONE
        /// entry with "NO_RESPONSE". If the timeout has already expired before the first attempt,
        /// an empty dictionary comes back instead.
        /// </summary>
        public Dictionary<ToolSelections, string> VerifyToolFirmwareUpToDate()
        {
            var timeoutSource = new CancellationTokenSource(Properties.Settings.Default.AllowEtherCATToAttemptUpdateToFirmwareVersionsForMilliseconds);
            var verifyTask = new Task<Dictionary<ToolSelections, string>>(() =>
            {
                var shouldSendEtherCATNoResponse = false;
                var foldersInstalled = new Dictionary<ToolSelections, string>();
                while (!timeoutSource.IsCancellationRequested)
                {
                    try
                    {
                        foldersInstalled = new Dictionary<ToolSelections, string>(
                            _firmwareVersionAssessor.FoldersToMakeToolFirmwareCurrent(CuttingSystemInfo.Tools));
                        shouldSendEtherCATNoResponse = false;
                        break;
                    }
                    catch (FirmwareVersionNotFromEtherCATException)
                    {
                        // Retries immediately, with no delay, until the timeout token is
                        // cancelled.
                        shouldSendEtherCATNoResponse = true;
                        continue;
                    }
                }

                // Set only when the last attempt before the timeout threw, so a success always
                // clears it.
                if (shouldSendEtherCATNoResponse)
                {
                    foldersInstalled.Add(ToolSelections.NONE, "NO_RESPONSE");
                }

                return foldersInstalled;
            }, timeoutSource.Token);
            verifyTask.Start();
            // GetAwaiter().GetResult() waits on the calling thread and rethrows any other
            // exception from the assessor directly, not wrapped in an AggregateException.
            return verifyTask.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Must be called before CreateEcatDiagnosticsWindow, which passes this field on as it is.
        /// </summary>
        public DataCacheConnection WithMqttClient(MqttClient mqttClient)
        {
            _mqttClient = mqttClient;
            return this;
        }

        public void CreateEcatDiagnosticsWindow()
        {
            EcatDiagnosticsWindow.Create(_mqttClient);
        }
        
        /// <summary>
        /// Called by the constructor with true and by ChangedSetupFile with the setup file's
        /// AppInsights value; both subscribers are switched together.
        /// </summary>
        private void EnableAppInsights(bool state)
        {
            if (state)
            {
                _publisherDispatcher.RegisterEventSubscriber(_phoenixApplicationInsightsSubscriber);
                _publisherDispatcher.RegisterEventSubscriber(_emissionsApplicationInsightsSubscriber);
            }
            else
            {
                _publisherDispatcher.DeregisterEventSubscriber(_phoenixApplicationInsightsSubscriber);
                _publisherDispatcher.DeregisterEventSubscriber(_emissionsApplicationInsightsSubscriber);
            }
        }

        #endregion Internal Logic
    }
}
