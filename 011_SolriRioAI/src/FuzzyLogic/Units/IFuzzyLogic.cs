/*
 * Hands out integer IDs by atomically incrementing a shared static counter that starts at 0, so
 * the first call returns 1.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SolriRio.Common.Units;

namespace SolriRio.AI.FuzzyLogic.Units
{
	using FzyFloat = System.Double;

    public sealed class IFuzzyLogic
    {
        public static int GetUniqueID()
        {
            int TempResult = SysUtils.InterlockedIncrement(ref UniqueID);
            return TempResult;
        }

        internal static int UniqueID;
    }
}
