using System;
using System.IO;
using System.Text;
using SolriRio.AI.Inference;
using Xunit;

namespace SolriRio.Tests
{
    // The engine is the product's demo build: its lists hold at most 25 items, so every construct read
    // (the tokenizer keeps one whole) stays under 25 tokens and the tests assert few facts.
    public class InferenceEngine014
    {
        const string People = @"
(deffacts f (person Ann 34) (person Bob 12))
(defglobal ?*limit* = 18)
(deffunction sq (?x) (* ?x ?x))
(defrule first (declare (salience 10)) (person ?n ?a) => (printout t ?n crlf))
(defrule adult (person ?n ?a) (test (>= ?a ?*limit*)) => (printout t ?a crlf))
(defrule square (person Ann ?a) => (printout t (sq ?a) crlf))";

        static TInferenceEngine Engine(StringBuilder output, string program = null)
        {
            var engine = new TInferenceEngine(null);
            engine.set_OnPrintOut((sender, id, text) => output.Append(text));
            if (program != null)
                engine.Parse(program);
            return engine;
        }

        static string Text(StringBuilder output) => output.ToString().Replace("\r\n", "\n");

        static string Run(TInferenceEngine engine, StringBuilder output)
        {
            engine.Reset();
            engine.Run();
            return Text(output);
        }

        static string Run(string program)
        {
            var output = new StringBuilder();
            return Run(Engine(output, program), output);
        }

        static string Printed(string expression) =>
            Run("(defrule r (Initial-Fact) => (printout t " + expression + " crlf))").TrimEnd('\n');

        // job 32: a rule program is parsed, reset and run; its rules fire by salience
        [Fact]
        public void RuleProgram_ParsesResetsAndRunsBySalience()
        {
            Assert.Equal("Bob\nAnn\n1156\n34\n", Run(People));
        }

        // job 33: facts asserted, modified and retracted from code; templates listed back
        [Fact]
        public void Facts_AssertModifyRetractFromCode()
        {
            var output = new StringBuilder();
            var engine = Engine(output, "(deftemplate person (slot name) (slot age))");
            engine.Reset();
            engine.Assert("(person (name Ann) (age 3))");
            IFact fact = engine.Facts[engine.Facts.Count - 1];
            Assert.Equal(3, fact["age"].AsInteger);
            engine.BeginFactModify(fact);
            fact["age"] = new TIEValue(4, TIEType.dtInteger);
            engine.EndFactModify(fact);
            Assert.Equal(4, engine.Facts[engine.Facts.Count - 1]["age"].AsInteger);
            engine.Retract(fact);
            Assert.Equal(1, engine.Facts.Count);
            Assert.StartsWith("(deftemplate person", engine.PrettyPrint(engine.FactTemplates.get_Item("person")));
        }

        // job 34: functions of each package are called by name; a wrong argument type is an error
        [Fact]
        public void FunctionPackages_CalledByName()
        {
            Assert.Equal("4.0000", Printed("(sqrt 16)"));
            Assert.Equal("rule-engine", Printed("(str-cat \"rule\" \"-\" \"engine\")"));
            Assert.Equal("FALSE", Printed("(stringp 3)"));
            Assert.Equal("1.0000", Printed("(cos 0)"));
            Assert.Equal("-88.8488", Printed("(payment 0.01 12 1000 0 0)"));
            Assert.Equal("TUserFunction", Printed("(get-class TUserFunction)"));
            Assert.Equal("3.1416", Printed("(pi)"));
            Assert.Equal("<Object: TSqrtFunction>", Printed("(create-object (get-class TSqrtFunction))"));
            var engine = Engine(new StringBuilder());
            Assert.ThrowsAny<Exception>(() => engine.Parse("(sqrt \"abc\")"));
        }

        // job 35: a user function and a user package added from code
        class Half : TIEUserFunction
        {
            public Half() : base("half") { }
            protected override void Call(IFunCall FunCall, TIEContext Context, ref IIEValue Result) =>
                Result = new TIEValue(FunCall[0].Resolve(Context).AsInteger / 2, TIEType.dtInteger);
        }

        class HalfPackage : TUserPackage
        {
            public HalfPackage(TInferenceEngine engine) : base(engine) { }
            protected override void CreateFunctions()
            {
                base.CreateFunctions();
                Functions.Add(new Half());
            }
        }

        [Fact]
        public void UserFunctionsAndPackages_FromCode()
        {
            var output = new StringBuilder();
            var engine = Engine(output);
            var twice = new TUserFunction(null, "twice") { Engine = engine };
            twice.OnCall += (object sender, IFunCall call, TIEContext context, ref IIEValue result) =>
                result = new TIEValue(call[0].Resolve(context).AsInteger * 2, TIEType.dtInteger);
            new HalfPackage(engine);
            engine.Parse("(defrule r (Initial-Fact) => (printout t (twice 21) \" \" (half 42) crlf))");
            Assert.Equal("42 21\n", Run(engine, output));
        }

        // job 36: open, printout to a named router, close, read back with readline and read
        [Fact]
        public void IORouters_OpenPrintoutCloseReadline()
        {
            string file = Path.GetTempFileName();
            try
            {
                var output = new StringBuilder();
                var engine = Engine(output);
                engine.Parse("(open \"" + file + "\" out \"w\")");
                engine.Parse("(printout out \"first line\" crlf 12 crlf)");
                engine.Parse("(close out)");
                engine.Parse("(open \"" + file + "\" in \"r\")");
                engine.Parse("(printout t (readline in) crlf (read in) crlf)");
                engine.Parse("(close in)");
                Assert.Equal("first line\n12\n", Text(output));
                Assert.Equal("No read function for read", Assert.ThrowsAny<Exception>(() => engine.Parse("(read)")).Message);
                Assert.Equal("No read function for readline", Assert.ThrowsAny<Exception>(() => engine.Parse("(readline)")).Message);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // job 37: the whole expert system is saved and loaded back
        [Fact]
        public void ExpertSystem_SavedAndLoadedBack()
        {
            string file = Path.GetTempFileName();
            try
            {
                var saved = Engine(new StringBuilder(), People);
                saved.FactDuplication = true;
                saved.SaveToFile(file);
                var output = new StringBuilder();
                var engine = Engine(output);
                engine.LoadFromFile(file);
                Assert.True(engine.FactDuplication);
                Assert.Equal("Bob\nAnn\n1156\n34\n", Run(engine, output));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // job 38: a fuzzy slot takes the term's fuzzy set, a rule matches it and asserts its conclusion at the
        // match's strength, a second fact of the template is joined to the first (their union), the set is
        // plotted; an unknown term is an error
        [Fact]
        public void FuzzySlots_MatchJoinAndPlot()
        {
            var output = new StringBuilder();
            var engine = Engine(output, "(deftype temp extends (type FUZZY) (values (term hot (s 25 35)))) " +
                "(deftemplate reading (slot t (type temp))) (defrule cool (reading (t hot)) => (printout t \"cool\" crlf)) " +
                "(deftype speed extends (type FUZZY) (values (term fast (s 50 100)))) (deftemplate fan (slot speed (type speed))) " +
                "(defrule heat (reading (t hot)) => (assert (fan (speed fast))))");
            engine.Reset();
            engine.Assert("(reading (t hot))");
            engine.Assert("(reading (t hot))");
            Assert.Equal(2, engine.Facts.Count);
            IIEValue t = engine.Facts[1]["t"];
            Assert.Equal(TIEType.dtFuzzy, t.DType);
            Assert.Equal(1.0, t.AsFuzzy.DegreeOfMembership(35), 3);
            engine.Run();
            engine.PlotFuzzySet("t", t, 0, 40);
            string text = Text(output);
            Assert.StartsWith("cool\n", text);
            Assert.Contains("hot(*)", text);
            Assert.Equal(1.0, engine.Facts[engine.Facts.Count - 1]["speed"].AsFuzzy.DegreeOfMembership(100), 3);
            Assert.Equal("Invalid fuzzy token: tepid", Assert.ThrowsAny<Exception>(() => engine.Assert("(reading (t tepid))")).Message);
        }

        // job 39: a defined type limits a slot; a value out of its range or of another type is refused
        [Fact]
        public void DefinedTypes_CheckSlotValues()
        {
            var engine = Engine(new StringBuilder(), "(deftype age extends (type INTEGER) (range 0 150)) " +
                "(deftemplate person (slot age (type age) (default 0)))");
            engine.TypeChecks = TTypeChecks.tcStatic | TTypeChecks.tcDynamic;
            engine.Reset();
            engine.Assert("(person (age 40))");
            Assert.ThrowsAny<Exception>(() => engine.Assert("(person (age 200))"));
            Assert.ThrowsAny<Exception>(() => engine.Assert("(person (age old))"));
        }

        // job 40: watch output, statistics and pretty-printing
        [Fact]
        public void Watch_StatisticsAndPrettyPrint()
        {
            var output = new StringBuilder();
            var engine = Engine(output, People);
            engine.Watch = TConstructWatches.cwRule | TConstructWatches.cwFact | TConstructWatches.cwActivation;
            string text = Run(engine, output);
            Assert.Contains("==> f-2 (person Bob 12 )", text);
            Assert.Contains("==> Activation: adult : f-1", text);
            Assert.Contains("FIRE 0 first f-2", text);
            Assert.Equal(4, engine.StatNumRulesFired);
            Assert.Contains("(defrule first\n    (declare (salience 10))", engine.PrettyPrint(engine.Rules.get_Item("first")).Replace("\r\n", "\n"));
        }

        // Agenda: a retracted fact takes its activations with it
        [Fact]
        public void Agenda_RetractRemovesActivations()
        {
            var output = new StringBuilder();
            var engine = Engine(output, "(defrule r (item ?n) => (printout t ?n crlf))");
            engine.Reset();
            engine.Assert("(item 1)");
            engine.Assert("(item 2)");
            Assert.Equal(2, engine.Agenda.Count);
            engine.Retract(engine.Facts[engine.Facts.Count - 1]);
            Assert.Equal(1, engine.Agenda.Count);
            engine.Run();
            Assert.Equal("1\n", Text(output));
        }

        // job 32: a syntax error is reported with its line; a global with no value after its '=' is one too
        [Fact]
        public void Parse_ReportsSyntaxErrorWithItsLine()
        {
            var engine = Engine(new StringBuilder());
            var error = Assert.Throws<EIEParseException>(() =>
                engine.Parse("(deftemplate a (slot x))\n(defrule r\n  (a (x ?x))\n  = (printout t ?x))"));
            Assert.Equal(4, error.LineNumber);
            Assert.Contains("Expected =>", error.Message);
            Assert.Throws<EIEParseException>(() => engine.Parse("(defglobal ?*y* ="));
        }

        // job 32: slot constraints: predicate, not, or, return value, negated pattern; a variable shared
        // by two patterns joins them (Rete)
        [Theory]
        [InlineData("(n ?x) (m ?x)", "2\n")]
        [InlineData("(n ?x&:(> ?x 2))", "3\n")]
        [InlineData("(n ?x&~1&~3)", "2\n")]
        [InlineData("(n ?x&~2|3)", "3\n1\n")]
        [InlineData("(n ?x) (n =(+ ?x 1))", "2\n1\n")]
        [InlineData("(n ?x) (not (m ?x))", "3\n1\n")]
        public void Rule_SlotConstraints(string patterns, string printed)
        {
            Assert.Equal(printed, Run("(deffacts f (n 1) (n 2) (n 3) (m 2)) (defrule r " + patterns + " => (printout t ?x crlf))"));
        }

        // An engine copies another (templates through their text, then the facts, and its fuzzy types); a slot
        // default with no text (an empty symbol, as the wizard gives) copies as no default and the templates stay equal
        [Fact]
        public void Engine_AssignCopiesTemplatesAndFacts()
        {
            var source = Engine(new StringBuilder(), "(deftype temp extends (type FUZZY) (values (term hot (s 25 35))))");
            var template = new TFactTemplate(source, "p");
            new TFactSlot(template) { Name = "n", SlotDefault = new TIEValue("", TIEType.dtAtom) };
            source.FactTemplates.Add(template);
            source.Assert("(p (n x))");
            var copy = new TInferenceEngine(null);
            copy.Assign(source);
            Assert.Equal("x", copy.Facts[copy.Facts.Count - 1]["n"].AsString);
            Assert.IsType<TIEFuzzyVariable>(copy.DefinedTypes.get_Item("temp").FuzzyType);
        }
    }
}
