// Stand-in for Borland's unit Mask (Borland.Vcl): the masked edit, here an edit that keeps its mask.
// Written from the callers in this project; not Borland's code.
using System.ComponentModel;

namespace Borland.Vcl
{
    public class TCustomMaskEdit : TCustomEdit
    {
        public TCustomMaskEdit(Component AOwner) : base(AOwner) { }
        public virtual void ValidateEdit() { }
    }
    public class TMaskEdit : TCustomMaskEdit { public TMaskEdit(Component AOwner) : base(AOwner) { Width = 121; Height = 21; } }
}
