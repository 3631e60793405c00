/*
 * Gives TGEdit a class-reference object. MetaClass records TGEdit's type handle and takes
 * FClassParent from a static member of the TEdit metaclass. Its override builds a TGEdit for a
 * given owner. Registration code reads Instance, which the static constructor fills in before
 * TGEdit is initialized.
 */
namespace SolriRio.VCL.Controls {
    [Borland.Delphi.TUnitName("SolriRio.VCL.Controls.GEdit")]
    public partial class TGEdit: Borland.Vcl.TEdit {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaClass: Borland.Vcl.TEdit.__nf879fcaef5ed11a2535ec8ac {
            public static TGEdit.MetaClass Instance;
            public MetaClass() {
                FInstanceTypeHandle = typeof(TGEdit).TypeHandle;
                FClassParent = Borland.Vcl.TEdit.__nf879fcaef5ed11a2535ec8ac.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Builds the shared class reference Instance before TGEdit's own static constructor runs.
            /// </summary>
            static MetaClass() {
                Instance = new TGEdit.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGEdit).TypeHandle);
            }

            /// <summary>
            /// The owner goes straight to TGEdit's constructor, and the new control is returned
            /// typed as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object o = new TGEdit(AOwner);
                return o;
            }
        }
    }
}
