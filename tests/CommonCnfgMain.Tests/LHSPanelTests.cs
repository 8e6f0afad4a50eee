using System;
using System.Collections;
using System.IO;
using LogFrmWork;
using Xunit;

namespace CommonCnfgMain.Tests
{
	// The left-hand list the engine gives the window with each page (GenerateLHSPanel), on
	// Solutions/LHS.xml: the units run so far, then the default way on; FlushLHS starts anew.
	public class LHSPanelTests
	{
		private class LHSEngine : CEngine
		{
			public LHSEngine() : base(1033)
			{
				m_objLog = new CLogContext(null, 0);
				LoadSolnXML(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EngineTests", "LHS.xml"));
				foreach(CCSolution.ExecutionUnitRow row in m_SolnDataSet.ExecutionUnit)
				{
					m_mapExecNoExecUnit.Add(row.ExecUnitNo, row);
				}
			}

			public ArrayList PanelAfter(params int[] arrUnitsRun)
			{
				foreach(int lUnit in arrUnitsRun)
				{
					m_EUStack.Push(lUnit);
					m_lCurrExecUnit = lUnit;
				}
				return GenerateLHSPanel();
			}
		}

		[Fact]
		public void PanelListsUnitsRunThenTheDefaultWayUpToAFlush()
		{
			Assert.Equal(new object[] { "A", "B", "D" }, new LHSEngine().PanelAfter(1).ToArray());
			Assert.Equal(new object[] { "A", "B", "C" }, new LHSEngine().PanelAfter(1, 2, 3).ToArray());
			Assert.Equal(new object[] { "E" }, new LHSEngine().PanelAfter(1, 2, 4, 5).ToArray());
			// a check that sent the run back to B twice: each entry once
			Assert.Equal(new object[] { "A", "B", "C" }, new LHSEngine().PanelAfter(1, 2, 3, 2, 3, 2, 3).ToArray());
		}
	}
}
