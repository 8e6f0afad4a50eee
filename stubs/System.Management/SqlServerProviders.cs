// Stands in for SQL Server's WMI class FilestreamSettings (root\Microsoft\SqlServer\
// ComputerManagement10): one instance per SQL Server instance of this machine (the Instance
// Names\SQL key of the registry), its level and share kept where SQL Server keeps them, the
// instance's MSSQLServer\Filestream key (EnableLevel, ShareName). EnableFilestream sets them and
// publishes the share (LanmanServer\Shares, which the Netapi32 stand-in lists) from level 2 on.
using System.Collections.Generic;
using Microsoft.Win32;

namespace System.Management
{
    internal class FilestreamSettingsProvider : WmiProvider
    {
        const string InstanceNamesKey = @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL";
        const string FilestreamKey = @"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer\Filestream";
        const string SharesKey = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Shares";

        public override string Namespace { get { return @"root\Microsoft\SqlServer\ComputerManagement10"; } }

        public override string ClassName { get { return "FilestreamSettings"; } }

        public override IEnumerable<IDictionary<string, object>> GetInstances(string machine, IDictionary<string, string> where)
        {
            using (RegistryKey names = Registry.LocalMachine.OpenSubKey(InstanceNamesKey))
            {
                foreach (string instance in names == null ? new string[0] : names.GetValueNames())
                {
                    string id = (string)names.GetValue(instance);
                    using (RegistryKey fs = Registry.LocalMachine.OpenSubKey(string.Format(FilestreamKey, id)))
                    {
                        yield return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                        {
                            { "InstanceName", instance },
                            { "AccessLevel", fs == null ? 0 : Convert.ToInt32(fs.GetValue("EnableLevel", 0)) },
                            { "ShareName", fs == null ? "" : (string)fs.GetValue("ShareName", "") },
                            { "InstanceID", id }
                        };
                    }
                }
            }
        }

        /// <summary>EnableFilestream(level, share): 0 on success.</summary>
        public override object InvokeMethod(string machine, IDictionary<string, object> instance, string methodName, object[] args)
        {
            if (!string.Equals(methodName, "EnableFilestream", StringComparison.OrdinalIgnoreCase))
                return base.InvokeMethod(machine, instance, methodName, args);
            int level = Convert.ToInt32(args[0]);
            string share = (string)args[1];
            if (level < 0 || level > 3)
                throw new ManagementException("Invalid parameter");
            using (RegistryKey fs = Registry.LocalMachine.CreateSubKey(string.Format(FilestreamKey, instance["InstanceID"])))
            using (RegistryKey shares = Registry.LocalMachine.CreateSubKey(SharesKey))
            {
                string oldShare = (string)fs.GetValue("ShareName", "");
                if (oldShare.Length > 0)
                    shares.DeleteValue(oldShare, false);
                fs.SetValue("EnableLevel", level, RegistryValueKind.DWord);
                fs.SetValue("ShareName", share ?? "");
                if (level >= 2 && !string.IsNullOrEmpty(share))
                    shares.SetValue(share, new[] { "Path=" + instance["InstanceName"], "Type=0" }, RegistryValueKind.MultiString);
            }
            instance["AccessLevel"] = level;
            return (uint)0;
        }
    }
}
