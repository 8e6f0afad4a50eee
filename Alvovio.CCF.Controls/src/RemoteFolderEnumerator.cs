/*
 * Lists the drives and folders of a named machine through WMI. Initialize connects a management
 * scope to that machine's root\CIMV2 namespace, and both query methods search through that shared
 * scope, so Initialize must succeed before either is called. Every method turns any exception into
 * a false return value. The query methods add their results to a collection that the caller passes
 * in.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Management;

namespace Alvovio.CCF.Controls
{
  internal class RemoteFolderEnumerator
  {
    ConnectionOptions m_ConnOpt;
    ManagementScope m_MgmtScope;
    string SystemName;
    string RootFolder;

    public RemoteFolderEnumerator()
    {
    }

    /// <summary>
    /// Initializes a new instance of the RemoteFolderEnumerator class.
    /// </summary>
    public RemoteFolderEnumerator(string SystemName, string RootFolder)
    {
      this.SystemName = SystemName;
      this.RootFolder = RootFolder;
    }

    /// <summary>
    /// Initializes credential connection.  
    /// </summary>
    /// <returns> bool </returns>
    internal bool Initialize()
    {
      string strScope;
      bool blnRet = true;

      // For a SystemName of srv01, the scope path becomes \\srv01\root\CIMV2.
      strScope = "\\\\";
      strScope += SystemName;
      strScope += "\\root\\CIMV2";

      try
      {
        m_ConnOpt = new ConnectionOptions();
        // Impersonate lets the remote WMI service act under the caller's identity, and
        // EnablePrivileges enables that identity's privileges for the connection.
        m_ConnOpt.Impersonation = ImpersonationLevel.Impersonate;
        m_ConnOpt.EnablePrivileges = true;
        m_MgmtScope = new ManagementScope(strScope, m_ConnOpt);
        m_MgmtScope.Connect();

        if (!m_MgmtScope.IsConnected)
        {
          blnRet = false;
        }
      }
      catch (System.Runtime.InteropServices.COMException)
      {
        // If Connect throws, m_MgmtScope is already assigned but stays unconnected.
        blnRet = false;
      }
      catch (System.Exception)
      {
        blnRet = false;
      }

      return blnRet;
    }

    /// <summary>
    /// Retrieves drives on a specific system. 
    /// </summary>
    internal bool GetSystemDrives(ref Dictionary<string, int> DriveList)
    {
      bool isOk = true;
      try
      {
        ObjectQuery Query = new ObjectQuery("select Name,DriveType from Win32_LogicalDisk");
        ManagementObjectSearcher searcher = new ManagementObjectSearcher(m_MgmtScope, Query);
        ManagementObjectCollection objCollection = searcher.Get();
        foreach (ManagementObject drive in objCollection)
        {
          // DriveType is parsed from its string form. If a name is already present, Add throws,
          // and the method returns false while keeping the drives added before it.
          DriveList.Add(drive["Name"].ToString(), int.Parse(drive["DriveType"].ToString()));
        }
      }
      catch (System.Runtime.InteropServices.COMException)
      {
        isOk = false;
      }
      catch (System.Exception)
      {
        isOk = false;
      }

      return isOk;
    }

    /// <summary>
    /// Retrieves folders from a specific path.
    /// </summary>
    internal bool GetFoldersForDrive(string DriveLetter, string Path, int Level, ref ArrayList DriveFolder)
    {
      string strQuery;
      bool isOk = true;
      // Both values are escaped before they go inside quotes, so a Path of \Users\ appears in the
      // query as \\Users\\.
      string[] Args = { EscapeWql(Path), EscapeWql(DriveLetter) };
      strQuery = string.Format("SELECT FileName FROM Win32_Directory where Path ='{0}' AND Drive='{1}'  AND Hidden=false", Args);

      try
      {
        ObjectQuery oquery = new ObjectQuery(strQuery);
        ManagementObjectSearcher searcher = new ManagementObjectSearcher(m_MgmtScope, oquery);
        ManagementObjectCollection objCollection = searcher.Get();
        foreach (ManagementObject drive in objCollection)
        {
          // The FileName property value is added as an object and is not converted to a string.
          DriveFolder.Add(drive["FileName"]);
        }
      }
      catch (System.Runtime.InteropServices.COMException)
      {
        isOk = false;
      }
      catch (System.Exception)
      {
        isOk = false;
      }
      return isOk;
    }

    /// <summary>
    /// Escapes backslashes and single quotes so a value can be placed inside a quoted WQL string.
    /// </summary>
    private static string EscapeWql(string value)
    {
      // A null value stays null, and string.Format then puts an empty string in the query.
      if (value == null)
      {
        return null;
      }
      // A backslash goes before each backslash and single quote, so \O'Neil\ becomes \\O\'Neil\\.
      return value.Replace("\\", "\\\\").Replace("'", "\\'");
    }
  }
}
