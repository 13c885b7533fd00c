/*
 * Declares the IIOP.NET mapping of a remote simulation-unit object, so .NET code can call it
 * through a CORBA proxy or implement it as a servant. Attributes bind each C# member to its IDL
 * operation name, narrow string encoding, unbounded sequences and declared user exceptions. The
 * operations cover naming, iteration control and calculate, case and data file transfer, input and
 * output parameters addressed by index or name, reports, controller references, logging and sparse
 * linear system access. The logger handed to setLoggingObject is itself an ICoLogger object
 * reference, which gives the unit a path to call back into the caller.
 */
using System;
using Ch.Elca.Iiop.Idl;

namespace EVROTRO
{
	/// <summary>
	/// Remote contract for one simulation unit, reached over IIOP under the repository ID below.
	/// Every member may raise the same five IDL exceptions, so callers need to handle all of them on
	/// any call, not only on calculate or load.
	/// </summary>
	[InterfaceType(IdlTypeInterface.ConcreteInterface)]
	[RepositoryID("IDL:EVROTRO/ICoFluentUnit:1.0")]
	public interface ICoFluentUnit : IIdlEntity
	{
		/// <summary>
		/// FromIdlName fixes the IDL operation name sent on the wire, so renaming the C# method
		/// does not change the request. The two return attributes marshal the result as a narrow
		/// IDL string rather than a wstring.
		/// </summary>
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[FromIdlName("getComponentName")]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[return: StringValue]
		[return: WideChar(false)]
		string getComponentName();

		/// <summary>
		/// The parameter carries the same StringValue and WideChar(false) pair as the getter's
		/// return, so the name travels as a narrow IDL string in both directions. The order of
		/// attributes inside a declaration has no effect.
		/// </summary>
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("setComponentName")]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		void setComponentName([StringValue] [WideChar(false)] string p_szName);

		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("getComponentDescription")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[return: StringValue]
		[return: WideChar(false)]
		string getComponentDescription();

		[FromIdlName("setComponentDescription")]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		void setComponentDescription([StringValue] [WideChar(false)] string p_szDescription);

		/// <summary>
		/// It takes and returns nothing, so results of the calculation can only be reached
		/// afterwards through the output parameter, report or sparse linear system operations.
		/// Failure can surface only as one of the declared exceptions.
		/// </summary>
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[FromIdlName("calculate")]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		void calculate();

		/// <summary>
		/// The int maps to a 32-bit IDL long. The interface sets no range, so any limit on zero or
		/// negative counts is left to the implementing object.
		/// </summary>
		[FromIdlName("setNrIterations")]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		void setNrIterations(int p_lNrIterations);

		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("getNrIterations")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		int getNrIterations();

		/// <summary>
		/// File names cross the wire as narrow strings and are interpreted where the implementing
		/// object runs, so they must be paths as that process sees them.
		/// </summary>
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("loadCase")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		void loadCase([StringValue] [WideChar(false)] string p_szCaseFileName);

		[FromIdlName("loadData")]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		void loadData([WideChar(false)] [StringValue] string p_szDataFileName);

		[FromIdlName("saveCase")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		void saveCase([WideChar(false)] [StringValue] string p_szCaseFileName);

		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[FromIdlName("saveData")]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		void saveData([StringValue] [WideChar(false)] string p_szDataFileName);

		/// <summary>
		/// Counts and name-by-index lookups come in pairs for inputs and outputs, so a caller can
		/// list parameters by indexing up to the count. The contract does not say whether indexes
		/// start at zero.
		/// </summary>
		[FromIdlName("getNrInputParameters")]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		int getNrInputParameters();

		/// <summary>
		/// Only the operation name and argument order reach the wire, so C# parameter names can
		/// differ from the IDL ones without breaking calls.
		/// </summary>
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[FromIdlName("getInputParameterNameByIndex")]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[return: WideChar(false)]
		[return: StringValue]
		string getInputParameterNameByIndex(int lInputParameterIndex);

		/// <summary>
		/// Values are 32-bit IDL floats, so a C# double must be cast to float before the call and
		/// keeps only about seven significant digits.
		/// </summary>
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("setInputParameterValueByIndex")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		void setInputParameterValueByIndex(int p_lInputParameterIndex, float p_lfInputParameterValue);

		/// <summary>
		/// Sets the same kind of value as the by-index form but looks it up by name. With no return
		/// value, an unknown name can show up only as one of the declared exceptions or not at all.
		/// </summary>
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("setInputParameterValueByName")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		void setInputParameterValueByName([StringValue] [WideChar(false)] string p_szInputParameterName, float p_lfInputParameterValue);

		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("getNrOutputParameters")]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		int getNrOutputParameters();

		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("getOutputParameterNameByIndex")]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[return: WideChar(false)]
		[return: StringValue]
		string getOutputParameterNameByIndex(int lOutputParameterIndex);

		/// <summary>
		/// Outputs come back as 32-bit floats, the same precision the input setters accept.
		/// </summary>
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[FromIdlName("getOutputParameterValueByIndex")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		float getOutputParameterValueByIndex(int p_lOutputParameterIndex);

		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[FromIdlName("getOutputParameterValueByName")]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		float getOutputParameterValueByName([StringValue] [WideChar(false)] string p_szOutputParameterName);

		[FromIdlName("getNrReports")]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		int getNrReports();

		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("getReportNameByIndex")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[return: StringValue]
		[return: WideChar(false)]
		string getReportNameByIndex(int lReportIndex);

		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("getReportDescription")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[return: StringValue]
		[return: WideChar(false)]
		string getReportDescription([WideChar(false)] [StringValue] string p_szReportName);

		/// <summary>
		/// IdlSequence(0L) marks an unbounded IDL sequence of octets, so the whole report arrives
		/// in one reply as a byte array whose length the server decides. The accepted format
		/// strings are defined by the remote unit, not by this contract.
		/// </summary>
		[FromIdlName("getReportBuffer")]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[return: IdlSequence(0L)]
		byte[] getReportBuffer([WideChar(false)] [StringValue] string p_szReportName, [WideChar(false)] [StringValue] string p_szReportFormat);

		/// <summary>
		/// Nothing in the interface says whether the object reference stays usable after this call;
		/// later calls behave however the implementing object decides.
		/// </summary>
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[FromIdlName("terminate")]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		void terminate();

		/// <summary>
		/// MarshalByRefObject is how IIOP.NET represents an untyped CORBA object reference, so the
		/// caller must cast the result to the controller interface it expects before using it.
		/// </summary>
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[FromIdlName("getSchemeControllerInstance")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		MarshalByRefObject getSchemeControllerInstance();

		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[FromIdlName("getCapeUnitControllerInstance")]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		MarshalByRefObject getCapeUnitControllerInstance();

		/// <summary>
		/// The level is a plain 32-bit int whose scale is not fixed here. It has the same type as
		/// the p_lVerbosity argument of ICoLogger.logMessage.
		/// </summary>
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("setMaximumVerbosity")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		void setMaximumVerbosity(int p_lMaximumVerbosity);

		/// <summary>
		/// The logger is passed as an object reference, so any calls the unit makes on it travel
		/// back to the caller's object, which must stay reachable for as long as the unit may log.
		/// </summary>
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("setLoggingObject")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		void setLoggingObject(ICoLogger p_iCoLogger);

		/// <summary>
		/// The name selects one system. getSparseLinearSystemNames lists the names the unit offers,
		/// which makes it the natural source for this argument.
		/// </summary>
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[FromIdlName("getSparseLinearSystem")]
		CoSparseLinearSystemStorage getSparseLinearSystem([StringValue] [WideChar(false)] string p_stringSparseLinearSystemName);

		/// <summary>
		/// The result is an unbounded sequence of narrow strings, so an empty array is a valid
		/// reply.
		/// </summary>
		[ThrowsIdlException(typeof(EMenuGetQuestion))]
		[ThrowsIdlException(typeof(EFluentGenericError))]
		[FromIdlName("getSparseLinearSystemNames")]
		[ThrowsIdlException(typeof(EYesNoQuestion))]
		[ThrowsIdlException(typeof(EReadUnquotedString))]
		[ThrowsIdlException(typeof(EReadQGenericQuestion))]
		[return: WideChar(false)]
		[return: IdlSequence(0L)]
		[return: StringValue]
		string[] getSparseLinearSystemNames();
	}
}
