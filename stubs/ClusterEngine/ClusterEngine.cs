// Stand-in for the cluster engine (its configuration and management server): the cluster's
// systems, shared drives, service groups, resources, attributes and states are read from the
// XML file named by VCS_CLUSTER_CONFIG (stubs/env.sh copies stubs/ClusterEngine/cluster.xml)
// when WizardCore connects to the management address, and written back there on Commit.
// Compiled into Alvovio.VCS.Wizards.
using System;
using System.IO;
using System.Xml;

namespace Alvovio.VCS.Wizards.WizardCore
{
	internal static class ClusterEngine
	{
		private static string ConfigFile
		{
			get { return Environment.GetEnvironmentVariable("VCS_CLUSTER_CONFIG"); }
		}

		/// <summary>The cluster managed at strPMIP (its PMIP or Name); null when none answers.</summary>
		internal static HCluster Connect(string strPMIP)
		{
			if(string.IsNullOrEmpty(ConfigFile) || !File.Exists(ConfigFile))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.Load(ConfigFile);
			XmlElement xCluster = doc.DocumentElement;
			if(string.Compare(xCluster.GetAttribute("PMIP"), strPMIP, true) != 0 && string.Compare(xCluster.GetAttribute("Name"), strPMIP, true) != 0)
				return null;
			HCluster hClus = new HCluster();
			hClus.Name = xCluster.GetAttribute("Name");
			hClus.PMIP = xCluster.GetAttribute("PMIP");
			foreach(XmlElement x in xCluster.SelectNodes("System"))
				hClus.Systems.Add(new HSystem(x.GetAttribute("Name")));
			foreach(XmlElement x in xCluster.SelectNodes("SharedDrive"))
				hClus.SharedDrives.Add(x.GetAttribute("Path"));
			foreach(XmlElement xGroup in xCluster.SelectNodes("Group"))
			{
				HGroup hGroup = new HGroup(hClus, xGroup.GetAttribute("Name"), VCS_GROUP_MODE.VCS_GM_EXISTING);
				hClus.Group.Add(hGroup.Name, hGroup);
				hGroup.OUValuePath = xGroup.GetAttribute("OUValuePath");
				foreach(XmlElement x in xGroup.SelectNodes("System"))
					hGroup.SystemList.Add(new HSystem(x.GetAttribute("Name")));
				foreach(XmlElement xRes in xGroup.SelectNodes("Resource"))
				{
					HResource hRes = new HResource(hGroup, xRes.GetAttribute("Name"), xRes.GetAttribute("Type"), OBJECT_MODE.OM_EXISTING);
					hRes.m_status = (RESOURCE_STATUS)Enum.Parse(typeof(RESOURCE_STATUS), xRes.GetAttribute("State"), true);
					foreach(XmlElement xAttr in xRes.SelectNodes("Attribute"))
						hRes[xAttr.GetAttribute("Name")] = ReadAttribute(xAttr);
					hGroup.m_mapResource[hRes.Name] = hRes;
					if(hRes.Type == ResTypes.MOUNT || hRes.Type == ResTypes.MOUNTV)
						hGroup.Storage.m_map[hRes[AttrNames.MOUNTPATH]] = new HStorage(hGroup, hRes[AttrNames.MOUNTPATH], hRes.Name);
				}
				foreach(XmlElement xRes in xGroup.SelectNodes("Resource"))
				{
					foreach(XmlElement x in xRes.SelectNodes("Child"))
						hGroup.Resource[xRes.GetAttribute("Name")].AddChild(hGroup.Resource[x.GetAttribute("Name")]);
				}
				foreach(XmlElement x in xGroup.SelectNodes("VirtualServer"))
					hGroup.VirtualServer.Add(x.GetAttribute("Name"), new HVirtualServer(hGroup, x.GetAttribute("LanmanResName"), x.GetAttribute("IPResName")));
			}
			return hClus;
		}

		private static HAttribute ReadAttribute(XmlElement xAttr)
		{
			HAttribute attr = new HAttribute(xAttr.GetAttribute("Value"));
			XmlNodeList items = xAttr.SelectNodes("Item");
			if(xAttr.GetAttribute("Kind") == "Vector")
			{
				attr.m_vecValue = new TVector<string>();
				foreach(XmlElement x in items)
					attr.m_vecValue.Add(x.GetAttribute("Value"));
			}
			else if(xAttr.GetAttribute("Kind") == "Map")
			{
				attr.m_mapValue = new TMap<string, string>();
				foreach(XmlElement x in items)
					attr.m_mapValue.Add(x.GetAttribute("Key"), x.GetAttribute("Value"));
			}
			foreach(XmlElement x in xAttr.SelectNodes("System"))
				attr[x.GetAttribute("Name")] = ReadAttribute(x);
			return attr;
		}

		/// <summary>Writes the cluster's configuration; deleted resources are dropped.</summary>
		internal static void Commit(HCluster hClus)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement xCluster = Add(doc, doc, "Cluster", "Name", hClus.Name, "PMIP", hClus.PMIP);
			foreach(HSystem hSys in hClus.Systems)
				Add(doc, xCluster, "System", "Name", hSys.Name);
			foreach(string strDrive in hClus.SharedDrives)
				Add(doc, xCluster, "SharedDrive", "Path", strDrive);
			foreach(HGroup hGroup in hClus.Group.Values)
			{
				XmlElement xGroup = Add(doc, xCluster, "Group", "Name", hGroup.Name, "OUValuePath", hGroup.OUValuePath);
				foreach(HSystem hSys in hGroup.SystemList)
					Add(doc, xGroup, "System", "Name", hSys.Name);
				foreach(HResource hRes in hGroup.Resource.Values)
				{
					if(hRes.Mode == OBJECT_MODE.OBJ_MODE_OFFLINE)
						continue;
					XmlElement xRes = Add(doc, xGroup, "Resource", "Name", hRes.Name, "Type", hRes.Type, "State", hRes.GetResourceStatus().ToString());
					foreach(System.Collections.Generic.KeyValuePair<string, HAttribute> kv in hRes.m_mapAttr)
						WriteAttribute(doc, Add(doc, xRes, "Attribute", "Name", kv.Key), kv.Value);
					foreach(HResource hChild in hRes.m_vecChildren)
						Add(doc, xRes, "Child", "Name", hChild.Name);
				}
				foreach(System.Collections.Generic.KeyValuePair<string, HVirtualServer> kv in hGroup.VirtualServer)
					Add(doc, xGroup, "VirtualServer", "Name", kv.Key, "LanmanResName", kv.Value.LanmanResName, "IPResName", kv.Value.IPResName);
				hGroup.Mode = (int)VCS_GROUP_MODE.VCS_GM_EXISTING;
			}
			doc.Save(ConfigFile);
		}

		private static void WriteAttribute(XmlDocument doc, XmlElement xAttr, HAttribute attr)
		{
			if(attr.m_vecValue != null)
			{
				xAttr.SetAttribute("Kind", "Vector");
				foreach(string str in attr.m_vecValue)
					Add(doc, xAttr, "Item", "Value", str);
			}
			else if(attr.m_mapValue != null)
			{
				xAttr.SetAttribute("Kind", "Map");
				foreach(System.Collections.Generic.KeyValuePair<string, string> kv in attr.m_mapValue)
					Add(doc, xAttr, "Item", "Key", kv.Key, "Value", kv.Value);
			}
			else
				xAttr.SetAttribute("Value", attr.m_strValue);
			foreach(System.Collections.Generic.KeyValuePair<string, HAttribute> kv in attr.m_mapSystemValue)
				WriteAttribute(doc, Add(doc, xAttr, "System", "Name", kv.Key), kv.Value);
		}

		private static XmlElement Add(XmlDocument doc, XmlNode xParent, string strName, params string[] attrs)
		{
			XmlElement x = doc.CreateElement(strName);
			for(int i = 0; i < attrs.Length; i += 2)
				x.SetAttribute(attrs[i], attrs[i + 1] ?? "");
			xParent.AppendChild(x);
			return x;
		}
	}
}
