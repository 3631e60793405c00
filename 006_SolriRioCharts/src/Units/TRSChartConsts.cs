/*
 * Holds chart-wide defaults in RSChartConsts and, in a second namespace, the selection action and
 * chart state enums. Each flag default is an OR of [Flags] members, so it equals a sum of bits.
 * Most defaults are compile-time constants; the two axis location sets are static readonly fields
 * set by the type initializer.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SolriRio.Common.Units;
using System;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.Types;
using static Borland.Vcl.Units.Graphics;

namespace SolriRio.Charts.Units
{
    public sealed class RSChartConsts
    {
        public const sbyte NoLimit = -1;

        /// <summary>
        /// Being static readonly rather than const, this cannot be used where a constant expression
        /// is required, such as a case label; its value is caBottom | caTop, 4 + 8 = 12.
        /// </summary>
        public static readonly TRSChartAxisLocations HorizontalAxes = TRSChartAxisLocations.caBottom | TRSChartAxisLocations.caTop;

        public static readonly TRSChartAxisLocations VerticalAxes = TRSChartAxisLocations.caLeft | TRSChartAxisLocations.caRight;

        /// <summary>
        /// Sums to 31: every option except axInverted and axLogarithmic.
        /// </summary>
        public const AxisOptionFlags DefaultAxisOptions = AxisOptionFlags.axAutomaticMinimum | AxisOptionFlags.axAutomaticMaximum | AxisOptionFlags.axShowLabels | AxisOptionFlags.axShowGrid | AxisOptionFlags.axShowTitle;

        public const TAxisDrawGridOptions DefaultAxisDrawGridOptions = TAxisDrawGridOptions.goDrawMajorGrid | TAxisDrawGridOptions.goDrawTickMarks;

        public const ChartOptionFlags DefaultChartOptions = ChartOptionFlags.coColorEachPoint | ChartOptionFlags.coShowInLegend | ChartOptionFlags.coAllowSingleValue;

        public const ChartUserActionFlags DefaultUserActions = ChartUserActionFlags.cuaZoom | ChartUserActionFlags.cuaPan;

        public const UserZoomShiftState DefaultUserZoom = UserZoomShiftState.ssLeft;

        /// <summary>
        /// ssAlt | ssLeft is 2 + 8 = 10; DefaultUserSelect below is ssCtrl | ssLeft, 4 + 8 = 12.
        /// </summary>
        public const UserPanShiftState DefaultUserPan = UserPanShiftState.ssAlt | UserPanShiftState.ssLeft;

        public const UserSelectShiftState DefaultUserSelect = UserSelectShiftState.ssCtrl | UserSelectShiftState.ssLeft;

        /// <summary>
        /// csSelecting | csDeselecting | csToggleSelection is 4 + 8 + 16 = 28, leaving out csNone
        /// and csDrawing.
        /// </summary>
        public const ChartStateFlags ChartSelectionStates = ChartStateFlags.csSelecting | ChartStateFlags.csDeselecting | ChartStateFlags.csToggleSelection;

        public const sbyte chtDefaultColor = -1;

        public const byte MINBOXSIZE = 4;

        public const byte MIN_LEGEND_ROWS = 1;

        /// <summary>
        /// A Delphi Format-style pattern, not a .NET composite format: two decimals, then a literal
        /// percent sign, so 12.5 gives "12.50 %".
        /// </summary>
        public const string PercentFloatFormatStr = "%.2f %%";

        public const byte DEFAULT_SHADOW_SIZE = 3;

        public const byte DEFAULT_MAX_ROWS = 10;

        public const byte DEFAULT_BOX_SIZE = 10;

        public const byte ROUNDEDRECT_DIVISOR = 5;

        public static void InitializeConstants()
        {
        }
    }
}

namespace SolriRio.Charts
{
    public enum TRSChartSelectionAction : byte
    {
        csaSelect,
        csaDeselect,
        csaToggle
    }

    public enum TRSChartState : byte
    {
        csNone,
        csDrawing,
        csSelecting,
        csDeselecting,
        csToggleSelection
    }

    [Serializable()]
    [Flags()]
    public enum ChartStateFlags : byte
    {
        /// <summary>
        /// csNone is bit 1, not 0, so a ChartStateFlags value of 0 holds no state at all, not even
        /// csNone.
        /// </summary>
        csNone = 1,
        csDrawing = 2,
        csSelecting = 4,
        csDeselecting = 8,
        csToggleSelection = 16
    }
}
