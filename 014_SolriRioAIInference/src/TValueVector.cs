/*
 * Ordered list of IIEValue items on top of TIList, with a free-form Tag. Its typed Get, Put, Add
 * and similar methods cast the base list's object elements to IIEValue. Assign and Clone copy
 * deeply: each element is cloned and the Tag is copied. Append shares the element references
 * instead. Equality compares counts and then elements by position, with null equal only to null.
 * It accepts another IValueVector or a TInterfaceList whose items support IIEValue.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference
{
    public class TValueVector : global::SolriRio.Common.TIList, SolriRio.AI.Inference.IValueVector, SolriRio.Common.ICloneable
    {
        void SolriRio.Common.ICloneable.AssignTo(MarshalByRefObject Dest) => AssignTo(Dest);
        internal Object FTag;

        public virtual void Assign(System.MarshalByRefObject Source)
        {
            // Assigning from a plain object always throws EIEException with the assign-error text,
            // formatted with both class names; only the interface overload copies.
            throw global::SolriRio.Common.ERSException.CreateFmt((global::SolriRio.Common.ERSException.MetaClass)global::SolriRio.AI.Inference.EIEException.MetaClass.Instance, global::Borland.Vcl.Units.RTLConsts.SAssignError, new object[] { global::Borland.Delphi.TObjectHelper.ClassName(global::Borland.Delphi.TObjectHelper.ClassType(this)), global::Borland.Delphi.TObjectHelper.ClassName(global::Borland.Delphi.TObjectHelper.ClassType(Source)) });
        }

        /// <summary>
        /// The argument is cast to IValueVector directly, so any other type throws an invalid cast.
        /// </summary>
        public void Assign([System.Runtime.InteropServices.In] [IInterface] object AValue)
        {
            SolriRio.AI.Inference.IValueVector local_locked;

            local_locked = (SolriRio.AI.Inference.IValueVector)(AValue);
            // Without this check, Clear would empty the source before its elements could be
            // copied.
            if (object.ReferenceEquals(local_locked, this))
                return;
            Clear();
            for (int local_i = 0; local_i < local_locked.ValueCount; local_i++)
                Add((SolriRio.AI.Inference.IIEValue)local_locked[local_i].Clone());

            FTag = local_locked.Tag;
        }

        public void Append([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IValueVector ValueVector)
        {
            // The count is read once. Appending a vector to itself therefore adds its elements
            // once: two elements become four, not an endless loop.
            int local_count = ValueVector.ValueCount;
            for (int local_i = 0; local_i < local_count; local_i++)
                Add(ValueVector[local_i]);
        }

        [return: Borland.Delphi.IInterface()]
        public object Clone()
        {
            global::SolriRio.AI.Inference.TValueVector local_value_;
            object local_result;

            // Clone is a new vector filled by the interface Assign, so it gets cloned elements and
            // the same Tag.
            local_value_ = new global::SolriRio.AI.Inference.TValueVector();
            local_result = local_value_;
            local_value_.Assign((object)this);
            return local_result;
        }

        bool SolriRio.AI.Inference.IValueVector.Equals([System.Runtime.InteropServices.In] [IInterface] object AValue)
        {
            bool result;
            SolriRio.AI.Inference.IValueVector local_valueVector;
            object local_locked;

            // Returns false when the argument does not support IValueVector; otherwise it defers
            // to the typed Equals.
            result = global::Borland.Vcl.Units.SysUtils.Supports(AValue, typeof(global::SolriRio.AI.Inference.IValueVector).TypeHandle, out local_locked);
            local_valueVector = local_locked as SolriRio.AI.Inference.IValueVector;
            if (result)
                result = Equals(local_valueVector);
            return result;
        }

        /// <summary>
        /// Position-by-position comparison after a count check. For [x, null] against [x, null] the
        /// result is true; against [null, x] it is false at index 0.
        /// </summary>
        public virtual bool Equals([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IValueVector AList)
        {
            if (ValueCount != AList.ValueCount)
                return false;

            for (int local_i = 0; local_i < AList.ValueCount; local_i++)
            {
                if (AList[local_i] != null)
                {
                    if (this[local_i] == null || !this[local_i].Equals(AList[local_i]))
                        return false;
                }
                else if (this[local_i] != null)
                    return false;
            }

            return true;
        }

        public override bool Equals(object AList)
        {
            Borland.Vcl.TInterfaceList local_list;
            bool result;
            Object local_obj;
            IIEValue local_item;

            // Same instance is equal at once. Otherwise only a TInterfaceList is compared, and any
            // other type gives false.
            result = object.ReferenceEquals(AList, this);
            if (!result)
            {
                if (AList is Borland.Vcl.TInterfaceList)
                {
                    local_list = (Borland.Vcl.TInterfaceList)AList;
                    if (ValueCount != local_list.Count)
                        return false;

                    for (int local_i = 0; local_i < ValueCount; local_i++)
                    {
                        if (local_list.get_Items(local_i) != null)
                        {
                            if (this[local_i] == null)
                                return false;

                            // Each non-null list item must support IIEValue and equal this
                            // vector's element at the same position.
                            bool local_supported = global::Borland.Vcl.Units.SysUtils.Supports(local_list.get_Items(local_i), typeof(global::SolriRio.AI.Inference.IIEValue).TypeHandle, out local_obj);
                            local_item = local_obj as SolriRio.AI.Inference.IIEValue;
                            if (!local_supported || !this[local_i].Equals(local_item))
                                return false;
                        }
                        else if (this[local_i] != null)
                            return false;
                    }

                    result = true;
                }
                else
                    result = false;
            }

            return result;
        }

        [return: Borland.Vcl.Variant()]
        public object GetTag()
        {
            return FTag;
        }

        public virtual void SetTag([System.Runtime.InteropServices.In] [Borland.Vcl.Variant()] object Value)
        {
            FTag = Value;
            return;
        }

        public SolriRio.AI.Inference.IIEValue Get(int Index)
        {
            return (SolriRio.AI.Inference.IIEValue)(base.Get(Index));
        }

        public void Put(int Index, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEValue Value)
        {
            base.Put(Index, Value);
            return;
        }

        public int GetValueCount()
        {
            return base.Count;
        }

        /// <summary>
        /// Sum of the element hash codes, so the result does not depend on element order. For
        /// example, element hashes 3 and 5 give 8 either way. The addition wraps on
        /// overflow, and a null element throws.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            for (int local_i = 0; local_i < base.Count; local_i++)
                result = unchecked(result + this[local_i].HashCode);

            return result;
        }

        public override string ToString()
        {
            string result;

            result = "";
            // Each element's text is followed by a single space, so two elements give "a b " with
            // a trailing space, and an empty vector gives "".
            for (int local_i = 0; local_i < base.Count; local_i++)
                result = result + this[local_i].ToString + " ";

            return result;
        }

        public int Add([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEValue Item)
        {
            return base.Add(Item);
        }

        public SolriRio.AI.Inference.IIEValue First()
        {
            return (SolriRio.AI.Inference.IIEValue)(base.First());
        }

        public int IndexOf([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEValue Item)
        {
            return base.IndexOf(Item);
        }

        public void Insert(int Index, [System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEValue Item)
        {
            base.Insert(Index, Item);
            return;
        }

        public SolriRio.AI.Inference.IIEValue Last()
        {
            return (SolriRio.AI.Inference.IIEValue)(base.Last());
        }

        public int Remove([System.Runtime.InteropServices.In] SolriRio.AI.Inference.IIEValue Item)
        {
            return base.Remove(Item);
        }

        [System.ComponentModel.Browsable(false)]
        public int HashCode
        {
            get { return GetHashCode(); }
        }

        [System.ComponentModel.Browsable(false)]
        public int ValueCount
        {
            get { return GetValueCount(); }
        }

        [System.Runtime.CompilerServices.IndexerName("Value")]
        [System.ComponentModel.Browsable(false)]
        public SolriRio.AI.Inference.IIEValue this[int Index]
        {
            get { return Get(Index); }
            [param: System.Runtime.InteropServices.In]
            set { Put(Index, value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string AsString
        {
            get { return ToString(); }
        }

        [System.ComponentModel.Browsable(true)]
        [Borland.Vcl.Variant()]
        public new object Tag
        {
            [return: Borland.Vcl.Variant()]
            get { return this.GetTag(); }
            [param: System.Runtime.InteropServices.In]
            [param: Borland.Vcl.Variant()]
            set { this.SetTag(value); }
        }

        static TValueVector()
        {
            // Forces the IEValue unit's type initializer to run before this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEValue).TypeHandle);
        }

        public TValueVector()
            : base()
        {
            return;
        }

        /// <summary>
        /// Heap and Size are passed unchanged to the TIList constructor.
        /// </summary>
        public TValueVector([System.Runtime.InteropServices.In] object[] Heap, [System.Runtime.InteropServices.In] int Size)
            : base(Heap, Size)
        {
            return;
        }

        protected override void AssignTo(System.MarshalByRefObject Dest)
        {
            base.AssignTo(Dest);
            return;
        }

        public override void Clear()
        {
            base.Clear();
            return;
        }

        public void Delete(int Index)
        {
            base.Delete(Index);
            return;
        }
    }
}
