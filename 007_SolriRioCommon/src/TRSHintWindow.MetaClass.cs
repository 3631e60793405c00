/*
 * Provides the descriptor for TRSHintWindow, a THintWindow subclass. The constructor records the
 * type handle with the library THintWindow descriptor as parent, and the static constructor fills
 * Instance and forces the window class's static constructor. The factory override builds a window
 * for a given owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Types;
using Borland.Vcl;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.RSHintWindow")]
    public partial class TRSHintWindow : Borland.Vcl.THintWindow
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __n217e352e9b8b2769e62aaf87
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRSHintWindow).TypeHandle;
                FClassParent = Borland.Vcl.THintWindow.__n217e352e9b8b2769e62aaf87.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass()
            {
                Instance = new TRSHintWindow.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSHintWindow).TypeHandle);
            }
            /// <summary>
            /// AOwner, typed as a Component, goes straight to the TRSHintWindow constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TRSHintWindow(AOwner);
            }
        }
    } // end of TRSHintWindow
} // end of namespace SolriRio.Common
