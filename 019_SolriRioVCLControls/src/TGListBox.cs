/*
 * Gives TGListBox a class-reference object, built the same way as for the other controls. The
 * constructor stores TGListBox's type handle and a parent value read from the TListBox metaclass.
 * Instance is set once by the static constructor, and the override creates a TGListBox owned by
 * the given component.
 */
namespace SolriRio.VCL.Controls {
    [Borland.Delphi.TUnitName("SolriRio.VCL.Controls.GListBox")]
    public partial class TGListBox: Borland.Vcl.TListBox {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass: Borland.Vcl.TListBox.__nc9aa52b87b0ed6aa1569e71a {
            public static TGListBox.MetaClass Instance;
            public MetaClass() {
                FInstanceTypeHandle = typeof(TGListBox).TypeHandle;
                FClassParent = Borland.Vcl.TListBox.__nc9aa52b87b0ed6aa1569e71a.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Creates the single class reference Instance, then runs TGListBox's static constructor.
            /// </summary>
            static MetaClass() {
                Instance = new TGListBox.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGListBox).TypeHandle);
            }

            /// <summary>
            /// Each call makes a new control for that owner; the metaclass singleton itself is
            /// never returned.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object o = new TGListBox(AOwner);
                return o;
            }
        }
    }
}
