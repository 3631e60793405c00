/*
 * Models a rectangle that reports its changes through a single OnChange handler. TRSCustomRect
 * stores one TRect. Its Left, Top, Right, Bottom, Height and Width properties all route through
 * GetSize and SetSize by a numeric index. MoveTo, Translate, Scale, Assign and the BoundsRect
 * setter write the rectangle directly and then call Change. TRSObjectRect and TObjectSize
 * re-declare some of those properties as browsable with a default of 0: TRSObjectRect the four
 * edges, TObjectSize the edges plus Height and Width. Each class has a nested Meta class whose
 * static Instance holds its type handle and creates new instances.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
    [Borland.Delphi.TUnitName("SolriRio.Common.RSGraphics")]
    public partial class TRSCustomRect : System.MarshalByRefObject, Borland.Vcl.__n529e580687b6b2426e710764
		{
			/// <summary>
			/// The single store behind all six size properties; Height and Width are derived from
			/// it, not kept separately.
			/// </summary>
			internal Borland.Vcl.TRect FBoundsRect;
			/// <summary>
			/// Holds at most one handler, because the OnChange event's add replaces it rather than
			/// combining.
			/// </summary>
			internal Borland.Vcl.TNotifyEvent FOnChange;
			[System.CLSCompliantAttribute(false)]
			[System.Runtime.InteropServices.ComVisibleAttribute(false)]
			public partial class MetaTRSCustomRect : Borland.Delphi.__na21253d601aa31a4612b438b {
				/// <summary>
				/// Created by the static constructor; the subclass meta classes point FClassParent
				/// at it.
				/// </summary>
				public static MetaTRSCustomRect Instance;
				public MetaTRSCustomRect() {
					FInstanceTypeHandle = typeof(TRSCustomRect).TypeHandle;
				}
				
				/// <summary>
				/// Creates a fresh TRSCustomRect with the parameterless constructor; subclass meta
				/// classes override it to create their own type.
				/// </summary>
				public virtual object __n44d8890f883820620ec58307() {
					return (object) new TRSCustomRect();
				}
				
				static MetaTRSCustomRect() {
					Instance = new SolriRio.Common.TRSCustomRect.MetaTRSCustomRect();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TRSCustomRect).TypeHandle);
				}
			}
			
			/// <summary>
			/// Each mutator below ends here; with no handler assigned it does nothing.
			/// </summary>
			protected internal virtual void Change() {
				if ((FOnChange != null))
				{
					FOnChange(this);
				}
			}
			
			/// <summary>
			/// Index selects the value: 0 Left, 1 Top, 2 Right, 3 Bottom, 4 Bottom minus Top, and
			/// any other value Right minus Left. For example, with Left 10, Top 20, Right 50 and
			/// Bottom 80, index 4 gives 60 and index 5 gives 40.
			/// </summary>
			protected internal virtual int GetSize([System.Runtime.InteropServices.In()] int Index) {
				int Result;
				switch (Index)
				{
					case 0:
						Result = BoundsRect.Left;
						break;
					case 1:
						Result = BoundsRect.Top;
						break;
					case 2:
						Result = BoundsRect.Right;
						break;
					case 3:
						Result = BoundsRect.Bottom;
						break;
					case 4:
						Result = (BoundsRect.Bottom - BoundsRect.Top);
						break;
					default:
						Result = (BoundsRect.Right - BoundsRect.Left);
						break;
				}
				return Result;
			}
			
			protected internal virtual void SetSize([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] int Value) {
				// Comparing with the current value first means assigning an unchanged value fires
				// no Change.
				if ((Value != GetSize(Index)))
				{
					switch (Index)
					{
						case 0:
							FBoundsRect.Left = Value;
							break;
						case 1:
							FBoundsRect.Top = Value;
							break;
						case 2:
							FBoundsRect.Right = Value;
							break;
						case 3:
							FBoundsRect.Bottom = Value;
							break;
						case 4:
							// Height keeps Top fixed and moves Bottom: with Top 20, setting Height
							// to 30 gives Bottom 50.
							FBoundsRect.Bottom = (BoundsRect.Top + Value);
							break;
						default:
							// Width likewise keeps Left and moves Right; this default branch also
							// catches any index other than 0 to 4.
							FBoundsRect.Right = (BoundsRect.Left + Value);
							break;
					}
					Change();
				}
			}
			
			/// <summary>
			/// Unlike SetSize, this fires Change even when the new rectangle equals the old one.
			/// </summary>
			protected internal virtual void SetBoundsRect([System.Runtime.InteropServices.In()] Borland.Vcl.TRect Value) {
				FBoundsRect = Value;
				Change();
			}
			
			/// <summary>
			/// Copies only the bounds from another TRSCustomRect or any subclass and fires Change;
			/// any other source goes to TPersistentHelper.Assign.
			/// </summary>
			public virtual void Assign(System.MarshalByRefObject Source) {
				if ((Source is TRSCustomRect))
				{
					FBoundsRect = (Source as TRSCustomRect).BoundsRect;
					Change();
				}
				else
				{
					Borland.Vcl.TPersistentHelper.Assign(this, Source);
				}
			}
			
			public virtual void MoveTo(int X, int Y) {
				// Moves the top-left corner to X,Y while keeping width and height; no Change fires
				// when the corner is already there.
				if (((X != BoundsRect.Left) || (Y != BoundsRect.Top)))
				{
					// Right must be computed before Left is overwritten, since it uses the old
					// Left. For example, with Left 10 and Right 50, MoveTo(20, y) gives Right 20 +
					// 50 - 10 = 60; Bottom follows the same pattern.
					FBoundsRect.Right = (((X + FBoundsRect.Right) - FBoundsRect.Left));
					FBoundsRect.Left = X;
					FBoundsRect.Bottom = (((Y + FBoundsRect.Bottom) - FBoundsRect.Top));
					FBoundsRect.Top = Y;
					Change();
				}
			}
			
			/// <summary>
			/// Shifts both edges on each axis by the same amount, so the size is kept; Change fires
			/// once, and only if DX or DY is nonzero.
			/// </summary>
			public virtual void Translate(int DX, int DY) {
				if ((DX != 0))
				{
					FBoundsRect.Left = (FBoundsRect.Left + DX);
					FBoundsRect.Right = (FBoundsRect.Right + DX);
				}
				if ((DY != 0))
				{
					FBoundsRect.Top = (FBoundsRect.Top + DY);
					FBoundsRect.Bottom = (FBoundsRect.Bottom + DY);
				}
				if (((DX != 0) || (DY != 0)))
				{
					Change();
				}
			}
			
			public virtual void Scale(int DX, int DY) {
				// The new bounds come from HelperFunctions.ScaleRect with DX and DY; Change fires
				// on every call, whatever the result.
				FBoundsRect = SolriRio.Common.Units.HelperFunctions.ScaleRect(BoundsRect, DX, DY);
				Change();
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public Borland.Vcl.TRect BoundsRect
			{
				get
				{
					Borland.Vcl.TRect result = FBoundsRect;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					SetBoundsRect(value);
				}
			}
			
			/// <summary>
			/// The accessor pair is marked Synchronized, so reads and writes of the handler lock on
			/// this instance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public Borland.Vcl.TNotifyEvent get_OnChange() {
				Borland.Vcl.TNotifyEvent Result = FOnChange;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public void set_OnChange(Borland.Vcl.TNotifyEvent Value) {
				FOnChange = Value;
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public event Borland.Vcl.TNotifyEvent OnChange {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					// Subscribing replaces any previous handler, so only the most recently added
					// one is called.
					set_OnChange(value);
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					// Removal clears the handler only if it is the one currently stored; removing
					// any other delegate does nothing.
					if ((get_OnChange() == value))
						set_OnChange(null);
				}
			}

			/// <summary>
			/// Left through Width are views over BoundsRect using SetSize indexes 0 to 5, and are
			/// hidden from the designer in this class.
			/// </summary>
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Left
			{
				get
				{
					int Result;
					Result = GetSize(0);
					return Result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					// Setting Left moves only the left edge, so the width changes; MoveTo keeps
					// the size instead.
					SetSize((int)0, value);
				}
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Top
			{
				get
				{
					int Result;
					Result = GetSize(1);
					return Result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					SetSize((int)1, value);
				}
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Right
			{
				get
				{
					int Result;
					Result = GetSize(2);
					return Result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					SetSize((int)2, value);
				}
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Bottom
			{
				get
				{
					int Result;
					Result = GetSize(3);
					return Result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					SetSize(3, value);
				}
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Height
			{
				get
				{
					int Result;
					Result = GetSize(4);
					return Result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					SetSize((int)4, value);
				}
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public int Width
			{
				get
				{
					int Result;
					Result = GetSize(5);
					return Result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					SetSize((int)5, value);
				}
			}

			/// <summary>
			/// The persistence hooks below delegate to TPersistentHelper; the explicit interface
			/// members forward to these virtual methods, so subclass overrides also apply through
			/// the interface.
			/// </summary>
			protected internal  virtual void AssignTo(System.MarshalByRefObject Dest) {
				Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
			}
			void Borland.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest) { this.AssignTo((System.MarshalByRefObject)Dest); }
			
			protected internal  virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
				Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
			}
			void Borland.Vcl.__n529e580687b6b2426e710764.DefineProperties(Borland.Vcl.TFiler Filer) { this.DefineProperties((Borland.Vcl.TFiler)Filer); }
			
			protected internal  virtual System.MarshalByRefObject GetOwner() {
				System.MarshalByRefObject Result;
				Result = Borland.Vcl.TPersistentHelper.GetOwner(this);
				return Result;
			}
			System.MarshalByRefObject Borland.Vcl.__n529e580687b6b2426e710764.GetOwner() { return this.GetOwner(); }
			
			public TRSCustomRect() {
				// Sets up the persistent base state through TPersistentHelper.Create; the bounds
				// are not assigned here.
				Borland.Vcl.TPersistentHelper.Create(this);
			}
			
			public virtual string GetNamePath() {
				string Result;
				Result = Borland.Vcl.TPersistentHelper.GetNamePath(this);
				return Result;
			}
			
			public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
				Borland.Vcl.IDesignerNotify Result;
				Result = Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
				return Result;
			}
			
			public void Free() {
				// Free and the class-info methods below forward to TObjectHelper with this
				// instance or the meta class value.
				Borland.Delphi.TObjectHelper.Free(this);
			}
			
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
			public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
				return Borland.Delphi.TObjectHelper.ClassType(this);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static string ClassName(TRSCustomRect.MetaTRSCustomRect Self)
			{
				return Borland.Delphi.TObjectHelper.ClassName(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static bool ClassNameIs(TRSCustomRect.MetaTRSCustomRect Self, [System.Runtime.InteropServices.In()] string Name)
			{
				return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
			public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TRSCustomRect.MetaTRSCustomRect Self)
			{
				return Borland.Delphi.TObjectHelper.ClassParent(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static System.Type ClassInfo(TRSCustomRect.MetaTRSCustomRect Self)
			{
				return Borland.Delphi.TObjectHelper.ClassInfo(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static bool InheritsFrom(TRSCustomRect.MetaTRSCustomRect Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
			{
				return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static System.Reflection.MemberInfo MethodAddress(TRSCustomRect.MetaTRSCustomRect Self, [System.Runtime.InteropServices.In()] string AName)
			{
				return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			}
			
			[Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.ClassMethodStatic)]
			public static string MethodName(TRSCustomRect.MetaTRSCustomRect Self, System.Reflection.MemberInfo ACode)
			{
				return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
				return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message) {
				Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TRSCustomRect() {
				// Runs the RSGraphics unit type's static constructor before this class is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
			}
		}
		
		[Borland.Delphi.TUnitName("SolriRio.Common.RSGraphics")]
		public partial class TRSObjectRect : SolriRio.Common.TRSCustomRect
		{
			[System.CLSCompliantAttribute(false)]
			[System.Runtime.InteropServices.ComVisibleAttribute(false)]
			public partial class MetaTRSObjectRect : SolriRio.Common.TRSCustomRect.MetaTRSCustomRect {
				public static MetaTRSObjectRect Instance;
				public MetaTRSObjectRect() {
					FInstanceTypeHandle = typeof(TRSObjectRect).TypeHandle;
					// Reading the base Instance runs the MetaTRSCustomRect static constructor, so
					// the parent link is set before this meta object is used.
					FClassParent = SolriRio.Common.TRSCustomRect.MetaTRSCustomRect.Instance;
				}
				
				public override object __n44d8890f883820620ec58307() {
					// Creates a TRSObjectRect, so code holding this meta object gets the subclass.
					return (object) new TRSObjectRect();
				}
				
				static MetaTRSObjectRect() {
					Instance = new SolriRio.Common.TRSObjectRect.MetaTRSObjectRect();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TRSObjectRect).TypeHandle);
				}
			}
			/// <summary>
			/// Re-declared with new only to change attributes: it appears in the designer with
			/// default 0. Reads and writes go straight to the base property, so SetSize and Change
			/// still apply. Height and Width stay hidden for this class.
			/// </summary>
			[System.ComponentModel.DefaultValueAttribute(0)]
			[System.ComponentModel.BrowsableAttribute(true)]
			public new int Left
			{
				get
				{
					int result = base.Left;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Left = value;
				}
			}

			[System.ComponentModel.DefaultValueAttribute(0)]
			[System.ComponentModel.BrowsableAttribute(true)]
			public new int Top
			{
				get
				{
					int result = base.Top;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Top = value;
				}
			}
			[System.ComponentModel.DefaultValueAttribute(0)]
			[System.ComponentModel.BrowsableAttribute(true)]
			public new int Right
			{
				get
				{
					int result = base.Right;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Right = value;
				}
			}
			[System.ComponentModel.DefaultValueAttribute(0)]
			[System.ComponentModel.BrowsableAttribute(true)]
			public new int Bottom
			{
				get
				{
					int result = base.Bottom;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Bottom = value;
				}
			}
			
			static TRSObjectRect() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
			}
			
			/// <summary>
			/// Runs the TRSCustomRect constructor implicitly and adds nothing.
			/// </summary>
			public TRSObjectRect() {
			}
		}
		
		[Borland.Delphi.TUnitName("SolriRio.Common.RSGraphics")]
		public partial class TObjectSize : SolriRio.Common.TRSCustomRect
		{
			[System.CLSCompliantAttribute(false)]
			[System.Runtime.InteropServices.ComVisibleAttribute(false)]
			public partial class MetaTObjectSize : SolriRio.Common.TRSCustomRect.MetaTRSCustomRect {
				public static MetaTObjectSize Instance;
				public MetaTObjectSize() {
					FInstanceTypeHandle = typeof(TObjectSize).TypeHandle;
					// Links the class chain to the TRSCustomRect meta instance, as
					// MetaTRSObjectRect does.
					FClassParent = SolriRio.Common.TRSCustomRect.MetaTRSCustomRect.Instance;
				}
				
				public override object __n44d8890f883820620ec58307() {
					return (object) new TObjectSize();
				}
				
				static MetaTObjectSize() {
					Instance = new SolriRio.Common.TObjectSize.MetaTObjectSize();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.TObjectSize).TypeHandle);
				}
			}
			
			/// <summary>
			/// Unlike TRSObjectRect, this class also exposes Height and Width alongside the four
			/// edges.
			/// </summary>
			[System.ComponentModel.BrowsableAttribute(true)]
			[System.ComponentModel.DefaultValueAttribute(0)]
			public new int Left
			{
				get
				{
					int result = base.Left;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Left = value;
				}
			}

			[System.ComponentModel.DefaultValueAttribute(0)]
			[System.ComponentModel.BrowsableAttribute(true)]
			public new int Top
			{
				get
				{
					int result = base.Top;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Top = value;
				}
			}
			[System.ComponentModel.BrowsableAttribute(true)]
			[System.ComponentModel.DefaultValueAttribute(0)]
			public new int Right
			{
				get
				{
					int result = base.Right;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Right = value;
				}
			}
			[System.ComponentModel.BrowsableAttribute(true)]
			[System.ComponentModel.DefaultValueAttribute(0)]
			public new int Bottom
			{
				get
				{
					int result = base.Bottom;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					base.Bottom = value;
				}
			}

			[System.ComponentModel.DefaultValueAttribute(0)]
			[System.ComponentModel.BrowsableAttribute(true)]
			public new int Height
			{
				get
				{
					int result = base.Height;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					// Passes to the base property, so Top stays and Bottom moves to Top plus the
					// value.
					base.Height = value;
				}
			}
			[System.ComponentModel.DefaultValueAttribute(0)]
			[System.ComponentModel.BrowsableAttribute(true)]
			public new int Width
			{
				get
				{
					int result = base.Width;
					return result;
				}
				
				[param: System.Runtime.InteropServices.In()]
				set
				{
					// Passes to the base property, so Left stays and Right moves to Left plus the
					// value.
					base.Width = value;
				}
			}
			
			static TObjectSize() {
				// Runs the RSGraphics unit type's static constructor before this class is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSGraphics).TypeHandle);
			}
			
			public TObjectSize() {
			}
		}
}
