using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using SolriRio.Common.Units;
using SolriRio.Common;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public partial class TQStack : SolriRio.Common.TQQueue
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class ce : SolriRio.Common.TQQueue.bw
        {
            public static ce hu;
            /// <summary>
            /// TQStack descriptor, with the TQQueue descriptor hn as its parent.
            /// </summary>
            public ce()
            {
                FInstanceTypeHandle = typeof(TQStack).TypeHandle;
                FClassParent = TQQueue.bw.hn;
            }
            /// <summary>
            /// Stores the descriptor in hu and forces TQStack's static constructor.
            /// </summary>
            static ce()
            {
                hu = new TQStack.ce();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQStack).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TQStack();
            }
        }
    } // end of TQStack
} // end of namespace SolriRio.Common
