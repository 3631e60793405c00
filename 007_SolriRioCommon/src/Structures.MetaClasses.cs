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
        public new partial class o : __nc06299aa81f37dc9f40982cd
        {
            public static o fi;
            /// <summary>
            /// Describes TSFCList at run time, with the TStringList descriptor as its parent class.
            /// </summary>
            public o()
            {
                FInstanceTypeHandle = typeof(TSFCList).TypeHandle;
                FClassParent = Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the single descriptor in fi and forces TSFCList's static constructor.
            /// TSFCFreeList's descriptor reads fi as its parent.
            /// </summary>
            static o()
            {
                fi = new TSFCList.o();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSFCList).TypeHandle);
            }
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
        public new partial class p : SolriRio.Common.TSFCList.o
        {
            public static p fj;
            /// <summary>
            /// TSFCFreeList descriptor, with the TSFCList descriptor fi as its parent.
            /// </summary>
            public p()
            {
                FInstanceTypeHandle = typeof(TSFCFreeList).TypeHandle;
                FClassParent = TSFCList.o.fi;
            }
            /// <summary>
            /// Stores the descriptor in fj and makes TSFCFreeList's static constructor run.
            /// </summary>
            static p()
            {
                fj = new TSFCFreeList.p();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSFCFreeList).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TSFCFreeList();
            }
        }
    } // end of TSFCFreeList

    [TUnitNameAttribute("SolriRio.Common.Structures")]
    public partial class TGStringList : Borland.Vcl.TStrings, System.IDisposable
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class q : Borland.Vcl.TStrings.__ndff25befea2e956425b51f52
        {
            public static q fk;
            /// <summary>
            /// TGStringList descriptor, parented to the TStrings descriptor.
            /// </summary>
            public q()
            {
                FInstanceTypeHandle = typeof(TGStringList).TypeHandle;
                FClassParent = Borland.Vcl.TStrings.__ndff25befea2e956425b51f52.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the descriptor in fk and forces TGStringList's static constructor.
            /// </summary>
            static q()
            {
                fk = new TGStringList.q();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGStringList).TypeHandle);
            }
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
        public new partial class t : Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582
        {
            public static t fl;
            /// <summary>
            /// TGCollectionItem descriptor, parented to the TCollectionItem descriptor.
            /// </summary>
            public t()
            {
                FInstanceTypeHandle = typeof(TGCollectionItem).TypeHandle;
                FClassParent = Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582.__nb235c1e93c71e7796b98d39c;
            }
            static t()
            {
                fl = new TGCollectionItem.t();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCollectionItem).TypeHandle);
            }
            /// <summary>
            /// Collection items are always created for an owning collection, so the factory takes
            /// one.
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
        public new partial class v : Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd
        {
            public static v fn;
            /// <summary>
            /// TMaxCountStrings descriptor. TRecentFiles relies on fn as its parent.
            /// </summary>
            public v()
            {
                FInstanceTypeHandle = typeof(TMaxCountStrings).TypeHandle;
                FClassParent = Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }
            static v()
            {
                fn = new TMaxCountStrings.v();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMaxCountStrings).TypeHandle);
            }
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
        public new partial class w : SolriRio.Common.TMaxCountStrings.v
        {
            public static w fo;
            public w()
            {
                FInstanceTypeHandle = typeof(TRecentFiles).TypeHandle;
                FClassParent = TMaxCountStrings.v.fn;
            }
            /// <summary>
            /// Stores the TRecentFiles descriptor in fo and forces its class constructor.
            /// </summary>
            static w()
            {
                fo = new TRecentFiles.w();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRecentFiles).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TRecentFiles();
            }
        }
    } // end of TRecentFiles
} // end of namespace SolriRio.Common
