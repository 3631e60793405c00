/*
 * Three script-callable function classes give an inference engine fuzzy-set operations. One builds
 * a fuzzy set of a chosen shape from numeric arguments. One reduces a fuzzy set to a number or a
 * boolean. One reads points, length, variable name or membership degree from a set. Each class
 * keeps a kind enum: assigning a function name through SetFunctionName picks the kind whose
 * resource-string name matches, and assigning the kind rewrites the help Comment, the
 * ArgumentString and, in two of the classes, the argument count limits; Call then resolves the
 * arguments against the TIEContext and builds the result for the current kind.
 */
using System;
using Borland.Vcl;
using System.CodeDom.Compiler;
using SolriRio.AI.Inference.Units;


namespace SolriRio.AI.Inference
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	using Borland.Delphi;

	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
	public partial class TCreateFuzzyShapeFunction : TIEUserFunction
	{
		/// <summary>
		/// Current shape kind. Only the parameterless constructor writes it directly; everywhere
		/// else it goes through SetCreateFuzzyShapeFunctionType, so the help text and argument
		/// limits stay in step with it.
		/// </summary>
		internal TCreateFuzzyShapeFunctionType FCreateFuzzyShapeFunctionType;
		/// <summary>
		/// Stores the new kind, then the switch reads it back through the property. It sets the
		/// help comment from the resource comment and the current FunctionName, the argument
		/// syntax, and the allowed argument range. Growth and decline take exactly two arguments,
		/// PI two or three, triangle exactly three, beta two to four. A value outside the listed
		/// cases stores the kind but leaves the previous comment and limits in place.
		/// </summary>
		internal void SetCreateFuzzyShapeFunctionType([In] TCreateFuzzyShapeFunctionType Value)
		{
			FCreateFuzzyShapeFunctionType = Value;
			switch (CreateFuzzyShapeFunctionType)
			{
				case TCreateFuzzyShapeFunctionType.fsGrowthShape:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GrowthShapeComment), FunctionName});
					ArgumentString = " <numeric-expression> <numeric-expression> ";
					SetMaxArgumentCount(2);
					SetMinArgumentCount(2);
					break;
				case TCreateFuzzyShapeFunctionType.fsDeclineShape:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.DeclineShapeComment), FunctionName});
					ArgumentString = " <numeric-expression> <numeric-expression> ";
					SetMaxArgumentCount(2);
					SetMinArgumentCount(2);
					break;
				case TCreateFuzzyShapeFunctionType.fsPIShape:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.PIShapeComment), FunctionName});
					ArgumentString = " [ <center-numeric-expression> <range-numeric-expression> ] |  [ <left-numeric-expression> <center-numeric-expression> <right-numeric-expression> ]";
					SetMaxArgumentCount(3);
					SetMinArgumentCount(2);
					break;
				case TCreateFuzzyShapeFunctionType.fsTriangleShape:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.TriangleShapeComment), FunctionName});
					ArgumentString = " <left-numeric-expression> <center-numeric-expression> <right-numeric-expression> ";
					SetMaxArgumentCount(3);
					SetMinArgumentCount(3);
					break;
				case TCreateFuzzyShapeFunctionType.fsBetaShape:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.BetaShapeComment), FunctionName});
					ArgumentString = " <center-numeric-expression> <range-numeric-expression> [ <inflection-numeric-expression> [ <weight-numeric-expression> ]]";
					SetMaxArgumentCount(4);
					SetMinArgumentCount(2);
					break;
			}
		}

		/// <summary>
		/// Creates the result as a new fuzzy set named after the call text, with no variable, and
		/// attaches the engine, cast to the fuzzy parser interface, as its parser before filling
		/// it. The first two arguments are resolved as numbers up front for every kind, which the
		/// minimum of two arguments set for each kind allows. MinValue and MaxValue are simply the
		/// first and second arguments; what they mean depends on the kind.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			Result = new TIEValue((SolriRio.AI.FuzzyLogic.IFuzzySet) new TIEFuzzySet(null, FunCall.ToString()));
			Result.AsFuzzy.Parser = (SolriRio.AI.FuzzyLogic.IFuzzyParser)(TInferenceEngine)(object) Context.Engine;
			double MinValue = FunCall[0].Resolve(Context).AsNumeric;
			double MaxValue = FunCall[1].Resolve(Context).AsNumeric;
			switch (CreateFuzzyShapeFunctionType)
			{
				case TCreateFuzzyShapeFunctionType.fsGrowthShape:
					// Growth and decline span from the first to the second argument, with the
					// midpoint halfway between. For example, arguments 0 and 10 give 0 + (10 - 0)
					// / 2 = 5. The final flag is true for growth and false for decline.
					Result.AsFuzzy.CreateCurveValues(7, MinValue, MaxValue, MinValue + (MaxValue - MinValue) / 2, true);
					break;
				case TCreateFuzzyShapeFunctionType.fsDeclineShape:
					Result.AsFuzzy.CreateCurveValues(7, MinValue, MaxValue, MinValue + (MaxValue - MinValue) / 2, false);
					break;
				case TCreateFuzzyShapeFunctionType.fsPIShape:
					// With three arguments (left, center, right) they are passed in the order
					// first, third, second. With two (center, range) the range is passed before
					// the center.
					if (FunCall.ArgumentCount == 3)
					{
						Result.AsFuzzy.CreatePIFunctionValues(7, MinValue, FunCall[2].Resolve(Context).AsNumeric, MaxValue);
					}
					else
						Result.AsFuzzy.CreatePIFunctionValues(7, MaxValue, MinValue);
					break;
				case TCreateFuzzyShapeFunctionType.fsTriangleShape:
					// The three arguments are passed in call order; the third is resolved only
					// here because this kind requires exactly three.
					Result.AsFuzzy.CreateTriangleFunctionValues(MinValue, MaxValue, FunCall[2].Resolve(Context).AsNumeric);
					break;
				case TCreateFuzzyShapeFunctionType.fsBetaShape:
					// Beta passes the second argument (range) before the first (center), and
					// forwards the optional third and fourth arguments when they are present.
					switch (FunCall.ArgumentCount)
					{
						case 2:
							// Without an inflection argument, half the width (the second argument)
							// is used, e.g. arguments 10 and 4 give 4 / 2 = 2.
							Result.AsFuzzy.CreateBetaCurveFunctionValues(7, MaxValue, MinValue, MaxValue / 2);
							break;
						case 3:
							Result.AsFuzzy.CreateBetaCurveFunctionValues(7, MaxValue, MinValue, FunCall[2].Resolve(Context).AsNumeric);
							break;
						case 4:
							Result.AsFuzzy.CreateBetaCurveFunctionValues(7, MaxValue, MinValue, FunCall[2].Resolve(Context).AsNumeric, FunCall[3].Resolve(Context).AsNumeric);
							break;
					}
					break;
			}
		}
		
		/// <summary>
		/// A name equal to the current one is ignored, so the kind is not re-applied. After the
		/// base setter stores the name, the first matching resource name selects the kind. Its
		/// setter then rebuilds the comment, which embeds the new name because the base call ran
		/// first. A name matching none of them keeps the previous kind.
		/// </summary>
		protected internal override void SetFunctionName([In] [TIEName()] System.String Value)
		{
			if (FunctionName != Value)
			{
				base.SetFunctionName(Value);
				if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GrowthShapeFunctionName))
					CreateFuzzyShapeFunctionType = TCreateFuzzyShapeFunctionType.fsGrowthShape;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.DeclineShapeFunctionName))
					CreateFuzzyShapeFunctionType = TCreateFuzzyShapeFunctionType.fsDeclineShape;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.PIShapeFunctionName))
					CreateFuzzyShapeFunctionType = TCreateFuzzyShapeFunctionType.fsPIShape;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.TriangleShapeFunctionName))
					CreateFuzzyShapeFunctionType = TCreateFuzzyShapeFunctionType.fsTriangleShape;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.BetaShapeFunctionName))
					CreateFuzzyShapeFunctionType = TCreateFuzzyShapeFunctionType.fsBetaShape;
			}
		}
		
		/// <summary>
		/// The kind field is set without its setter, so this line produces no help text or limits.
		/// Assigning the growth name afterwards is what can select a kind and its metadata through
		/// SetFunctionName.
		/// </summary>
		public TCreateFuzzyShapeFunction() : base()
		{
			FCreateFuzzyShapeFunctionType = TCreateFuzzyShapeFunctionType.fsDeclineShape;
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GrowthShapeFunctionName);
		}
		
		/// <summary>
		/// Setting this property always rebuilds the help comment, argument syntax and limits, even
		/// when the value does not change.
		/// </summary>
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public TCreateFuzzyShapeFunctionType CreateFuzzyShapeFunctionType
		{
			get
			{
				return FCreateFuzzyShapeFunctionType;
			}
			[param: In]
			set
			{
				SetCreateFuzzyShapeFunctionType(value);
			}
			
		}

		/// <summary>
		/// Forces the resource unit's static initialization to run before this class is used, since
		/// the constructors and setters load resource strings from it.
		/// </summary>
		static TCreateFuzzyShapeFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyLogicPackage).TypeHandle);
		}
		
		/// <summary>
		/// Adds no setup of its own beyond the base constructor.
		/// </summary>
		public TCreateFuzzyShapeFunction([TIEName()] System.String AName) : base(AName)
		{
		}
	}

	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
	public partial class TDefuzzifyFunction : TIEUserFunction
	{
		/// <summary>
		/// Current defuzzification kind; changed through SetDefuzzifyFunctionType except in the
		/// parameterless constructor.
		/// </summary>
		internal TDefuzzifyFunctionType FDefuzzifyFunctionType;
		/// <summary>
		/// Updates only the help comment and argument syntax; the one-argument limit, which is the
		/// same for every kind, is set in InitMetaData. All kinds accept a fact id, a fact or a
		/// fuzzy value.
		/// </summary>
		internal void SetDefuzzifyFunctionType([In] TDefuzzifyFunctionType Value)
		{
			FDefuzzifyFunctionType = Value;
			switch (DefuzzifyFunctionType)
			{
				case TDefuzzifyFunctionType.dftMoment:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.MomentComment), FunctionName});
					ArgumentString = " <fact-id-expression> | <fact-expression> | <fuzzy-value-expression> ";
					break;
				case TDefuzzifyFunctionType.dftMaximum:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.MaximumComment), FunctionName});
					ArgumentString = " <fact-id-expression> | <fact-expression> | <fuzzy-value-expression> ";
					break;
				case TDefuzzifyFunctionType.dftUndecidable:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.UndecidableComment), FunctionName});
					ArgumentString = " <fact-id-expression> | <fact-expression> | <fuzzy-value-expression> ";
					break;
				case TDefuzzifyFunctionType.dftCompatibilityIndex:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.CompatibilityIndexComment), FunctionName});
					ArgumentString = " <fact-id-expression> | <fact-expression> | <fuzzy-value-expression> ";
					break;
			}
		}

		/// <summary>
		/// Turns the single argument into a fuzzy set through the helper, then reduces it according
		/// to the kind. Moment gives the center of gravity and maximum gives the mean of maxima.
		/// Undecidable gives the shared true or false constant, and the last kind gives the set's
		/// compatibility index.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			SolriRio.AI.FuzzyLogic.IFuzzySet fs = IEHelperFunctions.GetFuzzySetFromValue(FunCall[0], Context);
			switch (DefuzzifyFunctionType)
			{
				case TDefuzzifyFunctionType.dftMoment:
					Result = new TIEValue(fs.CenterOfGravity());
					break;
				case TDefuzzifyFunctionType.dftMaximum:
					Result = new TIEValue(fs.MeanOfMaxima());
					break;
				case TDefuzzifyFunctionType.dftUndecidable:
					if (fs.IsUndecidable())
						Result = IEValue.FCTrue;
					else Result = IEValue.FCFalse;
					break;
				case TDefuzzifyFunctionType.dftCompatibilityIndex:
					Result = new TIEValue(fs.CompatibilityIndex);
					break;
			}
		}
		
		/// <summary>
		/// Same name-to-kind mapping as in the shape function: unchanged names are ignored and
		/// unmatched names keep the current kind.
		/// </summary>
		protected internal override void SetFunctionName([In] [TIEName()] System.String Value)
		{
			if (FunctionName != Value)
			{
				base.SetFunctionName(Value);
				if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.MomentFunctionName))
					DefuzzifyFunctionType = TDefuzzifyFunctionType.dftMoment;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.MaximumFunctionName))
					DefuzzifyFunctionType = TDefuzzifyFunctionType.dftMaximum;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.UndecidableFunctionName))
					DefuzzifyFunctionType = TDefuzzifyFunctionType.dftUndecidable;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.CompatibilityIndexFunctionName))
					DefuzzifyFunctionType = TDefuzzifyFunctionType.dftCompatibilityIndex;
			}
		}
		
		/// <summary>
		/// As in the shape function, the field is set directly, here to maximum, and the moment
		/// name is assigned afterwards.
		/// </summary>
		public TDefuzzifyFunction() : base()
		{
			FDefuzzifyFunctionType = TDefuzzifyFunctionType.dftMaximum;
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.MomentFunctionName);
		}
		
		/// <summary>
		/// Fixes the argument count at exactly one for every kind, which Call relies on when it
		/// reads the first argument.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			SetMaxArgumentCount(1);
			SetMinArgumentCount(1);
		}

		/// <summary>
		/// Setting this property always rebuilds the comment and argument syntax, even when the
		/// value does not change.
		/// </summary>
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public TDefuzzifyFunctionType DefuzzifyFunctionType
		{
			get
			{
				return FDefuzzifyFunctionType;
			}
			[param: In]
			set
			{
				SetDefuzzifyFunctionType(value);
			}
			
		}

		/// <summary>
		/// Runs the resource unit's static initialization before this class loads its names and
		/// comments.
		/// </summary>
		static TDefuzzifyFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyLogicPackage).TypeHandle);
		}
		
		public TDefuzzifyFunction([TIEName()] System.String AName) : base(AName)
		{
		}
	}

	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.FuzzyLogicPackage")]
	public partial class TGetFuzzyFunction : TIEUserFunction
	{
		/// <summary>
		/// Current reader kind; written through SetGetFuzzyFunctionType except in the parameterless
		/// constructor.
		/// </summary>
		internal TGetFuzzyFunctionType FGetFuzzyFunctionType;
		/// <summary>
		/// Sets the comment, syntax and limits for each kind. The whole set, its length and its
		/// variable take one argument. The x and y readers take an integer index, and the
		/// membership reader takes a numeric point, so those take two arguments each.
		/// </summary>
		internal void SetGetFuzzyFunctionType([In] TGetFuzzyFunctionType Value)
		{
			FGetFuzzyFunctionType = Value;
			switch (GetFuzzyFunctionType)
			{
				case TGetFuzzyFunctionType.gffGetFs:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsComment), FunctionName});
					ArgumentString = " <fact-expression> | <fact-id-expression> | <fuzzy-value-expression>";
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
					break;
				case TGetFuzzyFunctionType.gffGetFsLength:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsLengthComment), FunctionName});
					ArgumentString = " <fact-expression> | <fact-id-expression> | <fuzzy-value-expression>";
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
					break;
				case TGetFuzzyFunctionType.gffGetFsX:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsXComment), FunctionName});
					ArgumentString = " <fact-expression> | <fact-id-expression> | <fuzzy-value-expression> <integer-expression> ";
					SetMaxArgumentCount(2);
					SetMinArgumentCount(2);
					break;
				case TGetFuzzyFunctionType.gffGetFsY:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsYComment), FunctionName});
					ArgumentString = " <fact-expression> | <fact-id-expression> | <fuzzy-value-expression> <integer-expression> ";
					SetMaxArgumentCount(2);
					SetMinArgumentCount(2);
					break;
				case TGetFuzzyFunctionType.gffGetFsVariable:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsVariableComment), FunctionName});
					ArgumentString = " <fact-expression> | <fact-id-expression> | <fuzzy-value-expression>";
					SetMaxArgumentCount(1);
					SetMinArgumentCount(1);
					break;
				case TGetFuzzyFunctionType.gffGetFsValue:
					Comment = Borland.Vcl.Units.SysUtils.Format(IEConsts.CommentFormat, new System.Object[]{Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsValueComment), FunctionName});
					ArgumentString = " <fact-expression> | <fact-id-expression> | <fuzzy-value-expression> <numeric-expression> ";
					SetMaxArgumentCount(2);
					SetMinArgumentCount(2);
					break;
			}
		}

		/// <summary>
		/// Converts the first argument to a fuzzy set through the helper, then reads from it
		/// according to the kind.
		/// </summary>
		protected internal override void Call([In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			SolriRio.AI.FuzzyLogic.IFuzzySet fs = IEHelperFunctions.GetFuzzySetFromValue(FunCall[0], Context);
			switch (GetFuzzyFunctionType)
			{
				case TGetFuzzyFunctionType.gffGetFs:
					// Copies every point of the set into a new singletons vector created with the
					// engine, as (x, y) value pairs in index order. A set with no points gives an
					// empty vector.
					TSingletonsVector res = new TSingletonsVector((TInferenceEngine)(object) Context.Engine);
					for (int i = 0; i < fs.Count; i++)
						res.Add(new TIEValue(fs[i]), new TIEValue(fs.get_YValues(i)));
					Result = new TIEValue((ISingletonsVector) res);
					break;
				case TGetFuzzyFunctionType.gffGetFsLength:
					// The length is returned tagged as an integer, not as a plain number.
					Result = new TIEValue(fs.Count, TIEType.dtInteger);
					break;
				case TGetFuzzyFunctionType.gffGetFsX:
					// The index is the second argument resolved as an integer and goes to the
					// set's indexer with no range check here. This case returns the x value at
					// that index; the next case returns the membership value at the same index.
					Result = new TIEValue(fs[FunCall[1].Resolve(Context).AsInteger]);
					break;
				case TGetFuzzyFunctionType.gffGetFsY:
					Result = new TIEValue(fs.get_YValues(FunCall[1].Resolve(Context).AsInteger));
					break;
				case TGetFuzzyFunctionType.gffGetFsVariable:
					// Returns the name of the set's variable, typed as a string.
					Result = new TIEValue(fs.Variable.Name, TIEType.dtString);
					break;
				case TGetFuzzyFunctionType.gffGetFsValue:
					// Evaluates the set's degree of membership at the numeric second argument.
					Result = new TIEValue(fs.DegreeOfMembership(FunCall[1].Resolve(Context).AsNumeric));
					break;
			}
		}
		
		/// <summary>
		/// Same mapping as in the other classes: the base setter runs first, the first matching
		/// resource name selects the kind, and unmatched or unchanged names keep the current kind.
		/// </summary>
		protected internal override void SetFunctionName([In] [TIEName()] System.String Value)
		{
			if (FunctionName != Value)
			{
				base.SetFunctionName(Value);
				if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsFunctionName))
					GetFuzzyFunctionType = TGetFuzzyFunctionType.gffGetFs;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsLengthFunctionName))
					GetFuzzyFunctionType = TGetFuzzyFunctionType.gffGetFsLength;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsXFunctionName))
					GetFuzzyFunctionType = TGetFuzzyFunctionType.gffGetFsX;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsYFunctionName))
					GetFuzzyFunctionType = TGetFuzzyFunctionType.gffGetFsY;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsVariableFunctionName))
					GetFuzzyFunctionType = TGetFuzzyFunctionType.gffGetFsVariable;
				else if (FunctionName == Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsValueFunctionName))
					GetFuzzyFunctionType = TGetFuzzyFunctionType.gffGetFsValue;
			}
		}
		
		/// <summary>
		/// The field is set to length directly, then the whole-set name is assigned, following the
		/// pattern of the other two classes.
		/// </summary>
		public TGetFuzzyFunction() : base()
		{
			FGetFuzzyFunctionType = TGetFuzzyFunctionType.gffGetFsLength;
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.FuzzyLogicPackage), Units.FuzzyLogicPackage.GetFsFunctionName);
		}
		
		/// <summary>
		/// Each assignment re-runs the setter, rebuilding the help comment and argument limits.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public TGetFuzzyFunctionType GetFuzzyFunctionType
		{
			get
			{
				return FGetFuzzyFunctionType;
			}
			[param: In]
			set
			{
				SetGetFuzzyFunctionType(value);
			}
			
		}

		/// <summary>
		/// Runs the resource unit's static initialization before this class reads its resource
		/// strings.
		/// </summary>
		static TGetFuzzyFunction()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FuzzyLogicPackage).TypeHandle);
		}
		
		public TGetFuzzyFunction([TIEName()] System.String AName) : base(AName)
		{
		}
	}
}
