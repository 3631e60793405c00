/*
 * Turns inference-engine objects into parenthesized rule-language text: fact sets, facts,
 * templates and slots, function calls, fuzzy sets and variables, rules and patterns, singletons,
 * user functions, globals and defined types. Each PrettyPrint overload builds its string by
 * concatenation and calls other overloads for nested parts: a fact set prints its facts, a
 * template its slots, a rule its patterns, and a pattern its slot tests. Nested text is indented
 * by replacing each NewLineString in the child's output with NewLineString plus IndentString. Two
 * small structs pass the slot or pattern being printed into helper methods by ref. The methods
 * keep no state between calls.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SolriRio.Common;
using SolriRio.Common.Units;
using SolriRio.AI.FuzzyLogic;
using SolriRio.AI.FuzzyLogic.Units;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.SysUtils;
using static SolriRio.Common.Units.GStreams;

namespace SolriRio.AI.Inference.Units
{
	#region IEClipsParser
	public sealed class IEClipsParser
	{
		/// <summary>
		/// Carries the slot being printed from PrettyPrint(IFactSlot) into GetDefaultString.
		/// </summary>
		internal struct TSlotContext
		{
			public IFactSlot FactSlot;
		}

		/// <summary>
		/// Carries the pattern being printed into SlotTestsToString, which reads its name and its
		/// template.
		/// </summary>
		internal struct TPatternContext
		{
			public TIEPattern Pattern;
		}

		/// <summary>
		/// Writes the name and an optional quoted comment, then each fact on its own line indented
		/// one level, and a closing parenthesis on a line of its own.
		/// </summary>
		public static string PrettyPrint([In] TFactSet FactSet)
		{
			int i;
            string result = "(deffacts " + FactSet.FactSetName;
			if (!string.IsNullOrEmpty(FactSet.Comment)) result += " " + "\"" + FactSet.Comment + "\"";
			result += NewLineString;
			for (i = 0; i <= FactSet.Facts.Count - 1; i++) {
				// Adding an indent after every inner line break keeps a multi-line fact aligned
				// under its first line.
				result += IndentString + PrettyPrint(FactSet[i]).Replace(NewLineString, NewLineString + IndentString) + NewLineString;
			}
			result += ")";
			return result;
		}

		/// <summary>
		/// Prints the value the fact holds in that slot, taken from its ToString.
		/// </summary>
		public static string PrettyPrint([In] IFact Fact, [In] string SlotName)
		{
			return PrettyPrint(Fact, SlotName, Fact[SlotName].ToString);
		}

		public static string PrettyPrint([In] IFact Fact, [In] string SlotName, [In] IIEValue Value)
		{
			return PrettyPrint(Fact, SlotName, Value.ToString);
		}

		/// <summary>
		/// An empty value gives an empty string, so callers can drop the slot. An unordered
		/// template wraps the value with its slot name: slot x with value 5 gives "(x 5)", while an
		/// ordered template gives just "5".
		/// </summary>
		public static string PrettyPrint([In] IFact Fact, [In] string SlotName, [In] string Value)
		{
			bool bUnordered;
			string result;
			bUnordered = !Fact.Template.Ordered;
			if (string.IsNullOrEmpty(Value))
				result = "";
			else {
				if (bUnordered) result = "(" + SlotName + " "; else result = "";
				result += Value;
				if (bUnordered) result += ")";
			}
			return result;
		}

		/// <summary>
		/// A fact with no template prints each value followed by a space, so values a and b give
		/// "(a b )". A fact with a template prints the template name followed by its slot text.
		/// </summary>
		public static string PrettyPrint([In] IFact Fact)
		{
			string result;
            if (Fact.Template == null) {
				result = "(";
				IInterfaceIterator iter = Fact.SlotValues;
				while (iter.HasMoreElements())
					result += (iter.NextElement() as IIEValue).ToString + " ";
				result += ")";
			} else {
				result = "(" + Fact.Template.TemplateName;
				if (Fact.Template.Ordered) {
					// An ordered template keeps all of its values in the single default slot, so
					// one lookup prints them all. If that slot is empty, the result is just
					// "(name)".
					string value = PrettyPrint(Fact, IEConsts.SDefaultSlotName);
					if (string.IsNullOrEmpty(value))
						result += ")";
					else
						result += " " + value + ")";
				} else {
					// Slots whose printed value is empty are left out, so only filled slots
					// appear.
					IStringIterator iter = Fact.Template.SlotNames;
					while (iter.HasMoreElements()) {
						string value = PrettyPrint(Fact, iter.NextElement());
						if (!string.IsNullOrEmpty(value))
							result += " " + value;
					}
					result += ")";
				}
			}
			return result;
		}

		/// <summary>
		/// Returns "" when the default is null, nil or the nil list, or when its text trims to
		/// nothing. Otherwise it returns "(default-dynamic v) " or "(default v) " with a trailing
		/// space, where v is the untrimmed text.
		/// </summary>
		internal static string GetDefaultString([In] ref TSlotContext SELF)
		{
			string Result = default;
			if (SELF.FactSlot.SlotDefault == null || SELF.FactSlot.SlotDefault.Equals(IEValue.FCNil) || SELF.FactSlot.SlotDefault.Equals(IEValue.FCNilList))
				Result = "";
            else {
				string s;
                s = Trim(SELF.FactSlot.SlotDefault.ToString);
				if ((s?.Length ?? 0) > 0) {
					if (SELF.FactSlot.DefaultDynamic) Result = Result + "(default-dynamic " + SELF.FactSlot.SlotDefault.ToString + ") " ;
					else Result = Result + "(default " + SELF.FactSlot.SlotDefault.ToString + ") " ;
				}
            }
            return Result;
        }
		/// <summary>
		/// Builds "(slot name" or "(multislot name", then type information, then the default
		/// clause. Extended type info takes precedence over the SlotType bits. When neither gives a
		/// type clause, only the default follows.
		/// </summary>
		public static string PrettyPrint([In] IFactSlot FactSlot)
		{
			TSlotContext SELF;
			SELF.FactSlot = FactSlot;
			string Result;
			// The dtMultiSlot bit alone decides the keyword.
			if ((SELF.FactSlot.SlotType & TIETypes.dtMultiSlot) != 0)
				Result = "(multislot " +  SELF.FactSlot.Name + " ";
			else
				Result = "(slot " +  SELF.FactSlot.Name + " ";
			string Str;
			Str = GetDefaultString(ref SELF);
			if (SELF.FactSlot.ExtendedTypeInfo != null) {
				// An implicit type is printed in full through the defined-type overload. A named
				// type is printed only as "(type Name)".
				if (SELF.FactSlot.ExtendedTypeInfo.Implicit)
					Result += PrettyPrint(SELF.FactSlot.ExtendedTypeInfo);
				else
					Result += "(type " + SELF.FactSlot.ExtendedTypeInfo.Name + ")";
				if (!string.IsNullOrEmpty(Str))
					Result += IndentString+ IndentString + Str;
			} else if (SELF.FactSlot.SlotType != IEConsts.IESlotTypes && SELF.FactSlot.SlotType != (IEConsts.IEMultiSlotTypes | IEConsts.IESlotTypes)) {
				// Multi-slot bits and always-valid bits are removed before the remaining set
				// becomes upper-case names separated by spaces. Only this branch leaves a trailing
				// space after the clause.
				if( (SELF.FactSlot.SlotType & IEConsts.IEMultiSlotTypes) != 0 )
					Result += "(type " + UpperCase( IEHelperFunctions.SetToString(SELF.FactSlot.SlotType & ~IEConsts.IEMultiSlotTypes & ~IEConsts.IEAlwaysValidTypes, " ", false) ) + ") ";
				else
					Result += "(type " + UpperCase( IEHelperFunctions.SetToString(SELF.FactSlot.SlotType & ~IEConsts.IEAlwaysValidTypes, " ", false) )+")";
				// Here the default goes on a new line under two indents. In the extended-type
				// branch it stays on the same line.
				if ( !string.IsNullOrEmpty(Str) )
					Result = Result + NewLineString+IndentString+IndentString + Str ;
			} else Result += Str;
			Result += ")";
			return Result;
		}

		/// <summary>
		/// Writes the name, an optional quoted comment and an "extends Parent" line. For an ordered
		/// template only the default slot's type is printed: inline when it is implicit, or as
		/// "is-a Name" otherwise. Nothing more is printed when the slot has no extended type. An
		/// unordered template lists each slot on its own indented line.
		/// </summary>
		public static string PrettyPrint([In] IFactTemplate FactTemplate)
		{
            string Result = "(deftemplate " + FactTemplate.TemplateName;
			if (!string.IsNullOrEmpty(FactTemplate.Comment)) Result += " " + "\"" + FactTemplate.Comment + "\"" ;
			if (FactTemplate.Parent != null) Result = Result + NewLineString+IndentString + "extends " + FactTemplate.Parent.TemplateName ;
			if (FactTemplate.Ordered) {
                // Ordered templates are expected to hold a slot under the default name, since fs
                // is used without a null check.
                IFactSlot fs = FactTemplate[IEConsts.SDefaultSlotName];
				if (fs.ExtendedTypeInfo != null) 
					if (fs.ExtendedTypeInfo.Implicit) Result += " " + PrettyPrint(fs);
					else Result = Result + " is-a " + fs.ExtendedTypeInfo.Name;
			} else {
				Result += NewLineString;
				IInterfaceIterator iter = FactTemplate.Slots;
				while (iter.HasMoreElements())
					Result = Result + IndentString + PrettyPrint(iter.NextElement() as IFactSlot).Replace(NewLineString, NewLineString + IndentString) + NewLineString;
			}
			Result += ")";
			return Result;
		}

		/// <summary>
		/// Comment lines are written before the call. Each non-blank line gets "; " unless it
		/// already starts with ';', and blank lines become empty. Reading TStringList.Text back
		/// ends the comment with a line break, so the call starts on a new line.
		/// </summary>
		public static string PrettyPrint([In] IFunCall FunCall, bool IsModifyFunction)
		{
			int i;
			TStringList tmp;
			string result;
			if (!string.IsNullOrEmpty(FunCall.Comment)) {
				tmp = new TStringList();
                try {
					tmp.Text = FunCall.Comment;
					for (i = 0; i <= tmp.Count - 1; i++) {
						string str = Trim(tmp.get_Strings(i));
						if ((str?.Length ?? 0) > 0 && str[1-1] != ';') tmp.set_Strings(i, "; " + str);
						else tmp.set_Strings(i, str);
					}
					result = tmp.Text + "(" + FunCall.Name;
				} finally {
                    tmp.Free();
				}
			} else result = "(" + FunCall.Name;
			// The modify form writes the first argument bare and wraps each later argument in
			// parentheses. For example, name m with arguments ?f and "x 5" gives "(m ?f (x 5))".
			if (IsModifyFunction) {
				result += " " + FunCall[0].ToString;
				for (i = 1; i <= FunCall.ArgumentCount - 1; i++)
					result += " (" + FunCall[i].ToString + ")";
			} else {
				for (i = 0; i <= FunCall.ArgumentCount - 1; i++)
					result += " " + FunCall[i].ToString;
			}
			result += ")";
			return result;
		}

		/// <summary>
		/// Without AsDefinition the result is only the set's name. With AsDefinition it is "(term
		/// name &lt;shape&gt;)", where the shape is chosen by SetType and its numbers have four
		/// decimals. A set named SEmptyFuzzy gives "" in both modes.
		/// </summary>
		public static string PrettyPrint([In] IFuzzySet FuzzySet, bool AsDefinition = false)
		{
			double RealVal;
			int i, nPoints;
			string res;
			if (AsDefinition) {
				if (FuzzySet.Name == FuzzyConsts.SEmptyFuzzy) {
					res = "";
					return res;
				} else {
					res = "(term " + FuzzySet.Name + " " ;
				}            
			} else {
				if (FuzzySet.Name == FuzzyConsts.SEmptyFuzzy) {
					res = "";
					return res;
				}
				res = FuzzySet.Name;
				return res;
			}

			switch (FuzzySet.SetType) {
				case TFuzzySetType.fstUserDefined:
					// A stored expression is written as it is. Otherwise each point is written as
					// an (x y) pair followed by a space, for example "((0.0000 1.0000) (5.0000
					// 0.0000) )".
					if (!string.IsNullOrEmpty(FuzzySet.Expression))
						res = res + FuzzySet.Expression;
					else {
						res += "(";
						for (i = 0, nPoints = FuzzySet.Count - 1; i <= nPoints; i++) {
							res += "(" + Format( "%.4f %.4f", new System.Object[]{ FuzzySet.GetXValues(i), FuzzySet.get_YValues(i) } ) + ") ";
						}
						res += ")";
					}
					break;
				// The triangle is written from the first three X values.
				case TFuzzySetType.fstTriangle:
					res += "(tri " + Format( "%.4f %.4f %.4f", new System.Object[]{ FuzzySet.GetXValues(0), FuzzySet.GetXValues(1), FuzzySet.GetXValues(2) } )  + ")" ;
					break;
				// The z and s curves are written from their first and last X values only.
				case TFuzzySetType.fstDeclineCurve:
					res += "(z " + Format( "%.4f %.4f", new System.Object[]{ FuzzySet.GetXValues(0), FuzzySet.GetXValues(FuzzySet.Count - 1) } ) + ")" ;
					break;
				case TFuzzySetType.fstPICurve:
					RealVal = FuzzySet.MeanOfMaxima();
					// A symmetric pi set is written in short form as centre and width. For
					// example, X0=2, mean of maxima=5 and last X=8 give "(pi-shape 5.0000 3.0000)".
					// Otherwise all three points are written.
					if (IEHelperFunctions.FloatEquals(RealVal - FuzzySet.GetXValues(0), FuzzySet.GetXValues(FuzzySet.Count - 1) - RealVal, 1.0E-4))
						res += "(pi-shape " + Format( "%.4f %.4f", new System.Object[]{ RealVal, (RealVal - FuzzySet.GetXValues(0)) } ) + ")";
					else
						res += "(pi-shape " + Format( "%.4f %.4f %.4f", new System.Object[]{ FuzzySet.GetXValues(0), RealVal, FuzzySet.GetXValues(FuzzySet.Count - 1) } ) + ")";
					break;
				case TFuzzySetType.fstBetaCurve:
					RealVal = FuzzySet.MeanOfMaxima();
					// The centre is the mean of maxima, and the width is its distance to the first
					// X. Mean 5 with first X 1 writes "(beta 5.0000 4.0000", and the closing
					// parenthesis is added after the optional terms.
					res += "(beta " + Format( "%.4f %.4f", new System.Object[]{ RealVal, (RealVal - FuzzySet.GetXValues(0)) } ) ;
					// The exponent is recovered from the first point as ((1/y)-1) /
					// ((x-mean)/inflection)^2. For example, y=0.5, x-mean=2 and inflection=2
					// give (2-1)/1 = 1, the default weight. Inflection and weight are left out only
					// when both are their defaults: half the width, and 1.
					double Weight = ( (1 / FuzzySet.get_YValues(0)) - 1) / ( ((FuzzySet.GetXValues(0) - RealVal) / FuzzySet.InflectionPoint) * ((FuzzySet.GetXValues(0) - RealVal) / FuzzySet.InflectionPoint) );
					if (!IEHelperFunctions.FloatEquals( FuzzySet.InflectionPoint , (RealVal - FuzzySet.GetXValues(0)) / 2, 1.0E-4) || !IEHelperFunctions.FloatEquals(Weight, 1.0, 1.0E-4)) {
						res += " " + Format( "%.4f", new System.Object[]{ FuzzySet.InflectionPoint } ) ;
						// The weight is written only when it differs from 1, even when the
						// inflection point has been written.
						if (!IEHelperFunctions.FloatEquals(Weight, 1.0, 1.0E-4)) {
							res += " " + Format( "%.4f", new System.Object[]{ Weight } ) ;
						}
					}
					res += ")";
					break;
				case TFuzzySetType.fstGrowthCurve:
					res += "(s " + Format( "%.4f %.4f", new System.Object[]{ FuzzySet.GetXValues(0), FuzzySet.GetXValues(FuzzySet.Count - 1) } ) + ")" ;
					break;
			}
			// Only the definition form reaches this point, because the plain form has already
			// returned. This adds the parenthesis that closes "(term".
			if (AsDefinition) {
				res += ")";
			}
			return res;
		}

		/// <summary>
		/// Writes a range line, an optional units line and a "(values" block holding one term per
		/// defined fuzzy set, each line indented. Units that contain a space are quoted.
		/// </summary>
		public static string PrettyPrint([In] IFuzzyVariable FuzzyVariable)
		{
			int i;
            string result = IndentString + "(range " + Format( "%.4f %.4f", new System.Object[]{ FuzzyVariable.Minimum, FuzzyVariable.Maximum } ) + ")" + NewLineString;
			if (!string.IsNullOrEmpty(FuzzyVariable.Units)) 
				if ( Pos(" ", FuzzyVariable.Units) == 0 ) 
					result += IndentString + "(units " + FuzzyVariable.Units + ")" + NewLineString;
				else 
					result += IndentString + "(units " + "\"" + FuzzyVariable.Units + "\"" + ")" + NewLineString;
			result +=  IndentString + "(values " + NewLineString;
			TStringList TMP = new TStringList();
            try {
				TMP.Sorted = true;
				for (i = 0; i <= FuzzyVariable.Count - 1; i++) {
					// Each entry is prefixed with the set's Index, zero-padded to nine digits, so
					// the sorted list orders terms by index and not by name. Index 2 gives
					// "000000002 (term ...)".
					if (FuzzyVariable.GetFuzzySet(i).Defined) TMP.Add(Format("%9.9d %s", new System.Object[]{ FuzzyVariable.GetFuzzySet(i).Index, PrettyPrint(FuzzyVariable.GetFuzzySet(i), true) } ));
				}
				for (i = 0; i <= TMP.Count - 1; i++) {
					// Pos is 1-based and finds the space at position 10, so Substring(10) drops
					// the nine digits and the space.
					result += IndentString + IndentString + TMP.get_Strings(i).Substring(Pos(" ", TMP.get_Strings(i))) + NewLineString ;
				}
			}
            finally {
				TMP.Free();
			}
			result = result + IndentString + ")";
			return result;
		}

		/// <summary>
		/// Writes the name and an optional quoted comment on its own line. A declare line is added
		/// only when salience is non-zero, the rule is disabled or the rule is one-shot. Then come
		/// the patterns, "=&gt;" on its own indented line, and the actions.
		/// </summary>
		public static string PrettyPrint([In] TRule Rule)
		{
			string Result = "(defrule " + Rule.RuleName ;
			if (!string.IsNullOrEmpty(Rule.Comment)) Result = Result + NewLineString+IndentString + "\"" + Rule.Comment + "\"" ;
			Result += NewLineString;
			if ((Rule.Salience != 0) || Rule.OneShot || !Rule.Enabled) {
				Result = Result + IndentString+ "(declare";
				if (Rule.Salience != 0) Result = Result + " (salience "+IntToStr(Rule.Salience)+")";
				if (!Rule.Enabled) Result += " (enabled FALSE)";
				if (Rule.OneShot) Result += " (oneshot TRUE)";
				Result = Result + ")"+NewLineString;
			}
			Result += PrettyPrint(Rule, TRuleConstruct.rcPattern );
			Result = Result + NewLineString+IndentString + "=>"+ NewLineString ;
			Result += PrettyPrint(Rule, TRuleConstruct.rcAction );
			Result += ")";
			return Result;
		}

		/// <summary>
		/// Each pattern or action is indented and the items are separated by line breaks, with none
		/// after the last item.
		/// </summary>
		public static string PrettyPrint([In] TRule Rule, TRuleConstruct Constructs)
		{
			int i;
			string result = "";
			switch( Constructs )
            {
				case TRuleConstruct.rcPattern:
					for (i = 0; i <= Rule.Patterns.Count - 1; i++) {
						if (i > 0)
                        {
							// A pattern that comes right after one whose name starts with the
							// back-chain prefix is not printed.
							if( Pos( IEConsts.SBackChainPrefix, Rule.Patterns[i - 1].Name )== 1) continue;
                        }
						if (i < Rule.Patterns.Count-1)
							result = result + IndentString + PrettyPrint(Rule.Patterns[i]).Replace(NewLineString, NewLineString + IndentString) + NewLineString;
						else
							result = result + IndentString + PrettyPrint(Rule.Patterns[i]).Replace(NewLineString, NewLineString + IndentString);
					}
					break;
				case TRuleConstruct.rcAction:
					for( i = 0; i <= Rule.Actions.Count - 1; i++)
					{
						if(i < Rule.Actions.Count-1)
							result = result + IndentString + Rule.Actions[i].ToString().Replace(NewLineString, NewLineString+IndentString ) + NewLineString;
						else
							result = result + IndentString + Rule.Actions[i].ToString().Replace(NewLineString, NewLineString+IndentString );
					}
                    break;
            }
			return result;
        }

		/// <summary>
		/// Tests that share a MultiSlotSubIndex with the test before them are joined with "&amp;",
		/// and the others with a space. "~" marks a not-equals test, and ":" marks a function-call
		/// value, except inside the test pattern. For example, sub-indexes 0, 0 and 1 with values
		/// a, not-equals b and c give "a&amp;~b c".
		/// </summary>
		internal static string SlotTestsToString([In] ref TPatternContext SELF, TSlotTests Tests)
		{
			TIEPatternMatchTest pattmt;
			int j, iLast, i;
			string Result = "";

			if (Tests != null) {
				i = -1;
				for (j = 0, iLast = Tests.Count-1; j <= iLast; j++) {
					pattmt = Tests[j] as TIEPatternMatchTest;
					if (j > 0) {
						if (pattmt.MultiSlotSubIndex == i)
							Result += "&";
						else
							Result += " ";
					}
					i = pattmt.MultiSlotSubIndex;
					if (pattmt.SlotTestType == TSlotTestType.sttNotEquals)
						Result += "~";
					if (pattmt.SlotValue.DType == TIEType.dtFunCall && SELF.Pattern.Name != IEConsts.STestCE)
						Result = Result + ":" + pattmt.SlotValue.ToString;
					else
						Result += pattmt.SlotValue.ToString;
				}
				// When the tests print nothing, a generated variable name keeps the slot from
				// being empty. The kind of variable follows the type of the template's first slot.
				// A null Tests gives "".
				if (Result.Length == 0) {
					if (((SELF.Pattern.FactTemplate.Slots.NextElement() as IFactSlot).SlotType & TIETypes.dtMultiSlot) != 0) Result += (SELF.Pattern.FactTemplate.Owner as TInferenceEngine).GenerateSymbol(IEConsts.SMultiSlotVar);
					else Result += (SELF.Pattern.FactTemplate.Owner as TInferenceEngine).GenerateSymbol(IEConsts.SSlotVar);
				}
            }
			return Result;
        }

		/// <summary>
		/// Throws EIEException when the pattern has no template. Comment lines are prefixed as in
		/// the function-call overload. Default-slot tests are written directly, and otherwise each
		/// slot that has tests is written as "(slot tests) ". Wrappers are then applied from the
		/// inside out: unique, explicit, negation, and finally the binding.
		/// </summary>
		public static string PrettyPrint([In] TIEPattern Pattern)
		{
			TPatternContext SELF;
			SELF.Pattern = Pattern;
			if (SELF.Pattern.FactTemplate == null)
				throw new EIEException(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.AI.Inference.Units.IEConsts), IEConsts.SNoTemplate));
			int i;
			string Result;
            if (!string.IsNullOrEmpty(SELF.Pattern.Comment)) {
				TStringList SL = new TStringList();
                try {
					SL.Text = SELF.Pattern.Comment;
					for (i = 0; i <= SL.Count - 1; i++) {
						string str = Trim(SL.get_Strings(i));
						if ((str?.Length ?? 0) > 0 && str[1-1] != ';') SL.set_Strings(i, "; " + str);
						else SL.set_Strings(i, str);
					}
					Result = SL.Text + "(" + SELF.Pattern.Name + " ";
				} finally {
					SL.Free();
				}
            } else Result = "(" + SELF.Pattern.Name + " ";
            i = SELF.Pattern.IndexOfSlotName( IEConsts.SDefaultSlotName );
			if (i > -1) Result += SlotTestsToString(ref SELF, SELF.Pattern.get_SlotTests(i));
			else for (i = 0; i <= SELF.Pattern.SlotCount - 1; i++) {
				if (SELF.Pattern.get_SlotTestCount(i) > 0)
					Result = Result + "(" + SELF.Pattern[i] + " " + SlotTestsToString(ref SELF, SELF.Pattern.get_SlotTests(i)) + ") ";
			}
			Result += ")";
			if (SELF.Pattern.Unique) Result = "(unique " + Result + ")";
			if (SELF.Pattern.Explicit) Result = "(explicit " + Result + ")";
			// A NegatedCount of 1 gives (not p) and 2 gives (exists p). Any higher n wraps exists
			// in n-2 nots, so 3 gives (not (exists p)).
			if (SELF.Pattern.NegatedCount > 0) {
				if (SELF.Pattern.NegatedCount == 1) Result = "(not " + Result + ")";
				else {
					Result = "(exists " + Result + ")";
					for (i = SELF.Pattern.NegatedCount - 1;i >= 2;i--) {
						Result = "(not " + Result + ")";
					}
				}
			}
			// The binding is outermost, for example "?f <- (not (...))".
			if (!string.IsNullOrEmpty(SELF.Pattern.BoundName)) Result = "?" + SELF.Pattern.BoundName + " <- " + Result;
			return Result;
		}

		/// <summary>
		/// Writes each singleton as an (x y) pair followed by a space, inside one pair of
		/// parentheses. An empty vector gives "".
		/// </summary>
		public static string PrettyPrint([In] ISingletonsVector Singletons)
		{
			string Result;
			int i;
            if (Singletons.Count > 0) {
				Result = "(";
				for (i = 0; i <= Singletons.Count - 1; i++) {
					Result = Result + "(" + Singletons[i].ToString + " " + Singletons.get_YValues(i).ToString + ") ";
				}
				Result += ")";
			} else Result = "";
			return Result;
		}

		/// <summary>
		/// An interpreted function is printed as a deffunction. Any other function gives only a
		/// comment block: a ";; name function" line, then its comment and formatted syntax, with
		/// every following line prefixed by ";; " and an indent.
		/// </summary>
		public static string PrettyPrint([In] IUserFunction UserFunction, string SyntaxString)
		{
            string Result;
            IInterpretedFunction INF;
            bool IsINF;
			INF = UserFunction as IInterpretedFunction;
			IsINF = INF != null;
            if (!IsINF) {
                Result = ";; " + UserFunction.FunctionName + " function" + NewLineString;
		        System.String s;
                s = UserFunction.Comment + NewLineString + Format(IEConsts.SyntaxFormat, new System.Object[]{ SyntaxString } );
                if (s.Length > 0) {
                    s = s.Replace(NewLineString, NewLineString+";; "+IndentString);
				    Result += ";; " + IndentString + s;
                }
            }
            else Result = PrettyPrint(INF);
			return Result;
		}

		/// <summary>
		/// Only variable and multi-variable arguments are listed in the parameter list, and other
		/// kinds are skipped. An optional quoted comment follows, then each statement on its own
		/// indented line. The text ends with ")" and a line break.
		/// </summary>
		public static string PrettyPrint([In] IInterpretedFunction UserFunction)
		{
			int i;
			string result = "(deffunction " + UserFunction.FunctionName;
			result += " (";
			for (i = 0; i <= UserFunction.ArgumentCount - 1; i++)
			{
				switch( UserFunction.get_Argument(i).DType )
				{
				case TIEType.dtVariable:
				case TIEType.dtMultiVariable:
					result += UserFunction.get_Argument(i).ToString;
					if (i < UserFunction.ArgumentCount-1) result += " ";
					break;
				}
			}
			result += ")" + NewLineString;
			if ((UserFunction.Comment?.Length ?? 0) > 0) result = result + IndentString + "\"" + UserFunction.Comment + "\"" + NewLineString;
			for (i = 0; i <= UserFunction.StatementCount - 1; i++)
			{
				result = result + IndentString + UserFunction[i].ToString + NewLineString;
			}
			result += ")" + NewLineString;
			return result;
		}

		public static string PrettyPrint([In] string Name, [In] IIEValue Value)
		{
			string result = default;
			// A null or empty name returns null. A name that already starts with '?' is kept as it
			// is. Nil is written as the atom nil, which the parser reads back as nil.
			string Text = Value.Equals(IEValue.FCNil) ? "nil" : Value.ToString;
			if ((Name?.Length ?? 0) > 0)
				if( Name[1-1] != '?')
					result = "?" + Name + " = " + Text;
				else
					result = Name + " = " + Text;
			return result;
		}

		/// <summary>
		/// Walks the table from Reset until EOT. Each key is passed with a "?" prefix, so the
		/// name/value overload adds no second one: key x with value 3 gives "(defglobal ?x = 3)".
		/// </summary>
		public static string PrettyPrint([In] TValueHashTable GlobalVariables)
		{
			string K;
			string result = "(defglobal";
			GlobalVariables.Reset();
			while(!GlobalVariables.EOT)
			{
				K = GlobalVariables.Next();
				result = result + " " + PrettyPrint("?" + K, GlobalVariables[K]);
			}
			result += ")";
			return result;
		}

		/// <summary>
		/// Returns "" when the type is not range-limited. Otherwise the clause ends with ") " and a
		/// line break, so callers can compare whole strings against the ancestor's.
		/// </summary>
		internal static string RangeString([In] IIEDefinedType DefType)
		{
			string Result;
			if (DefType.RangeLimited) {
				Result = IndentString+ "(range ";
				// The Int32 minimum and maximum mark open bounds, which are written as the
				// keyword. Other bounds are written as the numbers they are: 0.5 as 0.5, 150 as 150.
				if (DefType.MinRange == -2147483648.0) Result += IEConsts.STypeVariableKeyword + " " ;
				else Result = Result + FloatToStr(DefType.MinRange) + " " ;
				if (DefType.MaxRange == 2147483647.0) Result += IEConsts.STypeVariableKeyword + ") " ;
				else Result = Result + FloatToStr(DefType.MaxRange) + ") " ;
				Result += NewLineString;
			} else Result = "";
			return Result;
        }
		/// <summary>
		/// A negative minimum and an int.MaxValue maximum are written as the keyword. Minimum 0
		/// with an open maximum gives "(cardinality 0 &lt;keyword&gt;) ".
		/// </summary>
		internal static string CardinalityString([In] IIEDefinedType DefType )
		{
			string Result;
			if (DefType.CardinalityLimited) {
				Result = IndentString + "(cardinality ";
				if (DefType.MinCardinality < 0) Result += IEConsts.STypeVariableKeyword + " " ;
				else Result = Result + IntToStr(DefType.MinCardinality) + " " ;
				if (DefType.MaxCardinality == int.MaxValue) Result += IEConsts.STypeVariableKeyword + ") " ;
				else Result = Result + IntToStr(DefType.MaxCardinality) + ") " ;
				Result += NewLineString;
			} else Result = "";
			return Result;
        }
		/// <summary>
		/// Units without a space are written bare, and units with a space are quoted so they stay
		/// one token.
		/// </summary>
		internal static string UnitsString([In] IIEDefinedType DefType)
		{
			if (!string.IsNullOrEmpty(DefType.Units)) 
				if( Pos(" ", DefType.Units) == 0 ) 
					return IndentString + "(units " + DefType.Units + ")" + NewLineString;
				else 
					return IndentString + "(units " + "\"" + DefType.Units + "\"" + ")" + NewLineString;
			else return "";
        }
		/// <summary>
		/// An implicit type prints only "(type NAMES)". An explicit type prints a deftype whose
		/// extends clause names the ancestor and lists only the base types the ancestor lacks.
		/// After that comes either the fuzzy type text or the range, units, cardinality and allowed
		/// clauses.
		/// </summary>
		public static string PrettyPrint([In] IIEDefinedType DefinedType)
		{
			string Result;
			if (DefinedType.Implicit) Result = "(type " + UpperCase( IEHelperFunctions.SetToString(DefinedType.BaseTypes & ~IEConsts.IEAlwaysValidTypes, " ", false) ) + ")" + NewLineString;
			else {
				Result = "(deftype " + DefinedType.Name + " ";
				if (!string.IsNullOrEmpty(DefinedType.Comment)) Result = Result + NewLineString+IndentString + "\"" + DefinedType.Comment + "\"" + NewLineString+IndentString ;
				Result += "extends (type ";
                if (DefinedType.Ancestor != null) {
					Result = Result + DefinedType.Ancestor.Name + " ";
					Result = Result + UpperCase( IEHelperFunctions.SetToString( DefinedType.BaseTypes & ~DefinedType.Ancestor.BaseTypes & ~IEConsts.IEAlwaysValidTypes, " ", false) ) + ")" + NewLineString;
				} else Result = Result + UpperCase( IEHelperFunctions.SetToString(DefinedType.BaseTypes & ~IEConsts.IEAlwaysValidTypes, " ", false) ) + ")" + NewLineString;
			}
			if (DefinedType.FuzzyType != null) Result += DefinedType.FuzzyType.ToString();
			else {
				string s1 = RangeString(DefinedType);
				if (s1 != "") {
					// A clause is written only when it differs from the ancestor's, so inherited
					// restrictions are not repeated. The helpers already indent once, so this adds
					// a second indent.
					if (DefinedType.Ancestor == null || RangeString(DefinedType.Ancestor) != s1) Result += IndentString + s1;
				}
				s1 = UnitsString(DefinedType);
                if (s1 != "") {
					if (DefinedType.Ancestor == null || UnitsString(DefinedType.Ancestor) != s1) Result += IndentString + s1;
				}
				s1 = CardinalityString(DefinedType);
                if (s1 != "") {
					if (DefinedType.Ancestor == null || CardinalityString(DefinedType.Ancestor) != s1) Result += IndentString + s1;
				}
				s1 = IEDefinedType.GetAllowedString(DefinedType);
                if (!string.IsNullOrEmpty(s1)) {
					if (DefinedType.Ancestor == null || IEDefinedType.GetAllowedString(DefinedType.Ancestor) != s1) Result += IndentString + s1;
				}
			}
			// Only the explicit form opened a "(deftype", so only it is closed here.
			if (!DefinedType.Implicit) Result += ")";
			return Result;
		}

		private static class UnitVariables
		{
			private static TIEClipsStream TIEClipsStream;
		}

		#region Initialization and finalization
        /// <summary>
        /// Runs InitializeUnit once before the class is first used, and that method has an empty
        /// body.
        /// </summary>
        static IEClipsParser()
        {
			IEClipsParser.InitializeUnit();
        }
        public static void InitializeUnit()
        {
        }
		#endregion
    }
	#endregion

}
