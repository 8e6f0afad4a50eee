// Stands in for WMI's root\CIMV2 classes Win32_ComputerSystem, Win32_LogicalDisk and
// Win32_Directory, answered from this machine. The root file system is drive C: (the drive
// MONO_IOMAP maps to '/'); a folder whose name starts with '.' is hidden.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    internal class Win32ComputerSystemProvider : WmiProvider
    {
        public override string ClassName { get { return "Win32_ComputerSystem"; } }

        public override IEnumerable<IDictionary<string, object>> GetInstances(string machine, IDictionary<string, string> where)
        {
            // Mono gives "(none)" for a machine in no DNS domain.
            string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            bool inDomain = !string.IsNullOrEmpty(domain) && domain != "(none)";
            yield return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "Name", Environment.MachineName },
                { "Domain", inDomain ? domain : "WORKGROUP" },
                // 1 member workstation, 0 standalone workstation
                { "DomainRole", (ushort)(inDomain ? 1 : 0) }
            };
        }
    }

    internal class Win32LogicalDiskProvider : WmiProvider
    {
        public override string ClassName { get { return "Win32_LogicalDisk"; } }

        public override IEnumerable<IDictionary<string, object>> GetInstances(string machine, IDictionary<string, string> where)
        {
            // DriveType numbers are the same in DriveInfo and WMI (3 fixed, 4 network, 5 CD ...).
            return DriveInfo.GetDrives().Select(d => (IDictionary<string, object>)new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "Name", Win32DirectoryProvider.DriveName(d.Name) },
                { "DriveType", (uint)d.DriveType }
            });
        }
    }

    internal class Win32DirectoryProvider : WmiProvider
    {
        public override string ClassName { get { return "Win32_Directory"; } }

        internal static string DriveName(string root)
        {
            return root == "/" ? "C:" : root.TrimEnd('\\', '/');
        }

        /// <summary>Lists the folders directly under Path ("\dir\sub\") on Drive.</summary>
        public override IEnumerable<IDictionary<string, object>> GetInstances(string machine, IDictionary<string, string> where)
        {
            string drive, path;
            if (!where.TryGetValue("Drive", out drive) || !where.TryGetValue("Path", out path))
                throw new ManagementException("Query needs Drive and Path");
            string root = string.Equals(drive, "C:", StringComparison.OrdinalIgnoreCase) ? "/" : drive + "/";
            string local = root + path.Replace('\\', '/').Trim('/');
            if (!Directory.Exists(local))
                yield break;
            foreach (string dir in Directory.GetDirectories(local).OrderBy(d => d))
            {
                string name = System.IO.Path.GetFileName(dir);
                yield return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "Drive", drive.ToLowerInvariant() },
                    { "Path", path },
                    { "FileName", System.IO.Path.GetFileNameWithoutExtension(name) },
                    { "Name", drive.ToLowerInvariant() + path + name },
                    { "Hidden", name.StartsWith(".") }
                };
            }
        }
    }
}
