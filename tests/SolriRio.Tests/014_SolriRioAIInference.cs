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

        // job 33: facts asserted, modified and retracted from code; a slot first set to null holds nil; templates
        // listed back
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
            var blank = new TFact(engine.FactTemplates.get_Item("person"));
            blank["age"] = null;
            Assert.Same(SolriRio.AI.Inference.Units.IEValue.FCNil, blank["age"]);
            Assert.StartsWith("(deftemplate person", engine.PrettyPrint(engine.FactTemplates.get_Item("person")));
        }

        // job 33: facts whose slot texts join alike, or whose hash codes are equal (Aa, BB), are different facts;
        // a copy of a held fact, also one on another copy of its template (as the wizard builds them), is refused
        // (-1), also after a fact of the same hash code is retracted
        [Fact]
        public void Facts_DifferentFactsOfEqualHashAsserted()
        {
            var engine = Engine(new StringBuilder(), "(deftemplate pair (slot x) (slot y))");
            engine.Reset();
            foreach (string fact in new[] { "(pair (x ab) (y c))", "(pair (x a) (y bc))", "(word Aa)", "(word BB)", "(word Ab)" })
                Assert.NotEqual(-1, engine.Assert(fact));
            Assert.NotEqual(engine.Facts[1].HashCode, engine.Facts[2].HashCode);
            Assert.Equal(-1, engine.Assert("(word Aa)"));
            Assert.Equal(-1, engine.Facts.Add(((TFact)engine.Facts[3]).Clone()));
            var same = new TFact(new TFactTemplate(engine, "pair", "", engine.FactTemplates.get_Item("pair")));
            same["x"] = new TIEValue("ab", TIEType.dtAtom);
            same["y"] = new TIEValue("c", TIEType.dtAtom);
            Assert.Equal(-1, engine.Assert(same));
            engine.Retract(engine.Facts[4]);
            Assert.Equal(-1, engine.Assert("(word Aa)"));
            Assert.Equal(5, engine.Facts.Count);
        }

        // job 33: a template assigned from another has only the other's slots, so a new fact takes their defaults;
        // so has one built from another without an engine owner
        [Fact]
        public void FactTemplate_AssignTakesOnlyTheSourceSlots()
        {
            var engine = Engine(new StringBuilder(), "(deftemplate b (slot p (default 1)))");
            var template = new TFactTemplate(engine, "a");
            template.AddSlot("x", new TIEValue(0, TIEType.dtInteger));
            ((TFactTemplatePersistent)template).Assign((MarshalByRefObject)engine.FactTemplates.get_Item("b"));
            Assert.Equal(1, template.NewFact()["p"].AsInteger);
            var loose = new TFactTemplate(null, "c", "", engine.FactTemplates.get_Item("b"));
            Assert.Equal(1, loose.NewFact()["p"].AsInteger);
        }

        // job 33: equal templates have equal hash codes, also one built from a template of another name; a
        // template of the same name with an extra slot is equal neither way round
        [Fact]
        public void FactTemplate_EqualTemplatesHaveEqualHashCodes()
        {
            var engine = Engine(new StringBuilder(), "(deftemplate pair (slot x) (slot y)) (deftemplate other (slot x) (slot y))");
            IFactTemplate other = engine.FactTemplates.get_Item("other");
            var renamed = new TFactTemplate(engine, "other", "", engine.FactTemplates.get_Item("pair"));
            Assert.True(renamed.Equals(other));
            Assert.Equal(other.HashCode, renamed.HashCode);
            IFactTemplate wider = Engine(new StringBuilder(), "(deftemplate other (slot x) (slot y) (slot z))").FactTemplates.get_Item("other");
            Assert.False(other.Equals(wider));
            Assert.False(wider.Equals(other));
        }

        // job 33: a fact assigned from another engine's fact takes this engine's template of that name
        [Fact]
        public void Facts_AssignFromAnotherEngineTakesTheTemplateOfThatName()
        {
            var here = Engine(new StringBuilder(), "(deftemplate person (slot name)) (deftemplate item (slot n))");
            var there = Engine(new StringBuilder(), "(deftemplate person (slot name))");
            var source = new TFact(there.FactTemplates.get_Item("person"));
            source["name"] = new TIEValue("Ann", TIEType.dtAtom);
            var fact = new TFact(here.FactTemplates.get_Item("item"));
            ((TFactPersistent)fact).Assign(source);
            Assert.Same(here.FactTemplates.get_Item("person"), fact.Template);
            Assert.Equal("Ann", fact["name"].AsString);
            fact = new TFact(here.FactTemplates.get_Item("item"));
            fact.Assign((object)source);
            Assert.Equal("Ann", fact["name"].AsString);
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

        // job 34: the multifield functions give new lists in argument order and leave their arguments as they
        // were (a global, a fact); subsetp is a subset test; random stays within low and high; format takes each
        // spec once, left to right, an unknown letter left as it is, %s without quotes as printout
        [Fact]
        public void ListRandomAndFormatFunctions()
        {
            Assert.Equal("(a x y d )", Run("(defglobal ?*l* = (mf-create a b c d)) (defrule r (Initial-Fact) => (printout t (mf-replace ?*l* 1 2 x y)))"));
            Assert.Equal("(x a b y )", Printed("(mf-insert (mf-create x y) 1 a b)"));
            foreach (var (subset, result) in new[] { ("(mf-create a c)", "TRUE"), ("(mf-create c a)", "TRUE"), ("(mf-create b c)", "TRUE"), ("d", "FALSE") })
                Assert.Equal(result, Run("(defglobal ?*s* = (mf-create a b c)) (defrule r (Initial-Fact) => (printout t (mf-subsetp " + subset + " ?*s*)))"));
            var output = new StringBuilder();
            var engine = Engine(output, "(defglobal ?*l* = (mf-create a b c d)) (deffacts f (lst a b c d)) " +
                "(defrule g (Initial-Fact) => (printout t (mf-rest ?*l*) \" \" ?*l* crlf)) " +
                "(defrule r (lst $?x) => (printout t (mf-rest $?x) \" \" (mf-rest $?x) crlf))");
            Assert.Equal("(b c d ) (b c d )\n(b c d ) (a b c d )\n", Run(engine, output));
            Assert.Contains("(lst a b c d", engine.Facts.ToString());
            output.Clear();
            engine = Engine(output);
            for (int i = 0; i < 100; i++)
                engine.Parse("(printout t (random 10 12))");
            Assert.Matches("^(1[01])+$", Text(output));
            Assert.Equal("5%=7\n%c,7\n", Run("(defrule r (Initial-Fact) => (format t \"%s=%d%n%c,%d%n\" \"5%\" 7 \"x\" 7))"));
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

        // job 35: a user function that gives the empty-string constant gives a string, not the symbol nil
        [Fact]
        public void UserFunction_GivesTheEmptyString()
        {
            var output = new StringBuilder();
            var engine = Engine(output);
            var empty = new TUserFunction(null, "empty") { Engine = engine };
            empty.OnCall += (object sender, IFunCall call, TIEContext context, ref IIEValue result) =>
                result = SolriRio.AI.Inference.Units.IEValue.FCEmptyString;
            engine.Parse("(printout t (stringp (empty)) (symbolp (empty)) crlf)");
            Assert.Equal("TRUEFALSE\n", Text(output));
        }

        // job 36: open, printout to a named router, close, read back with readline and read; a blank line reads
        // as "", EOF comes only at the end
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
                engine.Parse("(open \"" + file + "\" out \"w\")");
                engine.Parse("(printout out \"one\" crlf crlf \"three\" crlf)");
                engine.Parse("(close out)");
                engine.Parse("(open \"" + file + "\" in \"r\")");
                engine.Parse("(printout t (readline in) \"|\" (readline in) \"|\" (readline in) \"|\" (readline in))");
                engine.Parse("(close in)");
                Assert.EndsWith("\none||three|EOF", Text(output));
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
            engine.FuzzyAutoTerms = true;
            engine.Parse("(deftype level extends (type FUZZY) (range 10 50))");
            var medium = engine.DefinedTypes.get_Item("level").FuzzyType.ContainsFuzzySet("medium");
            Assert.Equal(1.0, medium.DegreeOfMembership(30), 3);
            Assert.Equal(0.0, medium.DegreeOfMembership(10), 3);
        }

        // job 39: a defined type limits a slot; a value out of its range or of another type is refused; float
        // bounds are printed as they are and read back the same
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
            engine.Parse("(deftype ph extends (type FLOAT) (range 0.5 14.5))");
            string text = engine.PrettyPrint(engine.DefinedTypes.get_Item("ph"));
            Assert.Contains("(range 0.5 14.5)", text);
            Assert.Contains("(range 0 150)", engine.PrettyPrint(engine.DefinedTypes.get_Item("age")));
            var copy = Engine(new StringBuilder(), text);
            Assert.True(copy.DefinedTypes.get_Item("ph").IsValid(new TIEValue(14.3)));
            Assert.False(copy.DefinedTypes.get_Item("ph").IsValid(new TIEValue(0.2)));
        }

        // job 39: a table of defined types without an engine takes a second type of a name in place of the first
        [Fact]
        public void DefinedTypes_WithoutEngineTakeADuplicateName()
        {
            var engine = Engine(new StringBuilder());
            var types = new TIEDefinedTypes(null);
            types.Add(engine.ParseDefinedType("(deftype age extends (type INTEGER) (range 0 150))"));
            var second = engine.ParseDefinedType("(deftype age extends (type INTEGER) (range 0 99))");
            types.Add(second);
            Assert.Same(second, types.get_Item("age"));
            Assert.Equal(1, types.Count);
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
            Assert.Contains("FIRE 1 first f-2", text);
            Assert.Contains("FIRE 4 ", text);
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

        // Agenda: a rule added while the engine holds facts is activated by them, and the rules already there
        // keep their own activations
        [Fact]
        public void Agenda_RuleAddedOverFactsIsActivated()
        {
            var output = new StringBuilder();
            var engine = Engine(output, "(deffacts f (item 1)) (defrule a (item ?n) => (printout t a ?n crlf))");
            engine.Reset();
            engine.Parse("(defrule b (item ?n) => (printout t b ?n crlf))");
            Assert.Equal(2, engine.Agenda.Count);
            engine.Run();
            Assert.Equal("b1\na1\n", Text(output));
        }

        // Rete: a network used alone, without an engine, compiles a rule and activates it on a matching fact
        [Fact]
        public void Rete_AloneCompilesAndActivatesARule()
        {
            var engine = Engine(new StringBuilder(), "(defrule r (item ?n) => (printout t ?n crlf))");
            engine.Reset();
            engine.Assert("(item 1)");
            var network = new TReteNetwork(null);
            int activations = 0;
            network.OnActivation += (sender, activation) => activations++;
            network.AddRule(engine.Rules.get_Item("r"));
            Assert.EndsWith("+t", engine.Rules.get_Item("r").Compilation);
            network.ProcessToken(new TIEToken(TTokenAction.taAdd, engine.Facts[engine.Facts.Count - 1]));
            Assert.Equal(1, activations);
        }

        // job 32: a syntax error is reported with its line, a line break inside a string counted once; a global
        // with no value after its '=' is one too; a refused global is not stored
        [Fact]
        public void Parse_ReportsSyntaxErrorWithItsLine()
        {
            var engine = Engine(new StringBuilder());
            var error = Assert.Throws<EIEParseException>(() =>
                engine.Parse("(deftemplate a (slot x))\n(defrule r\n  (a (x ?x))\n  = (printout t ?x))"));
            Assert.Equal(4, error.LineNumber);
            Assert.Contains("Expected =>", error.Message);
            Assert.Throws<EIEParseException>(() => engine.Parse("(defglobal ?*y* ="));
            Assert.Equal(4, Assert.Throws<EIEParseException>(() => engine.Parse("(deffacts f (s \"a\nb\"))\n\n)")).LineNumber);
            Assert.ThrowsAny<Exception>(() => engine.Parse("(defglobal ?*x* = (foo 1))"));
            Assert.Equal(0, engine.GlobalVariables.Count);
            engine.Reset();
        }

        // Agenda: a new activation (n, asserted by top) goes by salience, first among its peers depth first (the
        // default), last breadth first
        [Theory]
        [InlineData(TSearchStrategy.ssDepthFirst, "k n d c b a z ")]
        [InlineData(TSearchStrategy.ssBreadthFirst, "k a b c d n z ")]
        public void Agenda_NewActivationsBySalienceAndStrategy(TSearchStrategy strategy, string order)
        {
            var output = new StringBuilder();
            var engine = Engine(output, "(deffacts f (go)) (defrule top (declare (salience 20)) (go) => (assert (n)))" +
                "(defrule k (declare (salience 10)) (go) => (printout t k \" \")) (defrule n (n) => (printout t n \" \"))");
            foreach (string rule in new[] { "a", "b", "c", "d" })
                engine.Parse("(defrule " + rule + " (go) => (printout t " + rule + " \" \"))");
            engine.Parse("(defrule z (declare (salience -5)) (go) => (printout t z \" \"))");
            engine.Strategy = strategy;
            Assert.Equal(order, Run(engine, output));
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

        // job 37: a beta term without an inflection takes half its width, as 011 reads it
        [Fact]
        public void FuzzyBeta_DefaultInflectionIsHalfTheWidth()
        {
            var engine = Engine(new StringBuilder(), "(deftype level extends (type FUZZY) (values (term mid (beta 0.5 0.2))))");
            Assert.Equal(0.2, engine.DefinedTypes.get_Item("level").FuzzyType.ContainsFuzzySet("mid").DegreeOfMembership(0.3), 4);
        }

        // job 38: a beta term prints short only when inflection and weight are their defaults, so the
        // printed text reads back to the same curve
        [Theory]
        [InlineData("(beta 0.5 0.2)", "(beta 0.5000 0.2000)")]
        [InlineData("(beta 0.5 0.2 0.4)", "(beta 0.5000 0.2000 0.4000)")]
        [InlineData("(beta 0.5 0.2 0.1 3)", "(beta 0.5000 0.2000 0.1000 3.0000)")]
        public void FuzzyBeta_PrintsWhatReadsBack(string term, string printed)
        {
            var engine = Engine(new StringBuilder(), "(deftype level extends (type FUZZY) (values (term mid " + term + ")))");
            Assert.Contains("(term mid " + printed + ")", engine.PrettyPrint(engine.DefinedTypes.get_Item("level")));
        }

        // job 32: an or-joined field without a variable matches its values only, as a rule's first
        // pattern and as a later one
        [Fact]
        public void Rule_OrJoinedFieldWithoutVariable()
        {
            Assert.Equal("b\na\nb\na\n", Run("(deffacts f (go) (tags pen) (tags cup) (tags book))" +
                "(defrule a (tags pen|book) => (printout t a crlf)) (defrule b (go) (tags pen|book) => (printout t b crlf))"));
        }

        // a user function named after it is given its engine is called by that name, and by its new
        // name once renamed
        [Fact]
        public void UserFunction_NamedAfterItsEngineIsSet()
        {
            var output = new StringBuilder();
            var engine = Engine(output);
            var thrice = new TUserFunction(null) { Engine = engine };
            thrice.FunctionName = "thrice";
            thrice.OnCall += (object sender, IFunCall call, TIEContext context, ref IIEValue result) =>
                result = new TIEValue(call[0].Resolve(context).AsInteger * 3, TIEType.dtInteger);
            engine.Parse("(printout t (thrice 3) crlf)");
            thrice.FunctionName = "triple";
            engine.Parse("(printout t (triple 4) crlf)");
            Assert.Equal("9\n12\n", Text(output));
            Assert.False(engine.ContainsUserFunction("thrice"));
        }

        // job 32: a join on a multifield variable hashes the values it joins on, however large their sum
        [Fact]
        public void Rule_JoinOnMultifieldVariable()
        {
            Assert.Equal("ok\n", Run("(deffacts f (a alpha beta gamma) (b alpha beta gamma)) (defrule r (a $?x) (b $?x) => (printout t ok crlf))"));
        }

        // job 32: a salience read from a global takes the global's value when the rule is activated
        [Fact]
        public void Rule_SalienceFromGlobal()
        {
            var output = new StringBuilder();
            var engine = Engine(output, "(defglobal ?*s* = 5) (defrule a (declare (salience ?*s*)) (go) => (printout t a \" \"))" +
                "(defrule b (declare (salience 10)) (go) => (printout t b \" \"))");
            engine.Reset();
            engine.Parse("(bind ?*s* 20)");
            engine.Assert("(go)");
            engine.Run();
            Assert.Equal("a b ", Text(output));
        }

        // job 32: a deffunction called with too few arguments says so, a $? argument may take none, and
        // a deffunction with no body gives no value
        [Fact]
        public void Deffunction_ArgumentsAndEmptyBody()
        {
            var engine = Engine(new StringBuilder(), "(deffunction sq (?x) (* ?x ?x)) (deffunction nothing ())");
            Assert.Equal("Too few args: sq", Assert.ThrowsAny<Exception>(() => engine.Parse("(printout t (sq) crlf)")).Message);
            engine.Parse("(nothing)");
            Assert.Equal("1 ()\n", Run("(deffunction f (?a $?r) (printout t ?a \" \" ?r crlf)) (defrule r (Initial-Fact) => (f 1))"));
        }
    }
}
