/*
 * Provides list-backed queue and stack types for interface references, plus a hashtable entry and
 * enumerator for them. TIQueue pushes with Add at the end of the list and removes from index 0,
 * while TIStack overrides Pop and Peek to work at the last index, so the same Push gives
 * first-in-first-out or last-in-first-out order. TIHashtableEnumerator walks a TIHashTable's
 * buckets from the top index down and along each entry chain, using one NextEntry routine for both
 * item and key enumeration. It remembers the last entry returned so the current item and key can
 * be read afterwards, and its explicit IIterator members yield keys where the public members yield
 * items.
 */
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
	/// <summary>
	/// Last-in-first-out variant: after Push(a), Push(b), Push(c) the list is [a, b, c], so Pop
	/// returns c and then b, where TIQueue would return a first.
	/// </summary>
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public class TIStack : TIQueue
	{
		#region UserCode
		#region Pop
		///<summary><para>Removes item at the top of the stack</para></summary>
		[return: IInterface]
		public override object Pop()
		{
		    // An empty list has no index Count - 1, so the check raises EListError with the
		    // list-empty message before any read.
		    if (Count == 0)
		        throw new EListError(
					Borland.Delphi.Units.System.LoadResString(
	        			typeof(Units.InterfaceCollections),
        				"SolriRio.Common.InterfaceCollections:SListEmpty"));
		    // Reads before deleting because Delete removes the item from the list, leaving nothing
		    // to return afterwards.
		    object Result = get_Items(Count - 1);
		    Delete(Count - 1);
		    return Result;
		}
		#endregion
		
		#region Peek
		[return: IInterface]
		public override object Peek()
		{
		    if (Count == 0)
		        throw new EListError(
			            Borland.Delphi.Units.System.LoadResString(
			            	typeof(Units.InterfaceCollections),
        					"SolriRio.Common.InterfaceCollections:SListEmpty"));
		    return get_Items(Count - 1);
		}
		#endregion
		#endregion
		static TIStack()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
	}

	/// <summary>
	/// Pop and Peek are virtual so TIStack can change which end they use while keeping the
	/// Add-at-end insertion of Push.
	/// </summary>
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public class TIQueue : TInterfaceList
	{
		internal bool IsEmpty()
		{
				return Count == 0;
		}

		[return: IInterface]
		public virtual object Pop()
		{
			if (Count == 0)
				throw new EListError(
								Borland.Delphi.Units.System.LoadResString(
								typeof(Units.InterfaceCollections),
								"SolriRio.Common.InterfaceCollections:SListEmpty"));
			// Removes from the front, so the next Pop takes the item that was pushed after this
			// one.
			object Result = get_Items(0);
			Delete(0);
			return Result;
		}

		/// <summary>
		/// Returns the index reported by Add for the new item.
		/// </summary>
		public virtual int Push([In, IInterface] object Value)
		{
			return Add(Value);
		}

		[return: IInterface]
		public virtual object Peek()
		{
			if (Count == 0)
				throw new EListError(
								Borland.Delphi.Units.System.LoadResString(
								typeof(Units.InterfaceCollections),
								"SolriRio.Common.InterfaceCollections:SListEmpty"));
			return get_Items(0);
		}

		#region UserCode
		#region Empty
		///<summary><para>Read-only property: wrapper for <see cref="IsEmpty"/></para></summary>
		[System.ComponentModel.Browsable(false)]
		public bool Empty
		{
			get { return IsEmpty(); }
		}
		#endregion
		
		#endregion
		static TIQueue()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
	}

	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public class TIHashtableEntry : TGHashtableEntry, System.IDisposable
	{
		#region internal
		internal object FItem;
		protected internal bool Disposed_;
		#endregion
		#region IDisposable member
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
		static TIHashtableEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
	}
	
	[TUnitName("SolriRio.Common.InterfaceCollections")]
	public partial class TIHashtableEnumerator : IInterfaceIterator, IIterator
	{
		/// <summary>
		/// Bucket cursor counting down from FTable.Capacity; buckets below it are still to be
		/// scanned.
		/// </summary>
		internal int FIndex;
		/// <summary>
		/// Next entry to hand out within the current bucket chain; null forces a downward bucket
		/// scan.
		/// </summary>
		internal TIHashtableEntry FEntry;
		internal int FCount;
		/// <summary>
		/// Entry returned by the latest NextEntry, read by CurrentElement and CurrentKey; null
		/// before the first step and after the walk runs out.
		/// </summary>
		internal TIHashtableEntry FOldEntry;

		/// <summary>
		/// Shared step for NextElement and NextKey: finds the next entry, advances the cursor and
		/// records the entry in FOldEntry. When no entry remains it returns null without touching
		/// FCount and sets FOldEntry to null, so CurrentElement and CurrentKey then raise the
		/// no-element error.
		/// </summary>
		protected internal TIHashtableEntry NextEntry()
		{
		    TIHashtableEntry Result;
		    TIHashtableEntry OldEntry;
		    if (FEntry == null)
		    {
		        TGHashtableEntry[] Table = FTable.Table;
		        while (FIndex > 0 && FEntry == null)
		        {
		            FIndex--;
		            // The as cast turns a bucket head that is not a TIHashtableEntry into null, so
		            // such a bucket is skipped along with its whole chain.
		            FEntry = Table[FIndex] as TIHashtableEntry;
		        }
		    }
		    Result = FEntry;
		    if(FEntry != null)
		    {
		        // Unlike the bucket read, this cast is direct, so a chained entry of another type
		        // raises InvalidCastException here.
		        FEntry = (TIHashtableEntry)FEntry.Next;
		        FCount--;
		    }
		    OldEntry = Result;
		    FOldEntry = OldEntry;
		    return OldEntry;
		}

		protected internal int GetCount()
		{
			return FCount;
		}

		protected internal TIHashtableEntry OldEntry
		{
			get { return FOldEntry; }
		}

		#region IInterfaceIterator Members
		[System.ComponentModel.Browsable(false)]
		[IInterface]
		public object Current
		{
			[return: IInterface]
			get { return GetCurrent(); }
		}

		[return: IInterface]
		public object GetCurrent()
		{
			return CurrentElement();
		}

		public bool MoveNext()
		{
			bool Result = HasMoreElements();
			if ( Result )
				NextElement();
			return Result;
		}

		[System.ComponentModel.Browsable(false)]
		public int Count
		{
			get { return GetCount(); }
		}

		#endregion
		#region IIterator Members

		/// <summary>
		/// Only positions the cursor; an entry found here is returned by the next NextEntry, and
		/// FCount and FOldEntry stay unchanged.
		/// </summary>
		public bool HasMoreElements()
		{
		    if (FEntry != null)
		        return true;
		    TGHashtableEntry[] Table = FTable.Table;
		    while (FIndex > 0)
		    {
		        FIndex--;
		        FEntry = Table[FIndex] as TIHashtableEntry;
		        if (FEntry != null)
		            return true;
		    }
		    return false;
		}
		#endregion
		/// <summary>
		/// Both interfaces route to the same scan, so callers through either one see identical
		/// positioning.
		/// </summary>
		bool IIterator.HasMoreElements()
		{
			return this.HasMoreElements();
		}

		bool IInterfaceIterator.HasMoreElements()
		{
			return this.HasMoreElements();
		}

		[return: IInterface]
		public object NextElement()
		{
		    TIHashtableEntry Entry;
		    object Result;
		    Entry = NextEntry();
		    // A null entry means all buckets are exhausted, which is reported as an error instead
		    // of returning a null item.
		    if (Entry == null)
				 throw new EGHashtableError(
								Borland.Delphi.Units.System.LoadResString(
									typeof(Units.GHashTable), 
									"SolriRio.Common.GHashTable:SNoElement"));
		    Result = Entry.Item;
		    return Result;
		}

		[return: IInterface]
		public object CurrentElement()
		{
		    // Reads from the remembered entry, not from FEntry, because NextEntry has already
		    // moved FEntry past it.
		    if (OldEntry == null)
				throw new EGHashtableError(Borland.Delphi.Units.System.LoadResString(typeof(Units.GHashTable), "SolriRio.Common.GHashTable:SNoElement"));
		    return OldEntry.Item;
		}

		public object CurrentKey()
		{
		    if (OldEntry == null)
		        throw new EGHashtableError(
				Borland.Delphi.Units.System.LoadResString(
					typeof(Units.GHashTable), 
					"SolriRio.Common.GHashTable:SNoElement"));
		    return OldEntry.Key;
		}

		/// <summary>
		/// Through IIterator the enumerator reports keys, so code using that interface walks keys
		/// while the public members walk items, both from the same cursor.
		/// </summary>
		object IIterator.CurrentElement()
		{
			return this.CurrentKey();
		}

		public object NextKey()
		{
		    TIHashtableEntry Entry;
		    Entry = NextEntry();
		    if (Entry == null)
		        throw new EGHashtableError(
		            Borland.Delphi.Units.System.LoadResString(
		                typeof(Units.GHashTable), 
		                "SolriRio.Common.GHashTable:SNoElement"));
		    return Entry.Key;
		}

		object IIterator.NextElement()
		{
			return this.NextKey();
		}

		/// <summary>
		/// Clearing FOldEntry makes CurrentElement and CurrentKey fail until the next step, and
		/// setting FIndex to Capacity makes the scan begin at the top bucket.
		/// </summary>
		public void Reset()
		{
		    FEntry = null;
		    FOldEntry = null;
		    FIndex = (int)FTable.Capacity;
		    FCount = FTable.Count;
		}

		void IIterator.Reset()
		{
			this.Reset();
		}

		void IInterfaceIterator.Reset()
		{
			this.Reset();
		}

		/// <summary>
		/// Reset is needed to load FIndex and FCount from the table; without it FIndex stays 0 and
		/// no entries are found.
		/// </summary>
		public TIHashtableEnumerator(
			[In] TIHashTable ATable
		)
		{
		    FTable = ATable;
		    Reset();
		}

		static TIHashtableEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.InterfaceCollections).TypeHandle);
		}
		
		/// <summary>
		/// The members below forward to TObjectHelper with this instance or Self unchanged.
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
		public static string ClassName(bo Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(bo Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(bo Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(bo Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(bo Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(bo Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(bo Self, MemberInfo ACode)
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
