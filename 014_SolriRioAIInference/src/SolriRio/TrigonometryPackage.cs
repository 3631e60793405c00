/*
 * Implements numeric functions for the inference engine: angle-unit conversions, Euclidean,
 * squared and Manhattan distances between two equal-length lists, and a two-argument hypotenuse.
 * Each function is a TIEUserFunction subclass whose InitMetaData sets its resource-loaded name,
 * formatted comment, argument text and argument count. Its Call resolves the arguments in the
 * given TIEContext, computes a double and replaces Result with a new TIEValue. Each class has a
 * nested MetaClass holding a static Instance and factory methods that build new function objects,
 * with or without a name. Static constructors chain from each MetaClass to its function class and
 * on to the TrigonometryPackage unit class, so that unit's initialisation runs before any function
 * here is used. FloatCheck is the shared guard that turns NaN or infinite intermediate results
 * into an OverflowException.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio
{
	namespace AI
	{
		namespace Inference
		{
			/// <summary>
			/// Shared guard for the hand-written arithmetic below: the factor-based conversions and
			/// the distance loops pass values through Finite, so a NaN or infinity stops evaluation
			/// instead of being stored in a result.
			/// </summary>
			internal static class FloatCheck
			{
				/// <summary>
				/// Returns true for every ordinary double, including zero, negative numbers and
				/// subnormals, and false only for NaN, positive infinity and negative infinity.
				/// </summary>
				internal static bool IsFinite(double value) => !(double.IsNaN(value) || double.IsInfinity(value));

				/// <summary>
				/// Returns the value unchanged when it is finite; otherwise throws. This lets a
				/// check wrap an expression inline, for example sum = Finite(sum + x).
				/// </summary>
				internal static double Finite(double value)
				{
					if (double.IsNaN(value) || double.IsInfinity(value))
					{
						// An OverflowException is thrown for NaN too, not only for infinities, so
						// callers see a single exception type for any non-finite value.
						throw new System.OverflowException();
					}
					return value;
				}
			}
			
			/* Unit SolriRio.AI.Inference.TrigonometryPackage */
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TCycleRadFunction : TIEUserFunction
			{
				/// <summary>
				/// Class-level companion of TCycleRadFunction. It holds one shared Instance,
				/// records the runtime type it creates and its parent metaclass, and supplies
				/// factory methods that build new function objects.
				/// </summary>
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// Assigned once by the static constructor below. Code that reads it before
					/// this class's static initialisation has run would see null, but any access to
					/// the field triggers that initialisation first.
					/// </summary>
					public static SolriRio.AI.Inference.TCycleRadFunction.MetaClass Instance;
					/// <summary>
					/// Links this metaclass to the concrete type it creates and to
					/// TIEUserFunction's metaclass as its parent. Reading the parent's Instance
					/// runs that class's static constructor if it has not run yet, so the parent
					/// link is never left unset because of initialisation order.
					/// </summary>
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TCycleRadFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					/// <summary>
					/// Creates the instance stored in Instance first, then forces the outer class's
					/// static constructor to run.
					/// </summary>
					static MetaClass()
					{
						// Instance is set before the outer class's static constructor is forced.
						// Any code in that constructor chain that reads MetaClass.Instance
						// therefore finds it already populated. With the two lines swapped, that
						// code would see null.
						Instance = new SolriRio.AI.Inference.TCycleRadFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TCycleRadFunction).TypeHandle);
					}
					
					/// <summary>
					/// Parameterless factory that overrides the base metaclass. Each call returns a
					/// fresh TCycleRadFunction built through the public parameterless constructor,
					/// so callers never share function objects through this method.
					/// </summary>
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TCycleRadFunction());
					}
					
					/// <summary>
					/// Named factory. It is declared virtual rather than override, so it starts a
					/// new slot here. The name is handed unchanged to the TCycleRadFunction(AName)
					/// constructor.
					/// </summary>
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TCycleRadFunction(AName));
					}
				}
				
				/// <summary>
				/// Evaluates one call. The single argument is resolved in Context and read as a
				/// number, converted with the Delphi Math CycleToRad (cycles times 2π), and the
				/// result replaces Result.
				/// </summary>
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					// The base step runs before any argument is resolved. Result is then
					// overwritten below, so whatever the base leaves in Result does not survive
					// this method.
					base.Call(FunCall, Context, ref Result);
					// Worked example: an argument of 0.5 becomes 0.5 × 2π ≈ 3.14159, and 1 becomes
					// about 6.28319. The library result is wrapped directly, with no FloatCheck
					// step.
					Result = new SolriRio.AI.Inference.TIEValue(Borland.Vcl.Units.Math.CycleToRad(FunCall[0].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					// The base metadata is set up first, and the fields below then overwrite the
					// name, comment, argument text and counts with this function's own values.
					base.InitMetaData();
					// The user-visible function name comes from a resource string keyed under the
					// TrigonometryPackage unit, not from a literal in code.
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:CycleRadFunctionName");
					// Comment is built through IEConsts.CommentFormat from the comment resource
					// and the FunctionName just loaded. FunctionName must therefore be assigned
					// first, or the formatted text would use the base value.
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:CycleRadComment"), FunctionName});
					// Argument description shown with the function name. The leading space
					// separates it from the name when the two are joined.
					ArgumentString = " <numeric-expression>";
					// Maximum and minimum are both 1, so the function takes exactly one argument.
					// Call relies on this when it reads FunCall[0] without checking the count.
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
				}
				
				/// <summary>
				/// Forces the TrigonometryPackage unit class's static constructor, so the unit's
				/// initialisation has run before any member of this function type is first used.
				/// </summary>
				static TCycleRadFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TCycleRadFunction() : base()
				{
				}
				
				/// <summary>
				/// The name is passed straight to the TIEUserFunction constructor. This is the
				/// constructor the named MetaClass factory calls.
				/// </summary>
				public TCycleRadFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Scales a single numeric argument by a fixed factor of about 10/9. Otherwise it
			/// follows the same metadata, metaclass and initialisation pattern as the other
			/// one-argument functions.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TDegGradFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// The shared metaclass object for TDegGradFunction. It is created by the
					/// static constructor below before the function class's own static
					/// initialisation is triggered.
					/// </summary>
					public static SolriRio.AI.Inference.TDegGradFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TDegGradFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					/// <summary>
					/// Same ordering as the other metaclasses: Instance is created first, then the
					/// function class's static constructor runs, which in turn runs the unit
					/// class's.
					/// </summary>
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TDegGradFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TDegGradFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TDegGradFunction());
					}
					
					/// <summary>
					/// Named factory for TDegGradFunction, separate from the overridden
					/// parameterless one.
					/// </summary>
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TDegGradFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					// The product is checked with FloatCheck.Finite, so an input large enough to
					// overflow, or a NaN input, throws OverflowException instead of producing a
					// value. Example: 90 × 1.1111111111111112 ≈ 100, and 45 gives about 50.
					Result = new SolriRio.AI.Inference.TIEValue(FloatCheck.Finite(1.1111111111111112 * FunCall[0].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DegGradFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DegGradComment"), FunctionName});
					ArgumentString = " <numeric-expression>";
					SetMaxArgumentCount(1);
					// The maximum is set before the minimum, and both are 1.
					SetMinArgumentCount(1);
				}
				
				static TDegGradFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TDegGradFunction() : base()
				{
				}
				
				public TDegGradFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Converts a single numeric argument with the Delphi Math DegToRad, x × π / 180, and
			/// follows the common metadata and metaclass pattern.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TDegRadFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					public static SolriRio.AI.Inference.TDegRadFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TDegRadFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TDegRadFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TDegRadFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TDegRadFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TDegRadFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					// Example: 180 becomes π ≈ 3.14159, and 90 becomes about 1.5708. As with the
					// other library-backed conversions, the result is wrapped without a FloatCheck
					// step.
					Result = new SolriRio.AI.Inference.TIEValue(Borland.Vcl.Units.Math.DegToRad(FunCall[0].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DegRadFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DegRadComment"), FunctionName});
					ArgumentString = " <numeric-expression>";
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
				}
				
				static TDegRadFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TDegRadFunction() : base()
				{
				}
				
				public TDegRadFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Computes the Euclidean distance between two lists of equal length. It compares
			/// elements position by position, sums the squared differences and returns the square
			/// root.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TDistanceFunction : TIEUserFunction
			{
				/// <summary>
				/// Metaclass for TDistanceFunction. Its factories return new TDistanceFunction
				/// objects, and its parent link points at TIEUserFunction's metaclass.
				/// </summary>
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					public static SolriRio.AI.Inference.TDistanceFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TDistanceFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TDistanceFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TDistanceFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TDistanceFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TDistanceFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					// Runs the base step before either list is resolved, as in every Call override
					// in this file.
					base.Call(FunCall, Context, ref Result);
					
					// Both arguments are resolved as lists before any element is read. The
					// elements are resolved one by one later, inside the loop.
					SolriRio.AI.Inference.IValueVector vector1 = FunCall[0].Resolve(Context).AsList;
					SolriRio.AI.Inference.IValueVector vector2 = FunCall[1].Resolve(Context).AsList;
					// Lists of different lengths are rejected with an EIEException whose message
					// comes from the IEConsts resources. No element is resolved in that case.
					if (vector1.ValueCount != vector2.ValueCount)
					{
						throw new SolriRio.AI.Inference.EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SMultifieldLengthMismatch"));
					}
					
					double sum = 0.0;
					// Index of the last element. For two empty lists this is -1, the loop does not
					// run, and the result is sqrt(0) = 0.
					int last = checked(vector1.ValueCount - 1);
					for (int i = 0; i <= last; i++)
					{
						// Each element is resolved in Context and read as a number. The difference
						// itself is not checked, but a NaN or infinite difference makes the
						// squared term non-finite, and the check on the next line catches it.
						double difference = vector1[i].Resolve(Context).AsNumeric - vector2[i].Resolve(Context).AsNumeric;
						// The running sum is checked after every term, so the first overflow or
						// NaN throws OverflowException and the loop stops at that index.
						sum = FloatCheck.Finite(sum + difference * difference);
					}
					
					// The sum is finite and never negative here, so the square root is defined.
					// Example: (1, 2) and (4, 6) give differences -3 and -4, squares 9 and 16, a
					// sum of 25 and a distance of 5.
					Result = new SolriRio.AI.Inference.TIEValue(Borland.Delphi.Units.System.Sqrt(sum));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DistanceFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DistanceComment"), FunctionName});
					ArgumentString = " <multifield-expression-1> <multifield-expression-2>";
					SetMaxArgumentCount(2);
					SetMinArgumentCount(2);
				}
				
				static TDistanceFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TDistanceFunction() : base()
				{
				}
				
				public TDistanceFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Same loop as TDistanceFunction, but it returns the sum of squared differences
			/// without taking the square root.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TDistanceSqrFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// The single metaclass object for TDistanceSqrFunction, filled in by the
					/// static constructor that follows.
					/// </summary>
					public static SolriRio.AI.Inference.TDistanceSqrFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TDistanceSqrFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TDistanceSqrFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TDistanceSqrFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TDistanceSqrFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TDistanceSqrFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					
					SolriRio.AI.Inference.IValueVector vector1 = FunCall[0].Resolve(Context).AsList;
					SolriRio.AI.Inference.IValueVector vector2 = FunCall[1].Resolve(Context).AsList;
					// The length check comes before the loop. A mismatch throws EIEException even
					// when the shorter list is empty.
					if (vector1.ValueCount != vector2.ValueCount)
					{
						throw new SolriRio.AI.Inference.EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SMultifieldLengthMismatch"));
					}
					
					double sum = 0.0;
					// With ValueCount 0 this becomes -1, and an empty pair of lists yields 0.
					int last = checked(vector1.ValueCount - 1);
					for (int i = 0; i <= last; i++)
					{
						double difference = vector1[i].Resolve(Context).AsNumeric - vector2[i].Resolve(Context).AsNumeric;
						// The overflow check is applied to the accumulated value, so a single huge
						// difference such as 1e200 fails here once it is squared.
						sum = FloatCheck.Finite(sum + difference * difference);
					}
					
					// Example: (1, 2) and (4, 6) give 9 + 16 = 25, the square of the
					// TDistanceFunction result of 5.
					Result = new SolriRio.AI.Inference.TIEValue(sum);
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DistanceSqrFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:DistanceSqrComment"), FunctionName});
					ArgumentString = " <multifield-expression-1> <multifield-expression-2>";
					SetMaxArgumentCount(2);
					// Exactly two arguments are required, both of which Call reads as lists.
					SetMinArgumentCount(2);
				}
				
				static TDistanceSqrFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TDistanceSqrFunction() : base()
				{
				}
				
				public TDistanceSqrFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Computes the Manhattan distance: the sum of absolute element-wise differences of two
			/// equal-length lists.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TDistanceManhattanFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// Shared metaclass object for TDistanceManhattanFunction.
					/// </summary>
					public static SolriRio.AI.Inference.TDistanceManhattanFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TDistanceManhattanFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TDistanceManhattanFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TDistanceManhattanFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TDistanceManhattanFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TDistanceManhattanFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					
					SolriRio.AI.Inference.IValueVector vector1 = FunCall[0].Resolve(Context).AsList;
					SolriRio.AI.Inference.IValueVector vector2 = FunCall[1].Resolve(Context).AsList;
					// Unequal lengths throw the same SMultifieldLengthMismatch EIEException as the
					// other distance functions.
					if (vector1.ValueCount != vector2.ValueCount)
					{
						throw new SolriRio.AI.Inference.EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SMultifieldLengthMismatch"));
					}
					
					double sum = 0.0;
					// For two empty lists the loop body never runs and the result is 0.
					int last = checked(vector1.ValueCount - 1);
					for (int i = 0; i <= last; i++)
					{
						// Unlike the squared-distance loops, the difference is checked on its own,
						// so a NaN or infinite difference throws here, before the absolute value
						// is taken.
						double difference = FloatCheck.Finite(vector1[i].Resolve(Context).AsNumeric - vector2[i].Resolve(Context).AsNumeric);
						// The absolute value and the new sum are each checked in turn. Any
						// non-finite step throws OverflowException and ends the loop.
						sum = FloatCheck.Finite(sum + FloatCheck.Finite(System.Math.Abs(difference)));
					}
					
					// Example: (1, 2) and (4, 6) give |−3| + |−4| = 7, compared with 5 for the
					// Euclidean distance.
					Result = new SolriRio.AI.Inference.TIEValue(sum);
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ManhattanDistanceFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:ManhattanDistanceComment"), FunctionName});
					ArgumentString = " <multifield-expression-1> <multifield-expression-2>";
					SetMaxArgumentCount(2);
					SetMinArgumentCount(2);
				}
				
				static TDistanceManhattanFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TDistanceManhattanFunction() : base()
				{
				}
				
				public TDistanceManhattanFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Scales a single numeric argument by 0.9. This is the reverse of TDegGradFunction's
			/// factor, so applying one after the other gives back the input, up to rounding.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TGradDegFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// Metaclass instance for TGradDegFunction, created before the function class's
					/// static constructor is forced.
					/// </summary>
					public static SolriRio.AI.Inference.TGradDegFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TGradDegFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TGradDegFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TGradDegFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TGradDegFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TGradDegFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					// The product is guarded by FloatCheck.Finite, so a NaN input throws
					// OverflowException. Example: 100 × 0.9 = 90, and 50 gives 45.
					Result = new SolriRio.AI.Inference.TIEValue(FloatCheck.Finite(0.9 * FunCall[0].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:GradDegFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:GradDegComment"), FunctionName});
					ArgumentString = " <numeric-expression>";
					SetMaxArgumentCount(1);
					// The minimum is also 1, so a call with zero or two arguments is outside the
					// declared range.
					SetMinArgumentCount(1);
				}
				
				static TGradDegFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TGradDegFunction() : base()
				{
				}
				
				public TGradDegFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Converts a single numeric argument with the Delphi Math GradToRad, x × π / 200,
			/// using the common function pattern.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TGradRadFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					public static SolriRio.AI.Inference.TGradRadFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TGradRadFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TGradRadFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TGradRadFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TGradRadFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TGradRadFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					// Example: 200 becomes π ≈ 3.14159, and 100 becomes about 1.5708. The library
					// result is wrapped without a FloatCheck step.
					Result = new SolriRio.AI.Inference.TIEValue(Borland.Vcl.Units.Math.GradToRad(FunCall[0].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:GradRadFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:GradRadComment"), FunctionName});
					ArgumentString = " <numeric-expression>";
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
				}
				
				static TGradRadFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TGradRadFunction() : base()
				{
				}
				
				public TGradRadFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Takes two numeric arguments and returns the Delphi Math Hypot of them, the square
			/// root of x² + y².
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class THypotenuseFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// Metaclass instance for THypotenuseFunction, set before its function class is
					/// initialised.
					/// </summary>
					public static SolriRio.AI.Inference.THypotenuseFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.THypotenuseFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.THypotenuseFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.THypotenuseFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.THypotenuseFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.THypotenuseFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					// The first argument is resolved before the second, then both go to Hypot.
					// Example: 3 and 4 give 5, and 5 and 12 give 13.
					Result = new SolriRio.AI.Inference.TIEValue(Borland.Vcl.Units.Math.Hypot(FunCall[0].Resolve(Context).AsNumeric, FunCall[1].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:HypotenuseFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:HypotenuseComment"), FunctionName});
					// The X and Y labels match the order in which Call reads FunCall[0] and
					// FunCall[1].
					ArgumentString = " <numeric-expression-X> <numeric-expression-Y>";
					SetMaxArgumentCount(2);
					// Both counts are 2, so exactly two arguments are accepted, matching the two
					// indexes Call reads.
					SetMinArgumentCount(2);
				}
				
				static THypotenuseFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public THypotenuseFunction() : base()
				{
				}
				
				public THypotenuseFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Converts a single numeric argument with the Delphi Math RadToCycle, x / (2π), the
			/// reverse of TCycleRadFunction.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TRadCycleFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// Metaclass instance for TRadCycleFunction, filled in by the static
					/// constructor below.
					/// </summary>
					public static SolriRio.AI.Inference.TRadCycleFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TRadCycleFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TRadCycleFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TRadCycleFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TRadCycleFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TRadCycleFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					// Example: 2π ≈ 6.28319 becomes 1, and π becomes 0.5. The library result is
					// wrapped without a FloatCheck step.
					Result = new SolriRio.AI.Inference.TIEValue(Borland.Vcl.Units.Math.RadToCycle(FunCall[0].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:RadCycleFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:RadCycleComment"), FunctionName});
					ArgumentString = " <numeric-expression>";
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
				}
				
				static TRadCycleFunction()
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TRadCycleFunction() : base()
				{
				}
				
				public TRadCycleFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
			/// <summary>
			/// Converts a single numeric argument with the Delphi Math RadToDeg, x × 180 / π, the
			/// reverse of TDegRadFunction.
			/// </summary>
			[ Borland.Delphi.TUnitName("SolriRio.AI.Inference.TrigonometryPackage") ]
			public class TRadDegFunction : TIEUserFunction
			{
				[System.CLSCompliant(false)]
				[System.Runtime.InteropServices.ComVisible(false)]
				public class MetaClass : SolriRio.AI.Inference.TIEUserFunction.MetaClass
				{
					/// <summary>
					/// Metaclass instance for TRadDegFunction, created before its function class's
					/// static constructor runs.
					/// </summary>
					public static SolriRio.AI.Inference.TRadDegFunction.MetaClass Instance;
					public MetaClass()
					{
						FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TRadDegFunction).TypeHandle;
						FClassParent = SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
					}
					
					static MetaClass()
					{
						Instance = new SolriRio.AI.Inference.TRadDegFunction.MetaClass();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TRadDegFunction).TypeHandle);
					}
					
					public override System.Object __n44d8890f883820620ec58307()
					{
						 return (new SolriRio.AI.Inference.TRadDegFunction());
					}
					
					public virtual System.Object __n44d8890f883820620ec58307([TIEName] System.String AName)
					{
						 return (new SolriRio.AI.Inference.TRadDegFunction(AName));
					}
				}
				
				protected internal override void Call([In] IFunCall FunCall, SolriRio.AI.Inference.TIEContext Context, ref SolriRio.AI.Inference.IIEValue Result)
				{
					base.Call(FunCall, Context, ref Result);
					// Example: π becomes 180, and 1 becomes about 57.2958. Like the other
					// library-backed conversions, the value is wrapped directly.
					Result = new SolriRio.AI.Inference.TIEValue(Borland.Vcl.Units.Math.RadToDeg(FunCall[0].Resolve(Context).AsNumeric));
				}
				
				public override void InitMetaData()
				{
					base.InitMetaData();
					FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:RadDegFunctionName");
					Comment = Borland.Vcl.Units.SysUtils.Format(SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage), "SolriRio.AI.Inference.TrigonometryPackage:RadDegComment"), FunctionName});
					ArgumentString = " <numeric-expression>";
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
				}
				
				static TRadDegFunction()
				{
					// Like every function class here, this one forces the TrigonometryPackage
					// unit's static initialisation on first use.
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.TrigonometryPackage).TypeHandle);
				}
				
				public TRadDegFunction() : base()
				{
				}
				
				public TRadDegFunction([TIEName] System.String AName) : base(AName)
				{
				}
			}
		}
	}
}
