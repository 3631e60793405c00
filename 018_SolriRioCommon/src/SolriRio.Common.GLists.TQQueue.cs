/*
 * TQQueue's MetaClass names TQOrderedList's as its parent and builds TQQueue instances. Passing it
 * as OrderedListClass gives a TPriorityList one TQQueue per priority.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.GLists")]
    public partial class TQQueue : TQOrderedList {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TQOrderedList.MetaClass {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TQQueue).TypeHandle;
                this.FClassParent = TQOrderedList.MetaClass.hc;
            }
            static MetaClass() {
                hd = new TQQueue.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQQueue).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the base version, which returns null, so that this class can be built
            /// through its MetaClass.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TQQueue();
            }
        }
    }
}
