/*
 * Maps string keys to objects on top of TGCustomHashtable. The key's string hash is reduced to a
 * slot by the scheme chosen in HashType, and entries are created as TGStringHashtableEntry. Get,
 * Put and Remove forward to the base's GetValue, PutValue and RemoveValue, while ContainsKey
 * treats null or empty keys as absent without touching the table. Assign and AssignTo copy between
 * this table and a TStrings list, pairing each key with its object. Indices and Elements hand out
 * enumerators over keys and over values.
 */
using SolriRio.Common.Units;

#pragma warning disable 1591

namespace SolriRio.Common
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Borland.Delphi;
    using Borland.Delphi.Runtime;
    using Borland.Vcl;

    using SolriRio.Common.Units;

    [TUnitName("SolriRio.Common.GHashTable")]
    public class TGStringHashtable : TGCustomHashtable
    {
		internal object GetItem(string Key)
		{
			object result;
			result = GetValue(Key);
			return result;
		}
		internal void SetItem(string Key, [In] object Value)
		{
			PutValue(Key, Value);
		}

		/// <summary>
		/// Copying to a TStrings replaces its contents with one line per key, each carrying the
		/// stored object; other targets go to the base. BeginUpdate/EndUpdate wrap the refill, and
		/// the key enumerator is freed in the outer finally even if adding fails.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TStrings)
			{
				Object Item;
				TGHashtableEnumerator Enumerator = new TGHashtableEnumerator(this, true);
				try
				{
					(Dest as TStrings).BeginUpdate();
					try
					{
						(Dest as TStrings).Clear();
						while (Enumerator.HasMoreElements())
						{
							Item = Enumerator.NextElement();
							(Dest as TStrings).AddObject(Item as string, get_Item(Item as string));
						}
					}
					finally
					{
						(Dest as TStrings).EndUpdate();
					}
				}
				finally
				{
					Enumerator.Free();
				}
			}
			else
				base.AssignTo(Dest);
		}
		protected internal string GetKeyByIndex(int Index)
		{
			string result;
            result = base.GetKeyByIndex(Index) as string;
			return result;
		}
		protected internal override TGHashtableEntry NewHashtableEntry()
		{
			TGHashtableEntry result;
			result = new TGStringHashtableEntry();
			return result;
		}
		/// <summary>
		/// The string's GetHashCode is cast to uint and back to int before reduction; both casts
		/// keep the same bits, so a negative hash code reaches the reducer unchanged. A HashType
		/// outside the four handled schemes raises EGHashtableError.
		/// </summary>
		protected internal override uint HashCode([In] object Key, [In] int MaxItems)
		{
			uint result = (uint)((Key as string).GetHashCode());
            switch (FHashType)
            {
                case TGHashType.htDivision: result = DivisionHash((int)result, MaxItems); break;
                case TGHashType.htTruncation: result = TruncationHash((int)result, MaxItems); break;
                case TGHashType.htMidSquare: result = MidSquareHash((int)result, MaxItems); break;
                case TGHashType.htFolding: result = FoldingHash((int)result, MaxItems); break;
                default:
                    throw new EGHashtableError(global::Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GHashTable), "SolriRio.Common.GHashTable:SOutOfRange"/*SOutOfRange*/));
            }
			return result;
		}

		[Browsable(false)]
		public int Collisions
		{
			get
			{
				int result = base.Collisions;
				return result;
			}
		}
		[Browsable(false)]
		public int Count
		{
			get
			{
				int result = base.Count;
				return result;
			}
		}
		[Browsable(false)]
		public bool Empty
		{
			get
			{
				bool result = base.Empty;
				return result;
			}
		}
		[Browsable(false)]
		public int Threshold
		{
			get
			{
				int result = base.Threshold;
				return result;
			}
		}

		/// <summary>
		/// Null and empty keys report false without a table lookup.
		/// </summary>
		public bool ContainsKey([In] string Key)
		{
            bool result;
            if (string.IsNullOrEmpty(Key))
                result = false;
			else
				result = HasKey(Key);
			return result;
		}
		/// <summary>
		/// FoundItem is always assigned: the entry's item on a hit, null otherwise, including for
		/// null or empty keys.
		/// </summary>
		public bool ContainsKey([In] string Key, ref object FoundItem)
		{
			bool result;
			TGHashtableEntry Entry = null;
			if (string.IsNullOrEmpty(Key))
				result = false;
			else
				result = HasKey(Key, ref Entry);
			if (result)
				FoundItem = Entry.Item;
			else
				FoundItem = null;
			return result;
		}
		/// <summary>
		/// The second enumerator argument picks keys (true) or values (false), as Indices and
		/// Elements show.
		/// </summary>
		public IStringIterator Indices()
		{
			IStringIterator result = new TGStringHashTableEnumerator(this, true);
			return result;
		}
		public IIterator Elements()
		{
			IIterator result = new TGStringHashTableEnumerator(this, false);
			return result;
		}
		public virtual object Get([In] string Key)
		{
			object result;
			result = GetValue(Key);
			return result;
		}
        /// <summary>
        /// Switches Enumerator to key mode before advancing, so this returns the next key rather
        /// than a value.
        /// </summary>
        public new string Next()
		{
			string result;
			Enumerator.Keys = true;
            result = NextElement() as string;
			return result;
		}
		public virtual object Put([In] string Key, [In] object Value)
		{
			object result;
			result = PutValue(Key, Value);
			return result;
		}
		public virtual object Remove([In] string Key)
		{
			object result;
			result = RemoveValue(Key);
			return result;
		}

		/// <summary>
		/// Loading from a TStrings clears the table first, then puts each string as a key with its
		/// attached object as the value, all inside one BeginUpdate/EndUpdate bracket.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TStrings)
			{
				BeginUpdate();
				try
				{
					Clear();
                    var SourceStrings = Source as TStrings;
                    for (int I = 0, Last = SourceStrings.Count-1; I <= Last; I++)
                        Put(SourceStrings[I], SourceStrings.get_Objects(I));
				}
				finally
				{
					EndUpdate();
				}
			}
			else
				base.Assign(Source);
		}
		
		[Browsable(false)]
		[IndexerName("ItemByIndex")]
		public object this[int Index]
		{
			get
			{
				object result = GetItemByIndex(Index);
				return result;
			}
		}
		[SpecialName]
		public string get_KeyByIndex(int Index)
		{
			string result = GetKeyByIndex(Index);
			return result;
		}
		[SpecialName]
		public object get_Item(string Key)
		{
			object result = GetItem(Key);
			return result;
		}
		[SpecialName]
		public void set_Item(string Key, [In] object Value)
		{
			SetItem(Key, Value);
		}
		/// <summary>
		/// The default of 101 matches the constructor's default capacity.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(101)]
		public new uint Capacity
		{
			get
			{
				uint result = base.Capacity;
				return result;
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
				TGHashType result = base.HashType;
				return result;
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
				float result = base.LoadFactor;
				return result;
			}
			[param: In]
			set
			{
                base.LoadFactor = value;
            }
		}
		/// <summary>
		/// The OnChange accessors forward to the base while holding a lock on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent result = base.get_OnChange();
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnChange(Value);
		}
        public new event Borland.Vcl.TNotifyEvent OnChange
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { base.OnChange += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { base.OnChange -= value; }
        }

		/// <summary>
		/// Both arguments pass to the base unchanged; the defaults are a capacity of 101 and a load
		/// factor of 0.75.
		/// </summary>
		public TGStringHashtable([In] [DefaultParameterValue(101u)] uint NewCapacity, [In] [DefaultParameterValue(0.75f)] float NewLoadFactor) : base(NewCapacity, NewLoadFactor)
		{
		}
    }
}
