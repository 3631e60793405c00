/*
 * Declares delegates for comparing strings and collection items, and an owner callback interface
 * through which a string list reports changing, changed, writes, object updates, deletions and
 * clears to its owner.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
    public delegate int TCompareTextProc(string S1, string S2);

    public delegate int TCollectionItemCompareEvent(object Sender, TCollectionItem Item1, TCollectionItem Item2);
    public interface IStringsOwner {
        void StringsChanged(object Sender);
        void StringsChanging(object Sender);
        void Put(object Sender, [In] int Index, string s);
        void PutObject(object Sender, [In] int Index, [In] object AObject);
        void DeleteObject(object Sender, [In] int Index);
        void ClearStrings(object Sender);
    }
}
