/*
 * Defines the chart graphic elements drawn on a VCL chart panel: a base graphic with visibility,
 * change notification and a draw sequence that a handler can veto, a filled area that carries a
 * brush and pen, and rotatable text labels. Draw asks the OnDrawing handler whether to go on, then
 * calls the subclass's InternalDraw, then OnDraw. Setters that alter state call Changed, which
 * forwards to the single OnChange handler. Owned brushes, pens and fonts send their own OnChange
 * into SenderChanged, so editing them also raises Changed. Each class has a nested metaclass whose
 * static Instance links to its parent's, giving a class chain and a CreateInstance factory.
 */
namespace SolriRio.Charts
{
	using System;
	using System.ComponentModel;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Reflection;
	using SolriRio.Common;
	using SolriRio.Common.Units;

	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public partial class TRSChartGraphicArea: TRSChartGraphic
	{
		/// <summary>
		/// Copies the incoming brush's settings into the owned FBrush rather than replacing the
		/// reference, so the area keeps ownership of its brush and the OnChange hook set in the
		/// constructor stays attached.
		/// </summary>
		internal void SetBrush([In()]TBrush Value)
		{
			FBrush.Assign(Value);
		}
		/// <summary>
		/// Applies the same copy-into-the-owned-object rule as SetBrush, here to the pen.
		/// </summary>
		internal void SetPen([In()]TPen Value)
		{
			FPen.Assign(Value);
		}
		/// <summary>
		/// Only selects this area's brush and pen into the canvas and paints no shape, so any
		/// filling comes from an OnDraw handler, which Draw runs after this step.
		/// </summary>
		protected internal override void InternalDraw([In()]TCanvas Canvas, TRect  ARect)
		{
			Canvas.Brush = this.Brush;
			Canvas.Pen = this.Pen;
		}
		/// <summary>
		/// Brush and pen are copied before base.Assign copies Visible. A source that is not an area
		/// skips them and falls through to the base rules.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSChartGraphicArea)
			{
				FBrush.Assign(((TRSChartGraphicArea) Source).Brush);
				FPen.Assign(((TRSChartGraphicArea) Source).Pen);
			}
			base.Assign(Source);
		}
		/// <summary>
		/// The brush colour is set before OnChange is hooked, so building the object raises no
		/// change notification.
		/// </summary>
		public TRSChartGraphicArea()
		{
			FBrush = new TBrush();
			FBrush.Color = TColor.clBtnFace;
			FBrush.OnChange = SenderChanged;
			FPen = new TPen();
			FPen.OnChange = SenderChanged;
		}
		/// <summary>
		/// Handlers are cleared before the brush and pen are freed, and the Disposed_ check makes a
		/// second call do nothing.
		/// </summary>
		public override void Dispose()
		{
			do 
			{
				if (Disposed_)
				{
					break;
				}
				FOnDrawing = null;
				FOnDraw = null;
				this.Brush.Free();
				this.Pen.Free();
				base.Dispose();
				Disposed_ = true;
			} while(false);
		}
		[Browsable(false)]
		public TBrush Brush
		{
			get
			{
				TBrush result = FBrush;
				return result;
			}
			[param: In()]set
			{
				SetBrush(value);
			}
		}
		[Browsable(false)]
		public TPen Pen
		{
			get
			{
				TPen result = FPen;
				return result;
			}
			[param: In()]set
			{
				SetPen(value);
			}
		}
		/// <summary>
		/// Runs the RSChartPanel unit's class constructor before this type is first used, so that
		/// unit-level setup is in place.
		/// </summary>
		static TRSChartGraphicArea()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}

		/// <summary>
		/// Class-reference object for the area type. Its parent link points at the base graphic's
		/// metaclass Instance, and CreateInstance builds a new area with the default brush and pen.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class ChartGraphicAreaMetaclass: TRSChartGraphic.ChartGraphicMetaclass
		{
			internal static new ChartGraphicAreaMetaclass Instance;
			public ChartGraphicAreaMetaclass()
			{
				FInstanceTypeHandle = typeof(TRSChartGraphicArea).TypeHandle;
				FClassParent = TRSChartGraphic.ChartGraphicMetaclass.Instance;
			}
			/// <summary>
			/// Creating Instance here and then running the area's class constructor makes the
			/// singleton available as soon as the metaclass type is touched.
			/// </summary>
			static ChartGraphicAreaMetaclass()
			{
				Instance = new ChartGraphicAreaMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartGraphicArea).TypeHandle);
			}
			public override object CreateInstance()
			{
				object result = new TRSChartGraphicArea();
			
				return result;
			}
		}
	}

	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public abstract partial class TRSChartGraphic: MarshalByRefObject, IDisposable, IPersistent
	{
		/// <summary>
		/// Stores the value and calls VisibleChanged only on a real change, and VisibleChanged
		/// raises Changed by default. Setting the same value twice raises nothing.
		/// </summary>
		internal void SetVisible([In()]bool Value)
		{
			if (this.Visible != Value)
			{
				FVisible = Value;
				this.VisibleChanged();
			}
		}
		/// <summary>
		/// Central notification point, reached from setters and from SenderChanged when an owned
		/// brush, pen or font changes. It does nothing when no OnChange handler is set.
		/// </summary>
		protected internal virtual void Changed()
		{
			if (FOnChange != null)
			{
				this.get_OnChange()(this);
			}
		}
		/// <summary>
		/// Starts the result at true and lets the OnDrawing handler clear it through the ref
		/// parameter. A false result makes Draw skip both InternalDraw and OnDraw.
		/// </summary>
		protected internal virtual bool Drawing([In()]TCanvas Canvas, TRect ARect)
		{
			bool result = true;
			if (this.get_OnDrawing() != null)
			{
				this.get_OnDrawing()(this, Canvas, ARect, ref result);
			}
			return result;
		}
		protected internal virtual void Drawn([In()]TCanvas Canvas, TRect ARect)
		{
			if (this.get_OnDraw() != null)
			{
				this.get_OnDraw()(this, Canvas, ARect);
			}
		}
		protected internal virtual void VisibleChanged()
		{
			this.Changed();
		}
		/// <summary>
		/// Has the TNotifyEvent shape, so it can be assigned as the OnChange of owned brush, pen
		/// and font objects.
		/// </summary>
		protected internal virtual void SenderChanged(object Sender)
		{
			this.Changed();
		}
		/// <summary>
		/// Tiles start at (Left, Top), not at the rectangle's corner, and repeat by the image size
		/// until ARect.Right and ARect.Bottom are reached. For example, Left 0, width 30 and Right
		/// 100 give columns at X = 0, 30, 60 and 90.
		/// </summary>
		protected internal void TiledDraw([In()]TCanvas Canvas, TRect ARect, TGraphic Image, int Left, int Top)
		{
			// A null image or one with an empty size is rejected, so nothing is drawn.
			if ((Image == null) || ((Image.Width <= 0) || (Image.Height <= 0)))
			{
				return;
			}
			for (int X = Left; X < ARect.Right; X += Image.Width)
			{
				for (int Y = Top; Y < ARect.Bottom; Y += Image.Height)
				{
					Canvas.Draw(X, Y, Image);
				}
			}
		}
		/// <summary>
		/// Works like the other overload, but each tile is stretched into an ImageWidth by
		/// ImageHeight cell, so the step comes from the arguments and not from the image. A zero or
		/// negative cell size draws nothing.
		/// </summary>
		protected internal void TiledDraw([In()]TCanvas Canvas, TRect ARect, TGraphic Image, int ImageWidth, int ImageHeight, int Left, int Top)
		{
			if ((ImageWidth <= 0) || (ImageHeight <= 0))
			{
				return;
			}
			for (int X = Left; X < ARect.Right; X += ImageWidth)
			{
				for (int Y = Top; Y < ARect.Bottom; Y += ImageHeight)
				{
					Canvas.StretchDraw(Types.Rect(X, Y, X + ImageWidth, Y + ImageHeight), Image);
				}
			}
		}
		/// <summary>
		/// Only Visible is copied between graphics; event handlers are not. Any other source is
		/// handed to TPersistentHelper.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSChartGraphic)
			{
				FVisible = ((TRSChartGraphic) Source).Visible;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}
		public TRSChartGraphic()
		{
			TPersistentHelper.Create(this);
			FVisible = true;
		}
		/// <summary>
		/// Clears the change handler and marks the object disposed. The subclasses shown free their
		/// owned objects before calling this.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FOnChange = null;
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Passes the runtime class from ClassType to ClonePersistentClass and casts the result
		/// back to TRSChartGraphic.
		/// </summary>
		public TRSChartGraphic Clone()
		{
			TRSChartGraphic result = (TRSChartGraphic) HelperFunctions.ClonePersistentClass(this, this.ClassType());
			return result;
		}
		/// <summary>
		/// Drawing decides whether to go on, InternalDraw paints, and Drawn fires OnDraw, so OnDraw
		/// runs only when painting happened.
		/// </summary>
		public virtual void Draw([In()]TCanvas Canvas, TRect ARect)
		{
			if (this.Drawing(Canvas, ARect))
			{
				this.InternalDraw(Canvas, ARect);
				this.Drawn(Canvas, ARect);
			}
		}
		/// <summary>
		/// The handler accessors are Synchronized, locking on the instance, so reads and writes of
		/// a handler from several threads do not interleave.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent result = FOnChange;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		/// <summary>
		/// Holds a single handler, not a multicast list. Add replaces whatever handler was set, and
		/// remove clears it only when the given delegate is the very same reference as the stored
		/// one; OnDrawing and OnDraw follow the same rule.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OnChange(), value))
				{
					set_OnChange(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawingEvent get_OnDrawing()
		{
			TRSChartDrawingEvent result = FOnDrawing;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDrawing(TRSChartDrawingEvent Value)
		{
			FOnDrawing = Value;
		}
		[Browsable(false)]
		public event TRSChartDrawingEvent OnDrawing
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDrawing(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OnDrawing(), value))
				{
					set_OnDrawing(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRSChartDrawEvent get_OnDraw()
		{
			TRSChartDrawEvent result = FOnDraw;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDraw(TRSChartDrawEvent Value)
		{
			FOnDraw = Value;
		}
		[Browsable(false)]
		public event TRSChartDrawEvent OnDraw
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDraw(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_OnDraw(), value))
				{
					set_OnDraw(null);
				}
			}
		}
		[Browsable(false)]
		public bool Visible
		{
			get
			{
				bool result = FVisible;
				return result;
			}
			[param: In()]set
			{
				SetVisible(value);
			}
		}
		/// <summary>
		/// The explicit IPersistent members below forward to these virtual ones, so subclasses can
		/// override the behaviour seen through the interface.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		MarshalByRefObject IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasTypeAttribute(typeof(ObjectClass))]
		public ObjectClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// These class-level methods take the metaclass as Self instead of an instance and forward
		/// to TObjectHelper.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(ChartGraphicMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(ChartGraphicMetaclass Self, [In()]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(ObjectClass))]
		public static ObjectClass ClassParent(ChartGraphicMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(4u)]
		public static Type ClassInfo(ChartGraphicMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(ChartGraphicMetaclass Self, ObjectClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(ChartGraphicMetaclass Self, [In()]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(4u)]
		public static string MethodName(ChartGraphicMetaclass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In()]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TRSChartGraphic()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}

		/// <summary>
		/// Root of this metaclass chain: it sets no FClassParent, and its CreateInstance returns
		/// null because the graphic class is abstract.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class ChartGraphicMetaclass: ObjectClass
		{
			internal static ChartGraphicMetaclass Instance;
			public ChartGraphicMetaclass()
			{
				FInstanceTypeHandle = typeof(TRSChartGraphic).TypeHandle;
			}
			static ChartGraphicMetaclass()
			{
				Instance = new ChartGraphicMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartGraphic).TypeHandle);
			}
			public virtual object CreateInstance()
			{
				object result = null;
			
				return result;
			}
		}
	}

	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public class TRSChartLabel: TRSChartLabelMetaData
	{
		/// <summary>
		/// Redeclares the inherited property with new to make it browsable and give it a default.
		/// Get and set pass straight through, so behaviour is unchanged.
		/// </summary>
		[DefaultValue((short)TAlignment.taCenter), Browsable(true)]
		public new TAlignment Alignment
		{
			get { TAlignment result = base.Alignment; return result; }
			[param: In()]
			set { base.Alignment = value; }
		}
		/// <summary>
		/// Text is made browsable only at this level; TRSChartLabelMetaData leaves it hidden.
		/// </summary>
		[Browsable(true)]
		public new string Text
		{
			get { string result = base.Text; return result; }
			[param: In()]
			set { base.Text = value; }
		}
		[Browsable(true)]
		public new TFont Font
		{
			get { TFont result = base.Font; return result; }
			[param: In()]
			set { base.Font = value; }
		}
		[DefaultValue(0), Browsable(true)]
		public new int Angle
		{
			get { int result = base.Angle; return result; }
			[param: In()]
			set { base.Angle = value; }
		}
		[DefaultValue((short)(-1)), Browsable(true)]
		public new bool Visible
		{
			get { bool result = base.Visible; return result; }
			[param: In()]
			set { base.Visible = value; }
		}
		static TRSChartLabel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
		public TRSChartLabel()
		{
		}

		/// <summary>
		/// CreateInstance here builds a TRSChartLabel, and the parent link is the metadata label's
		/// metaclass.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class ChartLabelMetaclass: TRSChartLabelMetaData.ChartLabelMetaDataMetaclass
		{
			internal static new ChartLabelMetaclass Instance;
			public ChartLabelMetaclass()
			{
				FInstanceTypeHandle = typeof(TRSChartLabel).TypeHandle;
				FClassParent = TRSChartLabelMetaData.ChartLabelMetaDataMetaclass.Instance;
			}
			static ChartLabelMetaclass()
			{
				Instance = new ChartLabelMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartLabel).TypeHandle);
			}
			public override object CreateInstance()
			{
				object result = new TRSChartLabel();
			
				return result;
			}
		}
	}

	/// <summary>
	/// Publishes the custom label's alignment, font, angle and visibility as browsable properties,
	/// but not its text.
	/// </summary>
	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public class TRSChartLabelMetaData: TRSCustomChartLabel
	{
		[DefaultValue((short)TAlignment.taCenter), Browsable(true)]
		public new TAlignment Alignment
		{
			get { TAlignment result = base.Alignment; return result; }
			[param: In()]
			set { base.Alignment = value; }
		}
		[Browsable(true)]
		public new TFont Font
		{
			get { TFont result = base.Font; return result; }
			[param: In()]
			set { base.Font = value; }
		}
		[DefaultValue(0), Browsable(true)]
		public new int Angle
		{
			get { int result = base.Angle; return result; }
			[param: In()]
			set { base.Angle = value; }
		}
		[DefaultValue((short)(-1)), Browsable(true)]
		public new bool Visible
		{
			get { bool result = base.Visible; return result; }
			[param: In()]
			set { base.Visible = value; }
		}
		static TRSChartLabelMetaData()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}
		public TRSChartLabelMetaData()
		{
		}

		[CLSCompliant(false), ComVisible(false)]
		public class ChartLabelMetaDataMetaclass: TRSCustomChartLabel.CustomChartLabelMetaclass
		{
			internal static new ChartLabelMetaDataMetaclass Instance;
			public ChartLabelMetaDataMetaclass()
			{
				FInstanceTypeHandle = typeof(TRSChartLabelMetaData).TypeHandle;
				FClassParent = TRSCustomChartLabel.CustomChartLabelMetaclass.Instance;
			}
			static ChartLabelMetaDataMetaclass()
			{
				Instance = new ChartLabelMetaDataMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartLabelMetaData).TypeHandle);
			}
			public override object CreateInstance()
			{
				object result = new TRSChartLabelMetaData();
			
				return result;
			}
		}
	}

	[TUnitName("SolriRio.Charts.RSChartPanel")]
	public partial class TRSCustomChartLabel: TRSChartGraphic
	{
		/// <summary>
		/// Compares the raw value, then stores it reduced modulo 360, rotates the font and raises
		/// Changed. For example, 450 is stored as 90. Setting the current angle again raises
		/// nothing, but it still re-applies the rotation when the angle is non-zero.
		/// </summary>
		internal void SetAngle([In()]int Value)
		{
			if (Value != this.Angle)
			{
				FAngle = Value % 360;
				RSGraphics.RotateFont(this.Font, (float)( this.Angle));
				this.Changed();
			}
			else
			{
				if (this.Angle != 0)
				{
					RSGraphics.RotateFont(this.Font, (float)( this.Angle));
				}
			}
		}
		internal void SetAlignment([In()]TAlignment Value)
		{
			if (Value != this.Alignment)
			{
				FAlignment = Value;
				this.Changed();
			}
		}
		/// <summary>
		/// Measures the rotated text, picks an origin from Alignment, then adds the CharPos offset
		/// returned by GetRotatedTextExtent. Left justify uses the top-left corner, and right
		/// justify uses the top with X = Right minus the text width. Any other value centres the
		/// text: for ARect (0,0,100,40) and an extent of 30 by 10, the centre is (50,20) and the
		/// origin (35,15).
		/// </summary>
		protected internal override void InternalDraw([In()]TCanvas Canvas, TRect  ARect)
		{
			Canvas.Font = Font;
			int X;
			int Y;
			TSize R;
			do 
			{
				TPoint CharPos = default(TPoint);
				R = RSGraphics.GetRotatedTextExtent(Canvas, Angle, Text, ref CharPos);
				switch (Alignment)
				{
					case TAlignment.taLeftJustify:
					{
						{
							X = ARect.Left;
							Y = ARect.Top;
						}
						break;
					}
					case TAlignment.taRightJustify:
					{
						{
							Y = ARect.Top;
							X = ARect.Right - R.cx;
						}
						break;
					}
					default:
					{
						TPoint P = Types.CenterPoint(ARect);
						X = P.X - R.cx / 2;
						Y = P.Y - R.cy / 2;
						break;
					}
				}
				Canvas.TextOut(X + CharPos.X, Y + CharPos.Y, Text);
			} while(false);
		}
		protected internal virtual string GetText()
		{
			string result = FText;
			return result;
		}
		/// <summary>
		/// The ordinal comparison counts only an exact character-for-character difference as a
		/// change worth raising Changed.
		/// </summary>
		protected internal virtual void SetText([In()]string Value)
		{
			if (string.CompareOrdinal(Value, this.Text) != 0)
			{
				FText = Value;
				this.Changed();
			}
		}
		/// <summary>
		/// Copies into the owned font, then re-applies the rotation so the label's current angle
		/// holds for the copied settings. Change notification comes through the font's own OnChange
		/// hook.
		/// </summary>
		protected internal virtual void SetFont([In()]TFont Value)
		{
			FFont.Assign(Value);
			if (this.Angle != 0)
			{
				RSGraphics.RotateFont(this.Font, (float)( this.Angle));
			}
		}
		/// <summary>
		/// Fields are set directly, so alignment, angle and text raise no Changed. FAngle is copied
		/// before Font, so the font setter rotates to the source's angle.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TRSCustomChartLabel)
			{
				FAlignment = ((TRSCustomChartLabel) Source).Alignment;
				FAngle = ((TRSCustomChartLabel) Source).Angle;
				FText = ((TRSCustomChartLabel) Source).Text;
				this.Font = ((TRSCustomChartLabel) Source).Font;
			}
			base.Assign(Source);
		}
		/// <summary>
		/// The text colour is set before FFont.OnChange is hooked, so construction raises no
		/// notification.
		/// </summary>
		public TRSCustomChartLabel()
		{
			FAlignment = TAlignment.taCenter;
			FFont = new TRSDeltaFont();
			Font.Color = TColor.clBlack;
			FFont.OnChange = SenderChanged;
		}
		/// <summary>
		/// Frees the owned font before the base Dispose clears the change handler.
		/// </summary>
		public override void Dispose()
		{
			do 
			{
				if (Disposed_)
				{
					break;
				}
				this.Font.Free();
				base.Dispose();
				Disposed_ = true;
			} while(false);
		}
		[Browsable(false)]
		public TAlignment Alignment
		{
			get
			{
				TAlignment result = FAlignment;
				return result;
			}
			[param: In()]set
			{
				SetAlignment(value);
			}
		}
		[Browsable(false)]
		public string Text
		{
			get
			{
				string result = FText;
				return result;
			}
			[param: In()]set
			{
				SetText(value);
			}
		}
		[Browsable(false)]
		public TFont Font
		{
			get
			{
				TFont result = FFont;
				return result;
			}
			[param: In()]set
			{
				SetFont(value);
			}
		}
		[Browsable(false)]
		public int Angle
		{
			get
			{
				int result = FAngle;
				return result;
			}
			[param: In()]set
			{
				SetAngle(value);
			}
		}
		static TRSCustomChartLabel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
		}

		[CLSCompliant(false), ComVisible(false)]
		public class CustomChartLabelMetaclass: TRSChartGraphic.ChartGraphicMetaclass
		{
			internal static new CustomChartLabelMetaclass Instance;
			public CustomChartLabelMetaclass()
			{
				FInstanceTypeHandle = typeof(TRSCustomChartLabel).TypeHandle;
				FClassParent = TRSChartGraphic.ChartGraphicMetaclass.Instance;
			}
			static CustomChartLabelMetaclass()
			{
				Instance = new CustomChartLabelMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSCustomChartLabel).TypeHandle);
			}
			public override object CreateInstance()
			{
				object result = new TRSCustomChartLabel();
			
				return result;
			}
		}
	}

}
