/*
 * Declares three small types: an integer alias type, an exception class and a character-set marker
 * type. TGraphWeight and TCharSet carry attributes naming the type they stand for, and TCharSet
 * has no members of its own. EGraphException forwards its formatted constructors and class-level
 * queries to ExceptionHelper and TObjectHelper, passing a class reference as Self. Its static
 * constructor makes the GGraph type initialize before the exception is used.
 */
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
	/// <summary>
	/// The alias attribute and GetImplType both name int as the type this one stands for, so the
	/// two must be changed together.
	/// </summary>
	[TAlias(typeof(int))]
	public class TGraphWeight : TUniqueTypeModifier
	{
		/// <summary>
		/// Being static, this member is picked by the type named at the call site, not by any
		/// instance.
		/// </summary>
		public new static Type GetImplType()
		{
			return typeof(int);
		}
	}

	[TUnitName("SolriRio.Common.GGraph")]
	public partial class EGraphException : Exception
	{
		public EGraphException() : base()
		{
		}

		public EGraphException(string message) : base(message)
		{
		}

		public EGraphException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// The exception is created and returned, not thrown, so the caller must raise it; its
		/// class comes from Self, and Args fill the placeholders in Msg.
		/// </summary>
		[TMethod(4u)]
		public static Exception CreateFmt(EGraphExceptionClass Self, [In]string Msg, [In]params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		/// <summary>
		/// AHelpContext is passed through unchanged with the message, and the class is again chosen
		/// by Self rather than fixed to EGraphException.
		/// </summary>
		[TMethod(4u)]
		public static Exception CreateHelp(EGraphExceptionClass Self, [In]string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}

		[TMethod(4u)]
		public static Exception CreateFmtHelp(EGraphExceptionClass Self, [In]string Msg, [In]object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}

        #region TObject

		/// <summary>
		/// Each TObject member below only forwards to TObjectHelper, passing either this instance
		/// or the class reference Self.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(EGraphExceptionClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(EGraphExceptionClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(EGraphExceptionClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(EGraphExceptionClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(EGraphExceptionClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(EGraphExceptionClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
        
		[TMethod(4u)]
		public static string MethodName(EGraphExceptionClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Running GGraph's type initializer here makes any use of this exception first finish
		/// GGraph's static setup, even if nothing has touched GGraph yet.
		/// </summary>
		static EGraphException()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GGraph).TypeHandle);
		}

		#endregion
	}

	/// <summary>
	/// The attribute declares this a set type whose elements are AnsiChar values.
	/// </summary>
	[TSetElementType(typeof(AnsiChar))]
	public class TCharSet : TUniqueTypeModifier
	{
	}
}
