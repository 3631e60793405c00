/*
 * Hash table whose items carry the IInterface marker, built on TGCustomHashtable with its own
 * GetValue, PutValue and RemoveValue that read and write the item of TIHashtableEntry objects.
 * Put, Get, Remove and the key indexer route to those methods. PutValue and RemoveValue first
 * forward the call to Owner when one is set. They then keep Count, Collisions and the positional
 * cache consistent with the bucket chains in Table, and call Change after a modification. Assign
 * copies another TIHashTable's sizing settings, then its key/item pairs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SolriRio.Common
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
	public class TIHashTable: TGCustomHashtable
	{
		static TIHashTable()
		{
			// Runs the InterfaceCollections unit's static initialization before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.InterfaceCollections).TypeHandle);
		}
		
		[return: IInterface]
		internal object GetItem(object Key)
		{
			return this.GetValue(Key);
		}
		
		internal void SetItem(object Key, [In][IInterface]object Value)
		{
			this.PutValue(Key, Value);
		}
		
		/// <summary>
		/// GoToEntry finds the entry at Index, and its item is read as a TIHashtableEntry.
		/// </summary>
		[return: IInterface]
		internal object GetItemByIndex(int Index)
		{
			return (this.GoToEntry(Index) as TIHashtableEntry).Item;
		}

		#region Protected and internal methods
		/// <summary>
		/// Throws STableEmpty on an empty table before any lookup. When FindEntry returns null it
		/// throws a formatted not-found error naming the key, so a missing key never yields a
		/// default.
		/// </summary>
		[return: IInterface]
		protected internal new object GetValue([In]object Key)
		{
			if (this.Empty)
				throw new EGHashtableError(SolriRio.Common.Units.GHashTable.STableEmpty);
			
			TGHashtableEntry Entry = this.FindEntry(Key);
			
			if (Entry == null)
				throw EGHashtableError.CreateFmt(EGHashtableError.bb.hh, SolriRio.Common.Units.GHashTable.SNoStringElement, (new object[]{Key}));
			
			return (Entry as SolriRio.Common.TIHashtableEntry).Item;
		}
		
		/// <summary>
		/// Entries made here are TIHashtableEntry, which the casts in GetValue, PutValue,
		/// RemoveValue and ContainsKey rely on.
		/// </summary>
		protected internal override TGHashtableEntry NewHashtableEntry()
		{
			return new SolriRio.Common.TIHashtableEntry();
		}
		
		[return: IInterface]
		protected internal virtual object PutValue([In]object Key, [In][IInterface]object Value)
		{
			if (Key == null)
				throw new EGHashtableError(SolriRio.Common.Units.GHashTable.SNullArgument);
			
			// Owner is told about the write before this table changes.
			if (this.Owner != null)
				this.Owner.PutValue((TGCustomHashtable) this, Key, Value);
			
			uint Hash = this.HashCode(Key, unchecked((int) this.Capacity));
			
			TGHashtableEntry Entry = this.FindEntry(Key);
			object Result;
			
			// For an existing key, the item is replaced in place and the old item returned; Count
			// and Collisions stay the same.
			if (Entry != null)
			{
				Result = (Entry as TIHashtableEntry).Item;
				(Entry as TIHashtableEntry).Item = Value;
				this.Change();
			}
			else
			{
				// At the threshold the table is rehashed and the call repeats, so the hash is
				// recomputed against the new Capacity rather than reusing Hash from above.
				if (this.Count >= this.Threshold)
				{
					this.Rehash();
					Result = this.PutValue(Key, Value);
					this.Change();
				}
				else
				{
					Entry = this.NewHashtableEntry();
					Entry.Hash = Hash;
					Entry.Key = Key;
					(Entry as TIHashtableEntry).Item = Value;
					// The new entry goes to the head of its bucket chain. If the bucket was
					// occupied, Collisions rises: bucket 5 holding A becomes B then A, with
					// Collisions plus one.
					Entry.Next = this.Table[unchecked((int) Hash)];
					this.Table[unchecked((int) Hash)] = Entry;
					this.SetCount(checked(this.Count + 1));
					
					if (Entry.Next != null)
						this.SetCollisions(checked(this.Collisions + 1));
					
					Result = null;
					
					// An insert into a bucket at or before the cached entry's bucket can change
					// how many entries precede the cached one, so the cache is dropped.
					if ((this.CachedIndex != -1) && (unchecked((int) Hash) <= this.CachedHashIndex))
						this.ClearCache();
					
					this.Change();
				}
			}
			
			return Result;
		}
		
		[return: IInterface]
		protected internal object RemoveValue([In]object Key)
		{
			if (this.Empty)
				throw new EGHashtableError(SolriRio.Common.Units.GHashTable.STableEmpty);
			
			if (Key == null)
				throw new EGHashtableError(SolriRio.Common.Units.GHashTable.SNullArgument);
			
			if (this.Owner != null)
				this.Owner.RemoveValue((TGCustomHashtable) this, Key);
			
			uint Hash = this.HashCode(Key, unchecked((int) this.Capacity));
			
			if (unchecked((int) Hash) < 0 && Hash >= this.Capacity)
				throw new EGHashtableError(Borland.Vcl.Units.Consts.SOutOfRange);
			
			TGHashtableEntry Entry = this.Table[unchecked((int) Hash)];
			TGHashtableEntry PreviousEntry = null;
			object Result;
			
			if (Entry != null)
				do
				{
					if (Entry.Hash == Hash && Entry.KeyEquals(Key) == true)
					{
						// When the cached entry itself is removed and earlier entries exist, the
						// cache moves to the previous index via GetItemByIndex; otherwise it is
						// cleared.
						if (this.CachedIndex > 0 && Entry.Equals(this.CachedEntry) == true && this.Count > 1)
							this.GetItemByIndex(checked(this.CachedIndex - 1));
						else
							this.ClearCache();
						
						// For chain A then B, removing B clears A.Next and lowers Collisions.
						// Removing head A makes B the head and also lowers it. Removing A when it
						// is alone empties the bucket and leaves Collisions unchanged.
						if (PreviousEntry != null)
						{
							PreviousEntry.Next = Entry.Next;
							this.SetCollisions(checked(this.Collisions - 1));
						}
						else
						{
							this.Table[unchecked((int) Hash)] = Entry.Next;
							
							if (this.Table[unchecked((int) Hash)] != null)
								this.SetCollisions(checked(this.Collisions - 1));
						}
						
						this.SetCount(checked(this.Count - 1));
						Result = (Entry as TIHashtableEntry).Item;
						// The item is read before Free so it can still be returned.
						Entry.Free();
						this.Change();
						return Result;
					}
					
					PreviousEntry = Entry;
					Entry = Entry.Next;
				}
				while (Entry != null);
			
			// Reached only when no entry in the chain matches, including an empty bucket.
			throw EGHashtableError.CreateFmt(EGHashtableError.bb.hh, SolriRio.Common.Units.GHashTable.SNoStringElement, (new object[]{Key}));
		}

		#endregion
		
		#region Published declarations
		[Browsable(false)]
		public new int Collisions
		{
			get
			{
				return base.Collisions;
			}
		}
		
		[Browsable(false)]
		public new int Count
		{
			get
			{
				return base.Count;
			}
		}
		
		[Browsable(false)]
		public new bool Empty
		{
			get
			{
				return base.Empty;
			}
		}
		
		[Browsable(false)]
		public new int Threshold
		{
			get
			{
				return base.Threshold;
			}
		}
		
		[Browsable(true)]
		[DefaultValue(101)]
		public new uint Capacity
		{
			get
			{
				return base.Capacity;
			}
			
			set
			{
				base.Capacity = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)1)]
		public new TGHashType HashType
		{
			get
			{
				return base.HashType;
			}
			
			[param: In]
			set
			{
				base.HashType = value;
			}
		}
		
		[Browsable(true)]
		public new float LoadFactor
		{
			get
			{
				return base.LoadFactor;
			}
			
			[param: In]
			set
			{
				base.LoadFactor = value;
			}
		}
		
		/// <summary>
		/// Synchronized locks on this instance, serializing handler access with the other
		/// synchronized accessors.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnChange()
		{
			return base.get_OnChange();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnChange(TNotifyEvent Value)
		{
			base.set_OnChange(Value);
		}
		
		public new event TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnChange += value;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnChange -= value;
			}
		}
		
		#endregion
		
		#region Published methods
		public bool ContainsKey([In]object Key)
		{
			return this.HasKey(Key);
		}
		
		public bool ContainsKey([In]object Key, [IInterface]ref object FoundItem)
		{
			bool Result;
			TGHashtableEntry Entry;
			
			Entry = null;
			Result = this.HasKey(Key, ref Entry);
			
			// The item is read from the TIHashtableEntry; a miss leaves null.
			if (Result)
				FoundItem = (object) (Entry as TIHashtableEntry).Item;
			else
				FoundItem = null;
			
			return Result;
		}

		[return: IInterface]
		public object Get([In]object Key)
		{
			return this.GetValue(Key);
		}

		[return: IInterface]
		public object Put([In]object Key, [In][IInterface]object Value)
		{
			return this.PutValue(Key, (object) Value);
		}

		[return: IInterface]
		public object Remove([In]object Key)
		{
			return this.RemoveValue(Key);
		}

		public IInterfaceIterator Elements()
		{
			return new TIHashtableEnumerator(this);
		}

		/// <summary>
		/// After Clear, LoadFactor, Capacity and HashType are copied from the source before any
		/// entry, so the pairs are hashed into buckets sized like the source's. Keys come from an
		/// enumerator on the source, each item is read with the source's GetValue, and the
		/// enumerator is freed in finally. Other sources go to base.Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TIHashTable)
			{
				object Key;
				TGHashtableEnumerator It;
				
				It = new TGHashtableEnumerator(Source as TGCustomHashtable, true);
				try
				{
					this.BeginUpdate();
					try
					{
						this.Clear();
						this.LoadFactor = (Source as TIHashTable).LoadFactor;
						this.Capacity = (Source as TIHashTable).Capacity;
						this.HashType = (Source as TIHashTable).HashType;
						
						for (;It.HasMoreElements() == true;this.PutValue(Key, (Source as TIHashTable).GetValue(Key)))
							Key = It.NextElement();
					}
					finally
					{
						this.EndUpdate();
					}
				}
				finally
				{
					It.Free();
				}
			}
			else
				base.Assign(Source);
		}

		[System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
		[Browsable(false)]
		public object this[int Index]
		{
			// Positional read, compiled as ItemByIndex.
			[return: IInterface]
			get
			{
				return this.GetItemByIndex(Index);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public object get_KeyByIndex(int Index)
		{
			return this.GetKeyByIndex(Index);
		}

		[System.Runtime.CompilerServices.SpecialName]
		[return: IInterface]
		public object get_Item(object Key)
		{
			return this.GetItem(Key);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Item(object Key, [In][IInterface]object Value)
		{
			this.SetItem(Key, Value);
		}

		/// <summary>
		/// Capacity 101 and load factor 0.75 are the defaults, passed unchanged to the base
		/// constructor.
		/// </summary>
		public TIHashTable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : base(NewCapacity, NewLoadFactor, MaximumCapacity)
		{
		}
		#endregion
		
		#region Nested types
		/// <summary>
		/// Records TIHashTable's type handle with parent TGCustomHashtable.be.hk and keeps its
		/// instance in ht; the override builds a TIHashTable.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class bn: TGCustomHashtable.be
		{
			public bn()
			{
				this.FInstanceTypeHandle = typeof(TIHashTable).TypeHandle;
				this.FClassParent = TGCustomHashtable.be.hk;
			}
			
			static bn()
			{
				ht = new TIHashTable.bn();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIHashTable).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity)
			{
				return new TIHashTable(NewCapacity, NewLoadFactor, MaximumCapacity);
			}
		}
		#endregion
	}
}
