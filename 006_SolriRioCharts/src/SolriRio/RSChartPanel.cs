/*
 * Draws two kinds of chart panel area: an image area and, built on it, a header or footer area.
 * The image area fits a picture into a rectangle according to its option flags. The header or
 * footer area also takes a band at the top or bottom of that rectangle and writes aligned text in
 * it, rotated by a set angle. Property setters store their field and call Changed(). The picture's
 * and font's OnChange events go to SenderChanged. The nested factory classes create instances and
 * link to a parent factory prototype. Their static constructors first force the panel unit's class
 * constructor to run.
 */
namespace SolriRio
{
	namespace Charts
	{
		using System;
		using System.ComponentModel;
		using System.Runtime.InteropServices;

		using Borland.Delphi;
		using Borland.Vcl;
		using Borland.Vcl.Units;

		using SolriRio.Common;
		using SolriRio.Common.Units;

		#region TRSChartHeader Definition
		[Borland.Delphi.TUnitName("SolriRio.Charts.RSChartPanel")]
		public partial class TRSChartHeader : TRSChartImageArea
		{
			internal void SetAlignment([In] Borland.Vcl.TAlignment Value)
			{
				// Unlike the other setters there is no equality check, so Changed runs on every
				// assignment, even of the same value.
				FAlignment = Value;
				Changed();
			}

			internal void SetAngle([In] int Value)
			{
				float LAngle;

				if (Value != Angle)
				{
					// The comparison uses the raw value and the stored value is reduced: 370
					// stores 10, and -30 stays -30 because the C# remainder keeps the sign.
					FAngle = Value % 360;
					RSGraphics.RotateFont(Font, LAngle = (float)Angle);
					Changed();
				}
			}

			internal void SetFont([In] Borland.Vcl.TFont Value)
			{
				float LAngle;

				// Copies the settings into the owned font instead of keeping Value, then reapplies
				// the current non-zero angle to the copied font.
				FFont.Assign(Value);
				if (Angle != 0)
					RSGraphics.RotateFont(this.Font, LAngle = (float)Angle);
			}

			internal void SetText([In] System.String Value)
			{
				// Null counts as an empty string here, so setting null while Text is "" does
				// nothing.
				if (System.String.CompareOrdinal(Value ?? "", Text ?? "") != 0)
				{
					FText = Value;
					Changed();
				}
			}

			internal void SetHeight([In] int Value)
			{
				if (Value != Height)
				{
					// Font.Height sets the lower limit: with Font.Height 16, a request of 10
					// stores 16.
					if (Value < Font.Height)
						FHeight = Font.Height;
					else
						FHeight = Value;
					Changed();
				}
			}

			internal void SetWidth([In] int Value)
			{
				if (Value != Width)
				{
					FWidth = Value;
					Changed();
				}
			}

			protected internal override void InternalDraw([In] Borland.Vcl.TCanvas Canvas, TRect ARect)
			{
				// Headers take the top Height pixels and footers the bottom ones: with Top 0,
				// Bottom 200 and Height 30, a header gets 0..30 and a footer 170..200.
				if (IsHeader) ARect.Bottom = ARect.Top + Height;
				else ARect.Top = ARect.Bottom - Height;
				base.InternalDraw(Canvas, ARect);
				// True only when Angle % 180 lies from 46 to 134, that is, near vertical. For
				// example, 90 gives true, 200 gives 20 and so false, and -90 stays -90 and so
				// false.
				bool LRota = ((Angle % 180 <= 45) || (Angle % 180 >= 135)) ? 
					false : true
					;
				int X, Y;
				TSize LSize;

				Canvas.Font = Font;
				LSize = Canvas.TextExtent(Text);
				switch (Alignment)
				{
						#region taLeftJustify
					case TAlignment.taLeftJustify:
						X = ARect.Left;
						// For near-vertical text, left alignment puts the text against the bottom
						// of the band instead of the top.
						Y = (LRota) ? ARect.Bottom - LSize.cy : ARect.Top;
						break;
						#endregion

						#region taRightJustify
					// Right alignment ignores the rotation and always starts at the top.
					case TAlignment.taRightJustify:
						Y = ARect.Top;
						X = ARect.Right - LSize.cx;
						break;
						#endregion

						#region taCenter
					// Centered example: a band of 0,0,200,30 has its center at (100,15), and text
					// of 60x12 starts at X 70, Y 9.
					default:
						TPoint LPoint = Types.CenterPoint(ARect);
						X = LPoint.X - LSize.cx / 2;
						Y = LPoint.Y - LSize.cy / 2;
						break;
						#endregion
				}
				// TextRect clips the output to the band, so text longer than the band is cut off.
				Canvas.TextRect(ARect, X, Y, Text);
			}

			protected internal bool IsHeader
			{
				get
				{
					bool @return = FIsHeader;

					return @return;
				}
			}


			#region Members

			/// <summary>
			/// The header fields are copied first and base.Assign then copies the image fields. The
			/// font goes through FFont.Assign, so SetFont's rotation step is skipped.
			/// </summary>
			public override void Assign(System.MarshalByRefObject Source)
			{
				if (Source is TRSChartHeader)
				{
					FAngle = (Source as TRSChartHeader).Angle;
					FText = (Source as TRSChartHeader).Text;
					FAlignment = (Source as TRSChartHeader).Alignment;
					FHeight = (Source as TRSChartHeader).Height;
					FWidth = (Source as TRSChartHeader).Width;
					FFont.Assign((Source as TRSChartHeader).Font);
				}
				base.Assign(Source);
			}

			/// <summary>
			/// The base constructor has already set the image options to ioCenter|ioProportional.
			/// Font = AOwner.Font runs SetFont, which copies the owner font. OnChange is hooked
			/// only after the color and deltas are set, so this setup does not reach SenderChanged.
			/// The height is three times the font size, for example 30 for size 10. The two
			/// ImageOptions steps both pass through SetImageOptions: removing ioCenter leaves
			/// ioProportional, and adding ioStretch then clears ioProportional, so ioStretch alone
			/// remains.
			/// </summary>
			public TRSChartHeader(TRSCustomChartPanel AOwner, bool IsHeader)
			{
				FIsHeader = IsHeader;
				FFont = new SolriRio.Common.TRSDeltaFont();
				if (AOwner != null)
					Font = AOwner.Font;
				if (IsHeader) Font.Color = Borland.Vcl.TColor.clBlue;
				else Font.Color = Borland.Vcl.TColor.clRed;
				if (AOwner != null)
					(Font as SolriRio.Common.TRSDeltaFont).UpdateDeltas(AOwner.Font);
				FFont.OnChange = SenderChanged;
				FHeight = Font.Size * 3;
				FAlignment = Borland.Vcl.TAlignment.taCenter;
				ImageOptions &= ~TImageOptions.ioCenter;
				ImageOptions |= TImageOptions.ioStretch;
				Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
			}

			/// <summary>
			/// Used by the factory's CreateInstance. FIsHeader stays false, so the area draws as a
			/// footer, and the height starts at 0.
			/// </summary>
			public TRSChartHeader()
			{
				FFont = new SolriRio.Common.TRSDeltaFont();
				FFont.OnChange = SenderChanged;
			}

			/// <summary>
			/// Disposed_ keeps the font from being freed twice, and the font is freed before the
			/// base releases its own objects.
			/// </summary>
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Font.Free();
					base.Dispose();
					Disposed_ = true;
				}
			}


			#region Properties

			[DefaultValue(Borland.Vcl.TAlignment.taCenter)]
			[Browsable(true)]
			public Borland.Vcl.TAlignment Alignment
			{
				get
				{
					Borland.Vcl.TAlignment @return = FAlignment;

					return @return;
				}
				[param: In]
				set
				{
					SetAlignment(value);
				}
			}

			[DefaultValue(0)]
			[Browsable(true)]
			public int Angle
			{
				get
				{
					int @return = FAngle;

					return @return;
				}
				[param: In]
				set
				{
					SetAngle(value);
				}
			}

			[Browsable(true)]
			public System.String Text
			{
				get
				{
					System.String @return = FText;

					return @return;
				}
				[param: In]
				set
				{
					SetText(value);
				}
			}

			[Browsable(true)]
			public Borland.Vcl.TFont Font
			{
				get
				{
					Borland.Vcl.TFont @return = FFont;

					return @return;
				}
				[param: In]
				set
				{
					SetFont(value);
				}
			}

			[Browsable(true)]
			public int Height
			{
				get
				{
					int @return = FHeight;

					return @return;
				}
				[param: In]
				set
				{
					SetHeight(value);
				}
			}

			[Browsable(true)]
			public int Width
			{
				get
				{
					int @return = FWidth;

					return @return;
				}
				[param: In]
				set
				{
					SetWidth(value);
				}
			}

			[Browsable(true)]
			public new Borland.Vcl.TBrush Brush
			{
				get
				{
					Borland.Vcl.TBrush @return = base.Brush;

					return @return;
				}
				[param: In]
				set
				{
					base.Brush = value;
				}
			}

			[Browsable(true)]
			public new Borland.Vcl.TPen Pen
			{
				get
				{
					Borland.Vcl.TPen @return = base.Pen;

					return @return;
				}
				[param: In]
				set
				{
					base.Pen = value;
				}
			}

			[Browsable(true)]
			public new Borland.Vcl.TPicture Image
			{
				get
				{
					Borland.Vcl.TPicture @return = base.Image;

					return @return;
				}
				[param: In]
				set
				{
					base.Image = value;
				}
			}

			[Browsable(true)]
			public new TImageOptions ImageOptions
			{
				get
				{
					TImageOptions @return = base.ImageOptions;

					return @return;
				}
				set
				{
					base.ImageOptions = value;
				}
			}

			[DefaultValue((short)(-1))]
			[Browsable(true)]
			public new bool Visible
			{
				get
				{
					bool @return = base.Visible;

					return @return;
				}
				[param: In]
				set
				{
					base.Visible = value;
				}
			}
			#endregion
			#endregion
		}

		#region CLASS: TRSChartHeader
		public partial class TRSChartHeader 
		{
			/// <summary>
			/// Makes sure the panel unit's class constructor has run before this type is used.
			/// </summary>
			static TRSChartHeader()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
			}

			[ComVisible (false)]
			[CLSCompliant (false)]
			public partial class HeaderFactory : TRSChartImageArea.ImageAreaFactory
			{
				/// <summary>
				/// Records the type to create and links to the image area's factory prototype as
				/// its parent.
				/// </summary>
				public HeaderFactory()
				{
					FInstanceTypeHandle = typeof(TRSChartHeader).TypeHandle;
					FClassParent = TRSChartImageArea.ImageAreaFactory.ImageAreaPrototype;
				}
				static HeaderFactory()
				{
					// Sets up the shared prototype, then forces the header class constructor and
					// with it the unit's.
					HeaderPrototype = new TRSChartHeader.HeaderFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartHeader).TypeHandle);
				}
				
				/// <summary>
				/// Unlike CreateInstance, passes the owner and the header or footer role through to
				/// the full constructor.
				/// </summary>
				public  virtual System.Object CreateHeader(TRSCustomChartPanel AOwner, bool IsHeader)
				{
					System.Object @return = new TRSChartHeader(AOwner, IsHeader);
					
					return @return;
				}
				
				public  override System.Object CreateInstance()
				{
					System.Object @return = new TRSChartHeader();
					return @return;
				}
				
			}
			
			
		}
		#endregion


		#endregion

		#region TRSChartImageArea Definition
		[Borland.Delphi.TUnitName("SolriRio.Charts.RSChartPanel")]
		public partial class TRSChartImageArea : TRSChartGraphicArea
		{
			internal void SetImage([In] Borland.Vcl.TPicture Value)
			{
				FImage.Assign(Value);
			}

			/// <summary>
			/// Only a flag that is newly turned on clears the flags that conflict with it. The
			/// checks run in order, so a later one can drop a flag an earlier one kept. For
			/// example, adding ioTiled to ioCenter|ioProportional clears ioCenter and gives
			/// ioProportional|ioTiled.
			/// </summary>
			internal void SetImageOptions(TImageOptions Value)
			{
				if (Value != ImageOptions)
				{
					if ((Value & TImageOptions.ioCenter) != 0 && (ImageOptions & TImageOptions.ioCenter) == 0)
						Value &= ~TImageOptions.ioStretch & ~TImageOptions.ioProportional;
					if ((Value & TImageOptions.ioTiled) != 0 && (ImageOptions & TImageOptions.ioTiled) == 0)
						Value &= ~TImageOptions.ioStretch & ~TImageOptions.ioCenter;
					if ((Value & TImageOptions.ioStretch) != 0 && (ImageOptions & TImageOptions.ioStretch) == 0)
						Value &= ~TImageOptions.ioProportional & ~TImageOptions.ioTiled & ~TImageOptions.ioCenter;
					if ((Value & TImageOptions.ioProportional) != 0 && (ImageOptions & TImageOptions.ioProportional) == 0)
						Value &= ~TImageOptions.ioStretch;
					FImageOptions = Value;
					Changed();
				}
			}

			protected internal override void InternalDraw([In] Borland.Vcl.TCanvas Canvas, TRect ARect)
			{
				base.InternalDraw(Canvas, ARect);
				if (Image.Graphic != null)
				{
					TRect LRect = DestRect(ARect);

					// Tiling uses the size from DestRect as the tile size and starts the tiles at
					// the area's own top-left corner. Otherwise the image is stretched into
					// DestRect.
					if ((ImageOptions & TImageOptions.ioTiled) != 0)
						TiledDraw(Canvas, ARect, Image.Graphic, (LRect.Right - LRect.Left), (LRect.Bottom - LRect.Top), ARect.Left, ARect.Top);
					else
						Canvas.StretchDraw(LRect, Image.Graphic);
				}
			}

			protected internal override void SenderChanged(object Sender)
			{
				TGraphic LGraph;

				// When the picture changes, the ioTransparent flag is applied to the new graphic,
				// except for metafiles and icons.
				if (object.Equals(Sender, Image))
					if ((object) (LGraph = Image.Graphic) != null)
						if (!(LGraph is TMetafile) && !(LGraph is TIcon))
							LGraph.Transparent = (ImageOptions & TImageOptions.ioTransparent) != 0;
				base.SenderChanged(Sender);
			}

			/// <summary>
			/// The image keeps its natural size unless ioStretch is set, or ioProportional is set
			/// and the image is larger than the area. For example, a 400x200 image in a 100x80 area
			/// with ioProportional has Factor 2. The width fills first, giving W 100 and H 50,
			/// which fits. With ioCenter the result is then moved down by (80-50)/2 = 15. A zero
			/// image width or height under ioProportional falls back to filling the area.
			/// </summary>
			protected internal TRect DestRect(TRect ARect)
			{
				int W = Image.Width, H = Image.Height;
				int ImageW = ARect.Right - ARect.Left;
				int ImageH = ARect.Bottom - ARect.Top;
				TRect Result;

				if ((ImageOptions & TImageOptions.ioStretch) != 0 || ((ImageOptions & TImageOptions.ioProportional) != 0 && (W > ImageW || H > ImageH)))
				{
					if ((ImageOptions & TImageOptions.ioProportional) != 0 && W > 0 && H > 0)
					{
						double Factor;

						Factor = (double) W / (double) H;
						if (W > H)
						{
							W = ImageW;
							H = (int)System.Math.Round(ImageW / Factor);
							if (H > ImageH)
							{
								H = ImageH;
								W = (int)System.Math.Round(ImageH * Factor);
							}
						}
						else
						{
							H = ImageH;
							W = (int)System.Math.Round(ImageH * Factor);
							if (W > ImageW)
							{
								W = ImageW;
								H = (int)System.Math.Round(ImageW / Factor);
							}
						}
					}
					else
					{
						W = ImageW;
						H = ImageH;
					}
				}

				Result = Types.Rect(ARect.Left, ARect.Top, ARect.Left + W, ARect.Top + H);
				if ((ImageOptions & TImageOptions.ioCenter) != 0)
					Types.OffsetRect(ref Result, (ImageW - W) / 2, (ImageH - H) / 2);
				return Result;
			}


			#region Members

			/// <summary>
			/// The image area's fields are copied before base.Assign handles the graphic area's
			/// fields.
			/// </summary>
			public override void Assign(System.MarshalByRefObject Source)
			{
				if (Source is TRSChartImageArea)
				{
					FImageOptions = (Source as TRSChartImageArea).ImageOptions;
					FImage.Assign((Source as TRSChartImageArea).Image);
				}
				base.Assign(Source);
			}

			/// <summary>
			/// By default the picture is centered and shrunk proportionally only when it is too
			/// large, and changes to it go to SenderChanged.
			/// </summary>
			public TRSChartImageArea()
			{
				FImage = new Borland.Vcl.TPicture();
				FImage.OnChange = SenderChanged;
				FImageOptions = TImageOptions.ioCenter | TImageOptions.ioProportional;
			}

			/// <summary>
			/// The same Disposed_ guard frees the picture once, before the base dispose runs.
			/// </summary>
			public override void Dispose()
			{
				if (!Disposed_)
				{
					Image.Free();
					base.Dispose();
					Disposed_ = true;
				}
			}


			#region Properties

			[Browsable(false)]
			public Borland.Vcl.TPicture Image
			{
				get
				{
					Borland.Vcl.TPicture @return = FImage;

					return @return;
				}
				[param: In]
				set
				{
					SetImage(value);
				}
			}

			[Browsable(false)]
			public TImageOptions ImageOptions
			{
				get
				{
					TImageOptions @return = FImageOptions;

					return @return;
				}
				set
				{
					SetImageOptions(value);
				}
			}
			#endregion
			#endregion
		}

		#region CLASS: TRSChartImageArea
		public partial class TRSChartImageArea 
		{
			/// <summary>
			/// Makes sure the panel unit's class constructor has run before this type is used.
			/// </summary>
			static TRSChartImageArea()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Charts.Units.RSChartPanel).TypeHandle);
			}

			[ComVisible (false)]
			[CLSCompliant (false)]
			public partial class ImageAreaFactory : TRSChartGraphicArea.ChartGraphicAreaMetaclass
			{
				/// <summary>
				/// Records the type to create and links to the graphic area's factory prototype as
				/// its parent.
				/// </summary>
				public ImageAreaFactory()
				{
					FInstanceTypeHandle = typeof(TRSChartImageArea).TypeHandle;
					FClassParent = TRSChartGraphicArea.ChartGraphicAreaMetaclass.ChartGraphicAreaPrototype;
				}
				static ImageAreaFactory()
				{
					// Sets up the shared prototype, then forces the image area class constructor
					// and with it the unit's.
					ImageAreaPrototype = new TRSChartImageArea.ImageAreaFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRSChartImageArea).TypeHandle);
				}
				
				
				public  override System.Object CreateInstance()
				{
					System.Object @return = new TRSChartImageArea();
					return @return;
				}
				
			}
			
			
		}
		#endregion


		#endregion
	}
}
