// The list enumerators of the newer build, moved here from 017 InterfaceCollections.cs to be built with the lists they enumerate.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TIFixedListEnumerator
	{
		/// <summary>
		/// Metaclass for this enumerator: its constructor stores the type handle of
		/// TIFixedListEnumerator, and the static class-info methods below take it as Self.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TIFixedListEnumerator).TypeHandle; } }
		internal TIFixedList FInterfaceList;
		/// <summary>
		/// Position of the current item; -1 means MoveNext has not yet been called.
		/// </summary>
		internal int FIndex;
		
		/// <summary>
		/// Starts one before the first item, so the first MoveNext lands on index 0.
		/// </summary>
		public TIFixedListEnumerator(TIFixedList AInterfaceList)
		{
			FIndex = -1;
			FInterfaceList = AInterfaceList;
		}

		/// <summary>
		/// Indexes the list at FIndex, so it is only meaningful after MoveNext has returned true;
		/// before that the index is -1.
		/// </summary>
		[return: IInterface]
		public object GetCurrent()
		{
			return FInterfaceList[FIndex];
		}

		[System.ComponentModel.Browsable(false)]
		[IInterface]
		public object Current
		{
			// Reads through GetCurrent, with the same rule about calling MoveNext first.
			[return: IInterface]
			get { return GetCurrent(); }
		}

		/// <summary>
		/// Advances only while another item exists. With Count 3 the calls give indexes 0, 1 and 2,
		/// and the fourth returns false leaving FIndex at 2; with Count 0 the test is -1 &lt; -1
		/// and nothing is visited. Count is read on every call, so the list's size at that moment
		/// decides when enumeration ends.
		/// </summary>
		public bool MoveNext()
		{
			bool Result;
			Result = FIndex < (FInterfaceList.Count - 1);
			if (Result)
				FIndex = FIndex + 1;
			return Result;
		}

		/// <summary>
		/// Runs the InterfaceCollections unit's static constructor before this type is used.
		/// </summary>
		static TIFixedListEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
		
		/// <summary>
		/// Free and the class-info, field and message methods below each hand straight to the
		/// TObjectHelper method of the same name, with this instance or the MetaClass as Self.
		/// </summary>
		public	void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public   __na21253d601aa31a4612b438b  ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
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
	}
}

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TGInterfaceListEnumerator
	{
		/// <summary>
		/// Metaclass carrying the type handle of TGInterfaceListEnumerator, used as Self by its
		/// static class-info methods.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TGInterfaceListEnumerator).TypeHandle; } }
		internal TGInterfaceList FInterfaceList;
		internal int FIndex;
		
		/// <summary>
		/// Same scheme as TIFixedListEnumerator over a TGInterfaceList: FIndex starts at -1 and the
		/// first MoveNext moves to 0.
		/// </summary>
		public TGInterfaceListEnumerator(TGInterfaceList AInterfaceList)
		{
			FIndex = -1;
			FInterfaceList = AInterfaceList;
		}

		[return: IInterface]
		public object GetCurrent()
		{
			return FInterfaceList[FIndex];
		}

		[System.ComponentModel.Browsable(false)]
		[IInterface]
		public object Current
		{
			[return: IInterface]
			get { return GetCurrent(); }
		}

		/// <summary>
		/// Moves on while FIndex is below Count - 1; an empty list gives false at once and FIndex
		/// stays -1.
		/// </summary>
		public bool MoveNext()
		{
			bool Result;
			Result = FIndex < (FInterfaceList.Count - 1);
			if (Result)
				FIndex = FIndex + 1;
			return Result;
		}

		/// <summary>
		/// Forces the InterfaceCollections unit initialization, as the other enumerators here do.
		/// </summary>
		static TGInterfaceListEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
		
		/// <summary>
		/// Free and the class-info methods below delegate to TObjectHelper with this instance or
		/// the MetaClass as Self.
		/// </summary>
		public	void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public   __na21253d601aa31a4612b438b  ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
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
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TIListEnumerator
	{
		/// <summary>
		/// Metaclass carrying the type handle of TIListEnumerator.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TIListEnumerator).TypeHandle; } }
		internal TIList FInterfaceList;
		internal int FIndex;
		
		/// <summary>
		/// Same scheme again over a TIList: -1 before the first MoveNext.
		/// </summary>
		public TIListEnumerator(TIList AInterfaceList)
		{
			FIndex = -1;
			FInterfaceList = AInterfaceList;
		}

		/// <summary>
		/// Reading Current before a successful MoveNext indexes the list at -1.
		/// </summary>
		[return: IInterface]
		public object GetCurrent()
		{
			return FInterfaceList[FIndex];
		}

		[System.ComponentModel.Browsable(false)]
		[IInterface]
		public object Current
		{
			[return: IInterface]
			get { return GetCurrent(); }
		}

		/// <summary>
		/// Same bound as the other two enumerators: the last index visited is Count - 1.
		/// </summary>
		public bool MoveNext()
		{
			bool Result;
			Result = FIndex < (FInterfaceList.Count - 1);
			if (Result)
				FIndex = FIndex + 1;
			return Result;
		}

		static TIListEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
		
		/// <summary>
		/// Free and the methods after it delegate to TObjectHelper like those of
		/// TIFixedListEnumerator.
		/// </summary>
		public	void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public   __na21253d601aa31a4612b438b  ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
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
	}
}
