/*
 * Declares a persistent base with a nested meta class whose shared instance creates TBugPersistent
 * objects, an empty persistent base for defined types, and TIEValueNexus, a component tied to one
 * TIEValue. When the nexus is told that a component is being removed and that component is the
 * object its value holds, it empties the value. The other interface members pass each call
 * straight to TComponentHelper with the nexus as the component.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Persistent base of values and singleton vectors: the persistent object of TFactPersistent,
    /// under the unit of the values, with the class reference TIEValue's derives from.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEValue")]
    public partial class TBugPersistent : TFactPersistent
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class TBugPersistentMeta : FactPersistentMeta
        {
            /// <summary>
            /// The new modifier hides the base meta class's Instance, so code that reaches the meta
            /// class through this type gets one that builds TBugPersistent.
            /// </summary>
            public static new TBugPersistentMeta Instance = new TBugPersistentMeta();
            public TBugPersistentMeta()
            {
                // The type handle names the class this meta class stands for, and Create builds an
                // object of that same class.
                FInstanceTypeHandle = typeof(TBugPersistent).TypeHandle;
            }
            public virtual object Create()
            {
                return new TBugPersistent();
            }
        }
    }

    /// <summary>
    /// Persistent base of the defined types: the persistent object of TFactPersistent.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEDefinedType")]
    public partial class TIEDefinedTypePersistent : TFactPersistent
    {
    }

    /// <summary>
    /// Receives the free notification of a component that a value owns, and empties the value
    /// when that component is freed, so the value never holds a freed object.
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.IEValue")]
    public class TIEValueNexus : System.ComponentModel.Component, Borland.Vcl.__n540d45434920155a96117943
    {
        /// <summary>
        /// Set by the constructor; Notification leaves it alone while it is null.
        /// </summary>
        internal TIEValue FValue;

        public TIEValueNexus(TIEValue AValue)
        {
            TComponentHelper.Create(this, null);
            FValue = AValue;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        void __n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
            // Clears the value only for a removal, and only when the value is of object type and
            // holds exactly the removed component; any other operation, component or value type
            // leaves it as it is.
            if (Operation == TOperation.opRemove && FValue != null && FValue.DType == TIEType.dtObject && object.Equals(FValue.FValue, AComponent))
            {
                // All three fields are cleared together, so the value then holds no object, refers
                // to no nexus and reads as dtNone.
                FValue.FNexus = null;
                FValue.FValue = null;
                FValue.FIEType = TIEType.dtNone;
            }
        }
        /// <summary>
        /// Each remaining interface member forwards its call unchanged to TComponentHelper, passing
        /// the nexus itself.
        /// </summary>
        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) => TComponentHelper.GetChildren(this, Proc, Root);
        System.ComponentModel.Component __n540d45434920155a96117943.GetChildOwner() => TComponentHelper.GetChildOwner(this);
        System.ComponentModel.Component __n540d45434920155a96117943.GetChildParent() => TComponentHelper.GetChildParent(this);
        void __n540d45434920155a96117943.Loaded() => TComponentHelper.Loaded(this);
        void __n540d45434920155a96117943.PaletteCreated() => TComponentHelper.PaletteCreated(this);
        void __n540d45434920155a96117943.ReadState(TReader Reader) => TComponentHelper.ReadState(this, Reader);
        void __n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order) => TComponentHelper.SetChildOrder(this, Child, Order);
        void __n540d45434920155a96117943.SetName(string NewName) => TComponentHelper.SetName(this, NewName);
        void __n540d45434920155a96117943.Updating() => TComponentHelper.Updating(this);
        void __n540d45434920155a96117943.Updated() => TComponentHelper.Updated(this);
        void __n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) => TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        void __n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent) => TComponentHelper.ValidateContainer(this, AComponent);
        void __n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent) => TComponentHelper.ValidateInsert(this, AComponent);
        void __n540d45434920155a96117943.WriteState(TWriter Writer) => TComponentHelper.WriteState(this, Writer);
    }
}
