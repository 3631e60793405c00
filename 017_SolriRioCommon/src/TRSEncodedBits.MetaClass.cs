/*
 * Supplies a metaclass object for TRSEncodedBits. The static constructor creates the one shared
 * Instance, which records the TRSEncodedBits type handle and takes its parent from
 * TBits.__n0cfe58c8a56b3e25b4682129.__nb235c1e93c71e7796b98d39c; its __n44d8890f883820620ec58307
 * override creates new TRSEncodedBits objects.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Common.RSEncodedBits")]
    public class TRSEncodedBits : TBits
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class MetaClass : TBits.__n0cfe58c8a56b3e25b4682129
        {
            public MetaClass() :
                base()
            {
                FInstanceTypeHandle = typeof(TRSEncodedBits).TypeHandle;
                FClassParent = TBits.__n0cfe58c8a56b3e25b4682129.__nb235c1e93c71e7796b98d39c;
            }

            static MetaClass()
            {
                Instance = new TRSEncodedBits.MetaClass();
                // Runs TRSEncodedBits's own static constructor once Instance has been assigned.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSEncodedBits).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307()
            {
                object Result = null;
                // Each call builds a fresh TRSEncodedBits through its parameterless constructor.
                Result = new TRSEncodedBits();
                return Result;
            }
        }

    }
}
