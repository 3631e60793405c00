/*
 * Declares three forward-only iterators, two over a TList and one over a TStrings, that all hold a
 * cursor index and the collection they walk. The cursor starts at -1, before the first item. Each
 * Next call moves it up by one and then reads that position, and HasMoreElements compares it with
 * the collection's live count. No copy of the collection is taken, so adding or removing items
 * while walking changes what the next calls see. Reset puts the cursor back at -1, so one iterator
 * can walk the same collection again.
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
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TListIterator : IIterator, IObjectIterator
	{
		/// <summary>
		/// Running the InterfaceCollections type initializer first makes that type's static setup
		/// finish before any iterator is built.
		/// </summary>
		static TListIterator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
		}

		/// <summary>
		/// Cursor position; -1 means nothing has been read yet, and any other value is the index of
		/// the item last returned.
		/// </summary>
		internal int FIndex;
		/// <summary>
		/// The list is only referenced and read, never copied or changed, so changes to it show up
		/// during iteration.
		/// </summary>
		internal TList FList;

		protected internal int Index
		{
			get
			{
				return FIndex;
			}
			set
			{
				FIndex = value;
			}
		}

		/// <summary>
		/// With Index set to -1, the first NextElement call reads item 0.
		/// </summary>
		public TListIterator(TList List)
		{
			FList = List;
			Index = -1;
		}

		/// <summary>
		/// Reads at the current cursor without moving it, so it is only meaningful after at least
		/// one NextElement call.
		/// </summary>
		public object CurrentElement()
		{
			return List.get_Items(Index);
		}

		/// <summary>
		/// Same read as CurrentElement; the explicit IObjectIterator member below routes through
		/// this one.
		/// </summary>
		public object CurrentElementO()
		{
			return List.get_Items(Index);
		}

		object IObjectIterator.CurrentElement()
		{
			return CurrentElementO();
		}

		public int GetCount()
		{
			return List.Count;
		}

		/// <summary>
		/// Count is read on every call. Example: with 3 items, the cursor goes -1, 0, 1, 2; at 2
		/// the test 2 &lt; 2 fails, so exactly 3 items are handed out. An empty list gives -1 &lt;
		/// -1, false at once.
		/// </summary>
		public bool HasMoreElements()
		{
			return Index < List.Count - 1;
		}

		bool IIterator.HasMoreElements()
		{
			return HasMoreElements();
		}

		bool IObjectIterator.HasMoreElements()
		{
			return HasMoreElements();
		}

		/// <summary>
		/// Increment first, then read. The checked block makes a cursor at int.MaxValue throw
		/// OverflowException instead of wrapping to a negative index.
		/// </summary>
		public object NextElement()
		{
			FIndex = checked(FIndex + 1);
			return List.get_Items(Index);
		}

		/// <summary>
		/// Moves the same FIndex as NextElement, so mixing the two calls advances the cursor once
		/// per call.
		/// </summary>
		public object NextElementO()
		{
			FIndex = checked(FIndex + 1);
			return List.get_Items(Index);
		}

		object IObjectIterator.NextElement()
		{
			return NextElementO();
		}

		/// <summary>
		/// Only the cursor changes; the list and its contents are left alone.
		/// </summary>
		public void Reset()
		{
			Index = -1;
		}

		void IIterator.Reset()
		{
			Reset();
		}

		void IObjectIterator.Reset()
		{
			Reset();
		}

		/// <summary>
		/// Browsable(false) hides this property from design-time property grids; its value comes
		/// from GetCount and thus from the list's current count.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		[Browsable(false)]
		public TList List
		{
			get
			{
				return FList;
			}
		}
        
        #region TObject

		/// <summary>
		/// The TObject members below only forward to TObjectHelper with this instance or the Self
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
		public static string ClassName(TListIteratorClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TListIteratorClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TListIteratorClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TListIteratorClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TListIteratorClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TListIteratorClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
        
		[TMethod(4u)]
		public static string MethodName(TListIteratorClass Self, MemberInfo ACode)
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

		#endregion
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TFreeListIterator : IIterator, IObjectIterator
	{
		/// <summary>
		/// Like TListIterator, the type initializer runs InterfaceCollections' static setup first.
		/// </summary>
		static TFreeListIterator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
		}

		internal int FIndex;
		internal TList FList;

		protected internal int Index
		{
			get
			{
				return FIndex;
			}
			set
			{
				FIndex = value;
			}
		}

		/// <summary>
		/// The shown members behave exactly as TListIterator's: the cursor starts at -1 and reads
		/// from the list it was given.
		/// </summary>
		public TFreeListIterator(TList List)
		{
			FList = List;
			Index = -1;
		}

		public object CurrentElement()
		{
			return List.get_Items(Index);
		}

		public object CurrentElementO()
		{
			return List.get_Items(Index);
		}

		object IObjectIterator.CurrentElement()
		{
			return CurrentElementO();
		}

		public int GetCount()
		{
			return List.Count;
		}

		/// <summary>
		/// Same test as TListIterator: true while the cursor is below the last index of the list's
		/// current count.
		/// </summary>
		public bool HasMoreElements()
		{
			return Index < List.Count - 1;
		}

		bool IObjectIterator.HasMoreElements()
		{
			return HasMoreElements();
		}

		bool IIterator.HasMoreElements()
		{
			return HasMoreElements();
		}

		/// <summary>
		/// Pre-increments under checked arithmetic and then reads from the list, so the first call
		/// after construction or Reset returns item 0.
		/// </summary>
		public object NextElement()
		{
			FIndex = checked(FIndex + 1);
			return List.get_Items(Index);
		}

		public object NextElementO()
		{
			FIndex = checked(FIndex + 1);
			return List.get_Items(Index);
		}

		object IObjectIterator.NextElement()
		{
			return NextElementO();
		}

		/// <summary>
		/// Sets the cursor back to -1, and all three explicit Reset members lead here.
		/// </summary>
		public void Reset()
		{
			Index = -1;
		}

		void IObjectIterator.Reset()
		{
			Reset();
		}

		void IIterator.Reset()
		{
			Reset();
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		[Browsable(false)]
		public TList List
		{
			get
			{
				return FList;
			}
		}

		#region TObject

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
		public static string ClassName(TFreeListIteratorClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TFreeListIteratorClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TFreeListIteratorClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TFreeListIteratorClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TFreeListIteratorClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TFreeListIteratorClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TFreeListIteratorClass Self, MemberInfo ACode)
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

		#endregion
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TStringsIterator : IStringIterator, IIterator, IObjectIterator
	{
		/// <summary>
		/// As with the list iterators, InterfaceCollections is initialized before this type is
		/// used.
		/// </summary>
		static TStringsIterator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
		}

		internal int FIndex;
		/// <summary>
		/// One cursor serves both views of the TStrings: its strings and the objects attached to
		/// each position.
		/// </summary>
		internal TStrings FStrings;

		protected internal int Index
		{
			get
			{
				return FIndex;
			}
			set
			{
				FIndex = value;
			}
		}
        
		public TStringsIterator(TStrings Strings)
		{
			FStrings = Strings;
			Index = -1;
		}

		/// <summary>
		/// Returns the string at the cursor; the P and O variants return the object stored at that
		/// same position instead.
		/// </summary>
		public string CurrentElement()
		{
			return Strings.get_Strings(Index);
		}
        
		public object CurrentElementP()
		{
			return Strings.get_Objects(Index);
		}

		/// <summary>
		/// The IIterator interface gets the attached object, not the string, through
		/// CurrentElementP.
		/// </summary>
		object IIterator.CurrentElement()
		{
			return CurrentElementP();
		}
        
		public object CurrentElementO()
		{
			return Strings.get_Objects(Index);
		}

		object IObjectIterator.CurrentElement()
		{
			return CurrentElementO();
		}

		public int GetCount()
		{
			return Strings.Count;
		}

		/// <summary>
		/// True while the cursor is below Strings.Count - 1; for 2 strings it is true at -1 and 0
		/// and false at 1.
		/// </summary>
		public bool HasMoreElements()
		{
			return Index < Strings.Count - 1;
		}
        
		bool IObjectIterator.HasMoreElements()
		{
			return HasMoreElements();
		}

		bool IIterator.HasMoreElements()
		{
			return HasMoreElements();
		}

		bool IStringIterator.HasMoreElements()
		{
			return HasMoreElements();
		}
        
		/// <summary>
		/// NextElement, NextElementP and NextElementO all advance the same FIndex, so calling two
		/// of them per item skips every other entry.
		/// </summary>
		public string NextElement()
		{
			FIndex = checked(FIndex + 1);
			return Strings.get_Strings(Index);
		}

		/// <summary>
		/// Returns the object at the new position; IIterator's explicit NextElement below uses this
		/// method.
		/// </summary>
		public object NextElementP()
		{
			FIndex = checked(FIndex + 1);
			return Strings.get_Objects(Index);
		}

		object IIterator.NextElement()
		{
			return NextElementP();
		}

		/// <summary>
		/// Same as NextElementP; IObjectIterator's explicit NextElement uses this one.
		/// </summary>
		public object NextElementO()
		{
			FIndex = checked(FIndex + 1);
			return Strings.get_Objects(Index);
		}

		object IObjectIterator.NextElement()
		{
			return NextElementO();
		}
        
		public void Reset()
		{
			Index = -1;
		}

		void IObjectIterator.Reset()
		{
			Reset();
		}

		void IIterator.Reset()
		{
			Reset();
		}
        
		/// <summary>
		/// All three interfaces share the one Reset, so resetting through any of them restarts
		/// every view.
		/// </summary>
		void IStringIterator.Reset()
		{
			Reset();
		}

		/// <summary>
		/// Hidden from design-time browsing; the value is the count of the TStrings as it stands
		/// now.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		[Browsable(false)]
		public TStrings Strings
		{
			get
			{
				return FStrings;
			}
		}


		#region TObject

		/// <summary>
		/// The TObject members below forward to TObjectHelper with this instance or the Self class
		/// reference.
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
		public static string ClassName(TStringsIteratorClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

        [TMethod(4u)]
		public static bool ClassNameIs(TStringsIteratorClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TStringsIteratorClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

        [TMethod(4u)]
		public static Type ClassInfo(TStringsIteratorClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

        [TMethod(4u)]
		public static bool InheritsFrom(TStringsIteratorClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

        [TMethod(4u)]
		public static MemberInfo MethodAddress(TStringsIteratorClass Self, [In]string AName)
		{
            return TObjectHelper.MethodAddress(Self, AName);
		}

        [TMethod(4u)]
		public static string MethodName(TStringsIteratorClass Self, MemberInfo ACode)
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

		#endregion
	}

}
