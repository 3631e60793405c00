/*
 * Gives TGCustomLinkedListEnumerator a MetaClass that creates an enumerator over a given
 * TGCustomLinkedList. Unlike most MetaClasses here, it sets no FClassParent.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.GLists")]
    public partial class TGCustomLinkedListEnumerator {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
            public static MetaClass Instance;
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TGCustomLinkedListEnumerator).TypeHandle;
            }
            static MetaClass() {
                // Instance is filled once by the static constructor, before
                // TGCustomLinkedListEnumerator's own class constructor is forced to run.
                Instance = new TGCustomLinkedListEnumerator.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCustomLinkedListEnumerator).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307(TGCustomLinkedList List) {
                return new TGCustomLinkedListEnumerator(List);
            }
        }
    }
}
