/*
 * TRSStringStream extends TStringStream. Its MetaClass names TStringStream's class as its parent
 * and builds instances from no text, from a string, or from a string together with a
 * System.Text.Encoding.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.RSConstants")]
    public partial class TRSStringStream : TStringStream {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : TStringStream.__ndbc36f923f84ebfc38e34473 {
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TRSStringStream).TypeHandle;
                this.FClassParent = TStringStream.__ndbc36f923f84ebfc38e34473.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass() {
                gm = new TRSStringStream.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSStringStream).TypeHandle);
            }
            
            /// <summary>
            /// Passes AString alone to the constructor, so no Encoding is chosen by this call.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In] string AString) {
                return new TRSStringStream(AString);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new TRSStringStream();
            }
            
            /// <summary>
            /// Passes both the text and the Encoding through; the other two overloads supply no
            /// Encoding and leave that to the TRSStringStream constructors.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In] string AString, System.Text.Encoding AEncoding) {
                return new TRSStringStream(AString, AEncoding);
            }
        }
    }
}
