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
	/// One repository shared by every instance. OnDiscover and OnError lock on this object, so it
	/// must never be replaced once created.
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

	private static string EscapeFilterValue(object value)
	{
		string text = Convert.ToString(value);
		// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal. For
		// example, O'Brien becomes O''Brien.
		return (null == text) ? null : text.Replace("'", "''");
	}

	public override int Discover()
	{
		int num = 0;
		base.GetLogObject().LogDebugMsg(0, 2, "CSQLPluginProxy::Discover", "Entered");
		num = base.Discover(this);
		base.GetLogObject().LogDebugMsg(0, 2, "CSQLPluginProxy::Discover", "Leaving");
		return num;
	}

	public override int OnDiscover(string m_currentNode, string pszResult)
	{
		SQLPluginProxy.SQLRepository repository = null;
		string str;
		DataTable table;
		int num2;
		int num3;
		int num4;
		DataRow row;
		Exception exception;
		DataRow[] rowArray;
		string str2;
		char[] separator;
		DataRow[] rowArray2;
		DataRow row2;
		DataRow[] rowArray3;
		string str4;
		string[] strArray;
		DataTable table2;
		string filterExpression;
		string str7;
		StringReader reader = null;
		table = null;
		str7 = null;
		str = null;
		rowArray3 = null;
		row2 = null;
		filterExpression = null;
		rowArray2 = null;
		table2 = null;
		separator = null;
		strArray = null;
		str2 = null;
		str4 = null;
		rowArray = null;
		row = null;
		exception = null;
		if ((null == pszResult) || (0 == pszResult.Length))
		{
			base.GetLogObject().LogDebugMsg(0, 1, "CSQLPluginProxy::OnDiscover", "Discover result is NULL.");
			return 0;
		}
		Monitor.Enter(m_staticSQLRepository);
		try
		{
			// Parses into a separate set with the same schema, so malformed XML fails before the
			// shared repository is touched.
			repository = new SQLPluginProxy.SQLRepository();
			CPlugin.UpdateSchema(repository);
			reader = new StringReader(pszResult);
			repository.ReadXml(reader);
			table = repository.Tables["Discover"];
			// Only the first Discover row is read. If there is no such row, this throws and the
			// catch block rolls back.
			str7 = table.Rows[0]["IP"] as string;
			num4 = (int) table.Rows[0]["ErrorCode"];
			str = table.Rows[0]["ErrorString"] as string;
			if ((null == str) || (0 == str.Length))
			{
				// An empty error string is stored as "0".
				str = "0";
			}
			// Drops the parsed Discover rows so Merge brings in only instances. The node's status
			// row is updated separately below.
			table.Clear();
			// Deletes shared rows for this IP and each reported instance name, so Merge replaces
			// the entries instead of duplicating them.
			rowArray3 = repository.Instances.Select();
			num3 = rowArray3.Length - 1;
			while (num3 > -1)
			{
				row2 = null;
				row2 = rowArray3[num3];
				filterExpression = string.Format(" SystemName='{0}' AND InstanceName='{1}'", EscapeFilterValue(str7), EscapeFilterValue(row2["InstanceName"]));
				rowArray2 = m_staticSQLRepository.Instances.Select(filterExpression);
				num2 = rowArray2.Length - 1;
				while (num2 > -1)
				{
					rowArray2[num2].Delete();
					num2--;
				}
				num3--;
			}
			m_staticSQLRepository.Merge(repository, false);
			// Setting this re-checks the constraints and throws on a violation, which sends the
			// deletions and merge to RejectChanges.
			m_staticSQLRepository.EnforceConstraints = true;
			table2 = m_staticSQLRepository.Tables["Discover"];
			separator = new char[] { ':' };
			strArray = m_currentNode.Split(separator);
			str2 = null;
			str2 = strArray[0];
			str4 = string.Format("IP= '{0}'", EscapeFilterValue(str2));
			rowArray = table2.Select(str4);
			row = null;
			for (num2 = 0; num2 < rowArray.Length; num2++)
			{
				row = rowArray[num2];
				row["ErrorCode"] = num4;
				row["ErrorString"] = str;
			}
			// Commits the deletions and merge. Until this point, RejectChanges can still restore
			// the deleted rows.
			m_staticSQLRepository.AcceptChanges();
		}
		catch (Exception exception1)
		{
			exception = exception1;
			base.GetLogObject().LogDebugMsg(0, 1, "CSQLPluginProxy::OnDiscover", "Exception Occurred");
			string str5 = null;
			if (exception.Message == null)
			{
				str5 = "";
			}
			else
			{
				str5 = exception.Message;
			}
			base.GetLogObject().LogDebugMsg(0, 1, "CSQLPluginProxy::OnDiscover", str5);
			// Reverts every pending change in the shared set, including edits from OnError or
			// UpdateResult made since the last AcceptChanges.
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
		int num = 0;
		return num;
	}

	public override int Commit()
	{
		int num = 0;
		return num;
	}

	public override int OnCommit(DataTable pCommitTable)
	{
		int num = 0;
		return num;
	}

	public override int GetDataRW(ref DataSet pdataSet)
	{
		// Returns the shared repository itself, the same object discovery locks on.
		pdataSet = m_staticSQLRepository;
		int num = 0;
		return num;
	}

	public override int SetBoundPlugin(CCCommonInterfaces.IPluginRemote pBoundPlugin)
	{
		m_BoundRemotePlugin = pBoundPlugin;
		int num = 0;
		return num;
	}

	public override int GetBoundPlugin(ref CCCommonInterfaces.IPluginRemote ppBoundPlugin)
	{
		ppBoundPlugin = m_BoundRemotePlugin;
		int num = 0;
		return num;
	}

	public override int OnError(DataRow failedrow, Exception ex)
	{
		DataRow row;
		DataTable table;
		DataRow[] rowArray;
		string iD;
		Exception exception;
		int num2;
		string filterExpression;
		string str4;
		string tableName;
		DataTable table2 = null;
		tableName = null;
		table = null;
		iD = null;
		str4 = null;
		filterExpression = null;
		rowArray = null;
		row = null;
		exception = null;
		base.GetLogObject().LogDebugMsg(3, 2, "CSQLPluginProxy::OnError", "Entered");
		Console.WriteLine("OnError");
		Monitor.Enter(m_staticSQLRepository);
		try
		{
			table2 = failedrow.Table;
			tableName = table2.TableName;
			table = null;
			// A failed row from a Commit table marks Commit rows. Any other table marks Discover
			// rows.
			if (0 == string.Compare(tableName, "Commit"))
			{
				table = m_staticSQLRepository.Tables["Commit"];
			}
			else
			{
				table = m_staticSQLRepository.Tables["Discover"];
			}
			iD = failedrow["IP"] as string;
			str4 = string.Format("Discovery failed for the node '{0}'", iD);
			base.GetLogObject().LogDebugMsg(3, 2, "CSQLPluginProxy::OnError", str4);
			filterExpression = string.Format("IP= '{0}'", EscapeFilterValue(iD));
			rowArray = table.Select(filterExpression);
			row = null;
			for (num2 = 0; num2 < rowArray.Length; num2++)
			{
				row = rowArray[num2];
				// Error code 3 marks a node-level failure. These edits stay pending until the next
				// AcceptChanges.
				row["ErrorCode"] = 3;
				row["ErrorString"] = ex.Message;
			}
		}
		catch (Exception exception1)
		{
			exception = exception1;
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
		DataRow row;
		int num;
		DataTable table = null;
		DataRow[] rowArray;
		Exception exception;
		string filterExpression = null;
		rowArray = null;
		row = null;
		exception = null;
		Monitor.Enter(m_staticSQLRepository);
		try
		{
			table = null;
			if (0 != isDiscovery)
			{
				table = m_staticSQLRepository.Tables["Discover"];
			}
			else
			{
				table = m_staticSQLRepository.Tables["Commit"];
			}
			// Rows are matched by ID, not IP. A null msg or mode leaves the existing value in
			// place.
			filterExpression = string.Format("ID= '{0}'", EscapeFilterValue(iD));
			rowArray = table.Select(filterExpression);
			row = null;
			for (num = 0; num < rowArray.Length; num++)
			{
				row = rowArray[num];
				row["ErrorCode"] = hResult;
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
		catch (Exception exception1)
		{
			exception = exception1;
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
		GC.SuppressFinalize(this);
	}
}
