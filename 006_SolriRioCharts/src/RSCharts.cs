/*
 * Defines the chart data-point items that live in typed collections and keep their coordinates in
 * the inherited double array FValues, one slot per dimension. Each class narrows Collection by
 * casting the base collection, and exposes its own slots: 2D values treat the second slot as the
 * default value, 3D values add a third slot, and shape and arrow values read and write slots 2 and
 * 3. When the collection is not a TRSChartValues, constructors resize FValues to a fixed length
 * and keep its leading entries; shape values size it from the collection's DimensionCount and copy
 * defaults from the owning chart. Setters that change state call the inherited Changed so the
 * owner is notified, and a small P/Invoke class binds the GDI and user32 calls used for clipping
 * and text.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.Charts
{
	/// <summary>
	/// Exception type for chart errors, with the three usual constructors that all pass straight
	/// through to ERSException.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartConsts")]
	public class ERSChartException : ERSException
	{
		public ERSChartException() : base()
		{
		}

		public ERSChartException(string message) : base(message)
		{
		}

		public ERSChartException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	[TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSBarChartValue : TRSChartValue
	{
		/// <summary>
		/// Holds -1 when no image is chosen; SetImageIndex never stores anything below -1.
		/// </summary>
		internal int FImageIndex;

		/// <summary>
		/// Uses an "as" cast, so the result is null when the base collection is some other
		/// collection type.
		/// </summary>
		internal TRSBarChartValues GetCollection()
		{
			object Result = base.Collection;
			return Result as TRSBarChartValues;
		}

		internal void SetCollection(TRSBarChartValues Value)
		{
			base.Collection = Value;
		}

		/// <summary>
		/// The check compares the raw input with the current index, so setting -5 when the index is
		/// already -1 still passes, stores -1 and raises Changed.
		/// </summary>
		internal void SetImageIndex(int Value)
		{
			if (Value != this.ImageIndex)
			{
				if (Value < -1)
				{
					this.FImageIndex = -1;
				}
				else
				{
					this.FImageIndex = Value;
				}
				this.Changed(false);
			}
		}

		/// <summary>
		/// Writes the field directly, so neither the clamp nor Changed runs here; base.Assign then
		/// copies the inherited state.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSBarChartValue)
			{
				this.FImageIndex = (Source as TRSBarChartValue).ImageIndex;
			}
			base.Assign(Source);
		}

		/// <summary>
		/// Starts at -1 to match the DefaultValueAttribute(-1) on ImageIndex, so designers see a
		/// new item as having its default.
		/// </summary>
		public TRSBarChartValue(TCollection Collection) : base(Collection)
		{
			this.FImageIndex = -1;
		}

		/// <summary>
		/// Hides the base Collection with a typed version, and BrowsableAttribute(false) keeps it
		/// out of the property grid.
		/// </summary>
		[BrowsableAttribute(false)]
		public TRSBarChartValues Collection
		{
			get
			{
				TRSBarChartValues Result = this.GetCollection();
				return Result;
			}
			set
			{
				this.SetCollection(value);
			}
		}

		[BrowsableAttribute(true)]
		[DefaultValueAttribute(-1)]
		public int ImageIndex
		{
			get
			{
				int Result = this.FImageIndex;
				return Result;
			}
			set
			{
				this.SetImageIndex(value);
			}
		}
	}

	/// <summary>
	/// Pie items add nothing to the base value except typed access to their collection.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSPieChartValue : TRSChartValue
	{
		internal TRSPieChartValues GetCollection()
		{
			object Result = base.Collection;
			return Result as TRSPieChartValues;
		}

		internal void SetCollection(TRSPieChartValues Value)
		{
			base.Collection = Value;
		}

		[BrowsableAttribute(false)]
		public TRSPieChartValues Collection
		{
			get
			{
				TRSPieChartValues Result = this.GetCollection();
				return Result;
			}
			set
			{
				this.SetCollection(value);
			}
		}

		public TRSPieChartValue(TCollection Collection) : base(Collection)
		{
		}
	}

	[TUnitName("SolriRio.Charts.RSCharts")]
	public class TRS2DChartValue : TRSChartValue
	{
		internal TRS2DChartValues GetCollection()
		{
			object Result = base.Collection;
			return Result as TRS2DChartValues;
		}

		internal void SetCollection(TRS2DChartValues Value)
		{
			base.Collection = Value;
		}

		/// <summary>
		/// For 2D values the default value is the second slot, so code that reads the default value
		/// gets that coordinate.
		/// </summary>
		protected internal override double GetDefValue()
		{
			double Result = this.FValues[1];
			return Result;
		}

		/// <summary>
		/// Writes and calls ValueChanged(1) only when the value differs; because NaN never compares
		/// equal, assigning NaN always writes and notifies.
		/// </summary>
		protected internal override void SetDefValue(double Value)
		{
			if (this.GetDefValue() != Value)
			{
				this.FValues[1] = Value;
				this.ValueChanged(1);
			}
		}

		/// <summary>
		/// When the collection is not a TRSChartValues, FValues is resized to exactly two slots and
		/// keeps what the base constructor put there: a one-slot array becomes [v, 0], and a
		/// three-slot array loses its third entry.
		/// </summary>
		public TRS2DChartValue(TCollection Collection) : base(Collection)
		{
			if (!(Collection is TRSChartValues))
			{
				double[] OldValues = this.FValues;
				this.FValues = new double[2];
				if ((OldValues != null) && (OldValues.Length > 0))
				{
					Array.Copy(OldValues, this.FValues, Math.Min(OldValues.Length, 2));
				}
			}
		}

		[BrowsableAttribute(false)]
		public TRS2DChartValues Collection
		{
			get
			{
				TRS2DChartValues Result = this.GetCollection();
				return Result;
			}
			set
			{
				this.SetCollection(value);
			}
		}

		/// <summary>
		/// A point is selectable only when it lies inside SelRect. Inside it, csaSet always gives
		/// true, csaToggle gives true only for an unselected point, and any other action gives
		/// false.
		/// </summary>
		public override bool Selectable(TRSRect SelRect, TRSChartSelectionAction Action)
		{
			bool Result;
			TRSPoint RPt = Common.Units.RSGraphics.RSPoint(this.X, this.Y);
			if (Common.Units.RSGraphics.PtInRSRect(RPt, SelRect))
			{
				Result = (Action == TRSChartSelectionAction.csaSet) || ((Action == TRSChartSelectionAction.csaToggle) && (!this.Selected));
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Redeclared only so the inherited coordinate is published with BrowsableAttribute(true);
		/// get and set forward to the base.
		/// </summary>
		[BrowsableAttribute(true)]
		public double X
		{
			get
			{
				double Result = base.X;
				return Result;
			}
			set
			{
				base.X = value;
			}
		}

		[BrowsableAttribute(true)]
		public double Y
		{
			get
			{
				double Result = base.Y;
				return Result;
			}
			set
			{
				base.Y = value;
			}
		}

		[BrowsableAttribute(true)]
		public TDateTime XAsDateTime
		{
			get
			{
				TDateTime Result = base.XAsDateTime;
				return Result;
			}
			set
			{
				base.XAsDateTime = value;
			}
		}

		/// <summary>
		/// Hides the base method with "new" and forwards to it, so this class answers the same way
		/// as its base.
		/// </summary>
		public new bool stored_XAsDateTime()
		{
			bool Result = base.stored_XAsDateTime();
			return Result;
		}

		[BrowsableAttribute(true)]
		public TDateTime YAsDateTime
		{
			get
			{
				TDateTime Result = base.YAsDateTime;
				return Result;
			}
			set
			{
				base.YAsDateTime = value;
			}
		}

		public new bool stored_YAsDateTime()
		{
			bool Result = base.stored_YAsDateTime();
			return Result;
		}
	}

	/// <summary>
	/// A 2D point that also carries an image index, with the same -1 floor and change notification
	/// as the bar value.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSCharts")]
	public class TRS2DImageChartValue : TRS2DChartValue
	{
		internal int FImageIndex;


		internal TRS2DImageChartValues GetCollection()
		{
			object Result = base.Collection;
			return Result as TRS2DImageChartValues;
		}

		internal void SetCollection(TRS2DImageChartValues Value)
		{
			base.Collection = Value;
		}

		/// <summary>
		/// Same rule as the bar value: anything below -1 is stored as -1, and any accepted change
		/// calls Changed(false).
		/// </summary>
		internal void SetImageIndex(int Value)
		{
			if (Value != this.ImageIndex)
			{
				if (Value < -1)
				{
					this.FImageIndex = -1;
				}
				else
				{
					this.FImageIndex = Value;
				}
				this.Changed(false);
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRS2DImageChartValue)
			{
				this.FImageIndex = (Source as TRS2DImageChartValue).ImageIndex;
			}
			base.Assign(Source);
		}

		/// <summary>
		/// The base constructor has already sized FValues; this only sets the image index to its
		/// "none" value.
		/// </summary>
		public TRS2DImageChartValue(TCollection Collection) : base(Collection)
		{
			this.FImageIndex = -1;
		}

		[BrowsableAttribute(false)]
		public TRS2DImageChartValues Collection
		{
			get
			{
				TRS2DImageChartValues Result = this.GetCollection();
				return Result;
			}
			set
			{
				this.SetCollection(value);
			}
		}

		[BrowsableAttribute(true)]
		public TDateTime XAsDateTime
		{
			get
			{
				TDateTime Result = base.XAsDateTime;
				return Result;
			}
			set
			{
				base.XAsDateTime = value;
			}
		}

		public new bool stored_XAsDateTime()
		{
			bool Result = base.stored_XAsDateTime();
			return Result;
		}

		[BrowsableAttribute(true)]
		public TDateTime YAsDateTime
		{
			get
			{
				TDateTime Result = base.YAsDateTime;
				return Result;
			}
			set
			{
				base.YAsDateTime = value;
			}
		}

		public new bool stored_YAsDateTime()
		{
			bool Result = base.stored_YAsDateTime();
			return Result;
		}

		[BrowsableAttribute(true)]
		public int ImageIndex
		{
			get
			{
				int Result = this.FImageIndex;
				return Result;
			}
			set
			{
				this.SetImageIndex(value);
			}
		}

		[BrowsableAttribute(true)]
		public double X
		{
			get
			{
				double Result = base.X;
				return Result;
			}
			set
			{
				base.X = value;
			}
		}

		[BrowsableAttribute(true)]
		public double Y
		{
			get
			{
				double Result = base.Y;
				return Result;
			}
			set
			{
				base.Y = value;
			}
		}
	}

	/// <summary>
	/// A 2D value widened to a third coordinate, Z, stored in the third slot.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSCharts")]
	public class TRS3DChartValue : TRS2DChartValue
	{
		internal TRS3DChartValues GetCollection()
		{
			object Result = base.Collection;
			return Result as TRS3DChartValues;
		}

		internal void SetCollection(TRS3DChartValues Value)
		{
			base.Collection = Value;
		}

		/// <summary>
		/// The 2D constructor has already shrunk FValues to two slots in this case, so the copy
		/// takes Math.Min(2, 3) = 2 entries and Z starts at 0.
		/// </summary>
		public TRS3DChartValue(TCollection Collection) : base(Collection)
		{
			if (!(Collection is TRSChartValues))
			{
				double[] OldValues = this.FValues;
				this.FValues = new double[3];
				if ((OldValues != null) && (OldValues.Length > 0))
				{
					Array.Copy(OldValues, this.FValues, Math.Min(OldValues.Length, 3));
				}
			}
		}

		[BrowsableAttribute(false)]
		public TRS3DChartValues Collection
		{
			get
			{
				TRS3DChartValues Result = this.GetCollection();
				return Result;
			}
			set
			{
				this.SetCollection(value);
			}
		}

		[BrowsableAttribute(true)]
		public TDateTime XAsDateTime
		{
			get
			{
				TDateTime Result = base.XAsDateTime;
				return Result;
			}
			set
			{
				base.XAsDateTime = value;
			}
		}

		public new bool stored_XAsDateTime()
		{
			bool Result = base.stored_XAsDateTime();
			return Result;
		}

		[BrowsableAttribute(true)]
		public TDateTime YAsDateTime
		{
			get
			{
				TDateTime Result = base.YAsDateTime;
				return Result;
			}
			set
			{
				base.YAsDateTime = value;
			}
		}

		public new bool stored_YAsDateTime()
		{
			bool Result = base.stored_YAsDateTime();
			return Result;
		}

		[BrowsableAttribute(true)]
		public TDateTime ZAsDateTime
		{
			get
			{
				TDateTime Result = base.ZAsDateTime;
				return Result;
			}
			set
			{
				base.ZAsDateTime = value;
			}
		}

		public new bool stored_ZAsDateTime()
		{
			bool Result = base.stored_ZAsDateTime();
			return Result;
		}

		[BrowsableAttribute(true)]
		public double X
		{
			get
			{
				double Result = base.X;
				return Result;
			}
			set
			{
				base.X = value;
			}
		}

		[BrowsableAttribute(true)]
		public double Y
		{
			get
			{
				double Result = base.Y;
				return Result;
			}
			set
			{
				base.Y = value;
			}
		}

		[BrowsableAttribute(true)]
		public double Z
		{
			get
			{
				double Result = base.Z;
				return Result;
			}
			set
			{
				base.Z = value;
			}
		}
	}

	[TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSShapeChartValue : TRS2DImageChartValue
	{
		/// <summary>
		/// The brush, pen and font are owned by this item: they are created in the constructor and
		/// freed in Destroy, and their setters copy into them instead of replacing them.
		/// </summary>
		internal SolriRio.Common.TRSShapeStyle FStyle;

		internal TBrush FBrush;

		internal TPen FPen;

		internal T2DTextAlignment FAlignment;

		internal TFont FFont;

		internal TRSShapeChartValues GetCollection()
		{
			object Result = base.Collection;
			return Result as TRSShapeChartValues;
		}

		internal void SetCollection(TRSShapeChartValues Value)
		{
			base.Collection = Value;
		}

		internal void SetStyle(SolriRio.Common.TRSShapeStyle Value)
		{
			if (Value != this.Style)
			{
				this.FStyle = Value;
				base.Changed(false);
			}
		}

		/// <summary>
		/// Copies Value's settings into the owned brush and keeps the caller's object; the OnChange
		/// handler wired in the constructor then reaches Changed.
		/// </summary>
		internal void SetBrush(TBrush Value)
		{
			this.FBrush.Assign(Value);
		}

		internal void SetPen(TPen Value)
		{
			this.FPen.Assign(Value);
		}

		internal void SetAlignment(T2DTextAlignment Value)
		{
			if (Value != this.Alignment)
			{
				this.FAlignment = Value;
				base.Changed(false);
			}
		}

		internal void SetFont(TFont Value)
		{
			this.FFont.Assign(Value);
		}

		/// <summary>
		/// Turns an infinite or NaN result into an OverflowException, so no bad number is stored in
		/// Width, Height or a selection rectangle.
		/// </summary>
		private static double CheckFinite(double Value)
		{
			if (double.IsInfinity(Value) || double.IsNaN(Value))
			{
				throw new OverflowException();
			}
			return Value;
		}

		/// <summary>
		/// Radius is the length of the diagonal of the width-by-height box: Width 3 and Height 4
		/// give 9 + 16 = 25, so 5. A sum of 0 skips Sqrt and returns 0, and squares that overflow
		/// to infinity throw.
		/// </summary>
		internal double GetRadius()
		{
			double Result;
			Result = CheckFinite(this.Width * this.Width + this.Height * this.Height);
			if (Result > 0)
			{
				Result = Borland.Delphi.Units.System.Sqrt(Result);
			}
			return Result;
		}

		/// <summary>
		/// Scales Width and Height by new/old radius and keeps their ratio: with 3 × 4 (radius 5),
		/// setting 10 gives ratio 2 and 6 × 8. When the current radius is 0, both sides are 0, so
		/// multiplying by Value leaves them at 0.
		/// </summary>
		internal void SetRadius(double Value)
		{
			double Ratio = this.Radius;
			if (Ratio != 0)
			{
				Ratio = CheckFinite(Value / Ratio);
			}
			else
			{
				Ratio = Value;
			}
			this.Width = CheckFinite(this.Width * Ratio);
			this.Height = CheckFinite(this.Height * Ratio);
		}

		/// <summary>
		/// Its (object Sender) signature fits the OnChange events of the brush, pen and font, and
		/// it forwards any change in them to the item's Changed(false).
		/// </summary>
		protected internal virtual void Changed(object Sender)
		{
			base.Changed(false);
		}

		/// <summary>
		/// Style and alignment are written to their fields without going through their setters, and
		/// brush, pen and font are copied into the owned objects; base.Assign then copies the image
		/// index and coordinates.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSShapeChartValue)
			{
				this.FAlignment = (Source as TRSShapeChartValue).Alignment;
				this.FStyle = (Source as TRSShapeChartValue).Style;
				this.FBrush.Assign((Source as TRSShapeChartValue).Brush);
				this.FPen.Assign((Source as TRSShapeChartValue).Pen);
				this.FFont.Assign((Source as TRSShapeChartValue).Font);
			}
			base.Assign(Source);
		}

		/// <summary>
		/// The graphics objects are created first because the owner-default copying below assigns
		/// into them.
		/// </summary>
		public TRSShapeChartValue(TCollection Collection) : base(Collection)
		{
			this.FBrush = new TBrush();
			this.FPen = new TPen();
			this.FFont = new TFont();
			this.FAlignment = T2DTextAlignment.taCentered;
			if (Collection is TRSChartValues)
			{
				// DimensionCount sets the slot count: with 4 and a two-slot FValues, the new array
				// has 4 slots and the first 2 are copied. A count of 0 or less gives an empty
				// array.
				int Count = (Collection as TRSChartValues).DimensionCount;
				double[] OldValues = this.FValues;
				this.FValues = new double[(Count > 0 ? Count : 0)];
				if ((Count > 0) && (OldValues != null) && (OldValues.Length > 0))
				{
					Array.Copy(OldValues, this.FValues, Math.Min(OldValues.Length, Count));
				}
				// A point chart owner supplies the starting brush, pen, style and size from its
				// PointsInfo, and a shape chart owner supplies font and alignment from its
				// DefaultShape.
				if ((Collection as TRSChartValues).Owner() is TRSCustomPointChart)
				{
					this.Brush.Assign(((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Brush);
					this.Pen.Assign(((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Pen);
					this.FStyle = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Style;
					this.Width = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Width;
					this.Height = ((Collection as TRSChartValues).Owner() as TRSCustomPointChart).PointsInfo.Height;
				}
				if ((Collection as TRSChartValues).Owner() is TRSShapeChart)
				{
					this.Font.Assign(((Collection as TRSChartValues).Owner() as TRSShapeChart).DefaultShape.Font);
					this.FAlignment = ((Collection as TRSChartValues).Owner() as TRSShapeChart).DefaultShape.Alignment;
				}
			}
			else
			{
				// Without a TRSChartValues collection, the 2D constructor has already left two
				// slots, so X and Y are kept and Width and Height start at 0.
				double[] OldValues = this.FValues;
				this.FValues = new double[4];
				if ((OldValues != null) && (OldValues.Length > 0))
				{
					Array.Copy(OldValues, this.FValues, Math.Min(OldValues.Length, 4));
				}
			}
			// The change handlers are wired only after the defaults are copied, so the brush, pen
			// and font assignments above do not reach Changed.
			this.FBrush.OnChange = this.Changed;
			this.FPen.OnChange = this.Changed;
			this.FFont.OnChange = this.Changed;
		}

		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The owned graphics objects are freed before
		/// base.Destroy, and the flag is set last.
		/// </summary>
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				((TGraphicsObject)this.Brush).Free();
				((TGraphicsObject)this.Pen).Free();
				((TGraphicsObject)this.Font).Free();
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// The shape covers (X, Y) to (X + Width, Y + Height), so X = 1, Y = 1, Width = 2 and
		/// Height = 2 give (1,1)-(3,3). Any overlap with SelRect counts, and the same
		/// csaSet/csaToggle rule as for points decides the result; the intersection rectangle is
		/// filled but not used.
		/// </summary>
		public override bool Selectable(TRSRect SelRect, TRSChartSelectionAction Action)
		{
			bool Result;
			TRSRect Rct = Common.Units.RSGraphics.RSRect(this.X, this.Y, CheckFinite(this.X + this.Width), CheckFinite(this.Y + this.Height));
			TRSRect Intersection = default(TRSRect);
			if (Common.Units.RSGraphics.IntersectRect(Rct, SelRect, ref Intersection))
			{
				Result = (Action == TRSChartSelectionAction.csaSet) || ((Action == TRSChartSelectionAction.csaToggle) && (!this.Selected));
			}
			else
			{
				Result = false;
			}
			return Result;
		}

		[BrowsableAttribute(false)]
		public TRSShapeChartValues Collection
		{
			get
			{
				TRSShapeChartValues Result = this.GetCollection();
				return Result;
			}
			set
			{
				this.SetCollection(value);
			}
		}

		[DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public SolriRio.Common.TRSShapeStyle Style
		{
			get
			{
				SolriRio.Common.TRSShapeStyle Result = this.FStyle;
				return Result;
			}
			set
			{
				this.SetStyle(value);
			}
		}

		/// <summary>
		/// Radius is derived from Width and Height and stored nowhere; setting it rescales both
		/// sides.
		/// </summary>
		[BrowsableAttribute(true)]
		public double Radius
		{
			get
			{
				double Result = this.GetRadius();
				return Result;
			}
			set
			{
				this.SetRadius(value);
			}
		}

		[BrowsableAttribute(true)]
		public TBrush Brush
		{
			get
			{
				TBrush Result = this.FBrush;
				return Result;
			}
			set
			{
				this.SetBrush(value);
			}
		}

		[BrowsableAttribute(true)]
		public TPen Pen
		{
			get
			{
				TPen Result = this.FPen;
				return Result;
			}
			set
			{
				this.SetPen(value);
			}
		}

		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)4)]
		public T2DTextAlignment Alignment
		{
			get
			{
				T2DTextAlignment Result = this.FAlignment;
				return Result;
			}
			set
			{
				this.SetAlignment(value);
			}
		}

		[BrowsableAttribute(true)]
		public TFont Font
		{
			get
			{
				TFont Result = this.FFont;
				return Result;
			}
			set
			{
				this.SetFont(value);
			}
		}

		/// <summary>
		/// Width is kept in slot 2 and Height in slot 3 of FValues, behind X and Y.
		/// </summary>
		[BrowsableAttribute(true)]
		public double Width
		{
			get
			{
				double Result = this.GetValue(2);
				return Result;
			}
			set
			{
				this.SetValue(2, value);
			}
		}

		[BrowsableAttribute(true)]
		public double Height
		{
			get
			{
				double Result = this.GetValue(3);
				return Result;
			}
			set
			{
				this.SetValue(3, value);
			}
		}
	}

	/// <summary>
	/// An arrow starts at the inherited X and Y and ends at EndX and EndY, stored in slots 2 and 3.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSCharts")]
	public class TRSArrowChartValue : TRS2DChartValue
	{
		internal TRSArrowChartValues GetCollection()
		{
			object Result = base.Collection;
			return Result as TRSArrowChartValues;
		}

		internal void SetCollection(TRSArrowChartValues Value)
		{
			base.Collection = Value;
		}

		/// <summary>
		/// Same resizing as the shape value without a TRSChartValues collection: four slots, of
		/// which only X and Y survive, so the end point starts at (0, 0).
		/// </summary>
		public TRSArrowChartValue(TCollection Collection) : base(Collection)
		{
			if (!(Collection is TRSChartValues))
			{
				double[] OldValues = this.FValues;
				this.FValues = new double[4];
				if ((OldValues != null) && (OldValues.Length > 0))
				{
					Array.Copy(OldValues, this.FValues, Math.Min(OldValues.Length, 4));
				}
			}
		}

		[BrowsableAttribute(false)]
		public TRSArrowChartValues Collection
		{
			get
			{
				TRSArrowChartValues Result = this.GetCollection();
				return Result;
			}
			set
			{
				this.SetCollection(value);
			}
		}

		[BrowsableAttribute(true)]
		public double EndX
		{
			get
			{
				double Result = this.GetValue(2);
				return Result;
			}
			set
			{
				this.SetValue(2, value);
			}
		}

		[BrowsableAttribute(true)]
		public double EndY
		{
			get
			{
				double Result = this.GetValue(3);
				return Result;
			}
			set
			{
				this.SetValue(3, value);
			}
		}
	}
}

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Windows API bindings for clipping and text drawing. Handles are passed as uint and tagged
	/// with HDC and HRGN attributes, and SetLastError = true lets callers read the Win32 error code
	/// after a failed call.
	/// </summary>
	internal sealed class Windows
	{
		/// <summary>
		/// Builds a rectangular region from left, top, right and bottom coordinates and returns its
		/// handle as a uint.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint = "CreateRectRgn", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false)]
		[return: HRGN()]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern uint CreateRectRgn(int p1, int p2, int p3, int p4);

		/// <summary>
		/// Makes Region the clipping region of the device context DC, so later drawing on DC is
		/// limited to it.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint = "SelectClipRgn", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false)]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern int SelectClipRgn([HDC()]  uint DC, [HRGN()]  uint Region);

		/// <summary>
		/// CharSet.Auto together with ExactSpelling = false lets the runtime choose the ANSI or
		/// wide DrawText entry point. The rectangle is passed by ref because the call can write
		/// back into it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "DrawText", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false)]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern int DrawText([HDC()]  uint hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat);

		/// <summary>
		/// Grows the rectangle by dx on the left and right and by dy on the top and bottom, and
		/// negative values shrink it: (0,0,10,10) with 2, 2 becomes (-2,-2,12,12).
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "InflateRect", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = false)]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern LongBool InflateRect(ref TRect lprc, int dx, int dy);
	}
}
