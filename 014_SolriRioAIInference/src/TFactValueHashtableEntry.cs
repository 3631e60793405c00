/*
 * Hashtable entry that adds an IIEValue item and an IFactSlot to the string key and chain link of
 * its base entry. TFactValues creates these entries, and its enumerator reads Item from them.
 */
using System.ComponentModel;
using Borland.Vcl;

namespace SolriRio.AI.Inference
{
    public class TFactValueHashtableEntry : global::SolriRio.Common.TGStringHashtableEntry
    {
        internal SolriRio.AI.Inference.IIEValue FItem;
        internal SolriRio.AI.Inference.IFactSlot FSlot;

        [Browsable(true)]
        public SolriRio.AI.Inference.IIEValue Item
        {
            get { return FItem; }
            set { FItem = value; }
        }

        [Browsable(true)]
        public SolriRio.AI.Inference.IFactSlot Slot
        {
            get { return FSlot; }
            set { FSlot = value; }
        }

        static TFactValueHashtableEntry()
        {
            // Forces the IEFacts unit's type initializer to run before this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
        }
    }
}
