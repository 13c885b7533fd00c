/*
 * Declares the .NET side of a CORBA contract, using IIOP.NET attributes, for the EVROTRO IDL
 * module: five user exception types, three data structs and one remote interface. A client calls
 * ICoFluentSchemeController through a proxy. Each operation sends string, integer, byte-sequence
 * or object-reference arguments and may end with one of the five exceptions instead of a result.
 * Four exceptions carry question data and one carries a command error, while the structs describe
 * matrices as counts plus flat sequences. Every field order, repository ID and IDL name here must
 * match the IDL the remote side uses, because values travel by position and types are matched by
 * ID.
 */
using System;
using Ch.Elca.Iiop;
using Ch.Elca.Iiop.Idl;

namespace EVROTRO
{
    /// <summary>
    /// The repository ID is how a user exception arriving from the remote side is matched to this
    /// class. ExplicitSerializationOrdered makes the wire layout follow the order numbers on the
    /// fields rather than the reflection order.
    /// </summary>
    [Serializable, RepositoryID("IDL:EVROTRO/EYesNoQuestion:1.0"), ExplicitSerializationOrdered]
    public class EYesNoQuestion : AbstractUserException, IIdlEntity
    {
        /// <summary>
        /// CDR encoding carries no field names, so order numbers 0 to 4 must match the member order
        /// in the IDL exception. If two fields are swapped here, their values would be read into
        /// the wrong members.
        /// </summary>
        [ExplicitSerializationOrderNr(0)]
        public int questionType;

        /// <summary>
        /// WideChar(false) marshals the field as a narrow IDL string rather than a wstring.
        /// StringValue maps it as a plain string rather than a boxed value type. The same pair is
        /// used on every string field in this document.
        /// </summary>
        [ExplicitSerializationOrderNr(1), WideCharAttribute(false), StringValueAttribute]
        public string questionPromptWithDefaultAnswer;

        [ExplicitSerializationOrderNr(2), WideCharAttribute(false), StringValueAttribute]
        public String defaultAnswer;

        [ExplicitSerializationOrderNr(3), WideCharAttribute(false), StringValueAttribute]
        public String questionHelp;

        [ExplicitSerializationOrderNr(4), WideCharAttribute(false), StringValueAttribute]
        public String questionMessage;

        /// <summary>
        /// Used by .NET runtime serialization, not by IIOP marshalling. Each key written here must
        /// be read back under the same name in the protected constructor below, or deserialization
        /// of that member fails.
        /// </summary>
        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Writes the base exception state first so the matching base(info, context) call in
            // the constructor finds it.
            base.GetObjectData(info, context);
            info.AddValue("questionType", questionType, typeof(int));
            info.AddValue("questionPromptWithDefaultAnswer", questionPromptWithDefaultAnswer, typeof(string));
            info.AddValue("defaultAnswer", defaultAnswer, typeof(string));
            info.AddValue("questionHelp", questionHelp, typeof(string));
            info.AddValue("questionMessage", questionMessage, typeof(string));
        }

        /// <summary>
        /// Rebuilds the exception from SerializationInfo by reading the same five keys that
        /// GetObjectData wrote. A key that is absent from the info makes GetValue throw.
        /// </summary>
        protected EYesNoQuestion(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            questionType = (int)info.GetValue("questionType", typeof(int));
            questionPromptWithDefaultAnswer = (string)info.GetValue("questionPromptWithDefaultAnswer", typeof(string));
            defaultAnswer = (string)info.GetValue("defaultAnswer", typeof(string));
            questionHelp = (string)info.GetValue("questionHelp", typeof(string));
            questionMessage = (string)info.GetValue("questionMessage", typeof(string));
        }

        /// <summary>
        /// A public parameterless constructor lets the exception be created empty and have its
        /// public fields assigned afterwards, either by the marshaller or by code that raises it.
        /// </summary>
        public EYesNoQuestion()
        {
        }
    }
}
namespace EVROTRO
{
    /// <summary>
    /// Same layout as EYesNoQuestion except that field 1 is questionPrompt. A different key name
    /// must also be used in GetObjectData and in the constructor.
    /// </summary>
    [Serializable, RepositoryID("IDL:EVROTRO/EReadUnquotedString:1.0"), ExplicitSerializationOrdered]
    public class EReadUnquotedString : AbstractUserException, IIdlEntity
    {
        [ExplicitSerializationOrderNr(0)]
        public int questionType;

        [ExplicitSerializationOrderNr(1), WideCharAttribute(false), StringValueAttribute]
        public string questionPrompt;

        [ExplicitSerializationOrderNr(2), WideCharAttribute(false), StringValueAttribute]
        public string defaultAnswer;

        [ExplicitSerializationOrderNr(3), WideCharAttribute(false), StringValueAttribute]
        public String questionHelp;

        [ExplicitSerializationOrderNr(4), WideCharAttribute(false), StringValueAttribute]
        public String questionMessage;

        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("questionType", questionType, typeof(int));
            info.AddValue("questionPrompt", questionPrompt, typeof(string));
            info.AddValue("defaultAnswer", defaultAnswer, typeof(string));
            info.AddValue("questionHelp", questionHelp, typeof(string));
            info.AddValue("questionMessage", questionMessage, typeof(string));
        }

        protected EReadUnquotedString(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            questionType = (int)info.GetValue("questionType", typeof(int));
            questionPrompt = (string)info.GetValue("questionPrompt", typeof(string));
            defaultAnswer = (string)info.GetValue("defaultAnswer", typeof(string));
            questionHelp = (string)info.GetValue("questionHelp", typeof(string));
            questionMessage = (string)info.GetValue("questionMessage", typeof(string));
        }

        public EReadUnquotedString()
        {
        }
    }
}
namespace EVROTRO
{
    /// <summary>
    /// Same five-field layout as EYesNoQuestion, but field 2 is named rawDefaultAnswer. The
    /// serialization keys follow that name, so code reading SerializationInfo must use
    /// "rawDefaultAnswer".
    /// </summary>
    [Serializable, RepositoryID("IDL:EVROTRO/EReadQGenericQuestion:1.0"), ExplicitSerializationOrdered]
    public class EReadQGenericQuestion : AbstractUserException, IIdlEntity
    {
        [ExplicitSerializationOrderNr(0)]
        public int questionType;

        [ExplicitSerializationOrderNr(1), WideCharAttribute(false), StringValueAttribute]
        public string questionPromptWithDefaultAnswer;

        [ExplicitSerializationOrderNr(2), WideCharAttribute(false), StringValueAttribute]
        public String rawDefaultAnswer;

        [ExplicitSerializationOrderNr(3), WideCharAttribute(false), StringValueAttribute]
        public String questionHelp;

        [ExplicitSerializationOrderNr(4), WideCharAttribute(false), StringValueAttribute]
        public String questionMessage;

        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("questionType", questionType, typeof(int));
            info.AddValue("questionPromptWithDefaultAnswer", questionPromptWithDefaultAnswer, typeof(string));
            info.AddValue("rawDefaultAnswer", rawDefaultAnswer, typeof(string));
            info.AddValue("questionHelp", questionHelp, typeof(string));
            info.AddValue("questionMessage", questionMessage, typeof(string));
        }

        protected EReadQGenericQuestion(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            questionType = (int)info.GetValue("questionType", typeof(int));
            questionPromptWithDefaultAnswer = (string)info.GetValue("questionPromptWithDefaultAnswer", typeof(string));
            rawDefaultAnswer = (string)info.GetValue("rawDefaultAnswer", typeof(string));
            questionHelp = (string)info.GetValue("questionHelp", typeof(string));
            questionMessage = (string)info.GetValue("questionMessage", typeof(string));
        }

        public EReadQGenericQuestion()
        {
        }
    }
}
namespace EVROTRO
{
    /// <summary>
    /// Has four fields, not five: there is no default answer and no message, and questionMenu sits
    /// at order 3. On the wire this is an int followed by three narrow strings.
    /// </summary>
    [Serializable, RepositoryID("IDL:EVROTRO/EMenuGetQuestion:1.0"), ExplicitSerializationOrdered]
    public class EMenuGetQuestion : AbstractUserException, IIdlEntity
    {
        [ExplicitSerializationOrderNr(0)]
        public int questionType;

        [ExplicitSerializationOrderNr(1), WideCharAttribute(false), StringValueAttribute]
        public string questionPrompt;

        [ExplicitSerializationOrderNr(2), WideCharAttribute(false), StringValueAttribute]
        public string questionHelp;

        /// <summary>
        /// Order number 3 places this last on the wire, after questionHelp.
        /// </summary>
        [ExplicitSerializationOrderNr(3), WideCharAttribute(false), StringValueAttribute]
        public string questionMenu;

        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("questionType", questionType, typeof(int));
            info.AddValue("questionPrompt", questionPrompt, typeof(string));
            info.AddValue("questionHelp", questionHelp, typeof(string));
            info.AddValue("questionMenu", questionMenu, typeof(string));
        }

        protected EMenuGetQuestion(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            questionType = (int)info.GetValue("questionType", typeof(int));
            questionPrompt = (string)info.GetValue("questionPrompt", typeof(string));
            questionHelp = (string)info.GetValue("questionHelp", typeof(string));
            questionMenu = (string)info.GetValue("questionMenu", typeof(string));
        }

        public EMenuGetQuestion()
        {
        }
    }
}
namespace EVROTRO
{
    /// <summary>
    /// The only exception here that reports a failure rather than a question. It carries an integer
    /// errorType followed by three strings, in that wire order.
    /// </summary>
    [Serializable, RepositoryID("IDL:EVROTRO/EFluentGenericError:1.0"), ExplicitSerializationOrdered]
    public class EFluentGenericError : AbstractUserException, IIdlEntity
    {
        [ExplicitSerializationOrderNr(0)]
        public int errorType;

        [ExplicitSerializationOrderNr(1), WideCharAttribute(false), StringValueAttribute]
        public string command;

        [ExplicitSerializationOrderNr(2), WideCharAttribute(false), StringValueAttribute]
        public string errorInfo;

        [ExplicitSerializationOrderNr(3), WideCharAttribute(false), StringValueAttribute]
        public string commandOutput;

        override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("errorType", errorType, typeof(int));
            info.AddValue("command", command, typeof(string));
            info.AddValue("errorInfo", errorInfo, typeof(string));
            info.AddValue("commandOutput", commandOutput, typeof(string));
        }

        protected EFluentGenericError(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            errorType = (int)info.GetValue("errorType", typeof(int));
            command = (string)info.GetValue("command", typeof(string));
            errorInfo = (string)info.GetValue("errorInfo", typeof(string));
            commandOutput = (string)info.GetValue("commandOutput", typeof(string));
        }

        public EFluentGenericError()
        {
        }
    }
}
namespace EVROTRO
{
    /// <summary>
    /// Maps an IDL struct of three longs. LayoutKind.Auto leaves the memory layout to the runtime;
    /// the CDR order comes only from the order numbers on the fields.
    /// </summary>
    [
        Serializable,
        System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto),
        IdlStruct,
        ExplicitSerializationOrdered,
        RepositoryID("IDL:EVROTRO/CoSparseMatrixLayoutHeader:1.0"),
    ]
    public struct CoSparseMatrixLayoutHeader : IIdlEntity
    {
        /// <summary>
        /// The parameter names are the same as the field names, so this.-qualified assignment is
        /// needed to set the fields. Without this., the parameters would be assigned to themselves.
        /// </summary>
        public CoSparseMatrixLayoutHeader(
            Int32 m_iNrRowBlocks, Int32 m_iNrOffDiagonalElements, Int32 m_iNrEquations)
        {
            this.m_iNrRowBlocks = m_iNrRowBlocks;
            this.m_iNrOffDiagonalElements = m_iNrOffDiagonalElements;
            this.m_iNrEquations = m_iNrEquations;
        }

        [
            ExplicitSerializationOrderNr(0),
        ]
        public Int32 m_iNrRowBlocks;

        [
            ExplicitSerializationOrderNr(1),
        ]
        public Int32 m_iNrOffDiagonalElements;

        [
            ExplicitSerializationOrderNr(2),
        ]
        public Int32 m_iNrEquations;

    }
}
namespace EVROTRO
{
    /// <summary>
    /// Bundles a CoSparseMatrixLayoutHeader with two flat buffers, one of integers and one of
    /// doubles. It is marshalled as header, then layout sequence, then coefficient sequence.
    /// </summary>
    [
        Serializable,
        System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto),
        IdlStruct,
        ExplicitSerializationOrdered,
        RepositoryID("IDL:EVROTRO/CoSparseLinearSystemStorage:1.0"),
    ]
    public struct CoSparseLinearSystemStorage : IIdlEntity
    {
        public CoSparseLinearSystemStorage(
            CoSparseMatrixLayoutHeader m_sparseMatrixLayoutHeader,
            Int32[] m_aiLayoutBuffer, double[] m_alfCoefficientBuffer)
        {
            this.m_sparseMatrixLayoutHeader = m_sparseMatrixLayoutHeader;
            this.m_aiLayoutBuffer = m_aiLayoutBuffer;
            this.m_alfCoefficientBuffer = m_alfCoefficientBuffer;
        }

        /// <summary>
        /// A nested struct is marshalled inline at this position, as its own three ordered longs.
        /// </summary>
        [
            ExplicitSerializationOrderNr(0),
        ]
        public CoSparseMatrixLayoutHeader m_sparseMatrixLayoutHeader;

        /// <summary>
        /// IdlSequence(0L) declares an unbounded IDL sequence. The array is sent with a length
        /// prefix followed by its elements, and a zero-length array is sent as a count of zero.
        /// </summary>
        [
            ExplicitSerializationOrderNr(1),
            IdlSequence(0L),
        ]
        public Int32[] m_aiLayoutBuffer;

        [
            ExplicitSerializationOrderNr(2),
            IdlSequence(0L),
        ]
        public double[] m_alfCoefficientBuffer;

    }
}
namespace EVROTRO
{
    /// <summary>
    /// Describes a dense matrix as a row count, a column count and one flat sequence of doubles.
    /// </summary>
    [
        Serializable,
        System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto),
        IdlStruct,
        ExplicitSerializationOrdered,
        RepositoryID("IDL:EVROTRO/CoFullMatrixStorage:1.0"),
    ]
    public struct CoFullMatrixStorage : IIdlEntity
    {
        /// <summary>
        /// Stores the three values as given. No check is made between the length of
        /// m_alfCoefficients and the two counts. For example, 2 rows and 3 columns with a 5-element
        /// array would be accepted and marshalled unchanged.
        /// </summary>
        public CoFullMatrixStorage(
            Int32 m_iNrRows, Int32 m_iNrCols, double[] m_alfCoefficients)
        {
            this.m_iNrRows = m_iNrRows;
            this.m_iNrCols = m_iNrCols;
            this.m_alfCoefficients = m_alfCoefficients;
        }

        [
            ExplicitSerializationOrderNr(0),
        ]
        public Int32 m_iNrRows;

        [
            ExplicitSerializationOrderNr(1),
        ]
        public Int32 m_iNrCols;

        /// <summary>
        /// An unbounded sequence, so the array length travels on the wire independently of
        /// m_iNrRows and m_iNrCols.
        /// </summary>
        [
            ExplicitSerializationOrderNr(2),
            IdlSequence(0L),
        ]
        public double[] m_alfCoefficients;

    }
}
namespace EVROTRO
{
    /// <summary>
    /// ConcreteInterface marks this as a regular IDL interface. Callers hold a remote object
    /// reference and each call becomes a request to that object.
    /// </summary>
    [
        InterfaceType(IdlTypeInterface.ConcreteInterface),
        RepositoryID("IDL:EVROTRO/ICoFluentSchemeController:1.0"),
    ]
    public interface ICoFluentSchemeController : IIdlEntity
    {

        /// <summary>
        /// FromIdlName fixes the operation name sent in the request. Each of the eleven operations
        /// lists the same five user exceptions, so any call may end with a question or an
        /// EFluentGenericError instead of completing.
        /// </summary>
        [FromIdlName("execScheme"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        void execScheme([StringValue(), WideChar(false)] string p_szSchemeCommand);

        /// <summary>
        /// Takes the same command string as execScheme but returns a narrow string as its result.
        /// </summary>
        [FromIdlName("execSchemeToString"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        [return: StringValue(), WideChar(false)]
        string execSchemeToString(
            [StringValue(), WideChar(false)] string p_szSchemeCommand);

        /// <summary>
        /// Has the same signature as execScheme but sends the operation name doMenuCommand. The
        /// remote side dispatches on that name, not on the .NET method name.
        /// </summary>
        [FromIdlName("doMenuCommand"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        void doMenuCommand([StringValue(), WideChar(false)] string p_szMenuCommand);

        /// <summary>
        /// Returns a narrow string. The return attributes make the result marshalled the same way
        /// as the string parameters.
        /// </summary>
        [FromIdlName("doMenuCommandToString"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        [return: StringValue(), WideChar(false)]
        string doMenuCommandToString(
            [StringValue(), WideChar(false)] string p_szMenuCommand);

        /// <summary>
        /// Sends two narrow strings in parameter order: first the variable name, then its value.
        /// getRpVar takes only the name and returns a string.
        /// </summary>
        [FromIdlName("setRpVar"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        void setRpVar([StringValue(), WideChar(false)] string p_szRpVar, [StringValue(), WideChar(false)] string p_szRpVarValue);

        [FromIdlName("getRpVar"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        [return: StringValue(), WideChar(false)]
        string getRpVar(
            [StringValue(), WideChar(false)] string p_szRpVar);

        /// <summary>
        /// The file name is sent first, then the byte array as an unbounded octet sequence with a
        /// length prefix.
        /// </summary>
        [FromIdlName("uploadFileFromBuffer"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        void uploadFileFromBuffer(
            [StringValue(), WideChar(false)] string p_szFileName,
            [IdlSequence(0L)] byte[] p_pFileContent);

        /// <summary>
        /// The result is an unbounded byte sequence, so its length is decided by the remote side
        /// for each call.
        /// </summary>
        [FromIdlName("downloadFileToBuffer"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        [return: IdlSequence(0L)]
        byte[] downloadFileToBuffer(
            [StringValue(), WideChar(false)] string p_szFileName);

        /// <summary>
        /// Takes a plain 32-bit integer (an IDL long) with no range enforced by this declaration.
        /// </summary>
        [FromIdlName("setMaximumVerbosity"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        void setMaximumVerbosity(Int32 p_lMaximumVerbosity);

        /// <summary>
        /// Passes an object reference of type ICoLogger rather than a copy of data. The argument is
        /// marshalled as a reference to that object.
        /// </summary>
        [FromIdlName("setLoggingObject"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        void setLoggingObject(ICoLogger p_iCoLogger);

        /// <summary>
        /// Returns an IDL boolean and can still end with any of the five exceptions instead of
        /// returning.
        /// </summary>
        [FromIdlName("createFolder"), ThrowsIdlException(typeof(EYesNoQuestion)), ThrowsIdlException(typeof(EReadUnquotedString)), ThrowsIdlException(typeof(EReadQGenericQuestion)), ThrowsIdlException(typeof(EMenuGetQuestion)), ThrowsIdlException(typeof(EFluentGenericError))]
        bool createFolder(
            [StringValue(), WideChar(false)] string p_stringLocalFolder);

    }
}
