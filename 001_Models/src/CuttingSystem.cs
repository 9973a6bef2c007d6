/*
 * Models the cutting machine as one shared object that owns twenty stations, the controller
 * connection and two timers. The private constructor, reached through Instance, pins the process
 * to chosen processors, starts a 250 ms watchdog timer and a sync timer, builds the controller
 * over a proxy thread, and then creates the stations on that controller. On each sync tick the
 * registered helper actions run, then Synchronize. Refresh copies controller responses back onto
 * the request objects. Operator methods become command objects passed to the controller's Do, and
 * GetAssignedIO fills the Inputs and Outputs maps from two Get requests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using InternalComms;
using System.Threading;
using System.Timers;
using System.Runtime.InteropServices;
using Timer = System.Timers.Timer;


namespace Models
{
    public class CuttingSystem : Synchronizable, INotifyPropertyChanged
    {
        /// <summary>
        /// Fixed station count, so indices 0 to 19 are valid for the index-based station methods.
        /// </summary>
        const int 
            MAX_STATIONS = 20;
        /// <summary>
        /// Set by the Instance getter and created once, on first access.
        /// </summary>
        static CuttingSystem _instance;
        Watchdogs _watchdog;
        /// <summary>
        /// _watchdogTimer drives the device watchdog; _syncTimer drives the sync cycle and is the one
        /// that StartSync, StopSync and SetSyncTimerTick act on.
        /// </summary>
        Timer _watchdogTimer, _syncTimer;
        /// <summary>
        /// Sync interval in milliseconds, also sent to the controller inside SessionParams.
        /// </summary>
        int _syncTime;
        /// <summary>
        /// Helper actions that run on every sync tick, in the order they were added.
        /// </summary>
        List<Action> _actions;
        SystemInformation _sysInfo;
        List<InputFunction> _assignedInputs;
        List<OutputFunction> _assignedOutputs;

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        /// <summary>
        /// Builds only the stations on the given controller; unlike the private constructor it
        /// starts no timers, watchdog or proxy thread.
        /// </summary>
        public CuttingSystem(ICNC cnc) : base(cnc)
        {
            InitializeStations(cnc);
        }

        /// <summary>
        /// Stations are created last so each one receives the controller that WireUpCNC assigns to
        /// _cnc; before that call _cnc is null, because the base is given null.
        /// </summary>
        CuttingSystem() : base(null)
        {
            InitializeProcessorAffinity();
            InitializeWatchdogTimer();
            InitializeSyncTimer();
            WireUpCNC();
            InitializeStations(_cnc);
        }

        void WireUpCNC()
        {
            // The client callback reads _syncTime when it runs, so it sends the interval current
            // at that moment, as SessionParams, through the controller.
            var proxy = new PhoenixProxy(new TcpNetworkClient(new JsonRpcSerializer(), () => _cnc.Do(new SessionParams(_syncTime))));
            // The proxy loop runs on its own thread, so the constructor does not wait on it.
            new Thread(proxy.Entry).Start();

            // Refresh is handed to the controller as the routine that writes response fields back
            // onto request objects.
            _cnc = new PhoenixCNC(proxy, Refresh);
            _watchdog = new Watchdogs();
            _sysInfo = new SystemInformation(_cnc);
            Sess = new Session(_cnc);
        }

        void InitializeProcessorAffinity()
        {
            var proc = Process.GetCurrentProcess();
            Int64 processAffinity = (Int64)proc.ProcessorAffinity;
            // Keeps only bits 1 and 2 of the existing mask; for example, a mask of 15 becomes 6.
            processAffinity &= 6;
            proc.ProcessorAffinity = (IntPtr)processAffinity;
            proc.PriorityClass = ProcessPriorityClass.AboveNormal;
        }

        void InitializeSyncTimer()
        {
            _actions = new List<Action>();
            // Default of 1000 ms; SetSyncTimerTick may change it later, with 500 ms as the floor.
            _syncTime = 1000;
            _syncTimer = new Timer(_syncTime);
            _syncTimer.Elapsed += OnSyncTimer;
            _syncTimer.Start();
        }

        void InitializeStations(ICNC cnc)
        {
            for (var i = 0; i < MAX_STATIONS; i++) {
                Stations.Add(new Station(i, cnc));
            }
        }

        /// <summary>
        /// Runs on a timer thread: helpers added with AddSyncHelper run first, in the order they
        /// were added, then Synchronize.
        /// </summary>
        void OnSyncTimer(Object sender, ElapsedEventArgs e)
        {
            if (_actions.Count > 0)
            {
                Action[] actions;
                lock (_actions)
                {
                    actions = _actions.ToArray();
                }
                foreach (Action action in actions)
                {
                    action();
                }
            }
            Synchronize();
        }

        void InitializeWatchdogTimer()
        {
            _watchdogTimer = new Timer(250);
            _watchdogTimer.Elapsed += CheckWatchdogs;
            _watchdogTimer.Start();
        }

        void CheckWatchdogs(Object sender, ElapsedEventArgs e)
        {
            // Checked every 250 ms; the machine is stopped only when both the mouse check and the
            // touchscreen check report inactive.
            if (!_watchdog.MouseActive() && !_watchdog.TouchScreenActive())
            {
                // Both timers stop before the controller is killed, so no further watchdog or sync
                // tick runs while the dialog is open.
                _watchdogTimer.Stop();
                _syncTimer.Stop();
                _cnc.Kill();

                var frm = new System.Windows.Forms.Form()
                {
                    StartPosition = FormStartPosition.CenterScreen,
                    FormBorderStyle = FormBorderStyle.FixedSingle,
                    Width = 450,
                    Height = 150,
                    BackColor = ColorTranslator.FromHtml("#FFC0C0C0"),
                };
                var frmLabel = new System.Windows.Forms.Label();
                frmLabel.Width = 450;
                frmLabel.Height = 100;
                frmLabel.Text = "No mouse or touchscreen device found. \nPlease restart the system.";
                frmLabel.Font = new System.Drawing.Font("Sans-Seriff", 14);
                frmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                frm.Controls.Add(frmLabel);
                // ShowDialog blocks until the message is closed; only then does the process exit
                // with code 0.
                frm.ShowDialog();

                System.Environment.Exit(0);
            }
        }

        public static CuttingSystem Instance
        {
            get
            {
                // The first access runs the private constructor, which starts the timers, the
                // watchdog and the proxy thread.
                if (_instance == null)
                    _instance = new CuttingSystem();
                return _instance;
            }
        }

        public void StartSync()
        {
            _syncTimer.Start();
        }

        public void StopSync()
        {
            _syncTimer.Stop();
        }

        public void SetSyncTimerTick(double tick)
        {
            // Intervals below 500 ms are raised to 500, and others are truncated to int; for
            // example, 200 gives 500 and 750.9 gives 750.
            if (tick >= 500) { _syncTime = (int)tick; }
            else _syncTime = 500;
            _syncTimer.Interval = _syncTime;

            // The controller receives the same clamped interval as SessionParams.
            _cnc.Do(new SessionParams(_syncTime));
        }

        public void AddSyncHelper(Action action)
        {
            lock (_actions)
            {
                _actions.Add(action);
            }
        }

        void AddStation(int stationIndex)
        {
            Stations.Add(new Station(stationIndex, _cnc));
        }

        /// <summary>
        /// Passes null for both tool and lifter, so only the name is given.
        /// </summary>
        public void ConfigureStation(int stationIndex, string name = "")
        {
            Stations[stationIndex].Configure(null, null, name);
        }

        public void ConfigureStation(int stationIndex, CuttingTool tool, Lifter lifter, string name = "")
        {
            Stations[stationIndex].Configure(tool, lifter, name);
        }

        /// <summary>
        /// Sets only the flag that matches the mode; a mode outside these three cases changes
        /// nothing.
        /// </summary>
        public void SetStationMode(int stationIndex, StationMode mode)
        {
            switch (mode)
            {
                case StationMode.Disabled:
                    Stations[stationIndex].DisabledMode = true;
                    break;
                case StationMode.Manual:
                    Stations[stationIndex].ManualMode = true;
                    break;
                case StationMode.Program:
                    Stations[stationIndex].ProgramMode = true;
                    break;
            }
        }
        /// <summary>
        /// The name must match a station exactly, using case-sensitive Equals; the first match in
        /// index order is changed.
        /// </summary>
        public void SetStationMode(string stationName, StationMode mode)
        {
            Stations.ToList().Find(station => station.Name.Equals(stationName)).Mode = mode;
        }

        public void DisableStation(int stationIndex)
        {
            Stations[stationIndex].Mode = StationMode.Disabled;
        }

        public void DisableStation(string stationName)
        {
            Stations.ToList().Find(station => station.Name.Equals(stationName)).Mode = StationMode.Disabled;
        }

        public void DisableAllStations()
        {
            foreach (Station station in Stations)
            {
                station.Mode = StationMode.Disabled;
            }
        }

        public void ExecuteSelectedPartProgram()
        {
            _cnc.Do(new ExecuteSelectedPartProgram());
        }

        public void StopSelectedPartProgram()
        {
            _cnc.Do(new StopSelectedPartProgram());
        }

        public SystemInformation SysInfo
        {
            get { return _sysInfo; }
            set { _sysInfo = value; }
        }

        public void ChangeSpeedMask(int speedPotMask, SpeedMaskType maskType)
        {
            _cnc.Do(new ChangeSpeedPotMask(speedPotMask, (int)maskType));
        }

        public void ToggleManualMode()
        {
            _cnc.Do(new ToggleManualMode());
        }

        /// <summary>
        /// Both enum values are sent as their integer values in a single ManualMotion command.
        /// </summary>
        public void ManualXYMove(XYMotionCmd cmd, XYMotionCmd direction)
        {
            _cnc.Do(new ManualMotion((int)cmd, (int)direction));
        }

        public void ManualZMoveAll(ZMotionCmd cmd, ZMotionCmd direction)
        {
            _cnc.Do(new ManualMotion((int)cmd, (int)direction));
        }

        public bool Ready { get; set; }

        public Session Sess { get; set; }

        public ObservableCollection<Station> Stations
        {
            get { return _stations; }
            set { _stations = value; }
        }

        /// <summary>
        /// Clears both maps and sends two requests whose callbacks fill them. It then polls every
        /// 500 ms until both callbacks have run or 10 seconds have passed, which is 20 sleeps.
        /// </summary>
        public void GetAssignedIO()
        {
            bool inputsPending = true;
            bool outputsPending = true;
            double counter = 0;
            Inputs.Clear();
            Outputs.Clear();

            _cnc.Get(new AssignedInputs((Response respObj) =>
            {
                // The result value is a comma-separated list of integers, each cast to
                // InputFunction; for example, "3, 7" gives functions 3 and 7, and int.Parse
                // accepts the surrounding spaces.
                AssignedInputs = ((Dictionary<string, object>)respObj.result)["AssignedInputs"].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x)).Select(x => (InputFunction)x).ToList();
                inputsPending = false;
            }));

            _cnc.Get(new AssignedOutputs((Response respObj) =>
            {
                AssignedOutputs = ((Dictionary<string, object>)respObj.result)["AssignedOutputs"].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Select(x => (OutputFunction)int.Parse(x)).ToList();
                outputsPending = false;
            }));

            // Sleeps at least once even when both replies have already arrived; counter counts
            // seconds in half-second steps.
            do
            {
                System.Threading.Thread.Sleep(500);
                counter += 0.5;
            }
            while ((inputsPending | outputsPending) && (counter < 10));
        }

        /// <summary>
        /// The setter compares references, so every newly parsed list counts as a change and
        /// rebuilds the input points.
        /// </summary>
        private List<InputFunction> AssignedInputs
        {
            get { return _assignedInputs; }
            set
            {
                if (_assignedInputs != value)
                {
                    _assignedInputs = value;
                    UpdateAssignedIOs(typeof(InputFunction));
                }
            }
        }

        private List<OutputFunction> AssignedOutputs
        {
            get { return _assignedOutputs; }
            set
            {
                if (_assignedOutputs != value)
                {
                    _assignedOutputs = value;
                    UpdateAssignedIOs(typeof(OutputFunction));
                }
            }
        }

        /// <summary>
        /// Adds one point per assigned function through the indexer, so a function listed twice
        /// keeps the later point. The existing dictionary is changed in place, so no IOsChanged
        /// notification is raised here.
        /// </summary>
        void UpdateAssignedIOs(System.Type type)
        {
            if (type == typeof(InputFunction))
            {
                foreach (InputFunction input in AssignedInputs)
                {
                    InputPoint inputPoint = new InputPoint(input, _cnc);
                    Inputs[inputPoint.Function] = inputPoint;
                }
            }
            if (type == typeof(OutputFunction))
            {
                foreach (OutputFunction output in AssignedOutputs)
                {
                    OutputPoint outputPoint = new OutputPoint(output, _cnc);
                    Outputs[outputPoint.Function] = outputPoint;
                }
            }
        }

        /// <summary>
        /// Assigning a new dictionary raises PropertyChanged with the name IOsChanged rather than
        /// Inputs; Outputs raises the same name.
        /// </summary>
        public Dictionary<InputFunction, InputPoint> Inputs
        {
            get { return _inputs; }
            set
            {
                _inputs = value;
                OnPropertyChanged("IOsChanged");
            }
        }

        public Dictionary<OutputFunction, OutputPoint> Outputs
        {
            get { return _outputs; }
            set
            {
                _outputs = value;
                OnPropertyChanged("IOsChanged");
            }
        }

        ObservableCollection<Station> _stations = new ObservableCollection<Station>();

        Dictionary<InputFunction, InputPoint> _inputs = new Dictionary<InputFunction, InputPoint>();
        Dictionary<OutputFunction, OutputPoint> _outputs = new Dictionary<OutputFunction, OutputPoint>();

        public void StationActivate(string stationName)
        {
            // Sets Enabled on the first station whose name matches exactly; the name must belong
            // to an existing station.
            Stations.ToList().Find(station => station.Name.Equals(stationName)).Enabled = true;
        }

        public ICNC cnc
        {
            get { return _cnc; }
            set { }
        }

        #region OnPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
        #region Refresh


        /// <summary>
        /// Copies a value onto each public property of the request object whose name is a key in
        /// the response result. Enum properties are converted from the raw value with
        /// Enum.ToObject; for example, an entry of 2 for an enum property sets the member whose
        /// value is 2.
        /// </summary>
        void Refresh(object origObj, dynamic respObj)
        {
            foreach (var prop in (origObj as dynamic).GetType().GetProperties())
            {
                if (respObj.result.ContainsKey(prop.Name))
                {
                    var name = prop.Name;
                    Type propType = prop.PropertyType;
                    if (propType.IsEnum)
                        prop.SetValue(origObj,
                            Enum.ToObject(propType, respObj.result[name]), null);
                    else
                        prop.SetValue(origObj, respObj.result[name], null);
                }
            }
        }
        #endregion
        #region Synchronizable

        /// <summary>
        /// A synchronizable object whose guid starts at 0; WireUpCNC creates one on the controller
        /// and stores it in Sess.
        /// </summary>
        public class Session : Synchronizable
        {
            public Int64 guid { get; set; }

            public Session(ICNC cnc) : base(cnc)
            {
                guid = 0;
            }
        }
        #endregion

    }
}
