/*
 * Changes a Windows service's start type and brings its running state in line with it.
 * ChangeStartMode first starts the service for Automatic, or stops it for Manual or Disabled,
 * waiting up to 10 seconds. It then opens the service control manager and the service and calls
 * ChangeServiceConfig through the advapi32 imports below. Any exception, including wait timeouts
 * and the errors raised here, is caught and written to the console, so callers never see a
 * failure.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Security;
using System.ComponentModel;

namespace Managed.IoT.Publishers.MTConnect
{
	public static class WindowsServiceController
	{
		#region Dll Import Used to Change Service Start Type 

		/// <summary>
		/// SERVICE_NO_CHANGE tells ChangeServiceConfig to keep a setting's current value; the
		/// others are the access rights requested from the manager and the service.
		/// </summary>
		const uint SERVICE_NO_CHANGE = 0xffffffff;
		const uint SERVICE_QUERY_CONFIG = 0x00000001;
		const uint SERVICE_CHANGE_CONFIG = 0x00000002;
		const uint SC_MANAGER_ALL_ACCESS = 0x000F003F;

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public extern static bool ChangeServiceConfig(
			IntPtr hService,
			UInt32 nServiceType,
			UInt32 nStartType,
			UInt32 nErrorControl,
			string lpBinaryPathName,
			string lpLoadOrderGroup,
			IntPtr lpdwTagId,
			[In] char[] lpDependencies,
			string lpServiceStartName,
			string lpPassword,
			string lpDisplayName
			);
		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", EntryPoint = "OpenSCManagerW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr OpenSCManager(string machineName, string databaseName, uint dwAccess);

		[DllImport("advapi32.dll")]
		public static extern int CloseServiceHandle(IntPtr hSCObject);

		#endregion

		public static void ChangeStartMode(string serviceName, ServiceStartMode mode)
		{
			using (ServiceController ctl = new ServiceController(serviceName))
			{
				try
				{
					if (ServiceStartMode.Automatic == mode)
					{
						// Start is skipped when the service is already running or starting, and
						// Stop below is skipped when it is already stopped or stopping.
						if (ServiceControllerStatus.Running != ctl.Status
							&& ServiceControllerStatus.StartPending != ctl.Status)
						{
							ctl.Start();
							ctl.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 10));
						}
					}
					if (ServiceStartMode.Manual == mode || ServiceStartMode.Disabled == mode)
					{
						if (ServiceControllerStatus.Stopped != ctl.Status
							&& ServiceControllerStatus.StopPending != ctl.Status)
						{
							ctl.Stop();
							ctl.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 10));
						}
					}

					IntPtr sh = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
					if (sh == IntPtr.Zero)
					{
						throw (new ExternalException("Open Service Manager Error"));
					}

					IntPtr sv = OpenService(sh, ctl.ServiceName, SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG);
					if (sv == IntPtr.Zero)
					{
						CloseServiceHandle(sh);
						throw (new ExternalException("Open Service Error"));
					}
					// ServiceStartMode values equal the Win32 start-type codes, so the enum is
					// cast straight through; service type and error control are left unchanged.
					if (!ChangeServiceConfig(sv,
							SERVICE_NO_CHANGE, (uint)mode, SERVICE_NO_CHANGE,
							null, null, IntPtr.Zero, null, null, null, null))
					{
						// The Win32 error is read before CloseServiceHandle, which could overwrite
						// the last error.
						Win32Exception se = new Win32Exception(Marshal.GetLastWin32Error());
						CloseServiceHandle(sv);
						CloseServiceHandle(sh);
						throw (new ExternalException("Could not change service start type: "
							+ se.Message));
					}
					CloseServiceHandle(sv);
					CloseServiceHandle(sh);
				}
				catch (Exception e)
				{
					Console.WriteLine($"Start mode of service {serviceName} could not be changed to {mode}: {e.Message}");
				}
			}
		}
	}
}
