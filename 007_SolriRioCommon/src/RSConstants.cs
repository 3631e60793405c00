/*
 * Defines the exception type for this unit and a string stream that is ready to read from its
 * start. ERSException offers the usual three .NET constructors plus Delphi-style class factories
 * and TObject members, and each factory forwards to ExceptionHelper or TObjectHelper. The
 * factories take the metaclass as Self, which lets the helper build an instance of the type the
 * caller names. Both static constructors force the RSConstants unit constructor to run first.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.Common
{
	[Borland.Delphi.TUnitName("SolriRio.Common.RSConstants")]
	public partial class ERSException: System.Exception
	{
		public ERSException()
		{
		}
		public ERSException(string message) : base(message)
		{
		}
		public ERSException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
		/// <summary>
		/// Args is combined with the Msg format string by ExceptionHelper, and the exception it
		/// builds is returned rather than thrown.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static System.Exception CreateFmt(MetaClass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		/// <summary>
		/// AHelpContext is passed on with the message so the exception carries a help context
		/// number.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static System.Exception CreateHelp(MetaClass Self, [In] string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		[Borland.Delphi.TMethod(4u)]
		public static System.Exception CreateFmtHelp(MetaClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		/// <summary>
		/// The TObject-style members below all forward to TObjectHelper, using this instance or the
		/// given metaclass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the RSConstants unit constructor so that unit's static state exists before this
		/// type is used.
		/// </summary>
		static ERSException()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("SolriRio.Common.RSConstants")]
	public class TRSStringStream: Borland.Vcl.TStringStream
	{
		/// <summary>
		/// Position is set to 0 so reading begins at the first byte of AString wherever the base
		/// constructor left it.
		/// </summary>
		public TRSStringStream([In] string AString) : base(AString)
		{
			Position = (long)(0);
		}
		static TRSStringStream()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
		}
	}
}
