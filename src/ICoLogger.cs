/*
 * Declares the IIOP.NET callback interface handed to ICoFluentUnit.setLoggingObject, carrying
 * leveled log messages and popup messages as narrow IDL strings.
 */
using Ch.Elca.Iiop.Idl;

namespace EVROTRO
{
	[RepositoryID("IDL:EVROTRO/ICoLogger:1.0")]
	[InterfaceType(IdlTypeInterface.ConcreteInterface)]
	public interface ICoLogger : IIdlEntity
	{
		[FromIdlName("logMessage")]
		void logMessage(int p_lVerbosity, [WideChar(false)] [StringValue] string p_szMessage);

		[FromIdlName("popupMessage")]
		void popupMessage([StringValue] [WideChar(false)] string p_szMessage);
	}
}
