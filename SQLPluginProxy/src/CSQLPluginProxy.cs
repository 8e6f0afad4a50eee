/*
 * Merges the discovery results that a node reports as XML into one repository shared by every
 * instance. Existing instance rows for the same system and instance name are replaced rather than
 * duplicated, and the node's Discover rows are then stamped with the reported error code and
 * string. OnDiscover, OnError and UpdateResult serialize their access by locking on the shared
 * repository. OnError and UpdateResult record outcomes on Discover or Commit rows, and GetDataRW
 * hands out the shared repository itself.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

public class CSQLPluginProxy : CPlugin, IDisposable
{
	// Fields
	private CCCommonInterfaces.IPluginRemote m_BoundRemotePlugin;
	/// <summary>
	/// Shared by all instances and also used as the lock object, so it must be non-null before any
	/// locking method runs. The first constructed instance creates it.
	/// </summary>
	public static SQLPluginProxy.SQLRepository m_staticSQLRepository = null;

	// Methods
	public CSQLPluginProxy() : base("CSQLDiscovery")
	{
		if (null == m_staticSQLRepository)
		{
			m_staticSQLRepository = new SQLPluginProxy.SQLRepository();
			CPlugin.UpdateSchema(m_staticSQLRepository);
		}
	}

	private void Cleanup()
	{
	}

	/// <summary>
	/// Doubles single quotes so the value can sit inside a quoted DataTable filter literal. For
	/// example, O'Brien becomes O''Brien.
	/// </summary>
	private static string EscapeFilterValue(object value)
	{
		string text = Convert.ToString(value);
		return (null == text) ? null : text.Replace("'", "''");
	}

	public override int Discover()
	{
		base.GetLogObject().LogDebugMsg(0, 2, "CSQLPluginProxy::Discover", "Entered");
		int num = base.Discover(this);
		base.GetLogObject().LogDebugMsg(0, 2, "CSQLPluginProxy::Discover", "Leaving");
		return num;
	}

	public override int OnDiscover(string m_currentNode, string pszResult)
	{
		SQLPluginProxy.SQLRepository repository = null;
		string errorString = null;
		DataTable discoverTable = null;
		int nodeRowIndex;
		int instanceIndex;
		int errorCode;
		DataRow nodeRow = null;
		DataRow[] nodeRows = null;
		string nodeIP = null;
		char[] separator = null;
		DataRow[] sharedInstanceRows = null;
		DataRow instanceRow = null;
		DataRow[] reportedInstances = null;
		string nodeFilter = null;
		string[] nodeParts = null;
		DataTable sharedDiscoverTable = null;
		string filterExpression = null;
		string ip = null;
		StringReader reader = null;
		// An empty result returns 0 without touching the shared repository.
		if ((null == pszResult) || (0 == pszResult.Length))
		{
			base.GetLogObject().LogDebugMsg(0, 1, "CSQLPluginProxy::OnDiscover", "Discover result is NULL.");
			return 0;
		}
		Monitor.Enter(m_staticSQLRepository);
		try
		{
			// The XML is parsed into a separate repository with the same schema, so it can be
			// inspected before anything is merged.
			repository = new SQLPluginProxy.SQLRepository();
			CPlugin.UpdateSchema(repository);
			reader = new StringReader(pszResult);
			repository.ReadXml(reader);
			discoverTable = repository.Tables["Discover"];
			// Reads only the first Discover row. If that row or a column is missing, the exception
			// goes to the catch block, which rolls back.
			ip = discoverTable.Rows[0]["IP"] as string;
			errorCode = (int) discoverTable.Rows[0]["ErrorCode"];
			errorString = discoverTable.Rows[0]["ErrorString"] as string;
			if ((null == errorString) || (0 == errorString.Length))
			{
				errorString = "0";
			}
			// Empties the temporary Discover table so the merge adds no Discover rows. The shared
			// Discover rows are updated in place further down.
			discoverTable.Clear();
			reportedInstances = repository.Instances.Select();
			// For each reported instance, this deletes the shared rows with the same SystemName
			// (the reported IP) and InstanceName. The merge then replaces those instances instead
			// of adding duplicates.
			instanceIndex = reportedInstances.Length - 1;
			while (instanceIndex > -1)
			{
				instanceRow = reportedInstances[instanceIndex];
				filterExpression = string.Format(" SystemName='{0}' AND InstanceName='{1}'", EscapeFilterValue(ip), EscapeFilterValue(instanceRow["InstanceName"]));
				sharedInstanceRows = m_staticSQLRepository.Instances.Select(filterExpression);
				int sharedRowIndex = sharedInstanceRows.Length - 1;
				while (sharedRowIndex > -1)
				{
					sharedInstanceRows[sharedRowIndex].Delete();
					sharedRowIndex--;
				}
				instanceIndex--;
			}
			// With preserveChanges set to false, incoming values overwrite matching rows.
			m_staticSQLRepository.Merge(repository, false);
			m_staticSQLRepository.EnforceConstraints = true;
			sharedDiscoverTable = m_staticSQLRepository.Tables["Discover"];
			separator = new char[] { ':' };
			nodeParts = m_currentNode.Split(separator);
			nodeIP = nodeParts[0];
			nodeFilter = string.Format("IP= '{0}'", EscapeFilterValue(nodeIP));
			nodeRows = sharedDiscoverTable.Select(nodeFilter);
			for (nodeRowIndex = 0; nodeRowIndex < nodeRows.Length; nodeRowIndex++)
			{
				nodeRow = nodeRows[nodeRowIndex];
				nodeRow["ErrorCode"] = errorCode;
				nodeRow["ErrorString"] = errorString;
			}
			// Commits the deletions, merged rows and error edits, so a later RejectChanges in this
			// or another call cannot undo them.
			m_staticSQLRepository.AcceptChanges();
		}
		catch (Exception exception)
		{
			base.GetLogObject().LogDebugMsg(0, 1, "CSQLPluginProxy::OnDiscover", "Exception Occurred");
			string message = null;
			if (exception.Message == null)
			{
				message = "";
			}
			else
			{
				message = exception.Message;
			}
			base.GetLogObject().LogDebugMsg(0, 1, "CSQLPluginProxy::OnDiscover", message);
			// Reverts every uncommitted delete, merge and edit since the last AcceptChanges. The
			// method still returns 0.
			m_staticSQLRepository.RejectChanges();
			m_staticSQLRepository.EnforceConstraints = true;
		}
		finally
		{
			Monitor.Exit(m_staticSQLRepository);
		}
		return 0;
	}

	public override int Commit(string currentNode, string pData)
	{
		return 0;
	}

	public override int Commit()
	{
		return 0;
	}

	public override int OnCommit(DataTable pCommitTable)
	{
		return 0;
	}

	public override int GetDataRW(ref DataSet pdataSet)
	{
		// Hands out a reference to the live shared DataSet, so callers' changes skip the lock used
		// here.
		pdataSet = m_staticSQLRepository;
		return 0;
	}

	public override int SetBoundPlugin(CCCommonInterfaces.IPluginRemote pBoundPlugin)
	{
		m_BoundRemotePlugin = pBoundPlugin;
		return 0;
	}

	public override int GetBoundPlugin(ref CCCommonInterfaces.IPluginRemote ppBoundPlugin)
	{
		ppBoundPlugin = m_BoundRemotePlugin;
		return 0;
	}

	public override int OnError(DataRow failedrow, Exception ex)
	{
		DataRow row = null;
		DataTable table = null;
		DataRow[] rowArray = null;
		string iD = null;
		int rowIndex;
		string filterExpression = null;
		string logMessage = null;
		string tableName = null;
		DataTable failedTable = null;
		base.GetLogObject().LogDebugMsg(3, 2, "CSQLPluginProxy::OnError", "Entered");
		Console.WriteLine("OnError");
		Monitor.Enter(m_staticSQLRepository);
		try
		{
			failedTable = failedrow.Table;
			tableName = failedTable.TableName;
			// The comparison is case-sensitive. Any table name other than "Commit" maps to the
			// shared Discover table.
			if (0 == string.Compare(tableName, "Commit"))
			{
				table = m_staticSQLRepository.Tables["Commit"];
			}
			else
			{
				table = m_staticSQLRepository.Tables["Discover"];
			}
			// Rows are matched by the failed row's IP and marked with ErrorCode 3. These edits are
			// not accepted, so a later RejectChanges in OnDiscover would revert them.
			iD = failedrow["IP"] as string;
			logMessage = string.Format("Discovery failed for the node '{0}'", iD);
			base.GetLogObject().LogDebugMsg(3, 2, "CSQLPluginProxy::OnError", logMessage);
			filterExpression = string.Format("IP= '{0}'", EscapeFilterValue(iD));
			rowArray = table.Select(filterExpression);
			for (rowIndex = 0; rowIndex < rowArray.Length; rowIndex++)
			{
				row = rowArray[rowIndex];
				row["ErrorCode"] = 3;
				row["ErrorString"] = ex.Message;
			}
		}
		catch (Exception exception)
		{
			base.GetLogObject().LogDebugMsg(3, 2, "CSQLPluginProxy::OnError", exception.Message);
		}
		finally
		{
			Monitor.Exit(m_staticSQLRepository);
		}
		base.GetLogObject().LogDebugMsg(3, 2, "CSQLPluginProxy::OnError", "Leaving");
		return 0;
	}

	public void UpdateResult(int isDiscovery, string iD, int hResult, string msg, string mode)
	{
		DataRow row = null;
		int rowIndex;
		DataTable table = null;
		DataRow[] rowArray = null;
		string filterExpression = null;
		Monitor.Enter(m_staticSQLRepository);
		try
		{
			// A nonzero value selects Discover. Unlike OnError, rows here are matched on the ID
			// column.
			if (0 != isDiscovery)
			{
				table = m_staticSQLRepository.Tables["Discover"];
			}
			else
			{
				table = m_staticSQLRepository.Tables["Commit"];
			}
			filterExpression = string.Format("ID= '{0}'", EscapeFilterValue(iD));
			rowArray = table.Select(filterExpression);
			for (rowIndex = 0; rowIndex < rowArray.Length; rowIndex++)
			{
				row = rowArray[rowIndex];
				row["ErrorCode"] = hResult;
				// ErrorCode is always overwritten, while a null msg or mode leaves that column
				// unchanged.
				if (null != msg)
				{
					row["ErrorString"] = msg;
				}
				if (null != mode)
				{
					row["Mode"] = mode;
				}
			}
		}
		catch (Exception exception)
		{
			// Rethrows to the caller, and the finally block still releases the lock.
			throw exception;
		}
		finally
		{
			Monitor.Exit(m_staticSQLRepository);
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.Cleanup();
		}
	}

	public sealed override void Dispose()
	{
		this.Dispose(true);
		// Finalization is suppressed because Dispose has already run the cleanup path.
		GC.SuppressFinalize(this);
	}
}
