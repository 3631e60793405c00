/*
 * Defines small internal value types that each group a few related fields, such as an index, a
 * priority with an item, a canvas with two colors and a position, or string lists with a tree
 * view. Being structs, they are copied field by field on assignment, while reference fields such
 * as TCanvas or TStrings still point to the same objects.
 */
using System;
using Borland.Vcl;


namespace SolriRio.Common
{
    struct IndexFrame
    {
        public Int32 Index;
    }

    struct SinglePriorityFrame
    {
        public Single Priority;
    }

    /// <summary>
    /// SecondIndexFrame has the same layout as IndexFrame but is a distinct type, as
    /// SecondItemFrame is to ItemFrame.
    /// </summary>
    struct SecondIndexFrame
    {
        public Int32 Index;
    }

    struct BreakCharsFrame
    {
        public Byte[] BreakChars;
    }

    struct GradientLineFrame
    {
        public TCanvas Canvas;
        public TColor TopColor;
        public TColor BottomColor;
        public Int32 X;
        public Int32 Y;
    }

    struct ClassTreeFrame
    {
        public TStrings DefaultClasses;
        public TTreeView tv;
        public TStrings Classes;
    }

    struct StringsResultFrame
    {
        public TStrings Result;
    }

    struct ExampleStatesFrame
    {
        public Int32[] PrevStates;
        public Borland.Delphi.AnsiString[] ExampleStrs;
        public Borland.Delphi.AnsiString TheExample;
    }

    struct ItemFrame
    {
        public Object Item;
    }

    struct SecondItemFrame
    {
        public Object Item;
    }

    struct IntPriorityItemFrame
    {
        public Int32 Priority;
        public Object Item;
    }

    struct IntPriorityFrame
    {
        public Int32 Priority;
    }

    struct SinglePriorityItemFrame
    {
        public Single Priority;
        public Object Item;
    }
}
