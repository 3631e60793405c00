/*
 * TMaxCountStrings is a TStringList descendant whose MetaClass names TStringList's class as its
 * parent and builds TMaxCountStrings instances. TRecentFiles in turn links its MetaClass to the
 * one stored here in gj.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TMaxCountStrings : TStringList {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TStringList.__nc06299aa81f37dc9f40982cd {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TMaxCountStrings).TypeHandle;
                this.FClassParent = TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass() {
                gj = new TMaxCountStrings.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMaxCountStrings).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the base method, so a call through a TStringList class reference that
            /// holds this MetaClass yields a TMaxCountStrings.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TMaxCountStrings();
            }
        }
    }
}
