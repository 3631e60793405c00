/*
 * Defines twelve user functions for the inference engine, covering inverse, circular and
 * hyperbolic trigonometry. Each function type has a Call method that resolves its arguments in the
 * given context, computes a double and stores it in Result as a new TIEValue. Its InitMetaData
 * sets the display name, comment, argument string and argument count. A nested metaclass for each
 * type stores itself in a static field of TIEUserFunction.MetaClass and builds instances. Static
 * constructors run in a chain: metaclass, then function type, then the unit type
 * Units.TrigonometryPackage. ASecH, CotH, Csc and CscH check intermediate values and throw
 * OverflowException when one is NaN or infinite.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Units;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference;

namespace SolriRio.AI.Inference
{
#pragma warning disable 219, 414

	/// <remarks>
	/// The following types are declared in this unit:
	/// <para><see cref="SolriRio.AI.Inference.TASecHFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TASinFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TASinHFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TATanFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TATan2Function"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TATanHFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TCosFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TCosHFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TCotFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TCotHFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TCscFunction"/></para>
	/// <para><see cref="SolriRio.AI.Inference.TCscHFunction"/></para>
	/// </remarks>
	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TASecHFunction : TIEUserFunction
	{
		/// <summary>
		/// Computes the inverse hyperbolic secant as ln(1/X + sqrt(1/X² − 1)). It throws
		/// OverflowException rather than return a non-finite intermediate. Example: X = 0.5 gives
		/// Inverse 2, Square 3, Sum 2 + 1.732 = 3.732, and ln 3.732 ≈ 1.317.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			// The inherited Call runs before the argument is read. Result is only assigned at the
			// end, so whatever the base leaves there is replaced when the computation succeeds.
			base.Call(FunCall, Context, ref Result);
			// The argument is an expression, resolved against the current context and read as a
			// number. InitMetaData fixes the count at one, so index 0 is the only argument.
			double X = FunCall[0].Resolve(Context).AsNumeric;
			// Double division does not throw on zero: X = 0 yields positive infinity here. That
			// makes Square infinite, and the check below catches it.
			double Inverse = 1.00000000000000000E+000/X;
			double Square = Inverse*Inverse - 1.00000000000000000E+000;
			// Stops zero and non-finite input before the square root is taken.
			if (double.IsNaN(Square) || double.IsInfinity(Square))
				throw new OverflowException();
			// For |X| > 1, Square is negative; for example, X = 2 gives Inverse 0.5 and Square
			// −0.75. If the root yields NaN in that case, the next check throws.
			double Sum = Inverse + Borland.Delphi.Units.System.Sqrt(Square);
			if (double.IsNaN(Sum) || double.IsInfinity(Sum))
				throw new OverflowException();
			// Sum has been checked as finite before the logarithm is taken.
			Result = new TIEValue(Borland.Delphi.Units.System.Ln(Sum));
		}

		/// <summary>
		/// Fills the function's descriptive metadata. Order matters: Comment is formatted from
		/// FunctionName, so the name must be loaded first.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			// The display name is a resource looked up through the unit type
			// Units.TrigonometryPackage, not a literal in this class.
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ASecHFunctionName");
			// Passes the resource comment text as the first format argument and the just-loaded
			// FunctionName as the second.
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ASecHComment"), FunctionName});
			// Text shown to users for the expected argument; it does not itself limit the count.
			ArgumentString = @" <numeric-expression>";
			// Maximum and minimum are both 1, so the function takes exactly one argument.
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		/// <summary>
		/// Forces the class constructor of Units.TrigonometryPackage to run before this type is
		/// used. The runtime runs a class constructor only once, so the same call from every
		/// function type here has effect only the first time.
		/// </summary>
		static TASecHFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		/// <summary>
		/// Parameterless constructor that the metaclass factory below uses.
		/// </summary>
		public TASecHFunction()
		{
		}

		/// <summary>
		/// Named constructor; the name goes straight to the inherited constructor.
		/// </summary>
		public TASecHFunction([TIEName] string AName) : base(AName)
		{
		}

		/// <summary>
		/// Per-type factory object. Its static constructor stores an instance in a field of TIEUserFunction.MetaClass
		/// before forcing the outer class constructor, so that field is set before the function
		/// type is initialised.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TASecHFunctionClass : TIEUserFunction.MetaClass
		{
			public TASecHFunctionClass()
			{
				// Records which function type this factory stands for.
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TASecHFunction).TypeHandle;
				// Chains this factory beneath the base metaclass instance of TIEUserFunction.
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TASecHFunctionClass()
			{
				// Publishes the factory first, then runs the function type's class constructor,
				// which in turn runs the unit's.
				TIEUserFunction.MetaClass.ASecHFunctionClass = new TASecHFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TASecHFunction).TypeHandle);
			}

			/// <summary>
			/// Creates an instance with the parameterless constructor and returns it as object, so
			/// callers must cast.
			/// </summary>
			public override object __n44d8890f883820620ec58307()
			{
				return new TASecHFunction();
			}

			/// <summary>
			/// Declared virtual rather than override; it builds the function with the given name.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TASecHFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TASinFunction : TIEUserFunction
	{
		/// <summary>
		/// Returns the arcsine of the single argument with no range check of its own. Example: 1
		/// gives π/2 ≈ 1.5708, and 0.5 gives ≈ 0.5236.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			// The base runs first; Result is overwritten on the next line.
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(Borland.Vcl.Units.Math.ArcSin(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ASinFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ASinComment"), FunctionName});
			// One numeric argument, matching the limits set below.
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		/// <summary>
		/// Triggers the shared unit class constructor before this type is first used.
		/// </summary>
		static TASinFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TASinFunction()
		{
		}

		public TASinFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TASinFunctionClass : TIEUserFunction.MetaClass
		{
			public TASinFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TASinFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TASinFunctionClass()
			{
				// Same order as the other factories: store the factory, then initialise
				// TASinFunction.
				TIEUserFunction.MetaClass.ASinFunctionClass = new TASinFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TASinFunction).TypeHandle);
			}

			/// <summary>
			/// Creates an instance with the parameterless constructor.
			/// </summary>
			public override object __n44d8890f883820620ec58307()
			{
				return new TASinFunction();
			}

			/// <summary>
			/// Creates an instance carrying the given name.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TASinFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TASinHFunction : TIEUserFunction
	{
		/// <summary>
		/// Returns the inverse hyperbolic sine of the argument. Example: 1 gives ≈ 0.8814.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(Borland.Vcl.Units.Math.ArcSinh(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ASinHFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ASinHComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			// Exactly one argument.
			SetMinArgumentCount(1);
		}

		static TASinHFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TASinHFunction()
		{
		}

		public TASinHFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TASinHFunctionClass : TIEUserFunction.MetaClass
		{
			public TASinHFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TASinHFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TASinHFunctionClass()
			{
				// Stores the factory in its MetaClass field before TASinHFunction's class
				// constructor runs.
				TIEUserFunction.MetaClass.ASinHFunctionClass = new TASinHFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TASinHFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TASinHFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TASinHFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TATanFunction : TIEUserFunction
	{
		/// <summary>
		/// Returns the arctangent of the argument. Example: 1 gives π/4 ≈ 0.7854.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// The argument is resolved in the current context and passed straight to ArcTan, with
			// no result check.
			Result = new TIEValue(Borland.Delphi.Units.System.ArcTan(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ATanFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ATanComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TATanFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TATanFunction()
		{
		}

		public TATanFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TATanFunctionClass : TIEUserFunction.MetaClass
		{
			public TATanFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TATanFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TATanFunctionClass()
			{
				// Factory is stored before TATanFunction is initialised.
				TIEUserFunction.MetaClass.ATanFunctionClass = new TATanFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TATanFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TATanFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TATanFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TATan2Function : TIEUserFunction
	{
		/// <summary>
		/// Returns the angle of the point (X, Y). The first script argument is X and the second is
		/// Y.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// ArcTan2 takes Y first, so index 1 (Y) comes before index 0 (X). Example: X = −1, Y =
			// 0 gives π ≈ 3.1416; X = 1, Y = 1 gives ≈ 0.7854.
			Result = new TIEValue(Borland.Vcl.Units.Math.ArcTan2(FunCall[1].Resolve(Context).AsNumeric, 
				FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ATan2FunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ATan2Comment"), FunctionName});
			// Documents the argument order that Call relies on: X at index 0, Y at index 1.
			ArgumentString = @" <numeric-expression-X> <numeric-expression-Y>";
			// Maximum and minimum are both 2, the only two-argument function in this unit.
			SetMaxArgumentCount(2);
			SetMinArgumentCount(2);
		}

		static TATan2Function()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TATan2Function()
		{
		}

		public TATan2Function([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TATan2FunctionClass : TIEUserFunction.MetaClass
		{
			public TATan2FunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TATan2Function).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TATan2FunctionClass()
			{
				// Factory is stored before TATan2Function is initialised.
				TIEUserFunction.MetaClass.ATan2FunctionClass = new TATan2FunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TATan2Function).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TATan2Function();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TATan2Function(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TATanHFunction : TIEUserFunction
	{
		/// <summary>
		/// Returns the inverse hyperbolic tangent of the argument without checking the result.
		/// Example: 0.5 gives ≈ 0.5493.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(Borland.Vcl.Units.Math.ArcTanh(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ATanHFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:ATanHComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TATanHFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TATanHFunction()
		{
		}

		public TATanHFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TATanHFunctionClass : TIEUserFunction.MetaClass
		{
			public TATanHFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TATanHFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TATanHFunctionClass()
			{
				// Factory is stored before TATanHFunction is initialised.
				TIEUserFunction.MetaClass.ATanHFunctionClass = new TATanHFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TATanHFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TATanHFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TATanHFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TCosFunction : TIEUserFunction
	{
		/// <summary>
		/// Returns the cosine of the argument, taken in radians. Example: 0 gives 1, and π gives
		/// −1.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(Borland.Delphi.Units.System.Cos(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CosFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CosComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TCosFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TCosFunction()
		{
		}

		public TCosFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TCosFunctionClass : TIEUserFunction.MetaClass
		{
			public TCosFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TCosFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TCosFunctionClass()
			{
				// Factory is stored before TCosFunction is initialised.
				TIEUserFunction.MetaClass.CosFunctionClass = new TCosFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TCosFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TCosFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TCosFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TCosHFunction : TIEUserFunction
	{
		/// <summary>
		/// Returns the hyperbolic cosine of the argument. Example: 0 gives 1, and 1 gives ≈ 1.5431.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(Borland.Vcl.Units.Math.Cosh(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CosHFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CosHComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TCosHFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TCosHFunction()
		{
		}

		public TCosHFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TCosHFunctionClass : TIEUserFunction.MetaClass
		{
			public TCosHFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TCosHFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TCosHFunctionClass()
			{
				// Factory is stored before TCosHFunction is initialised.
				TIEUserFunction.MetaClass.CosHFunctionClass = new TCosHFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TCosHFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TCosHFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TCosHFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TCotFunction : TIEUserFunction
	{
		/// <summary>
		/// Returns the cotangent of the argument. Unlike CotH, the result is wrapped as Cotan
		/// returns it, with no NaN or infinity check. Example: π/4 gives ≈ 1.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue(Borland.Vcl.Units.Math.Cotan(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CotFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CotComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TCotFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TCotFunction()
		{
		}

		public TCotFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TCotFunctionClass : TIEUserFunction.MetaClass
		{
			public TCotFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TCotFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TCotFunctionClass()
			{
				// Factory is stored before TCotFunction is initialised.
				TIEUserFunction.MetaClass.CotFunctionClass = new TCotFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TCotFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TCotFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TCotFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TCotHFunction : TIEUserFunction
	{
		/// <summary>
		/// Computes the hyperbolic cotangent as 1 / tanh(x). It throws OverflowException when the
		/// quotient is not finite.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Example: x = 1 gives tanh ≈ 0.7616 and Value ≈ 1.3130. x = 0 gives tanh 0, so the
			// division yields infinity.
			double Value = 1.00000000000000000E+000/Borland.Vcl.Units.Math.Tanh(FunCall[0].Resolve(Context).AsNumeric);
			// Turns the division by zero at x = 0, and any NaN input, into an exception rather
			// than a stored non-finite value.
			if (double.IsNaN(Value) || double.IsInfinity(Value))
				throw new OverflowException();
			Result = new TIEValue(Value);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CotHFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CotHComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TCotHFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TCotHFunction()
		{
		}

		public TCotHFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TCotHFunctionClass : TIEUserFunction.MetaClass
		{
			public TCotHFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TCotHFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TCotHFunctionClass()
			{
				// Factory is stored before TCotHFunction is initialised.
				TIEUserFunction.MetaClass.CotHFunctionClass = new TCotHFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TCotHFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TCotHFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TCotHFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TCscFunction : TIEUserFunction
	{
		/// <summary>
		/// Computes the cosecant as 1 / cos(π/2 − x), which equals 1 / sin(x). It checks both the
		/// shifted angle and the quotient.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Example: x = π/2 gives Angle 0, cos 1 and Value 1.
			double Angle = 1.5707963267948966192313201402313E+000
				- FunCall[0].Resolve(Context).AsNumeric;
			// Only non-finite input can fail here, since subtracting a finite double from π/2
			// stays finite.
			if (double.IsNaN(Angle) || double.IsInfinity(Angle))
				throw new OverflowException();
			// The double nearest π/2 is not exact, so x = 0 makes the cosine about 6.1e-17. Value
			// is then about 1.6e16, which is finite, so the check below does not throw.
			double Value = 1.00000000000000000E+000/
				Borland.Delphi.Units.System.Cos(Angle);
			if (double.IsNaN(Value) || double.IsInfinity(Value))
				throw new OverflowException();
			Result = new TIEValue(Value);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CscFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CscComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		static TCscFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TCscFunction()
		{
		}

		public TCscFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TCscFunctionClass : TIEUserFunction.MetaClass
		{
			public TCscFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TCscFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TCscFunctionClass()
			{
				// Factory is stored before TCscFunction is initialised.
				TIEUserFunction.MetaClass.CscFunctionClass = new TCscFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TCscFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				return new TCscFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				return new TCscFunction(AName);
			}
		}
	}

	[TUnitName(@"SolriRio.AI.Inference.TrigonometryPackage")]
	public class TCscHFunction : TIEUserFunction
	{
		/// <summary>
		/// Computes the hyperbolic cosecant as 1 / sinh(x) and throws OverflowException when the
		/// quotient is not finite.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Example: x = 1 gives sinh ≈ 1.1752 and Value ≈ 0.8509. x = 0 gives sinh 0 and an
			// infinite quotient.
			double Value = 1.00000000000000000E+000/
				Borland.Vcl.Units.Math.Sinh(FunCall[0].Resolve(Context).AsNumeric);
			// Catches the zero argument and NaN input.
			if (double.IsNaN(Value) || double.IsInfinity(Value))
				throw new OverflowException();
			Result = new TIEValue(Value);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CscHFunctionName");
			Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new object[] {Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), @"SolriRio.AI.Inference.TrigonometryPackage:CscHComment"), FunctionName});
			ArgumentString = @" <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		/// <summary>
		/// Last of the twelve function types to force the shared unit class constructor; only the
		/// first such call across the unit has effect.
		/// </summary>
		static TCscHFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
		}

		public TCscHFunction()
		{
		}

		public TCscHFunction([TIEName] string AName) : base(AName)
		{
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TCscHFunctionClass : TIEUserFunction.MetaClass
		{
			public TCscHFunctionClass()
			{
				FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TCscHFunction).TypeHandle;
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			
			static TCscHFunctionClass()
			{
				// Factory is stored before TCscHFunction is initialised, completing the same chain
				// as every other type here.
				TIEUserFunction.MetaClass.CscHFunctionClass = new TCscHFunctionClass();
				RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TCscHFunction).TypeHandle);
			}

			public override object __n44d8890f883820620ec58307()
			{
				// Creates an instance with the parameterless constructor.
				return new TCscHFunction();
			}

			public virtual object __n44d8890f883820620ec58307([TIEName] string AName)
			{
				// Creates an instance carrying the given name.
				return new TCscHFunction(AName);
			}
		}
	}

#pragma warning restore 219, 414
}
