/*
 * Selects one of four techniques for turning a key into a hash.
 */
namespace SolriRio.Common
{
    public enum TGHashType : byte
    {
        htTruncation, htDivision, htMidSquare, htFolding
    }
}
