/*
 * Three hash tables built on TGCustomHashtable. TGHashtable takes object keys. TGHashIntTable
 * narrows it to int keys by boxing each one and forwarding to the object overloads.
 * TGStringHashtable takes string keys, creates string-typed entries and hashes with
 * string.GetHashCode reduced by the chosen HashType. All reads, writes and removals end in the
 * base GetValue, PutValue and RemoveValue, so buckets, counts and change notification stay in the
 * base class. TGHashtable and TGStringHashtable re-declare the base properties only to attach
 * designer attributes. Each class carries a nested type whose override constructs a table of that
 * class from capacity, load factor and maximum capacity.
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
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
	public class TGHashtable: TGCustomHashtable
	{
		/// <summary>
		/// Runs the GHashTable unit's static initialization before any table of this type is used.
		/// </summary>
		static TGHashtable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
		}
		
		/// <summary>
		/// Backs get_Item; a lookup goes straight to the base GetValue, so its handling of a
		/// missing key is the base class's.
		/// </summary>
		internal object GetItem(object Key)
		{
			return this.GetValue(Key);
		}
		
		internal void SetItem(object Key, [In]object Value)
		{
			this.PutValue(Key, Value);
		}
		
		#region Published declarations
		/// <summary>
		/// Re-declared with new only to hide it from the designer (Browsable false); the value is
		/// read from the base class.
		/// </summary>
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
		
		/// <summary>
		/// DefaultValue 101 matches the constructor's default NewCapacity, so the designer treats
		/// 101 as unchanged and does not persist it.
		/// </summary>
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
		/// Synchronized locks on this table instance for the call, so getting and setting the
		/// handler are serialized with the other synchronized accessors of the same instance.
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
		
		/// <summary>
		/// On a hit FoundItem receives the entry's item; on a miss it is set to null. A stored null
		/// and a missing key therefore both leave null, and only the return value tells them apart.
		/// </summary>
		public bool ContainsKey([In]object Key, ref object FoundItem)
		{
			bool Result;
			TGHashtableEntry Entry;
			
			Entry = null;
			Result = this.HasKey(Key, ref Entry);
			
			if (Result)
				FoundItem = Entry.Item;
			else
				FoundItem = null;
			
			return Result;
		}

		public virtual object Get([In]object Key)
		{
			return this.GetValue(Key);
		}

		/// <summary>
		/// Puts the table's Enumerator in key mode before advancing, so the value returned is the
		/// next key rather than an item.
		/// </summary>
		public object Next()
		{
			this.Enumerator.Keys = true;
			return this.NextElement();
		}

		public virtual object Put([In]object Key, [In]object Value)
		{
			return this.PutValue(Key, Value);
		}

		public virtual object Remove([In]object Key)
		{
			return this.RemoveValue(Key);
		}

		/// <summary>
		/// Positional access through GetItemByIndex, not a key lookup; IndexerName makes the
		/// compiled property ItemByIndex.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
		[Browsable(false)]
		public object this[int Index]
		{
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

		/// <summary>
		/// Key-based read and write, routed through GetItem/SetItem to the base GetValue/PutValue.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public object get_Item(object Key)
		{
			return this.GetItem(Key);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Item(object Key, [In]object Value)
		{
			this.SetItem(Key, Value);
		}

		/// <summary>
		/// Capacity 101 and load factor 0.75 are the defaults; all three values pass unchanged to
		/// the base constructor, which owns sizing.
		/// </summary>
		public TGHashtable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : base(NewCapacity, NewLoadFactor, MaximumCapacity)
		{
		}
		#endregion
		
		#region Nested types
		/// <summary>
		/// Each instance records TGHashtable's type handle and takes TGCustomHashtable.be.hk as its
		/// parent; the static constructor stores one instance in hm, then runs TGHashtable's class
		/// constructor.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class bg: TGCustomHashtable.be
		{
			public bg()
			{
				this.FInstanceTypeHandle = typeof(TGHashtable).TypeHandle;
				this.FClassParent = TGCustomHashtable.be.hk;
			}
			
			static bg()
			{
				hm = new TGHashtable.bg();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGHashtable).TypeHandle);
			}
			
			/// <summary>
			/// Builds a TGHashtable from the three sizing arguments, so a caller holding this
			/// object as TGCustomHashtable.be gets this class rather than the base type.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity)
			{
				return new TGHashtable(NewCapacity, NewLoadFactor, MaximumCapacity);
			}
		}
		#endregion
	}
}

namespace SolriRio.Common
{
	/// <summary>
	/// Every int key is boxed and passed to the inherited object-key methods, so the keys stored in
	/// the table are boxed ints.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
	public class TGHashIntTable: TGHashtable
	{
		static TGHashIntTable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
		}
		
		/// <summary>
		/// Goes through get_Item(object) to GetValue; GetItem(7) looks up the boxed key 7.
		/// </summary>
		internal object GetItem(int Key)
		{
			return this.get_Item((object) Key);
		}
		
		internal void SetItem(int Key, [In]object Value)
		{
			this.set_Item((object) Key, Value);
		}
		
		#region Published methods
		public bool ContainsKey([In]int Key)
		{
			return this.ContainsKey((object) Key);
		}
		
		public bool ContainsKey([In]int Key, ref object FoundItem)
		{
			return this.ContainsKey((object) Key, ref FoundItem);
		}

		/// <summary>
		/// base.Get boxes the int and binds to TGHashtable.Get(object); this.Get(Key) would resolve
		/// back to this int overload and call itself.
		/// </summary>
		public object Get([In]int Key)
		{
			return base.Get(Key);
		}

		public object Put([In]int Key, [In]object Value)
		{
			return base.Put(Key, Value);
		}

		public object Remove([In]int Key)
		{
			return base.Remove(Key);
		}

		/// <summary>
		/// This int indexer hides the inherited positional indexer. On a TGHashIntTable reference,
		/// t[5] reads or writes the item under key 5; positional access remains only through a
		/// TGHashtable reference.
		/// </summary>
		[Browsable(false)]
		public object this[int Key]
		{
			get
			{
				return this.GetItem(Key);
			}
			
			[param: In]set
			{
				this.SetItem(Key, value);
			}
		}

		public TGHashIntTable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : base(NewCapacity, NewLoadFactor, MaximumCapacity)
		{
		}
		#endregion
		
		#region Nested types
		/// <summary>
		/// Mirrors TGHashtable.bg: records TGHashIntTable's type handle, takes TGHashtable.bg.hm as
		/// parent and keeps its own instance in hn; its override builds a TGHashIntTable.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class bh: TGHashtable.bg
		{
			public bh()
			{
				this.FInstanceTypeHandle = typeof(TGHashIntTable).TypeHandle;
				this.FClassParent = TGHashtable.bg.hm;
			}
			
			static bh()
			{
				hn = new TGHashIntTable.bh();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGHashIntTable).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity)
			{
				return new TGHashIntTable(NewCapacity, NewLoadFactor, MaximumCapacity);
			}
		}
		#endregion
	}
}

namespace SolriRio.Common
{
	/// <summary>
	/// String-keyed table directly on TGCustomHashtable, with its own entry type and hash function.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GHashTable")]
	public class TGStringHashtable: TGCustomHashtable
	{
		static TGStringHashtable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
		}
		
		/// <summary>
		/// Copies into a TStrings: the list is cleared, then each key is added as a string with its
		/// item attached as the object, all between BeginUpdate and EndUpdate. Any other
		/// destination falls back to the base AssignTo.
		/// </summary>
		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			if (Dest is TStrings)
			{
				object Key;
				TGHashtableEnumerator It;
				
				// true makes the enumerator yield keys; it is freed in the outer finally even if
				// Clear or AddObject throws.
				It = new TGHashtableEnumerator(this, true);
				try
				{
					(Dest as TStrings).BeginUpdate();
					try
					{
						(Dest as TStrings).Clear();
						
						// Each pass fetches the next key in the body, then the step clause adds
						// that key with the item looked up under it.
						for (;It.HasMoreElements() == true;(Dest as TStrings).AddObject(Key as string, this.get_Item(Key as string)))
							Key = It.NextElement();
					}
					finally
					{
						(Dest as TStrings).EndUpdate();
					}
				}
				finally
				{
					It.Free();
				}
			}
			else
				base.AssignTo(Dest);
		}

		#region Protected and internal methods
		/// <summary>
		/// Hides the base method to return the key typed as string; a non-string key comes back as
		/// null.
		/// </summary>
		protected internal new string GetKeyByIndex(int Index)
		{
			return base.GetKeyByIndex(Index) as string;
		}
		
		internal object GetItem(string Key)
		{
			return this.GetValue(Key);
		}
		
		internal void SetItem(string Key, [In]object Value)
		{
			this.PutValue(Key, Value);
		}
		
		/// <summary>
		/// Entries this table creates through NewHashtableEntry are TGStringHashtableEntry objects.
		/// </summary>
		protected internal override TGHashtableEntry NewHashtableEntry()
		{
			return new SolriRio.Common.TGStringHashtableEntry();
		}
		
		/// <summary>
		/// Takes the string's GetHashCode, reinterprets it as uint and back to int unchecked so no
		/// bits change, and passes it to the reducer chosen by FHashType with MaxItems as the
		/// bucket count. A HashType outside the four cases throws EGHashtableError. A non-string
		/// key makes Key as string null, and GetHashCode then throws.
		/// </summary>
		protected internal override uint HashCode([In]object Key, [In]int MaxItems)
		{
			uint Result;
			
			Result = (uint) (Key as string).GetHashCode();
			
			switch (this.FHashType)
			{
				case TGHashType.htDivision:
					Result = this.DivisionHash(unchecked((int) Result), MaxItems);
					break;
				case TGHashType.htTruncation:
					Result = this.TruncationHash(unchecked((int) Result), MaxItems);
					break;
				case TGHashType.htMidSquare:
					Result = this.MidSquareHash(unchecked((int) Result), MaxItems);
					break;
				case TGHashType.htFolding:
					Result = this.FoldingHash(unchecked((int) Result), MaxItems);
					break;
				default:
					throw new EGHashtableError(SolriRio.Common.Units.GHashTable.SOutOfRange);
			}
			
			return Result;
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
		/// <summary>
		/// Null or empty keys report false without consulting the table.
		/// </summary>
		public bool ContainsKey([In]string Key)
		{
			if (String.IsNullOrEmpty(Key))
				return false;
			
			return this.HasKey(Key);
		}
		
		/// <summary>
		/// FoundItem is null whenever the result is false, including for a null or empty key.
		/// </summary>
		public bool ContainsKey([In]string Key, ref object FoundItem)
		{
			bool Result;
			TGHashtableEntry Entry = null;
			
			if (String.IsNullOrEmpty(Key))
				Result = false;
			else
			{
				Result = this.HasKey(Key, ref Entry);
			}
			
			if (Result)
				FoundItem = Entry.Item;
			else
				FoundItem = null;
			
			return Result;
		}

		/// <summary>
		/// Indices passes true for a fresh enumerator that yields keys; Elements passes false for
		/// one that yields items.
		/// </summary>
		public IStringIterator Indices()
		{
			return new TGStringHashTableEnumerator(this, true);
		}

		public IIterator Elements()
		{
			return new TGStringHashTableEnumerator(this, false);
		}

		public virtual object Get([In]string Key)
		{
			return this.GetValue(Key);
		}

		/// <summary>
		/// Key mode is set first, so the as-string cast applies to a key.
		/// </summary>
		public string Next()
		{
			this.Enumerator.Keys = true;
			return this.NextElement() as string;
		}

		public virtual object Put([In]string Key, [In]object Value)
		{
			return this.PutValue(Key, Value);
		}

		public virtual object Remove([In]string Key)
		{
			return this.RemoveValue(Key);
		}

		/// <summary>
		/// Replaces the contents with a TStrings: Clear, then Put each string with its attached
		/// object as the value, inside BeginUpdate/EndUpdate. Other sources go to base.Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TStrings)
			{
				this.BeginUpdate();
				try
				{
					this.Clear();
					
					for (int I = 0,loopTo = (Source as TStrings).Count - 1;I <= loopTo;I++)
						Put((Source as TStrings).get_Strings(I), (Source as TStrings).get_Objects(I));
				}
				finally
				{
					this.EndUpdate();
				}
			}
			else
				base.Assign(Source);
		}

		[System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
		[Browsable(false)]
		public object this[int Index]
		{
			get
			{
				return this.GetItemByIndex(Index);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string get_KeyByIndex(int Index)
		{
			return this.GetKeyByIndex(Index);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public object get_Item(string Key)
		{
			return this.GetItem(Key);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Item(string Key, [In]object Value)
		{
			this.SetItem(Key, Value);
		}

		public TGStringHashtable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : base(NewCapacity, NewLoadFactor, MaximumCapacity)
		{
		}
		#endregion
		
		#region Nested types
		/// <summary>
		/// Like TGHashtable.bg but for TGStringHashtable: parent TGCustomHashtable.be.hk, instance
		/// kept in ho, override builds a TGStringHashtable.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class bi: TGCustomHashtable.be
		{
			public bi()
			{
				this.FInstanceTypeHandle = typeof(TGStringHashtable).TypeHandle;
				this.FClassParent = TGCustomHashtable.be.hk;
			}
			
			static bi()
			{
				ho = new TGStringHashtable.bi();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGStringHashtable).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity)
			{
				return new TGStringHashtable(NewCapacity, NewLoadFactor, MaximumCapacity);
			}
		}
		#endregion
	}
}
