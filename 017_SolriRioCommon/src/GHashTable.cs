/*
 * Walks the bucket array of FTable and the chain of entries hanging from each bucket, returning
 * either each entry's key or its item depending on FKeys. Reset starts the scan at the top bucket
 * index (FTable.Capacity) and snapshots FTable.Count. HasMoreElements moves down to the next
 * non-empty bucket, and NextElement returns the current entry and steps along its Next link.
 * MoveNext pairs those two calls for foreach-style use. The string subclass narrows results to
 * string and permits only key enumeration, and a disposable entry type holding an object item
 * follows.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.GHashTable")]
	public partial class TGHashtableEnumerator : IIterator
	{
		/// <summary>
		/// When true, NextElement yields entry keys, otherwise entry items; the Keys setter writes
		/// it directly, so a change during a walk affects only later elements.
		/// </summary>
		internal bool FKeys;
		/// <summary>
		/// Bucket cursor counting down from Capacity; the bucket last loaded into FEntry is
		/// Table[FIndex], and 0 means no buckets remain below it.
		/// </summary>
		internal int FIndex;
		/// <summary>
		/// Next entry to return; null means the current bucket's chain is used up and the scan must
		/// move down to a lower bucket.
		/// </summary>
		internal TGHashtableEntry FEntry;
		internal int FRefCount;
		/// <summary>
		/// Value returned by the latest NextElement; Reset does not clear it, so it keeps that
		/// value until the next NextElement.
		/// </summary>
		internal object FCurrentElement;
		/// <summary>
		/// Elements not yet returned, taken from FTable.Count at Reset and decremented per returned
		/// element, so it does not track later changes to the table.
		/// </summary>
		internal int FCount;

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
		    get
		    {
		        return FRefCount;
		    }
		}

		[System.ComponentModel.Browsable(false)]
		public object Current
		{
			get
			{
				return GetCurrent();
			}
		}

		public object GetCurrent()
		{
		    return CurrentElement();
		}

		/// <summary>
		/// Advances only when another element exists, so a false result leaves Current at the last
		/// returned value instead of raising the no-element error from NextElement.
		/// </summary>
		public bool MoveNext()
		{
		    bool Result = HasMoreElements();
		    if (Result)
		        NextElement();
		    return Result;
		}

		[System.ComponentModel.Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		#region IIterator Members

		[System.ComponentModel.Browsable(false)]
		public bool Keys
		{
			get
			{
				return GetKeys();
			}

			[param: In]
			set
			{
				SetKeys(value);
			}
		}

		/// <summary>
		/// Scans downward without returning anything, and a bucket head it finds is stored in
		/// FEntry so the following NextElement starts from it. With Capacity 4 and buckets [A,
		/// null, B-&gt;C, null], the first call stops at index 2 on B. NextElement then gives B and
		/// C, and the next call stops at index 0 on A. After A it returns false with FIndex at 0.
		/// </summary>
		public bool HasMoreElements()
		{
		    if (FEntry != null)
		        return true;
		    TGHashtableEntry[] Table = FTable.Table;
		    while (FIndex > 0)
		    {
		        FIndex--;
		        FEntry = Table[FIndex];
		        if (FEntry != null)
		            return true;
		    }
		    return false;
		}

		public object NextElement()
		{
		    TGHashtableEntry Entry;
		    object Result;
		    // Repeats the downward bucket scan so NextElement also works when called without a
		    // preceding HasMoreElements.
		    if(FEntry == null)
		    {
		        TGHashtableEntry[] Table = FTable.Table;
		        while (FIndex > 0 && FEntry == null)
		        {
		            FIndex--;
		            FEntry = Table[FIndex];
		        }
		    }
		    if (FEntry != null)
		    {
		        Entry = FEntry;
		        // Advances along the chain before returning, so the following call gets the next
		        // entry in the same bucket or, on null, triggers a bucket scan.
		        FEntry = Entry.Next;
		        if (FKeys)
		            Result = Entry.Key;
		        else
		            Result = Entry.Item;
		        FCurrentElement = Result;
		        FCount--;
		    }
		    else
		        throw new EGHashtableError(
		            Borland.Delphi.Units.System.LoadResString(
		                typeof(Units.GHashTable), 
		                "SolriRio.Common.GHashTable:SNoElement"));
		    return Result;
		}

        public object CurrentElement()
		{
		    return FCurrentElement;
		}

        public void Reset()
		{
		    FEntry = null;
		    // Starting one above the top bucket lets the decrement-then-read scan visit
		    // Table[Capacity-1] down to Table[0].
		    FIndex = (int)(FTable.Capacity);
		    FCount = FTable.Count;
		}

		#endregion

		/// <summary>
		/// Reset must run here because it sets FIndex and FCount from the table; without it FIndex
		/// stays 0 and HasMoreElements finds nothing.
		/// </summary>
		public TGHashtableEnumerator (
			[In] TGCustomHashtable ATable, [In] bool Keys
		)
		{
		    FTable = ATable;
		    FKeys = Keys;
		    Reset();
		}

		/// <summary>
		/// Forces the class constructor of Units.GHashTable to run, so that unit's static
		/// initialization has completed before this type is used.
		/// </summary>
		static TGHashtableEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.GHashTable).TypeHandle);
		}
		
		/// <summary>
		/// The methods below forward to TObjectHelper, passing this instance or Self unchanged.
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
		public static string ClassName(bf Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(bf Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(bf Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(bf Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(bf Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(bf Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(bf Self, MemberInfo ACode)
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

	/// <summary>
	/// String view of the enumerator: results are cast with as, so a non-string key or item comes
	/// back as null.
	/// </summary>
	[TUnitName("SolriRio.Common.GHashTable")]
	public class TGStringHashTableEnumerator : TGHashtableEnumerator, IStringIterator
	{
		public string GetCurrent()
		{
			return CurrentElement();
		}

		/// <summary>
		/// Calls this class's NextElement, so MoveNext raises the not-enumerating-keys error
		/// whenever Keys is false, even if elements remain.
		/// </summary>
		public bool MoveNext()
		{
			bool Result = HasMoreElements();
			if ( Result )
				NextElement();
			return Result;
		}

		public string CurrentElement()
		{
			return base.CurrentElement() as string;
		}

		public string NextElement()
		{
			if (!Keys) 
				throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GHashTable), "SolriRio.Common.GHashTable:SNotEnumeratingKeys"));
			return base.NextElement() as string;
		}
		
		#region IStringIterator Members
		[System.ComponentModel.Browsable(false)]
		public string Current
		{
			get
			{
				return GetCurrent();
			}
		}
		#endregion
		
		/// <summary>
		/// The two constructors differ only in the declared table type; both pass straight to the
		/// base constructor, which calls Reset.
		/// </summary>
		public TGStringHashTableEnumerator(
			[In] TGStringHashtable ATable, [In] bool Keys
		): base(ATable, Keys)
		{
		}
		static TGStringHashTableEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.GHashTable).TypeHandle);
		}
	    public TGStringHashTableEnumerator([In] TGCustomHashtable ATable, [In] bool Keys): 
        	base(ATable, Keys)
        {

        }

        #region IIterator Members
        protected internal int GetCount()
        {
            return base.GetCount();
        }

        public bool HasMoreElements()
        {
            return base.HasMoreElements();
        }

        public void Reset()
        {
			base.Reset();
        }
        #endregion

	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public class TIStringHashtableEntry : TGStringHashtableEntry, System.IDisposable
	{
		#region internal
		internal object FItem;
		protected internal bool Disposed_;
		#endregion
		#region IDisposable member
		/// <summary>
		/// Clearing FItem drops the entry's reference to its item; Disposed_ makes repeat calls do
		/// nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FItem = null;
				Disposed_ = true;
			}
		}
		#endregion
		#region UserCode
		#region Item
		[System.ComponentModel.Browsable(false)]
		[IInterface]
		public object Item
		{
			[return: IInterface]
				get { return FItem; }
			[param: IInterface]
				set { FItem = value; }
		}
		#endregion
		#endregion
		static TIStringHashtableEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
	}
}
