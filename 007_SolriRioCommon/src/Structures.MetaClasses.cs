/*
 * Holds class descriptors for six list and collection types: TSFCList, TSFCFreeList, TGStringList,
 * TGCollectionItem, TMaxCountStrings and TRecentFiles. Each nested MetaClass stores its type
 * handle and a parent descriptor in its constructor. Its static constructor builds one Instance
 * and then forces the described type's own static constructor, and its __n44d8890f883820620ec58307
 * override returns a new object of its type. TSFCFreeList and TRecentFiles chain to the Instance
 * of TSFCList and TMaxCountStrings; the other four point at library descriptors of TStringList,
 * TStrings or TCollectionItem. Only TGCollectionItem's factory takes an argument, the owning
 * collection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TSFCList : Borland.Vcl.TStringList, System.IDisposable
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __nc06299aa81f37dc9f40982cd
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                // The library base descriptor's constructor runs before this body, so any handle
                // it stored here is replaced by TSFCList's.
                FInstanceTypeHandle = typeof(TSFCList).TypeHandle;
                FClassParent = Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the single descriptor in Instance and forces TSFCList's static constructor.
            /// TSFCFreeList's descriptor reads Instance as its parent.
            /// </summary>
            static MetaClass()
            {
                Instance = new TSFCList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSFCList).TypeHandle);
            }
            /// <summary>
            /// Returns a TSFCList through its parameterless constructor; TSFCFreeList's descriptor
            /// overrides this again.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TSFCList();
            }
        }
    } // end of TSFCList

    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TSFCFreeList : SolriRio.Common.TSFCList
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : SolriRio.Common.TSFCList.MetaClass
        {
            public static MetaClass Instance;
            /// <summary>
            /// TSFCFreeList descriptor, with TSFCList's Instance as its parent.
            /// </summary>
            public MetaClass()
            {
                // The TSFCList.MetaClass base constructor has already stored TSFCList's handle and
                // the TStringList parent; this line and the next replace them.
                FInstanceTypeHandle = typeof(TSFCFreeList).TypeHandle;
                // Reading TSFCList.MetaClass.Instance runs that class's static constructor first
                // if needed, so this parent link points at a built descriptor.
                FClassParent = TSFCList.MetaClass.Instance;
            }
            /// <summary>
            /// Stores the descriptor in Instance and makes TSFCFreeList's static constructor run.
            /// </summary>
            static MetaClass()
            {
                Instance = new TSFCFreeList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSFCFreeList).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                // Because this replaces TSFCList's override, the same factory call through a
                // TSFCList.MetaClass reference that holds this descriptor yields a TSFCFreeList.
                return new TSFCFreeList();
            }
        }
    } // end of TSFCFreeList

    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TGStringList : Borland.Vcl.TStrings, System.IDisposable
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : Borland.Vcl.TStrings.__ndff25befea2e956425b51f52
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGStringList).TypeHandle;
                // TGStringList derives from TStrings rather than TStringList, so its parent is the
                // TStrings descriptor.
                FClassParent = Borland.Vcl.TStrings.__ndff25befea2e956425b51f52.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the descriptor in Instance and forces TGStringList's static constructor.
            /// </summary>
            static MetaClass()
            {
                Instance = new TGStringList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGStringList).TypeHandle);
            }
            /// <summary>
            /// Returns a new TGStringList through its parameterless constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TGStringList();
            }
        }
    } // end of TGStringList

    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TGCollectionItem : Borland.Vcl.TCollectionItem
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582
        {
            /// <summary>
            /// Set once, by the static constructor below.
            /// </summary>
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGCollectionItem).TypeHandle;
                // The parent is the library TCollectionItem descriptor, reached through its
                // __nb235c1e93c71e7796b98d39c field.
                FClassParent = Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass()
            {
                Instance = new TGCollectionItem.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCollectionItem).TypeHandle);
            }
            /// <summary>
            /// Unlike the other factories here, this one takes the owning Collection and passes it
            /// unchanged to TGCollectionItem's constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(Borland.Vcl.TCollection Collection)
            {
                return new TGCollectionItem(Collection);
            }
        }
    } // end of TGCollectionItem

    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TMaxCountStrings : Borland.Vcl.TStringList
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd
        {
            public static MetaClass Instance;
            /// <summary>
            /// TMaxCountStrings descriptor. TRecentFiles relies on Instance as its parent.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TMaxCountStrings).TypeHandle;
                // Uses the same library TStringList parent as TSFCList, although the two classes
                // do not share a descriptor chain.
                FClassParent = Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass()
            {
                Instance = new TMaxCountStrings.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMaxCountStrings).TypeHandle);
            }
            /// <summary>
            /// Returns a TMaxCountStrings through its parameterless constructor; TRecentFiles'
            /// descriptor overrides this.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TMaxCountStrings();
            }
        }
    } // end of TMaxCountStrings

    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TRecentFiles : SolriRio.Common.TMaxCountStrings
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : SolriRio.Common.TMaxCountStrings.MetaClass
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRecentFiles).TypeHandle;
                // Reading TMaxCountStrings.MetaClass.Instance runs that static constructor first
                // if needed; the base constructor has already stored TMaxCountStrings values,
                // which these lines overwrite.
                FClassParent = TMaxCountStrings.MetaClass.Instance;
            }
            /// <summary>
            /// Stores the TRecentFiles descriptor in Instance and forces its class constructor.
            /// </summary>
            static MetaClass()
            {
                Instance = new TRecentFiles.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRecentFiles).TypeHandle);
            }
            /// <summary>
            /// Returns a TRecentFiles, replacing the TMaxCountStrings factory for callers that hold
            /// this descriptor.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TRecentFiles();
            }
        }
    } // end of TRecentFiles
} // end of namespace SolriRio.Common
