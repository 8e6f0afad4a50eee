using System;

namespace Alvovio.Installer.Common
{
	/// <summary>
	/// Install modes as CCalneVia.getInstallMode returns them (the values of
	/// CalneVia.InstallationMode).
	/// </summary>
	public enum enumInstallMode
	{
		FRESH = 1,
		MODIFY = 2,
		UPGRADE = 3,
		REPAIR = 4,
		UNINSTALL = 5
	}
}

// Imported by DefaultStep without using a type from it (an empty namespace is seen only
// inside its own assembly).
namespace logfrmwork
{
}
