using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CommonUtility;
using Xunit;

namespace CommonCnfgMain.Tests
{
	// Runs CommonCnfgMain.exe as its user does (mono, from bin/, silent) on the solutions in
	// Solutions/ and checks what the steps and the console container print and the exit code.
	public class EngineTests
	{
		/// <summary>
		/// The engine runs with bin/ as its working directory, so the relative solution paths in
		/// the tests resolve against it.
		/// </summary>
		private static readonly string s_strBin = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// Returns the exit code and the output lines, without carriage returns and with blank
		/// lines dropped. The test fails if the engine has not ended after 60 seconds.
		/// </summary>
		private static (int, string[]) RunEngine(string strArgs)
		{
			ProcessStartInfo psi = new ProcessStartInfo("mono", "CommonCnfgMain.exe " + strArgs);
			psi.WorkingDirectory = s_strBin;
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			// Mono then resolves file names without regard to case and accepts backslash
			// separators.
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using(Process p = Process.Start(psi))
			{
				// Output is read while the process runs. Otherwise a full pipe would block the
				// engine, and WaitForExit would time out.
				System.Threading.Tasks.Task<string> tOut = p.StandardOutput.ReadToEndAsync();
				bool bEnded = p.WaitForExit(60000);
				if(!bEnded)
				{
					// The engine is killed before the assert throws, so a hung engine does not
					// outlive the test.
					p.Kill();
				}
				Assert.True(bEnded, "engine did not end");
				string strOut = tOut.Result;
				return (p.ExitCode, strOut.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray());
			}
		}

		[Fact]
		public void SilentRunBindsInputsAndFollowsFilterVarToNextExecUnit()
		{
			// Unit 1 fills step 1; Pick = 'B' selects unit 3 over unit 2; the page of unit 3 gets
			// C,B (filtered, sorted) and X,Y (Values); unit 4 copies them, sets X to 70, deletes Y.
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Flow.xml -q");
			Assert.Equal(new[] { "Page: Confirm", "Report: C=3 B=2 X=70" }, arrLines);
			Assert.Equal(0, iCode);
		}

		[Fact]
		public void WindowRunTakesNextOfThePageToTheNextUnitAndClosesAtTheEnd()
		{
			// Without -q: the page, shown in the window, presses its Next button itself
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Window.xml");
			Assert.Equal(new[] { "Next: One", "Report:", "Window closed" }, arrLines);
			Assert.Equal(0, iCode);
		}

		[Fact]
		public void StartExecUnitAndInputXmlAreTaken()
		{
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Flow.xml -e 2 -i EngineTests/Input.xml -q");
			Assert.Equal(new[] { "Report: Q=5" }, arrLines);
			Assert.Equal(0, iCode);
		}

		[Fact]
		public void CancelOnAPageAbortsTheRunningStepAndEndsTheRun()
		{
			Stopwatch sw = Stopwatch.StartNew();
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Cancel.xml -q");
			Assert.Equal(new[] { "Page: Cancelled" }, arrLines);
			// The 30-second limit is below the 60 seconds RunEngine waits. A step that is not
			// aborted fails here and not as a hang.
			Assert.True(sw.Elapsed.TotalSeconds < 30, "the waiting step was not aborted");
			Assert.Equal(0, iCode);
		}

		[Fact]
		public void BackReturnsToThePreviousPageAndResetsTheLeftUnit()
		{
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Back.xml -q");
			Assert.Equal(new[] { "Page: One", "Report:", "Page: Two", "Reset: ", "Reset: BackOnce",
				"Page: One", "Report:", "Page: Two" }, arrLines);
			Assert.Equal(0, iCode);
		}

		[Fact]
		public void StepFailureShowsItsMessageAndStopsWithExitCode1()
		{
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Fail.xml -q");
			Assert.Equal(new[] { "Report:", "Configuration Wizard: V-52410-301-256", "failed on purpose" }, arrLines);
			Assert.Equal(1, iCode);
		}

		[Fact]
		public void InputThatCannotBeBoundEndsTheRunWithExitCode1()
		{
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Bind.xml -q");
			Assert.Equal("Configuration Wizard: V-52410-301-1", arrLines[0]);
			Assert.StartsWith("System.FormatException", arrLines[1]);
			Assert.DoesNotContain(arrLines, l => l.StartsWith("Report:"));
			Assert.Equal(1, iCode);
		}

		[Fact]
		public void SingleInstanceSolutionRunningShowsInstanceExists()
		{
			// This process holds the lock a first engine would hold; the engine is another process.
			Assert.True(CInstanceLock.Acquire("EngineSingle"));
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Single.xml -q");
			Assert.Equal(new[] { "Configuration Wizard: Another instance of EngineSingle is already running." }, arrLines);
			Assert.Equal(1, iCode);
		}

		[Fact]
		public void MissingSolutionFileIsReportedWithItsMessageAndCode()
		{
			(int iCode, string[] arrLines) = RunEngine("-s EngineTests/Missing.xml -q");
			Assert.Equal("The XML file was not found.: V-52410-301-4", arrLines[0]);
			Assert.Contains(arrLines, l => l.Contains("FileNotFoundException"));
			Assert.Equal(4, iCode);	//ERR_EXTWIZXMLFILENOTFOUND 0xC12D0004, low byte
		}

		[Theory]
		[InlineData("-s EngineTests/Flow.xml -q -x")]
		[InlineData("-q -e 1")]
		[InlineData("-s EngineTests/Flow.xml -e one -q")]
		public void BadCommandLineIsReportedWithItsMessageAndCode(string strArgs)
		{
			(int iCode, string[] arrLines) = RunEngine(strArgs);
			// Each case has a different fault: an unknown switch, a missing -s, or a non-numeric
			// -e. All three must give the same message and code 3.
			Assert.Equal(new[] { "Configuration Wizard: V-52410-301-3",
				"The command line is not valid. Usage: CommonCnfgMain.exe -s <solution xml> [-e <execution unit>] [-i <input xml>] [-q]" }, arrLines);
			Assert.Equal(3, iCode);	//ERR_EXTWIZINVALIDARGS 0xC12D0003, low byte
		}
	}
}
