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
        /// <summary>
        /// The bits from Offset, eight to a character, low bits first, as Decode and Encode store
        /// any other value.
        /// </summary>
        internal AnsiString GetAsString(int Offset, int Len)
        {
            return new AnsiString(Decode(Offset, Len, (Len + 7) / 8));
        }

        internal void SetAsString(int Offset, int Len, AnsiString Value)
        {
            Encode(Offset, Len, Value.Data);
        }

        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __n0cfe58c8a56b3e25b4682129
        {
            public static MetaClass Instance;
            /// <summary>
            /// TRSEncodedBits descriptor, parented to the TBits descriptor.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRSEncodedBits).TypeHandle;
                FClassParent = Borland.Vcl.TBits.__n0cfe58c8a56b3e25b4682129.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the descriptor in Instance and forces the class constructor to run before first
            /// use.
            /// </summary>
            static MetaClass()
            {
                Instance = new TRSEncodedBits.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSEncodedBits).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TRSEncodedBits();
            }
        }
    } // end of TRSEncodedBits
} // end of namespace SolriRio.Common
