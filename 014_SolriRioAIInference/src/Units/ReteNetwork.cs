/*
 * Holds one static test that reports a match for two variant arguments when the called comparison
 * returns zero.
 */
namespace SolriRio.AI.Inference.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using SolriRio.Common.Units;
    using System.Runtime.InteropServices;

    public sealed class ReteNetwork
    {
        public static bool VarSameValueRS([In, Variant] object V1, [In, Variant] object V2)
        {
            // Any nonzero result, negative or positive, gives false.
            return (System.n4540242fa6e78abcd0c1bd88(V1, V2) == 0);
        }
    }
}
