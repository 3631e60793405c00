/*
 * TQStringQueue descends from TSFCList, not TQOrderedList, so its MetaClass cannot be passed to
 * TPriorityList as OrderedListClass. The MetaClass names TSFCList's as its parent and builds
 * TQStringQueue instances.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.GLists")]
    public partial class TQStringQueue : TSFCList {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TSFCList.MetaClass {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TQStringQueue).TypeHandle;
                // gd is filled by the static constructor of TSFCList.MetaClass, shown with that
                // class.
                this.FClassParent = TSFCList.MetaClass.gd;
            }
            static MetaClass() {
                hf = new TQStringQueue.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQStringQueue).TypeHandle);
            }
            
            /// <summary>
            /// Declared override, so it replaces the TSFCList factory.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TQStringQueue();
            }
        }
    }
}
