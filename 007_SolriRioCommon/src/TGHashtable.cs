/*
 * A general object-to-object hash table built on TGCustomHashtable, adding no storage of its own.
 * Get, Put, Remove, the indexers and the Item accessors forward to the base GetValue, PutValue,
 * RemoveValue, GetItemByIndex and GetKeyByIndex. The counters and settings are re-exposed with
 * designer attributes. Next steps through the single Enumerator the table holds, so successive
 * calls share its position.
 */
using System.Runtime;

namespace SolriRio.Common
{
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    
    [Borland.Delphi.TUnitName("SolriRio.Common.GHashTable")]
    public class TGHashtable : TGCustomHashtable
    {
        /// <summary>
        /// Read side of the keyed Item accessor, served by the base GetValue.
        /// </summary>
        internal object GetItem(object Key)
        {
            object result;
            result = GetValue(Key);
            return result;
        }
        
        /// <summary>
        /// Write side of the keyed Item accessor; the previous value that PutValue returns is
        /// discarded.
        /// </summary>
        internal void SetItem(object Key, [System.Runtime.InteropServices.InAttribute()] object Value)
        {
            PutValue(Key, Value);
        }
        
        /// <summary>
        /// Read-only counters come from the base class and are hidden from the designer.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Collisions
        {
            get {
                int result;
                result = base.Collisions;
                return result;
            }
            
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get {
                int result;
                result = base.Count;
                return result;
            }
            
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool Empty
        {
            get {
                bool result;
                result = base.Empty;
                return result;
            }
            
        }
        
        /// <summary>
        /// Count is compared with this value when the base class decides to grow.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Threshold
        {
            get {
                int result;
                result = base.Threshold;
                return result;
            }
            
        }
        
        public bool ContainsKey([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            bool result;
            result = this.HasKey(Key);
            return result;
        }
        
        /// <summary>
        /// On a hit FoundItem receives Entry.Item, otherwise null. Only the return value separates
        /// a missing key from a stored null.
        /// </summary>
        public bool ContainsKey([System.Runtime.InteropServices.InAttribute()] object Key, ref object FoundItem)
        {
            bool result;
            TGHashtableEntry Entry = default(TGHashtableEntry);
            result = this.HasKey(Key, ref Entry);
            if (result)
            {
                FoundItem = Entry.Item;
            }
            else
            {
                FoundItem = null;
            }
            
            return result;
        }
        
        /// <summary>
        /// Get, Put and Remove are virtual, so subclasses can intercept the public calls while the
        /// base methods stay underneath.
        /// </summary>
        public virtual object Get([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            result = this.GetValue(Key);
            return result;
        }
        
        /// <summary>
        /// Keys is set to true before every step, so each call asks the table's one Enumerator for
        /// its next key, whatever mode it was last left in.
        /// </summary>
        public object Next()
        {
            Enumerator.Keys = true;
            return NextElement();
        }
        
        public virtual object Put([System.Runtime.InteropServices.InAttribute()] object Key, [System.Runtime.InteropServices.InAttribute()] object Value)
        {
            object result;
            result = this.PutValue(Key, Value);
            return result;
        }
        
        public virtual object Remove([System.Runtime.InteropServices.InAttribute()] object Key)
        {
            object result;
            result = RemoveValue(Key);
            return result;
        }
        
        /// <summary>
        /// Read-only positional indexer, exposed as ItemByIndex and hidden from the designer.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ItemByIndex")]
        [System.ComponentModel.Browsable(false)]
        public object this[int Index]
        {
            get {
                object result;
                result = this.GetItemByIndex(Index);
                return result;
            }
            
        }
        
        
        /// <summary>
        /// Key counterpart of the positional indexer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public object get_KeyByIndex(int Index)
        {
            object result;
            result = this.GetKeyByIndex(Index);
            return result;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        public object get_Item(object Key)
        {
            object result;
            result = this.GetItem(Key);
            return result;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Item(object Key, [System.Runtime.InteropServices.InAttribute()] object Value)
        {
            this.SetItem(Key, Value);
        }
        
        /// <summary>
        /// Default of 101 matches the constructor's default capacity; the setter forwards to the
        /// base class.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(101)]
        public uint Capacity
        {
            get {
                uint result;
                result = base.Capacity;
                return result;
            }
            set {
                base.Capacity = value;
            }
            
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short) 1)]
        public TGHashType HashType
        {
            get {
                TGHashType result;
                result = base.HashType;
                return result;
            }
            set {
                base.HashType = value;
            }
            
        }
        
        [System.ComponentModel.Browsable(true)]
        public float LoadFactor
        {
            get {
                float result;
                result = base.LoadFactor;
                return result;
            }
            set {
                base.LoadFactor = value;
            }
            
        }
        
        /// <summary>
        /// The OnChange accessors are Synchronized, so each forward holds the lock on this
        /// instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            Borland.Vcl.TNotifyEvent result;
            result = base.get_OnChange();
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }
        
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnChange += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnChange -= value;
            }
        }
        
        /// <summary>
        /// The defaults of 101 and 0.75 pass unchanged to the base constructor.
        /// </summary>
        public  TGHashtable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(101U)] uint NewCapacity, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0.75F)] float NewLoadFactor): base(NewCapacity, NewLoadFactor) {}
    }
    
}
