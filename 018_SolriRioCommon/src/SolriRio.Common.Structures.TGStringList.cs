/*
 * TGStringList derives from TStrings and also implements IDisposable. Its MetaClass names
 * TStrings' class as its parent and builds TGStringList instances.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TGStringList : TStrings, System.IDisposable {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TStrings.__ndff25befea2e956425b51f52 {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TGStringList).TypeHandle;
                this.FClassParent = TStrings.__ndff25befea2e956425b51f52.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass() {
                gf = new TGStringList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGStringList).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the base method, so a call through a TStrings class reference that holds
            /// this MetaClass yields a TGStringList.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TGStringList();
            }
        }
    }
}
