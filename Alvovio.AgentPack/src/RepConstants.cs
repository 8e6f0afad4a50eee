using System;

namespace Alvovio.AgentPack
{
	/// <summary>
	/// Indexes and values of the agent pack repository; INSTALL_MODE holds the installer core's
	/// modes (CalneVia.InstallationMode) that CCalneVia.getInstallMode returns.
	/// </summary>
	public class RepConstants
	{
		public enum SOFTWARE_INFO
		{
			VCSClient = 0
		}

		public enum INSTALL_STATUS
		{
			NOT_INSTALLED = 0,
			INSTALLED = 1
		}

		public enum INSTALL_MODE
		{
			INSTALL_ADD = 2,
			INSTALL_REPAIR = 4
		}
	}
}

// Imported by PostInstallStep without using a type from it.
namespace Alvovio.Installer.Logger
{
}
