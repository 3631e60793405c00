/*
 * TRSObjectRect is a TRSCustomRect that republishes only the four edge properties as browsable, so
 * Height and Width stay hidden from designers. Each property hides the base one with new and
 * forwards to it, so writes still go through SetSize and raise OnChange when the value changes.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.RSGraphics")]
    public partial class TRSObjectRect : TRSCustomRect {
        static TRSObjectRect() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
        }
        
        /// <summary>
        /// Reached through a TRSCustomRect reference, this is the base property, which is marked
        /// non-browsable; the value is the same either way.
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
        
        /// <summary>
        /// Changing Bottom alone changes the height: Top 10 with Bottom 40 gives a Height of 30.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
        public new int Bottom {
            get {
                return base.Bottom;
            }
            set {
                base.Bottom = value;
            }
        }
        
        public TRSObjectRect() {
        }
        
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public new partial class MetaClass : TRSCustomRect.MetaClass {
            static MetaClass() {
                kq = new TRSObjectRect.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSObjectRect).TypeHandle);
            }
            
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(TRSObjectRect).TypeHandle;
                // kp is filled by the static constructor of TRSCustomRect.MetaClass, so this
                // MetaClass names that class as its parent.
                this.FClassParent = TRSCustomRect.MetaClass.kp;
            }
            
            /// <summary>
            /// Declared override, so it replaces the base factory.
            /// </summary>
            public override object __n44d8890f883820620ec58307() {
                return new TRSObjectRect();
            }
        }
    }
}
