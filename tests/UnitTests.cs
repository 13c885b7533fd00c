/*
 * Every test checks one job of the unit through ICoFluentUnit calls that cross into a separate
 * server process. Each test builds its own Server inside a using block, so it starts from the
 * server's defaults, such as zero iterations and zero temperatures, which the expected numbers
 * rely on. The process ends when the block is left. AssertSolversErrors checks calls that must
 * fail.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Text;
using Xunit;

namespace EVROTRO.Tests
{
	/// <summary>
	/// The unit's jobs, each called from this process on a unit served by a stand-in server.
	/// </summary>
	public class UnitTests
	{
		[Fact]
		public void NameAndDescriptionAreKept()
		{
			using (Server server = new Server())
			{
				// The name and description are set through the remote unit and read back, so both
				// must be kept by the server between calls.
				server.m_unit.setComponentName("second rod");
				server.m_unit.setComponentDescription("a rod kept apart");
				Assert.Equal("second rod", server.m_unit.getComponentName());
				Assert.Equal("a rod kept apart", server.m_unit.getComponentDescription());
			}
		}

		[Fact]
		public void CalculateSweepsTheSetNumberOfIterations()
		{
			using (Server server = new Server())
			{
				ICoFluentUnit unit = server.m_unit;
				// A fresh server starts with zero iterations, so calculate would sweep nothing
				// until setNrIterations is called.
				Assert.Equal(0, unit.getNrIterations());
				unit.setInputParameterValueByIndex(0, 1);
				unit.setNrIterations(1);
				Assert.Equal(1, unit.getNrIterations());
				unit.calculate();
				// One sweep from T = 0 sets T[0] to 1/2 and leaves the rest at 0.
				Assert.Equal(0.0625f, unit.getOutputParameterValueByName("mean-temperature"));
				// Row 1 of the system is -T[0] + 2T[1] - T[2] = 0, so with T[0] = 0.5 it is out by
				// 0.5; every other row balances.
				Assert.Equal(0.5f, unit.getOutputParameterValueByName("residual"));
			}
		}

		[Fact]
		public void InputParametersAreSetByIndexAndByName()
		{
			using (Server server = new Server())
			{
				ICoFluentUnit unit = server.m_unit;
				Assert.Equal(2, unit.getNrInputParameters());
				Assert.Equal("left-temperature", unit.getInputParameterNameByIndex(0));
				Assert.Equal("right-temperature", unit.getInputParameterNameByIndex(1));
				unit.setInputParameterValueByIndex(0, 9);
				// Index 1 and the name "right-temperature" reach the same input, as the names read
				// back above show.
				unit.setInputParameterValueByName("right-temperature", 4);
				// Three hundred sweeps are enough for the mean to reach (9 + 4) / 2 = 6.5 to three
				// decimal places.
				unit.setNrIterations(300);
				unit.calculate();
				// Converged, T runs straight from one end's temperature to the other's.
				Assert.Equal(6.5, unit.getOutputParameterValueByIndex(0), 3);
			}
		}

		[Fact]
		public void OutputParametersAreReadByIndexAndByName()
		{
			using (Server server = new Server())
			{
				ICoFluentUnit unit = server.m_unit;
				Assert.Equal(2, unit.getNrOutputParameters());
				Assert.Equal("mean-temperature", unit.getOutputParameterNameByIndex(0));
				Assert.Equal("residual", unit.getOutputParameterNameByIndex(1));
				// Index 1 is the right end's temperature, and the outputs are read without calling
				// calculate.
				unit.setInputParameterValueByIndex(1, 3);
				// T is still 0, so the residual is b[7] alone.
				Assert.Equal(0f, unit.getOutputParameterValueByIndex(0));
				Assert.Equal(3f, unit.getOutputParameterValueByIndex(1));
				Assert.Equal(3f, unit.getOutputParameterValueByName("residual"));
			}
		}

		[Fact]
		public void CaseAndDataFilesRestoreTheUnit()
		{
			using (Server server = new Server())
			{
				ICoFluentUnit unit = server.m_unit;
				string szCase = Path.Combine(server.m_szFolder, "rod.cas");
				string szData = Path.Combine(server.m_szFolder, "rod.dat");
				unit.setComponentName("saved");
				unit.setInputParameterValueByIndex(0, 2);
				unit.setNrIterations(5);
				unit.calculate();
				// The outputs are copied out before the unit is changed, so they can be compared
				// after loading.
				float[] alfOutputs = { unit.getOutputParameterValueByIndex(0), unit.getOutputParameterValueByIndex(1) };
				unit.saveCase(szCase);
				unit.saveData(szData);
				unit.setComponentName("changed");
				unit.setInputParameterValueByIndex(0, 7);
				unit.setNrIterations(1);
				unit.calculate();
				// The case file brings back settings such as the name and the iteration count. The
				// data file brings back the results, so the outputs equal the saved ones exactly,
				// not those of the one-iteration run.
				unit.loadCase(szCase);
				unit.loadData(szData);
				Assert.Equal("saved", unit.getComponentName());
				Assert.Equal(5, unit.getNrIterations());
				Assert.Equal(alfOutputs, new[] { unit.getOutputParameterValueByIndex(0), unit.getOutputParameterValueByIndex(1) });
			}
		}

		[Fact]
		public void ResidualsReportListsTheLastCalculation()
		{
			using (Server server = new Server())
			{
				ICoFluentUnit unit = server.m_unit;
				Assert.Equal(1, unit.getNrReports());
				Assert.Equal("residuals", unit.getReportNameByIndex(0));
				Assert.NotEmpty(unit.getReportDescription("residuals"));
				unit.setInputParameterValueByIndex(0, 4);
				unit.setNrIterations(2);
				unit.calculate();
				// Each line gives an iteration number and its residual. With a left temperature of
				// 4 the first sweep leaves a residual of 2, half the left temperature, as in
				// CalculateSweepsTheSetNumberOfIterations.
				Assert.Equal("1 2\n2 1\n", Encoding.ASCII.GetString(unit.getReportBuffer("residuals", "txt")));
			}
		}

		[Fact]
		public void SparseLinearSystemArrivesWhole()
		{
			using (Server server = new Server())
			{
				Assert.Equal(new[] { "temperature" }, server.m_unit.getSparseLinearSystemNames());
				CoSparseLinearSystemStorage storage = server.m_unit.getSparseLinearSystem("temperature");
				CoSparseMatrixLayoutHeader header = storage.m_sparseMatrixLayoutHeader;
				// Eight rows, one per temperature, and fourteen neighbour links between them.
				Assert.Equal(new[] { 8, 14, 1 }, new[] { header.m_iNrRowBlocks, header.m_iNrOffDiagonalElements, header.m_iNrEquations });
				// The first nine entries rise from 0 to 14 and mark where each row's neighbours
				// begin. The fourteen that follow are the neighbours: row 0 has only 1, rows 1 to
				// 6 have the rows on either side, and row 7 has only 6.
				Assert.Equal(new[] { 0, 1, 3, 5, 7, 9, 11, 13, 14, 1, 0, 2, 1, 3, 2, 4, 3, 5, 4, 6, 5, 7, 6 }, storage.m_aiLayoutBuffer);
				// Eight diagonal coefficients of 2, then one coefficient of -1 for each neighbour
				// link.
				Assert.Equal(Enumerable.Repeat(2.0, 8).Concat(Enumerable.Repeat(-1.0, 14)), storage.m_alfCoefficientBuffer);
			}
		}

		[Fact]
		public void LoggerIsCalledBackUpToTheMaximumVerbosity()
		{
			using (Server server = new Server())
			{
				ICoFluentUnit unit = server.m_unit;
				RecordingLogger logger = new RecordingLogger();
				unit.setLoggingObject(logger);
				unit.setNrIterations(2);
				unit.calculate();
				// After this, verbosity-1 messages are dropped, but the popup still arrives, so
				// the list holds two log lines and two popups.
				unit.setMaximumVerbosity(0);
				unit.calculate();
				Assert.Equal(new[] { "1 iteration 1: residual 0", "1 iteration 2: residual 0", "popup calculation finished after 2 iterations",
					"popup calculation finished after 2 iterations" }, logger.m_aszMessages);
			}
		}

		[Fact]
		public void CapeUnitControllerArrivesAsARemoteReference()
		{
			using (Server server = new Server())
			{
				// A transparent proxy shows that the controller stays in the server and is reached
				// by remoting, not copied.
				Assert.True(RemotingServices.IsTransparentProxy(server.m_unit.getCapeUnitControllerInstance()));
			}
		}

		[Fact]
		public void TerminateEndsTheServerProcess()
		{
			using (Server server = new Server())
			{
				server.m_unit.terminate();
				// The wait is given ten seconds. Once the process has exited, Dispose skips Kill.
				Assert.True(server.m_process.WaitForExit(10000));
			}
		}

		[Fact]
		public void WrongInputRaisesTheSolversError()
		{
			using (Server server = new Server())
			{
				ICoFluentUnit unit = server.m_unit;
				// This file is never created in the new folder, so both loads fail.
				string szMissing = Path.Combine(server.m_szFolder, "missing");
				AssertSolversErrors(
					("setInputParameterValueByName", () => unit.setInputParameterValueByName("middle-temperature", 1)),
					("getOutputParameterValueByName", () => unit.getOutputParameterValueByName("maximum-temperature")),
					("getInputParameterNameByIndex", () => unit.getInputParameterNameByIndex(2)),
					("getOutputParameterValueByIndex", () => unit.getOutputParameterValueByIndex(-1)),
					("getReportDescription", () => unit.getReportDescription("fluxes")),
					("getReportBuffer", () => unit.getReportBuffer("residuals", "pdf")),
					("getSparseLinearSystem", () => unit.getSparseLinearSystem("pressure")),
					("loadCase", () => unit.loadCase(szMissing)),
					("loadData", () => unit.loadData(szMissing)));
			}
		}

		/// <summary>
		/// Each call raises EFluentGenericError naming its command and saying what is wrong.
		/// </summary>
		internal static void AssertSolversErrors(params (string, Action)[] p_aCalls)
		{
			// Each pair's text must equal the error's command, so it names the method that the
			// action calls.
			foreach ((string szCommand, Action call) in p_aCalls)
			{
				// Assert.Throws needs this exact type, so a derived error type would fail the
				// test.
				EFluentGenericError error = Assert.Throws<EFluentGenericError>(call);
				Assert.Equal(szCommand, error.command);
				Assert.NotEmpty(error.errorInfo);
			}
		}
	}
}
