using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.RSDeltaFont")]
    public partial class TRSCustomDeltaFont : Borland.Vcl.TFont
    {
        /// <summary>
        /// Deltas become the attributes in which this font differs from the original Font, the
        /// counterpart of UpdateNonDelta.
        /// </summary>
        public virtual void UpdateDeltas(Borland.Vcl.TFont Font)
        {
            TDeltaAttributes D = 0;
            if (((Style ^ Font.Style) & Borland.Vcl.TFontStyles.fsBold) != 0) D |= TDeltaAttributes.daBold;
            if (((Style ^ Font.Style) & Borland.Vcl.TFontStyles.fsItalic) != 0) D |= TDeltaAttributes.daItalic;
            if (((Style ^ Font.Style) & Borland.Vcl.TFontStyles.fsStrikeOut) != 0) D |= TDeltaAttributes.daStrikeOut;
            if (((Style ^ Font.Style) & Borland.Vcl.TFontStyles.fsUnderline) != 0) D |= TDeltaAttributes.daUnderline;
            if (Color != Font.Color) D |= TDeltaAttributes.daColor;
            if (Name != Font.Name) D |= TDeltaAttributes.daFace;
            if (Size != Font.Size) D |= TDeltaAttributes.daSize;
            FDeltas = D;
        }
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __nb539674dc4bf9c96fa2d5bf7
        {
            public static MetaClass Instance;
            /// <summary>
            /// TRSCustomDeltaFont descriptor. TRSDeltaFont uses Instance as its parent.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRSCustomDeltaFont).TypeHandle;
                FClassParent = Borland.Vcl.TFont.__nb539674dc4bf9c96fa2d5bf7.__nb235c1e93c71e7796b98d39c;
            }
            /// <summary>
            /// Stores the descriptor in Instance and forces the class constructor to run.
            /// </summary>
            static MetaClass()
            {
                Instance = new TRSCustomDeltaFont.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSCustomDeltaFont).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307()
            {
                return new TRSCustomDeltaFont();
            }
        }
    } // end of TRSCustomDeltaFont

    [TUnitNameAttribute("SolriRio.Common.RSDeltaFont")]
    public partial class TRSDeltaFont : SolriRio.Common.TRSCustomDeltaFont
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : TRSCustomDeltaFont.MetaClass
        {
            public static MetaClass Instance;
            /// <summary>
            /// TRSDeltaFont descriptor, with Instance as its parent class.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRSDeltaFont).TypeHandle;
                FClassParent = TRSCustomDeltaFont.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TRSDeltaFont.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSDeltaFont).TypeHandle);
            }
            /// <summary>
            /// Overrides the factory so the descriptor builds a TRSDeltaFont rather than the base
            /// font.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TRSDeltaFont();
            }
        }
    } // end of TRSDeltaFont
} // end of namespace SolriRio.Common
