/*
 * Tests for a fuzzy logic library. Sets are built as triangles on a variable and checked for
 * membership, union, intersection, hedges, alpha cuts and defuzzification. Deffuzzy text is read
 * through a logic component and a parser that point at each other, and the resulting variables and
 * terms are then queried, evaluated as expressions and printed back. Malformed text and
 * expressions are checked for the parse errors they raise and the line those errors report.
 */
using Borland.Vcl;
using SolriRio.AI.FuzzyLogic;
using Xunit;

namespace SolriRio.Tests
{
    // Fuzzy logic (011). This build reads at most 25 tokens in one definition and keeps at most 4 variables.
    public class FuzzyLogicTests
    {
        /// <summary>
        /// Shared definition: a variable on 0..40 with one term, warm, a triangle rising from 10 to
        /// a peak at 20 and falling to 30.
        /// </summary>
        const string Temperature = "(deffuzzy temperature\n (range 0 40)\n (values (term warm (tri 10 20 30))))";

        /// <summary>
        /// Links logic and parser in both directions before the text is assigned. The parse-error
        /// theory expects its exception from inside this helper, so the text has been read by the
        /// time it returns.
        /// </summary>
        static TFuzzyLogic Parse(string text)
        {
            var logic = new TFuzzyLogic(null);
            var parser = new TRSFuzzyLogicParser(null);
            parser.FuzzyLogic = logic;
            logic.Parser = parser;
            var strings = new TStringList();
            strings.Text = text;
            logic.Strings = strings;
            return logic;
        }

        /// <summary>
        /// Adds a named set to the variable and gives it triangle points, returning the set for
        /// further queries.
        /// </summary>
        static TFuzzySet Triangle(TFuzzyVariable v, string name, double l, double m, double r)
        {
            TFuzzySet s = v.Items.Add(name);
            s.CreateTriangleFunctionValues(l, m, r);
            return s;
        }

        [Fact] // job 27
        public void FuzzySetMembershipUnionIntersectionHedgeAndCutoff()
        {
            var v = new TFuzzyVariable(null) { Maximum = 40 };
            TFuzzySet warm = Triangle(v, "warm", 10, 20, 30), hot = Triangle(v, "hot", 20, 30, 40);
            // Rising edge of warm: (15 - 10) / (20 - 10) = 0.5.
            Assert.Equal(0.5, warm.DegreeOfMembership(15), 4);
            // At 22, warm is (30 - 22) / 10 = 0.8 and hot is (22 - 20) / 10 = 0.2. Union takes the
            // larger value, 0.8, and intersection the smaller, 0.2.
            Assert.Equal(0.8, warm.Union(hot).DegreeOfMembership(22), 4);
            Assert.Equal(0.2, warm.Intersection(hot).DegreeOfMembership(22), 4);
            // Very squares the degree: warm at 40/3 is 1/3, giving 1/9. The hedge is applied to a
            // clone, so warm keeps its shape for the checks below.
            Assert.Equal(1.0 / 9, warm.Clone().Hedge(TFuzzyHedge.fhVery).DegreeOfMembership(40.0 / 3), 4);
            TFuzzySet cut = warm.AlphaCutoff(0.5, false);
            // At 14, warm is 0.4, below the 0.5 cut, so the cut gives 0.
            Assert.Equal(0.0, cut.DegreeOfMembership(14), 4);
            Assert.Equal(0.0, cut.Values[0].X, 4); // the cut's first point: a new point is placed after the one before it
            Assert.Equal(0, v.Items.Add("none").AlphaCutoff(0.5, false).Values.Count); // a set with no points yet cuts to none
            // Not gives 1 minus the degree: warm at 12.5 is 0.25, giving 0.75. This also shows the
            // earlier very hedge left warm untouched.
            Assert.Equal(0.75, warm.Hedge(TFuzzyHedge.fhNot).DegreeOfMembership(12.5), 4);

            // built-in shapes sit in the middle of the variable's range, also when it does not start at 0
            var room = new TFuzzyVariable(null) { Maximum = 30, Minimum = 10 };
            // The room range is 10..30, 20 wide, and a new set is given the triangle type without
            // points of its own.
            TFuzzySet shape = room.Items.Add("shape");
            shape.SetType = TFuzzySetType.fstTriangle;
            // Expected points: left = 10 + 20/6 = 40/3, peak = centre 20, right = 30 - 20/6 =
            // 80/3.
            Assert.Equal(40.0 / 3, shape.Values[0].X, 4);
            Assert.Equal(20, shape.Values[1].X, 4);
            Assert.Equal(80.0 / 3, shape.Values[2].X, 4);
            shape.SetType = TFuzzySetType.fstPICurve;
            // The pi and beta shapes peak at the centre of the range, so the mean of their maxima
            // is 20.
            Assert.Equal(20, shape.MeanOfMaxima(), 4);
            shape.SetType = TFuzzySetType.fstBetaCurve;
            Assert.Equal(20, shape.MeanOfMaxima(), 4);
            Assert.Equal(20.0 / 12, shape.InflectionPoint, 4); // the same curve as on 0..20, moved
            IFuzzySet iset = new TIFuzzyVariable("speed").Add("fast");
            // Clearing Defined on an interface set is read back through its Defined property.
            iset.SetDefined(false);
            Assert.False(iset.Defined);
        }

        [Fact] // job 28
        public void DefuzzifiesByCentreOfGravityAndMeanOfMaxima()
        {
            var v = new TFuzzyVariable(null) { Maximum = 40 };
            TFuzzySet s = Triangle(v, "s", 10, 20, 40);
            // For the triangle 10, 20, 40 the centroid is (10 + 20 + 40) / 3 = 70/3. Its single
            // peak gives a mean of maxima of 20.
            Assert.Equal(70.0 / 3, s.CenterOfGravity(), 4);
            Assert.Equal(20, s.MeanOfMaxima(), 4);
            // Defuzzify is expected to give the centre of gravity.
            Assert.Equal(s.CenterOfGravity(), s.Defuzzify(), 4);
        }

        [Fact] // job 29
        public void VariablesHoldTheirSetsAndKeepTheirRange()
        {
            var v = new TFuzzyVariable(null) { Maximum = 40 };
            Triangle(v, "warm", 10, 20, 30);
            // A set found by name points back to the variable that holds it.
            Assert.Same(v, v.Items.get_ItemByName("warm").Variable);
            // An unknown name raises EFzyException, and the message carries the name.
            Assert.Equal("Unknown fuzzy set name: cold", Assert.Throws<EFzyException>(() => v.Items.get_ItemByName("cold")).Message);
            // Raising Minimum above the current Maximum of 40 is expected to lift Maximum to the
            // same value.
            v.Minimum = 50;
            Assert.Equal(50, v.Maximum);

            IFuzzyVariable iv = new TIFuzzyVariable("speed");
            IFuzzySet fast = iv.Add("fast");
            Assert.Equal(1, iv.Count);
            Assert.Same(fast, iv.ContainsFuzzySet("fast"));
            Assert.Same(iv, fast.Variable);
            // The clone's sets must belong to the clone, not to the original variable.
            var copy = (IFuzzyVariable)((SolriRio.Common.ICloneable)iv).Clone();
            Assert.Same(copy, copy.ContainsFuzzySet("fast").Variable);
            // Equality is checked in both directions and turns on which set names each side has
            // and whether they are defined.
            Assert.True(((SolriRio.Common.ICloneable)iv).Equals(copy));
            copy.Add("slow"); // a set only one of them defines: different both ways
            Assert.False(((SolriRio.Common.ICloneable)iv).Equals(copy));
            Assert.False(((SolriRio.Common.ICloneable)copy).Equals(iv));
            iv.Add("slow"); // both have slow and fast, the copy's fast is not defined: different both ways
            copy.ContainsFuzzySet("fast").SetDefined(false);
            Assert.False(((SolriRio.Common.ICloneable)iv).Equals(copy));
        }

        [Fact] // job 30
        public void ComponentParsesTextIntoVariablesAndSets()
        {
            // The s shape is read as a growth curve.
            TFuzzyLogic logic = Parse(Temperature + "\n(deffuzzy power (range 0 100) (values (term high (s 50 90))))");
            Assert.Equal(2, logic.Items.Count);
            TFuzzyVariable t = logic.Items[0];
            Assert.Equal("temperature", t.Name);
            Assert.Equal(40, t.Maximum);
            TFuzzySet warm = t.Items.get_ItemByName("warm");
            Assert.True(warm.Defined);
            Assert.Equal(TFuzzySetType.fstTriangle, warm.SetType);
            Assert.Equal(TFuzzySetType.fstGrowthCurve, logic.Items[1].Items.get_ItemByName("high").SetType);
            // beta's default inflection is a distance from the centre, half the range, wherever the curve sits
            TFuzzySet beta = logic.Parser.ParseFuzzySet(t, "(term b (beta 26 4))");
            Assert.Equal(0.2, beta.DegreeOfMembership(22), 4);
            // Numbers print with four decimals. The default inflection is left out of the printed
            // text.
            Assert.Equal("(term b (beta 26.0000 4.0000))", logic.Parser.PrettyPrint(beta, true));
            // a weight is written also with the default inflection, so the text reads back to the same curve
            Assert.Equal("(term w (beta 26.0000 4.0000 2.0000 3.0000))", logic.Parser.PrettyPrint(logic.Parser.ParseFuzzySet(t, "(term w (beta 26 4 2 3))"), true));
            logic.NumFunctionValues = 8; // a pi and a beta curve keep their centre for an even count
            Assert.Equal(1.0, logic.Parser.ParseFuzzySet(t, "(term mid (pi 20 10))").DegreeOfMembership(20), 4);
            Assert.Equal(1.0, logic.Parser.ParseFuzzySet(t, "(term top (beta 20 10))").DegreeOfMembership(20), 4);
        }

        [Fact] // job 31
        public void EvaluatesFuzzyExpressions()
        {
            TFuzzyLogic logic = Parse(Temperature);
            TFuzzyVariable t = logic.Items[0];
            logic.Parser.ParseFuzzySet(t, "(term hot (s 25 35))");
            TFuzzySet result = null;
            // The result set comes back through the ref argument, and the returned number is its
            // centre of gravity.
            double crisp = logic.Parser.EvalFuzzyExpression(t, "very warm or hot", ref result);
            Assert.Equal(result.CenterOfGravity(), crisp, 4);
            // At 20 very warm is 1. At 35 the s curve hot is 1. At 40/3 only very warm counts, at
            // 1/9.
            Assert.Equal(1.0, result.DegreeOfMembership(20), 4);
            Assert.Equal(1.0, result.DegreeOfMembership(35), 4);
            Assert.Equal(1.0 / 9, result.DegreeOfMembership(40.0 / 3), 4);
            // Evaluating the expression leaves the stored warm set unchanged.
            Assert.Equal(1.0, t.Items.get_ItemByName("warm").DegreeOfMembership(20), 4);
        }

        [Fact] // job 30 and 31 through the interface variables (TIFuzzyLogic), as the inference engine uses them
        public void InterfaceComponentParsesAndEvaluates()
        {
            // Same wiring as Parse, using the interface-based logic component.
            var logic = new TIFuzzyLogic(null);
            var parser = new TRSFuzzyLogicParser(null);
            parser.FuzzyLogic = logic;
            logic.Parser = parser;
            var strings = new TStringList();
            strings.Text = Temperature;
            logic.Strings = strings;
            IFuzzyVariable t = logic.Items.ContainsVariable("temperature");
            Assert.Equal(40, t.Maximum);
            Assert.Equal(TFuzzySetType.fstTriangle, t.ContainsFuzzySet("warm").SetType);
            IFuzzySet result = null;
            // Squaring a symmetric triangle keeps it symmetric, so its centre of gravity stays at
            // the peak, 20.
            Assert.Equal(20, ((IFuzzyParser)parser).EvalFuzzyExpression(t, "very warm", ref result), 4);
            Assert.Equal(1.0 / 9, result.DegreeOfMembership(40.0 / 3), 4);
            Assert.Equal(0.0, t.ContainsFuzzySet("warm").AlphaCutoff(0.5, false).DegreeOfMembership(14), 4);
            IFuzzySet beta = parser.ParseFuzzySet(t, "(term b (beta 26 4))");
            Assert.Equal("(term b (beta 26.0000 4.0000))", parser.PrettyPrint(beta, true));
            Assert.Equal("(term w (beta 26.0000 4.0000 2.0000 3.0000))", parser.PrettyPrint(parser.ParseFuzzySet(t, "(term w (beta 26 4 2 3))"), true));
            // A hedge after its term, followed by another term, is expected to raise a parse
            // error.
            Assert.Throws<EFzyParseException>(() => ((IFuzzyParser)parser).EvalFuzzyExpression(t, "warm very b", ref result));
        }

        /// <summary>
        /// Cases: a non-number range bound on the second line, a triangle with two values on the
        /// third line, an unknown shape on the first line, and an unknown clause on the first line.
        /// </summary>
        [Theory]
        [InlineData("(deffuzzy t\n (range 0 x))", 2)]
        [InlineData("(deffuzzy t\n (values\n (term a (tri 1 2))))", 3)]
        [InlineData("(deffuzzy t (values (term a (foo 1))))", 1)]
        [InlineData("(deffuzzy t (colour red))", 1)]
        public void MalformedTextRaisesParseErrorWithItsLine(string text, int line)
        {
            var e = Assert.Throws<EFzyParseException>(() => Parse(text));
            // The line number counts lines of the text starting from 1.
            Assert.Equal(line, e.LineNumber);
        }

        [Fact]
        public void ExpressionWithoutOperandIsAnError()
        {
            TFuzzyLogic logic = Parse(Temperature);
            // A dangling operator raises a parse error; this overload takes no result set.
            Assert.Throws<EFzyParseException>(() => logic.Parser.EvalFuzzyExpression(logic.Items[0], "warm or"));
            Assert.Throws<EFzyParseException>(() => logic.Parser.EvalFuzzyExpression(logic.Items[0], "warm warm")); // no operator
        }

        [Fact] // job 30: a term read from its points prints its points as its definition
        public void TermOfPointsPrintsItsPoints()
        {
            TFuzzyLogic logic = Parse(Temperature);
            TFuzzySet points = logic.Parser.ParseFuzzySet(logic.Items[0], "(term p ((0 0) (10 1) (20 0)))");
            // Each point prints as a pair with four decimals followed by a space, inside one
            // enclosing pair of parentheses.
            Assert.Equal("(term p ((0.0000 0.0000) (10.0000 1.0000) (20.0000 0.0000) ))", logic.Parser.PrettyPrint(points, true));
        }
    }
}
