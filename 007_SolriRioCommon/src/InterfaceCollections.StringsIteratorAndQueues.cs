/*
 * Provides a forward cursor over a TStrings and two string-list containers that take items out
 * from one end. TStringsIterator starts before the first item at index -1. NextElement advances
 * and then reads, and HasMoreElements reports whether another step is possible. The same cursor
 * serves the string, object and plain iterator interfaces. TQStringQueue appends on every push and
 * reads or deletes at TopIndex, which stays at 0 so items leave in arrival order. TQStringStack
 * moves TopIndex to the last item whenever Changed runs, so items leave in reverse order.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.Common
{
	[Borland.Delphi.TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TStringsIterator: IStringIterator, IIterator, IObjectIterator
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TStringsIterator).TypeHandle; } }
		/// <summary>
		/// FIndex is the position of the current item, and -1 means no item has been read yet.
		/// </summary>
		internal int FIndex;
		internal Borland.Vcl.TStrings FStrings;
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
		/// The list is held by reference rather than copied, so changes made to it later are seen
		/// by the iterator.
		/// </summary>
		public TStringsIterator(Borland.Vcl.TStrings Strings) : base()
		{
			this.FStrings = Strings;
			Index = -1;
		}
		/// <summary>
		/// Valid only after NextElement has moved Index off -1; before that the read is made at
		/// index -1.
		/// </summary>
		public string CurrentElement()
		{
			return Strings.get_Strings(Index);
		}
		/// <summary>
		/// The pointer and object variants both read the object stored beside the current string,
		/// so they return the same value.
		/// </summary>
		public object CurrentElementP()
		{
			return Strings.get_Objects(Index);
		}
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
		/// Comparing with Count - 1 means the answer is true while one more NextElement stays in
		/// range. With three strings, Index runs from -1 to 2 and the answer becomes false at 2;
		/// with an empty list, -1 &lt; -1 is false at once.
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
		/// The index is advanced before the read, so the first call returns item 0. Calling it when
		/// HasMoreElements is false reads at Count.
		/// </summary>
		public string NextElement()
		{
			FIndex = FIndex + 1;
			return Strings.get_Strings(Index);
		}
		public object NextElementP()
		{
			FIndex = FIndex + 1;
			return Strings.get_Objects(Index);
		}
		object IIterator.NextElement()
		{
			return NextElementP();
		}
		public object NextElementO()
		{
			FIndex = FIndex + 1;
			return Strings.get_Objects(Index);
		}
		object IObjectIterator.NextElement()
		{
			return NextElementO();
		}
		/// <summary>
		/// Rewinding to -1 lets the same sequence be walked again from item 0 without making a new
		/// iterator.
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
		void IStringIterator.Reset()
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
		[Browsable(true)]
		public Borland.Vcl.TStrings Strings
		{
			get
			{
				return FStrings;
			}
		}
		/// <summary>
		/// These members forward to TObjectHelper, which supplies the Delphi TObject behaviour for
		/// this class.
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
		static TStringsIterator()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("SolriRio.Common.GLists")]
	public class TQStringQueue: TSFCList
	{
		/// <summary>
		/// Stays at its default of 0 in this class, so Pop and Top work on the oldest item; a
		/// subclass may move it.
		/// </summary>
		internal int FTopIndex;
		internal bool IsEmpty()
		{
			return Count == 0;
		}
		internal bool IsSorted()
		{
			return base.Sorted;
		}
		/// <summary>
		/// Turning sorting on is refused because sorting would reorder the pushed items and break
		/// the order in which they are taken out; setting false does nothing.
		/// </summary>
		internal void SetSorted(bool Value)
		{
			if (Value) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SNotSortable"));
		}
		protected internal int TopIndex
		{
			get
			{
				return FTopIndex;
			}
			set
			{
				FTopIndex = value;
			}
		}
		/// <summary>
		/// Stores the object with an empty string; the returned index is the slot given by
		/// AddObject.
		/// </summary>
		public virtual int Push(object Value)
		{
			return AddObject("", Value);
		}
		public virtual int PushString([In] string Value)
		{
			return Add(Value);
		}
		public virtual int PushItem([In] string Value, object AnObject)
		{
			return AddObject(Value, AnObject);
		}
		/// <summary>
		/// Reads the object at TopIndex before Delete removes that slot, because afterwards the
		/// index refers to a different item.
		/// </summary>
		public virtual object Pop()
		{
			if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
			object o = get_Objects(TopIndex);
			Delete(TopIndex);
			return o;
		}
		public virtual string PopString()
		{
			if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
			string s = get_Strings(TopIndex);
			Delete(TopIndex);
			return s;
		}
		/// <summary>
		/// Returns the string and passes out the paired object, then removes both in one Delete.
		/// </summary>
		public virtual string PopItem(ref object AnObject)
		{
			string str;
			if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
			str = get_Strings(TopIndex);
			AnObject = get_Objects(TopIndex);
			Delete(TopIndex);
			return str;
		}
		public virtual object Top()
		{
			if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
			return get_Objects(TopIndex);
		}
		public virtual string TopString()
		{
			if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
			return get_Strings(TopIndex);
		}
		/// <summary>
		/// Same as PopItem but leaves the item in place.
		/// </summary>
		public virtual string TopItem(ref object AnObject)
		{
			string str;
			if (Count == 0) throw new EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GLists), "SolriRio.Common.GLists:SListEmpty"));
			str = get_Strings(TopIndex);
			AnObject = get_Objects(TopIndex);
			return str;
		}
		[Browsable(false)]
		public bool Empty
		{
			get
			{
				return IsEmpty();
			}
		}
		[Browsable(false)]
		public bool Sorted
		{
			get
			{
				return IsSorted();
			}
			set
			{
				SetSorted(value);
			}
		}
		static TQStringQueue()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("SolriRio.Common.GLists")]
	public class TQStringStack: TQStringQueue
	{
		/// <summary>
		/// Each change sets TopIndex to the last index before base.Changed runs. With two items
		/// TopIndex becomes 1, and with none it becomes -1, which the Count checks keep from being
		/// used.
		/// </summary>
		protected internal override void Changed()
		{
			TopIndex = Count - 1;
			base.Changed();
		}
		static TQStringStack()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GLists).TypeHandle);
		}
	}
}
