/*
 * Maps chart kinds to chart classes and back, and declares the enums, flag sets, small structs and
 * event delegates used across the chart units. The static constructor of RSCharts forces the
 * listed units' class constructors to run in a fixed order and then calls InitializeCharts.
 * GetChartClass and GetChartType both read the same per-type info fields, so one is the inverse of
 * the other for every named chart kind. Many option types come in pairs: an ordinal enum of single
 * elements and a [Flags] enum in which each element's bit is 1 shifted left by its ordinal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SolriRio.Charts.Units;
using SolriRio.Charts;

namespace SolriRio.Charts.Units
{
	public sealed class RSCharts
	{
		/// <summary>
		/// Runs once, before the first use of RSCharts, and leaves every listed unit initialized
		/// before InitializeCharts is called.
		/// </summary>
		static RSCharts()
		{
			// RunClassConstructor runs a type's static constructor at most once, so a unit already
			// initialized elsewhere is skipped; the list order decides which of the
			// not-yet-initialized units run first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.Structures).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSChartPanel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSChartConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.HelperFunctions).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RSGraphCharts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
			// Runs only after every unit above has been initialized, so code placed in
			// InitializeCharts can rely on all of them.
			InitializeCharts();
		}

		/// <summary>
		/// Returns the info field of the chart class that matches ChartType, using the same fields
		/// GetChartType compares against; a new chart kind has to be added to both methods in
		/// matching form.
		/// </summary>
		public static TRSCustomChart.ChartClassRef GetChartClass(TRSChartType ChartType)
		{
			TRSCustomChart.ChartClassRef result = default(TRSCustomChart.ChartClassRef);
			switch(ChartType)
			{
				case TRSChartType.ctAreaChart:
					result= TRSAreaChart.AreaChartInfo.gj; break;
				case TRSChartType.ctArrowChart:
					result= TRSArrowChart.ArrowChartInfo.gk; break;
				case TRSChartType.ctBarChart:
					result= TRSBarChart.BarChartInfo.fr; break;
				case TRSChartType.ctLineChart:
					result= TRSLineChart.LineChartInfo.go; break;
				case TRSChartType.ctPieChart:
					result= TRSPieChart.PieChartInfo.fw; break;
				case TRSChartType.ctPointChart:
					result= TRSPointChart.PointChartInfo.gp; break;
				case TRSChartType.ctShapeChart:
					result= TRSShapeChart.ShapeChartInfo.fi; break;
				case TRSChartType.ctGraphChart:
					result= TRSGraphChart.GraphChartInfo.fn; break;
				case TRSChartType.ctEQChart:
					result= TRSEQChart.EQChartInfo.ga; break;
				case TRSChartType.ctGuideChart:
					result= TRSGuideChart.GuideChartInfo.gq; break;
				case TRSChartType.ctChartInChart:
					result= TRSChartInChart.ChartInChartInfo.gt; break;
				// ctCustom and any value outside the enum give default(ChartClassRef), so callers
				// must be ready for that result instead of a class.
				case TRSChartType.ctCustom:
				default:
					result= default(TRSCustomChart.ChartClassRef); break;
			}
			return result;
		}

		/// <summary>
		/// Finds the chart kind by testing Chart.ClassType() for equality with each chart's info
		/// field, in the same order as the enum. The test is equality, not an is-check, and
		/// anything that matches none of them, including null, comes back as ctCustom.
		/// </summary>
		public static TRSChartType GetChartType(TRSCustomChart Chart)
		{
			// default(TRSChartType) is ctCustom, because ctCustom has ordinal 0.
			TRSChartType result = default(TRSChartType);
			// A null chart returns ctCustom and is never dereferenced.
			if ((object)Chart == null)
				result = TRSChartType.ctCustom;
			else
			if (Equals(Chart.ClassType(), TRSAreaChart.AreaChartInfo.gj))
				result = TRSChartType.ctAreaChart;
			else
			if (Equals(Chart.ClassType(), TRSArrowChart.ArrowChartInfo.gk))
				result = TRSChartType.ctArrowChart;
			else
			if (Equals(Chart.ClassType(), TRSBarChart.BarChartInfo.fr))
				result = TRSChartType.ctBarChart;
			else
			if (Equals(Chart.ClassType(), TRSLineChart.LineChartInfo.go))
				result = TRSChartType.ctLineChart;
			else
			if (Equals(Chart.ClassType(), TRSPieChart.PieChartInfo.fw))
				result = TRSChartType.ctPieChart;
			else
			if (Equals(Chart.ClassType(), TRSPointChart.PointChartInfo.gp))
				result = TRSChartType.ctPointChart;
			else
			if (Equals(Chart.ClassType(), TRSShapeChart.ShapeChartInfo.fi))
				result = TRSChartType.ctShapeChart;
			else
			if (Equals(Chart.ClassType(), TRSGraphChart.GraphChartInfo.fn))
				result = TRSChartType.ctGraphChart;
			else
			if (Equals(Chart.ClassType(), TRSEQChart.EQChartInfo.ga))
				result = TRSChartType.ctEQChart;
			else
			if (Equals(Chart.ClassType(), TRSGuideChart.GuideChartInfo.gq))
				result = TRSChartType.ctGuideChart;
			else
			if (Equals(Chart.ClassType(), TRSChartInChart.ChartInChartInfo.gt))
				result = TRSChartType.ctChartInChart;
			else
				result = TRSChartType.ctCustom;
			// Example: a chart whose ClassType() equals TRSPieChart.PieChartInfo.fw gives
			// ctPieChart, and GetChartClass(ctPieChart) returns that same field.
			return result;
		}
	
		/// <summary>
		/// Called from the static constructor as its last step; it is also public, so callers can
		/// run it again by hand.
		/// </summary>
		public static void InitializeCharts()
		{
		}
	
	}
}


namespace SolriRio.Charts
{
	/// <summary>
	/// LayoutKind.Auto lets the runtime reorder these fields and makes the struct non-marshalable,
	/// so no code may rely on field order or size or pass it to native APIs.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct AxisTickLayout
	{
		public Borland.Vcl.TRect MinorTickLine;
		public double MinorDelta;
		public float DeltaX;
		public float DeltaXX;
		public float DeltaYY;
		public float DeltaY;
		public SolriRio.Common.TRSPoint MajorPoint;
		public Borland.Vcl.TRect MajorTickLine;
		public Borland.Vcl.TPoint LineLength;
	}
	/// <summary>
	/// Bit set whose element type is TChartOption; each bit equals 1 shifted left by the element's
	/// ordinal, so coLabelEachPoint (ordinal 4) is 16.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TChartOption))]
	public enum ChartOptionSet : byte
	{
		coColorEachPoint=1,
		coShowInLegend=2,
		coAllowSingleValue=4,
		coUseVerticalOffset=8,
		coLabelEachPoint=16,
		coHideShadow=32
	}
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TEQOption))]
	public enum EQOptionSet : byte
	{
		eqoGradient=1,
		eqoPartial=2,
		eqoDrawHigh=4
	}
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TChartUserAction))]
	public enum ChartUserActionSet : byte
	{
		cuaZoom=1,
		cuaPan=2,
		cuaSelection=4
	}
	/// <summary>
	/// ShiftStateFlags, ShiftStateMask, ShiftStateBits and ShiftStateSet carry identical names and
	/// bit values, so casting the underlying byte from one to another keeps its meaning; unlike the
	/// other sets here they name no element type.
	/// </summary>
	[Flags]
	[Serializable]
	public enum ShiftStateFlags : byte
	{
		ssShift=1,
		ssAlt=2,
		ssCtrl=4,
		ssLeft=8,
		ssRight=16,
		ssMiddle=32,
		ssDouble=64
	}
	[Flags]
	[Serializable]
	public enum ShiftStateMask : byte
	{
		ssShift=1,
		ssAlt=2,
		ssCtrl=4,
		ssLeft=8,
		ssRight=16,
		ssMiddle=32,
		ssDouble=64
	}
	[Flags]
	[Serializable]
	public enum ShiftStateBits : byte
	{
		ssShift=1,
		ssAlt=2,
		ssCtrl=4,
		ssLeft=8,
		ssRight=16,
		ssMiddle=32,
		ssDouble=64
	}
	[Flags]
	[Serializable]
	public enum ShiftStateSet : byte
	{
		ssShift=1,
		ssAlt=2,
		ssCtrl=4,
		ssLeft=8,
		ssRight=16,
		ssMiddle=32,
		ssDouble=64
	}
	/// <summary>
	/// The empty set 0 differs from the set holding only csNone, which is bit 1, because csNone has
	/// ordinal 0 in TRSChartState.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TRSChartState))]
	public enum ChartStateFlags : byte
	{
		csNone=1,
		csDrawing=2,
		csSelecting=4,
		csDeselecting=8,
		csToggleSelection=16
	}
	/// <summary>
	/// Like the other Auto-layout structs below, this only groups values in managed code and must
	/// not be marshaled.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ClipBounds
	{
		public Borland.Vcl.TRect ARect;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct CanvasHolder
	{
		public Borland.Vcl.TCanvas Canvas;
	}
	/// <summary>
	/// CanvasRect and RectCanvas hold the same two fields in opposite order; under Auto layout the
	/// declared order does not fix the memory layout, so the two types differ only by name and
	/// field order in source.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct CanvasRect
	{
		public Borland.Vcl.TCanvas Canvas;
		public Borland.Vcl.TRect ARect;
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct RectCanvas
	{
		public Borland.Vcl.TRect ARect;
		public Borland.Vcl.TCanvas Canvas;
	}
	/// <summary>
	/// Same bit values as TAxisOptions, so a byte cast converts between the two sets without
	/// changing any bit.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TAxisOption))]
	public enum AxisOptionFlags : byte
	{
		axAutomaticMinimum=1,
		axAutomaticMaximum=2,
		axShowLabels=4,
		axShowGrid=8,
		axShowTitle=16,
		axInverted=32,
		axLogarithmic=64
	}
	[Serializable]
	[TSetElementType(typeof(TAxisDrawGridOption))]
	[Flags]
	public enum AxisDrawGridFlags : byte
	{
		goDrawMajorGrid=1,
		goDrawMinorGrid=2,
		goDrawTickMarks=4
	}
	/// <summary>
	/// Matches AxisDrawGridFlags bit for bit; both name TAxisDrawGridOption as their element type.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TAxisDrawGridOption))]
	public enum TAxisDrawGridOptions : byte
	{
		goDrawMajorGrid=1,
		goDrawMinorGrid=2,
		goDrawTickMarks=4
	}
	/// <summary>
	/// Ordinals 0 to 2 are the shift amounts for the set bits: goDrawTickMarks, ordinal 2, is bit 4
	/// in the set.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TAxisDrawGridOption : byte
	{
		goDrawMajorGrid,
		goDrawMinorGrid,
		goDrawTickMarks
	}
	/// <summary>
	/// The nine values run row by row, top to bottom and then left to right, so taCentered sits at
	/// ordinal 4, in the middle of the list.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum T2DTextAlignment : byte
	{
		taTopLeft,
		taTopCenter,
		taTopRight,
		taCenterLeft,
		taCentered,
		taCenterRight,
		taBottomLeft,
		taBottomCenter,
		taBottomRight
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TAxisLabelStyle : byte
	{
		alsAutomatic,
		alsValue,
		alsCaption
	}
	/// <summary>
	/// ahStackable, ordinal 1 in TAxisHint, becomes bit 2; a set with both hints is 3.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TAxisHint))]
	public enum TAxisHints : byte
	{
		ahIgnoreCaptions=1,
		ahStackable=2
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TAxisHint : byte
	{
		ahIgnoreCaptions,
		ahStackable
	}
	/// <summary>
	/// The ordinal of each option sets its bit in TAxisOptions and AxisOptionFlags; changing the
	/// order here breaks that match unless the flags are changed with it.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TAxisOption : byte
	{
		axAutomaticMinimum,
		axAutomaticMaximum,
		axShowLabels,
		axShowGrid,
		axShowTitle,
		axInverted,
		axLogarithmic
	}
	/// <summary>
	/// Example: axLogarithmic has ordinal 6, so its bit is 1 shifted left 6 times, which is 64; the
	/// seven bits fill 1 to 127 and fit in a byte.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TAxisOption))]
	public enum TAxisOptions : byte
	{
		axAutomaticMinimum=1,
		axAutomaticMaximum=2,
		axShowLabels=4,
		axShowGrid=8,
		axShowTitle=16,
		axInverted=32,
		axLogarithmic=64
	}
	/// <summary>
	/// Values are written out, so each style keeps its number even if lines are reordered, and a
	/// stored byte always reads back as the same style.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TBarChartStyle : byte
	{
		bsRectangle=0,
		bsEllipse=1,
		bsImage=2,
		bsDiamond=3,
		bsLeftTriangle=4,
		bsRightTriangle=5,
		bsUpTriangle=6,
		bsDownTriangle=7,
		bsRoundRect=8,
		bsGradientRect=9,
		bsArrow=10
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TBarOrientation : byte
	{
		boHorizontal,
		boVertical
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TBasicChart : byte
	{
		bcLine,
		bcArea
	}
	/// <summary>
	/// Set form of TBasicChart: bcLine is 1 and bcArea is 2, so the two together give 3.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TBasicChart))]
	public enum TBasicCharts : byte
	{
		bcLine=1,
		bcArea=2
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TChartOption : byte
	{
		coColorEachPoint,
		coShowInLegend,
		coAllowSingleValue,
		coUseVerticalOffset,
		coLabelEachPoint,
		coHideShadow
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TChartOption))]
	public enum TChartOptions : byte
	{
		coColorEachPoint=1,
		coShowInLegend=2,
		coAllowSingleValue=4,
		coUseVerticalOffset=8,
		coLabelEachPoint=16,
		coHideShadow=32
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TChartUserAction : byte
	{
		cuaZoom,
		cuaPan,
		cuaSelection
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TChartUserAction))]
	public enum TChartUserActions : byte
	{
		cuaZoom=1,
		cuaPan=2,
		cuaSelection=4
	}
	/// <summary>
	/// Adds uaNone at 0, which shifts every other value up by one compared with TChartUserAction
	/// (uaZoom is 1 while cuaZoom is 0), so the two enums must not be cast into each other
	/// directly.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TChartUserActionExt : byte
	{
		uaNone,
		uaZoom,
		uaPan,
		uaSelection
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TEQChartStyle : byte
	{
		eqNormal,
		eqSmooth,
		eqValue
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TEQOption : byte
	{
		eqoGradient,
		eqoPartial,
		eqoDrawHigh
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TEQOption))]
	public enum TEQOptions : byte
	{
		eqoGradient=1,
		eqoPartial=2,
		eqoDrawHigh=4
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public delegate void TGetStringsEvent(object Sender, Borland.Vcl.TStrings Strings);
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public delegate int TGetTextDimMethod(string Text);
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum THorizontalAxis : byte
	{
		haBottomAxis,
		haTopAxis,
		haCustomAxis
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TImageMode : byte
	{
		imCenter,
		imLeft,
		imRight,
		imTop,
		imBottom,
		imStretch,
		imTile,
		imProportional,
		imProportionalCenter
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TImageOption : byte
	{
		ioCenter,
		ioStretch,
		ioProportional,
		ioTiled,
		ioTransparent
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TImageOption))]
	public enum TImageOptions : byte
	{
		ioCenter=1,
		ioStretch=2,
		ioProportional=4,
		ioTiled=8,
		ioTransparent=16
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TLineChartStyle : byte
	{
		lsStraight,
		lsStairStep,
		lsStairStepInverted,
		lsCurveInterpolation,
		lsCurveApproximation
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TLineOrientation : byte
	{
		lnHorizontal,
		lnVertical
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TLineOrientation))]
	public enum TLineOrientations : byte
	{
		lnHorizontal=1,
		lnVertical=2
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TPieSliceOption))]
	public enum TPieSliceOptions : byte
	{
		soUseColor=1,
		soDrawSlice=2,
		soDrawText=4,
		soDrawSelection=8
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TPieSliceOption : byte
	{
		soUseColor,
		soDrawSlice,
		soDrawText,
		soDrawSelection
	}
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRS2DChartValueEvent(object Sender, TRS2DChartValue Value);
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRS2DImageChartValueEvent(object Sender, TRS2DImageChartValue Value);
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRS3DChartValueEvent(object Sender, TRS3DChartValue Value);
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRSArrowChartValueEvent(object Sender, TRSArrowChartValue Value);
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRSBarChartValueEvent(object Sender, TRSBarChartValue Value);
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSChartAxisLocation : byte
	{
		caLeft,
		caRight,
		caBottom,
		caTop
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TRSChartAxisLocation))]
	public enum TRSChartAxisLocations : byte
	{
		caLeft=1,
		caRight=2,
		caBottom=4,
		caTop=8
	}
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public delegate void TRSChartDrawEvent(object Sender, Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect);
	/// <summary>
	/// DoDraw is passed by reference, so a value the handler assigns is visible to the caller once
	/// the handler returns.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public delegate void TRSChartDrawingEvent(object Sender, Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect ARect, ref bool DoDraw);
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRSChartInChartValueEvent(object Sender, TRSChartInChartValue Value);
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSChartMark : byte
	{
		cmNone,
		cmCircle,
		cmTriangle
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSChartOrientation : byte
	{
		coTopDown,
		coBottomUp,
		coLeftRight,
		coRightLeft
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSChartSelectionAction : byte
	{
		csaSelect,
		csaDeselect,
		csaToggle
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSChartState : byte
	{
		csNone,
		csDrawing,
		csSelecting,
		csDeselecting,
		csToggleSelection
	}
	/// <summary>
	/// Ordinals match the switch in GetChartClass and the chain in GetChartType; ctCustom at 0 is
	/// also the default value of the type.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSChartType : byte
	{
		ctCustom,
		ctAreaChart,
		ctArrowChart,
		ctBarChart,
		ctLineChart,
		ctPieChart,
		ctPointChart,
		ctShapeChart,
		ctGraphChart,
		ctEQChart,
		ctGuideChart,
		ctChartInChart
	}
	/// <summary>
	/// Twelve elements need bits up to 2048, which is past the byte range, so this set uses ushort
	/// while the others use byte.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TRSChartType))]
	public enum TRSChartTypes : ushort
	{
		ctCustom=1,
		ctAreaChart=2,
		ctArrowChart=4,
		ctBarChart=8,
		ctLineChart=16,
		ctPieChart=32,
		ctPointChart=64,
		ctShapeChart=128,
		ctGraphChart=256,
		ctEQChart=512,
		ctGuideChart=1024,
		/// <summary>
		/// ctChartInChart has ordinal 11 in TRSChartType, and 1 shifted left 11 times is 2048, the
		/// highest bit in use.
		/// </summary>
		ctChartInChart=2048
	}
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public delegate void TRSChartValueEvent2(object Sender, TRSChartValue Value);
	/// <summary>
	/// Unlike most delegates here it has no Sender and passes the item with a
	/// TCollectionNotification saying what happened to it.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public delegate void TRSChartValueNotifyEvent(TRSChartValue Item, Borland.Vcl.TCollectionNotification Action);
	/// <summary>
	/// cvoVisible is bit 1 and cvoSelected is bit 2, so a value that is both visible and selected
	/// is 3.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	[Serializable]
	[Flags]
	[TSetElementType(typeof(TRSChartValueOption))]
	public enum TRSChartValueOptions : byte
	{
		cvoVisible=1,
		cvoSelected=2
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSChartValueOption : byte
	{
		cvoVisible,
		cvoSelected
	}
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRSEQChartValueEvent(object Sender, TRSEQChartValue Value);
	[TUnitName("SolriRio.Charts.RSGraphCharts")]
	public delegate void TRSGraphChartValueEvent(object Sender, TRSGraphChartValue Value);
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSGroupStyle : byte
	{
		gsNone,
		gsStacked,
		gsStacked100
	}
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRSGuideChartValueEvent(object Sender, TRSGuideChartValue Value);
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSLegendAlignment : byte
	{
		laLeft,
		laRight,
		laBottom,
		laTop
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSLegendRectStyle : byte
	{
		rsRectangle,
		rsRoundedRect
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSLegendStyle : byte
	{
		lsAutomatic,
		lsChartNames,
		lsValues,
		lsChartNameAndLastValue
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSLegendTextStyle : byte
	{
		ltsCaption,
		ltsValue,
		ltsValueNCaption,
		ltsCaptionNValue,
		ltsPercent,
		ltsPercentNCaption,
		ltsCaptionNPercent
	}
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSLogarithmicType : byte
	{
		ltCompressRight,
		ltCompressLeft,
		ltFishEye,
		ltHourGlass
	}
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRSPieChartValueEvent(object Sender, TRSPieChartValue Value);
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TRSShadowDirection : byte
	{
		sdBottomRight,
		sdBottomLeft,
		sdTopRight,
		sdTopLeft
	}
	[TUnitName("SolriRio.Charts.RSCharts")]
	public delegate void TRSShapeChartValueEvent(object Sender, TRSShapeChartValue Value);
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public enum TSortOrder : byte
	{
		soAscending,
		soDescending
	}
}
