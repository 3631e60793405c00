/*
 * Draws point markers over a line chart, using image-capable values so that each point can name an
 * image index. A TRSChartPointInfo holds marker size, brush, pen and visibility, and draws each
 * marker. InternalDraw lets the line chart draw first, then draws a marker rectangle centered on
 * each visible value. The ImageList reference is tracked with free notifications, so when that
 * list is removed the reference is cleared. Color reads and writes the marker brush color.
 */
namespace SolriRio.Charts
{
	using System;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	public partial class TRSCustomPointChart : TRSCustomLineChart
	{
		/// <summary>
		/// Typed view of the base Values; it returns null if the base collection is not a
		/// TRS2DImageChartValues.
		/// </summary>
		public new TRS2DImageChartValues Values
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

		public bool stored_Values()
		{
			return IsValuesStored();
		}

		internal TRS2DImageChartValues GetValues()
		{
			return base.Values as TRS2DImageChartValues;
		}

		internal void SetValues([In] TRS2DImageChartValues Value)
		{
			base.Values = Value;
		}

		/// <summary>
		/// Unregisters from the old list and registers with the new one, so Notification only
		/// reacts to the current list. It copies the list's image size into PointsInfo, and calls
		/// Changed even when the new value is null.
		/// </summary>
		internal void SetImageList([In] TImageList Value)
		{
			if(!object.Equals(Value, ImageList))
			{
				if(ImageList != null)
				{
					ImageList.RemoveFreeNotification(this);
				}

				FImageList = Value;
				if(ImageList != null)
				{
					ImageList.FreeNotification(this);
					PointsInfo.Height = ImageList.Height;
					PointsInfo.Width = ImageList.Width;
				}
				Changed();
			}
		}

		internal void SetPointsInfo([In] TRSChartPointInfo Value)
		{
			// Copies into the existing FPointsInfo instead of keeping the caller's object, so the
			// chart goes on owning the one it frees in Dispose.
			FPointsInfo.Assign(Value);
		}
		
		protected internal override TRSChartValues CreateChartValues()
		{
			TRSChartValues  curCreateChartValues_Result;
			curCreateChartValues_Result = new TRS2DImageChartValues(this, TRS2DImageChartValue.ImageChartValueDefaults.dk);
			return curCreateChartValues_Result;
		}

		protected internal virtual TRSChartPointInfo CreatePointsInfo()
		{
			TRSChartPointInfo  curCreatePointsInfo_Result;
			curCreatePointsInfo_Result = new TRSChartPointInfo(this);
			// Virtual so a subclass can supply its own point info; the change handler is attached
			// here for every instance it returns.
			curCreatePointsInfo_Result.OnChange = SenderChanged;
			return curCreatePointsInfo_Result;
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Clears the reference through the setter when the watched list is removed, which also
			// calls Changed.
			if(Operation == TOperation.opRemove && object.Equals(AComponent, ImageList))
			{
				ImageList = null;
			}
		}

		/// <summary>
		/// Draws the shadow first when the parent's shadow is visible, then shrinks ARect to
		/// NonShadowRect so the marker lands inside it. The chart's Pen replaces the PointsInfo pen
		/// set by InternalDraw.
		/// </summary>
		protected internal virtual void DrawPoint([In] TCanvas Canvas, TRect ARect, TRS2DImageChartValue Value)
		{
			if((Parent != null) && Parent.ChartShadow.Visible)
			{
				Parent.ChartShadow.Draw(Canvas, ARect, PointsInfo.Style);
				ARect = Parent.ChartShadow.NonShadowRect(ARect);
			}

			Canvas.Brush = PointsInfo.Brush;
			Canvas.Pen = Pen;
			if(Value.Selected)
			{
				Canvas.Brush.Color = SelectionColor;
			}
			else if((TComponentHelper.get_Owner(this) != null) && ((Options & TChartOptions.coColorEachPoint) != 0))
			{
				Canvas.Brush.Color = Value.Color;
			}

			PointsInfo.DrawPoint(Canvas, ARect, ImageList, Value.ImageIndex);
		}


		protected internal override void InitializeChart()
		{
			// GetColor, SetColor and drawing all dereference PointsInfo, so it is created before
			// the base initialization runs.
			FPointsInfo = CreatePointsInfo();
			base.InitializeChart();
			Options |= TChartOptions.coAllowSingleValue;
		}

		protected internal override TColor GetColor()
		{
			TColor  curGetColor_Result;
			curGetColor_Result = PointsInfo.Brush.Color;
			return curGetColor_Result;
		}

		protected internal override void SetColor([In] TColor Value)
		{
			PointsInfo.Brush.Color = Value;
		}

		protected internal override void InternalDraw([In] TCanvas Canvas, TRect ARect)
		{
			double  AdjOffsetVertical;

			// Count > 0 lets a single value get a marker, while base.InternalDraw still draws no
			// line until there are two values.
			if((Values.Count > 0) && (FirstIndex != -1))
			{
				base.InternalDraw(Canvas, ARect);
				if(PointsInfo.Visible)
				{
					// Integer halves: for Width 7 the half is 3, so the marker spans X - 3 to X +
					// 3.
					int firstIndex, lastIndex, X, Y, PointWidthHalf = (PointsInfo.Width / 2), PointHeightHalf = (PointsInfo.Height / 2);
					Canvas.Brush = PointsInfo.Brush;
					Canvas.Pen = PointsInfo.Pen;
					AdjOffsetVertical = GetAdjOffsetVertical();
					firstIndex = FirstIndex;
					lastIndex = LastIndex;
					for (int i = firstIndex; i <= lastIndex; i++)
					{	
						if(Values[i].Visible)
						{
							X = HorizontalAxis.AxisToPixel(Values[i].X, ARect);
							Y = VerticalAxis.AxisToPixel(AdjOffsetVertical + Values[i].Y, ARect);
							DrawPoint(Canvas, Types.Rect(X - PointWidthHalf, Y - PointHeightHalf, X + PointWidthHalf, Y + PointHeightHalf), Values[i]);
						}
					}
				}
			}
		}


		protected internal TRSChartPointInfo PointsInfo
		{
			get
			{
				return FPointsInfo;
			}
			[param: In] 
			set
			{
				SetPointsInfo(value);
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if(Source is TRSCustomPointChart)
			{
				// Goes through the setters, so free notification is registered and the point
				// settings are copied into this chart's own PointsInfo.
				ImageList = (Source as TRSCustomPointChart).ImageList;
				PointsInfo = (Source as TRSCustomPointChart).PointsInfo;
			}
			base.Assign(Source);
		}

		public override void Dispose()
		{
			// The Disposed_ flag turns repeat calls into no-ops; clearing ImageList first
			// unregisters the free notification before PointsInfo is freed.
			if(!Disposed_)
			{
				ImageList = null;
				FPointsInfo.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		[Browsable(true)]
		public TImageList ImageList
		{
			get
			{
				return FImageList;
			}
			[param: In] 
			set
			{
				SetImageList(value);
			}
		}

		public TRSCustomPointChart(Component AOwner) : base(AOwner)
		{
		}

		#region Nested Types

		[ComVisible(false)]
		#pragma warning disable 3009
		[CLSCompliant(false)]
		public partial class PointChartClassInfo : TRSCustomLineChart.LineChartClassInfo
		{
            #pragma warning restore 3009
			public PointChartClassInfo()
			{
				FInstanceTypeHandle = typeof(TRSCustomPointChart).TypeHandle;
				// Links this class info to the line chart's class-info instance, extending the
				// parent chain.
				FClassParent = TRSCustomLineChart.LineChartClassInfo.dg;
			}

			static PointChartClassInfo()
			{
				df = new TRSCustomPointChart.PointChartClassInfo();
			}

			public override object CreateInstance(Component AOwner)
			{
				return new TRSCustomPointChart(AOwner);
			}
		}

        #endregion
    }
}
