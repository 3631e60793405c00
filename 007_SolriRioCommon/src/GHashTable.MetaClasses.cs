/*
 * Declares descriptors for three hash-table types. The enumerator's and the entry's MetaClass each
 * set their type handle and build Instance in a static constructor, which then forces the
 * described class's static constructor. Both return new objects from __n44d8890f883820620ec58307;
 * the enumerator's version takes a table and a Keys flag. EGHashtableError's MetaClass only
 * records the type handle; its Instance comes from a field initializer and it has no factory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GHashTable")]
    public partial class TGHashtableEnumerator : IIterator
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGHashtableEnumerator).TypeHandle;
            }
            /// <summary>
            /// Internal, so only code in this assembly reaches the enumerator descriptor directly.
            /// </summary>
            internal static MetaClass Instance;
            static MetaClass()
            {
                Instance = new TGHashtableEnumerator.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGHashtableEnumerator).TypeHandle);
            }
            /// <summary>
            /// ATable and Keys go to the enumerator constructor unchanged; nothing is checked here,
            /// so a null ATable reaches that constructor as given.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In]SolriRio.Common.TGCustomHashtable ATable, [In]bool Keys)
            {
                return new TGHashtableEnumerator(ATable, Keys);
            }
        }
    } // end of TGHashtableEnumerator

    [TUnitNameAttribute("SolriRio.Common.GHashTable")]
    public partial class TGHashtableEntry
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGHashtableEntry).TypeHandle;
            }
            internal static MetaClass Instance;
            static MetaClass()
            {
                Instance = new TGHashtableEntry.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGHashtableEntry).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TGHashtableEntry();
            }
        }
    } // end of TGHashtableEntry

    public partial class EGHashtableError
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// With a field initializer and no static constructor, this descriptor is built at or
            /// before the first read of Instance, and EGHashtableError's own static constructor is
            /// not forced.
            /// </summary>
            internal static MetaClass Instance = new EGHashtableError.MetaClass();
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(EGHashtableError).TypeHandle;
            }
        }
    }
} // end of namespace SolriRio.Common
