using System;
using Borland.Vcl;

namespace SolriRio.Common.Units
{
    public sealed partial class RSGraphics
    {
        /// <summary>
        /// The characters after which a line may be broken, as a set of 256 bits.
        /// </summary>
        private struct q
        {
            public byte[] BreakChars;
        }

        /// <summary>
        /// WrapCanvasText with the usual line break and break characters: space, '-' and tab.
        /// </summary>
        public static string WrapCanvasText(TCanvas Canvas, string Text, int MaxWidth)
        {
            byte[] BreakChars = new byte[32];
            foreach (char C in new char[] { ' ', '-', '\t' })
                BreakChars[C >> 3] |= (byte)(1 << (C & 7));
            return WrapCanvasText(Canvas, Text, RSConstants.NewLineString, BreakChars, MaxWidth);
        }

        /// <summary>
        /// Length of the word that starts at Position (1-based), with the break character or line
        /// feed that ends it; the last character of Text is left to the caller.
        /// </summary>
        private static int md(ref q Frame, string Text, int Position)
        {
            int I = Position;
            while (I < Text.Length)
            {
                char C = Text[I - 1];
                I++;
                if (C == '\n' || (C < 256 && Frame.BreakChars != null && (C >> 3) < Frame.BreakChars.Length
                    && (Frame.BreakChars[C >> 3] & (1 << (C & 7))) != 0))
                    break;
            }
            return I - Position;
        }
    }
}
