/*
 * Runs SQL discovery against the node that NodeFixture starts, which xUnit creates once for this
 * class and disposes after its last test. Most tests go through Discover, which fills the proxy's
 * Discover table with one row per request and reads the results back from the same DataSet as an
 * SQLRepository. The last two tests call a CSQLDiscovery object directly through DiscoverOn,
 * passing the request as XML text. The deep-discovery test marks SQL2008 as Running for its own
 * run and sets it back to Stopped in finally, so the other tests always see it stopped.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Threading;
using SQLPluginProxy;
using Xunit;

namespace SQLDiscovery.Tests
{
	public class SQLDiscoveryTests : IClassFixture<NodeFixture>
	{
		/// <summary>
		/// In a deep discovery that meets a stopped instance, the instance's row gets the first
		/// code and the Discover row gets the second.
		/// </summary>
		private const int SQL_DISCOVERY_FAILED = -1053753337;
		private const int SQL_DBMSDRVR_NOT_LICENSED = -1053753334;
		/// <summary>
		/// Used both as the IP of each request and as the SystemName the node writes into result
		/// rows, so the Instance and Database selects match on it.
		/// </summary>
		private static readonly string s_strNode = Environment.MachineName;

		// What the SQL wizard does: one Discover row per node, then the proxy's Discover.
		private static (int, SQLRepository) Discover(params object[][] arrRequests)
		{
			CSQLPluginProxy plugin = new CSQLPluginProxy();
			DataSet dataSet = null;
			// Starting from null lets the proxy hand back its own DataSet by ref; Clear then
			// empties every table, so the request holds only the rows added below.
			plugin.GetDataRW(ref dataSet);
			dataSet.Clear();
			foreach (object[] arrRequest in arrRequests)
			{
				DataRow row = dataSet.Tables["Discover"].NewRow();
				row["IP"] = arrRequest[0];
				// A one-element request sets only IP; a three-element request also sets Recursive
				// and Filter, which otherwise keep their column defaults.
				if (arrRequest.Length > 1)
				{
					row["Recursive"] = arrRequest[1];
					row["Filter"] = arrRequest[2];
				}
				dataSet.Tables["Discover"].Rows.Add(row);
			}
			// The rows of the same DataSet come back carrying ErrorCode and ErrorString, and the
			// result tables are read beside them through the cast.
			int iRc = plugin.Discover();
			return (iRc, (SQLRepository)dataSet);
		}

		private static void SetService(string strName, string strState)
		{
			// Writes the state plus a newline to a file named after the service under
			// CC_SERVICES_DIR, which switches an instance between Running and Stopped.
			File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("CC_SERVICES_DIR"), strName), strState + "\n");
		}

		private static SQLRepository.InstancesRow Instance(SQLRepository rep, string strName)
		{
			// Single throws unless exactly one row matches both this node and the name, so a
			// missing or duplicated instance fails the test here.
			return rep.Instances.Select(string.Format("SystemName='{0}' AND InstanceName='{1}'", s_strNode, strName)).Cast<SQLRepository.InstancesRow>().Single();
		}

		[Fact]
		public void DiscoveryOfThisMachineReturnsTheSeededInstances()
		{
			(int iRc, SQLRepository rep) = Discover(new object[] { s_strNode });

			Assert.Equal(0, iRc);
			Assert.Equal(0, (int)rep.Tables["Discover"].Rows[0]["ErrorCode"]);
			// A shallow discovery returns both seeded instances but no databases, as the last
			// assertion checks.
			Assert.Equal(2, rep.Instances.Count);
			SQLRepository.InstancesRow row2005 = Instance(rep, "MSSQLSERVER");
			Assert.Equal("MSSQL.1", row2005.InstanceID);
			Assert.Equal("SQLServer2005", row2005.SQLVersion);
			Assert.True(row2005.IsInstanceOnline);
			Assert.True(row2005.IsFTSServiceInstalled);
			Assert.False(row2005.IsSQLFilestreamEnabled);
			Assert.Equal(@"C:\Program Files\Microsoft SQL Server\MSSQL.1\MSSQL\Data\master.mdf", row2005.MasterDBFilePath);
			Assert.Equal(@"C:\Program Files\Microsoft SQL Server\MSSQL.1\MSSQL\Data\mastlog.ldf", row2005.MasterDBLogPath);
			SQLRepository.InstancesRow row2008 = Instance(rep, "SQL2008");
			Assert.Equal("SQLServer2008", row2008.SQLVersion);
			Assert.False(row2008.IsInstanceOnline);
			Assert.False(row2008.IsFTSServiceInstalled);
			Assert.True(row2008.IsSQLFilestreamEnabled);
			Assert.Equal(@"C:\Program Files\Microsoft SQL Server\MSAS10.SQL2008\OLAP\Data", row2008.OLAPDataDirectory);
			Assert.Equal(0, rep.Database.Rows.Count);
		}

		[Fact]
		public void FilterLimitsTheInstances()
		{
			(int iRc, SQLRepository rep) = Discover(new object[] { s_strNode, false, "SQL2008,Unknown," });

			Assert.Equal(0, iRc);
			// The filter is a comma-separated list ending in a comma; Unknown matches no instance
			// and adds nothing, so only SQL2008 comes back.
			Assert.Equal(new[] { "SQL2008" }, rep.Instances.Select().Select(r => (string)r["InstanceName"]).ToArray());
		}

		[Fact]
		public void DeepDiscoveryReturnsTheDatabasesFilesAndFilegroups()
		{
			// Without this, SQL2008 would be stopped and its deep discovery would fail, as the
			// next test expects.
			SetService("mssql$sql2008", "Running");
			try
			{
				(int iRc, SQLRepository rep) = Discover(new object[] { s_strNode, true, "MSSQLSERVER,SQL2008," });

				Assert.Equal(0, iRc);
				Assert.Equal(0, (int)rep.Tables["Discover"].Rows[0]["ErrorCode"]);
				// Ordinal order puts upper case before lower case, so Sales sorts before master
				// ('S' is 83, 'm' is 109), and Orders before master.
				Assert.Equal(new[] { "MSSQLSERVER/Sales", "MSSQLSERVER/master", "SQL2008/Orders", "SQL2008/master" },
					rep.Database.Select("SystemName='" + s_strNode + "'").Cast<SQLRepository.DatabaseRow>().Select(r => r.InstanceName + "/" + r.DatabaseName).OrderBy(s => s, StringComparer.Ordinal).ToArray());
				// Each file appears as its name followed by its type; ordinal sorting orders them
				// here by drive letter, F, L, then S.
				Assert.Equal(new[] { @"F:\SQLStream\Orders_docs FILESTREAM", @"L:\SQLLogs\Orders_log.ldf LOG", @"S:\SQLData\Orders.mdf ROWS", @"S:\SQLData\Orders_2.ndf ROWS" },
					rep.DatabaseFiles.Select("DatabaseName='Orders'").Cast<SQLRepository.DatabaseFilesRow>().Select(r => r.DatabaseFileName + " " + r.DatabaseFileType).OrderBy(s => s, StringComparer.Ordinal).ToArray());
				Assert.Equal(new[] { "ARCHIVE", "DOCS", "PRIMARY" },
					rep.DatabaseFileGroups.Select("InstanceName='SQL2008' AND DatabaseName='Orders'").Select(r => (string)r["FileGroupName"]).OrderBy(s => s, StringComparer.Ordinal).ToArray());
			}
			finally
			{
				SetService("mssql$sql2008", "Stopped");
			}
		}

		[Fact]
		public void DeepDiscoveryOfAStoppedInstanceMarksThatInstance()
		{
			(int iRc, SQLRepository rep) = Discover(new object[] { s_strNode, true, "MSSQLSERVER,SQL2008," });

			// The call as a whole still returns 0; the stopped SQL2008 shows up only in the
			// Discover row's code and message and on its own instance row, while MSSQLSERVER's two
			// databases are still listed.
			Assert.Equal(0, iRc);
			DataRow rowDiscover = rep.Tables["Discover"].Rows[0];
			Assert.Equal(SQL_DBMSDRVR_NOT_LICENSED, (int)rowDiscover["ErrorCode"]);
			Assert.EndsWith(": SQL2008", (string)rowDiscover["ErrorString"]);
			Assert.Equal(SQL_DISCOVERY_FAILED, (int)Instance(rep, "SQL2008")["ErrorCode"]);
			Assert.Equal(0, (int)Instance(rep, "MSSQLSERVER")["ErrorCode"]);
			Assert.Equal(2, rep.Database.Select("InstanceName='MSSQLSERVER'").Length);
		}

		[Fact]
		public void UnreachableNodeIsReportedThroughOnErrorAndTheOtherNodesStillAnswer()
		{
			(int iRc, SQLRepository rep) = Discover(new object[] { "no-such-node.invalid" }, new object[] { s_strNode });

			// The unreachable node makes the overall result non-zero and carries its own code,
			// while the reachable node's row stays 0 with both instances listed.
			Assert.NotEqual(0, iRc);
			DataRow rowBad = rep.Tables["Discover"].Select("IP='no-such-node.invalid'").Single();
			Assert.Equal(3, (int)rowBad["ErrorCode"]);
			Assert.Equal(0, (int)rep.Tables["Discover"].Select("IP='" + s_strNode + "'").Single()["ErrorCode"]);
			Assert.Equal(2, rep.Instances.Count);
		}

		// One plug-in object called directly, so it can take several calls (SingleCall makes one per call).
		private static (int, string) DiscoverOn(CSQLDiscovery discovery, string strRequest)
		{
			// Discover takes the request XML by ref and replaces it with the result XML, which is
			// what gets returned; if Discover throws, CloseSession is not reached.
			int hSession = 0;
			discovery.OpenSession(ref hSession);
			// strRequest is placed raw after the IP element, so callers pass ready-made Recursive
			// and Filter elements.
			string strXML = "<DiscoverDataset><Discover><IP>" + s_strNode + "</IP>" + strRequest + "</Discover></DiscoverDataset>";
			int iRc = discovery.Discover(hSession, ref strXML);
			discovery.CloseSession(hSession);
			return (iRc, strXML);
		}

		[Fact]
		public void ASecondDiscoveryOnTheSameObjectIsNotSpoiledByTheFirst()
		{
			CSQLDiscovery discovery = new CSQLDiscovery();
			(int iFirst, string strFirst) = DiscoverOn(discovery, "<Recursive>true</Recursive><Filter>SQL2008</Filter>");
			// The second call uses the same object with only a filter, and must report success
			// with one instance and no databases rather than echo the first call's failure or
			// recursion.
			Assert.Equal(SQL_DBMSDRVR_NOT_LICENSED, iFirst);

			(int iRc, string strXML) = DiscoverOn(discovery, "<Filter>MSSQLSERVER</Filter>");

			Assert.Equal(0, iRc);
			SQLRepository rep = new SQLRepository();
			// The result XML is loaded into a fresh repository prepared by CPlugin.UpdateSchema,
			// so Discover and Instances are read as tables.
			CPlugin.UpdateSchema(rep);
			rep.ReadXml(new StringReader(strXML));
			Assert.Equal("SQL discovery completed successfully.", rep.Tables["Discover"].Rows[0]["ErrorString"]);
			Assert.Equal(1, rep.Instances.Count);
			Assert.Equal("MSSQLSERVER", rep.Instances[0].InstanceName);
			Assert.Equal(0, rep.Database.Rows.Count);
		}

		[Fact]
		public void ABadRequestLeavesTheRepositoryUnlocked()
		{
			CSQLDiscovery discovery = new CSQLDiscovery();
			// 'maybe' is not a boolean, so the request fails with FormatException.
			Assert.Throws<FormatException>(() => DiscoverOn(discovery, "<Recursive>maybe</Recursive>"));

			int iRc = -1;
			// A second object on another thread must finish within 20 seconds and succeed; a lock
			// still held by the failed call would make Join time out.
			Thread t = new Thread(() => iRc = DiscoverOn(new CSQLDiscovery(), "").Item1);
			t.Start();
			Assert.True(t.Join(20000), "the repository stayed locked");
			Assert.Equal(0, iRc);
		}
	}
}
