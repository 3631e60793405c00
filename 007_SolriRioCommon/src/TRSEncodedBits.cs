using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.RSEncodedBits")]
    public partial class TRSEncodedBits : Borland.Vcl.TBits
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class aa : __n0cfe58c8a56b3e25b4682129
        {
            /// <summary>
            /// TRSEncodedBits descriptor, parented to the TBits descriptor.
            /// </summary>
            public aa()
            {
                FInstanceTypeHandle = typeof(TRSEncodedBits).TypeHandle;
                FClassParent = Borland.Vcl.TBits.__n0cfe58c8a56b3e25b4682129.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the descriptor in fs and forces the class constructor to run before first
            /// use.
            /// </summary>
            static aa()
            {
                fs = new TRSEncodedBits.aa();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSEncodedBits).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TRSEncodedBits();
            }
        }
    } // end of TRSEncodedBits
} // end of namespace SolriRio.Common
