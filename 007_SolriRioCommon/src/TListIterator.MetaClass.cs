/*
 * Declares TListIterator's descriptor, which records the iterator's type handle, sets no parent
 * descriptor, builds Instance in its static constructor, and returns a new iterator over a given
 * TList from __n44d8890f883820620ec58307.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.InterfaceCollections")]
    public partial class TListIterator : IIterator, IObjectIterator
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TListIterator).TypeHandle;
            }
            static MetaClass()
            {
                Instance = new TListIterator.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TListIterator).TypeHandle);
            }
            /// <summary>
            /// List reaches the iterator constructor unchanged; the method is virtual, so a derived
            /// descriptor can override it.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Borland.Vcl.TList List)
            {
                return new TListIterator(List);
            }
        }
    } // end of TListIterator
} // end of namespace SolriRio.Common
