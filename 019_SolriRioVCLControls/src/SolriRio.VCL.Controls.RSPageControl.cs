/*
 * A TPageControl whose tab images skip hidden pages. When no OnGetImageIndex handler is set, a tab
 * index is counted against visible pages only, to find the page whose ImageIndex is used.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.VCL.Controls {
    [TUnitName("SolriRio.VCL.Controls.RSPageControl")]
    public partial class TRSPageControl : TPageControl {
        static TRSPageControl() {
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.VCL.Controls.Units.RSPageControl).TypeHandle);
        }
        
        /// <summary>
        /// Example: pages A visible, B hidden, C visible, with TabIndex 1. A brings the index to 0,
        /// B leaves it at 0, C brings it to -1, and C's ImageIndex is returned. An index past the
        /// last visible tab returns -1.
        /// </summary>
        protected internal override int GetImageIndex(int TabIndex) {
            int result;
            if (base.OnGetImageIndex != null) {
                result = (int)base.GetImageIndex(TabIndex);
                return result;
            }
            result = -1;
            int seq_p = 0;
            int limit = base.PageCount - 1;
            int p = seq_p;
            if (limit >= p) {
                limit++;
                do {
                    if (base.get_Pages(p).TabVisible) {
                        TabIndex--;
                    }
                    if (TabIndex < 0) {
                        result = (int)base.get_Pages(p).ImageIndex;
                        break;
                    }
                    p++;
                }
                while (p != limit);
            }
            return result;
        }

		public TRSPageControl(Component AOwner) : base(AOwner) {
		}
    }
}
