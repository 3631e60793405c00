/*
 * Serves as the inference engine's function for reading the universe of discourse of a fuzzy
 * variable: its range as text, its lower bound, its upper bound or its units. One class covers all
 * four forms; UniverseOfDiscourseFunctionType picks which, and SetFunctionName chooses it by
 * matching the function name against four resource names, while the type's setter rewrites Comment
 * and ArgumentString to match. Call resolves its single argument to a fuzzy variable, either by
 * looking up a defined type by name or by taking the variable a fuzzy value belongs to, then
 * returns a new value holding the chosen property.
 */
using System;
using System.ComponentModel;
namespace SolriRio.AI.Inference
{
	[global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.FuzzyLogicPackage")]
	public partial class TUniverseOfDiscourseFunction : global::SolriRio.AI.Inference.TIEUserFunction
	{
		/// <summary>
		/// Selects which of the four results Call returns.
		/// </summary>
		internal TUniverseOfDiscourseFunctionType FUniverseOfDiscourseFunctionType;
		/// <summary>
		/// Stores the type, then builds Comment from CommentFormat with that form's resource
		/// description and the current function name; all four forms share one ArgumentString. Any
		/// other value leaves Comment and ArgumentString unchanged.
		/// </summary>
		internal void SetUniverseOfDiscourseFunctionType([global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType Value)
		{
			{
				this.FUniverseOfDiscourseFunctionType = Value;
				switch (this.UniverseOfDiscourseFunctionType)
				{
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGet:
						{
							this.Comment = global::Borland.Vcl.Units.SysUtils.Format(global::SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new object[] { global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODComment"), this.FunctionName });
							this.ArgumentString = " <fuzzy-type-expression> | <fuzzy-fact-expression> | <fuzzy-fact-id-expression>";
							break;
						}
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetFrom:
						{
							this.Comment = global::Borland.Vcl.Units.SysUtils.Format(global::SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new object[] { global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODFromComment"), this.FunctionName });
							this.ArgumentString = " <fuzzy-type-expression> | <fuzzy-fact-expression> | <fuzzy-fact-id-expression>";
							break;
						}
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetTo:
						{
							this.Comment = global::Borland.Vcl.Units.SysUtils.Format(global::SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new object[] { global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODToComment"), this.FunctionName });
							this.ArgumentString = " <fuzzy-type-expression> | <fuzzy-fact-expression> | <fuzzy-fact-id-expression>";
							break;
						}
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetUnits:
						{
							this.Comment = global::Borland.Vcl.Units.SysUtils.Format(global::SolriRio.AI.Inference.Units.IEConsts.CommentFormat, new object[] { global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODUnitsComment"), this.FunctionName });
							this.ArgumentString = " <fuzzy-type-expression> | <fuzzy-fact-expression> | <fuzzy-fact-id-expression>";
							break;
						}
				}
			}
		}
		protected internal override void Call([global::System.Runtime.InteropServices.InAttribute()] global::SolriRio.AI.Inference.IFunCall FunCall, global::SolriRio.AI.Inference.TIEContext Context, ref global::SolriRio.AI.Inference.IIEValue Result)
		{
			{
				// Result is used twice: first for the resolved argument, then replaced by a new
				// value holding the answer.
				base.Call(FunCall, Context, ref Result);
				Result = FunCall[0].Resolve(Context);
				global::SolriRio.AI.FuzzyLogic.IFuzzyVariable Var2;
				switch (Result.DType)
				{
					case global::SolriRio.AI.Inference.TIEType.dtString:
					case global::SolriRio.AI.Inference.TIEType.dtAtom:
						{
							// A string or atom is taken as the name of a defined type in the
							// engine's DefinedTypes, and that type's fuzzy variable is used.
							Var2 = ((global::SolriRio.AI.Inference.TInferenceEngine)Context.Engine).DefinedTypes.get_Item(Result.AsString).FuzzyType;
							break;
						}

					case global::SolriRio.AI.Inference.TIEType.dtFuzzy:
						{
							// A fuzzy value gives the variable it belongs to.
							Var2 = Result.AsFuzzy.Variable;
							break;
						}

					default:
						{
							// Any other argument type raises EIEException naming the actual type
							// and the accepted ones, atom, string and fuzzy, joined by ", ".
							throw global::SolriRio.Common.ERSException.CreateFmt((global::SolriRio.Common.ERSException.MetaClass)global::SolriRio.AI.Inference.EIEException.MetaClass.Instance, global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.IEConsts), "SolriRio.AI.Inference.IEConsts:SInvalidArgType"), new object[] { global::SolriRio.AI.Inference.Units.IEHelperFunctions.GetIETypeName(Result.DType), global::SolriRio.AI.Inference.Units.IEHelperFunctions.SetToString(global::SolriRio.AI.Inference.TIETypes.dtAtom | global::SolriRio.AI.Inference.TIETypes.dtString | global::SolriRio.AI.Inference.TIETypes.dtFuzzy, ", ", false) });
						}
				}
				Result = new global::SolriRio.AI.Inference.TIEValue();
				switch (this.UniverseOfDiscourseFunctionType)
				{
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGet:
						{
							// Range text with four decimals: a variable from 0 to 100 with units
							// kg gives "0.0000 - 100.0000 kg".
							Result.AsString = global::Borland.Vcl.Units.SysUtils.Format("%.4f - %.4f %s", new object[] { Var2.Minimum, Var2.Maximum, Var2.Units });
							break;
						}
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetFrom:
						{
							// Bounds come back as floats, units as a string.
							Result.AsFloat = Var2.Minimum;
							break;
						}
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetTo:
						{
							Result.AsFloat = Var2.Maximum;
							break;
						}
					case global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetUnits:
						{
							Result.AsString = Var2.Units;
							break;
						}
				}
			}
		}
		protected internal override void SetFunctionName([global::System.Runtime.InteropServices.InAttribute(), global::SolriRio.AI.Inference.TIEName()] string Value)
		{
			{
				// Does nothing when the name is unchanged. Otherwise, after the base stores it,
				// the name is matched against the four resource names; an unmatched name keeps the
				// current type.
				if (global::Borland.Delphi.Units.System.CompareStrings(this.FunctionName, Value) != 0)
				{
					base.SetFunctionName((string)Value);
					if (global::Borland.Delphi.Units.System.CompareStrings(this.FunctionName, global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODFunctionName")) == 0)
					{
						this.UniverseOfDiscourseFunctionType = global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGet;
					}
					else
					{
						if (global::Borland.Delphi.Units.System.CompareStrings(this.FunctionName, global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODFromFunctionName")) == 0)
						{
							this.UniverseOfDiscourseFunctionType = global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetFrom;
						}
						else
						{
							if (global::Borland.Delphi.Units.System.CompareStrings(this.FunctionName, global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODToFunctionName")) == 0)
							{
								this.UniverseOfDiscourseFunctionType = global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetTo;
							}
							else
							{
								if (global::Borland.Delphi.Units.System.CompareStrings(this.FunctionName, global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODUnitsFunctionName")) == 0)
								{
									this.UniverseOfDiscourseFunctionType = global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetUnits;
								}
							}
						}
					}
				}
			}
		}
		public TUniverseOfDiscourseFunction()
		{
			{
				// Set through the field, so no comment is built here.
				this.FUniverseOfDiscourseFunctionType = global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType.uodGetFrom;
				this.FunctionName = global::Borland.Delphi.Units.System.LoadResString(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage), "SolriRio.AI.Inference.FuzzyLogicPackage:GetUODFunctionName");
			}
		}
		public override void InitMetaData()
		{
			base.InitMetaData();
			// Exactly one argument is accepted.
			this.SetMaxArgumentCount(1);
			this.SetMinArgumentCount(1);
		}
		[global::System.ComponentModel.BrowsableAttribute((System.Boolean)true)]
		[global::System.ComponentModel.DefaultValueAttribute((short)0)]
		public global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType UniverseOfDiscourseFunctionType
		{
			get
			{
				return (global::SolriRio.AI.Inference.TUniverseOfDiscourseFunctionType)this.FUniverseOfDiscourseFunctionType;
			}
			[param: global::System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetUniverseOfDiscourseFunctionType(value);
			}
		}
		static TUniverseOfDiscourseFunction()
		{
			// Runs the FuzzyLogicPackage unit's class constructor before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.FuzzyLogicPackage).TypeHandle);
		}
		/// <summary>
		/// Passes the name to the base constructor and sets nothing here, unlike the parameterless
		/// constructor.
		/// </summary>
		public TUniverseOfDiscourseFunction([global::SolriRio.AI.Inference.TIEName()] string AName) : base(AName)
		{
		}
		[global::System.CLSCompliantAttribute(false)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class MetaClass : global::SolriRio.AI.Inference.TIEUserFunction.MetaClass
		{
			public static SolriRio.AI.Inference.TUniverseOfDiscourseFunction.MetaClass Instance;
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TUniverseOfDiscourseFunction).TypeHandle;
				FClassParent = global::SolriRio.AI.Inference.TIEUserFunction.MetaClass.Instance;
			}
			static MetaClass()
			{
				Instance = new global::SolriRio.AI.Inference.TUniverseOfDiscourseFunction.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TUniverseOfDiscourseFunction).TypeHandle);
			}
			/// <summary>
			/// Builds through the parameterless constructor.
			/// </summary>
			public override object __n44d8890f883820620ec58307()
			{
				return new global::SolriRio.AI.Inference.TUniverseOfDiscourseFunction();
			}
			public virtual object CreateInstance([global::SolriRio.AI.Inference.TIEName()] string AName)
			{
				// Builds with the given name through the named constructor.
				return new global::SolriRio.AI.Inference.TUniverseOfDiscourseFunction(AName);
			}
		}
	}
}
