/*
 * Declares the state record, exception class and character-set marker used by the
 * regular-expression unit. TRegExState holds two int successor fields, a byte array, a match type
 * and one AnsiChar. How a matcher fills or walks these states is not part of these declarations.
 * ERXException forwards its formatted constructors and class queries to ExceptionHelper and
 * TObjectHelper. Both this exception and the struct force GRegularExpression's type initializer to
 * run before they are used.
 */
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;
using System;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
	/// <summary>
	/// LayoutKind.Auto lets the runtime order the fields freely, so this struct must not be passed
	/// where a fixed memory layout is expected.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("SolriRio.Common.GRegularExpression")]
	public struct TRegExState
	{
		/// <summary>
		/// A struct with no instance constructor gets this initializer run when a static member is
		/// touched, not merely when a default value is created.
		/// </summary>
		static TRegExState()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GRegularExpression).TypeHandle);
		}

		/// <summary>
		/// Two int fields named as following states; this struct does not check their values
		/// against any state table.
		/// </summary>
		public int NextState1;
		public int NextState2;
		/// <summary>
		/// A reference-type field inside a value type, so copying the struct copies only the
		/// reference and both copies share one array; a default value leaves it null.
		/// </summary>
		public Byte[] CharSet;
		public TRegExMatchType MatchType;
		public AnsiChar Character;
	}

	[TUnitName("SolriRio.Common.GRegularExpression")]
	public partial class ERXException : Exception
	{
		public ERXException() : base()
		{
		}

		public ERXException(string message) : base(message)
		{
		}

		public ERXException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Creates and returns, without throwing, an exception of the class given by Self, with
		/// Args filling the placeholders in Msg.
		/// </summary>
		[TMethod(4u)]
		public static Exception CreateFmt(ERXExceptionClass Self, [In]string Msg, [In]params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		[TMethod(4u)]
		public static Exception CreateHelp(ERXExceptionClass Self, [In]string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}

		/// <summary>
		/// Combines both forms: Msg is formatted with Args and AHelpContext is attached, then the
		/// result is returned for the caller to throw.
		/// </summary>
		[TMethod(4u)]
		public static Exception CreateFmtHelp(ERXExceptionClass Self, [In]string Msg, [In]object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}

		#region TObject

		/// <summary>
		/// The TObject members below forward to TObjectHelper, passing this instance or the Self
		/// class reference.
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
		public static string ClassName(ERXExceptionClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(ERXExceptionClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(ERXExceptionClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(ERXExceptionClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(ERXExceptionClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(ERXExceptionClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
        
		[TMethod(4u)]
		public static string MethodName(ERXExceptionClass Self, MemberInfo ACode)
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
		/// Touching this exception type first runs GRegularExpression's static setup.
		/// </summary>
		static ERXException()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GRegularExpression).TypeHandle);
		}

		#endregion
	}

	/// <summary>
	/// The attribute marks this type as a set of AnsiChar elements; it has no members of its own.
	/// </summary>
	[TSetElementType(typeof(AnsiChar))]
	public class TRegExCharSet : TUniqueTypeModifier
	{
	}
}
