using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SQLDiscovery.Tests
{
	// Starts the SQL Server stand-in (stubs/sqlserver) and the node's PluginHost serving
	// CSQLDiscovery on 127.0.0.1, as the README says, and stops them at the end. Test runs that
	// start a node take turns by holding port 7473; one that ends at once found its port taken
	// by a node started by hand, which answers instead.
	public class NodeFixture : IDisposable
	{
		public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
		private readonly Process m_procSql, m_procHost;
		private readonly TcpListener m_lstTurn = new TcpListener(IPAddress.Loopback, 7473);

		public NodeFixture()
		{
			for (DateTime dtEnd = DateTime.UtcNow.AddMinutes(10); ; Thread.Sleep(500))
			{
				try
				{
					m_lstTurn.Start();
					break;
				}
				catch (SocketException) when (DateTime.UtcNow < dtEnd)
				{
				}
			}
			string strStubs = Path.Combine(Bin, "..", "stubs", "sqlserver");
			m_procSql = Start("python3", string.Format("\"{0}\" \"{1}\"", Path.Combine(strStubs, "tds_responder.py"), Path.Combine(strStubs, "databases.txt")), "ready", 1433);
			m_procHost = Start("mono", "PluginHost.exe SQLDiscovery", "Serving CSQLDiscovery", 7474);
		}

		private static Process Start(string strFile, string strArgs, string strReady, int iPort)
		{
			ProcessStartInfo psi = new ProcessStartInfo(strFile, strArgs);
			psi.WorkingDirectory = Bin;
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			Process p = Process.Start(psi);
			string strLine;
			while ((strLine = p.StandardOutput.ReadLine()) != null && !strLine.StartsWith(strReady))
			{
			}
			if (strLine == null)
			{
				new TcpClient("127.0.0.1", iPort).Close();
				return null;
			}
			return p;
		}

		public void Dispose()
		{
			m_procHost?.Kill();
			m_procSql?.Kill();
			m_procHost?.WaitForExit();
			m_procSql?.WaitForExit();
			m_lstTurn.Stop();
		}
	}
}
