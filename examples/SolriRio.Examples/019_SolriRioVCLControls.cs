/*
 * Drives three controls the way a user or program would and prints the results: TGEdit is sent
 * characters one WM_CHAR at a time under each filtering mode, TGListBox's horizontal extent is
 * read back by message after each item change, and the page control's image lookup is asked for
 * every tab of three pages.
 */
using System;
using System.IO;
using Borland.Vcl;
using SolriRio.VCL.Controls;
using Msg = Borland.Vcl.Units.Messages;

namespace SolriRio.Examples
{
    // 019: TGEdit filters the characters typed into it, TGListBox sets its horizontal scroll extent from its
    // widest item, and TRSPageControl gives each tab the image of its page, hidden pages skipped.
    public static class Part019
    {
        // The tab control asks GetImageIndex for each tab's image; this page control lets the example ask the same.
        class Pages : TRSPageControl { public Pages() : base(null) { } public int ImageOfTab(int tab) => GetImageIndex(tab); }

        public static void Run(string[] args)
        {
            Console.WriteLine("TGEdit, FilterChars \"0123456789\", typing \"ab1c\" key by key:");
            foreach (var mode in new[] { TEditFiltering.efSilent, TEditFiltering.efBeep, TEditFiltering.efException })
            {
                var edit = new TGEdit(null) { FilterChars = "0123456789", Filtering = mode };
                string note = "";
                // Output goes to a StringWriter only while typing, so anything the edit writes can
                // be counted below instead of showing in the listing.
                var console = Console.Out; var speaker = new StringWriter(); Console.SetOut(speaker); // Beep writes a BEL
                // A rejection under efException is caught per character, so typing goes on; note
                // keeps only the last one.
                foreach (char c in "ab1c")
                    try { edit.Perform(Msg.WM_CHAR, c, 0); }
                    catch (EDBEditError e) { note = $"  ('{c}' rejected: {e.GetType().Name} \"{e.Message}\")"; }
                Console.SetOut(console);
                // Splitting on BEL gives one more piece than there are BELs, for example two BELs
                // give three pieces, hence the minus one.
                Console.WriteLine($"  {mode,-12} -> \"{edit.Text}\", {speaker.ToString().Split('\a').Length - 1} beep(s){note}");
            }
            var set = new TGEdit(null) { FilterChars = "0123456789", Filtering = TEditFiltering.efSilent };
            // Assigning Text bypasses WM_CHAR, so this shows what filtering does to text set in
            // code.
            set.Text = "R2D2 and C3PO";
            Console.WriteLine($"  efSilent, Text := \"R2D2 and C3PO\" -> \"{set.Text}\"");

            var box = new TGListBox(null) { HorizontalScrollBar = true };
            Console.WriteLine($"TGListBox (width {box.Width}), extent = widest item + 50:");
            foreach (var s in new[] { "short", "a considerably longer item of the list", "medium item" })
            {
                box.Items.Add(s);
                Console.WriteLine($"  add \"{s}\" (text width {box.Canvas.TextWidth(s)}) -> extent {box.Perform(Msg.LB_GETHORIZONTALEXTENT, 0, 0)}");
            }
            // Index 1 is the longest of the three strings, so the next extent comes from the two
            // shorter items.
            box.Items.Delete(1);
            Console.WriteLine($"  delete the widest -> extent {box.Perform(Msg.LB_GETHORIZONTALEXTENT, 0, 0)}");

            var pages = new Pages();
            foreach (var (caption, image, visible) in new[] { ("A", 0, true), ("B", 1, false), ("C", 2, true) })
                new TTabSheet(null) { PageControl = pages, Caption = caption, ImageIndex = image, TabVisible = visible };
            Console.WriteLine("TRSPageControl, pages A (image 0), B (image 1, hidden), C (image 2):");
            // Tab numbers run 0 to 2 while page B is hidden.
            for (int tab = 0; tab < 3; tab++) Console.WriteLine($"  tab {tab} -> image {pages.ImageOfTab(tab)}");
        }
    }
}
