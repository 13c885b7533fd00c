// Stand-in for the solver running as a server, a whole host program that is not rebuilt here: it
// publishes one FluentUnit over .NET Remoting's TcpChannel (in place of IIOP), bound to localhost,
// and serves it until terminate() is called.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;

namespace EVROTRO.UnitServer
{
	static class Program
	{
		/// <summary>
		/// Publishes one unit, writes its URL into the reference file named by p_aszArgs[0], and
		/// serves until terminate() is called.
		/// </summary>
		static int Main(string[] p_aszArgs)
		{
			if (p_aszArgs.Length != 1)
			{
				Console.Error.WriteLine("usage: mono UnitServer.exe REFERENCE_FILE");
				return 2;
			}
			TcpChannel channel = new TcpChannel(
				new Hashtable { { "port", 0 }, { "bindTo", "127.0.0.1" }, { "machineName", "localhost" } },
				null, new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full });
			ChannelServices.RegisterChannel(channel, false);
			FluentUnit unit = new FluentUnit();
			RemotingServices.Marshal(unit, "ICoFluentUnit");
			string szUrl = channel.GetUrlsForUri("ICoFluentUnit")[0];
			File.WriteAllText(p_aszArgs[0], szUrl);
			Console.WriteLine("serving " + szUrl + ", reference file " + p_aszArgs[0]);
			unit.m_evTerminated.WaitOne();
			// Gives terminate()'s answer time to reach the caller before the process ends.
			Thread.Sleep(200);
			return 0;
		}
	}
}
