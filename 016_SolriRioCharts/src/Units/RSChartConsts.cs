/*
 * Holds the chart library's shared constants and default option sets. Default flag sets are const
 * combinations of bit enums, while the axis location groups and LogTypeParts are static readonly
 * and get their values when the type initializer runs, after it forces the initializers of the
 * System, Classes, Graphics and RSConstants unit classes in that order.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts.Units
{
    public sealed class RSChartConsts
    {
        public const byte NoLimit = 0;
        /// <summary>
        /// Declared sbyte so it can hold -1, which lies outside the byte range used by the
        /// constants around it.
        /// </summary>
        public const sbyte chtDefaultColor = -1;
        public const byte MINBOXSIZE = 4;
        public const byte MIN_LEGEND_ROWS = 1;
        public const String PercentFloatFormatStr = "%.2f %%";
        public const String AxisStrFormat = "#,##0.###";
        public const byte DEFAULT_SHADOW_SIZE = 3;
        public const byte DEFAULT_MAX_ROWS = 10;
        public const byte DEFAULT_BOX_SIZE = 10, ROUNDEDRECT_DIVISOR = 5;
        public const byte DEFAULT_LEVEL_GAP = 50;
        public const Double RCCSVERSION = 1.50;
        public const byte DEFAULT_AXIS_THRESHOLD = 150, DEFAULT_LABEL_THRESHOLD = 100;
        public const byte DEFAULT_BAR_SIZE_PCT = 70;
        /// <summary>
        /// caBottom (4) | caTop (8) = 12; a bitwise AND of a location set with this tells whether
        /// it includes a horizontal axis.
        /// </summary>
        public static readonly TRSChartAxisLocations HorizontalAxes =
            TRSChartAxisLocations.caBottom | TRSChartAxisLocations.caTop;
        public static readonly TRSChartAxisLocations VerticalAxes =
            TRSChartAxisLocations.caLeft | TRSChartAxisLocations.caRight;
        /// <summary>
        /// 1 + 2 + 4 + 8 + 16 = 31: every axis option except axInverted and axLogarithmic.
        /// </summary>
        public const AxisOptionFlags DefaultAxisOptions = 
            AxisOptionFlags.axAutomaticMinimum | AxisOptionFlags.axAutomaticMaximum |
            AxisOptionFlags.axShowLabels | AxisOptionFlags.axShowGrid | AxisOptionFlags.axShowTitle;
        public const AxisDrawGridFlags DefaultAxisDrawGridOptions =
            AxisDrawGridFlags.goDrawMajorGrid | AxisDrawGridFlags.goDrawTickMarks;
        public const ChartOptionFlags
            DefaultChartOptions = ChartOptionFlags.coColorEachPoint | ChartOptionFlags.coShowInLegend
                | ChartOptionFlags.coAllowSingleValue | ChartOptionFlags.coLabelEachPoint;
        public const EQOptionFlags
            DefaultEQOptions = EQOptionFlags.eqoGradient | EQOptionFlags.eqoDrawHigh;
        public const ChartUserActionFlags
            DefaultUserActions = ChartUserActionFlags.cuaZoom | ChartUserActionFlags.cuaPan;
        public const ZoomShiftState
            DefaultUserZoom = ZoomShiftState.ssLeft;
        public const PanShiftState
            DefaultUserPan = PanShiftState.ssAlt | PanShiftState.ssLeft;
        public const SelectShiftState
            DefaultUserSelect = SelectShiftState.ssCtrl | SelectShiftState.ssLeft;
        public const ProportionalShiftState
            DefaultUserProportional = ProportionalShiftState.ssShift;
        /// <summary>
        /// 4 + 8 + 16 = 28, covering the three selection states and leaving out csNone and
        /// csDrawing.
        /// </summary>
        public const ChartSelectionStateFlags
            ChartSelectionStates = ChartSelectionStateFlags.csSelecting | ChartSelectionStateFlags.csDeselecting
                | ChartSelectionStateFlags.csToggleSelection;

        /// <summary>
        /// Four left/right pairs in the order of the TRSLogarithmicType members: the first two
        /// repeat one compression on both sides, the third (at ltFishEye's position) pairs
        /// left-compress with right-compress, and the fourth (at ltHourGlass's position) is the
        /// reverse.
        /// </summary>
        public static readonly TRSLogarithmicTypePart[] LogTypeParts =
        { 
            new TRSLogarithmicTypePart { Left = TRSLogarithmicType.ltCompressRight,
                Right = TRSLogarithmicType.ltCompressRight },
            new TRSLogarithmicTypePart { Left = TRSLogarithmicType.ltCompressLeft,
                Right = TRSLogarithmicType.ltCompressLeft },
            new TRSLogarithmicTypePart() { Left = TRSLogarithmicType.ltCompressLeft,
                Right = TRSLogarithmicType.ltCompressRight },
            new TRSLogarithmicTypePart() { Left = TRSLogarithmicType.ltCompressRight,
                Right = TRSLogarithmicType.ltCompressLeft }
        };

        static RSChartConsts()
        {
            // Forces these unit classes' static initialization first, in this order;
            // RunClassConstructor does nothing for a type whose initializer has already run.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);

            InitializeConstants();
        }

        public static void InitializeConstants()
        {
        }
    }
}
