/*
 * Pairs two TRSLogarithmicType values, Left and Right, in one value type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;

namespace SolriRio.Charts
{
    [StructLayout(LayoutKind.Auto)]
    public struct TRSLogarithmicTypePart
    {
        public TRSLogarithmicType Left;

        public TRSLogarithmicType Right;

        static TRSLogarithmicTypePart()
        {
            // Makes sure the RSChartConsts class constructor has run whenever this struct's static
            // constructor runs.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartConsts).TypeHandle);
        }
    }
}
