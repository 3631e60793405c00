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
        public new partial class MetaClass : TQOrderedList.MetaClass
        {
            public static MetaClass Instance;
            /// <summary>
            /// TQQueue descriptor, parented to TQOrderedList's Instance.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TQQueue).TypeHandle;
                FClassParent = TQOrderedList.MetaClass.Instance;
            }
            /// <summary>
            /// Stores the descriptor in Instance. TQStack reads Instance as its parent, so this initialises
            /// first.
            /// </summary>
            static MetaClass()
            {
                Instance = new TQQueue.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQQueue).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TQQueue();
            }
        }
    } // end of TQQueue
} // end of namespace SolriRio.Common
