namespace SolriRio.VCL.Controls {
    [Borland.Delphi.TUnitName("SolriRio.VCL.Controls.RSPageControl")]
    public partial class TRSPageControl: Borland.Vcl.TPageControl {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaClass: Borland.Vcl.TPageControl.__ne75938d8f0337acbf550edc5 {
            public static TRSPageControl.MetaClass Instance;
            /// <summary>
            /// Ties this metaclass to TRSPageControl and chains it to the TPageControl metaclass,
            /// which it uses as its parent.
            /// </summary>
            public MetaClass() {
                FInstanceTypeHandle = typeof(TRSPageControl).TypeHandle;
                FClassParent = Borland.Vcl.TPageControl.__ne75938d8f0337acbf550edc5.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// The singleton Instance is created before the control class itself is initialized, so it
            /// exists before anything that depends on it runs.
            /// </summary>
            static MetaClass() {
                Instance = new TRSPageControl.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSPageControl).TypeHandle);
            }

            /// <summary>
            /// Virtual constructor: it builds a TRSPageControl owned by AOwner when the designer or
            /// the streaming system creates one.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object o = new TRSPageControl(AOwner);
                return o;
            }
        }
    }
}
