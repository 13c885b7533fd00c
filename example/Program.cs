// Example client: reaches the unit named by a reference file, runs it and prints what it answers,
// then runs one menu command on its scheme controller and shows one of the solver's prompts.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Text;

namespace EVROTRO.Example
{
	/// <summary>
	/// Prints in the caller's process what the unit tells it.
	/// </summary>
	public class ConsoleLogger : MarshalByRefObject, ICoLogger
	{
		public void logMessage(int p_lVerbosity, string p_szMessage)
		{
			Console.WriteLine("log " + p_lVerbosity + ": " + p_szMessage);
		}

		public void popupMessage(string p_szMessage)
		{
			Console.WriteLine("popup: " + p_szMessage);
		}
	}

	public static class Program
	{
		/// <summary>
		/// Reaches the unit whose URL the reference file p_szReferenceFile holds. The caller's own
		/// channel, bound to localhost, serves the unit's calls back to the caller's logger.
		/// </summary>
		public static ICoFluentUnit Connect(string p_szReferenceFile)
		{
			if (ChannelServices.GetChannel("tcp") == null)
				ChannelServices.RegisterChannel(new TcpChannel(
					new Hashtable { { "port", 0 }, { "bindTo", "127.0.0.1" }, { "machineName", "localhost" } },
					null, new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full }), false);
			return (ICoFluentUnit)Activator.GetObject(typeof(ICoFluentUnit), File.ReadAllText(p_szReferenceFile).Trim());
		}

		static void Main(string[] p_aszArgs)
		{
			ICoFluentUnit unit = Connect(p_aszArgs.Length > 0 ? p_aszArgs[0] : "unit.ref");
			unit.setLoggingObject(new ConsoleLogger());
			unit.setInputParameterValueByName("left-temperature", 100);
			unit.setInputParameterValueByIndex(1, 20);
			unit.setNrIterations(10);
			unit.calculate();
			for (int i = 0; i < unit.getNrOutputParameters(); i++)
				Console.WriteLine(unit.getOutputParameterNameByIndex(i) + " = " + unit.getOutputParameterValueByIndex(i));
			string szReport = unit.getReportNameByIndex(0);
			Console.WriteLine(szReport + ": " + unit.getReportDescription(szReport));
			Console.Write(Encoding.ASCII.GetString(unit.getReportBuffer(szReport, "txt")));

			ICoFluentSchemeController controller = (ICoFluentSchemeController)unit.getSchemeControllerInstance();
			Console.Write("/solve/iterate 3 printed:\n" + controller.doMenuCommandToString("/solve/iterate 3"));
			try
			{
				controller.doMenuCommand("/solve/iterate");
			}
			catch (EReadQGenericQuestion question)
			{
				Console.WriteLine("/solve/iterate asks (type " + question.questionType + "): " + question.questionPromptWithDefaultAnswer
					+ ", default " + question.rawDefaultAnswer + ", help: " + question.questionHelp + ", message: " + question.questionMessage);
			}
		}
	}
}
