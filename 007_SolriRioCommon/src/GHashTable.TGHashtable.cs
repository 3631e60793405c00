namespace SolriRio.Common
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	// =================================================================================================================
	/// Hash table of object and object
	[Borland.Delphi.TUnitName ("SolriRio.Common.GHashTable")]
	public class TGHashtable : TGCustomHashtable
	{
		/// <summary>
		/// The newer build's constructor; the maximum capacity (47 by default) is not used by the table.
		/// </summary>
		public TGHashtable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : this(NewCapacity, NewLoadFactor)
		{
		}
		internal System.Object GetItem (System.Object Key)
		{
			return GetValue (Key);
		}



		internal void SetItem (System.Object Key, [In] System.Object Value)
		{
			PutValue (Key, Value);
		}



		/// Specifies how many collisions an element has had while inserting.
		/// Is more convenient important only when HashType is htLinear.
		/// A high value of collisions of an element indicates that the function
		/// that you are using to calculate hash codes of objects works very badly.
		/// In order to avoid this, insert at first other kind of objects.
		/// (Collisions represents the sum of collisions of all inserted elements so far)
		[Browsable(false)]
		public new Int32 Collisions { get { return base.Collisions; } }



		/// Returns the number of elements of the hashtable.
		[Browsable(false)]
		public new Int32 Count { get { return base.Count; } }



		/// Returns true if the hashtable is empty, false if not.
		[Browsable(false)]
		public new bool Empty { get { return base.Empty; } }



		/// Specifies the maximun number of elements that can be inserted without
		/// rehashing the hashtable.
		[Browsable(false)]
		public new Int32 Threshold { get { return base.Threshold; } }



		/// Checks if a key is present in the hashtable.
		public bool ContainsKey ([In] System.Object Key)
		{
			// Returns true only if the key is present. An absent key does not raise an error,
			// unlike Get.
			return HasKey (Key);
		}



		/// Checks if a key is present in the hashtable.
		/// If is present, FoundItem is the object found asociated with key Key.
		public bool ContainsKey ([In] System.Object Key, ref System.Object FoundItem)
		{
			bool result;
			TGHashtableEntry entry = null;
			result = HasKey ( Key, ref entry );
			// FoundItem is always assigned: the stored item on a hit, null on a miss.
			if ( result ) FoundItem = entry.Item;
			else FoundItem = null;
			return result;
		}



		/// Gets the value associated with a key.
		/// If the key is not present an exception is raised.
		/// When HashType is htLinear, the element is cached.
		public virtual System.Object Get ([In] System.Object Key)
		{
			return GetValue(Key);
		}



		/// Next works like Elements and Keys together.
		/// Sets the enumerator to iterate keys and returns the next element.
		public System.Object Next ()
		{
			// Switches the shared enumerator to key mode before advancing, so this also changes
			// what later NextElement calls return.
			Enumerator.Keys = true;
			return NextElement ();
		}



		/// Puts a new element into the hashtable.
		/// If the key already exists, the value is changed, and the method
		/// returns the old value.
		public virtual System.Object Put ([In] System.Object Key, [In] System.Object Value)
		{
			// Returns the previous value for an existing key, or null for a new one. A null stored
			// value looks the same as "new key".
			return PutValue(Key, Value);
		}



		/// Removes an element from the hashtable.
		public virtual System.Object Remove ([In] System.Object Key)
		{
			// Raises EGHashtableError if the table is empty, the key is null, or the key is
			// absent.
			return RemoveValue(Key);
		}



		/// An Hashtable can be use as an array, in order to get an item by his
		/// index number.
		/// 
		/// Note: this property doesn't return Keys.
		[Browsable(false)]
		[IndexerName("ItemByIndex")]
		public System.Object this [System.Int32  Index]
		{
			get { return GetItemByIndex ( Index ); }
		}



		/// An Hashtable can be use as an array, in order to get the key of an item
		/// by his index number.
		[SpecialName]
		public System.Object get_KeyByIndex ( System.Int32  Index )
		{
			// Uses the same bucket-order positions as the ItemByIndex indexer, so the same Index
			// gives a key and its item.
			return GetKeyByIndex ( Index );
		}


		/// An Hashtable can be use as an array, in order to get/put an item by his
		/// associated key.
		[SpecialName]
		public System.Object get_Item ( System.Object Key )
		{
			return GetItem ( Key );
		}



		[SpecialName]
		public void set_Item ( System.Object Key, [In] System.Object Value )
		{
			SetItem ( Key, Value );
		}



		/// Specifies the capacity that will have the hashtable in the 
		/// next rehashing.
		[DefaultValue(101)]
		[Browsable(true)]
		public new System.UInt32 Capacity
		{
			get { return base.Capacity; }
			set { base.Capacity = (value); }
		}



		/// Specifies the Type of hashtable you preffer.
		[DefaultValue((System.Int16) 1)]
		[Browsable(true)]
		public new TGHashType HashType
		{
			get { return base.HashType; }
			set { base.HashType = (value); }
		}



		/// Specifies the load factor of the hashtable. When it is exceeded the
		/// hashtable is rehashed.
		[Browsable(true)]
		public new System.Single LoadFactor
		{
			get { return base.LoadFactor; }
			set { base.LoadFactor = (value); }
		}



		/// Specifies the event handler for OnChange.
		public new event Borland.Vcl.TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnChange += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnChange -= value; }
		}



		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnChange ()
		{
			return base.get_OnChange ();
		}



		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnChange (Value);
		}



		public TGHashtable(
			[In, DefaultParameterValue(101u)] System.UInt32  NewCapacity,
			[In, DefaultParameterValue(0.75f)] System.Single  NewLoadFactor
			)
			: base(NewCapacity, NewLoadFactor)
		{
		}



		static TGHashtable()
		{
			// Runs the unit class constructor so the unit's resource strings exist before any
			// table throws.
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
		}
	}

	// =================================================================================================================
	/// Hash table of integer and object
	[Borland.Delphi.TUnitName ("SolriRio.Common.GHashTable")]
	public class TGHashIntTable : TGHashtable
	{
		/// <summary>
		/// The newer build's constructor; the maximum capacity (47 by default) is not used by the table.
		/// </summary>
		public TGHashIntTable([In][DefaultParameterValue(101u)]uint NewCapacity, [In][DefaultParameterValue(0.75f)]float NewLoadFactor, [In][DefaultParameterValue(47u)]uint MaximumCapacity) : this(NewCapacity, NewLoadFactor)
		{
		}

		internal System.Object GetItem (System.Int32  Key)
		{
			// The integer is boxed to object and hashed as an object key. Int32 keys and object
			// keys holding the same boxed value are therefore the same key.
			return get_Item ( (System.Object) Key );
		}



		internal void SetItem ( System.Int32  Key, [In] System.Object Value )
		{
			set_Item ( (System.Object) Key, Value );
		}



		/// Checks if a key is present in the hashtable.
		public bool ContainsKey ([In] System.Int32  Key)
		{
			return ContainsKey ( (System.Object) Key );
		}



		/// Checks if a key is present in the hashtable.
		/// If is present, FoundItem is the object found asociated with key Key.
		public bool ContainsKey ([In] System.Int32  Key, ref System.Object FoundItem)
		{
			return ContainsKey ( (System.Object) Key, ref  FoundItem);
		}



		/// Gets the value associated with a key.
		/// If the key is not present an exception is raised.
		/// When HashType is htLinear, the element is cached.
		public System.Object Get ([In] System.Int32  Key)
		{
			// These overloads box the key and delegate, so all error rules of the object-keyed
			// versions apply unchanged.
			return base.Get ( (System.Object) Key );
		}
		
		/// Puts a new element into the hashtable.
		/// If the key already exists, the value is changed, and the method
		/// returns the old value.
		public System.Object Put ([In] System.Int32  Key, [In] System.Object Value)
		{
			return base.Put ( (System.Object) Key, Value );
		}



		/// Removes an element from the hashtable.
		public System.Object Remove ([In] System.Int32  Key)
		{
			return base.Remove ( (System.Object) Key );
		}



		/// An Hashtable can be use as an array, in order to get/put an item by his
		/// associated key.
		[Browsable(false)]
		public new System.Object this[System.Int32 Key]		
		{
			// This indexer hides the inherited ItemByIndex indexer. With an Int32 argument it
			// looks up by key, not by position.
			get { return GetItem (Key);	}
			[param: In] set { SetItem (Key, value); }
		}



		public TGHashIntTable(
			[In, DefaultParameterValue(101u)] System.UInt32  NewCapacity,
			[In, DefaultParameterValue(0.75f)] System.Single  NewLoadFactor
			)
			: base(NewCapacity, NewLoadFactor)
		{
		}



		static TGHashIntTable()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GHashTable).TypeHandle);
		}
	}
}
