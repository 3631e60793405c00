// Stand-in for Borland's unit ImgList (Borland.Vcl): a list of same-sized images kept as bitmaps.
// Written from the callers in this project; not Borland's code.
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
    public class TCustomImageList : TComponentBase
    {
        readonly List<TBitmap> FImages = new List<TBitmap>();
        public TCustomImageList(Component AOwner) : base(AOwner) { }
        public int Width { get; set; } = 16;
        public int Height { get; set; } = 16;
        public int Count => FImages.Count;
        public void Draw(TCanvas Canvas, int X, int Y, int Index, bool Enabled = true)
        {
            if (Index >= 0 && Index < FImages.Count) Canvas.Draw(X, Y, FImages[Index]);
        }
        /// <summary>Copies image Index into Image.</summary>
        public bool GetBitmap(int Index, TBitmap Image)
        {
            if (Image == null || Index < 0 || Index >= FImages.Count) return false;
            Image.Assign(FImages[Index]);
            return true;
        }
    }
    public class TImageList : TCustomImageList { public TImageList(Component AOwner) : base(AOwner) { } }
}
