/*
 * Names the kinds of element that a pattern matcher can process.
 */
namespace SolriRio.Common
{
    public enum TRegExMatchType : byte
    {
        reNone, reAnyChar, reChar, reCharSet, reNotCharSet, reTerminal, reUnused
    }
}
