/*
 * Holds one snapshot of the running console process together with screen, manual and latch flags,
 * and passes the controller handle straight to the Synchronizable base. The process id and name
 * are read once in the constructor, and their setters discard writes, so they keep describing the
 * process that built the object. CurrentScreen, ManualMode and LatchMode are plain read-write
 * fields that start at zero and false.
 */
using System;
using System.Diagnostics;
using InternalComms;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Models
{
    public class SystemInformation : Synchronizable, INotifyPropertyChanged
    {
    #region Fields

        private int _applicationId;
        private string _applicationName = "";
        /// <summary>
        /// Fixed here, and the property setter ignores assignments, so this literal is the only
        /// value ever returned.
        /// </summary>
        private string _currentPhoenixOpConAPIVersion = "2.0.0.0";
        /// <summary>
        /// Starts null and stays null until a caller assigns SupportedPhoenixOpConAPIVersion; it is
        /// the only version field writable from outside.
        /// </summary>
        private string _supportedPhoenixOpConAPIVersion;
        private long _screen;
        private bool _manual;
        private bool _latch;

    #endregion

    #region Constructor

        /// <summary>
        /// Constructor for the SystemInformation class.  
        /// </summary>
        public SystemInformation(ICNC cnc) : base (cnc)
        {
            _screen = 0;
            _manual = false;
            _latch = false;
            // Only the Id and ProcessName of this Process object are copied, and the object itself
            // is not kept.
            Process thisProcess = Process.GetCurrentProcess();

            _applicationId = thisProcess.Id;
            _applicationName = thisProcess.ProcessName;
        }

    #endregion

    #region Property Methods

        /// <summary>
        /// Id of the current system application process.
        /// </summary>
        public int ApplicationId
        {
            get { return _applicationId; }
            // The empty setter accepts and drops any assigned value, so every reader sees the id
            // read at construction.
            set { ; }
        }

        /// <summary>
        /// Name of the current phoenix application - ie: 'KULIi', 'KULI', 'DIGIFACE', 'X6K'
        /// NOTE: Also includes whether or not current application is in [e]mulation mode [KULIi == DIGIFACE etc...]
        /// 
        ///   NOTICE: THIS HAS BEEN MOVED FROM THE CNCSTATUS TO THE SINGLE USE SYSTEM INFORMATION CLASS
        /// </summary>
        public string ApplicationName
        {
            get { return _applicationName; }
            set { ; }
        }

        /// <summary>
        /// Current API version of the interface library.
        /// </summary>
        public string CurrentPhoenixOpConAPIVersion
        {
            get { return _currentPhoenixOpConAPIVersion; }
            set { ; }
        }

        /// <summary>
        /// PhoenixOp cnc.Version property.
        /// Note: The expected PhoenixOp 'Version', in which this interface will communicate with the Control Engine.
        ///       NOTICE: THIS HAS BEEN MOVED FROM THE CNCSTATUS TO THE SINGLE USE SYSTEM INFORMATION CLASS
        /// </summary>
        public string SupportedPhoenixOpConAPIVersion
        {
            get { return _supportedPhoenixOpConAPIVersion; }
            set { _supportedPhoenixOpConAPIVersion = value; }
        }

       /// <summary>
       /// Starts at 0 and holds whatever screen number callers set; nothing here checks the range.
       /// </summary>
       public long CurrentScreen
        {
            get { return _screen; }
            set { _screen = value; }
        }

        public bool ManualMode
        {
            get { return _manual; }
            set { _manual = value; }
        }

        public bool LatchMode
        {
            get { return _latch; }
            set { _latch = value; }
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event to handle when a property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notification to the event handler that a property value has changed.
        /// </summary>
        /// <param name="name"></param>
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null reference; with no
            // subscribers nothing is raised.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

#endregion
   }
}
