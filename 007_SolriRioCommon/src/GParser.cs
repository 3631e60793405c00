/*
 * Supplies descriptors for TGCustomParser and TGParser. Each MetaClass builds its single Instance
 * in a static constructor and then forces the parser's own static constructor. TGParser's
 * descriptor names TGCustomParser's Instance as its parent and overrides the string-taking
 * __n44d8890f883820620ec58307. A factory call through a TGCustomParser.MetaClass reference that
 * holds TGParser's descriptor therefore returns a TGParser.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Types;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GParser")]
    public partial class TGCustomParser
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGCustomParser).TypeHandle;
            }
            static MetaClass()
            {
                Instance = new TGCustomParser.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGCustomParser).TypeHandle);
            }
            /// <summary>
            /// Virtual so that the derived descriptor can return its own parser type; AString
            /// reaches the constructor unchanged.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In]string AString)
            {
                return new TGCustomParser(AString);
            }
        }
    } // end of TGCustomParser

    [TUnitNameAttribute("SolriRio.Common.GParser")]
    public partial class TGParser : SolriRio.Common.TGCustomParser
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : TGCustomParser.MetaClass
        {
            public static MetaClass Instance;
            /// <summary>
            /// TGParser descriptor, with TGCustomParser's Instance as its parent.
            /// </summary>
            public MetaClass()
            {
                // The base constructor has already stored TGCustomParser's handle by this point,
                // and this line overwrites it with TGParser's.
                FInstanceTypeHandle = typeof(TGParser).TypeHandle;
                // Reading TGCustomParser.MetaClass.Instance runs that class's static constructor
                // if it has not run yet.
                FClassParent = TGCustomParser.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TGParser.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGParser).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307([In]string AString)
            {
                return new TGParser(AString);
            }
        }
    } // end of TGParser
} // end of namespace SolriRio.Common
