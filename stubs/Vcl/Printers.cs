// Stand-in for Borland's unit Printers (Borland.Vcl; Printer() in Borland.Vcl.Units.Printers): a headless
// printer whose pages are bitmaps (A4 at 96 dpi) kept in Pages after EndDoc.
// Written from the callers in this project; not Borland's code.
using System.Collections.Generic;

namespace Borland.Vcl
{
    public class TPrinter : TPersistentObject
    {
        TBitmap FPage;
        public readonly List<TBitmap> Pages = new List<TBitmap>();
        public string Title { get; set; } = "";
        public int Copies { get; set; } = 1;
        public int PageWidth => 794;
        public int PageHeight => 1123;
        public TCanvas Canvas => (FPage ?? (FPage = NewSheet())).Canvas;
        TBitmap NewSheet() => new TBitmap(PageWidth, PageHeight);
        public void BeginDoc() { Pages.Clear(); FPage = NewSheet(); }
        public void NewPage() { if (FPage != null) Pages.Add(FPage); FPage = NewSheet(); }
        public void EndDoc() { if (FPage != null) Pages.Add(FPage); FPage = null; }
    }
}

namespace Borland.Vcl.Units
{
    public class Printers
    {
        static TPrinter printer;
        public static TPrinter Printer() => printer ?? (printer = new TPrinter());
    }
}
