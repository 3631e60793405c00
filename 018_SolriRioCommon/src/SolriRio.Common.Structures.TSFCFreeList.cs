/*
 * TSFCFreeList is a TSFCList descendant. Its MetaClass takes the TSFCList MetaClass stored in gd
 * as its parent and builds TSFCFreeList instances.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TSFCFreeList : TSFCList {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TSFCList.MetaClass {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TSFCFreeList).TypeHandle;
                this.FClassParent = TSFCList.MetaClass.gd;
            }
            static MetaClass() {
                ge = new TSFCFreeList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSFCFreeList).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the virtual TSFCList method, so a call through a TSFCList class reference
            /// that holds this MetaClass yields a TSFCFreeList.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TSFCFreeList();
            }
        }
    }
}
