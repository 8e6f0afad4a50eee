using System;

namespace Alvovio.VCS.Wizards.WizardCore
{
	/// <summary>
	/// Resource types of the cluster engine the wizards create or look for.
	/// </summary>
	public class ResTypes
	{
		public const string GENERICSERVICE = "GenericService";
		public const string IP = "IP";
		public const string LANMAN = "Lanman";
		public const string MOUNT = "Mount";
		public const string MOUNTV = "MountV";
		public const string MOUNTMONITOR = "MountMonitor";
		public const string REGREP = "RegRep";
		public const string SQLFILESTREAM = "SQLFilestream";
		public const string SQLSERVER = "SQLServer";
	}

	/// <summary>
	/// Attribute names shared by the resource types.
	/// </summary>
	public class AttrNames
	{
		public const string ADDRESS = "Address";
		public const string EXCLUDEKEYS = "ExcludeKeys";
		public const string INSTANCE = "Instance";
		public const string INSTANCENAME = "InstanceName";
		public const string KEYS = "Keys";
		public const string LANMANRESNAME = "LanmanResName";
		public const string MOUNTPATH = "MountPath";
		public const string MOUNTRESNAME = "MountResName";
		public const string REPLICATIONDIRECTORY = "ReplicationDirectory";
		public const string SERVICENAME = "ServiceName";
		public const string USEVIRTUALNAME = "UseVirtualName";
		public const string VIRTUALNAME = "VirtualName";
	}

	/// <summary>
	/// Attribute names of the SQLServer resource type.
	/// </summary>
	public class SQLResAttribs
	{
		public const string DBLIST = "DBList";
		public const string DETAILMONITORINTERVAL = "DetailMonitorInterval";
		public const string DOMAIN = "Domain";
		public const string FAULTONDMFAILURE = "FaultOnDMFailure";
		public const string INSTANCE = "Instance";
		public const string PASSWORD = "Password";
		public const string SQLFILE = "SQLFile";
		public const string USERNAME = "Username";
	}

	public class Keywords
	{
		/// <summary>Characters the cluster engine refuses in group and resource names.</summary>
		public const string INVALID_CHARS_IN_OBJECT_NAMES = " $\\/:*?\"<>|.,;'`!@#%^&()+=[]{}~";
	}

	/// <summary>
	/// stepData.OptionsAdviser[0].ServiceGroupModeOption: a new group, an existing group that is
	/// edited (only its own systems, hence local only), a new group on an existing group's system
	/// list, or a copy of an existing group.
	/// </summary>
	public class ServiceGroupMode
	{
		public const int NEWGROUP = 0;
		public const int EXISTINGGROUP = 1;
		public const int LOCALONLY = EXISTINGGROUP;
		public const int USESYSTEMLIST = 2;
		public const int CLONEGROUP = 3;
	}

	public enum MODE
	{
		NEWGROUP = ServiceGroupMode.NEWGROUP,
		EXISTINGGROUP = ServiceGroupMode.EXISTINGGROUP,
		USESYSTEMLIST = ServiceGroupMode.USESYSTEMLIST,
		CLONEGROUP = ServiceGroupMode.CLONEGROUP
	}

	public class CWizardType
	{
		/// <summary>How a row of the wizard came to be: copied into a new group or edited in place.</summary>
		public enum enumWIZARDMODE
		{
			CLONE = 0,
			EDIT = 1
		}
	}

	public enum ModeValues
	{
		New = 0
	}

	public enum InstanceAdviserState
	{
		USE_DEFAULT_VALUE = 0
	}

	public enum ConfigModes
	{
		/// <summary>A resource still to be created in the shared-disk group: not configured.</summary>
		SHAREDDISKSCRIPT_CREATERESOURCEGROUP = 3
	}

	/// <summary>
	/// State of a resource in the cluster; the values match DataItem.MonitorMode.
	/// </summary>
	public enum RESOURCE_STATUS
	{
		OFFLINE = 1,
		ONLINE = 2,
		RES_ONLINE = ONLINE
	}

	public enum OBJECT_STATE
	{
		OBJ_STATE_OFFLINE = RESOURCE_STATUS.OFFLINE,
		OBJ_STATE_ONLINE = RESOURCE_STATUS.ONLINE
	}

	/// <summary>
	/// What the wizard did to an object in this session: added it, found it in the cluster, or
	/// deleted it (a deleted object stays in the group, marked offline, until Commit).
	/// </summary>
	public enum OBJECT_MODE
	{
		OM_NEW = 0,
		OM_EXISTING = 1,
		OBJ_MODE_OFFLINE = 2,
		OFFLINE = OBJ_MODE_OFFLINE
	}

	public enum VCS_GROUP_MODE
	{
		VCS_GM_EXISTING = 0,
		VCS_GM_NEW = 1
	}

	public delegate void OnSystemAddedEventHandler(string strSystem);
	public delegate void OnSystemRemovedEventHandler(string strSystem);
	public delegate void OnGroupChangedEventHandler(HGroup hCurrGroup, HGroup hPrevGroup);
}
