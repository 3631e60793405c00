/*
 * TRecentFiles adds a level below TMaxCountStrings. Its MetaClass names the one stored in gj as
 * its parent and builds TRecentFiles instances.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.Structures")]
    public partial class TRecentFiles : TMaxCountStrings {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TMaxCountStrings.MetaClass {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TRecentFiles).TypeHandle;
                this.FClassParent = TMaxCountStrings.MetaClass.gj;
            }
            static MetaClass() {
                gk = new TRecentFiles.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRecentFiles).TypeHandle);
            }
            
            /// <summary>
            /// Overrides the TMaxCountStrings version, so a call through a TMaxCountStrings class
            /// reference that holds this MetaClass yields a TRecentFiles.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TRecentFiles();
            }
        }
    }
}
