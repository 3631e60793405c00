/*
 * TSFCList extends TStringList and implements IDisposable. Its MetaClass names TStringList's class
 * as its parent, and its instance is what the TSFCFreeList and TQStringQueue MetaClasses link to.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TSFCList : TStringList, System.IDisposable {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TStringList.__nc06299aa81f37dc9f40982cd {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TSFCList).TypeHandle;
                this.FClassParent = TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass() {
                // The static constructor fills gd, which the TSFCFreeList and TQStringQueue
                // MetaClass constructors read as their parent.
                gd = new TSFCList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSFCList).TypeHandle);
            }
            
            /// <summary>
            /// Declared virtual, which is what lets TSFCFreeList and TQStringQueue override it.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                return new TSFCList();
            }
        }
    }
}
