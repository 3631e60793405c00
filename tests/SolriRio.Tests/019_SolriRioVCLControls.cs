/*
 * Exercises three controls: a filtering edit fed one character message at a time, a list box whose
 * horizontal scroll extent is read back by message, and a page control whose tab image lookup is
 * reached through a small subclass. Each test builds its control with a null owner and checks
 * state after each step, so the order of typing, text assignment, deletions and property changes
 * within a test matters.
 */
using System;
using System.IO;
using Borland.Vcl;
using SolriRio.VCL.Controls;
using Xunit;
using Msg = Borland.Vcl.Units.Messages;

namespace SolriRio.Tests
{
    public class VCLControls019
    {
        /// <summary>
        /// Subclassed only to call the protected GetImageIndex from tests; its argument is a
        /// visible tab position, not a sheet index.
        /// </summary>
        class Pages : TRSPageControl { public Pages() : base(null) { } public int Image(int tab) => GetImageIndex(tab); }

        static TGEdit Edit(TEditFiltering mode, string chars) => new TGEdit(null) { FilterChars = chars, Filtering = mode };
        /// <summary>
        /// Each character goes in as its own WM_CHAR, so filtering is checked per keystroke and not
        /// through Text.
        /// </summary>
        static void Type(TGEdit e, string s) { foreach (char c in s) e.Perform(Msg.WM_CHAR, c, 0); }
        static int Extent(TGListBox b) => b.Perform(Msg.LB_GETHORIZONTALEXTENT, 0, 0);

        [Fact]
        public void GEdit_FiltersTypedAndSetText()
        {
            var e = Edit(TEditFiltering.efSilent, "0123456789");
            Type(e, "a1b");
            // FilterChars lists rejected characters: the digit is dropped and the letters stay.
            Assert.Equal("ab", e.Text);
            e.Text = "x2y3";
            Assert.Equal("xy", e.Text);
            // Changing the filter refilters the existing text, so "xy" loses its x.
            e.FilterChars = "x";
            Assert.Equal("y", e.Text);
        }

        [Fact]
        public void GEdit_BeepModeBeepsAndExceptionModeRaises()
        {
            var console = Console.Out; var speaker = new StringWriter();
            Console.SetOut(speaker);
            try { Type(Edit(TEditFiltering.efBeep, "1"), "a1"); } finally { Console.SetOut(console); }
            // Only the rejected '1' beeps, so exactly one bell character is captured; 'a' passes
            // without a sound.
            Assert.Equal("\a", speaker.ToString());
            var e = Edit(TEditFiltering.efException, "1");
            Type(e, "a");
            Assert.Throws<EDBEditError>(() => Type(e, "1"));
            // The rejected key raises and leaves the text as it was.
            Assert.Equal("a", e.Text);
        }

        [Fact]
        public void GEdit_NoFilterCharsLetsEverythingThrough()
        {
            // An empty filter rejects nothing, even in exception mode, and efNone ignores a
            // non-empty filter.
            var e = Edit(TEditFiltering.efException, "");
            Type(e, "a1");
            e.Text += "2";
            Assert.Equal("a12", e.Text);
            e = Edit(TEditFiltering.efNone, "0123456789");
            Type(e, "ab1c");
            Assert.Equal("ab1c", e.Text);
        }

        [Fact]
        public void GListBox_ExtentIsWidestItemPlus50()
        {
            var b = new TGListBox(null) { HorizontalScrollBar = true };
            foreach (var s in new[] { "ab", "a much wider item", "abc" }) b.Items.Add(s);
            Assert.Equal(b.Canvas.TextWidth("a much wider item") + 50, Extent(b));
        }

        [Fact]
        public void GListBox_DeletingTheWidestRemeasuresAndClearResets()
        {
            var b = new TGListBox(null);
            foreach (var s in new[] { "ab", "wide item", "wide item", "abc" }) b.Items.Add(s);
            // Without the scroll bar the extent stays 0; turning it on later measures the items
            // already present.
            Assert.Equal(0, Extent(b));
            b.HorizontalScrollBar = true;
            // Deleting one copy of a duplicated widest item keeps that width, because the other
            // copy remains; deleting the second drops to "abc".
            b.Items.Delete(1);
            Assert.Equal(b.Canvas.TextWidth("wide item") + 50, Extent(b));
            b.Items.Delete(1);
            Assert.Equal(b.Canvas.TextWidth("abc") + 50, Extent(b));
            b.Items.Clear();
            Assert.Equal(0, Extent(b));
            // Items added with an object are measured the same way.
            foreach (var s in new[] { "ab", "the widest item of all", "wide item" }) b.Items.AddObject(s, b);
            b.Items.Delete(1);
            Assert.Equal(b.Canvas.TextWidth("wide item") + 50, Extent(b));
        }

        [Fact]
        public void GListBox_SortedBoxMeasuresItsAdds()
        {
            var b = new TGListBox(null) { HorizontalScrollBar = true, Sorted = true };
            foreach (var s in new[] { "short", "a considerably longer item of the list", "medium item" }) b.Items.Add(s);
            Assert.Equal(b.Canvas.TextWidth("a considerably longer item of the list") + 50, Extent(b));
            // Sorting moves items, so the widest is found by its text, not by insertion order.
            b.Items.Delete(b.Items.IndexOf("a considerably longer item of the list"));
            Assert.Equal(b.Canvas.TextWidth("medium item") + 50, Extent(b));
        }

        [Fact]
        public void RSPageControl_HiddenTabShiftsTheNextTabsImage()
        {
            var p = new Pages();
            foreach (var (image, visible) in new[] { (0, true), (1, false), (2, true) })
                new TTabSheet(null) { PageControl = p, ImageIndex = image, TabVisible = visible };
            // Position 1 is the second visible tab, the third sheet with image 2; position 2 has
            // no visible sheet and yields -1.
            Assert.Equal(new[] { 0, 2, -1 }, new[] { p.Image(0), p.Image(1), p.Image(2) });
            // The handler overrides the lookup: position 1 gives 1 + 10 = 11.
            p.OnGetImageIndex = (object sender, int tab, ref int image) => image = tab + 10;
            Assert.Equal(11, p.Image(1));
        }
    }
}
