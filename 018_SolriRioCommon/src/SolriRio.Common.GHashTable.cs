/*
 * Walks a hash table's bucket array from the last index down to zero and follows each bucket's
 * Next chain, returning either each entry's Key or its Item depending on the Keys flag. The
 * constructor calls Reset, which takes the start index from the table's capacity and the remaining
 * count from the table's count. HasMoreElements moves to the next non-empty bucket without
 * consuming anything, and NextElement hands out the pending entry and steps along its chain. The
 * static and instance helpers at the end all forward to TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
	#region Unit SolriRio.Common.GHashTable

	#region TGHashtableEnumerator

	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
	public partial class TGHashtableEnumerator : IIterator
	{
		/// <summary>
		/// True makes NextElement return each entry's Key and false its Item; the Keys property can
		/// change this mid-walk.
		/// </summary>
		internal Boolean FKeys;
		/// <summary>
		/// Bucket index of the chain being walked; it counts down, so with capacity 4 the buckets
		/// are visited as 3, 2, 1, 0.
		/// </summary>
		internal int FIndex;
		/// <summary>
		/// Next entry to hand out in the current chain, or null once that chain is used up and
		/// another bucket must be found.
		/// </summary>
		internal TGHashtableEntry FEntry;
		internal int FRefCount;
		internal System.Object FCurrentElement;
		/// <summary>
		/// Elements still to come: Reset sets it from the table count and each successful
		/// NextElement lowers it by one.
		/// </summary>
		internal int FCount;
		#region Property access methods
		internal bool GetKeys()
		{
			return FKeys;
		}

		internal void SetKeys([In] bool Value)
		{
			FKeys = Value;
		}

		protected internal int GetCount()
		{
			return FCount;
		}

		protected internal int RefCount
		{
			get { return FRefCount; }
		}
		#endregion


		#region Method(s)
		[System.ComponentModel.Browsable(false)]
		public int Count
		{
			get { return GetCount(); }
		}

		[System.ComponentModel.Browsable(false)]
		public bool Keys
		{
			get { return GetKeys(); }
			[param: In]
			set { SetKeys(value); }
		}

		public bool HasMoreElements()
		{
			// A pending entry in the current chain answers the question without scanning buckets.
			if (FEntry != null)
				return true;
			TGHashtableEntry[] _t = FTable.Table;
			// Stops on the first non-empty bucket and leaves FEntry on its head, so the following
			// NextElement takes it without scanning again.
			while (FIndex > 0)
			{
				FIndex--;
				FEntry = _t[FIndex];
				if (FEntry != null)
					return true;
			}
			return false;
		}

		public System.Object NextElement()
		{
			System.Object _result;
			if (FEntry == null)
			{
				TGHashtableEntry[] _t = FTable.Table;
				// Same scan as HasMoreElements, needed when NextElement is called without a
				// HasMoreElements check first.
				for (; FIndex > 0 && FEntry == null; FEntry = _t[FIndex])
					FIndex--;
			}
			if (FEntry != null)
			{
				TGHashtableEntry _t = FEntry;
				FEntry = _t.Next;
				if (FKeys)
					_result = _t.Key;
				else
					_result = _t.Item;
				// Kept so CurrentElement can return it later; Reset does not clear it.
				FCurrentElement = _result;
				FCount--;
			}
			else
				throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
			return _result;
		}

		public System.Object CurrentElement()
		{
			return FCurrentElement;
		}

		public void Reset()
		{
			FEntry = null;
			// Starts one past the last bucket because every scan decrements before reading.
			FIndex = (int)FTable.Capacity;
			FCount = FTable.Count;
		}
		#endregion

		#region Constructor(s)

		public TGHashtableEnumerator([In] TGCustomHashtable ATable, [In] Boolean Keys)
		{
			FTable = ATable;
			FKeys = Keys;
			Reset();
		}

		#endregion

		#region Interface implementation
		#endregion

		#region Virtual methods emulation
		#endregion


		#region Method(s)
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(4u)]
		public static System.String ClassName(bf Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(bf Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(bf Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(bf Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(bf Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(bf Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(4u)]
		public static String MethodName(bf Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}

	#endregion

	#endregion

}
