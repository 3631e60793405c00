/*
 * Provides TRSVectorList's descriptor. Its constructor records the type handle with the library
 * TInterfaceList descriptor as parent, and its static constructor fills Instance and forces
 * TRSVectorList's static constructor. Its parameterless factory override returns a new
 * TRSVectorList.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Types;
using Borland.Vcl;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.RSVector")]
    public partial class TRSVectorList : Borland.Vcl.TInterfaceList, IVectorList
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __nd01518d1759c8f70be0f9878
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRSVectorList).TypeHandle;
                FClassParent = Borland.Vcl.TInterfaceList.__nd01518d1759c8f70be0f9878.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass()
            {
                Instance = new TRSVectorList.MetaClass();
                // Instance is already set when this runs, so code in TRSVectorList's static
                // constructor can read the descriptor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSVectorList).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TRSVectorList();
            }
        }
    } // end of TRSVectorList
} // end of namespace SolriRio.Common
