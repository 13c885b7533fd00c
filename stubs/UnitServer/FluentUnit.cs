// Stand-in for one unit of the solver, which is not rebuilt here: a rod of 8 cells whose
// temperatures T solve the linear system "temperature", A T = b, by Jacobi sweeps. Everything it
// answers is worked out from what the caller sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace EVROTRO.UnitServer
{
	/// <summary>
	/// The rod: A is tridiagonal (diagonal 2, each neighbour -1), b[0] is the left temperature,
	/// b[7] the right one and every other b is 0.
	/// </summary>
	public class FluentUnit : MarshalByRefObject, ICoFluentUnit
	{
		const int NrCells = 8;
		static readonly string[] s_aszInputNames = { "left-temperature", "right-temperature" };
		static readonly string[] s_aszOutputNames = { "mean-temperature", "residual" };
		static readonly string[] s_aszReportNames = { "residuals" };
		static readonly string[] s_aszReportFormats = { "txt" };
		static readonly string[] s_aszSystemNames = { "temperature" };

		string m_szName = "rod";
		string m_szDescription = "A rod of 8 cells between two fixed temperatures";
		int m_iNrIterations;
		readonly float[] m_afInputs = new float[s_aszInputNames.Length];
		double[] m_alfTemperatures = new double[NrCells];
		readonly List<double> m_alfResiduals = new List<double>();
		ICoLogger m_iCoLogger;
		int m_iMaximumVerbosity = 1;

		/// <summary>
		/// The scheme controller's rpvars, kept here since they are saved with the case.
		/// </summary>
		internal readonly Dictionary<string, string> m_rpVars = new Dictionary<string, string>();

		/// <summary>
		/// Set by terminate(); the server process ends when it is.
		/// </summary>
		internal readonly ManualResetEvent m_evTerminated = new ManualResetEvent(false);

		/// <summary>
		/// The one scheme controller of this unit.
		/// </summary>
		readonly FluentSchemeController m_schemeController;

		public FluentUnit()
		{
			m_schemeController = new FluentSchemeController(this);
		}

		/// <summary>
		/// The unit lives as long as the server, not for a lease.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// The solver's error for a wrong input to p_szCommand.
		/// </summary>
		internal static EFluentGenericError Error(string p_szCommand, string p_szErrorInfo)
		{
			return new EFluentGenericError { errorType = 1, command = p_szCommand, errorInfo = p_szErrorInfo, commandOutput = "" };
		}

		static int CheckIndex(string p_szCommand, int p_iIndex, string[] p_aszNames)
		{
			if (p_iIndex < 0 || p_iIndex >= p_aszNames.Length)
				throw Error(p_szCommand, "index " + p_iIndex + " is out of range 0.." + (p_aszNames.Length - 1));
			return p_iIndex;
		}

		static int IndexOf(string p_szCommand, string[] p_aszNames, string p_szName)
		{
			int iIndex = Array.IndexOf(p_aszNames, p_szName);
			if (iIndex < 0)
				throw Error(p_szCommand, "unknown name " + p_szName);
			return iIndex;
		}

		/// <summary>
		/// Fails as the solver does when p_szFileName is missing.
		/// </summary>
		internal static void CheckFile(string p_szCommand, string p_szFileName)
		{
			if (!File.Exists(p_szFileName))
				throw Error(p_szCommand, "no file " + p_szFileName);
		}

		void Log(int p_iVerbosity, string p_szMessage)
		{
			if (m_iCoLogger != null && p_iVerbosity <= m_iMaximumVerbosity)
				m_iCoLogger.logMessage(p_iVerbosity, p_szMessage);
		}

		double Source(int p_iCell)
		{
			return p_iCell == 0 ? m_afInputs[0] : p_iCell == NrCells - 1 ? m_afInputs[1] : 0;
		}

		static double Neighbours(double[] p_alfT, int p_iCell)
		{
			return (p_iCell > 0 ? p_alfT[p_iCell - 1] : 0) + (p_iCell < NrCells - 1 ? p_alfT[p_iCell + 1] : 0);
		}

		/// <summary>
		/// max |b - A T| of the current temperatures.
		/// </summary>
		double Residual()
		{
			return Enumerable.Range(0, NrCells).Max(i => Math.Abs(Source(i) - 2 * m_alfTemperatures[i] + Neighbours(m_alfTemperatures, i)));
		}

		/// <summary>
		/// What the solver prints after iteration p_iIteration.
		/// </summary>
		static string IterationLine(int p_iIteration, double p_lfResidual)
		{
			return FormattableString.Invariant($"iteration {p_iIteration}: residual {p_lfResidual}");
		}

		/// <summary>
		/// What the solver printed in the last calculate(), a line for each iteration.
		/// </summary>
		internal string IterationLines()
		{
			return string.Concat(m_alfResiduals.Select((r, k) => IterationLine(k + 1, r) + "\n"));
		}

		public string getComponentName()
		{
			return m_szName;
		}

		public void setComponentName(string p_szName)
		{
			m_szName = p_szName;
		}

		public string getComponentDescription()
		{
			return m_szDescription;
		}

		public void setComponentDescription(string p_szDescription)
		{
			m_szDescription = p_szDescription;
		}

		public void calculate()
		{
			m_alfResiduals.Clear();
			for (int k = 1; k <= m_iNrIterations; k++)
			{
				double[] alfT = m_alfTemperatures;
				m_alfTemperatures = Enumerable.Range(0, NrCells).Select(i => (Source(i) + Neighbours(alfT, i)) / 2).ToArray();
				m_alfResiduals.Add(Residual());
				Log(1, IterationLine(k, m_alfResiduals[k - 1]));
			}
			if (m_iCoLogger != null)
				m_iCoLogger.popupMessage("calculation finished after " + m_alfResiduals.Count + " iterations");
		}

		public void setNrIterations(int p_lNrIterations)
		{
			m_iNrIterations = p_lNrIterations;
		}

		public int getNrIterations()
		{
			return m_iNrIterations;
		}

		/// <summary>
		/// Lines: name, description, iterations, each input value, then each rpvar as "NAME VALUE".
		/// </summary>
		public void loadCase(string p_szCaseFileName)
		{
			CheckFile("loadCase", p_szCaseFileName);
			string[] aszLines = File.ReadAllLines(p_szCaseFileName);
			m_szName = aszLines[0];
			m_szDescription = aszLines[1];
			m_iNrIterations = int.Parse(aszLines[2], CultureInfo.InvariantCulture);
			for (int i = 0; i < m_afInputs.Length; i++)
				m_afInputs[i] = float.Parse(aszLines[3 + i], CultureInfo.InvariantCulture);
			m_rpVars.Clear();
			foreach (string szLine in aszLines.Skip(3 + m_afInputs.Length))
			{
				string[] aszRpVar = szLine.Split(new[] { ' ' }, 2);
				m_rpVars[aszRpVar[0]] = aszRpVar[1];
			}
		}

		/// <summary>
		/// One temperature a line.
		/// </summary>
		public void loadData(string p_szDataFileName)
		{
			CheckFile("loadData", p_szDataFileName);
			m_alfTemperatures = File.ReadAllLines(p_szDataFileName).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		}

		public void saveCase(string p_szCaseFileName)
		{
			List<string> aszLines = new List<string> { m_szName, m_szDescription, m_iNrIterations.ToString(CultureInfo.InvariantCulture) };
			aszLines.AddRange(m_afInputs.Select(f => f.ToString("R", CultureInfo.InvariantCulture)));
			aszLines.AddRange(m_rpVars.Select(kv => kv.Key + " " + kv.Value));
			File.WriteAllLines(p_szCaseFileName, aszLines);
		}

		public void saveData(string p_szDataFileName)
		{
			File.WriteAllLines(p_szDataFileName, m_alfTemperatures.Select(lf => lf.ToString("R", CultureInfo.InvariantCulture)));
		}

		public int getNrInputParameters()
		{
			return s_aszInputNames.Length;
		}

		public string getInputParameterNameByIndex(int lInputParameterIndex)
		{
			return s_aszInputNames[CheckIndex("getInputParameterNameByIndex", lInputParameterIndex, s_aszInputNames)];
		}

		public void setInputParameterValueByIndex(int p_lInputParameterIndex, float p_lfInputParameterValue)
		{
			m_afInputs[CheckIndex("setInputParameterValueByIndex", p_lInputParameterIndex, s_aszInputNames)] = p_lfInputParameterValue;
		}

		public void setInputParameterValueByName(string p_szInputParameterName, float p_lfInputParameterValue)
		{
			m_afInputs[IndexOf("setInputParameterValueByName", s_aszInputNames, p_szInputParameterName)] = p_lfInputParameterValue;
		}

		public int getNrOutputParameters()
		{
			return s_aszOutputNames.Length;
		}

		public string getOutputParameterNameByIndex(int lOutputParameterIndex)
		{
			return s_aszOutputNames[CheckIndex("getOutputParameterNameByIndex", lOutputParameterIndex, s_aszOutputNames)];
		}

		/// <summary>
		/// mean-temperature is the mean of T, residual is max |b - A T|.
		/// </summary>
		public float getOutputParameterValueByIndex(int p_lOutputParameterIndex)
		{
			return CheckIndex("getOutputParameterValueByIndex", p_lOutputParameterIndex, s_aszOutputNames) == 0
				? (float)m_alfTemperatures.Average() : (float)Residual();
		}

		public float getOutputParameterValueByName(string p_szOutputParameterName)
		{
			return getOutputParameterValueByIndex(IndexOf("getOutputParameterValueByName", s_aszOutputNames, p_szOutputParameterName));
		}

		public int getNrReports()
		{
			return s_aszReportNames.Length;
		}

		public string getReportNameByIndex(int lReportIndex)
		{
			return s_aszReportNames[CheckIndex("getReportNameByIndex", lReportIndex, s_aszReportNames)];
		}

		public string getReportDescription(string p_szReportName)
		{
			IndexOf("getReportDescription", s_aszReportNames, p_szReportName);
			return "The residual after each iteration of the last calculation";
		}

		/// <summary>
		/// One line "k r" for each iteration k of the last calculate().
		/// </summary>
		public byte[] getReportBuffer(string p_szReportName, string p_szReportFormat)
		{
			IndexOf("getReportBuffer", s_aszReportNames, p_szReportName);
			IndexOf("getReportBuffer", s_aszReportFormats, p_szReportFormat);
			return Encoding.ASCII.GetBytes(string.Concat(m_alfResiduals.Select((r, k) => FormattableString.Invariant($"{k + 1} {r}\n"))));
		}

		public void terminate()
		{
			m_evTerminated.Set();
		}

		public MarshalByRefObject getSchemeControllerInstance()
		{
			return m_schemeController;
		}

		/// <summary>
		/// There is no CAPE-OPEN interface here, so the unit itself stands for its controller.
		/// </summary>
		public MarshalByRefObject getCapeUnitControllerInstance()
		{
			return this;
		}

		public void setMaximumVerbosity(int p_lMaximumVerbosity)
		{
			m_iMaximumVerbosity = p_lMaximumVerbosity;
		}

		public void setLoggingObject(ICoLogger p_iCoLogger)
		{
			m_iCoLogger = p_iCoLogger;
		}

		/// <summary>
		/// Rows in CSR form: the 9 row starts into the 14 off-diagonal entries, then their columns;
		/// the coefficients are the 8 diagonal ones, then the off-diagonal ones.
		/// </summary>
		public CoSparseLinearSystemStorage getSparseLinearSystem(string p_stringSparseLinearSystemName)
		{
			IndexOf("getSparseLinearSystem", s_aszSystemNames, p_stringSparseLinearSystemName);
			List<int> aiRowStarts = new List<int> { 0 };
			List<int> aiColumns = new List<int>();
			for (int i = 0; i < NrCells; i++)
			{
				if (i > 0)
					aiColumns.Add(i - 1);
				if (i < NrCells - 1)
					aiColumns.Add(i + 1);
				aiRowStarts.Add(aiColumns.Count);
			}
			return new CoSparseLinearSystemStorage(
				new CoSparseMatrixLayoutHeader(NrCells, aiColumns.Count, 1),
				aiRowStarts.Concat(aiColumns).ToArray(),
				Enumerable.Repeat(2.0, NrCells).Concat(Enumerable.Repeat(-1.0, aiColumns.Count)).ToArray());
		}

		public string[] getSparseLinearSystemNames()
		{
			return s_aszSystemNames;
		}
	}
}
