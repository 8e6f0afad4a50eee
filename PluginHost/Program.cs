using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Microsoft.Win32;
using CommonUtility;
using LogFrmWork;

namespace PluginCore
{
    /// <summary>
    /// The plug-in host of a node: serves every plug-in class (a CPluginRemoteBase) of the
    /// assemblies named on its command line over TCP remoting, each under its class name, on the
    /// port (and address) of the CCF settings. Usage: PluginHost.exe SQLDiscovery
    /// </summary>
    public class Program
    {
        // The plug-ins' message module; CMngResourceUtil keeps their texts in-process.
        public static IntPtr resourceHandle = IntPtr.Zero;

        public static int Main(string[] args)
        {
            RegistryKey regKeyCCF = Registry.LocalMachine.OpenSubKey(CVxCCFInfo.m_cvstrSubKey);
            Hashtable props = new Hashtable();
            props["port"] = (int)regKeyCCF.GetValue(VxRegistry.VXKEY_CCF_INFO_Port);
            string strAddress = regKeyCCF.GetValue(VxRegistry.VXKEY_CCF_INFO_LocalNodeAddress) as string;
            if (strAddress != null)
            {
                props["bindTo"] = strAddress;
            }
            ChannelServices.RegisterChannel(new TcpChannel(props, null, null), false);

            CPluginRemoteBase.m_pSessionLog = new CLogContext(Path.Combine(Path.GetTempPath(), "PluginHost.log"), 4);
            foreach (string strAssembly in args)
            {
                foreach (Type type in Assembly.Load(strAssembly).GetTypes())
                {
                    if (type.IsSubclassOf(typeof(CPluginRemoteBase)) && !type.IsAbstract)
                    {
                        RemotingConfiguration.RegisterWellKnownServiceType(type, type.Name, WellKnownObjectMode.SingleCall);
                        Console.WriteLine("Serving {0} on port {1}", type.Name, props["port"]);
                    }
                }
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
