using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Alvovio.VCS.Wizards.WizardCore
{
	public class TVector<T> : List<T>
	{
	}

	public class TMap<K, V> : Dictionary<K, V>
	{
		public TMap() : base() { }

		public TMap(IEqualityComparer<K> comparer) : base(comparer) { }
	}

	public class HSystem
	{
		public string Name;

		public HSystem(string strName)
		{
			Name = strName;
		}
	}

	/// <summary>
	/// A value of a resource attribute: a scalar (kept as text), a list or a key/value map,
	/// with optional per-system values.
	/// </summary>
	public class HAttribute
	{
		internal string m_strValue = "";
		internal TVector<string> m_vecValue;
		internal TMap<string, string> m_mapValue;
		internal TMap<string, HAttribute> m_mapSystemValue = new TMap<string, HAttribute>(StringComparer.OrdinalIgnoreCase);

		public HAttribute() { }

		public HAttribute(string strValue) { m_strValue = strValue ?? ""; }

		public HAttribute(bool bValue) { m_strValue = bValue ? "1" : "0"; }

		public HAttribute(int nValue) { m_strValue = nValue.ToString(); }

		public HAttribute(TVector<string> vecValue) { m_vecValue = vecValue; }

		public HAttribute(TMap<string, string> mapValue) { m_mapValue = mapValue; }

		/// <summary>The value of the attribute on one system (the global value until one is set).</summary>
		public HAttribute this[string strSystem]
		{
			get
			{
				HAttribute attr;
				return m_mapSystemValue.TryGetValue(strSystem, out attr) ? attr : this;
			}
			set
			{
				m_mapSystemValue[strSystem] = value;
			}
		}

		public override string ToString()
		{
			return m_strValue;
		}

		public static implicit operator string(HAttribute attr)
		{
			return attr == null ? "" : attr.m_strValue;
		}

		public static explicit operator int(HAttribute attr)
		{
			int nValue;
			return (attr != null && int.TryParse(attr.m_strValue, out nValue)) ? nValue : 0;
		}

		public static explicit operator bool(HAttribute attr)
		{
			return (int)attr != 0;
		}

		public static explicit operator TVector<string>(HAttribute attr)
		{
			return (attr == null || attr.m_vecValue == null) ? new TVector<string>() : attr.m_vecValue;
		}
	}

	/// <summary>
	/// A resource of a group. A parent depends on its children. In a DataSet's XML it is its name.
	/// </summary>
	public class HResource : IXmlSerializable
	{
		internal HGroup m_hGroup;
		internal TVector<HResource> m_vecChildren = new TVector<HResource>();
		internal TVector<HResource> m_vecParents = new TVector<HResource>();
		internal TMap<string, HAttribute> m_mapAttr = new TMap<string, HAttribute>(StringComparer.OrdinalIgnoreCase);
		internal RESOURCE_STATUS m_status = RESOURCE_STATUS.OFFLINE;
		internal OBJECT_MODE m_modeBeforeDelete;

		public string Name;
		public string Type;
		public OBJECT_MODE Mode;

		internal HResource(HGroup hGroup, string strName, string strType, OBJECT_MODE mode)
		{
			m_hGroup = hGroup;
			Name = strName;
			Type = strType;
			Mode = mode;
		}

		/// <summary>The attribute of that name; an attribute never set reads as an empty one.</summary>
		public HAttribute this[string strAttr]
		{
			get
			{
				HAttribute attr;
				if(!m_mapAttr.TryGetValue(strAttr, out attr))
				{
					attr = new HAttribute();
					m_mapAttr[strAttr] = attr;
				}
				return attr;
			}
			set
			{
				m_mapAttr[strAttr] = value;
			}
		}

		/// <summary>A copy of the resources this one depends on; null when there are none.</summary>
		public TVector<HResource> Children
		{
			get { return Copy(m_vecChildren); }
		}

		/// <summary>A copy of the resources that depend on this one; null when there are none.</summary>
		public TVector<HResource> Parents
		{
			get { return Copy(m_vecParents); }
		}

		private static TVector<HResource> Copy(TVector<HResource> vec)
		{
			if(vec.Count == 0)
				return null;
			TVector<HResource> vecCopy = new TVector<HResource>();
			vecCopy.AddRange(vec);
			return vecCopy;
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			reader.Skip();
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(Name);
		}

		public RESOURCE_STATUS GetResourceStatus()
		{
			return m_status;
		}

		public void AddChild(HResource hChild)
		{
			if(hChild == null || m_vecChildren.Contains(hChild))
				return;
			m_vecChildren.Add(hChild);
			hChild.m_vecParents.Add(this);
		}

		/// <summary>Depending on a virtual server is depending on its Lanman resource.</summary>
		public void AddChild(HVirtualServer hVS)
		{
			AddChild(hVS == null ? null : m_hGroup.Resource.ContainsKey(hVS.LanmanResName) ? m_hGroup.Resource[hVS.LanmanResName] : null);
		}

		public void RemoveChild(HResource hChild)
		{
			if(hChild == null)
				return;
			m_vecChildren.Remove(hChild);
			hChild.m_vecParents.Remove(this);
		}

		public void RemoveChild(HVirtualServer hVS)
		{
			if(hVS != null && m_hGroup.Resource.ContainsKey(hVS.LanmanResName))
				RemoveChild(m_hGroup.Resource[hVS.LanmanResName]);
		}

		public void RemoveAllChildren()
		{
			foreach(HResource hChild in m_vecChildren.ToArray())
				RemoveChild(hChild);
		}

		/// <summary>Takes back a delete made in this session.</summary>
		public void Recover()
		{
			if(Mode == OBJECT_MODE.OBJ_MODE_OFFLINE)
				Mode = m_modeBeforeDelete;
		}

		public void RenameResource(string strName)
		{
			m_hGroup.m_mapResource.Remove(Name);
			foreach(HVirtualServer hVS in m_hGroup.VirtualServer.Values)
			{
				if(hVS.LanmanResName == Name)
					hVS.LanmanResName = strName;
			}
			Name = strName;
			m_hGroup.m_mapResource[Name] = this;
		}
	}

	/// <summary>
	/// A shared disk (or volume) of a group and the mount resource that brings it online.
	/// </summary>
	public class HStorage
	{
		internal HGroup m_hGroup;

		public string MountPoint;
		public string MountResName;

		internal HStorage(HGroup hGroup, string strMountPoint, string strMountResName)
		{
			m_hGroup = hGroup;
			MountPoint = strMountPoint;
			MountResName = strMountResName;
		}

		/// <summary>The mount point a path lies on: its drive, e.g. "E:" for "e:\data\a.mdf".</summary>
		public static string GetMountPoint(string strPath)
		{
			if(string.IsNullOrEmpty(strPath))
				return "";
			int nColon = strPath.IndexOf(':');
			return (nColon > 0 ? strPath.Substring(0, nColon + 1) : strPath.TrimEnd('\\')).ToUpper();
		}

		public void Recover()
		{
			if(m_hGroup.Resource.ContainsKey(MountResName))
				m_hGroup.Resource[MountResName].Recover();
		}
	}

	/// <summary>
	/// The network name (Lanman resource) and address (IP resource) clients reach a group by.
	/// </summary>
	public class HVirtualServer
	{
		internal HGroup m_hGroup;

		public string LanmanResName;
		public string IPResName;

		internal HVirtualServer(HGroup hGroup, string strLanmanResName, string strIPResName)
		{
			m_hGroup = hGroup;
			LanmanResName = strLanmanResName;
			IPResName = strIPResName;
		}

		public string VirtualName
		{
			get { return m_hGroup.Resource[LanmanResName][AttrNames.VIRTUALNAME]; }
		}

		public void Update(string strVirtualName, string strIPAddress)
		{
			m_hGroup.Resource[LanmanResName][AttrNames.VIRTUALNAME] = new HAttribute(strVirtualName);
			if(IPResName != null && m_hGroup.Resource.ContainsKey(IPResName))
				m_hGroup.Resource[IPResName][AttrNames.ADDRESS] = new HAttribute(strIPAddress);
		}
	}

	/// <summary>
	/// The storage of a group by path: a path finds the storage of its mount point, or null.
	/// </summary>
	public class HStorageMap
	{
		internal TMap<string, HStorage> m_map = new TMap<string, HStorage>(StringComparer.OrdinalIgnoreCase);

		public HStorage this[string strPath]
		{
			get
			{
				HStorage hStor;
				return m_map.TryGetValue(HStorage.GetMountPoint(strPath), out hStor) ? hStor : null;
			}
		}
	}

	/// <summary>
	/// A service group: its systems, resources, storage and virtual servers.
	/// </summary>
	public class HGroup
	{
		internal HCluster m_hCluster;
		internal TMap<string, HResource> m_mapResource = new TMap<string, HResource>(StringComparer.OrdinalIgnoreCase);

		public string Name;
		public int Mode;
		public string OUValuePath = "";
		public TVector<HSystem> SystemList = new TVector<HSystem>();
		public HStorageMap Storage = new HStorageMap();
		public TMap<string, HVirtualServer> VirtualServer = new TMap<string, HVirtualServer>();

		internal HGroup(HCluster hCluster, string strName, VCS_GROUP_MODE mode)
		{
			m_hCluster = hCluster;
			Name = strName;
			Mode = (int)mode;
		}

		public TMap<string, HResource> Resource
		{
			get { return m_mapResource; }
		}

		/// <summary>The group's resources by type, those deleted in this session included.</summary>
		public TMap<string, TVector<HResource>> ResourceOfType
		{
			get
			{
				TMap<string, TVector<HResource>> map = new TMap<string, TVector<HResource>>();
				foreach(HResource hRes in m_mapResource.Values)
				{
					if(!map.ContainsKey(hRes.Type))
						map.Add(hRes.Type, new TVector<HResource>());
					map[hRes.Type].Add(hRes);
				}
				return map;
			}
		}

		public HVirtualServer DefaultVirtualServer
		{
			get
			{
				foreach(HVirtualServer hVS in VirtualServer.Values)
					return hVS;
				return null;
			}
		}

		/// <summary>Adds a resource; with bUniqueName a taken name gets a number appended.</summary>
		public HResource AddResource(string strName, string strType, bool bUniqueName)
		{
			string strResName = strName;
			for(int i = 1; bUniqueName && m_mapResource.ContainsKey(strResName); i++)
				strResName = strName + "-" + i;
			if(m_mapResource.ContainsKey(strResName))
				throw new ArgumentException("Resource " + strResName + " already exists in group " + Name);
			HResource hRes = new HResource(this, strResName, strType, OBJECT_MODE.OM_NEW);
			m_mapResource[strResName] = hRes;
			return hRes;
		}

		/// <summary>Adds the storage of a path's mount point with its mount resource.</summary>
		public HStorage AddStorage(string strPath)
		{
			string strMountPoint = HStorage.GetMountPoint(strPath);
			HResource hMount = AddResource(Name + "-" + strMountPoint.Replace(":", "").Replace("\\", "_") + "-" + ResTypes.MOUNT, ResTypes.MOUNT, true);
			hMount[AttrNames.MOUNTPATH] = new HAttribute(strMountPoint);
			HStorage hStor = new HStorage(this, strMountPoint, hMount.Name);
			Storage.m_map[strMountPoint] = hStor;
			return hStor;
		}

		/// <summary>The resource no longer needs the storage; unused storage is deleted.</summary>
		public void ReleaseStorage(HStorage hStor, HResource hRes)
		{
			if(!m_mapResource.ContainsKey(hStor.MountResName))
				return;
			HResource hMount = m_mapResource[hStor.MountResName];
			hRes.RemoveChild(hMount);
			if(hMount.Parents == null)
				DeleteResource(hMount);
		}

		/// <summary>Marks the resource deleted and drops its dependencies.</summary>
		public void DeleteResource(HResource hRes)
		{
			if(hRes.Mode != OBJECT_MODE.OBJ_MODE_OFFLINE)
				hRes.m_modeBeforeDelete = hRes.Mode;
			hRes.Mode = OBJECT_MODE.OBJ_MODE_OFFLINE;
			foreach(HResource hParent in hRes.m_vecParents.ToArray())
				hParent.RemoveChild(hRes);
		}

		/// <summary>Deletes the resource and the children no other resource depends on.</summary>
		public void DeleteResourceTree(HResource hRes)
		{
			TVector<HResource> vecChildren = new TVector<HResource>();
			vecChildren.AddRange(hRes.m_vecChildren);
			DeleteResource(hRes);
			foreach(HResource hChild in vecChildren)
			{
				hRes.RemoveChild(hChild);
				if(hChild.Parents == null && hChild.Type != ResTypes.LANMAN && hChild.Type != ResTypes.IP)
					DeleteResourceTree(hChild);
			}
		}

		public void DeleteChildTree(HResource hChild, HResource hParent)
		{
			hParent.RemoveChild(hChild);
			if(hChild.Parents == null)
				DeleteResourceTree(hChild);
		}

		public void RecoverResourceTree(HResource hRes)
		{
			hRes.Recover();
			foreach(HResource hChild in hRes.m_vecChildren)
				RecoverResourceTree(hChild);
		}

		public void RenameServiceGroup(string strName)
		{
			m_hCluster.Group.Remove(Name);
			Name = strName;
			m_hCluster.Group[Name] = this;
		}

		public void SetOUValuePath(string strOUValuePath)
		{
			OUValuePath = strOUValuePath ?? "";
		}
	}

	/// <summary>
	/// A cluster as its engine reports it: systems, shared drives and service groups. It is
	/// read from the engine on FromName and written back on Commit (ClusterEngine in stubs/).
	/// </summary>
	public class HCluster
	{
		private static TMap<string, HCluster> s_mapClusters = new TMap<string, HCluster>(StringComparer.OrdinalIgnoreCase);

		public string Name;
		public string PMIP;
		public TVector<HSystem> Systems = new TVector<HSystem>();
		public ArrayList SharedDrives = new ArrayList();
		public TMap<string, HGroup> Group = new TMap<string, HGroup>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The cluster whose management address (or name) this is; null if none answers.</summary>
		public static HCluster FromName(string strPMIP)
		{
			HCluster hClus;
			if(strPMIP == null)
				return null;
			if(!s_mapClusters.TryGetValue(strPMIP, out hClus))
			{
				hClus = ClusterEngine.Connect(strPMIP);
				if(hClus != null)
					s_mapClusters[strPMIP] = hClus;
			}
			return hClus;
		}

		/// <summary>Forgets the clusters read, so the next FromName reads the engine again.</summary>
		public static void Disconnect()
		{
			s_mapClusters.Clear();
		}

		public TVector<HGroup> Groups
		{
			get
			{
				TVector<HGroup> vec = new TVector<HGroup>();
				vec.AddRange(Group.Values);
				return vec;
			}
		}

		public HGroup AddGroup(string strName)
		{
			HGroup hGroup = new HGroup(this, strName, VCS_GROUP_MODE.VCS_GM_NEW);
			Group.Add(strName, hGroup);
			return hGroup;
		}

		public void RemoveGroup(string strName)
		{
			Group.Remove(strName);
		}

		public HGroup IsAttributeValueInUse(string strAttr, string strValue, string strExclGroup, TVector<string> vecSystems)
		{
			return IsAttributeValueInUse(strAttr, strValue, null, strExclGroup, vecSystems);
		}

		/// <summary>
		/// The first group other than strExclGroup, sharing a system with vecSystems, that has a
		/// live resource (of strResType when given) whose attribute has this value.
		/// </summary>
		public HGroup IsAttributeValueInUse(string strAttr, string strValue, string strResType, string strExclGroup, TVector<string> vecSystems)
		{
			foreach(HGroup hGroup in Group.Values)
			{
				if(string.Compare(hGroup.Name, strExclGroup, true) == 0)
					continue;
				bool bShared = false;
				foreach(HSystem hSys in hGroup.SystemList)
					bShared |= vecSystems.Exists(delegate(string s) { return string.Compare(s, hSys.Name, true) == 0; });
				if(!bShared)
					continue;
				foreach(HResource hRes in hGroup.Resource.Values)
				{
					if(hRes.Mode != OBJECT_MODE.OBJ_MODE_OFFLINE && (strResType == null || hRes.Type == strResType)
						&& hRes.m_mapAttr.ContainsKey(strAttr) && string.Compare(hRes[strAttr], strValue, true) == 0)
						return hGroup;
				}
			}
			return null;
		}
	}
}
