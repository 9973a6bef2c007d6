/*
 * Publishes cutting-system events to an MTConnect adapter. Fixed data items for availability, cut
 * mode, status messages and the running job are registered at construction, and per-tool items and
 * assets are registered when a tool-created event arrives. EventHandlers maps each event-args type
 * to the handler that updates the matching data items, and most handlers send only when a value
 * changed. Start and Stop run on background tasks that open or close the firewall port, switch the
 * agent service's start mode and start or stop the adapter. One static lock serializes Start, Stop
 * and SendChanged.
 */
using MTConnect.Adapter;
using MTConnect.Assets;
using MTConnect.DataElements;
using System;
using System.Collections.Generic;
using Managed.IoT.Publishers.Events;
using Managed.IoT.Publishers.Events.Tools;
using Managed.Tools;
using MTConnect.Devices;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.ServiceProcess;
using Managed.IoT.Publishers.Events.CncInformation;
using Managed.IoT.Publishers.Events.CuttingSystemInformation;
using Managed.IoT.Publishers.Events.JobInformation;
using Managed.IoT.Publishers.MTConnect.Assets;
using Managed.IoT.StateReps.Xpr.Error;
using Managed.IoT.Tools;

namespace Managed.IoT.Publishers.MTConnect
{
	public class MTConnectAdapterPublisher : IMTConnectAdapter
	{
		/// <summary>
		/// Static, so one lock is shared by every publisher instance in the process.
		/// </summary>
		private static readonly object _locker = new object();
		private string _serialNumber;
		protected IAdapter _mtconnectAdapter;
		private Event _available;
		private Event _cncCutMode;
		private Event _cncStatusMessage;
		private Event _partName;
		private Event _nestGuid;
		private Event _jobExecutionStatus;
		private Event _jobExecuteLine;
		private Condition _jobExecuteError;
		private Event _jobStatusMessage;
		/// <summary>
		/// Six per-tool maps keyed by tool Guid; toolAdded fills all six together, so a Guid found
		/// in one is found in all.
		/// </summary>
		private Dictionary<Guid, Event> _toolStateMap;
		private Dictionary<Guid, Event> _toolProcessIdMap;
		private Dictionary<Guid, Event> _toolProcessDescriptionMap;
		private Dictionary<Guid, Sample> _toolArcTimeMap;
		private Dictionary<Guid, Condition> _toolActiveErrorMap;
		private Dictionary<Guid, Condition> _toolErrorHistoryMap;
		/// <summary>
		/// Keyed by the concrete event-args type; each list holds the handler that casts to that
		/// type.
		/// </summary>
		public Dictionary<Type, List<EventHandler>> EventHandlers { get; }
		private const string _deviceName = "EdgeConnectCuttingSystem";
		/// <summary>
		/// Failure becomes FAULT, while Error, Alert and Info become WARNING. The error handlers
		/// send DefaultCase, and any class absent here, as UNAVAILABLE.
		/// </summary>
		private static Dictionary<XPR300ErrorClass, Condition.Level> _xprErrorConverterDictionary = new Dictionary<XPR300ErrorClass, Condition.Level>
		{
			{XPR300ErrorClass.Failure,		Condition.Level.FAULT},
			{XPR300ErrorClass.Error,		Condition.Level.WARNING},
			{XPR300ErrorClass.Alert,		Condition.Level.WARNING},
			{XPR300ErrorClass.Info,			Condition.Level.WARNING},
			{XPR300ErrorClass.DefaultCase,	Condition.Level.UNAVAILABLE}
		};
		public MTConnectAdapterPublisher(string serialNumber, string deviceName = _deviceName) :
			this(serialNumber, deviceName, new MTConnectAdapter(7878, true))
		{
		}
		/// <summary>
		/// Registers the fixed data items before any event arrives; per-tool items are added later
		/// by toolAdded.
		/// </summary>
		public MTConnectAdapterPublisher(string serialNumber, string deviceName, IAdapter adapter)
		{
			_serialNumber = serialNumber;
			_mtconnectAdapter = adapter;
			_toolStateMap					= new Dictionary<Guid, Event>();
			_toolProcessIdMap				= new Dictionary<Guid, Event>();
			_toolProcessDescriptionMap		= new Dictionary<Guid, Event>();
			_toolArcTimeMap					= new Dictionary<Guid, Sample>();
			_toolActiveErrorMap				= new Dictionary<Guid, Condition>();
			_toolErrorHistoryMap			= new Dictionary<Guid, Condition>();

			_available = new Event($"avail");
			_mtconnectAdapter.AddDataItem(_available);
			// Availability is set only here, so the device reports AVAILABLE from construction on.
			_available.Value = "AVAILABLE";

			_cncCutMode = new Event($"cutmode");
			_mtconnectAdapter.AddDataItem(_cncCutMode);

			_cncStatusMessage = new Event($"cncstatusmessage");
			_mtconnectAdapter.AddDataItem(_cncStatusMessage);

			_partName = new Event($"partname");
			_mtconnectAdapter.AddDataItem(_partName);

			_nestGuid = new Event($"nestguid");
			_mtconnectAdapter.AddDataItem(_nestGuid);

			_jobExecutionStatus = new Event($"executestatus");
			_mtconnectAdapter.AddDataItem(_jobExecutionStatus);

			_jobExecuteLine = new Event($"line");
			_mtconnectAdapter.AddDataItem(_jobExecuteLine);

			_jobExecuteError = new Condition($"executeerror", true);
			_mtconnectAdapter.AddDataItem(_jobExecuteError);
			// Puts the job error condition into the normal state before any job event.
			_jobExecuteError.Normal();

			_jobStatusMessage = new Event($"jobstatusmessage");
			_mtconnectAdapter.AddDataItem(_jobStatusMessage);


			EventHandlers = new Dictionary<Type, List<EventHandler>>
			{
				{typeof(ToolCreatedEventArgs),		new List<EventHandler>{toolAdded}},
				{typeof(CutModeEventArgs),			new List<EventHandler>{cncCutModeChange}},
				{typeof(JobUpdateEventArgs),		new List<EventHandler>{jobUpdated}},
				{typeof(XprPlasmaProcessEventArgs),	new List<EventHandler>{xprPlamaProcessChange}},
				{typeof(ArcTimeEventArgs),			new List<EventHandler>{xprArcTimeUpdate}},
				{typeof(XprStateChangeEventArgs),	new List<EventHandler>{xprStateChange}},
				{typeof(ActiveXprErrorEventArgs),	new List<EventHandler>{xprActiveError}},
				{typeof(PastXprErrorEventArgs),		new List<EventHandler>{xprPastError}},
				{typeof(ClearActiveErrorEventArgs),	new List<EventHandler>{xprActiveErrorCleared}},
				{typeof(CncStatusMessageEventArgs),	new List<EventHandler>{cncStatusMessage}},
				{typeof(JobStatusMessageEventArgs),	new List<EventHandler>{jobStatusMessage}},
			};
		}

		/// <summary>
		/// Creates the six data items and the asset for a new tool, named by a 1-based index:
		/// ToolId 0 gives items such as xpr1_state and xpr1_arc_time. Dictionary.Add throws if the
		/// same ToolGuid is announced twice.
		/// </summary>
		protected void toolAdded(object sender, EventArgs e)
		{
			ToolCreatedEventArgs args = (ToolCreatedEventArgs)e;
			int toolIndex = args.Tool.ToolId + 1;
			Event toolState					= new Event($"xpr{toolIndex}_state");
			Event toolProcessId				= new Event($"xpr{toolIndex}_process_id");
			Event toolProcessDescription	= new Event($"xpr{toolIndex}_process_description");
			Sample toolArc					= new Sample($"xpr{toolIndex}_arc_time");
			Condition toolErrors			= new Condition($"xpr{toolIndex}_active_errors", true);
			Condition toolErrorHistory		= new Condition($"xpr{toolIndex}_error_history", true);

			IAsset toolAsset = new PlasmaToolAsset(new SystemTime(), args.Tool, toolIndex);
			_mtconnectAdapter.AddAsset(toolAsset);

			_mtconnectAdapter.AddDataItem(toolState);
			_mtconnectAdapter.AddDataItem(toolProcessId);
			_mtconnectAdapter.AddDataItem(toolProcessDescription);
			_mtconnectAdapter.AddDataItem(toolArc);
			_mtconnectAdapter.AddDataItem(toolErrors);
			_mtconnectAdapter.AddDataItem(toolErrorHistory);

			// Every other tool handler looks the tool up here by Guid and ignores or logs events
			// for tools that were never added.
			_toolStateMap.Add(args.Tool.ToolGuid, toolState);
			_toolProcessIdMap.Add(args.Tool.ToolGuid, toolProcessId);
			_toolProcessDescriptionMap.Add(args.Tool.ToolGuid, toolProcessDescription);
			_toolArcTimeMap.Add(args.Tool.ToolGuid, toolArc);
			_toolActiveErrorMap.Add(args.Tool.ToolGuid, toolErrors);
			_toolErrorHistoryMap.Add(args.Tool.ToolGuid, toolErrorHistory);
		}

		/// <summary>
		/// Records into the tool's error-history condition: a null error sets it to normal,
		/// otherwise the error is added with a mapped level and a native code from GetNativeCode.
		/// Events of other types and for unknown tools are ignored.
		/// </summary>
		protected void xprPastError(object sender, EventArgs e)
		{
			if (typeof(PastXprErrorEventArgs).IsAssignableFrom(e.GetType()))
			{
				PastXprErrorEventArgs args = (PastXprErrorEventArgs)e;
				if (_toolErrorHistoryMap.ContainsKey(args.ToolGuid))
				{
					if (args.Error == null)
					{
						_toolErrorHistoryMap[args.ToolGuid].Normal();
					}
					else
					{
						// The text is the description alone when Details is null or empty, else
						// "description - details", e.g. "Low gas - Inlet".
						_toolErrorHistoryMap[args.ToolGuid].Add(
							_xprErrorConverterDictionary.ContainsKey(args.Error.ErrorClass) ? 
							_xprErrorConverterDictionary[args.Error.ErrorClass] : Condition.Level.UNAVAILABLE,
							args.Error.Details == null || args.Error.Details == "" ? args.Error.Description : args.Error.Description + " - " + args.Error.Details,
							GetNativeCode(args.Error), 
							"", 
							args.Error.ErrorClass.ToString());
					}
					SendChanged();
				}
			}
		}
		/// <summary>
		/// Same steps as xprPastError, applied to the tool's active-error condition; SendChanged
		/// runs after any change for a known tool.
		/// </summary>
		protected void xprActiveError(object sender, EventArgs e)
		{
			if (typeof(ActiveXprErrorEventArgs).IsAssignableFrom(e.GetType()))
			{
				ActiveXprErrorEventArgs args = (ActiveXprErrorEventArgs)e;
				if (_toolActiveErrorMap.ContainsKey(args.ToolGuid))
				{
					if (args.Error == null)
					{
						_toolActiveErrorMap[args.ToolGuid].Normal();
					}
					else
					{
						// The level comes from the converter table, the native code from
						// GetNativeCode, and the error class name fills the last argument.
						_toolActiveErrorMap[args.ToolGuid].Add(
							_xprErrorConverterDictionary.ContainsKey(args.Error.ErrorClass) ?
							_xprErrorConverterDictionary[args.Error.ErrorClass] : Condition.Level.UNAVAILABLE,
							args.Error.Details == null || args.Error.Details == "" ? args.Error.Description : args.Error.Description + " - " + args.Error.Details,
							GetNativeCode(args.Error),
							"",
							args.Error.ErrorClass.ToString());
					}
					SendChanged();
				}
			}
		}

		/// <summary>
		/// Reconciles the tool's active-error condition with the errors still active, clearing each
		/// active entry whose native code matches no error in args.ActiveErrors. Native codes
		/// include the error timestamp, so one error id with a new timestamp counts as a separate
		/// entry.
		/// </summary>
		protected void xprActiveErrorCleared(object sender, EventArgs e)
		{
			if (typeof(ClearActiveErrorEventArgs).IsAssignableFrom(e.GetType()))
			{
				ClearActiveErrorEventArgs args = (ClearActiveErrorEventArgs)e;
				if (!_toolActiveErrorMap.ContainsKey(args.ToolGuid))
				{
					return;
				}
				bool needToCleanup = false;
				// Only Condition.Active entries from ItemList(true) are checked; other item types
				// are skipped.
				foreach(DataItem dataItem in _toolActiveErrorMap[args.ToolGuid].ItemList(true))
				{
					if (typeof(Condition.Active).IsAssignableFrom(dataItem.GetType()))
					{
						Condition.Active condition = (Condition.Active)dataItem;
						if (args.ActiveErrors.FirstOrDefault(error => GetNativeCode(error) == condition.mNativeCode) == null)
						{
							_toolActiveErrorMap[args.ToolGuid].Clear(condition.mNativeCode);
							needToCleanup = true;
						}
					}
				}
				// Nothing is sent when no entry was cleared; otherwise changes are sent before
				// Cleanup is called on the condition.
				if (needToCleanup)
				{
					SendChanged();
					_toolActiveErrorMap[args.ToolGuid].Cleanup();
				}
			}
		}

		/// <summary>
		/// Adds a new ProcessAsset on every event, even for unknown tools. It then updates the
		/// process id and description items only when either differs from the stored value.
		/// </summary>
		protected void xprPlamaProcessChange(object sender, EventArgs e)
		{
			XprPlasmaProcessEventArgs args = (XprPlasmaProcessEventArgs)e;
			IAsset toolProcessIdAsset = new ProcessAsset(args.Process, args.ToolGuid);

			_mtconnectAdapter.AddAsset(toolProcessIdAsset);
			if (_toolProcessIdMap.ContainsKey(args.ToolGuid))
			{
				// Both sides are compared as strings, so process id 5 matches a stored value whose
				// string form is "5".
				if (_toolProcessIdMap[args.ToolGuid].Value.ToString() != args.Process.Id.ToString() || _toolProcessDescriptionMap[args.ToolGuid].Value.ToString() != args.Process.Description)
				{
					_toolProcessIdMap[args.ToolGuid].Value = args.Process.Id;
					_toolProcessDescriptionMap[args.ToolGuid].Value = args.Process.Description;
					SendChanged();
				}
			}
			else
			{
				System.Console.WriteLine($"Tool not found from eventArgs: {args}");
			}
		}

		/// <summary>
		/// Arc time is written and sent on every event with no change check; events for unknown
		/// tools are only logged.
		/// </summary>
		protected void xprArcTimeUpdate(object sender, EventArgs e)
		{
			ArcTimeEventArgs args = (ArcTimeEventArgs)e;
			if (_toolArcTimeMap.ContainsKey(args.ToolGuid))
			{
				_toolArcTimeMap[args.ToolGuid].Value = args.ArcTime;
				SendChanged();
			}
			else
			{
				System.Console.WriteLine($"Tool not found from eventArgs: {args}");
			}
		}

		protected void xprStateChange(object sender, EventArgs e)
		{
			XprStateChangeEventArgs args = (XprStateChangeEventArgs)e;
			// Membership is checked in the arc-time map, which toolAdded fills together with the
			// state map, so the state lookup below finds an entry.
			if (_toolArcTimeMap.ContainsKey(args.ToolGuid))
			{
				if ((string)_toolStateMap[args.ToolGuid].Value != args.State)
				{
					_toolStateMap[args.ToolGuid].Value = args.State;
					SendChanged();
				}
			}
			else
			{
				System.Console.WriteLine($"Tool not found from eventArgs: {args}");
			}
		}

		/// <summary>
		/// Compares the mode's string form with the stored value and sends only on a change.
		/// </summary>
		protected void cncCutModeChange(object sender, EventArgs e)
		{
			CutModeEventArgs args = (CutModeEventArgs)e;
			if ((string)_cncCutMode.Value != args.Mode.ToString())
			{
				_cncCutMode.Value = args.Mode.ToString();
				SendChanged();
			}
		}

		/// <summary>
		/// Maps a job update onto the execution status, line, part name and nest items. SendChanged
		/// runs after every update, including unrecognised types.
		/// </summary>
		protected void jobUpdated(object sender, EventArgs e)
		{
			JobUpdateEventArgs args = (JobUpdateEventArgs)e;

			switch (args.Update.JobStatus)
			{
				case Cs.JobUpdateType.Loaded:
					_jobExecutionStatus.Value = "READY";
					_jobExecuteLine.Value = "0";
					_partName.Value = args.Update.Name;
					// A null or empty NestGUID gives "UNAVAILABLE:" plus the name; otherwise nest
					// N1 with part P gives "N1:P".
					if (args.Update.NestGUID == null || args.Update.NestGUID == "")
					{
						_nestGuid.Value = "UNAVAILABLE:" + args.Update.Name;
					}
					else
					{
						_nestGuid.Value = args.Update.NestGUID + ":" + args.Update.Name;
					}
					// Loading a job also clears the previous job's message and error state.
					_jobStatusMessage.Value = "";
					_jobExecuteError.Normal();
					break;

				case Cs.JobUpdateType.Started:
					_jobExecutionStatus.Value = "ACTIVE";
					_jobExecuteError.Normal();
					break;

				case Cs.JobUpdateType.Paused:
					_jobExecutionStatus.Value = "PROGRAM_STOPPED";
					break;

				case Cs.JobUpdateType.Resumed:
					_jobExecutionStatus.Value = "ACTIVE";
					break;

				case Cs.JobUpdateType.Error:
					_jobExecutionStatus.Value = "INTERRUPTED";
					// The line number is passed as the native code and HALTING as the last
					// argument. The fault stays set until a Loaded or Started update calls Normal.
					_jobExecuteError.Add(Condition.Level.FAULT, args.Update.Message, args.Update.LineNumber.ToString(), "", "HALTING");
					break;

				case Cs.JobUpdateType.ReturnedToStart:
					_jobExecutionStatus.Value = "READY";
					_jobExecuteLine.Value = "0";
					break;

				case Cs.JobUpdateType.Completed:
					_jobExecutionStatus.Value = "PROGRAM_COMPLETED";
					if (_mtconnectAdapter.Running)
					{
						_mtconnectAdapter.SendChanged();
					}
					_jobExecutionStatus.Value = "READY";
					_jobExecuteLine.Value = "0";
					break;

				case Cs.JobUpdateType.MachineCodeExecution:
					// While machine code executes, only the line item changes; the status keeps
					// the value set by earlier updates.
					_jobExecuteLine.Value = args.Update.LineNumber;
					break;

				default:
					break;
			}
			SendChanged();
		}

		/// <summary>
		/// Sends only when the CNC message differs from the stored one.
		/// </summary>
		protected void cncStatusMessage(object sender, EventArgs e)
		{
			CncStatusMessageEventArgs args = (CncStatusMessageEventArgs)e;
			if ((string)_cncStatusMessage.Value != args.Message)
			{
				_cncStatusMessage.Value = args.Message;
				SendChanged();
			}
		}

		/// <summary>
		/// Uses the same change check for the job message, which Loaded resets to an empty string.
		/// </summary>
		protected void jobStatusMessage(object sender, EventArgs e)
		{
			JobStatusMessageEventArgs args = (JobStatusMessageEventArgs)e;
			if ((string)_jobStatusMessage.Value != args.Message)
			{
				_jobStatusMessage.Value = args.Message;
				SendChanged();
			}
		}


		/// <summary>
		/// Startup runs on a thread-pool task and Start returns at once, so callers cannot wait for
		/// it. The 10-second token only keeps the task from starting if it has not begun by then.
		/// The continuation writes any fault to the console.
		/// </summary>
		public void Start()
		{
			Task.Run(() =>
			{
				lock (_locker)
				{
					// Opens the configured TCP port, sets the agent service to automatic (which
					// also starts it) and starts the adapter. It then sends the serial number as
					// both the device serial number and UUID. Holding the lock keeps SendChanged
					// from sending mid-startup.
					FirewallController.TcpPortController(
						Properties.Settings.Default.MTConnectFirewallRuleName,
						Properties.Settings.Default.MTConnectFirewallPortNumber,
						true);
					WindowsServiceController.ChangeStartMode(Properties.Settings.Default.MTConnectAgentServiceName, ServiceStartMode.Automatic);
					_mtconnectAdapter.Start();
					_mtconnectAdapter.SendCommand(DeviceCommand.SerialNumber, _serialNumber);
					_mtconnectAdapter.SendCommand(DeviceCommand.UUID, _serialNumber);
				}
				return;
			}, new CancellationTokenSource(10000).Token).ContinueWith(
				t => Console.WriteLine($"MTConnect adapter could not be started: {t.Exception.InnerException.Message}"),
				TaskContinuationOptions.OnlyOnFaulted);
		}

		/// <summary>
		/// Undoes Start in reverse order on a background task: stops the adapter, closes the
		/// firewall port, then sets the agent service to manual, which also stops it.
		/// </summary>
		public void Stop()
		{
			Task.Run(() => {
				lock (_locker)
				{
					_mtconnectAdapter.Stop();
					FirewallController.TcpPortController(
						Properties.Settings.Default.MTConnectFirewallRuleName,
						Properties.Settings.Default.MTConnectFirewallPortNumber,
						false);
					WindowsServiceController.ChangeStartMode(Properties.Settings.Default.MTConnectAgentServiceName, ServiceStartMode.Manual);
				}
				return;
			}, new CancellationTokenSource(10000).Token);
		}

		/// <summary>
		/// Every handler sends through here. While the adapter is not running, sends are skipped,
		/// so events before Start only update stored values.
		/// </summary>
		protected void SendChanged()
		{
			lock (_locker)
			{
				if (_mtconnectAdapter.Running)
				{
					_mtconnectAdapter.SendChanged();
				}
			}
		}

		/// <summary>
		/// Joins the numeric error id, "@" and the timestamp's string form, e.g. id 12 gives "12@"
		/// followed by the timestamp. The clear handler matches on this exact string.
		/// </summary>
		protected string GetNativeCode(XprError error)
		{
			return ((int)error.Id).ToString() + "@" + error.Timestamp;
		}
	}
}
