/*
 * Exception type for the tree code, with Delphi-style class helpers. The static factory methods
 * and class queries take an explicit Self argument and forward it to ExceptionHelper or
 * TObjectHelper. The instance methods Free, ClassType, FieldAddress and Dispatch pass this
 * instead. The static constructor runs the GTree unit type's initializer before this class is
 * used. The three plain constructors only forward to System.Exception.
 */
using SolriRio.Common.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.Common
{
	/// <summary>  Exception class used by this unit.
	/// </summary>
	[TUnitNameAttribute("SolriRio.Common.GTree")]
	public partial class ETreeException : System.Exception
	{
		/// <summary>
		/// The exception built by ExceptionHelper.CreateFmt is returned, not thrown, so the caller
		/// must throw it; Args fills the format placeholders in Msg.
		/// </summary>
		[TMethodAttribute(4u)]
		public static System.Exception CreateFmt(ETreeException.db Self, [In] string @Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, @Msg, Args);
		}
		
		[TMethodAttribute(4u)]
		public static System.Exception CreateHelp(ETreeException.db Self, [In] string @Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, @Msg, AHelpContext);
		}
		
		[TMethodAttribute(4u)]
		public static System.Exception CreateFmtHelp(ETreeException.db Self, [In] string @Msg, [In] object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, @Msg, Args, AHelpContext);
		}
		
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// The object from TObjectHelper.ClassType is cast to the nested alias type, so this fails
		/// if the helper hands back something of another kind.
		/// </summary>
		[return:TAliasTypeAttribute(typeof(ETreeException.db))]
		public ETreeException.db ClassType()
		{
			return (ETreeException.db) TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(ETreeException.db Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ETreeException.db Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return:TAliasTypeAttribute(typeof(ETreeException.db))]
		public static ETreeException.db ClassParent(ETreeException.db Self)
		{
			return (ETreeException.db) TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(ETreeException.db Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ETreeException.db Self, [TAliasTypeAttribute(typeof(ETreeException.db))] ETreeException.db AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ETreeException.db Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(ETreeException.db Self, System.Reflection.MemberInfo @ACode)
		{
			return TObjectHelper.MethodName(Self, @ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void  Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static ETreeException()
		{
			// Forces the GTree unit type's static constructor to run first, so unit-level
			// initialization is complete before any ETreeException is created.
			RuntimeHelpers.RunClassConstructor(typeof(GTree).TypeHandle);
		}
		
		public ETreeException()
		{
		}
		
		public ETreeException(string message):base(message)
		{
		}
		
		public ETreeException(string message, System.Exception innerException):base(message, innerException)
		{
		}
	}
}
