/*
 * Draws guide lines: each visible value is a point whose orientation flags select a horizontal
 * line, a vertical line or both, each spanning the whole drawing rectangle. InternalDraw maps
 * every value to pixels through the chart's axes and calls DrawGuide once for each flag that is
 * set. UpdateAxisInfo puts every value in the visible range, so no value is skipped by index.
 * MouseHover finds the guide that was added last among those that are visible and selectable under
 * the pointer, and sets the screen cursor to match its orientation. Pen and brush default to a
 * one-pixel dash-dot line with a clear fill.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts
{
    [Borland.Delphi.TUnitNameAttribute("SolriRio.Charts.RSCharts")]
    public class TRSGuideChart : SolriRio.Charts.TRSChart
    {
        // methods
        internal SolriRio.Charts.TRSGuideChartValues GetValues()
        {
            SolriRio.Charts.TRSGuideChartValues result;
            // Returns null rather than throwing when the base collection is not a
            // TRSGuideChartValues.
            result = (SolriRio.Charts.TRSGuideChartValues)(base.Values as SolriRio.Charts.TRSGuideChartValues);
            return result;
        }
        internal void SetValues([In] SolriRio.Charts.TRSGuideChartValues Value)
        {
            base.Values = Value;
        }
        /// <summary>
        /// Creates and returns values' collection
        /// </summary>
        protected internal override TRSChartValues CreateChartValues()
        {
            TRSChartValues result;
            // Values are created through the guide value factory, so each item carries an
            // Orientation.
            result = (TRSChartValues)(new TRSGuideChartValues(this, TRSGuideChartValue.GuideChartValueFactory.Instance));
            return result;
        }
        /// <summary>
        /// Draws a guide, by given offsets, with given orientation
        /// </summary>
        protected internal virtual void DrawGuide([In] TCanvas Canvas, TRect ARect, [In] int X, [In] int Y, TLineOrientation Orientation)
        {
            // A horizontal guide uses only Y and runs from the left to the right edge of ARect; a
            // vertical guide uses only X and runs from top to bottom.
            switch (Orientation)
            {
                case TLineOrientation.lnHorizontal:
                    Canvas.MoveTo(ARect.Left, Y);
                    Canvas.LineTo(ARect.Right, Y);
                    break;
                case TLineOrientation.lnVertical:
                    Canvas.MoveTo(X, ARect.Top);
                    Canvas.LineTo(X, ARect.Bottom);
                    break;
            }
        }
        /// <summary>
        /// Draws the chart on a canvas in the given rectangle
        /// </summary>
        protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
        {
            // The base drawing comes first, so the guides are painted over it.
            base.InternalDraw(Canvas, ARect);
            int AFirst = FirstIndex;
            int Stop = LastIndex;
            for (int ACurrent = AFirst; ACurrent <= Stop; ACurrent++)
            {
                if (!Values[ACurrent].Visible)
                {
                    continue;
                }
                int AX = HorizontalAxis.AxisToPixel(Values[ACurrent].X, ARect);
                // Y is shifted by GetAdjOffsetVertical before conversion to pixels, while X is
                // converted as it is.
                int AY = VerticalAxis.AxisToPixel(GetAdjOffsetVertical() + Values[ACurrent].Y, ARect);
                // A value with both flags set gets two lines that cross at its point.
                if ((Values[ACurrent].Orientation & TLineOrientations.lnHorizontal) != 0)
                {
                    DrawGuide(Canvas, ARect, AX, AY, TLineOrientation.lnHorizontal);
                }

                if ((Values[ACurrent].Orientation & TLineOrientations.lnVertical) != 0)
                {
                    DrawGuide(Canvas, ARect, AX, AY, TLineOrientation.lnVertical);
                }
            }

        }
        /// <summary>
        /// Sets the cursor for the guide that is "under" the mouse cursor
        /// </summary>
        protected internal override void MouseHover([In] TRect SelectionRect)
        {
            TRSGuideChartValue AValue;
            int AIndex;
            // The selection rectangle is converted to axis units so it can be compared with the
            // values' X and Y.
            TRSRect ASelectRect = Parent.RectToAxesRect(SelectionRect, HorizontalAxis, VerticalAxis);
            // Scans from the last value to the first, so where guides overlap the one added last
            // wins. The first match sets the cursor and ends the scan; if nothing matches, the
            // cursor is left unchanged.
            AIndex = Values.Count - 1;
            if (AIndex >= 0)
            {
                do
                {
                    AValue = Values[AIndex];
                    if (AValue.Visible && AValue.Selectable(ASelectRect, TRSChartSelectionAction.csaSelect))
                    {
                        TRSPoint APoint = SolriRio.Common.Units.RSGraphics.RSPoint(AValue.X, AValue.Y);
                        SetGuideCursor(AValue.SelectGuide(APoint, ASelectRect));
                        break;
                    }

                    AIndex--;
                }
                while (AIndex != -1);

            }

        }
        /// <summary>
        /// Updates the range of visible values
        /// </summary>
        protected internal override void UpdateAxisInfo([In] TRSChartAxis Axis)
        {
            // Only updates from the horizontal axis reset the range, and the range always covers
            // all values; an empty collection gives first 0 and last -1, so InternalDraw draws
            // nothing.
            if (Axis != null && object.Equals(Axis, HorizontalAxis))
            {
                FFirstIndex = 0;
                FLastIndex = Values.Count - 1;
                FVisibleCount = LastIndex - FirstIndex + 1;
            }
        }
        /// <summary>
        /// Called at the creation of the component, to set some default
        /// properties for the component
        /// </summary>
        protected internal override void InitializeChart()
        {
            base.InitializeChart();
            // A clear brush means only the dash-dot line is drawn.
            Pen.Style = TPenStyle.psDashDot;
            Pen.Width = 1;
            Brush.Style = TBrushStyle.bsClear;
        }
        /// <summary>
        /// Creates the chart's default brush
        /// </summary>
        protected internal override TBrush CreateBrush()
        {
            TBrush result;
            result = new TRSGuideChartBrush();
            return result;
        }
        /// <summary>
        /// Creates the chart's default pen
        /// </summary>
        protected internal override TPen CreatePen()
        {
            TPen result;
            result = new TRSGuideChartPen();
            return result;
        }
        /// <summary>
        /// Call this method to create default preview values
        /// </summary>
        public override void CreatePreviewValues()
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                Values.BeginUpdate();
                try
                {
                    // Two horizontal preview guides, both at X 50, at Y 10 and Y 75.
                    Values.Add(50, 10, "", (TColor)(-1), TLineOrientations.lnHorizontal);
                    Values.Add(50, 75, "", (TColor)(-1), TLineOrientations.lnHorizontal);
                }
                finally
                {
                    Values.EndUpdate();
                    Preview = true;
                }
            }
        }
        static private void SetGuideCursor(TLineOrientations Orientation)
        {
            // Both flags give a cross cursor, horizontal alone gives crVSplit and vertical alone
            // gives crHSplit; with no flags the cursor is left as it is.
            if (Orientation == (TLineOrientations.lnHorizontal | TLineOrientations.lnVertical))
            {
                Borland.Vcl.Units.Forms.Screen.Cursor = TCursor.crCross;
            }
            else if ((Orientation & TLineOrientations.lnHorizontal) != 0)
            {
                Borland.Vcl.Units.Forms.Screen.Cursor = TCursor.crVSplit;
            }
            else if ((Orientation & TLineOrientations.lnVertical) != 0)
            {
                Borland.Vcl.Units.Forms.Screen.Cursor = TCursor.crHSplit;
            }
        }
        static TRSGuideChart()
        {
            // Forces the RSCharts unit's class constructor to run before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSCharts).TypeHandle);
        }
        public TRSGuideChart(Component AOwner) : base(AOwner)
        {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class GuideChartFactory : TRSChart.TRSChartFactory
        {
            /// <summary>
            /// Single instance created in the static constructor; FClassParent links this factory
            /// to the base chart factory.
            /// </summary>
            public static GuideChartFactory Instance;
            public GuideChartFactory()
            {
                FInstanceTypeHandle = typeof(TRSGuideChart).TypeHandle;
                FClassParent = TRSChart.TRSChartFactory.instance;
            }
            static GuideChartFactory()
            {
                Instance = new TRSGuideChart.GuideChartFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRSGuideChart).TypeHandle);
            }
            public override object CreateInstance(Component AOwner)
            {
                return new TRSGuideChart(AOwner);
            }
        }
        // properties
        public new SolriRio.Charts.TRSGuideChartValues Values
        {
            get
            {
                return GetValues();
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }
        /// <summary>
        /// Delegates to IsValuesStored.
        /// </summary>
        public bool stored_Values()
        {
            return IsValuesStored();
        }
    }
}
