/*
 * TQStack derives from TQQueue and its MetaClass chains to TQQueue's, so code that accepts the
 * TQQueue class also accepts TQStack.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.GLists")]
    public partial class TQStack : TQQueue {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TQQueue.MetaClass {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TQStack).TypeHandle;
                this.FClassParent = TQQueue.MetaClass.hd;
            }
            static MetaClass() {
                he = new TQStack.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQStack).TypeHandle);
            }
            
            /// <summary>
            /// Returns a TQStack, so a TPriorityList given this class stores each priority's items
            /// in a TQStack.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TQStack();
            }
        }
    }
}
