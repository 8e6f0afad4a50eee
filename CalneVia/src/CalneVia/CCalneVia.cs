/*
 * Wraps the installer core's Module1 entry points for the steps and keeps one VALTARENRep per
 * process, which the core's callbacks fill. The first construction creates that repository and
 * registers the discovery and abort handlers. It then initialises the core and has it report
 * product info, domains and nodes; later instances only point m_dsStepRep at the same repository.
 * The Update methods turn the core's native structs into rows; the host-solution, host-option,
 * product-solution, domain and node handlers skip a key already present. Strings the core
 * allocates for the caller are copied and freed through TakeString, while strings inside callback
 * structs are only copied.
 */
using System;
using System.Collections;
using System.Data;
using CCCommonInterfaces;

namespace CalneVia
{
	/// <summary>
	/// Managed face of the installer core: the steps and Module1's callbacks reach the core
	/// through it, and it keeps the one VALTARENRep of the process that the callbacks fill.
	/// </summary>
	public class CCalneVia : CStep
	{
		private static readonly object s_objLock = new object();
		private static VALTARENRep s_valtarenRep = null;

		public CCalneVia()
		{
			// A nested construction on the same thread while Module1 loads re-enters this lock,
			// because Monitor is reentrant, finds the repository set and skips setup.
			lock (s_objLock)
			{
				if (s_valtarenRep == null)
				{
					// Set first: the core calls back (and constructs CCalneVia) while it loads.
					s_valtarenRep = new VALTARENRep();
					// The handlers are set before the three core calls below, so events those
					// calls raise can already reach OnDiscoveryEvent and OnAbortEvent.
					CEventSinkManaged.m_dgOnDisc = new OperationEventHandler(OnDiscoveryEvent);
					CEventSinkManaged.m_dgOnAbort = new OperationEventHandler(OnAbortEvent);
					Module1.helperInit();
					Module1.helperPopulateProductInfo();
					Module1.helperDiscoverDomainsAndNodes();
				}
			}
			// Every instance shares the one repository, and the inherited GetDataRW hands it out.
			m_dsStepRep = s_valtarenRep;
		}

		/// <summary>
		/// An out-parameter overload beside the inherited ref version; both give the shared
		/// repository.
		/// </summary>
		public int GetDataRW(out DataSet o_pdsStepDS)
		{
			o_pdsStepDS = s_valtarenRep;
			return 0;
		}

		/// <summary>
		/// The InstallationMode of this run (the InstallMode table, bound from the solution).
		/// </summary>
		public int getInstallMode()
		{
			// Only the first InstallMode row counts; with no row bound, the mode is
			// INSTALL_MODE_NONE.
			if (s_valtarenRep.InstallMode.Count > 0)
			{
				return s_valtarenRep.InstallMode[0].Mode;
			}
			return (int)InstallationMode.INSTALL_MODE_NONE;
		}

		public unsafe void getVALTARENProcessDir(out string strDir)
		{
			char* pDir = null;
			// The core allocates the path; TakeString copies it and frees the buffer.
			Module1.helperGetProcessDir(&pDir);
			strDir = TakeString(pDir);
		}

		public unsafe int discoverNode(string strNode, string strDomain, out string strError, out string strWarning,
			out ArrayList arrInstalled, out ArrayList arrDeployed, out string strServicePack, out string strBuild)
		{
			char* pError = null, pWarning = null, pInstalled = null, pDeployed = null, pSP = null, pBuild = null;
			int iResult;
			// The core gets this run's mode before every discovery, so a mode bound after
			// construction still applies.
			Module1.helperSetInstallMode(getInstallMode());
			// The strings are pinned only for the duration of the call.
			fixed (char* pNode = strNode, pDomain = strDomain)
			{
				iResult = Module1.helperDiscover(pNode, pDomain, &pError, &pWarning, &pInstalled, &pDeployed, &pSP, &pBuild);
			}
			strError = TakeString(pError);
			strWarning = TakeString(pWarning);
			arrInstalled = null;
			// splitValues always creates the list, so callers get an empty list rather than null
			// when the core returns no string.
			splitValues(TakeString(pInstalled), ref arrInstalled);
			arrDeployed = null;
			splitValues(TakeString(pDeployed), ref arrDeployed);
			strServicePack = TakeString(pSP);
			strBuild = TakeString(pBuild);
			return iResult;
		}

		public bool allClusterNodesSelected()
		{
			return Module1.helperAllClusterNodesSelected();
		}

		public unsafe void getOptionSpecificWarningMessages(int iMode, out string strMessages)
		{
			char* pMessages = null;
			Module1.helperGetOptionSpecificWarningMessages(iMode, &pMessages);
			// A missing message string becomes empty, never null.
			strMessages = TakeString(pMessages) ?? "";
		}

		public unsafe bool isKeylessConfigured(string strHost, string strDomain)
		{
			fixed (char* pHost = strHost, pDomain = strDomain)
			{
				return Module1.helperIsKeylessConfigured(pHost, pDomain);
			}
		}

		public unsafe void setKeylessEnabled(string strHost, string strDomain, bool bEnabled)
		{
			fixed (char* pHost = strHost, pDomain = strDomain)
			{
				Module1.helperSetKeylessEnabled(pHost, pDomain, bEnabled);
			}
		}

		public void updateLicenseType(string strHost, string strDomain, int iLicenseType)
		{
			// An unknown host is ignored. The type set here persists because UpdateHostInfo does
			// not overwrite LicenseType on an existing row.
			VALTARENRep.HostInfoRow hostRow = FindHost(strHost, strDomain);
			if (hostRow != null)
			{
				hostRow.LicenseType = iLicenseType;
			}
		}

		public unsafe void removeHost(string strHost, string strDomain)
		{
			// Locks the repository object itself, the same monitor that UpdateDataSet and
			// OnDiscoveryEvent take.
			lock (s_valtarenRep)
			{
				VALTARENRep.HostInfoRow hostRow = FindHost(strHost, strDomain);
				if (hostRow != null)
				{
					// the relations cascade to the host's solutions, options and keys
					s_valtarenRep.HostInfo.Rows.Remove(hostRow);
				}
			}
			// The core is told to drop the host after the row is gone, outside the lock, and even
			// when no row matched.
			fixed (char* pHost = strHost, pDomain = strDomain)
			{
				Module1.helperRemoveHost(pHost, pDomain);
			}
		}

		/// <summary>
		/// Splits a list the core sends ("a,b;c") into the list, creating it when null.
		/// </summary>
		public static void splitValues(string strValues, ref ArrayList arrValues)
		{
			if (arrValues == null)
			{
				arrValues = new ArrayList();
			}
			if (strValues == null)
			{
				return;
			}
			// Example: "a, b;;c" adds a, b and c, because empty pieces are dropped and each piece
			// is trimmed; items append to a list that already has entries.
			foreach (string strValue in strValues.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				arrValues.Add(strValue.Trim());
			}
		}

		public unsafe void UpdateDataSet(CalneViaListenerEvent valtarenEvent)
		{
			lock (s_valtarenRep)
			{
				// Each event appends a row with nothing merged, so the table grows by one per
				// callback.
				s_valtarenRep.VxProxyEvent.AddVxProxyEventRow(Str(valtarenEvent.sNodeName), Str(valtarenEvent.sDomainName),
					valtarenEvent.nEventType, valtarenEvent.nEventStage, Str(valtarenEvent.sMsiName),
					valtarenEvent.nTotalComponents, valtarenEvent.nCurrentComponent, Str(valtarenEvent.sDetails),
					valtarenEvent.nCurrentOperation, Str(valtarenEvent.sTaskStatus), valtarenEvent.bIsFailed,
					valtarenEvent.nTaskCompletionPercent, valtarenEvent.bIsOperationOver);
			}
		}

		public unsafe void UpdateHostInfo(HostInfo* pHostInfo)
		{
			VALTARENRep.HostInfoRow hostRow = FindHost(Str(pHostInfo->sHostName), Str(pHostInfo->sDomainName));
			if (hostRow == null)
			{
				// A first report creates the row with an EVAL licence type and zero error value;
				// the lines below then fill it as they would an existing row.
				hostRow = s_valtarenRep.HostInfo.AddHostInfoRow(Str(pHostInfo->sHostName), Str(pHostInfo->sDomainName),
					null, null, null, 0, null, false, false, (int)LicenseType.EVAL);
			}
			hostRow.InstallDir = Str(pHostInfo->sInstallDir);
			hostRow.DefaultInstallLocation = Str(pHostInfo->sDefaultInstallLocation);
			hostRow.OsType = Str(pHostInfo->sOsType);
			hostRow.DiscoveryErrorValue = pHostInfo->nDiscoveryErrorValue;
			hostRow.DiscoveryErrorMsg = Str(pHostInfo->sDiscoveryErrorMsg);
			hostRow.IsUpgrade = pHostInfo->bIsUpgrade;
			hostRow.IsInstallPathEditable = pHostInfo->bIsInstallPathEditable;
		}

		/// <summary>
		/// Replaces the host's LicenseKeyInfo rows with the keys the core lists for it.
		/// </summary>
		public unsafe void UpdateLicenseKeyInfo(HostInfo* pHostInfo)
		{
			string strHost = Str(pHostInfo->sHostName), strDomain = Str(pHostInfo->sDomainName);
			VALTARENRep.HostInfoRow hostRow = FindHost(strHost, strDomain);
			if (hostRow == null)
			{
				return;
			}
			// Removing first makes each call replace the host's keys rather than add to them.
			foreach (VALTARENRep.LicenseKeyInfoRow keyRow in hostRow.GetLicenseKeyInfoRows())
			{
				s_valtarenRep.LicenseKeyInfo.Rows.Remove(keyRow);
			}
			char* pKeys = null;
			fixed (char* pHost = strHost, pDomain = strDomain)
			{
				Module1.helperGetInstalledLicenses(pHost, pDomain, &pKeys);
			}
			ArrayList arrKeys = null;
			splitValues(TakeString(pKeys), ref arrKeys);
			foreach (string strKey in arrKeys)
			{
				// Only host, domain and key are known here; the other key columns stay null and
				// IsBaseKey is false.
				s_valtarenRep.LicenseKeyInfo.AddLicenseKeyInfoRow(strHost, strDomain, strKey, null, null, null, null, null, null, null, false);
			}
		}

		public unsafe void UpdateHostSolutionInfo(HostSolutionInfo* pInfo)
		{
			string strHost = Str(pInfo->sHostName), strDomain = Str(pInfo->sDomainName), strID = Str(pInfo->sSolutionID);
			// The first report for a host, domain and solution wins; later reports with other
			// values are dropped.
			if (s_valtarenRep.HostSolutions.Select(String.Format("HostName = '{0}' AND Domain = '{1}' AND SolutionID = '{2}'",
				Quote(strHost), Quote(strDomain), Quote(strID))).Length == 0)
			{
				s_valtarenRep.HostSolutions.AddHostSolutionsRow(strHost, strDomain, strID, Str(pInfo->sTitle), pInfo->bIsSelected,
					pInfo->nDiskSpaceRequired, pInfo->bIsOptionSelectionRequired, pInfo->bIsLocalOnly, pInfo->bIsEnabled);
			}
		}

		public unsafe void UpdateHostOptionInfo(HostOptionInfo* pInfo)
		{
			string strHost = Str(pInfo->sHostName), strDomain = Str(pInfo->sDomainName), strID = Str(pInfo->sOptionID);
			// As with solutions: the first report for a host, domain and option wins.
			if (s_valtarenRep.HostOptions.Select(String.Format("HostName = '{0}' AND Domain = '{1}' AND OptionID = '{2}'",
				Quote(strHost), Quote(strDomain), Quote(strID))).Length == 0)
			{
				s_valtarenRep.HostOptions.AddHostOptionsRow(strHost, strDomain, strID, Str(pInfo->sSolutionID), Str(pInfo->sTitle),
					Str(pInfo->sGroupTitle), Str(pInfo->sGroupSubTitle), Str(pInfo->sDescription), pInfo->nDiskSpaceRequired,
					pInfo->bIsEnabled, pInfo->bIsSelected);
			}
		}

		public unsafe void UpdateProdSolutionInfo(ProdSolutionInfo* pInfo)
		{
			string strID = Str(pInfo->sID);
			// A known solution ID returns early, so its parent links are added only with its first
			// report.
			if (s_valtarenRep.ProdSolutions.Select(String.Format("ID = '{0}'", Quote(strID))).Length > 0)
			{
				return;
			}
			s_valtarenRep.ProdSolutions.AddProdSolutionsRow(strID, Str(pInfo->sTitle), Str(pInfo->sSubTitle), pInfo->bIsRebootRequired,
				pInfo->bIsAvailable, pInfo->bIsInstalled, pInfo->bIsSelected, pInfo->bIsInstallPathSelectable, pInfo->nDiskSpaceRequired,
				pInfo->bIsOptionSelectionRequired, pInfo->bIsLicenseable, pInfo->bIsLocalOnly);
			ArrayList arrParents = null;
			// Example: parents "A,B" for solution S add the rows (A, S) and (B, S).
			splitValues(Str(pInfo->sParentSolutionIDs), ref arrParents);
			foreach (string strParent in arrParents)
			{
				s_valtarenRep.ProdParentSolutions.AddProdParentSolutionsRow(strParent, strID);
			}
		}

		public unsafe void UpdateProdOptionInfo(ProdOptionInfo* pInfo)
		{
			// Unlike the handlers around it, this adds a row on every call without checking the
			// ID.
			s_valtarenRep.ProdOptions.AddProdOptionsRow(Str(pInfo->sID), Str(pInfo->sSolutionID), Str(pInfo->sGroupTitle), Str(pInfo->sTitle),
				pInfo->bIsRebootRequired, pInfo->bIsAvailable, pInfo->bIsInstalled, pInfo->bIsSelected, pInfo->bIsDefaultSelected,
				Str(pInfo->sGroupSubTitle), Str(pInfo->sDescription), pInfo->nDiskSpaceRequired, pInfo->bIsLicenseable);
		}

		public unsafe void UpdateDomainInfo(Domain* pDomain)
		{
			string strName = Str(pDomain->sName);
			// Domains are added once per name and nodes once per domain-and-name pair.
			if (s_valtarenRep.Domains.Select(String.Format("Name = '{0}'", Quote(strName))).Length == 0)
			{
				s_valtarenRep.Domains.AddDomainsRow(strName);
			}
		}

		public unsafe void UpdateNodeInfo(Node* pNode)
		{
			string strDomain = Str(pNode->sDomainName), strName = Str(pNode->sName);
			if (s_valtarenRep.DomainNodes.Select(String.Format("DomainName = '{0}' AND Name = '{1}'", Quote(strDomain), Quote(strName))).Length == 0)
			{
				s_valtarenRep.DomainNodes.AddDomainNodesRow(strDomain, strName);
			}
		}

		// A finished or failed discovery leaves its result on the host's row.
		private void OnDiscoveryEvent(OperationEventArgs opArgs)
		{
			// Only finished discoveries count; the two START commands are ignored.
			if (opArgs.currentOperation != CalneVialib.COMMANDS.DISCOVERY && opArgs.currentOperation != CalneVialib.COMMANDS.DISCOVERY_CACHED_INFO)
			{
				return;
			}
			lock (s_valtarenRep)
			{
				VALTARENRep.HostInfoRow hostRow = FindHost(opArgs.hostName, opArgs.domainName);
				if (hostRow != null)
				{
					hostRow.DiscoveryErrorValue = opArgs.discoveryResult;
					hostRow.DiscoveryErrorMsg = opArgs.discoveryFailureReason;
				}
			}
			// Logged even when no host row matched.
			GetLogObject().LogInfo("OnDiscoveryEvent", opArgs.hostName + ": discovery result " + opArgs.discoveryResult
				+ " " + opArgs.discoveryFailureReason);
		}

		private void OnAbortEvent(OperationEventArgs opArgs)
		{
			GetLogObject().LogWarning("OnAbortEvent", "operation aborted on " + opArgs.hostName);
		}

		private VALTARENRep.HostInfoRow FindHost(string strHost, string strDomain)
		{
			// Quote doubles single quotes, so a name like db'01 stays one literal in the filter;
			// only the first match is used.
			DataRow[] rows = s_valtarenRep.HostInfo.Select(String.Format("HostName = '{0}' AND Domain = '{1}'", Quote(strHost), Quote(strDomain)));
			return rows.Length > 0 ? (VALTARENRep.HostInfoRow)rows[0] : null;
		}

		private static string Quote(string strValue)
		{
			return strValue == null ? "" : strValue.Replace("'", "''");
		}

		private static unsafe string Str(char* pValue)
		{
			// Copies up to the first null character; the buffer is not freed here.
			return pValue == null ? null : new string(pValue);
		}

		// Reads a string the core allocated for the caller and frees it.
		private static unsafe string TakeString(char* pValue)
		{
			// The copy is made before the buffer is freed, so the returned string never reads
			// freed memory.
			string strValue = Str(pValue);
			if (pValue != null)
			{
				Module1.helperFreeMem(pValue);
			}
			return strValue;
		}
	}
}
