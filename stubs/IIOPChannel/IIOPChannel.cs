// Stand-in for IIOP.NET (Ch.Elca.Iiop), which no registry here serves: only the types and members
// that src/ uses. The attributes keep the value they are given and do nothing more; the IIOP
// transport itself is replaced by .NET Remoting's TcpChannel in stubs/UnitServer and example/.
using System;
using System.Runtime.Serialization;

namespace Ch.Elca.Iiop.Idl
{
	/// <summary>
	/// Marks a type that maps to an IDL type.
	/// </summary>
	public interface IIdlEntity
	{
	}

	/// <summary>
	/// The kinds of IDL interface an interface maps to.
	/// </summary>
	public enum IdlTypeInterface
	{
		ConcreteInterface
	}

	/// <summary>
	/// Says which kind of IDL interface an interface maps to.
	/// </summary>
	public class InterfaceTypeAttribute : Attribute
	{
		public InterfaceTypeAttribute(IdlTypeInterface p_idlType)
		{
			IdlType = p_idlType;
		}

		public IdlTypeInterface IdlType { get; }
	}

	/// <summary>
	/// The IDL repository ID of a type.
	/// </summary>
	public class RepositoryIDAttribute : Attribute
	{
		public RepositoryIDAttribute(string p_szId)
		{
			Id = p_szId;
		}

		public string Id { get; }
	}

	/// <summary>
	/// The IDL name of an operation.
	/// </summary>
	public class FromIdlNameAttribute : Attribute
	{
		public FromIdlNameAttribute(string p_szIdlName)
		{
			IdlName = p_szIdlName;
		}

		public string IdlName { get; }
	}

	/// <summary>
	/// One IDL exception that an operation may raise; an operation carries one per exception.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class ThrowsIdlExceptionAttribute : Attribute
	{
		public ThrowsIdlExceptionAttribute(Type p_exceptionType)
		{
			ExceptionType = p_exceptionType;
		}

		public Type ExceptionType { get; }
	}

	/// <summary>
	/// Whether a string or char maps to an IDL wide (true) or narrow (false) type.
	/// </summary>
	public class WideCharAttribute : Attribute
	{
		public WideCharAttribute(bool p_bIsAllowed)
		{
			IsAllowed = p_bIsAllowed;
		}

		public bool IsAllowed { get; }
	}

	/// <summary>
	/// Maps a string to the IDL string type rather than to a value box.
	/// </summary>
	public class StringValueAttribute : Attribute
	{
	}

	/// <summary>
	/// Maps an array to an IDL sequence with the given bound; 0 is unbounded.
	/// </summary>
	public class IdlSequenceAttribute : Attribute
	{
		public IdlSequenceAttribute(long p_lBound)
		{
			Bound = p_lBound;
		}

		public long Bound { get; }
	}

	/// <summary>
	/// Marks a type whose fields are marshalled in the order of their ExplicitSerializationOrderNr.
	/// </summary>
	public class ExplicitSerializationOrderedAttribute : Attribute
	{
	}

	/// <summary>
	/// The place of a field in the marshalled order.
	/// </summary>
	public class ExplicitSerializationOrderNrAttribute : Attribute
	{
		public ExplicitSerializationOrderNrAttribute(int p_iOrderNr)
		{
			OrderNr = p_iOrderNr;
		}

		public int OrderNr { get; }
	}

	/// <summary>
	/// Maps a struct to an IDL struct.
	/// </summary>
	public class IdlStructAttribute : Attribute
	{
	}
}

namespace Ch.Elca.Iiop
{
	/// <summary>
	/// Base of the user exceptions that an IDL operation raises.
	/// </summary>
	[Serializable]
	public abstract class AbstractUserException : Exception
	{
		protected AbstractUserException()
		{
		}

		protected AbstractUserException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
