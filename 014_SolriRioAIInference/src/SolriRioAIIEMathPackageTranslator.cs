/*
 * Defines the math functions of the inference engine's expression language, each a TIEUserFunction
 * subclass. InitMetaData fills in the localized name, a formatted comment, a usage string and
 * argument-count bounds. Call resolves the FunCall arguments against the given context and stores
 * a value in Result. The variadic arithmetic functions (max, min, minus, plus) accumulate in a
 * double and switch Result to float when certain float arguments are met. Otherwise they round to
 * a 32-bit integer with an explicit range check. random and seed both use the runtime's global
 * RandSeed, so calling seed first makes later random results repeatable.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SolriRio.AI.FuzzyLogic.Units;
using SolriRio.AI.Inference.Units;
using System;
using System.Runtime.InteropServices;

namespace SolriRio.AI.Inference
{
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TLogFunction : TIEUserFunction
	{
		public TLogFunction()
		{
		}

		/// <summary>
		/// The named constructor hands the name to the base, while the parameterless one implicitly
		/// calls the base's parameterless constructor.
		/// </summary>
		public TLogFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Returns the natural logarithm (Ln) of the single argument's numeric value.
			// InitMetaData fixes the count at exactly one, so index 0 is the only one read.
			Result = new TIEValue(Borland.Delphi.Units.System.Ln(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			// FunctionName is assigned before Comment because the format call below embeds it as
			// the second argument.
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:LogFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:LogComment"),
				FunctionName
			});
			ArgumentString = " <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TLog10Function : TIEUserFunction
	{
		public TLog10Function()
		{
		}

		public TLog10Function([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Same shape as the natural log function, but it takes the base-10 logarithm from the
			// VCL Math unit.
			Result = new TIEValue(Borland.Vcl.Units.Math.Log10(FunCall[0].Resolve(Context).AsNumeric));
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:Log10FunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:Log10Comment"),
				FunctionName
			});
			ArgumentString = " <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TMaxFunction : TIEUserFunction
	{
		public TMaxFunction()
		{
		}

		public TMaxFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Result starts as a fresh value and becomes float only when the first argument is
			// float or a float argument supplies a new maximum. So max(1, 2.5) yields float 2.5,
			// but max(3, 2.5) stays integer 3.
			Result = new TIEValue();
			IIEValue iEValue = FunCall[0].Resolve(Context);
			double num = iEValue.AsNumeric;
			if (iEValue.DType == TIEType.dtFloat)
			{
				Result.AsFloat = num;
			}
			// Walks indices 1 to ArgumentCount - 1. num3 is bumped by one so the do-while stops
			// after the last index: with 3 arguments it visits 1 and 2, and with 1 argument the
			// loop is skipped.
			int num2 = 1;
			int num3 = checked(FunCall.ArgumentCount - 1);
			int num4 = num2;
			if (num3 >= num4)
			{
				num3++;
				do
				{
					IIEValue iEValue2 = FunCall[num4].Resolve(Context);
					// The comparison is strict, so on a tie the earlier value and its type are
					// kept.
					if (num < iEValue2.AsNumeric)
					{
						num = iEValue2.AsNumeric;
						if (iEValue2.DType == TIEType.dtFloat)
						{
							Result.AsFloat = num;
						}
					}
					num4++;
				}
				while (num4 != num3);
			}
			if (Result.DType == TIEType.dtFloat)
			{
				Result.AsFloat = num;
			}
			else
			{
				IIEValue obj = Result;
				double value = num;
				// Math.Round rounds halves to even, so 2.5 gives 2. Adding 2^31 and casting to
				// ulong maps the Int32 range onto 0..uint.MaxValue: 2147483648 becomes 4294967296
				// and throws, while -2147483648 becomes 0 and passes.
				long num5 = (long)System.Math.Round(value);
				if ((ulong)(num5 + 2147483648L) > uint.MaxValue)
				{
					throw new OverflowException();
				}
				obj.AsInteger = (int)num5;
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:MaxFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:MaxComment"),
				FunctionName
			});
			ArgumentString = " <numeric-expression>+";
			SetMinArgumentCount(1);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TMinFunction : TIEUserFunction
	{
		public TMinFunction()
		{
		}

		public TMinFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Mirrors max with the comparison reversed: min(4, 1.5) becomes float 1.5, while
			// min(1, 1.5) stays integer 1.
			Result = new TIEValue();
			IIEValue iEValue = FunCall[0].Resolve(Context);
			double num = iEValue.AsNumeric;
			if (iEValue.DType == TIEType.dtFloat)
			{
				Result.AsFloat = num;
			}
			int num2 = 1;
			int num3 = checked(FunCall.ArgumentCount - 1);
			int num4 = num2;
			if (num3 >= num4)
			{
				num3++;
				do
				{
					IIEValue iEValue2 = FunCall[num4].Resolve(Context);
					// The comparison is strict, so on a tie the earlier value and its type are
					// kept.
					if (num > iEValue2.AsNumeric)
					{
						num = iEValue2.AsNumeric;
						if (iEValue2.DType == TIEType.dtFloat)
						{
							Result.AsFloat = num;
						}
					}
					num4++;
				}
				while (num4 != num3);
			}
			if (Result.DType == TIEType.dtFloat)
			{
				Result.AsFloat = num;
			}
			else
			{
				IIEValue obj = Result;
				double value = num;
				// Uses the same half-to-even rounding and Int32 range check as max.
				long num5 = (long)System.Math.Round(value);
				if ((ulong)(num5 + 2147483648L) > uint.MaxValue)
				{
					throw new OverflowException();
				}
				obj.AsInteger = (int)num5;
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:MinFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:MinComment"),
				FunctionName
			});
			ArgumentString = " <numeric-expression>+";
			SetMinArgumentCount(1);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TMinusFunction : TIEUserFunction
	{
		public TMinusFunction()
		{
		}

		public TMinusFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue();
			checked
			{
				// Subtracts every later argument from the first, so minus(10, 3, 2) gives 5. Only
				// float arguments after the first set Result.AsFloat in the loop.
				double num = FunCall[0].Resolve(Context).AsNumeric;
				int num2 = 1;
				int num3 = FunCall.ArgumentCount - 1;
				int num4 = num2;
				if (num3 >= num4)
				{
					num3++;
					do
					{
						IIEValue iEValue = FunCall[num4].Resolve(Context);
						num -= iEValue.AsNumeric;
						// The check runs at every step, so the call throws as soon as the running
						// value becomes infinite or NaN, before the remaining arguments are
						// resolved.
						if (double.IsInfinity(num) || double.IsNaN(num))
						{
							throw new OverflowException();
						}
						if (iEValue.DType == TIEType.dtFloat)
						{
							Result.AsFloat = num;
						}
						num4++;
					}
					while (num4 != num3);
				}
				// A float result returns early. Otherwise the value is rounded and range-checked
				// as in max.
				if (Result.DType == TIEType.dtFloat)
				{
					Result.AsFloat = num;
					return;
				}
				IIEValue obj = Result;
				double value = num;
				long num6 = (long)System.Math.Round(value);
				if ((ulong)(num6 + 2147483648L) > uint.MaxValue)
				{
					throw new OverflowException();
				}
				obj.AsInteger = (int)num6;
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:MinusFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:MinusComment"),
				FunctionName
			});
			ArgumentString = " <numeric-expression>+";
			SetMinArgumentCount(1);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TModFunction : TIEUserFunction
	{
		public TModFunction()
		{
		}

		public TModFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Both arguments are read AsInteger, and C# % truncates toward zero, so the sign
			// follows the dividend: mod(-7, 3) gives -1 and mod(7, -3) gives 1. A zero divisor
			// raises DivideByZeroException. The result is tagged dtInteger explicitly.
			Result = new TIEValue(FunCall[0].Resolve(Context).AsInteger % FunCall[1].Resolve(Context).AsInteger, TIEType.dtInteger);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:ModFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:ModComment"),
				FunctionName
			});
			ArgumentString = " <integer-expression> <integer-expression>";
			SetMaxArgumentCount(2);
			SetMinArgumentCount(2);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TPiFunction : TIEUserFunction
	{
		public TPiFunction()
		{
		}

		public TPiFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Assigns the predefined IEValue.FCPI instead of building a new value from the
			// arguments.
			Result = IEValue.FCPI;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:PiFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:PiComment"),
				FunctionName
			});
			// No minimum is set here, and a maximum of zero is what rules out arguments.
			SetMaxArgumentCount(0);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TPlusFunction : TIEUserFunction
	{
		public TPlusFunction()
		{
		}

		public TPlusFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue();
			// The sum starts at 0.0 and the loop begins at index 0, unlike minus, so every
			// argument is added. plus(1, 2.5) gives float 3.5 and plus(1, 2) gives integer 3. With
			// no arguments the loop is skipped and the sum stays 0.0.
			double num = 0.0;
			checked
			{
				int num2 = 0;
				int num3 = FunCall.ArgumentCount - 1;
				int num4 = num2;
				if (num3 >= num4)
				{
					num3++;
					do
					{
						IIEValue iEValue = FunCall[num4].Resolve(Context);
						num += iEValue.AsNumeric;
						// The running sum is checked after each addition, so an infinite or NaN
						// total throws before later arguments are resolved.
						if (double.IsInfinity(num) || double.IsNaN(num))
						{
							throw new OverflowException();
						}
						if (iEValue.DType == TIEType.dtFloat)
						{
							Result.AsFloat = num;
						}
						num4++;
					}
					while (num4 != num3);
				}
				if (Result.DType == TIEType.dtFloat)
				{
					Result.AsFloat = num;
					return;
				}
				// On the integer path the sum is rounded half to even and must fit Int32, as in
				// max.
				IIEValue obj = Result;
				double value = num;
				long num6 = (long)System.Math.Round(value);
				if ((ulong)(num6 + 2147483648L) > uint.MaxValue)
				{
					throw new OverflowException();
				}
				obj.AsInteger = (int)num6;
			}
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:PlusFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:PlusComment"),
				FunctionName
			});
			// Unlike max, min and minus, no minimum argument count is set for plus.
			ArgumentString = " <numeric-expression>+";
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TRandomFunction : TIEUserFunction
	{
		public TRandomFunction()
		{
		}

		public TRandomFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue();
			int num;
			int num2;
			// With two arguments the first is the lower bound and the second the upper one. The
			// result lies in [low, high - 1], so random(10, 12) gives 10..11, as one argument
			// stays below its bound.
			if (FunCall.ArgumentCount == 2)
			{
				num = FunCall[0].Resolve(Context).AsInteger;
				num2 = FunCall[1].Resolve(Context).AsInteger;
			}
			else if (FunCall.ArgumentCount == 1)
			{
				num = 0;
				num2 = FunCall[0].Resolve(Context).AsInteger;
			}
			else
			{
				num = 0;
				// With no arguments the range is Random(65536) + 0, which gives 0..65535.
				num2 = 65536;
			}
			// The arithmetic is checked, so bounds further apart than Int32.MaxValue throw an
			// OverflowException instead of wrapping.
			Result.AsInteger = checked(Borland.Delphi.Units.System.Random(num2 - num) + num);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:RandomFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:RandomComment"),
				FunctionName
			});
			ArgumentString = " [[<low-integer-expression>] <high-integer-expression>]";
			// Only a maximum of two is set, so zero, one or two arguments are accepted and the
			// branches in Call cover each case.
			SetMaxArgumentCount(2);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TRoundFunction : TIEUserFunction
	{
		public TRoundFunction()
		{
		}

		public TRoundFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. The checked cast
			// to long throws OverflowException for NaN, infinities or values outside the long
			// range. The whole number is then stored back as a double.
			double value = (double)checked((long)System.Math.Round(FunCall[0].Resolve(Context).AsNumeric));
			if (double.IsInfinity(value) || double.IsNaN(value))
			{
				throw new OverflowException();
			}
			Result = new TIEValue(value);
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:RoundFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:RoundComment"),
				FunctionName
			});
			ArgumentString = " <numeric-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	}
	[TUnitName("SolriRio.AI.Inference.MathPackage")]
	public class TSeedFunction : TIEUserFunction
	{
		public TSeedFunction()
		{
		}

		public TSeedFunction([TIEName] string AName) : base(AName)
		{
		}

		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			// Writes the runtime's global RandSeed, which the Random calls in the random function
			// draw from, so the same seed repeats the same sequence. The argument is read
			// AsInteger.
			Borland.Delphi.Units.System.RandSeed = FunCall[0].Resolve(Context).AsInteger;
			// The function's result is the predefined true value, not the seed.
			Result = IEValue.FCTrue;
		}

		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:SeedFunctionName");
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[2]
			{
				Borland.Delphi.Units.System.LoadResString(typeof(Units.MathPackage), "SolriRio.AI.Inference.MathPackage:SeedComment"),
				FunctionName
			});
			ArgumentString = " <integer-expression>";
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

	}
}
