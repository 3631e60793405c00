/*
 * Selects the priority ordering; decreasing is the zero, default value.
 */
namespace SolriRio.Common
{
    public enum TPriorityOrder : byte
    {
        poDecreasing, poIncreasing
    }
}
