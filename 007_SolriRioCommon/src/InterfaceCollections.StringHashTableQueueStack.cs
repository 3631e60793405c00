/*
 * Provides a hash table keyed by strings whose entries hold an object item, plus a queue and a
 * stack built on a list. TIStringHashTable makes its own entry type through NewHashtableEntry and
 * re-implements get, put and remove over it: entries are chained per bucket, Collisions is kept in
 * step with chain lengths, the table rehashes when Count reaches Threshold, and the cached index
 * position is cleared or moved when it may no longer match. Put and remove first forward the call
 * to Owner when one is set. TIQueue pops and peeks at index 0 while TIStack overrides both to use
 * the last index, so the two share Push and Empty.
 */
namespace SolriRio.Common
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using SolriRio.Common.Units;
	

	// =================================================================================================================
	[Borland.Delphi.TUnitName ("SolriRio.Common.InterfaceCollections")]
	public class TIStringHashTable : TGStringHashtable
	{
		/// <summary>
		/// The newer build's constructor; the maximum capacity (47 by default) is not used by the table.
		/// </summary>
		public TIStringHashTable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : this(NewCapacity, NewLoadFactor)
		{
		}
		internal System.Object GetItem (System.String  Key)
		{
			// Calls this class's GetValue, so a missing key throws an EGHashtableError instead of
			// returning null.
			return GetValue (Key);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		internal void SetItem (System.String  Key, [In] System.Object Value)
		{
			PutValue (Key, Value);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		internal System.Object GetItemByIndex (System.Int32  Index)
		{
			{
				TGHashtableEntry entry = GoToEntry (Index);
				// The cast holds for entries made by NewHashtableEntry, which is how PutValue
				// creates every entry.
				return ((TIStringHashtableEntry) entry).Item;
			}
		}
		
		
		// ---------------------------------------------------------------------------------------------
		protected internal System.Object GetValue ([In] System.Object Key)
		{
			System.Object result;
			// An empty table gets its own error message, checked before any lookup.
			if (Empty)
				throw new EGHashtableError (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), SolriRio.Common.Units.GHashTable.STableEmpty));
			TGHashtableEntry entry = FindEntry (Key);
			// A missing key raises an error whose message is formatted with the key.
			if (entry == null)
				throw new EGHashtableError (Borland.Vcl.Units.SysUtils.Format (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), SolriRio.Common.Units.GHashTable.SNoStringElement), new System.Object[] { Key }));
			result = ((TIStringHashtableEntry) entry).Item;
			return result;
		}
		
		
		// ---------------------------------------------------------------------------------------------
		protected internal override TGHashtableEntry NewHashtableEntry ()
		{
			// PutValue creates entries through this factory, so its later casts to
			// TIStringHashtableEntry hold.
			return new TIStringHashtableEntry();
		}
		
		
		// ---------------------------------------------------------------------------------------------
		protected internal virtual System.Object PutValue ([In] System.Object Key, [In] System.Object Value)
		{
			// Null keys are rejected before Owner is told anything.
			if (Key == null)
			{
				throw new EGHashtableError (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), SolriRio.Common.Units.GHashTable.SNullArgument));
			}
			// Owner sees the put before this table changes, whichever branch follows.
			if (Owner != null)
			{
				Owner.PutValue (this, Key, Value);
			}
			TGHashtableEntry entry;
			System.UInt32 hashIndex;
			System.Object result, oldItem;
			// The bucket index is computed up front but is only used when the key is new.
			hashIndex = HashCode (Key, checked((System.Int32) Capacity));
			entry = FindEntry (Key);
			// For an existing key the item is replaced in place and the old item is returned;
			// Count and Collisions stay the same.
			if (entry != null)
			{
				oldItem = ((TIStringHashtableEntry) entry).Item;
				((TIStringHashtableEntry) entry).Item = Value;
				result = oldItem;
				Change ();
			}
			else
			{
				// At Threshold the table is rehashed, and the recursive call redoes the insert
				// against the new Capacity; with Count 75 and Threshold 75, the 76th key triggers
				// the rehash.
				if (Count >= Threshold)
				{
					Rehash ();
					result = PutValue (Key, Value);
					Change ();
				}
				else
				{
					entry = NewHashtableEntry ();
					entry.Hash = hashIndex;
					entry.Key = Key;
					((TIStringHashtableEntry) entry).Item = Value;
					// The new entry is pushed onto the front of its bucket chain: a bucket holding
					// A becomes new -> A, and because Next is non-null Collisions rises by one.
					entry.Next = Table[(System.Int32) hashIndex];
					Table[(System.Int32) hashIndex] = entry;
					SetCount (checked(Count + 1));
					if (entry.Next != null)
						SetCollisions (checked(Collisions + 1));
					result = null;
					// The cache is kept only when the new entry's bucket lies after the cached
					// bucket: with the cache on bucket 5, an insert into bucket 2 or 5 clears it
					// and an insert into bucket 9 keeps it.
					if (CachedIndex != (-1))
					{
						if ((System.Int32) hashIndex <= CachedHashIndex)
						{
							ClearCache ();
						}
					}
					Change ();
				}
			}
			return result;
		}
		
		
		// ---------------------------------------------------------------------------------------------
		protected internal System.Object RemoveValue ([In] System.Object Key)
		{
			if (Empty)
			{
				throw new EGHashtableError (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), SolriRio.Common.Units.GHashTable.STableEmpty));
			}
			if (Key == null)
			{
				throw new EGHashtableError (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), SolriRio.Common.Units.GHashTable.SNullArgument));
			}
			if (Owner != null)
			{
				Owner.RemoveValue (this, Key);
			}
			TGHashtableEntry entry, prev;
			System.UInt32 hashIndex;
			System.Object item;
			hashIndex = HashCode (Key, (System.Int32) Capacity);
			if (((int)hashIndex) < 0 && hashIndex >= Capacity)
				throw new EGHashtableError (Borland.Vcl.Units.Consts.SOutOfRange);
			TGHashtableEntry[] N = Table;
			// The chain is walked from the bucket head, with prev trailing by one so a match can
			// be unlinked.
			entry = N[(System.Int32) hashIndex];
			prev = null;
			while (entry != null)
			{
				// A match needs both the stored hash and KeyEquals, not the hash alone.
				if (entry.Hash == hashIndex && entry.KeyEquals (Key))
				{
					// If the cached entry is the one being removed and is not at index 0,
					// GetItemByIndex is called for the preceding index instead of clearing the
					// cache; for example, a cache at index 4 is replaced by a lookup of index 3.
					if (CachedIndex > 0 && object.Equals((System.Object) entry, (System.Object) CachedEntry) && Count > 1)
					{
						GetItemByIndex (checked(CachedIndex - 1));
					}
					else
					{
						ClearCache ();
					}
					// Unlinking from the middle of a chain always removes one collision.
					if (prev != null)
					{
						prev.Next = entry.Next;
						SetCollisions (checked(Collisions - 1));
					}
					else
					{
						// Removing a chain head removes a collision only if another entry takes
						// its place: for A -> B, removing A leaves B and lowers Collisions, while
						// removing a lone entry leaves Collisions unchanged.
						N[(System.Int32) hashIndex] = entry.Next;
						if (N[(System.Int32) hashIndex] != null)
							SetCollisions (checked(Collisions - 1));
					}
					SetCount (checked(Count - 1));
					// The item is read before the entry is freed and is returned to the caller.
					item = ((TIStringHashtableEntry) entry).Item;
					entry.Free ();
					Change ();
					return item;
				}
				prev = entry;
				entry = entry.Next;
			}
			// Reached when the chain holds no matching key, so removing an absent key throws
			// rather than returning null.
			throw new EGHashtableError (Borland.Vcl.Units.SysUtils.Format (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), SolriRio.Common.Units.GHashTable.SNoStringElement), new System.Object[] { Key }));
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public override void Assign (System.MarshalByRefObject Source)
		{
			// Only another TIStringHashTable is copied entry by entry; any other source goes to
			// the base Assign.
			if (((System.Object) Source) is TIStringHashTable)
			{
				LoadFactor = ((TIStringHashTable) ((System.Object) Source)).LoadFactor;
				Capacity = ((TIStringHashTable) ((System.Object) Source)).Capacity;
				HashType = ((TIStringHashTable) ((System.Object) Source)).HashType;
				System.Object key;
				// The enumerator yields the source's keys, and each key is used to read the
				// matching source value.
				TGHashtableEnumerator enumerator = new TGHashtableEnumerator ((TGCustomHashtable) ((System.Object) Source), true);
				try
				{
					Clear ();
					// LoadFactor and Capacity are set again after Clear, so the copy keeps the
					// source's settings whatever Clear does to them.
					LoadFactor = ((TIStringHashTable) ((System.Object) Source)).LoadFactor;
					Capacity = ((TIStringHashTable) ((System.Object) Source)).Capacity;
					// The inserts are wrapped in BeginUpdate and EndUpdate, and EndUpdate runs
					// even if a PutValue throws.
					BeginUpdate ();
					try
					{
						while (enumerator.HasMoreElements())
						{
							key = enumerator.NextElement();
							PutValue (key, ((TIStringHashTable) ((System.Object) Source)).GetValue(key));
						}
					}
					finally
					{
						EndUpdate ();
					}
				}
				finally
				{
					// The outer finally frees the enumerator on every path, including a failure in
					// Clear.
					enumerator.Free ();
				}
			}
			else
				base.Assign(Source);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public bool ContainsKey ([In] System.String  Key, ref System.Object FoundItem)
		{
			bool result;
			TGHashtableEntry entry = null;
			// A null or empty key returns false without a lookup and sets FoundItem to null.
			if (Key == null || Key.Length == 0)
				result = false;
			else
				result = HasKey (Key, ref entry);
			// On a hit the found item goes into FoundItem; on a miss FoundItem is set to null.
			if (result) FoundItem = ((TIStringHashtableEntry) entry).Item;
			else FoundItem = null;
			return result;
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public System.Object Get ([In] System.String  Key)
		{
			return GetValue (Key);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public System.Object Put ([In] System.String  Key, [In] System.Object Value)
		{
			return PutValue (Key, Value);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public System.Object Remove ([In] System.String  Key)
		{
			return RemoveValue (Key);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public IInterfaceIterator Elements ()
		{
			// Each call returns a new enumerator over this table.
			return new TIStringHashtableEnumerator (this);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		[Browsable(false), IndexerName("ItemByIndex")]
		public System.Object this [System.Int32  Index]
		{
			get
			{
				// Index access is read-only and returns items, not keys.
				return GetItemByIndex(Index);
			}
		}
		
		
		// ---------------------------------------------------------------------------------------------
		[SpecialName]
		public System.Object get_Item (System.String  Key)
		{
			return GetItem(Key);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		[SpecialName]
		public void set_Item (System.String  Key, [In] System.Object Value)
		{
			SetItem (Key, Value);
		}
		

		// ---------------------------------------------------------------------------------------------
		[DefaultValue(101)]
		[Browsable(true)]
		public new System.UInt32 Capacity
		{
			get { return base.Capacity; }
			set { base.Capacity = (value); }
		}
		
		
		// ---------------------------------------------------------------------------------------------
		[Browsable(true)]
		public new System.Single LoadFactor
		{
			get { return base.LoadFactor; }
			set { base.LoadFactor = (value); }
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public new event Borland.Vcl.TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnChange += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnChange -= value; }
		}
		
		// ---------------------------------------------------------------------------------------------
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnChange ()
		{
			return base.get_OnChange ();
		}
		
		
		// ---------------------------------------------------------------------------------------------
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnChange (Value);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public TIStringHashTable(
			[In, DefaultParameterValue(101u)] System.UInt32  NewCapacity,
			[In, DefaultParameterValue(0.75f)] System.Single  NewLoadFactor
			)
			: base(NewCapacity, NewLoadFactor)
		{
		}
		
		
		// ---------------------------------------------------------------------------------------------
		static TIStringHashTable()
		{
			// Runs the unit's class constructor before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}
	}

	// =================================================================================================================
	[Borland.Delphi.TUnitName ("SolriRio.Common.InterfaceCollections")]
	public class TIQueue : TIList
	{
		// ---------------------------------------------------------------------------------------------
		internal bool IsEmpty ()
		{
			return Count == 0;
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public virtual System.Object Pop ()
		{
			// Pop on an empty queue throws EListError; otherwise it reads index 0 and then deletes
			// it, so items leave in the order they were pushed.
			if (Count == 0)
				throw new Borland.Vcl.EListError (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), SolriRio.Common.Units.InterfaceCollections.SListEmpty));

			System.Object item = this[0];
			Delete (0);
			return item;
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public virtual System.Int32 Push ([In] System.Object Value)
		{
			// Push appends at the end and returns whatever Add returns.
			return Add (Value);
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public virtual System.Object Peek ()
		{
			if (Count == 0)
				throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), SolriRio.Common.Units.InterfaceCollections.SListEmpty));

			// Peek returns the front item without removing it.
			return this[0];
		}
		

		// ---------------------------------------------------------------------------------------------
		[Browsable(false)]
		public bool Empty { get { return IsEmpty (); } }
		
		// ---------------------------------------------------------------------------------------------
		static TIQueue()
		{
			// Runs the unit's class constructor before the queue type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}
		
		// ---------------------------------------------------------------------------------------------
		public TIQueue()
		{
		}
	}

	// =================================================================================================================
	[Borland.Delphi.TUnitName ("SolriRio.Common.InterfaceCollections")]
	public class TIStack : TIQueue
	{
		/// <summary>
		/// The stack reuses the queue's Push but takes from the end: after pushing a, b and c, Pop
		/// returns c, then b.
		/// </summary>
		public override System.Object Pop ()
		{
			{
				if (Count == 0)
					throw new Borland.Vcl.EListError (Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), SolriRio.Common.Units.InterfaceCollections.SListEmpty));
				// The item is read before Delete shifts the list, and the empty check above keeps
				// Count - 1 from being -1.
				System.Object item = this[checked(Count - 1)];
				Delete (checked(Count - 1));
				return item;
			}
		}
		
		
		// ---------------------------------------------------------------------------------------------
		public override System.Object Peek ()
		{
			if (Count == 0)
				throw new Borland.Vcl.EListError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.InterfaceCollections), SolriRio.Common.Units.InterfaceCollections.SListEmpty));

			// Peek reads the last item and leaves it in place.
			return this[checked(Count - 1)];
		}
		
		
		// ---------------------------------------------------------------------------------------------
		static TIStack()
		{
			// Runs the unit's class constructor before the stack type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}
		
		// ---------------------------------------------------------------------------------------------
		public TIStack()
		{
		}
	}
}
