using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;
using SolriRio.Common;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GLists")]
    public partial class TQOrderedList : Borland.Vcl.TList
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __n0e4d4525bb9617f3d90c531d
        {
            public static MetaClass Instance;
            /// <summary>
            /// TQOrderedList descriptor. TQQueue uses Instance as its parent, so this must initialise
            /// first.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TQOrderedList).TypeHandle;
                FClassParent = Borland.Vcl.TList.__n0e4d4525bb9617f3d90c531d.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the descriptor in Instance and forces TQOrderedList's static constructor.
            /// </summary>
            static MetaClass()
            {
                Instance = new TQOrderedList.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQOrderedList).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return base.__n44d8890f883820620ec58307();
            }
        }
    } // end of TQOrderedList
} // end of namespace SolriRio.Common
