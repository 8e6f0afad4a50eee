using System;

namespace CalneVia
{
	// Layouts the installer core passes to Module1's callbacks (stubs/native/calneviacore keeps
	// the same field order): strings are UTF-16 and null-terminated, pointers first, flags last.

	public unsafe struct HostInfo
	{
		public char* sHostName;
		public char* sDomainName;
		public char* sInstallDir;
		public char* sDefaultInstallLocation;
		public char* sOsType;
		public char* sDiscoveryErrorMsg;
		public int nDiscoveryErrorValue;
		public bool bIsUpgrade;
		public bool bIsInstallPathEditable;
		public bool bAlreadyCopied;
		public bool bDDIExists;
	}

	public unsafe struct HostSolutionInfo
	{
		public char* sHostName;
		public char* sDomainName;
		public char* sSolutionID;
		public char* sTitle;
		public long nDiskSpaceRequired;
		public bool bIsSelected;
		public bool bIsOptionSelectionRequired;
		public bool bIsLocalOnly;
		public bool bIsEnabled;
	}

	public unsafe struct HostOptionInfo
	{
		public char* sHostName;
		public char* sDomainName;
		public char* sOptionID;
		public char* sSolutionID;
		public char* sTitle;
		public char* sGroupTitle;
		public char* sGroupSubTitle;
		public char* sDescription;
		public long nDiskSpaceRequired;
		public bool bIsEnabled;
		public bool bIsSelected;
	}

	public unsafe struct ProdSolutionInfo
	{
		public char* sID;
		public char* sTitle;
		public char* sSubTitle;
		// comma separated IDs of the solutions this one needs installed
		public char* sParentSolutionIDs;
		public long nDiskSpaceRequired;
		public bool bIsRebootRequired;
		public bool bIsAvailable;
		public bool bIsInstalled;
		public bool bIsSelected;
		public bool bIsInstallPathSelectable;
		public bool bIsOptionSelectionRequired;
		public bool bIsLicenseable;
		public bool bIsLocalOnly;
	}

	public unsafe struct ProdOptionInfo
	{
		public char* sID;
		public char* sSolutionID;
		public char* sGroupTitle;
		public char* sTitle;
		public char* sGroupSubTitle;
		public char* sDescription;
		public long nDiskSpaceRequired;
		public bool bIsRebootRequired;
		public bool bIsAvailable;
		public bool bIsInstalled;
		public bool bIsSelected;
		public bool bIsDefaultSelected;
		public bool bIsLicenseable;
	}

	public unsafe struct Domain
	{
		public char* sName;
	}

	public unsafe struct Node
	{
		public char* sDomainName;
		public char* sName;
	}

	public unsafe struct COperationResult
	{
		public char* hostname;
		public char* domain;
		public char* osType;
		public char* postVALTARENSols;
		public char* postVALTARENComps;
		public char* installDir;
		public char* installStatusString;
		public char* bstrOpMsg;
		public char* validationFailureReason;
		public int operationResult;
		public ValidationStatusCode validationResult;
	}

	public unsafe struct CalneViaListenerEvent
	{
		public char* sNodeName;
		public char* sDomainName;
		public char* sMsiName;
		public char* sDetails;
		public char* sTaskStatus;
		public int nEventType;
		public int nEventStage;
		public int nTotalComponents;
		public int nCurrentComponent;
		public int nCurrentOperation;
		public int nTaskCompletionPercent;
		public bool bIsFailed;
		public bool bIsOperationOver;
	}

	public class CalneVialib
	{
		public enum COMMANDS
		{
			DISCOVERY_START,
			DISCOVERY_START_CACHED_INFO,
			DISCOVERY,
			DISCOVERY_CACHED_INFO
		}
	}

	/// <summary>
	/// The installer's user-interface modes. getInstallMode answers with an InstallationMode
	/// value, so LICENSE_MODE is the licence management mode; SILENT and ADVANCED_MODE follow
	/// the last InstallationMode.
	/// </summary>
	public interface IInstaller
	{
		public static class INSTALLER_MODES
		{
			public const int LICENSE_MODE = (int)InstallationMode.LICENSE_MGMT;
			public const int SILENT = (int)InstallationMode.INSTALL_MODE_MAX + 1;
			public const int ADVANCED_MODE = (int)InstallationMode.INSTALL_MODE_MAX + 2;
		}
	}

	/// <summary>
	/// What the core reports about a discovery or an aborted operation.
	/// </summary>
	public class OperationEventArgs : EventArgs
	{
		public string hostName;
		public string domainName;
		public string osType;
		public string installDir;
		public string defaultPath;
		public string discoveryFailureReason;
		public string validationFailureReason;
		public CalneVialib.COMMANDS currentOperation;
		public System.Collections.ArrayList installedSolutions;
		public System.Collections.ArrayList installedComponents;
		public int discoveryResult;
		public ValidationStatusCode validationResult;
	}

	public delegate void OperationEventHandler(OperationEventArgs opArgs);

	/// <summary>
	/// The managed side of the core's event sink: Module1's callbacks hand discovery and abort
	/// events to these delegates (CCalneVia sets them).
	/// </summary>
	public class CEventSinkManaged
	{
		public static OperationEventHandler m_dgOnDisc;
		public static OperationEventHandler m_dgOnAbort;
	}
}
