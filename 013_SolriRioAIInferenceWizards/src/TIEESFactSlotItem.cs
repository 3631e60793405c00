/*
 * Binds one slot of a fact template to a list of value strings, as an item of a fact's slot
 * collection. The slot reference is guarded by free notifications: Notification clears it when the
 * slot item goes away, and FOldSlotName keeps the last name so UpdateSlot can find a slot of that
 * name in the collection's template again. Setting the slot or editing Values raises
 * Changed(false), and a slot change first trims Values to the slot type's terms. Streaming writes
 * the slot as its name under SlotName, and loading looks that name up in the owning collection's
 * template.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.Inference.Wizards.Units;

namespace SolriRio.AI.Inference.Wizards
{
    public class TIEESFactSlotItem : TGCollectionItem
    {
        /// <summary>The class reference of TIEESFactSlotItem.</summary>
        public class TIEESFactSlotItemMeta : TGCollectionItem.MetaClass
        {
            public static TIEESFactSlotItemMeta Instance = new TIEESFactSlotItemMeta();
            public TIEESFactSlotItemMeta() { FInstanceTypeHandle = typeof(TIEESFactSlotItem).TypeHandle; FClassParent = TGCollectionItem.MetaClass.Instance; }
            /// <summary>
            /// Builds a TIEESFactSlotItem in the given collection, so the class reference can
            /// construct items of this type.
            /// </summary>
            public override object __n44d8890f883820620ec58307(TCollection Collection) => new TIEESFactSlotItem(Collection);
        }
            internal TIEESTemplateSlotItem FSlot;
            internal TStrings FValues;
            /// <summary>
            /// Name of the slot last linked, or last read from a stream even when no slot of that
            /// name was found. UpdateSlot falls back to it when Slot is null.
            /// </summary>
            internal string FOldSlotName;

        internal TIEESFactSlots GetCollection()
        {
            return base.Collection as TIEESFactSlots;
        }

        internal void SetSlot(TIEESTemplateSlotItem Value)
        {
            // The old slot's name is saved before the swap. Free notification moves from the old
            // slot to the new one, so only the current slot can clear this item through
            // Notification.
            if (!Equals(Value, Slot))
            {
                if (Slot != null)
                {
                    Slot.RemoveFreeNotification(this);
                    FOldSlotName = Slot.Name;
                }
                FSlot = Value;
                if (Slot != null) Slot.FreeNotification(this);
                SlotChange();
            }
        }
        internal void SetValues(TStrings Value)
        {
            FValues.Assign(Value);
        }

		protected internal virtual void ChangeStrings(System.Object Sender) { Changed(false); }
        protected internal override string GetDisplayName()
        {
            string Result;
            if (Slot != null) Result = Slot.Name;
            else Result = "";
			if (string.IsNullOrEmpty(Result)) Result = base.GetDisplayName();
			return Result;
        }

        protected override void Notification(TGCollectionItem Item)
        {
            base.Notification(Item);
            if (Equals(Slot, Item)) Slot = null;
        }

        protected internal void SetCollection( TIEESFactSlots Value)
        {
            base.Collection = (TCollection)Value;
        }

        /// <summary>
        /// For a non-fuzzy slot type with terms, this drops each value that is not a term. It walks
        /// backwards so a deletion never shifts an index still to be checked. If nothing is left,
        /// it seeds the first term. With terms (low high): values (mid high) become (high), and
        /// values (mid) become (low).
        /// </summary>
        protected internal virtual void SlotChange()
        {
            if (Slot != null && Slot.SlotType != null && !Slot.SlotType.Fuzzy
                && Slot.SlotType.Terms.Count > 0)
            {
                for (int _n = Values.Count - 1; _n >= 0; _n--)
                {
                    if (Slot.SlotType.Terms.IndexOf(Values.get_Strings(_n)) == -1)
                        Values.Delete(_n);
                }
                if (Values.Count == 0) Values.Add(Slot.SlotType.Terms.get_Strings(0));
            }
            Changed(false);
        }

		protected internal string OldSlotName
        {
            get
            {
                return FOldSlotName;
            }
        }


        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // SlotName is written only while a slot is set, so StoreSlotProperty never reads the
            // name of a null slot.
            Filer.DefineProperty("SlotName", new Borland.Vcl.TReaderProc(LoadSlotProperty), new Borland.Vcl.TWriterProc(StoreSlotProperty), Slot != null);
        }

        protected internal void LoadSlotProperty(TReader Reader)
        {
            string sTemp;
            int i;
            sTemp = Reader.ReadString();
            // The name is kept even when the lookup below fails, so a later UpdateSlot can retry
            // once the template holds that slot.
            FOldSlotName = sTemp;
            if (Collection != null && Collection.Template != null)
			{
				i = Collection.Template.Slots.IndexOf(sTemp);
				if (i > -1) Slot = Collection.Template.Slots[i];
			}
        }

        protected internal void StoreSlotProperty(TWriter Writer)
        {
            Writer.WriteString(Slot.Name);
        }
		
		public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TIEESFactSlotItem)
            {
                Slot = ((TIEESFactSlotItem)Source).Slot;
                // The Values setter copies the strings by Assign, so the two items do not share
                // one list.
                Values = ((TIEESFactSlotItem)Source).Values;
            }
            else base.Assign(Source);
        }

        public TIEESFactSlotItem(TCollection Collection) : base(Collection)
        {
            FValues = new TStringList();
            ((TStringList)FValues).OnChange = new Borland.Vcl.TNotifyEvent(ChangeStrings);
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                // Clearing through the setter drops the free notification on the slot before the
                // item is destroyed.
                Slot = null;
                Values.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public virtual bool IsValid()
        {
            bool Result;
            // An item counts as valid only if its slot sits in a collection whose structure
            // exists, is valid and is enabled.
            if (Slot == null || Slot.Collection == null || Slot.Collection.Structure == null ||
                !Slot.Collection.Structure.IsValid() || !Slot.Collection.Structure.Enabled) Result = false;
            else Result = true;
            return Result;
        }

        public override string ToString()
        {
            string Result;
            if (Slot == null) Result = "";
            else Result = "(" + Slot.Name + " " + SysUtils.Trim(Values.Text) + ")";
            return Result;
        }

        public virtual void UpdateSlot()
        {
            // && binds tighter than ||. The slot is cleared when there is neither a slot nor an
            // old name, or when the collection or its template is missing. Otherwise the current
            // slot's name, or else the old name, is looked up, and the template's slot of that
            // name replaces it.
            if (Slot == null && string.IsNullOrEmpty(OldSlotName) ||
                Collection == null || Collection.Template == null) Slot = null;
            else
            {
                int i;
                if (Slot != null) i = Collection.Template.Slots.IndexOf(Slot.Name);
                else i = Collection.Template.Slots.IndexOf(OldSlotName);
                if (i > -1) Slot = Collection.Template.Slots[i];
                else Slot = null;
            }
        }

        [BrowsableAttribute(false)]
        public TIEESFactSlots Collection
        {
            get
            {
                return GetCollection();
            }
            set
            {
                SetCollection(value);
            }
        }

        public TIEESTemplateSlotItem Slot
        {
            get
            {
                return FSlot;
            }
            set
            {
                SetSlot(value);
            }
        }

        /// <summary>
        /// Reports false for Slot; the slot is persisted by name through SlotName in
        /// DefineProperties instead.
        /// </summary>
        public bool stored_Slot()
        {
            return false;
        }

        [BrowsableAttribute(true)]
        public TStrings Values
        {
            get
            {
                return FValues;
            }
            set
            {
                SetValues(value);
            }
        }


         /* unit initialization */
    	static TIEESFactSlotItem()
    	{
    		// Forces IEExpertSystemWizard's static initialization to run before this type is first
    		// used.
    		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEExpertSystemWizard).TypeHandle);
    	}
    }
}
