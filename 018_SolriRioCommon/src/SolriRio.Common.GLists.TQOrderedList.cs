/*
 * TQOrderedList is the abstract list type that TPriorityList stores for each priority. Its
 * MetaClass names TList's class as its parent and is the type TPriorityList accepts as
 * OrderedListClass.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.GLists")]
    public abstract partial class TQOrderedList : TList {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : Borland.Vcl.TList.__n0e4d4525bb9617f3d90c531d {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TQOrderedList).TypeHandle;
                this.FClassParent = Borland.Vcl.TList.__n0e4d4525bb9617f3d90c531d.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass() {
                hc = new TQOrderedList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQOrderedList).TypeHandle);
            }
            
            /// <summary>
            /// Returns null, since an abstract class cannot be built; TQQueue and TQStack override
            /// this method to return new instances.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return null;
            }
        }
    }
}
