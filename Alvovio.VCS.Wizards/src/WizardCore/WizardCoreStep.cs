using System;
using System.Collections;
using System.Data;
using CCCommonInterfaces;

namespace Alvovio.VCS.Wizards.WizardCore
{
	/// <summary>
	/// The core of the cluster wizards: it holds the advisers' data (stepData), the cluster and
	/// the service group being configured, tells the application step about systems and group
	/// changes, and hands the group back to the cluster on Commit. Its actions (ChildStep
	/// StepName): LoadCluster (resolve the cluster by CredentialsAdviser.PMIP, pick the group of
	/// OptionsAdviser, add its systems), ConfigureServiceGroup (the application step builds a
	/// new group or updates the existing one) and Commit.
	/// </summary>
	public class WizardCoreStep : CStep
	{
		public enum GROUPMODE
		{
			NEW_CREATE = ServiceGroupMode.NEWGROUP,
			USE_SYSTEMLIST = ServiceGroupMode.USESYSTEMLIST
		}

		public static WizardCoreStepData stepData = new WizardCoreStepData();
		public static HCluster m_hClus = null;
		public static HGroup Group = null;
		public static int nProbeWaitPeriod = 0;

		public static event OnSystemAddedEventHandler OnSystemAdded;
		public static event OnSystemRemovedEventHandler OnSystemRemoved;
		public static event OnGroupChangedEventHandler OnGroupChanged;

		/// <summary>The application step (e.g. the SQL step) the core works for.</summary>
		protected static CApplicationStep s_objAppStep = null;

		private static ArrayList s_arrSystems = new ArrayList();

		public override int GetDataRW(ref DataSet o_pdsStepDS)
		{
			o_pdsStepDS = stepData;
			return 0;
		}

		/// <summary>
		/// Resolves the cluster, selects the service group the options name (none for a new
		/// group) and adds the group's systems (for a new group: the SystemList input, else all
		/// systems of the cluster).
		/// </summary>
		public void LoadCluster()
		{
			string strFunc = "WizardCoreStep::LoadCluster";
			GetLogObject().LogFunctionEntry(strFunc);
			m_hClus = HCluster.FromName(stepData.CredentialsAdviser[0].PMIP);
			if(m_hClus == null)
				throw new StepException(0, "The cluster " + stepData.CredentialsAdviser[0].PMIP + " does not answer");

			int nMode = stepData.OptionsAdviser[0].ServiceGroupModeOption;
			string strGroup = stepData.OptionsAdviser[0].SelectedServiceGroup;
			HGroup hSelected = null;
			if(nMode != (int)GROUPMODE.NEW_CREATE && m_hClus.Group.ContainsKey(strGroup))
				hSelected = m_hClus.Group[strGroup];
			else if(nMode != (int)GROUPMODE.NEW_CREATE && nMode != (int)GROUPMODE.USE_SYSTEMLIST)
				throw new StepException(0, "There is no service group " + strGroup + " in the cluster");

			HGroup hPrev = Group;
			Group = nMode == (int)GROUPMODE.USE_SYSTEMLIST ? null : hSelected;
			if(OnGroupChanged != null)
				OnGroupChanged(Group, hPrev);

			foreach(string strSys in s_arrSystems)
			{
				if(OnSystemRemoved != null)
					OnSystemRemoved(strSys);
			}
			s_arrSystems.Clear();
			if(hSelected != null)
			{
				foreach(HSystem hSys in hSelected.SystemList)
					s_arrSystems.Add(hSys.Name);
			}
			else if(stepData.SystemList.Count > 0)
			{
				foreach(WizardCoreStepData.SystemListRow row in stepData.SystemList.Rows)
					s_arrSystems.Add(row.SystemName);
			}
			else
			{
				foreach(HSystem hSys in m_hClus.Systems)
					s_arrSystems.Add(hSys.Name);
			}
			foreach(string strSys in s_arrSystems)
			{
				if(OnSystemAdded != null)
					OnSystemAdded(strSys);
			}

			if(Group != null && s_objAppStep != null && !s_objAppStep.IsValidApplicationGroup(Group))
				throw new StepException(0, "The service group " + Group.Name + " is not a valid " + s_objAppStep.QueryStamp() + " group");
			GetLogObject().LogFunctionExit(strFunc);
		}

		/// <summary>The application step builds a new group or updates the selected one.</summary>
		public void ConfigureServiceGroup()
		{
			if(Group == null)
				Group = s_objAppStep.BuildServiceGroup();
			else
				s_objAppStep.UpdateServiceGroup(Group);
		}

		/// <summary>
		/// A new group on the selected systems with a virtual server made of the LanmanAdviser's
		/// name and address. Its name is strGroupName with the first free number appended; the
		/// caller renames it (and its Lanman resource) when strGroupName itself is free.
		/// </summary>
		public static HGroup CreateBaseServiceGroup(string strGroupName, bool bCreateVirtualServer)
		{
			int i = 1;
			while(m_hClus.Group.ContainsKey(strGroupName + "_" + i))
				i++;
			string strName = strGroupName + "_" + i;
			HGroup hGroup = m_hClus.AddGroup(strName);
			foreach(string strSys in s_arrSystems)
				hGroup.SystemList.Add(new HSystem(strSys));
			if(bCreateVirtualServer)
			{
				string strVirtualName = stepData.LanmanAdviser[0].VirtualServerName;
				HResource hIP = hGroup.AddResource(strName + "-" + ResTypes.IP, ResTypes.IP, true);
				HResource hLanman = hGroup.AddResource(strName + "-" + ResTypes.LANMAN, ResTypes.LANMAN, true);
				hLanman.AddChild(hIP);
				HVirtualServer hVS = new HVirtualServer(hGroup, hLanman.Name, hIP.Name);
				hGroup.VirtualServer.Add(strVirtualName, hVS);
				hVS.Update(strVirtualName, stepData.LanmanAdviser[0].VirtualIpAddress);
			}
			Group = hGroup;
			return hGroup;
		}

		/// <summary>The drives shared by the cluster's systems.</summary>
		public static ArrayList GetSharedDrives()
		{
			return m_hClus == null ? new ArrayList() : new ArrayList(m_hClus.SharedDrives);
		}

		/// <summary>True when the path lies on a shared drive of the cluster.</summary>
		public static bool ValidatePath(string strPath)
		{
			string strMountPoint = HStorage.GetMountPoint(strPath);
			foreach(string strDrive in GetSharedDrives())
			{
				if(string.Compare(HStorage.GetMountPoint(strDrive), strMountPoint, true) == 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Writes the cluster, with the group configured, back to the cluster engine; not when
		/// the group could not be built or updated (Result.out_IsSuccess false).
		/// </summary>
		public void Commit()
		{
			if(!stepData.Result[0].out_IsSuccess)
			{
				GetLogObject().LogError("WizardCoreStep::Commit", "The service group was not configured; nothing is committed");
				return;
			}
			GetLogObject().LogInfo("WizardCoreStep::Commit", "Committing the service group " + (Group == null ? "" : Group.Name));
			ClusterEngine.Commit(m_hClus);
		}
	}

	/// <summary>
	/// The base of a wizard's application step: the core asks it whether an existing group is
	/// one of its own, and has it build or update the group.
	/// </summary>
	public abstract class CApplicationStep : WizardCoreStep
	{
		public override int OnStepLoad()
		{
			s_objAppStep = this;
			return base.OnStepLoad();
		}

		public virtual bool IsStartStop()
		{
			return false;
		}

		public virtual int OnDiscoveryComplete()
		{
			return 0;
		}

		public virtual bool IsValidApplicationGroup(HGroup hGroup)
		{
			return true;
		}

		public virtual string QueryStamp()
		{
			return "";
		}

		public virtual bool UpdateServiceGroup(HGroup hGroup)
		{
			return true;
		}

		public virtual HGroup BuildServiceGroup()
		{
			return null;
		}
	}
}
