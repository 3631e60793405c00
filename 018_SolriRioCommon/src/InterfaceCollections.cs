/*
 * Declares a comparison callback that takes two objects and returns an integer.
 */
namespace SolriRio.Common
{
    public delegate int TListSortCompare2(object Item1, object Item2);
}
