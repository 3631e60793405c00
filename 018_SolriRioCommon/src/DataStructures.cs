/*
 * Declares a heap ordering choice and a two-object comparison callback returning an integer.
 */
namespace SolriRio.Common
{
    public enum THeapOrder : byte
    {
        hpIncreasing, hpDecreasing
    }

    public delegate int TICompareFunc(object Item1, object Item2);
}
