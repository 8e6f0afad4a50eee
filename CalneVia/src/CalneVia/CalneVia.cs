/*
 * Declares four enumerations naming operation phases, installation modes, license kinds and reboot
 * states, with no logic and default zero-based values.
 */
namespace CalneVia
{
	public enum CurrentOperation
	{
		DISCOVER,
		VALIDATION,
		REVALIDATION,
		DISCOVERSTART,
		VALIDATIONSTART
	}
	public enum InstallationMode
	{
		INSTALL_MODE_NONE,
		FRESH_INSTALL,
		ADD_REMOVE,
		UPGRADE,
		REPAIR,
		UNINSTALL,
		LICENSE_MGMT,
		INSTALL_MODE_NO_MSI_OP,
		LIVE_UPDATE,
		CONFIG_CHECKER,
		/// <summary>
		/// Takes the value 10, the number of members declared before it.
		/// </summary>
		INSTALL_MODE_MAX
	}
	public enum LicenseType
	{
		EVAL,
		USERDEFINED
	}
	public enum RebootStatus
	{
		NONE,
		PENDING,
		FIRED,
		FAILED,
		MANUAL
	}
}
