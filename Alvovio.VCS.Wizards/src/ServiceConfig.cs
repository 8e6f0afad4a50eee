// Stand-in for the Windows service configuration call (ChangeServiceConfig of the Service
// Control Manager) behind Alvovio.Wrappers.ServiceConfig: the service is looked up through the
// services stand-in (stubs/System.ServiceProcess) and the start type is kept as the Start value
// of the service's registry key. Compiled into Alvovio.VCS.Wizards.
using System;
using System.ServiceProcess;
using Microsoft.Win32;

namespace Alvovio.Wrappers
{
	/// <summary>
	/// Changes the configuration of a Windows service on a system.
	/// </summary>
	public class ServiceConfig
	{
		private const string ServicesRegKey = @"SYSTEM\CurrentControlSet\Services\";

		/// <summary>
		/// Sets the start type (2 automatic, 3 demand, 4 disabled) of an installed service, kept
		/// as the Start value of the service's key; false when the service or system cannot be
		/// reached.
		/// </summary>
		public static bool ChangeServiceConfiguration(string strMachine, string strService, uint uStartType)
		{
			try
			{
				using(ServiceController sc = new ServiceController(strService, strMachine))
				{
					// Throws InvalidOperationException when the service is not installed there.
					ServiceControllerStatus status = sc.Status;
				}
				RegistryKey hklm = string.Compare(strMachine, Environment.MachineName, true) == 0
					? Registry.LocalMachine : RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, strMachine);
				using(RegistryKey key = hklm.CreateSubKey(ServicesRegKey + strService))
				{
					key.SetValue("Start", (int)uStartType, RegistryValueKind.DWord);
				}
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
	}
}
