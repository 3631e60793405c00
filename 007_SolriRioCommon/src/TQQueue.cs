using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using SolriRio.Common.Units;
using SolriRio.Common;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public partial class TQQueue : SolriRio.Common.TQOrderedList
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class bw : TQOrderedList.ap
        {
            public static bw hn;
            /// <summary>
            /// TQQueue descriptor, parented to the TQOrderedList descriptor gh.
            /// </summary>
            public bw()
            {
                FInstanceTypeHandle = typeof(TQQueue).TypeHandle;
                FClassParent = TQOrderedList.ap.gh;
            }
            /// <summary>
            /// Stores the descriptor in hn. TQStack reads hn as its parent, so this initialises
            /// first.
            /// </summary>
            static bw()
            {
                hn = new TQQueue.bw();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQQueue).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TQQueue();
            }
        }
    } // end of TQQueue
} // end of namespace SolriRio.Common
