using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using EVROTRO.Example;
using Xunit;

// Each test starts a server of its own; the tests run one at a time, so that the example's Connect
// registers the caller's channel once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVROTRO.Tests
{
	/// <summary>
	/// One stand-in server started as the README starts it, in a process of its own, and its unit
	/// reached as the example reaches it. Dispose ends the process and removes its folder.
	/// </summary>
	sealed class Server : IDisposable
	{
		public readonly Process m_process;
		public readonly string m_szFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		public readonly ICoFluentUnit m_unit;

		public Server()
		{
			Directory.CreateDirectory(m_szFolder);
			string szReferenceFile = Path.Combine(m_szFolder, "unit.ref");
			string szServer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitServer.exe");
			m_process = Process.Start(new ProcessStartInfo("mono", "\"" + szServer + "\" \"" + szReferenceFile + "\"")
				{ UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				// The server says it serves once the reference file is written.
				m_process.StandardOutput.ReadLine();
				m_unit = Program.Connect(szReferenceFile);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public void Dispose()
		{
			if (!m_process.HasExited)
				m_process.Kill();
			m_process.Dispose();
			Directory.Delete(m_szFolder, true);
		}
	}

	/// <summary>
	/// Keeps, in the test's process, what the unit tells the caller.
	/// </summary>
	class RecordingLogger : MarshalByRefObject, ICoLogger
	{
		public readonly List<string> m_aszMessages = new List<string>();

		public void logMessage(int p_lVerbosity, string p_szMessage)
		{
			m_aszMessages.Add(p_lVerbosity + " " + p_szMessage);
		}

		public void popupMessage(string p_szMessage)
		{
			m_aszMessages.Add("popup " + p_szMessage);
		}
	}
}
