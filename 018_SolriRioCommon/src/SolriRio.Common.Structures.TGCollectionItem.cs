/*
 * TGCollectionItem is a TCollectionItem descendant. Its MetaClass names TCollectionItem's class as
 * its parent and creates items for a given TCollection.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TGCollectionItem : TCollectionItem {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TCollectionItem.__n60825413b35711fca7359582 {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TGCollectionItem).TypeHandle;
                this.FClassParent = TCollectionItem.__n60825413b35711fca7359582.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass() {
                gg = new TGCollectionItem.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCollectionItem).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the base creation method with the same TCollection parameter and passes
            /// the collection straight to the new item's constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(TCollection Collection) {
                return new TGCollectionItem(Collection);
            }
        }
    }
}
