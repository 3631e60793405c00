/*
 * TObjectSize is a TRSCustomRect that republishes all six size properties as browsable, so
 * designers and property grids show them. Each property hides the base one with new and forwards
 * straight to it. Reads and writes therefore still pass through GetSize and SetSize, and a real
 * change still raises OnChange.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.RSGraphics")]
    public partial class TObjectSize : TRSCustomRect {
        /// <summary>
        /// Runs the class constructor of Units.RSGraphics before TObjectSize is first used.
        /// </summary>
        static TObjectSize() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
        }
        
        /// <summary>
        /// DefaultValue(0) tells designer tooling that 0 is the default, while the value itself
        /// still lives in the base BoundsRect. A TRSCustomRect reference still sees the hidden base
        /// property, which is not browsable.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int Left {
            get {
                return base.Left;
            }
            set {
                base.Left = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int Top {
            get {
                return base.Top;
            }
            set {
                base.Top = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int Right {
            get {
                return base.Right;
            }
            set {
                base.Right = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int Bottom {
            get {
                return base.Bottom;
            }
            set {
                base.Bottom = value;
            }
        }
        
        /// <summary>
        /// Setting Height moves Bottom and keeps Top, so Top 10 with Height 5 makes Bottom 15.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int Height {
            get {
                return base.Height;
            }
            set {
                base.Height = value;
            }
        }
        
        /// <summary>
        /// Setting Width moves Right and keeps Left, so Left 4 with Width 6 makes Right 10.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int Width {
            get {
                return base.Width;
            }
            set {
                base.Width = value;
            }
        }
        
        public TObjectSize() {
        }
        
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public new partial class MetaClass : TRSCustomRect.MetaClass {
            static MetaClass() {
                // Stores the new MetaClass in kr, then forces TObjectSize's class constructor to
                // run.
                kr = new TObjectSize.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TObjectSize).TypeHandle);
            }
            
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TObjectSize).TypeHandle;
                this.FClassParent = TRSCustomRect.MetaClass.kp;
            }
            
            /// <summary>
            /// Declared override, so it replaces the base factory.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TObjectSize();
            }
        }
    }
}
