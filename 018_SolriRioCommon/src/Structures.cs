/*
 * Declares callbacks that report a changed list element by index and visit or filter list entries.
 * Each entry is passed as its index, string, object and integer tag, and the filter variants
 * return a bool.
 */
using System;
namespace SolriRio.Common
{
    public delegate void TListElementChangeEvent(object Sender, int Index);

    public delegate void TForEachObjectProc(object Sender, int Index, string AString, object AObject, int ATag);

    public delegate void TForEachObjectMethod(object Sender, int Index, string AString, object AObject, int ATag);

    public delegate bool TForEachFilterProc(object Sender, int Index, string AString, object AObject, int ATag);

    public delegate bool TForEachFilterMethod(object Sender, int Index, string AString, object AObject, int ATag);
}
