using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using SolriRio.Common;
using SolriRio.Charts.Units;
using SolriRio.Common.Units;

namespace SolriRio.Charts
{
    namespace Units
    {
        public sealed class RSChartPanel
        {
            /// <summary>
            /// Each call advances the shared rotation, so two callers that interleave get
            /// alternating colours.
            /// </summary>
            public static TColor GetChartColor()
            {
                TColor Result;
                Result = ColorList[ColorListIndex];
                // This wraps at 10 to match the length of ColorList. Series that ask for a colour
                // one after another cycle through the list, and the 11th series gets the first
                // colour again. The index is shared by every caller because it is static.
                ColorListIndex = (ColorListIndex + 1) % 10;
                return Result;
            }

            public static TColor GetChartColor(TRSCustomChart Owner)
            {
                TColor Result;
                // A chart that has an owner takes the owner's colour and leaves the shared
                // rotation index untouched. Only ownerless calls move to the next colour.
                if (Owner != null)
                {
                    Result = Owner.Color;
                }
                else
                {
                    Result = GetChartColor();
                }
                return Result;
            }

            public static int CompareChartValues(TRSChartValues List, int Index1, int Index2)
            {
                int Result;
                // Two values within 0.0001 of each other compare as equal, so tiny floating-point
                // differences do not reorder points when sorting by List.SortByDimension. For
                // example, 1.00005 and 1.0 return 0, while 1.0002 and 1.0 return 1.
                if (List[Index1][List.SortByDimension] < List[Index2][List.SortByDimension] - 0.0001)
                {
                    Result = -1;
                }
                else if (List[Index1][List.SortByDimension] > List[Index2][List.SortByDimension] + 0.0001)
                {
                    Result = 1;
                }
                else
                {
                    Result = 0;
                }
                return Result;
            }

            /// <summary>
            /// This holds exactly 10 entries. GetChartColor() wraps its index modulo 10, so
            /// changing the length needs the same change there.
            /// </summary>
            public static readonly TColor[] ColorList =
                new TColor[]
                {
                    (TColor)255,
                    (TColor)32768,
                    (TColor)65535,
                    (TColor)16711680,
                    (TColor)8388736,
                    (TColor)128,
                    (TColor)65280,
                    (TColor)8421376,
                    (TColor)16711935,
                    (TColor)16776960,
                };

            /// <summary>
            /// This is the next position in ColorList handed out by GetChartColor(). It must stay
            /// in the range 0 to 9.
            /// </summary>
            public static int ColorListIndex = 0;

            public static TRect DefaultMarginsRect()
            {
                TRect Result;
                // The default margins are used as pixel values unless a caller passes them to
                // ModifyRectByMargins in percent mode.
                Result = Types.Rect(3, 4, 3, 4);
                return Result;
            }

            /// <summary>
            /// With AsPixels set, the margins are pixel offsets. Otherwise they are percentages of
            /// the rectangle's width and height.
            /// </summary>
            public static TRect ModifyRectByMargins(TRect ARect, TRSObjectRect Margins, bool AsPixels = true)
            {
                TRect Result;
                int W;
                int H;
                if (AsPixels)
                {
                    // In pixel mode the margins are subtracted as they are, with no clamping, so
                    // margins wider than the rectangle give an inverted rectangle.
                    Result = Types.Rect(ARect.Left + Margins.Left, ARect.Top + Margins.Top, ARect.Right - Margins.Right, ARect.Bottom - Margins.Bottom);
                }
                else
                {
                    W = ARect.Right - ARect.Left;
                    H = ARect.Bottom - ARect.Top;
                    // In percent mode each margin is a share of the rectangle's width or height,
                    // rounded to whole pixels. For example, with W = 200 and Margins.Left = 5, the
                    // left edge moves in by 10. Margins over 50 on both sides can make Left pass
                    // Right.
                    Result = Types.Rect((int)(ARect.Left + System.Math.Round((W * Margins.Left) / 100d)), (int)(ARect.Top + System.Math.Round((H * Margins.Top) / 100d)), (int)(ARect.Right - System.Math.Round((W * Margins.Right) / 100d)), (int)(ARect.Bottom - System.Math.Round((H * Margins.Bottom) / 100d)));
                }
                return Result;
            }
        }
    }

    namespace Units
    {
        public sealed class RSCharts
        {
            /// <summary>
            /// This maps each known chart kind to its class. Unknown kinds, such as ctCustom,
            /// return null, so callers must check the result before creating a chart from it.
            /// </summary>
            public static TRSCustomChart.ChartKind GetChartClass(TRSChartType ChartType)
            {
                TRSCustomChart.ChartKind Result;
                switch (ChartType)
                {
                    case TRSChartType.ctAreaChart:
                        Result = TRSAreaChart.AreaChartFactory.Instance;
                        break;
                    case TRSChartType.ctArrowChart:
                        Result = TRSArrowChart.ArrowChartFactory.Instance;
                        break;
                    case TRSChartType.ctBarChart:
                        Result = TRSBarChart.BarChartClassInfo.Default;
                        break;
                    case TRSChartType.ctLineChart:
                        Result = TRSLineChart.LineChartFactory.Instance;
                        break;
                    case TRSChartType.ctPieChart:
                        Result = TRSPieChart.PieChartFactory.instance;
                        break;
                    case TRSChartType.ctPointChart:
                        Result = TRSPointChart.PointChartFactory.Instance;
                        break;
                    case TRSChartType.ctShapeChart:
                        Result = TRSShapeChart.ShapeChartFactory.instance;
                        break;
                    case TRSChartType.ctGraphChart:
                        Result = TRSGraphChart.GraphChartFactory.Instance;
                        break;
                    case TRSChartType.ctEQChart:
                        Result = TRSEQChart.EQChartFactory.Instance;
                        break;
                    case TRSChartType.ctGuideChart:
                        Result = TRSGuideChart.GuideChartFactory.Instance;
                        break;
                    case TRSChartType.ctChartInChart:
                        Result = TRSChartInChart.ChartInChartFactory.Instance;
                        break;
                    default:
                        Result = null;
                        break;
                }
                return Result;
            }

            /// <summary>
            /// The match is on the exact class, so a subclass of a built-in chart returns ctCustom.
            /// Null also returns ctCustom.
            /// </summary>
            public static TRSChartType GetChartType(TRSCustomChart Chart)
            {
                TRSChartType Result;
                if (Chart == null)
                {
                    Result = TRSChartType.ctCustom;
                }
                else if (object.Equals(Chart.ClassType(), TRSAreaChart.AreaChartFactory.Instance))
                {
                    Result = TRSChartType.ctAreaChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSArrowChart.ArrowChartFactory.Instance))
                {
                    Result = TRSChartType.ctArrowChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSBarChart.BarChartClassInfo.Default))
                {
                    Result = TRSChartType.ctBarChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSLineChart.LineChartFactory.Instance))
                {
                    Result = TRSChartType.ctLineChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSPieChart.PieChartFactory.instance))
                {
                    Result = TRSChartType.ctPieChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSPointChart.PointChartFactory.Instance))
                {
                    Result = TRSChartType.ctPointChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSShapeChart.ShapeChartFactory.instance))
                {
                    Result = TRSChartType.ctShapeChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSGraphChart.GraphChartFactory.Instance))
                {
                    Result = TRSChartType.ctGraphChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSEQChart.EQChartFactory.Instance))
                {
                    Result = TRSChartType.ctEQChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSGuideChart.GuideChartFactory.Instance))
                {
                    Result = TRSChartType.ctGuideChart;
                }
                else if (object.Equals(Chart.ClassType(), TRSChartInChart.ChartInChartFactory.Instance))
                {
                    Result = TRSChartType.ctChartInChart;
                }
                else
                {
                    Result = TRSChartType.ctCustom;
                }
                return Result;
            }
        }
    }

    [TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSGuideChartBrush : TBrush
    {
        /// <summary>
        /// This re-declares Style only to give guide-chart brushes their own designer default, so
        /// that value is not written to the form.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)1)]
        public new TBrushStyle Style
        {
            get { return base.Style; }
            set { base.Style = value; }
        }
    }

    [TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSGuideChartPen : TPen
    {
        /// <summary>
        /// This re-declares Style only to give guide-chart pens their own designer default, so that
        /// value is not written to the form.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)3)]
        public new TPenStyle Style
        {
            get { return base.Style; }
            set { base.Style = value; }
        }
    }

    [TUnitName("SolriRio.Charts.RSGraphCharts")]
    public class TRSGraphChartLink : TGCollectionItem
    {
        public class GraphChartLinkFactory : TCollectionItem.__n60825413b35711fca7359582
        {
            public static GraphChartLinkFactory Instance = new GraphChartLinkFactory();
            public GraphChartLinkFactory() { FInstanceTypeHandle = typeof(TRSGraphChartLink).TypeHandle; }
            public override object __n44d8890f883820620ec58307(TCollection Collection) { return new TRSGraphChartLink(Collection); }
        }

        internal TRSGraphChartValue FValue;

        internal string FCaption;

        internal TPen FPen;

        internal TRSPoint[] FLinePoints;

        internal TConnectionPoint FConnectionPoint;

        internal TConnectionPoint FValueConnectionPoint;

        internal int FValueIndex;

        /// <summary>
        /// This returns null when the item belongs to a collection of another type.
        /// </summary>
        internal TRSGraphChartLinks GetCollection()
        {
            TRSGraphChartLinks Result;
            Result = base.Collection as TRSGraphChartLinks;
            return Result;
        }

        internal void SetCollection([In()] TRSGraphChartLinks Value)
        {
            base.Collection = Value;
        }

        internal void SetValue([In()] TRSGraphChartValue Value)
        {
            if (!object.Equals(FValue, Value))
            {
                if (FValue != null)
                {
                    FValue.RemoveFreeNotification(this);
                }
                FValue = Value;
                if (FValue != null)
                {
                    FValue.FreeNotification(this);
                }
                Changed(false);
            }
        }

        internal void SetCaption([In()] string Value)
        {
            // Changed fires only when the caption really changes, which avoids needless repaints.
            if (Value != Caption)
            {
                FCaption = Value;
                Changed(false);
            }
        }

        internal void SetPen([In()] TPen Value)
        {
            // SetPen swaps the reference without attaching PenChanged, so OnChange on the new pen
            // is left as it was.
            if (!object.Equals(Value, Pen))
            {
                FPen = Value;
                Changed(false);
            }
        }

        internal void SetLinePoints([In()] TRSPoint[] Value)
        {
            // This always raises Changed, even when the same array is passed again, because arrays
            // are not compared.
            FLinePoints = Value;
            Changed(false);
        }

        internal void SetConnectionPoint([In()] TConnectionPoint Value)
        {
            if (ConnectionPoint != Value)
            {
                FConnectionPoint = Value;
                Changed(false);
            }
        }

        internal void SetValueConnectionPoint([In()] TConnectionPoint Value)
        {
            if (ValueConnectionPoint != Value)
            {
                FValueConnectionPoint = Value;
                Changed(false);
            }
        }

        protected internal override string GetDisplayName()
        {
            string Result;
            Result = Caption;
            // A link with no caption falls back to the collection's default display name, so the
            // designer always shows some text for it.
            if (string.IsNullOrEmpty(Result))
            {
                Result = base.GetDisplayName();
            }
            return Result;
        }

        /// <summary>
        /// Any change to the pen's style, colour or width repaints the link.
        /// </summary>
        protected internal virtual void PenChanged(object Sender)
        {
            Changed(false);
        }

        protected override void Notification(TGCollectionItem Item)
        {
            base.Notification(Item);
            // When the value this link points to is being removed, the link drops its reference so
            // that it never refers to a freed item.
            if (object.Equals(Item, Value))
            {
                Value = null;
            }
        }

        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // ValueIndex is written only while a target value is set. On load, a link with no
            // stored index keeps the -1 that the constructor gave it.
            Filer.DefineProperty("ValueIndex", new TReaderProc(ReadLink), new TWriterProc(WriteLink), Value != null);
        }

        protected internal void ReadLink(TReader Reader)
        {
            // Only the index is restored here, because the values collection may not exist yet.
            // Loaded resolves it into a Value afterwards.
            ValueIndex = Reader.ReadInteger();
        }

        protected internal void WriteLink(TWriter Writer)
        {
            // The target is saved by its position in its collection rather than as a reference.
            // Reordering values before saving changes which value a link points to after reload.
            Writer.WriteInteger(Value.Index);
        }

        protected internal virtual void Loaded()
        {
            // The index is resolved only when the whole owner chain exists and an index was read.
            // -1 means that no target was saved.
            if (Collection != null && Collection.Owner() != null && Collection.Owner().Collection != null && ValueIndex > -1)
            {
                Value = Collection.Owner().Collection[ValueIndex];
            }
        }

        protected internal int ValueIndex
        {
            get
            {
                int Result;
                Result = FValueIndex;
                return Result;
            }
            set
            {
                FValueIndex = value;
            }
        }

        public override void Assign(MarshalByRefObject Source)
        {
            if (Source is TRSGraphChartLink)
            {
                FConnectionPoint = (Source as TRSGraphChartLink).ConnectionPoint;
                FValueConnectionPoint = (Source as TRSGraphChartLink).ValueConnectionPoint;
                FValue = (Source as TRSGraphChartLink).Value;
                FCaption = (Source as TRSGraphChartLink).Caption;
                // The pen is copied into the link's own TPen instead of being shared, so the link
                // keeps ownership of FPen, which Destroy frees. The other fields are taken over
                // directly, and the line point array is shared with Source.
                FPen.Assign((Source as TRSGraphChartLink).Pen);
                FLinePoints = (Source as TRSGraphChartLink).LinePoints;
                // Changed is raised once, after all the fields are copied, instead of once for
                // each field.
                Changed(false);
            }
            else
            {
                base.Assign(Source);
            }
        }

        public TRSGraphChartLink(TCollection Collection) : 
                base(Collection)
        {
            // -1 marks "no saved target" for Loaded.
            FValueIndex = -1;
            FPen = new TPen();
            // A new link copies the pen of the owning chart, when there is one, so it starts with
            // the chart's line style. The OnChange handler is attached after the copy, so this
            // initial Assign does not raise Changed.
            if (Collection is TGCollection && ((Collection as TGCollection)).Owner() != null)
            {
                FPen.Assign((Collection as TRSGraphChartLinks).Owner().Pen);
            }
            FPen.OnChange = PenChanged;
            // These starting endpoints are the same ones ArrangeConnection sets for coTopDown, and
            // they match the DefaultValue attributes on the properties.
            FConnectionPoint = TConnectionPoint.cpRight;
            FValueConnectionPoint = TConnectionPoint.cpLeft;
        }

        public override void Destroy()
        {
            // Disposed_ guards against freeing FPen twice if Destroy is called again.
            if (Disposed_ == false)
            {
                object __tempVar_0 = FPen;
                SysUtils.FreeAndNil(ref __tempVar_0);
                FPen = __tempVar_0 as TPen;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// This sets both endpoints from the chart's flow direction, so that a link leaves one side
        /// of its node and enters the opposite side of the target. Any orientation not listed
        /// leaves the endpoints unchanged.
        /// </summary>
        public void ArrangeConnection(TRSChartOrientation Orientation)
        {
            switch (Orientation)
            {
                case TRSChartOrientation.coTopDown:
                    ConnectionPoint = TConnectionPoint.cpRight;
                    ValueConnectionPoint = TConnectionPoint.cpLeft;
                    break;
                case TRSChartOrientation.coBottomUp:
                    ConnectionPoint = TConnectionPoint.cpLeft;
                    ValueConnectionPoint = TConnectionPoint.cpRight;
                    break;
                case TRSChartOrientation.coLeftRight:
                    ConnectionPoint = TConnectionPoint.cpBottom;
                    ValueConnectionPoint = TConnectionPoint.cpTop;
                    break;
                case TRSChartOrientation.coRightLeft:
                    ConnectionPoint = TConnectionPoint.cpTop;
                    ValueConnectionPoint = TConnectionPoint.cpBottom;
                    break;
            }
        }

        [Browsable(false)]
        public TRSGraphChartLinks Collection
        {
            get
            {
                TRSGraphChartLinks Result;
                Result = GetCollection();
                return Result;
            }
            set
            {
                SetCollection(value);
            }
        }

        [Browsable(false)]
        public TRSPoint[] LinePoints
        {
            get
            {
                TRSPoint[] Result;
                Result = FLinePoints;
                return Result;
            }
            set
            {
                SetLinePoints(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)TConnectionPoint.cpRight)]
        public TConnectionPoint ConnectionPoint
        {
            get
            {
                TConnectionPoint Result;
                Result = FConnectionPoint;
                return Result;
            }
            set
            {
                SetConnectionPoint(value);
            }
        }

        [DefaultValue((short)TConnectionPoint.cpLeft)]
        [Browsable(true)]
        public TConnectionPoint ValueConnectionPoint
        {
            get
            {
                TConnectionPoint Result;
                Result = FValueConnectionPoint;
                return Result;
            }
            set
            {
                SetValueConnectionPoint(value);
            }
        }

        public TRSGraphChartValue Value
        {
            get
            {
                TRSGraphChartValue Result;
                Result = FValue;
                return Result;
            }
            set
            {
                SetValue(value);
            }
        }

        public bool stored_Value()
        {
            bool Result;
            Result = false;
            return Result;
        }

        [Browsable(true)]
        public string Caption
        {
            get
            {
                string Result;
                Result = FCaption;
                return Result;
            }
            set
            {
                SetCaption(value);
            }
        }

        [Browsable(true)]
        public TPen Pen
        {
            get
            {
                TPen Result;
                Result = FPen;
                return Result;
            }
            set
            {
                SetPen(value);
            }
        }
    }

    [TUnitName("SolriRio.Charts.RSGraphCharts")]
    public class TRSGraphChartLinksEnumerator : TCollectionEnumerator
    {
        /// <summary>
        /// The result is null if the current item is not a link.
        /// </summary>
        public TRSGraphChartLink GetCurrent()
        {
            TRSGraphChartLink Result;
            Result = base.GetCurrent() as TRSGraphChartLink;
            return Result;
        }

        [Browsable(false)]
        public new TRSGraphChartLink Current
        {
            get
            {
                TRSGraphChartLink Result;
                Result = GetCurrent();
                return Result;
            }
        }

        public TRSGraphChartLinksEnumerator(TCollection ACollection) : 
                base(ACollection)
        {
        }
    }

    [TUnitName("SolriRio.Charts.RSGraphCharts")]
    public class TRSGraphChartValuesEnumerator : TCollectionEnumerator
    {
        /// <summary>
        /// The result is null if the current item is not a graph value.
        /// </summary>
        public TRSGraphChartValue GetCurrent()
        {
            TRSGraphChartValue Result;
            Result = base.GetCurrent() as TRSGraphChartValue;
            return Result;
        }

        [Browsable(false)]
        public new TRSGraphChartValue Current
        {
            get
            {
                TRSGraphChartValue Result;
                Result = GetCurrent();
                return Result;
            }
        }

        public TRSGraphChartValuesEnumerator(TCollection ACollection) : 
                base(ACollection)
        {
        }
    }

    [TUnitName("SolriRio.Charts.RSCharts")]
    public class TRSChartInChartValuesEnumerator : TCollectionEnumerator
    {
        /// <summary>
        /// The result is null if the current item is not a chart-in-chart value.
        /// </summary>
        public TRSChartInChartValue GetCurrent()
        {
            TRSChartInChartValue Result;
            Result = base.GetCurrent() as TRSChartInChartValue;
            return Result;
        }

        [Browsable(false)]
        public new TRSChartInChartValue Current
        {
            get
            {
                TRSChartInChartValue Result;
                Result = GetCurrent();
                return Result;
            }
        }

        public TRSChartInChartValuesEnumerator(TCollection ACollection) : 
                base(ACollection)
        {
        }
    }

    [TUnitName("SolriRio.Charts.RSChartConsts")]
    public partial class ERSChartException : ERSException
    {
        public ERSChartException()
        {
        }

        public ERSChartException(string message) : 
                base(message)
        {
        }

        public ERSChartException(string message, Exception innerException) : 
                base(message, innerException)
        {
        }
    }
}

// Copy of the Borland Windows unit: the stand-in's Borland.Vcl.Units.Windows (stubs/) is the one built.
#if BORLAND_WINDOWS_UNIT
namespace Borland
{
    namespace Vcl
    {
        namespace Units
        {
            internal sealed class Windows
            {
                /// <summary>
                /// The region handle returned here must be released with DeleteObject once it has
                /// been selected.
                /// </summary>
                [DllImport("gdi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
                [SuppressUnmanagedCodeSecurity()]
                [return: HRGN]
                internal static extern uint CreateRectRgn(int p1, int p2, int p3, int p4);

                [DllImport("gdi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
                [SuppressUnmanagedCodeSecurity()]
                internal static extern LongBool DeleteObject([HGDIOBJ] uint p1);

                [DllImport("gdi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
                [SuppressUnmanagedCodeSecurity()]
                internal static extern int SelectClipRgn([HDC] uint DC, [HRGN] uint Region);

                /// <summary>
                /// This changes the rectangle in place; negative dx and dy shrink it.
                /// </summary>
                [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
                [SuppressUnmanagedCodeSecurity()]
                internal static extern LongBool InflateRect(ref TRect lprc, int dx, int dy);
            }
        }
    }
}
#endif
