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
        public new partial class MetaClass : SolriRio.Common.TQQueue.MetaClass
        {
            public static MetaClass Instance;
            /// <summary>
            /// TQStack descriptor, with TQQueue's Instance as its parent.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TQStack).TypeHandle;
                FClassParent = TQQueue.MetaClass.Instance;
            }
            /// <summary>
            /// Stores the descriptor in Instance and forces TQStack's static constructor.
            /// </summary>
            static MetaClass()
            {
                Instance = new TQStack.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQStack).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TQStack();
            }
        }
    } // end of TQStack
} // end of namespace SolriRio.Common
