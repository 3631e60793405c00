/*
 * Gives TListCollection, a TList subclass, a descriptor. MetaClass stores the type handle with the
 * library TList descriptor as parent, and its static constructor builds the single Instance and
 * forces TListCollection's class constructor. Its parameterless __n44d8890f883820620ec58307
 * override returns a new TListCollection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using SolriRio.Common;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.ListColl")]
    public partial class TListCollection : Borland.Vcl.TList, System.IDisposable
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __n0e4d4525bb9617f3d90c531d
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TListCollection).TypeHandle;
                // The parent is the library TList descriptor, reached through its
                // __nb235c1e93c71e7796b98d39c field.
                FClassParent = Borland.Vcl.TList.__n0e4d4525bb9617f3d90c531d.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the descriptor in Instance and forces TListCollection's static constructor.
            /// </summary>
            static MetaClass()
            {
                Instance = new TListCollection.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TListCollection).TypeHandle);
            }
            /// <summary>
            /// Returns a new TListCollection through its parameterless constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TListCollection();
            }
        }
    } // end of TListCollection
} // end of namespace SolriRio.Common
